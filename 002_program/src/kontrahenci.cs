/*
 * Runs a contractor list dialog. It loads contractors from SQL Server into dgvKH through a query
 * template picked by the sqlProgram setting, filters them by the text in symbol, and shows the
 * current contractor's orders, vehicles or documents in the lower tabs. The dialog either returns
 * a pick with DialogResult.OK or, when tryb is "klient", opens the contractor for editing. Adding,
 * editing and the information view go through one of three paths chosen by programWspolpraca:
 * local klientAdd forms, the nexo004wpf helper, or InsERT GT and Navireo sessions. tabela is the
 * central refresh, and most actions end by calling it directly or through button3_Click, which
 * keeps the current contractor in view; column widths, font, window size and checkbox states are
 * kept in Properties.Settings.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using InsERT;
using System.IO;

namespace Program
{
    public partial class kontrahenci : Form
    {
        /// <summary>
        /// Set by whoever opens the form. The value "klient" makes double-click and Enter open the
        /// contractor for editing through tBtPopraw_Click instead of returning a pick. Any other
        /// value, including the default empty string, makes those gestures close the dialog with
        /// OK.
        /// </summary>
        public string tryb = "";
         /// <summary>
         /// Computer name followed by user name, with apostrophes removed so the text can sit
         /// inside a quoted SQL literal in WpfZdrzenie. It is the key of the row that WpfZdrzenie
         /// writes to zenvodor_wyp_nexoZdarzenia. Because that method deletes before it inserts,
         /// each machine and user pair has one row after a call.
         /// </summary>
         string nazwakomputera = SystemInformation.ComputerName.ToString().Replace("'", "") + SystemInformation.UserName.ToString().Replace("'", "") ;

        /// <summary>
        /// Read once, when the form is constructed, so a later change to connectString does not
        /// reach an open instance. WpfZdrzenie reads the setting again directly instead of using
        /// this field.
        /// </summary>
        string polacz = Program.Properties.Settings.Default.connectString; 
        /// <summary>
        /// Tells btSynchronizuj_Click which sync dialog to run. kontrahenci_Load sets it to wfmag,
        /// optima or enova, and a later check overwrites an earlier one. When no target is
        /// configured it stays empty, and the sync handler then does nothing.
        /// </summary>
        string synch = ""; 
        /// <summary>
        /// Show-state value that WpfCzyUruchomiony passes to ShowWindow to restore the helper's
        /// main window.
        /// </summary>
        private const int SW_SHOWNORMAL = 1;
        [System.Runtime.InteropServices.DllImport("user32.dll")] private static extern bool SetForegroundWindow(IntPtr hWnd);
        [System.Runtime.InteropServices.DllImport("user32.dll")] private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        public kontrahenci()
        {
            InitializeComponent();
            // The saved size is applied after InitializeComponent, because the designer's
            // ClientSize would otherwise replace it. kontrahenci_ResizeEnd stores the value.
            this.Size = Properties.Settings.Default.oknoKontrahenci;
            this.StartPosition = FormStartPosition.CenterParent;
            // Initialised here, before kontrahenci_Load calls tabela. tabela and the add and edit
            // paths read sqlProgram and the SQL login values through GetApplicationSettingActual.
            AppSettingManager.InitAppSettingManager();
        }

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal. It doubles each apostrophe and turns
        /// null into an empty string, so O'Neil becomes O''Neil. WpfZdrzenie passes most
        /// substituted values through it.
        /// </summary>
        private static string tekstSql(string wartosc)
        {
            return wartosc == null ? "" : wartosc.Replace("'", "''");
        }

        /// <summary>
        /// Order matters here. Checkbox states and tab removals happen before the first tabela call
        /// and before tabSzczegoly_SelectedIndexChanged, so the first detail load already sees the
        /// final set of tab pages.
        /// </summary>
        private void kontrahenci_Load(object sender, EventArgs e)
        {
            chRodoSprawdzaj.Checked = Properties.Settings.Default.rodoZgodySprawdzaj;
            chRodoWywolaj.Checked = Properties.Settings.Default.rodoZgodyWywolaj;

            // Pins panelBok to panel1's bottom-right corner by coordinates. The panel is neither
            // docked nor anchored, so kontrahenci_ResizeEnd repeats this after each resize.
            panelBok.Location = new Point(panel1.Width - panelBok.Width, panel1.Height - panelBok.Height);

            // Each sync check converts the stored id with Convert.ToInt16, so the setting must
            // hold a number that fits in Int16. When several targets are configured, the last
            // matching block sets synch and the button text, so enova wins over optima and optima
            // wins over wfmag.
            if (Convert.ToInt16(Program.Properties.Settings.Default.wfmagPodmiot) >0  && Program.Properties.Settings.Default.wfmagMagazyn.Trim() != "")
            {
                btSynchronizuj.Visible = true;
                synch = "wfmag";
                // RemoveAt(2) drops the third page, which is Dokumenty because the designer adds
                // the pages in the order Zlecenia, Pojazdy, Dokumenty. Later blocks repeat the
                // call. Once only two pages are left, index 2 is out of range and the empty catch
                // absorbs the exception, so at most one page is ever removed.
                try { tabSzczegoly.TabPages.RemoveAt(2); } catch { }
            }

            if (Convert.ToInt16(Program.Properties.Settings.Default.optimaMagazynId) > 0 && Program.Properties.Settings.Default.optimaMagazynSymbol.Trim() != "")
            {
                btSynchronizuj.Text = "Synchronizuj Optima (F12)";
                btSynchronizuj.Visible = true;
                synch = "optima";
                try { tabSzczegoly.TabPages.RemoveAt(2); } catch { }
            }
            if (Convert.ToInt16(Program.Properties.Settings.Default.enovaMagazynId) > 0 && Program.Properties.Settings.Default.enovaBaza.Trim() != "")
            {
                btSynchronizuj.Text = "Synchronizuj enova (F12)";
                btSynchronizuj.Visible = true;
                synch = "enova";
                try { tabSzczegoly.TabPages.RemoveAt(2); } catch { }
            }
            // In the standalone mode tBtDodaj already opens klientAdd locally, which is what
            // tBtDodajBezSfery does, so that button and its separator are hidden. In every other
            // mode the local delete button and the Dokumenty page are hidden instead.
            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                toolStripSeparator1.Visible = false;
                tBtDodajBezSfery.Visible = false;
            }
            else
            {
                toolStripSeparator7.Visible = false;
                tBtUsun.Visible = false;
                try { tabSzczegoly.TabPages.RemoveAt(2); } catch { }
            }
            // In the mode served by the nexo004wpf helper, the no-sphere add button goes away and
            // the add-time consent option is switched off and hidden.
            if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
            {
                tBtDodajBezSfery.Visible = false;
                // Setting Checked in code does not raise Click, so chRodoWywolaj_Click does not
                // run. The saved rodoZgodyWywolaj value keeps its stored state, and only this
                // window's behaviour changes.
                chRodoWywolaj.Checked = false;
                chRodoWywolaj.Visible = false;
            }
            // With Navireo cooperation the no-sphere button and its separator are hidden as well.
            if (Properties.Settings.Default.programWspolpracaNavireo)
            {
                tBtDodajBezSfery.Visible = false;
                toolStripSeparator1.Visible = false;
            }





            // Loaded after the mode checks. chPrzyrostoweKlient_MouseClick writes it back.
            chPrzyrostoweKlient.Checked = Properties.Settings.Default.OknoKlienciSzukaniePrzyrostowe;

            // For the devices purpose, the vehicle button and page are relabelled, and the button
            // gets a fixed 52-pixel width against the 40 pixels of its neighbours. Pojazdy and
            // zlecenia relabel their grid headers in the same way each time they load.
            if (Program.Properties.Settings.Default.programWybranyPrzeznaczenie=="Urządzenia")
            {
                tBtPojazdy.Text = "Urządzenia";
                tBtPojazdy.ToolTipText = "Urządzenia";
                tBtPojazdy.Image = Properties.Resources.urzadzenia001 ;
                tBtPojazdy.Width =52;
                tabPage3.Text = "Urządzenia";
            }
            // First load: no symbol to return to and no exact-symbol filter. The detail page is
            // then filled for whichever row became current.
            tabela("", false);
            tabSzczegoly_SelectedIndexChanged(null, null);

            // The standard edition hides the detail grids. Each grid was added to its page before
            // its PRO notice label, so it sat in front of that label, and hiding it shows the
            // notice. tabSzczegoly_SelectedIndexChanged also returns early in this edition.
            if (Program.Properties.Settings.Default.programStandard)
            {
                dgvZlecenia.Visible = false;
                dgvDokumenty.Visible = false;
            }

            if (Program.Properties.Settings.Default.programWybrany == "Sprzedaż")
            {
                // Selecting index 2 raises SelectedIndexChanged, which loads the third page's list
                // for the current contractor.
                tabSzczegoly.SelectedIndex = 2;
            }
            // Makes the panel holding the tool strip 2 pixels smaller than the strip in each
            // direction, so the strip's right and bottom edge is clipped.
            panelMenu.Width = tMenu.Width - 2;
            panelMenu.Height = tMenu.Height - 2;

            // When SubiektNIP equals this one fixed value, the no-sphere add button stays visible
            // but is disabled.
            if(Properties.Settings.Default.SubiektNIP== "9970088916")
            {
                tBtDodajBezSfery.Enabled = false;
            }

            // Focus starts in the search box, so typing filters the list at once.
            symbol.Select();
        }

        /// <summary>
        /// Rebuilds dgvKH from the database. A non-empty symbolSzukaj names the Symbol to make
        /// current again after the reload. tymczasowy adds an exact match on the search text.
        /// Connection and query errors are not caught here and reach the caller.
        /// </summary>
        private void tabela(string symbolSzukaj, bool tymczasowy)
        {
            // Taken before swapping the DataSource, which resets the scroll position. It is
            // restored only when symbolSzukaj finds its row.
            int s = dgvKH.FirstDisplayedScrollingRowIndex;
            // Stopping the timer makes incremental search one-shot. Any reload cancels a pending
            // tick, and only further typing in symbol_TextChanged starts it again.
            timer1.Stop();
            try
            {
                // The saved font may be missing or unusable. In that case the empty catch keeps
                // the grid's current font.
                dgvKH.ColumnHeadersDefaultCellStyle.Font = Properties.Settings.Default.TabelaKontrahenciCzcionka;
                dgvKH.DefaultCellStyle.Font = Properties.Settings.Default.TabelaKontrahenciCzcionka;
            }
            catch
            { }

            string this_inne = "";
            // An id in the hidden textKhId narrows the query to that contractor. The id is parsed
            // as Int64 and printed back, so leading zeros and surrounding spaces vanish, and a
            // non-numeric value throws out of tabela. The column is kh_id, or id when sqlProgram
            // selects the rNexo schema.
            if (textKhId.Text != "")
            {
                string khIdFiltr = Convert.ToInt64(textKhId.Text.Trim()).ToString();
                this_inne = " and kh_id=" + khIdFiltr;
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                {
                    this_inne = " and id=" + khIdFiltr;
                }
            }

            string this_zlecenia = ""; 
            // With order search on, a contractor also matches when any of its orders matches the
            // typed text. The text is compared against the phone without dashes and spaces, the
            // vehicle registration and the raw phone, joined into one string. Dashes and spaces in
            // the typed text become % wildcards and apostrophes are doubled, so WX 12-3 gives like
            // '%WX%12%3%' and matches a registration stored as WX123.
            if (chSzukajWzleceniach.Checked) 
            { 
                this_zlecenia = " or kh_id in (select distinct zl_khid from zenvodor_wyp_SerZlecenia left join zenvodor_wyp_pojazdy on zl_pojid=poj_id where isnull(replace(replace(zl_telefon,'-',''),' ',''),'')+isnull(poj_nrrej,'')+isnull(zl_telefon,'') like '%" + symbol.Text.Replace("-", "%").Replace(" ", "%").Replace("'", "''") + "%')";
                
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                {
                    this_zlecenia = " or id in (select distinct zl_khid from zenvodor_wyp_SerZlecenia left join zenvodor_wyp_pojazdy on zl_pojid=poj_id where isnull(replace(replace(zl_telefon,'-',''),' ',''),'')+isnull(poj_nrrej,'')+isnull(zl_telefon,'') like '%" + symbol.Text.Replace("-", "%").Replace(" ", "%").Replace("'", "''") + "%')";
                }
            } 
            






            string this_tymczasowy = "";
            // The temporary-client lookup adds equality on the symbol column on top of the
            // template's own filter. liTymczasowy_LinkClicked counts on this to get exactly one
            // row even when other symbols contain the same text.
            if (tymczasowy)
            {
                this_tymczasowy = " and kh_symbol= '"+symbol.Text.Replace("'", "''")+"' ";
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                {
                    this_tymczasowy = " and symbol= '" + symbol.Text.Replace("'", "''") + "' ";
                }
            }


            // Opened explicitly here. Fill uses an already open connection and leaves it open, so
            // the Close after the fill is the one that closes it.
            SqlConnection conn = new SqlConnection(polacz);
            conn.Open();
            // The query is a template kept in the Text of a hidden RichTextBox loaded from the
            // form resources. Placeholders are filled by plain text substitution: <where> gets the
            // search pattern with dashes and spaces turned into % and apostrophes doubled, and
            // <inne>, <zlecenia> and <tymczasowy> get the optional clauses built above, or
            // nothing. A template that lacks a placeholder simply ignores that clause.
            string sql = rGT.Text.Replace("<where>", symbol.Text.Replace("-", "%").Replace(" ", "%").Replace("'", "''")).Replace("<inne>", this_inne).Replace("<zlecenia>", this_zlecenia).Replace("<tymczasowy>", this_tymczasowy);
            string sql_sql = "select adr_NIP from adr__Ewid where adr_TypAdresu =8";
            // The template follows sqlProgram: rGT by default, rNexo for that schema, and
            // rValraNex for the standalone value and for the value checked right after it.
            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
            {
                sql = rNexo.Text.Replace("<where>", symbol.Text.Replace("-", "%").Replace(" ", "%").Replace("'", "''")).Replace("<inne>", this_inne).Replace("<zlecenia>", this_zlecenia).Replace("<tymczasowy>", this_tymczasowy);
            }
            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
            {
                sql = rValraNex.Text.Replace("<where>", symbol.Text.Replace("-", "%").Replace(" ", "%").Replace("'", "''")).Replace("<inne>", this_inne).Replace("<zlecenia>", this_zlecenia).Replace("<tymczasowy>", this_tymczasowy); 

            }
            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
            {
                
                sql = rValraNex.Text.Replace("<where>", symbol.Text.Replace("-", "%").Replace(" ", "%").Replace("'", "''")).Replace("<inne>", this_inne).Replace("<zlecenia>", this_zlecenia).Replace("<tymczasowy>", this_tymczasowy); // kontrahenci WF-Mag są w programie pod ujemnym id (wfmagSynchronizacja)
            }
            // {maxWierszy} becomes a TOP clause when a row limit is set, and is removed otherwise.
            // ToString("n0") can insert group separators. Cultures such as Polish use a
            // non-breaking space, so 5000 prints as 5 000, and removing char 160 gives back 5000,
            // which SQL accepts.
            if (Program.Properties.Settings.Default.MaxWierszyKlienci > 0)
            {
                sql = sql.Replace("{maxWierszy}", " top (" + Program.Properties.Settings.Default.MaxWierszyKlienci.ToString("n0").Replace(char.ConvertFromUtf32(160), "") + ") ");
            }
            else
            {
                sql = sql.Replace("{maxWierszy}", "");
            }
            SqlDataAdapter adapter = new SqlDataAdapter(sql, conn);

            DataTable tabela = new DataTable();
            adapter.Fill(tabela);
            conn.Close();

            dgvKH.RowHeadersVisible = false;
            // Assigning a new DataTable regenerates the columns. That is why hiding, formatting
            // and widths below are applied again on every reload.
            dgvKH.DataSource = tabela;

            foreach (Object o in dgvKH.Columns)
            {
                DataGridViewColumn kolumna = (DataGridViewColumn)o;
                // Technical columns are hidden but keep their values. The handlers read them
                // through Cells["kh_id"], Cells["Nazwa"] and Cells["komunikat"].
                if (kolumna.Name == "kh_id" || kolumna.Name == "Nazwa" || kolumna.Name == "Miejscowosc" || kolumna.Name == "Ulica" || kolumna.Name == "kh_uwagi" || kolumna.Name == "kh_czas" || kolumna.Name == "komunikat" || kolumna.Name == "kh_NazwaPelna")
                {
                    kolumna.Visible = false;
                }
                // The standalone schema also hides Telefon. The wrap rule further down still
                // applies to it.
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex" && kolumna.Name == "Telefon")
                {
                    kolumna.Visible = false;
                }
                // Amount columns show two decimals and Stan shows three, right-aligned, with the
                // current culture's separators.
                if (kolumna.Name == "Netto" || kolumna.Name == "Brutto")
                {
                    kolumna.DefaultCellStyle.Format = "n2";
                    kolumna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                if (kolumna.Name == "Stan")
                {
                    kolumna.DefaultCellStyle.Format = "n3";
                    kolumna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                if (kolumna.Name == "Nazwa Pełna" || kolumna.Name == "Nazwa pełna" || kolumna.Name == "Telefon" || kolumna.Name == "Telefony" || kolumna.Name == "e-mail")
                {
                    kolumna.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                }
            }
            // Widths saved by btTabelaZapisz are matched by position: the n-th number goes to the
            // column whose Index is n. The first column without a usable entry ends the loop,
            // whether the list is too short or the entry is not a number, and that column and all
            // later ones keep their generated widths. For example, "60;200" with four columns sets
            // only the first two.
            string[] wymiaryKolumn = Properties.Settings.Default.TabelaKontrahenci.Split(';');
            foreach (Object o in dgvKH.Columns)
            {
                DataGridViewColumn kolumna = (DataGridViewColumn)o;
                try
                {
                    kolumna.Width = Convert.ToInt16(wymiaryKolumn[kolumna.Index]);
                }
                catch
                {
                    break;
                }
            }
            // A single row found through a given id is taken at once. The double-click path
            // returns it as the pick, or opens it for editing when tryb is "klient". The result
            // must have a column named Symbol.
            if (dgvKH.Rows.Count == 1 && textKhId.Text != "")
            {
                dgvKH.CurrentCell = dgvKH.Rows[0].Cells["Symbol"];
                dgvKH_CellDoubleClick(dgvKH, new DataGridViewCellEventArgs(0, 0));
            }
            else if (symbolSzukaj != "")
            {
                // Otherwise the previously current contractor is made current again, matched on
                // the exact Symbol text. The earlier scroll offset is restored first so the view
                // does not jump; that can fail when fewer rows came back, and the empty catch
                // ignores it. DataGridView looks up column names without regard to case, so Symbol
                // and symbol reach the same column.
                foreach (DataGridViewRow wiersz in dgvKH.Rows)
                {
                    if (wiersz.Cells["Symbol"].Value.ToString() == symbolSzukaj)
                    {
                        try
                        {
                            dgvKH.FirstDisplayedScrollingRowIndex = s;
                        }
                        catch
                        { }
                        dgvKH.CurrentCell = wiersz.Cells["symbol"];
                        break;
                    }
                }
            }
            // Shows the number of rows in the grid. The (L) suffix marks that a row limit is
            // configured, so the number may be the limit rather than all matches.
            laWierszy.Text = dgvKH.Rows.Count.ToString();
            if (Program.Properties.Settings.Default.MaxWierszyKlienci > 0)
            { laWierszy.Text = laWierszy.Text + "(L)"; }
            // Fill sizing is switched on only after the saved widths have been applied.
            dgvKH.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvKH.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            // Striping covers only the rows now on screen. The Scroll and Sorted handlers repaint
            // later.
            kolorowanieWierszy(dgvKH);
        }

        /// <summary>
        /// Stripes the visible rows of dgv: rows with an even index get a pale background. The loop
        /// runs from the first displayed row through first plus the displayed count, one past the
        /// last visible row. Indexes outside the grid, including -1 for an empty grid, throw and
        /// are skipped by the inner catch.
        /// </summary>
        private void kolorowanieWierszy(DataGridView dgv)
        {
            try
            {
                int pierwszyWiersz = dgv.FirstDisplayedScrollingRowIndex;
                int ileWidzialnych = dgv.DisplayedRowCount(true);
                // kolorowanie wierszy
                for (int w = pierwszyWiersz; w <= pierwszyWiersz + ileWidzialnych; w++)
                {
                    try
                    {
                        // An index is even exactly when integer division and decimal division by 2
                        // agree. For index 4 both give 2; for index 5 they give 2 and 2.5.
                        if ((dgv.Rows[w].Index / 2) == Convert.ToDecimal(dgv.Rows[w].Index) / 2)
                        {
                            dgv.Rows[w].DefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#F7FBFC");
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// A refresh that keeps place. The current row's Symbol is read first and passed to tabela,
        /// which makes that contractor current again if it is still in the result. With no current
        /// row the symbol stays empty and the list just reloads. Many handlers end with this call.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            string symb = "";
            try
            {
                symb = dgvKH.CurrentRow.Cells["symbol"].Value.ToString();
            }
            catch { }
            tabela(symb, false);
        }

        /// <summary>
        /// Clearing the text raises symbol_TextChanged, whose zero-length branch reloads the full
        /// list. If the box is already empty, no event is raised and nothing reloads.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            symbol.Text = "";
        }

        /// <summary>
        /// A header double-click has RowIndex -1 and is ignored. In klient mode the row opens for
        /// editing and the dialog stays open. Otherwise the dialog shows the contractor's notice
        /// when it has one outside the standard edition, runs the consent check when
        /// chRodoSprawdzaj is ticked, and closes with OK. dgvKH is public, so the opener can read
        /// the chosen row from it.
        /// </summary>
        private void dgvKH_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if ( tryb == "klient")
            {
                tBtPopraw_Click(null, null);
                return;
            }

            // Errors in the notice or consent step are swallowed, so the pick still completes.
            try
            {
                if (dgvKH.CurrentRow.Cells["komunikat"].Value.ToString() != "" && !Program.Properties.Settings.Default.programStandard)
                {
                    MessageBox.Show(dgvKH.CurrentRow.Cells["komunikat"].Value.ToString(), "Komunikat z kontrahenta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                if (chRodoSprawdzaj.Checked)
                {
                    classZlecenieEdytuj cZED = new classZlecenieEdytuj();
                    cZED.rodoKomunikat(dgvKH.CurrentRow.Cells["kh_id"].Value.ToString());
                }
            }

            catch
            { }


            // Setting DialogResult on a form shown with ShowDialog ends that dialog; Close is
            // called on top of it.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Returns the current row as the pick only when its kh_id parses to a non-zero Int64; a
        /// zero id does nothing. A missing current row, an empty id or a missing column throws and
        /// shows the Dokonaj wyboru prompt. The notice and consent steps have their own catch, so
        /// their errors never reach that prompt.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            try
            {

                if (Convert.ToInt64(dgvKH.CurrentRow.Cells["kh_id"].Value.ToString()) != 0)
                {
                    try
                    {
                        if (dgvKH.CurrentRow.Cells["komunikat"].Value.ToString() != "" && !Program.Properties.Settings.Default.programStandard)
                        {
                            MessageBox.Show(dgvKH.CurrentRow.Cells["komunikat"].Value.ToString(), "Komunikat z kontrahenta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        if (chRodoSprawdzaj.Checked)
                        {
                            classZlecenieEdytuj cZED = new classZlecenieEdytuj();
                            cZED.rodoKomunikat(dgvKH.CurrentRow.Cells["kh_id"].Value.ToString());
                        }
                    }

                    catch { }


                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
            }
            catch
            {
                MessageBox.Show("Dokonaj wyboru");
            }
        }

        /// <summary>
        /// programUprawnieniaTabela is read as a list of withheld rights. The method returns false,
        /// meaning not allowed, when a row's upr_id equals the requested code, and true when no row
        /// matches. Any error, such as a missing table, also yields false, so an unreadable table
        /// denies everything.
        /// </summary>
        private bool uprawnieniaOdczt(string uprawnienie)
        {
            try
            {
                foreach (DataRow dr in Program.Properties.Settings.Default.programUprawnieniaTabela.Rows)
                {
                    if (dr["upr_id"].ToString() == uprawnienie)
                        return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Fires the delayed search. tabela stops timer1 as one of its first steps, so each burst
        /// of typing produces exactly one reload.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.tabela("", false);
        }

        /// <summary>
        /// With more than two characters and incremental search on, each change restarts a 750 ms
        /// countdown. Typing kowal quickly therefore reloads once, about 750 ms after the last key.
        /// Clearing the box reloads at once. With one or two characters, or with incremental search
        /// off, nothing happens until Enter in symbol_KeyUp or a refresh.
        /// </summary>
        private void symbol_TextChanged(object sender, EventArgs e)
        {
            if (symbol.Text.Length >2 && chPrzyrostoweKlient.Checked)
            {
                // Stopping before setting Interval and starting again makes the countdown begin
                // from the full delay on every keystroke.
                timer1.Stop();
                timer1.Interval = 750;
                timer1.Start();

            }
            else if (symbol.Text.Length == 0)
            {
                this.tabela("", false);
            }
        }

        /// <summary>
        /// Saves the new state. CheckBox toggles Checked in OnClick, before MouseClick is raised,
        /// so the value is already current. A toggle made with the keyboard raises no MouseClick
        /// and is not saved here.
        /// </summary>
        private void chPrzyrostoweKlient_MouseClick(object sender, MouseEventArgs e)
        {
            Properties.Settings.Default.OknoKlienciSzukaniePrzyrostowe = chPrzyrostoweKlient.Checked;
             Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The explicit reload also covers a box that was already empty, where setting Text raises
        /// no TextChanged.
        /// </summary>
        private void pcCzyscSymbol_Click(object sender, EventArgs e)
        {
             symbol.Text = "";
            this.tabela("", false);
        }

        /// <summary>
        /// Enter does the same as a double-click: edit in klient mode, pick otherwise. Handled is
        /// set so the grid does not act on the key as well.
        /// </summary>
        private void dgvKH_KeyDown(object sender, KeyEventArgs e)
        {
   if (e.KeyData == System.Windows.Forms.Keys.Return) 
            {
                if (tryb == "klient")
                {
                    tBtPopraw_Click(null, null);
                    e.Handled = true;
                }
                else
                {
                    btOK_Click(null, null);
                    e.Handled = true;
                } 
                    e.Handled = true;
  

            }

        }

        /// <summary>
        /// Enter runs the search at once whatever the text length, which is how one- and
        /// two-character searches are started. Down moves focus into the grid on its first row and
        /// refreshes the detail page. An empty grid throws there, and the error is ignored.
        /// </summary>
        private void symbol_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData.ToString() == "Return")
            {
                this.tabela("", false);
            }
            if (e.KeyData.ToString() == "Down")
            {
                try
                {
                    dgvKH.Select();
                    dgvKH.CurrentCell = dgvKH.Rows[0].Cells["Symbol"];
                    dgvKH.Rows[0].Selected = true;
                    tabSzczegoly_SelectedIndexChanged(null, null);
                }
                catch { }

            }

        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before the focused control. Keys are compared
        /// through KeyData.ToString(), which includes modifiers. F11 with Shift held reads as "F11,
        /// Shift" and matches none of the single-key tests.
        /// </summary>
        private void kontrahenci_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData.ToString() == "F11")
            {
                // brudnopis opens with Show, not ShowDialog, so this dialog stays usable while it
                // is open.
                brudnopis br = new brudnopis();
                br.Show();
            }
            if (e.KeyData.ToString() == "Escape")
            {
                this.Close();
            }
            if (e.KeyData.ToString() == "F8")
            {
                symbol.Text = "";
                symbol.Select();
            }
            // Letters, digits, Space or Backspace typed while focus is outside the search box are
            // carried into it. Control combinations are left alone: Ctrl+C reads as "C, Control".
            if ((e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z) || (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) || e.KeyData.ToString() == "Space" || e.KeyData.ToString() == "Back")
            {
                if (e.KeyData.ToString().Contains("Control"))
                { return; }
                if (!symbol.Focused)
                {
                    // Backspace only moves focus to the box with the caret at the end, without
                    // deleting anything. Space appends (char)Keys.Space, which is the space
                    // character.
                    if (e.KeyData.ToString() == "Space" || e.KeyData.ToString() == "Back")
                    {
                        if (e.KeyData.ToString() == "Back")
                        {
                            symbol.Select(symbol.Text.Length, 0);
                            symbol.Select();
                        }
                        else
                            symbol.Text += (char)e.KeyCode;
                    }
                    else if (char.IsDigit((char)e.KeyCode))
                    {
                        // The top-row keys D0 to D9 have the codes of the characters 0 to 9, so
                        // the cast gives the digit with or without Shift. Numeric-pad codes cast
                        // to non-digit characters and fall through to the last branch.
                        symbol.Text += (char)e.KeyCode;
                    }
                    else if (e.Shift) // large letter
                    {
                        // With Shift, letter key codes equal uppercase ASCII, so Keys.A casts to
                        // A. Without Shift, the last branch lowercases the key name and drops the
                        // numpad prefix: Keys.A gives a, and Keys.NumPad5 gives numpad5 and then
                        // 5.
                        symbol.Text += (char)e.KeyCode;
                    }
                    else
                        symbol.Text += e.KeyCode.ToString().ToLower().Replace("space", " ").Replace("numpad", "");

                    // Appending to Text has already raised symbol_TextChanged, which may schedule
                    // a search. Meanwhile the first row of the current list becomes current and
                    // its details load.
                    try
                    {
                        dgvKH.CurrentCell = dgvKH.Rows[0].Cells["Symbol"];
                        dgvKH.Rows[0].Selected = true;
                        tabSzczegoly_SelectedIndexChanged(null, null);
                    }

                    catch { }
                    // Moves the caret after the appended text before giving focus, so the next key
                    // adds to the end.
                    symbol.Select(symbol.Text.Length, 0);
                    symbol.Select();

                }
            }

            // F12 is the shortcut shown on btSynchronizuj. Each configured target calls
            // btSynchronizuj_Click, and that handler picks the dialog from synch.
            if (e.KeyData.ToString() == "F12")
            {
                if (Convert.ToInt16(Program.Properties.Settings.Default.wfmagPodmiot) > 0 && Program.Properties.Settings.Default.wfmagMagazyn.Trim() != "" )
                {
                    btSynchronizuj_Click(null, null);
                }
                if (Convert.ToInt16(Program.Properties.Settings.Default.optimaMagazynId) > 0)
                {
                    btSynchronizuj_Click(null, null);
                }
                if (Convert.ToInt16(Program.Properties.Settings.Default.enovaMagazynId) > 0 && Program.Properties.Settings.Default.enovaBaza!="")
                {
                    btSynchronizuj_Click(null, null);
                }

            }
        }

        /// <summary>
        /// Picks the temporary client named in programKlientTymczasowy. Setting the text may start
        /// the incremental timer, but tabela stops it straight away, so a later LIKE search cannot
        /// replace the exact-symbol result. Exactly one row returns it with OK. Zero or several
        /// rows show a note naming the symbol that must exist in the warehouse program.
        /// </summary>
        private void liTymczasowy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
           symbol.Text = Program.Properties.Settings.Default.programKlientTymczasowy;
            this.tabela("", true);
            if (dgvKH.Rows.Count == 1)
            {
                dgvKH.Rows[0].Selected = true;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            else if (dgvKH.Rows.Count != 1)
            {
                MessageBox.Show("Klient tymczasowy, to kontarahent w programie magazynowym o symbolu: " + Program.Properties.Settings.Default.programKlientTymczasowy);

            }

        }

        /// <summary>
        /// Runs the sync dialog that matches synch, modally, once its settings are filled in, then
        /// refreshes the list while keeping the current contractor. With synch empty, none of the
        /// blocks runs.
        /// </summary>
        private void btSynchronizuj_Click(object sender, EventArgs e)
        {
            if (synch == "wfmag")
            {
                // The warehouse check uses Trim, so a value made only of spaces counts as missing.
                if (Convert.ToInt16(Program.Properties.Settings.Default.wfmagPodmiot) < 0)
                {
                    MessageBox.Show("Wybierz podmiot WF-Maga w ustawieniach programu");
                }
                else if (Program.Properties.Settings.Default.wfmagMagazyn.Trim() == "")
                {
                    MessageBox.Show("Wybierz magazyn WF-Maga w ustawieniach programu");

                }
                else  
                { 
                wfmagSynchronizacja wfmSync = new wfmagSynchronizacja();
                wfmSync.ShowDialog();
                 button3_Click(null, null); 
                }
            }
            if (synch == "optima")
            {
                if (Convert.ToInt16(Program.Properties.Settings.Default.optimaMagazynId) < 0)
                {
                    MessageBox.Show("Wybierz magazyn Optimy w ustawieniach programu");
                }
                else
                {
                    optimaSynchronizacja optSync = new optimaSynchronizacja();
                    optSync.ShowDialog();
                    button3_Click(null, null);
                }
            }
            if (synch == "enova")
            {
                if (Convert.ToInt16(Program.Properties.Settings.Default.enovaMagazynId) < 0)
                {
                    MessageBox.Show("Wybierz magazyn enova w ustawieniach programu");
                }
                else
                {
                    enovaSynchronizacja enSync = new enovaSynchronizacja();
                    enSync.ShowDialog();
                    button3_Click(null, null);
                }
            }

        }

        /// <summary>
        /// ResizeEnd fires once when the user finishes moving or resizing, so the size is saved
        /// once per drag, not on every step. The constructor restores it the next time.
        /// </summary>
        private void kontrahenci_ResizeEnd(object sender, EventArgs e)
        {
            panelBok.Location = new Point(panel1.Width - panelBok.Width, panel1.Height - panelBok.Height);
            Properties.Settings.Default.oknoKontrahenci = Size;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Prints the list. It hands dgvKH's DataTable to the Drukuj form and copies each column's
        /// visibility, header, formats, alignment, wrapping and width by index. This relies on
        /// dgvNaglowek generating the same columns in the same order from the shared DataSource.
        /// Columns narrower than 10 pixels are treated as hidden, so a column shrunk almost to
        /// nothing stays off the printout.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            Drukuj drukuj = new Drukuj();
            drukuj.rodzajWydruku = "Tabela";

            drukuj.dgvNaglowek.DataSource = dgvKH.DataSource;

            foreach (DataGridViewColumn kolumna in dgvKH.Columns)
            {
                drukuj.dgvNaglowek.Columns[kolumna.Index].Visible = kolumna.Visible;
                drukuj.dgvNaglowek.Columns[kolumna.Index].HeaderCell.Style.Alignment = kolumna.HeaderCell.Style.Alignment;
                drukuj.dgvNaglowek.Columns[kolumna.Index].HeaderText = kolumna.HeaderText;
                drukuj.dgvNaglowek.Columns[kolumna.Index].DefaultCellStyle.Format = kolumna.DefaultCellStyle.Format;
                drukuj.dgvNaglowek.Columns[kolumna.Index].DefaultCellStyle.Alignment = kolumna.DefaultCellStyle.Alignment;
                drukuj.dgvNaglowek.Columns[kolumna.Index].DefaultCellStyle.WrapMode = kolumna.DefaultCellStyle.WrapMode;
                drukuj.dgvNaglowek.Columns[kolumna.Index].Width = kolumna.Width;
                if (kolumna.Width < 10)
                { drukuj.dgvNaglowek.Columns[kolumna.Index].Visible = false; }
            }
            drukuj.ShowDialog();
        }

        /// <summary>
        /// Reloads only the selected detail page for the current contractor. Indexes follow the
        /// page order Zlecenia, Pojazdy, Dokumenty. Many places call it with null arguments as a
        /// plain refresh. With no current row, or when the loader throws, the catch reloads with id
        /// 0, so the page no longer shows the previous contractor.
        /// </summary>
        private void tabSzczegoly_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(Program.Properties.Settings.Default.programStandard)
            {
                return;
            }
            if(tabSzczegoly.SelectedIndex ==0)
            {
                try
                {
                    zlecenia(dgvKH.CurrentRow.Cells["kh_id"].Value.ToString());
                }
                catch
                {
                    zlecenia("0");
                }
            }
            if (tabSzczegoly.SelectedIndex == 1)
            {
                try
                {
                    Pojazdy(dgvKH.CurrentRow.Cells["kh_id"].Value.ToString());
                }
                catch
                {
                    Pojazdy("0");
                }
            }
            if (tabSzczegoly.SelectedIndex == 2)
            {
                try
                {
                    dokumenty(dgvKH.CurrentRow.Cells["kh_id"].Value.ToString());
                }
                catch
                {
                    dokumenty("0");
                }
            }
            

        }

        /// <summary>
        /// Loads the contractor's orders into dgvZlecenia, newest first, limited to the
        /// programWybrany and programWybranyPrzeznaczenie settings. Values are passed as SQL
        /// parameters. id must parse as Int64; otherwise FormatException goes to the caller's
        /// catch.
        /// </summary>
        private void zlecenia(string id)
        {
            SqlConnection conn = new SqlConnection(polacz);
            string sqlZleceniaSzuk = "select zl_id, zl_dataOtwarcia Data,zl_nrpelny Numer,zl_wartoscUslugiN [Usł. netto],zl_wartoscUslugiB [Usł. brutto],zl_wartoscTowaryN [Tow. netto],zl_wartoscTowaryB [Tow. brutto],zl_wartoscUslugiN+zl_wartoscTowaryN [Razem netto],zl_wartoscUslugiB+zl_wartoscTowaryB [Razem brutto],zl_mechanik [Prowadzący],zl_handlowiec [Wystawił],poj_nrrej+' '+poj_marka+' '+poj_model Pojazd from zenvodor_wyp_SerZlecenia left join zenvodor_wyp_pojazdy on zl_pojid=poj_id where zl_program=@program and zl_przeznaczenie=@przeznaczenie and zl_khid=@khid order by zl_dataOtwarcia desc,zl_rok desc, zl_nr desc ";
            SqlCommand cmdZlecenia = new SqlCommand(sqlZleceniaSzuk, conn);
            cmdZlecenia.Parameters.AddWithValue("@program", Program.Properties.Settings.Default.programWybrany ?? "");
            cmdZlecenia.Parameters.AddWithValue("@przeznaczenie", Program.Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
            cmdZlecenia.Parameters.AddWithValue("@khid", Convert.ToInt64(id));
            // A failed Open is ignored. SqlDataAdapter.Fill opens a closed connection itself and
            // closes it again, so a connection problem surfaces from Fill instead.
            try { conn.Open(); } catch { }
            SqlDataAdapter adapterSklep = new SqlDataAdapter(cmdZlecenia);

            DataTable tabelaSklep = new DataTable();
            adapterSklep.Fill(tabelaSklep);
            conn.Close();

            dgvZlecenia.RowHeadersVisible = false;
            dgvZlecenia.DataSource = tabelaSklep;
            foreach (Object o in dgvZlecenia.Columns)
            {
                DataGridViewColumn kolumna = (DataGridViewColumn)o;
                if (kolumna.Name == "zl_id")
                {
                    kolumna.Visible = false;
                }
                // Column names come from the query aliases, so Usł. netto, Tow. brutto, Razem
                // netto and similar names all match and get two decimals.
                if (kolumna.Name.Contains("netto") || kolumna.Name.Contains("brutto"))
                {
                    kolumna.DefaultCellStyle.Format = "n2";
                    kolumna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                if (kolumna.Name == "Ilość")
                {
                    kolumna.DefaultCellStyle.Format = "n3";
                    kolumna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                if (kolumna.Name == "Klient" || kolumna.Name == "Pojazd" || kolumna.Name == "Uwagi" || kolumna.Name == "Opis towaruNIE" || kolumna.Name == "Mechanik")
                {
                    kolumna.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                }
            }

            // For the devices purpose, the Pojazd column keeps its name and only its header
            // changes. The lookup by name needs the Pojazd alias from the query.
            if (Program.Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
            {
                dgvZlecenia.Columns["Pojazd"].HeaderText = "Urządzenie";
            }
        }

        /// <summary>
        /// Same pattern as zlecenia, for documents: filtered only by contractor, newest first, with
        /// dok_mnem and dok_nrpelny joined by a space as Numer.
        /// </summary>
        private void dokumenty(string id)
        {
            SqlConnection conn = new SqlConnection(polacz);
            string sqlZleceniaSzuk = " select dok_id, dok_dataWystawienia Data,dok_mnem +' '+dok_nrpelny Numer,dok_wartoscUslugiN [Usł. netto],dok_wartoscUslugiB [Usł. brutto],dok_wartoscTowaryN [Tow. netto],dok_wartoscTowaryB [Tow. brutto],dok_wartoscNetto [Razem netto],dok_wartoscBrutto [Razem brutto] ,dok_mechanik [Prowadzący],dok_handlowiec Wystawił from zenvodor_wyp_dokumenty where dok_khid=@khid order by dok_dataWystawienia desc,dok_rok desc,dok_nr desc";
            SqlCommand cmdDokumenty = new SqlCommand(sqlZleceniaSzuk, conn);
            cmdDokumenty.Parameters.AddWithValue("@khid", Convert.ToInt64(id));
            try { conn.Open(); } catch { }
            SqlDataAdapter adapterSklep = new SqlDataAdapter(cmdDokumenty);

            DataTable tabelaSklep = new DataTable();
            adapterSklep.Fill(tabelaSklep);
            conn.Close();

            dgvDokumenty.RowHeadersVisible = false;
            dgvDokumenty.DataSource = tabelaSklep;
            foreach (Object o in dgvDokumenty.Columns)
            {
                DataGridViewColumn kolumna = (DataGridViewColumn)o;
                if (kolumna.Name == "dok_id")
                {
                    kolumna.Visible = false;
                }
                if (kolumna.Name.Contains("netto") || kolumna.Name.Contains("brutto"))
                {
                    kolumna.DefaultCellStyle.Format = "n2";
                    kolumna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                if (kolumna.Name == "Ilość")
                {
                    kolumna.DefaultCellStyle.Format = "n3";
                    kolumna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
        }


        /// <summary>
        /// Loads the contractor's vehicles or devices for the selected purpose, ordered by
        /// registration, make and model. The whole body sits in a try with an empty catch, so a
        /// failure, even an unparsable id, leaves the grid unchanged. The caller's fallback to id 0
        /// then does not run for this page.
        /// </summary>
        private void Pojazdy(string id)
        {
            try
            {
                SqlConnection conn = new SqlConnection(polacz);
                string sqlZleceniaSzuk = @"SELECT 
       [poj_id]
     , [poj_symbol] Symbol
      ,[poj_nrrej] [Nr rej.]
      ,[poj_marka] [Marka]
      ,[poj_model] Model
      ,[poj_pojemnosc] Pojemność
      ,[poj_paliwo] Paliwo 
,[poj_vin] [VIN]
,[poj_w1] [PW1]
,[poj_w2] [PW2]
,[poj_w3] [PW3]
,[poj_w4] [PW4] 
      ,[poj_kolejnyprzegladTechniczny] [Przeg. Tech.]
      ,[poj_kolejnyprzegladOkresowy] [Przeg. Okres.]
      ,[poj_kolejnyprzegladOkresowyLicznik] [Przeg. Licznik]
      ,[poj_przebieg] [Ostatni przebieg]

  FROM [zenvodor_wyp_pojazdy]
where poj_id is not null and poj_khid <> 0  and poj_przeznaczenie=@przeznaczenie  and poj_khid=@khid order by poj_nrrej,poj_marka,poj_model ";
                SqlCommand cmdPojazdy = new SqlCommand(sqlZleceniaSzuk, conn);
                cmdPojazdy.Parameters.AddWithValue("@przeznaczenie", Program.Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                cmdPojazdy.Parameters.AddWithValue("@khid", Convert.ToInt64(id));
                   
                try { conn.Open(); } catch { }
                SqlDataAdapter adapterSklep = new SqlDataAdapter(cmdPojazdy);

                DataTable tabelaSklep = new DataTable();
                adapterSklep.Fill(tabelaSklep);
                conn.Close();

                dgvPojazdy.RowHeadersVisible = false;
                dgvPojazdy.DataSource = tabelaSklep;

                // Device mode reuses the vehicle columns under other headers. Only HeaderText
                // changes, so code that reads cells by name still uses the aliases such as Nr rej.
                if (Program.Properties.Settings.Default.programWybranyPrzeznaczenie=="Urządzenia")
                {
                    dgvPojazdy.Columns["Nr rej."].HeaderText = "Nazwa";
                    dgvPojazdy.Columns["Pojemność"].HeaderText = "Dodatkowe";
                    dgvPojazdy.Columns["Paliwo"].HeaderText = "Zasilanie";
                    dgvPojazdy.Columns["VIN"].HeaderText = "Nr fabryczny";
                    dgvPojazdy.Columns["Ostatni przebieg"].HeaderText = "Ostatni licznik";
                }
                // The four free columns take their headers from the pojPW1 to pojPW4 settings in
                // every mode.
                dgvPojazdy.Columns["PW1"].HeaderText = Program.Properties.Settings.Default.pojPW1;
                dgvPojazdy.Columns["PW2"].HeaderText = Program.Properties.Settings.Default.pojPW2;
                dgvPojazdy.Columns["PW3"].HeaderText = Program.Properties.Settings.Default.pojPW3;
                dgvPojazdy.Columns["PW4"].HeaderText = Program.Properties.Settings.Default.pojPW4;

                foreach (Object o in dgvPojazdy.Columns)
                {
                    DataGridViewColumn kolumna = (DataGridViewColumn)o;
                    if (kolumna.Name == "poj_id")
                    {
                        kolumna.Visible = false;
                    }
                    if (kolumna.Name.Contains("netto") || kolumna.Name.Contains("brutto"))
                    {
                        kolumna.DefaultCellStyle.Format = "n2";
                        kolumna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    if (kolumna.Name == "Ilość")
                    {
                        kolumna.DefaultCellStyle.Format = "n3";
                        kolumna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Any click in the grid, including a header click, refreshes the detail page for the
        /// current row.
        /// </summary>
        private void dgvKH_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            this.tabSzczegoly_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Saves column widths in index order, as numbers joined by semicolons: widths 80, 120 and
        /// 60 give 80;120;60, which tabela reads back by position. Hidden columns are included so
        /// positions stay aligned with Index. With fewer than two columns, as before the first
        /// load, nothing is saved.
        /// </summary>
        private void btTabelaZapisz_Click(object sender, EventArgs e)
        {
            if (dgvKH.Columns.Count < 2)
            {
                return;
            }
            try
            {
                string kolumnyTab = "";
                foreach (DataGridViewColumn kolumna in dgvKH.Columns)
                {
                    kolumnyTab = kolumnyTab + kolumna.Width.ToString() + ";";
                }
                // The loop writes a separator after every width; TrimEnd removes the last one.
                kolumnyTab = kolumnyTab.TrimEnd(';');
                Program.Properties.Settings.Default.TabelaKontrahenci = kolumnyTab;
                Program.Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The dialog's result is not checked. After Cancel, fontDialog1.Font still holds the font
        /// assigned just before, so the saved setting does not change. The reload through
        /// button3_Click applies the font, because tabela sets it from the setting.
        /// </summary>
        private void btTabelaCzcionka_Click(object sender, EventArgs e)
        {
            //ustawienia czcionki
            try
            {
                fontDialog1.Font = this.dgvKH.DefaultCellStyle.Font;
                fontDialog1.ShowDialog();
                Program.Properties.Settings.Default.TabelaKontrahenciCzcionka = fontDialog1.Font;
                Program.Properties.Settings.Default.Save();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
            this.button3_Click(null, null);
        }

        /// <summary>
        /// Releasing any key in the grid, such as an arrow that moved the current row, refreshes
        /// the detail page.
        /// </summary>
        private void dgvKH_KeyUp(object sender, KeyEventArgs e)
        {
            this.tabSzczegoly_SelectedIndexChanged(null, null);
        }

        private void btEmailZb_Click(object sender, EventArgs e)
        {
            int ile = 0;
            string email = "";


            foreach (DataGridViewRow row in this.dgvKH.SelectedRows)
            {
                if (row.Cells["e-mail"].Value.ToString().Contains("@"))
                {
                    ile ++;
                    if (!email.Contains(row.Cells["E-mail"].Value.ToString().Replace("\r\n", "; ") + ";"))
                        email = email + row.Cells["E-mail"].Value.ToString().Replace("\r\n", "; ") + ";";
                }

            }
            string dane = "wiadomość";
            wyslijEmail w = new wyslijEmail();
            // One row puts the list in the first argument of wyslijemailKrotki, several rows put
            // it in the third. With no matching rows, nothing is sent.
            if (ile == 1)
            {
                w.wyslijemailKrotki(email, "", "", "", dane, false, true, true);

            }
            else if (ile > 1)
            {
                w.wyslijemailKrotki("", "", email, "", dane, false, true, true);
            }


        }

        private void btEmail_Click(object sender, EventArgs e)
        {
            string email = "";
            try
            {

                email = this.dgvKH.CurrentRow.Cells["E-mail"].Value.ToString().Replace("; ;", "").Replace("\r\n", "; ") + ";";
                email = email.Replace("; ;", "");




            }
            catch { }

            if (email == "")
            {
                ToolTip tt = new ToolTip();
                tt.ToolTipTitle = "Wyślij e-mail";
                tt.ToolTipIcon = ToolTipIcon.Warning;
                tt.Show("Brak adresu poczty e-mail", this.btEmail,5,20,3000);
            }
            else
                System.Diagnostics.Process.Start("mailto:" + email);


        }

        /// <summary>
        /// Looks for a process named nexo004wpf in the current Windows session. On the first match
        /// it restores the main window with ShowWindow and returns true. Processes in other
        /// sessions are not counted, so another user's helper on the same machine is ignored. Any
        /// exception during the scan gives false.
        /// </summary>
        private bool WpfCzyUruchomiony()
        {
            string procesList = "";
            try
            {
                foreach (var p in Process.GetProcesses().Where(p => p.SessionId == Process.GetCurrentProcess().SessionId))
                {
                    procesList += p.ProcessName + "\r\n";
                    if (p.ProcessName == "nexo004wpf")
                    {

                        ShowWindow(p.MainWindowHandle, SW_SHOWNORMAL);
                        return true;
                    }
                }
                return false;
            }
            catch (Exception X)
            {
                return false;
            }
        }
        /// <summary>
        /// Passes an action to an already running helper by writing a row to
        /// zenvodor_wyp_nexoZdarzenia instead of using command-line arguments. The statement first
        /// deletes this user's previous row, then inserts the new one. Values go into quoted
        /// literals after tekstSql doubles their apostrophes. The user key comes from
        /// nazwakomputera, whose apostrophes were already removed.
        /// </summary>
        private void WpfZdrzenie(string nexo_connect, string nexo_sqlSerwer, string nexo_sqlBaza, string nexo_sqlLogowanie, string nexo_sqlLogin, string nexo_sqlHaslo, string nexo_subiektLogin, string nexo_subiektHaslo, string nexo_program, string nexo_zdarzenie, string nexo_idGlowne, string nexo_subiektOddzial, string nexo_subiektMagazyn, string nexo_przeznaczenie, string nexo_dfOpoznienie, string nexo_utrzymujPolaczenie)
        {
            try
            {
                SqlConnection conn = new SqlConnection(Program.Properties.Settings.Default.connectString);

                string sql = @"
delete from zenvodor_wyp_nexoZdarzenia where nexo_user='<nexo_user>'

INSERT INTO [zenvodor_wyp_nexoZdarzenia]
           ([nexo_user]
           ,[nexo_connect]
           ,[nexo_sqlSerwer]
           ,[nexo_sqlBaza]
           ,[nexo_sqlLogowanie]
           ,[nexo_sqlLogin]
           ,[nexo_sqlHaslo]
           ,[nexo_subiektLogin]
           ,[nexo_subiektHaslo]
           ,[nexo_program]
           ,[nexo_zdarzenie]
           ,[nexo_idGlowne]
           ,[nexo_subiektOddzial]
           ,[nexo_subiektMagazyn]
           ,[nexo_przeznaczenie]
           ,[nexo_dfOpoznienie]
           ,[nexo_utrzymujPolaczenie])
     VALUES
           ('<nexo_user>'
           ,'<nexo_connect>'
           ,'<nexo_sqlSerwer>'
           ,'<nexo_sqlBaza>'
           ,'<nexo_sqlLogowanie>'
           ,'<nexo_sqlLogin>'
           ,'<nexo_sqlHaslo>'
           ,'<nexo_subiektLogin>'
           ,'<nexo_subiektHaslo>'
           ,'<nexo_program>'
           ,'<nexo_zdarzenie>'
           ,'<nexo_idGlowne>'
           ,'<nexo_subiektOddzial>'
           ,'<nexo_subiektMagazyn>'
           ,'<nexo_przeznaczenie>'
           ,'<nexo_dfOpoznienie>'
           ,'<nexo_utrzymujPolaczenie>')"
           .Replace("<nexo_user>", this.nazwakomputera)
           .Replace("<nexo_connect>", tekstSql(nexo_connect))
           .Replace("<nexo_sqlSerwer>", tekstSql(nexo_sqlSerwer))
           .Replace("<nexo_sqlBaza>", tekstSql(nexo_sqlBaza))
           .Replace("<nexo_sqlLogowanie>", tekstSql(nexo_sqlLogowanie))
           .Replace("<nexo_sqlLogin>", tekstSql(nexo_sqlLogin))
           .Replace("<nexo_sqlHaslo>", tekstSql(nexo_sqlHaslo))
           .Replace("<nexo_subiektLogin>", tekstSql(nexo_subiektLogin))
           .Replace("<nexo_subiektHaslo>", tekstSql(nexo_subiektHaslo))
           .Replace("<nexo_program>", tekstSql(nexo_program))
           .Replace("<nexo_zdarzenie>", tekstSql(nexo_zdarzenie))
           .Replace("<nexo_idGlowne>", tekstSql(nexo_idGlowne))
           .Replace("<nexo_subiektOddzial>", tekstSql(nexo_subiektOddzial))
           .Replace("<nexo_subiektMagazyn>", tekstSql(nexo_subiektMagazyn))
           .Replace("<nexo_przeznaczenie>", tekstSql(nexo_przeznaczenie))
           .Replace("<nexo_dfOpoznienie>", "0")
           .Replace("<nexo_utrzymujPolaczenie>", tekstSql(nexo_utrzymujPolaczenie))
           .Replace("<>", ""); 




                SqlCommand cmd = new SqlCommand(sql, conn);
                // A failed Open is ignored; ExecuteNonQuery then throws on the closed connection,
                // and the outer catch turns that into the single error message.
                try { conn.Open(); } catch { }
                cmd.ExecuteNonQuery();
                try { conn.Close(); } catch { }
            }
            catch
            {
                MessageBox.Show("Błąd dodania zdarzenia do NEXO");
            }
        }

        /// <summary>
        /// Adds a contractor by the path programWspolpraca selects: klientAdd in standalone mode,
        /// the nexo004wpf helper, or an InsERT session for GT. Each path ends with a refresh and,
        /// when chRodoWywolaj is ticked, the consent printout. The right code is the same one
        /// tBtDodajBezSfery checks. For any other programWspolpraca value only the right check
        /// runs.
        /// </summary>
        private void tBtDodaj_Click(object sender, EventArgs e)
        {
     if (!uprawnieniaOdczt("10100001"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                klientAdd kA = new klientAdd();

                try
                {
                    // Search text that is a 10-digit number once dashes and spaces are removed is
                    // taken as a NIP, so 123-456-78-90 becomes 1234567890. Parsing through Int64
                    // drops leading zeros, so 0123456789 yields 9 digits and nothing is prefilled.
                    // Text that does not parse, including an empty box, goes to the catch, which
                    // can copy it into the symbol and name fields.
                    if (Convert.ToInt64(symbol.Text.ToString().Trim().Replace("-", "").Replace(" ", "")).ToString().Length == 10)
                    {
                        kA.nip.Text = Convert.ToInt64(symbol.Text.ToString().Trim().Replace("-", "").Replace(" ", "")).ToString();

                        if (Program.Properties.Settings.Default.OknoKlientUzupelnijSymbol)
                        { kA.symbol.Text = kA.nip.Text; }
                    }
                }
                catch
                {
                    if (Program.Properties.Settings.Default.OknoKlientUzupelnijSymbol)
                    { kA.symbol.Text = symbol.Text.ToString().Trim(); }
                    if (Program.Properties.Settings.Default.OknoKlientUzupelnijNazwe)
                    { kA.nazwapelna.Text = symbol.Text.ToString().Trim(); kA.textNazwa1.Text = symbol.Text.ToString().Trim(); }
                }

                // ShowDialog blocks until klientAdd closes; its DialogResult then decides whether
                // anything is refreshed.
                kA.ShowDialog();
                if (kA.DialogResult == DialogResult.OK)
                {
                    // With optima or wfmag configured, the sync runs before the refresh. For wfmag
                    // the search box is then set to the NIP without dashes, which also changes
                    // what tabela filters on.
                    if (Program.Properties.Settings.Default.optimaMagazynId > 0 || Properties.Settings.Default.wfmagPodmiot>0)
                    {
                        this.btSynchronizuj_Click(null, null);
                        if (Properties.Settings.Default.wfmagPodmiot > 0)
                        {
                            symbol.Text = kA.nip.Text.Trim().Replace("-","");
                        }
                    }

                    // tabela filters by the current search text, then makes the new symbol current
                    // if that row is in the result.
                    this.tabela(kA.symbol.Text.Trim(), false);
                    try
                    {
                        // The consent printout opens only when the current row after the refresh
                        // is the contractor just added. A missing row throws into the empty catch.
                        if (chRodoWywolaj.Checked && kA.symbol.Text.Trim() == dgvKH.CurrentRow.Cells["symbol"].Value.ToString())
                        {
                            tBtRodo_Click(null, null);
                        }

                    }
                    catch { }


                }


            }
            else
            if (Program.Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
            {
                // The running-helper check happens only with SubiektUruchamianie on. With it off,
                // the helper is always started anew and waited for.
                bool czyNexoUruchomione = false;
                if(Properties.Settings.Default.SubiektUruchamianie)
                { 
                  
                    czyNexoUruchomione = WpfCzyUruchomiony();
                }
                if (czyNexoUruchomione)
                {
                    // The helper is already running, so the add request goes through a table row.
                    // When the search box is not empty, the OK prompt holds this dialog until the
                    // user is done, so the refresh below sees the new contractor.
                    WpfZdrzenie(Program.Properties.Settings.Default.connectString, 
                        AppSettingManager.GetApplicationSettingActual("sqlSerwer"), 
                        AppSettingManager.GetApplicationSettingActual("sqlBaza"), 
                        AppSettingManager.GetApplicationSettingActual("sqlLogowanie"), 
                        AppSettingManager.GetApplicationSettingActual("sqlUser"), 
                        AppSettingManager.GetApplicationSettingActual("sqlPass"), 
                        Program.Properties.Settings.Default.subiektLoginNEXO, Program.Properties.Settings.Default.programUzytkownikHaslo, Program.Properties.Settings.Default.programWybrany
                        , "dodajkontrahenta"
                        , "0"
                        , Program.Properties.Settings.Default.SubiektOdzialSymbol
                        , Program.Properties.Settings.Default.SubiektMagazynSymbol
                        , Program.Properties.Settings.Default.programWybranyPrzeznaczenie
                        , Program.Properties.Settings.Default.DfCzasOpoznienia.ToString()
                        , Convert.ToInt16(Program.Properties.Settings.Default.SubiektUruchamianie).ToString());
                    if (symbol.Text.Trim() != "")
                    {
                        MessageBox.Show("Kliknij OK gdy zakończysz pracę z NEXO");
                    }


                }
                if (!czyNexoUruchomione)
                {
                    try
                    {

                        // Sixteen quoted arguments in the same order as WpfZdrzenie's parameters:
                        // connectString, SQL server, database, sqlLogowanie, SQL user and
                        // password, subiektLoginNEXO and programUzytkownikHaslo, programWybrany,
                        // the action name, the symbol or 0, branch and warehouse symbols, purpose,
                        // DfCzasOpoznienia, and SubiektUruchamianie as 1 or 0. Each value is
                        // wrapped in double quotes as it is.
                        string arg = "";
                        arg = arg + " \"" + Program.Properties.Settings.Default.connectString + "\"";
                        arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                        arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                        arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                        arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                        arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";

                        arg = arg + " \"" + Program.Properties.Settings.Default.subiektLoginNEXO + "\"";
                        arg = arg + " \"" + Program.Properties.Settings.Default.programUzytkownikHaslo + "\"";

                        arg = arg + " \"" + Program.Properties.Settings.Default.programWybrany + "\"";
                        arg = arg + " \"dodajkontrahenta\"";
                        arg = arg + " \"0\"";
                        arg = arg + " \"" + Program.Properties.Settings.Default.SubiektOdzialSymbol + "\"";
                        arg = arg + " \"" + Program.Properties.Settings.Default.SubiektMagazynSymbol + "\"";
                        arg = arg + " \"" + Program.Properties.Settings.Default.programWybranyPrzeznaczenie + "\"";
                        arg = arg + " \"" + Program.Properties.Settings.Default.DfCzasOpoznienia.ToString() + "\"";
                        arg = arg + " \"" + Convert.ToInt16(Program.Properties.Settings.Default.SubiektUruchamianie).ToString() + "\"";


                        // The helper must sit in a nexo folder next to this program's executable
                        // and runs with that folder as its working directory.
                        string aplik = Application.StartupPath + "\\nexo\\nexo004wpf.exe";
 
                        Process zwerteruj = new Process();
                        zwerteruj.StartInfo.Arguments = arg;
                        zwerteruj.StartInfo.FileName = aplik;
                        zwerteruj.StartInfo.WorkingDirectory = Path.GetDirectoryName(aplik);

                        zwerteruj.Start();
                        // Without SubiektUruchamianie the UI thread waits until the helper exits.
                        // With it, the helper keeps running and a prompt takes the place of the
                        // wait.
                        if (!Program.Properties.Settings.Default.SubiektUruchamianie)
                        {
                            zwerteruj.WaitForExit();
                        }
                        else
                        { MessageBox.Show("Pierwsze uruchomienie NEXO może trwać długo.\r\nKliknij OK gdy zakończysz pracę z NEXO"); }
                    }
                    catch
                    {
                        // Any failure to start, for example a missing executable, ends here with
                        // an install hint.
                        MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Subiekt NEXO \r\ndostępny na stronie www produktu ");
                    }
                }
             

                // The refresh runs only with a non-empty search box; button3_Click keeps the
                // previously current contractor in view.
                if (symbol.Text.Trim() != "")
                {
                    this.button3_Click(null, null);
                }
            }
            else if (Program.Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
            {
               
                // Navireo path. The operator id is looked up in pd_Uzytkownik by uz_Nazwisko and
                // uz_Imie joined with a space, compared with programUzytkownikNazwiskoImie.
                if (Program.Properties.Settings.Default.programWspolpracaNavireo)
                {
                    try
                    {
                        SqlConnection connUzytk = new SqlConnection(polacz);
                        SqlCommand cmdUzytk = new SqlCommand("select uz_id, uz_Nazwisko+' '+uz_Imie, * from pd_Uzytkownik where uz_Nazwisko+' '+uz_Imie=@uzytkownik", connUzytk);
                        cmdUzytk.Parameters.AddWithValue("@uzytkownik", Program.Properties.Settings.Default.programUzytkownikNazwiskoImie ?? "");
                        SqlDataAdapter adaptUzytk = new SqlDataAdapter(cmdUzytk);
                        DataTable tabUzytk = new DataTable();
                        // Fill opens and closes connUzytk itself, so no explicit Open is needed,
                        // and the Close that follows finds it already closed.
                        adaptUzytk.Fill(tabUzytk);
                        connUzytk.Close();

                        int uzytkownikNavireo = 0;

                        // uz_id must fit in Int16. Zero or several matching users stop the add
                        // with a message.
                        if (tabUzytk.Rows.Count == 1)
                        { uzytkownikNavireo = Convert.ToInt16(tabUzytk.Rows[0][0].ToString()); }
                        else
                        {
                            MessageBox.Show("Nie znaleziono użytkownika Navireo");
                            return;
                        }

                        InsERT.Navireo invCryst;
                        invCryst = new InsERT.Navireo();
                        // The string "True" in sqlLogowanie selects Windows authentication for the
                        // SQL server; otherwise the stored SQL user and password are passed. In
                        // both cases the operator logs in with the id found above and
                        // programUzytkownikHaslo.
                        if (AppSettingManager.GetApplicationSettingActual("sqlLogowanie") == "True")
                        {
                            invCryst.Zaloguj(AppSettingManager.GetApplicationSettingActual("sqlSerwer"), InsERT.AutentykacjaEnum.gtaAutentykacjaWindows, "", "", AppSettingManager.GetApplicationSettingActual("sqlBaza"), "", "", InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, uzytkownikNavireo, Program.Properties.Settings.Default.programUzytkownikHaslo);
                        }
                        else
                        {
                            invCryst.Zaloguj(AppSettingManager.GetApplicationSettingActual("sqlSerwer"), InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, AppSettingManager.GetApplicationSettingActual("sqlUser"), AppSettingManager.GetApplicationSettingActual("sqlPass"), AppSettingManager.GetApplicationSettingActual("sqlBaza"), "", "", InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, uzytkownikNavireo, Program.Properties.Settings.Default.programUzytkownikHaslo);
                        }
                        // SubiektUruchamianie decides whether the Navireo main window is visible
                        // while the contractor card is open.
                        if (Program.Properties.Settings.Default.SubiektUruchamianie)
                        { invCryst.Okno.Widoczne = true; }
                        else
                        { invCryst.Okno.Widoczne = false; }

                        try
                        {
                            InsERT.KontrahenciManager mene = null;
                            InsERT.Kontrahent kartoteka = null;
                            mene = invCryst.KontrahenciManager;
                            // A blank contractor card is created and shown. Afterwards its Symbol
                            // is copied into the search box and the list refreshes; errors in that
                            // step are ignored.
                            kartoteka = mene.DodajKontrahenta();
                            kartoteka.Wyswietl(true);
                            try
                            { symbol.Text = kartoteka.Symbol; this.button3_Click(null, null); }
                            catch
                            { }
                            // Zamknij releases the card before Zakoncz ends the session. Zakoncz
                            // still runs when the card step failed, because that step has its own
                            // catch.
                            kartoteka.Zamknij();



                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show("błądn988: " + ex.Message.ToString());
                        }


                        invCryst.Zakoncz();

                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show("błądn987: " + ex.Message.ToString());
                    }
                }

                else
                {




                    // GT path without Navireo. A session object is configured from the same SQL
                    // settings: Windows authentication sets only Autentykacja, otherwise the SQL
                    // user and password are set.
                    InsERT.GT guid = new InsERT.GT();
                    guid.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;

                    guid.Serwer = AppSettingManager.GetApplicationSettingActual("sqlSerwer");
                    guid.Baza = AppSettingManager.GetApplicationSettingActual("sqlBaza");

                    if (AppSettingManager.GetApplicationSettingActual("sqlLogowanie") == "True")
                        guid.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
                    else
                    {
                        guid.Uzytkownik = AppSettingManager.GetApplicationSettingActual("sqlUser");
                        guid.UzytkownikHaslo = AppSettingManager.GetApplicationSettingActual("sqlPass");
                    }

                    guid.Operator = Program.Properties.Settings.Default.programUzytkownikNazwiskoImie;
                    guid.OperatorHaslo = Program.Properties.Settings.Default.programUzytkownikHaslo;
                    InsERT.Subiekt sessionSubiektGT = null;

                    try
                    {
                        // SubiektUruchamianie chooses which of the two Uruchom argument pairs is
                        // used.
                        if (Program.Properties.Settings.Default.SubiektUruchamianie)
                        { sessionSubiektGT = (InsERT.Subiekt)guid.Uruchom(1, 3);  }
                        else
                        { sessionSubiektGT = (InsERT.Subiekt)guid.Uruchom(2, 4); }

                        InsERT.KontrahenciManager mene = null;
                        InsERT.Kontrahent kartoteka = null;
                        mene = sessionSubiektGT.KontrahenciManager;
                        // The main window is hidden in both cases; only the contractor card is
                        // shown.
                        sessionSubiektGT.Okno.Widoczne = false;
                        kartoteka = mene.DodajKontrahenta();
                        kartoteka.Wyswietl(true);
                        try
                        { symbol.Text = kartoteka.Symbol; this.button3_Click(null, null); }
                        catch
                        { }
                        kartoteka.Zamknij();



                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show("Błąd dodawania: \r\n" + ex.Message);
                    }
                    finally
                    {
                        // The finally ends the session on success and on error. If Uruchom itself
                        // failed, sessionSubiektGT is still null, and the empty catch absorbs the
                        // resulting exception.
                        try
                        {
                            sessionSubiektGT.Zakoncz();
                        }
                        catch
                        { }
                    }


                }
                // Consent printout after a GT add, when the refreshed current row has the symbol
                // read back from the card.
                try
                {
                    if (chRodoWywolaj.Checked && symbol.Text == dgvKH.CurrentRow.Cells["symbol"].Value.ToString())
                    {
                        tBtRodo_Click(null, null);
                    }

                }
                catch { }
            }
        }

        /// <summary>
        /// Edits the current contractor along the same three paths as tBtDodaj_Click. klientAdd
        /// gets kh_id, the other paths get the Symbol, and each ends with a refresh. The outer
        /// catch swallows every error, so with no current row the button does nothing visible.
        /// </summary>
        private void tBtPopraw_Click(object sender, EventArgs e)
        {
           

                try
                {
                    // A missing current row throws NullReferenceException here and ends in the
                    // outer catch.
                    if (dgvKH.CurrentRow.Index > -1)
                    {
                        if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                        {

                            // klientAdd opens in edit mode for kh_id. After OK the list reloads
                            // and the symbol from the form becomes current, which also follows a
                            // changed symbol.
                            klientAdd fr = new klientAdd();
                            fr.edycja = true;
                            fr.khid = dgvKH.CurrentRow.Cells["kh_id"].Value.ToString();
                            fr.ShowDialog();
                            if (fr.DialogResult == DialogResult.OK)
                            {
                                this.tabela(fr.symbol.Text.Trim(), false);
                            }
                        }
                        else
                        {
                            if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                            {
                                bool czyNexoUruchomione = false;
                                if (Properties.Settings.Default.SubiektUruchamianie)
                                {
                                    czyNexoUruchomione = WpfCzyUruchomiony();
                                }
                                if (czyNexoUruchomione)
                                {
                                    // Helper already running: the edit request is written as a
                                    // poprawkontrahenta row carrying the current Symbol.
                                    WpfZdrzenie(Program.Properties.Settings.Default.connectString, 
                                        AppSettingManager.GetApplicationSettingActual("sqlSerwer"), 
                                        AppSettingManager.GetApplicationSettingActual("sqlBaza"), 
                                        AppSettingManager.GetApplicationSettingActual("sqlLogowanie"), 
                                        AppSettingManager.GetApplicationSettingActual("sqlUser"), 
                                        AppSettingManager.GetApplicationSettingActual("sqlPass"), 
                                        Program.Properties.Settings.Default.subiektLoginNEXO, Program.Properties.Settings.Default.programUzytkownikHaslo, 
                                        Program.Properties.Settings.Default.programWybrany, "poprawkontrahenta"
                                        , dgvKH.CurrentRow.Cells["Symbol"].Value.ToString()
                                        , Program.Properties.Settings.Default.SubiektOdzialSymbol
                                        , Program.Properties.Settings.Default.SubiektMagazynSymbol
                                        , Program.Properties.Settings.Default.programWybranyPrzeznaczenie
                                        , Program.Properties.Settings.Default.DfCzasOpoznienia.ToString()
                                        , Convert.ToInt16(Program.Properties.Settings.Default.SubiektUruchamianie).ToString());
                                    if (symbol.Text.Trim() != "")
                                    {
                                        MessageBox.Show("Kliknij OK gdy zakończysz pracę z NEXO");
                                    }


                                }
                                if (!czyNexoUruchomione)
                                {
                                    try
                                    {

                                        // Same sixteen-argument layout as in tBtDodaj_Click, with
                                        // poprawkontrahenta as the action and the current Symbol
                                        // in place of 0.
                                        string arg = "";
                                        arg = arg + " \"" + Program.Properties.Settings.Default.connectString + "\"";
                                        arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                                        arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                                        arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                                        arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                                        arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";

                                        arg = arg + " \"" + Program.Properties.Settings.Default.subiektLoginNEXO + "\"";
                                        arg = arg + " \"" + Program.Properties.Settings.Default.programUzytkownikHaslo + "\"";

                                        arg = arg + " \"" + Program.Properties.Settings.Default.programWybrany + "\"";
                                        arg = arg + " \"poprawkontrahenta\"";
                                        arg = arg + " \"" + dgvKH.CurrentRow.Cells["Symbol"].Value.ToString() + "\"";
                                        arg = arg + " \"" + Program.Properties.Settings.Default.SubiektOdzialSymbol + "\"";
                                        arg = arg + " \"" + Program.Properties.Settings.Default.SubiektMagazynSymbol + "\"";
                                        arg = arg + " \"" + Program.Properties.Settings.Default.programWybranyPrzeznaczenie + "\"";
                                        arg = arg + " \"" + Program.Properties.Settings.Default.DfCzasOpoznienia.ToString() + "\"";
                                        arg = arg + " \"" + Convert.ToInt16(Program.Properties.Settings.Default.SubiektUruchamianie).ToString() + "\"";


                                        string aplik = Application.StartupPath + "\\nexo\\nexo004wpf.exe";

                                        Process zwerteruj = new Process();
                                        zwerteruj.StartInfo.Arguments = arg;
                                        zwerteruj.StartInfo.FileName = aplik;
                                        zwerteruj.StartInfo.WorkingDirectory = Path.GetDirectoryName(aplik);

                                        zwerteruj.Start();
                                        if (!Program.Properties.Settings.Default.SubiektUruchamianie)
                                        {
                                            zwerteruj.WaitForExit();
                                        }
                                        else
                                        { MessageBox.Show("Pierwsze uruchomienie NEXO może trwać długo.\r\nKliknij OK gdy zakończysz pracę z NEXO"); }
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Subiekt NEXO \r\ndostępny na stronie www produktu ");
                                    }
                                }


                                // As with adding, the refresh depends on a non-empty search box.
                                if (symbol.Text.Trim() != "")
                                {
                                    this.button3_Click(null, null);
                                }
                            }
                            else if (Program.Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                            {
                                if (Program.Properties.Settings.Default.programWspolpracaNavireo)
                                {
                                    try
                                    {
                                        // Same operator lookup as in tBtDodaj_Click, with the same
                                        // rule that exactly one user must match.
                                        SqlConnection connUzytk = new SqlConnection(polacz);
                                        SqlCommand cmdUzytk = new SqlCommand("select uz_id, uz_Nazwisko+' '+uz_Imie, * from pd_Uzytkownik where uz_Nazwisko+' '+uz_Imie=@uzytkownik", connUzytk);
                                        cmdUzytk.Parameters.AddWithValue("@uzytkownik", Program.Properties.Settings.Default.programUzytkownikNazwiskoImie ?? "");
                                        SqlDataAdapter adaptUzytk = new SqlDataAdapter(cmdUzytk);
                                        DataTable tabUzytk = new DataTable();
                                        adaptUzytk.Fill(tabUzytk);
                                        connUzytk.Close();

                                        int uzytkownikNavireo = 0;

                                        if (tabUzytk.Rows.Count == 1)
                                        { uzytkownikNavireo = Convert.ToInt16(tabUzytk.Rows[0][0].ToString()); }
                                        else
                                        {
                                            MessageBox.Show("Nie znaleziono użytkownika Navireo");
                                            return;
                                        }

                                        InsERT.Navireo invCryst;
                                        invCryst = new InsERT.Navireo();
                                        if (AppSettingManager.GetApplicationSettingActual("sqlLogowanie") == "True")
                                        {
                                            invCryst.Zaloguj(AppSettingManager.GetApplicationSettingActual("sqlSerwer"), InsERT.AutentykacjaEnum.gtaAutentykacjaWindows, "", "", AppSettingManager.GetApplicationSettingActual("sqlBaza"), "", "", InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, uzytkownikNavireo, Program.Properties.Settings.Default.programUzytkownikHaslo);
                                        }
                                        else
                                        {
                                            invCryst.Zaloguj(AppSettingManager.GetApplicationSettingActual("sqlSerwer"), InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, AppSettingManager.GetApplicationSettingActual("sqlUser"), AppSettingManager.GetApplicationSettingActual("sqlPass"), AppSettingManager.GetApplicationSettingActual("sqlBaza"), "", "", InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, uzytkownikNavireo, Program.Properties.Settings.Default.programUzytkownikHaslo);
                                        }
                                        if (Program.Properties.Settings.Default.SubiektUruchamianie)
                                        { invCryst.Okno.Widoczne = true; }
                                        else
                                        { invCryst.Okno.Widoczne = false; }

                                        try
                                        {

                                            InsERT.KontrahenciManager mene = null;
                                            InsERT.Kontrahent kartoteka = null;
                                            mene = invCryst.KontrahenciManager;
                                            // The card is loaded by the current row's Symbol and
                                            // shown with Wyswietl(false), where the add path uses
                                            // Wyswietl(true).
                                            kartoteka = mene.WczytajKontrahenta(dgvKH.CurrentRow.Cells["Symbol"].Value.ToString() ?? "");
                                            kartoteka.Wyswietl(false);
                                            // Copying Symbol back and refreshing picks up a symbol
                                            // that was changed in the card.
                                            try
                                            { symbol.Text = kartoteka.Symbol; this.button3_Click(null, null); }
                                            catch
                                            { }
                                            kartoteka.Zamknij();



                                        }
                                        catch (System.Exception ex)
                                        {
                                            MessageBox.Show("błądn988: " + ex.Message.ToString());
                                        }


                                        invCryst.Zakoncz();

                                    }
                                    catch (System.Exception ex)
                                    {
                                        MessageBox.Show("błądn987: " + ex.Message.ToString());
                                    }
                                }

                                else
                                {




                                    // Same GT session setup as the add path; the card is loaded by
                                    // Symbol while the main window stays hidden.
                                    InsERT.GT guid = new InsERT.GT();
                                    guid.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;

                                    guid.Serwer = AppSettingManager.GetApplicationSettingActual("sqlSerwer");
                                    guid.Baza = AppSettingManager.GetApplicationSettingActual("sqlBaza");

                                    if (AppSettingManager.GetApplicationSettingActual("sqlLogowanie") == "True")
                                        guid.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
                                    else
                                    {
                                        guid.Uzytkownik = AppSettingManager.GetApplicationSettingActual("sqlUser");
                                        guid.UzytkownikHaslo = AppSettingManager.GetApplicationSettingActual("sqlPass");
                                    }

                                    guid.Operator = Program.Properties.Settings.Default.programUzytkownikNazwiskoImie;
                                    guid.OperatorHaslo = Program.Properties.Settings.Default.programUzytkownikHaslo;
                                    InsERT.Subiekt sessionSubiektGT = null;

                                    try
                                    {
                                        if (Program.Properties.Settings.Default.SubiektUruchamianie)
                                        { sessionSubiektGT = (InsERT.Subiekt)guid.Uruchom(1, 3); }
                                        else
                                        { sessionSubiektGT = (InsERT.Subiekt)guid.Uruchom(2, 4); }

                                        InsERT.KontrahenciManager mene = null;
                                        InsERT.Kontrahent kartoteka = null;
                                        mene = sessionSubiektGT.KontrahenciManager;
                                        sessionSubiektGT.Okno.Widoczne = false;
                                        kartoteka = mene.WczytajKontrahenta(dgvKH.CurrentRow.Cells["Symbol"].Value.ToString() ?? "");
                                        kartoteka.Wyswietl(false);
                                        try
                                        { symbol.Text = kartoteka.Symbol; this.button3_Click(null, null); }
                                        catch
                                        { }
                                        kartoteka.Zamknij();



                                    }
                                    catch (System.Exception ex)
                                    {
                                        MessageBox.Show("Błąd dodawania: \r\n" + ex.Message);
                                    }
                                    finally
                                    {
                                        try
                                        {
                                            sessionSubiektGT.Zakoncz();
                                        }
                                        catch
                                        { }
                                    }


                                }
                            }
                        }

                    }
                }
                catch { }

        }

        /// <summary>
        /// Shows the contractor information view: the helper with the Informatorkontrahenta action,
        /// or WyswietlInformatorOKontrahencie in a GT or Navireo session, with no refresh
        /// afterwards. In standalone mode a ZestawieniaWynik window shows the result of a
        /// configured query for the contractor. Every error ends in the empty outer catch.
        /// </summary>
        private void tBtInformator_Click(object sender, EventArgs e)
        {
            
                try
                {
                    if (dgvKH.CurrentRow.Index > -1)
                    {
                        if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                        {
                            bool czyNexoUruchomione = false;
                            if (Properties.Settings.Default.SubiektUruchamianie)
                            {
                                czyNexoUruchomione = WpfCzyUruchomiony();
                            }
                            // Helper already running: the information request is written as a row,
                            // and no OK prompt follows, unlike the add and edit paths.
                            if (czyNexoUruchomione)
                            {
                                WpfZdrzenie(Program.Properties.Settings.Default.connectString,
                                    AppSettingManager.GetApplicationSettingActual("sqlSerwer"),
                                    AppSettingManager.GetApplicationSettingActual("sqlBaza"),
                                    AppSettingManager.GetApplicationSettingActual("sqlLogowanie"), 
                                    AppSettingManager.GetApplicationSettingActual("sqlUser"), 
                                    AppSettingManager.GetApplicationSettingActual("sqlPass"), 
                                    Program.Properties.Settings.Default.subiektLoginNEXO, Program.Properties.Settings.Default.programUzytkownikHaslo, 
                                    Program.Properties.Settings.Default.programWybrany
                                    , "Informatorkontrahenta"
                                    , dgvKH.CurrentRow.Cells["Symbol"].Value.ToString()
                                    , Program.Properties.Settings.Default.SubiektOdzialSymbol
                                    , Program.Properties.Settings.Default.SubiektMagazynSymbol
                                    , Program.Properties.Settings.Default.programWybranyPrzeznaczenie
                                    , Program.Properties.Settings.Default.DfCzasOpoznienia.ToString()
                                    , Convert.ToInt16(Program.Properties.Settings.Default.SubiektUruchamianie).ToString());

                            }
                            // When the helper is not running, it is started with the same argument
                            // layout, with Informatorkontrahenta as the action.
                            if (!czyNexoUruchomione)
                            {
                                try
                                {

                                    string arg = "";
                                    arg = arg + " \"" + Program.Properties.Settings.Default.connectString + "\"";
                                    arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                                    arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                                    arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                                    arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                                    arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";

                                    arg = arg + " \"" + Program.Properties.Settings.Default.subiektLoginNEXO + "\"";
                                    arg = arg + " \"" + Program.Properties.Settings.Default.programUzytkownikHaslo + "\"";

                                    arg = arg + " \"" + Program.Properties.Settings.Default.programWybrany + "\"";
                                    arg = arg + " \"Informatorkontrahenta\"";
                                    arg = arg + " \"" + dgvKH.CurrentRow.Cells["Symbol"].Value.ToString() + "\"";
                                    arg = arg + " \"" + Program.Properties.Settings.Default.SubiektOdzialSymbol + "\"";
                                    arg = arg + " \"" + Program.Properties.Settings.Default.SubiektMagazynSymbol + "\"";
                                    arg = arg + " \"" + Program.Properties.Settings.Default.programWybranyPrzeznaczenie + "\"";
                                    arg = arg + " \"" + Program.Properties.Settings.Default.DfCzasOpoznienia.ToString() + "\"";
                                    arg = arg + " \"" + Convert.ToInt16(Program.Properties.Settings.Default.SubiektUruchamianie).ToString() + "\"";


                                    string aplik = Application.StartupPath + "\\nexo\\nexo004wpf.exe";

                                    Process zwerteruj = new Process();
                                    zwerteruj.StartInfo.Arguments = arg;
                                    zwerteruj.StartInfo.FileName = aplik;
                                    zwerteruj.StartInfo.WorkingDirectory = Path.GetDirectoryName(aplik);

                                    zwerteruj.Start();
                                    if (!Program.Properties.Settings.Default.SubiektUruchamianie)
                                    {
                                        zwerteruj.WaitForExit();
                                    }
                                    else
                                    { MessageBox.Show("Pierwsze uruchomienie NEXO może trwać długo.\r\nKliknij OK gdy zakończysz pracę z NEXO"); }
                                }
                                catch
                                {
                                    MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Subiekt NEXO \r\ndostępny na stronie www produktu ");
                                }
                            }



                        }
                        else if (Program.Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                        {
                            // The Navireo and GT branches repeat the session setup of
                            // tBtDodaj_Click, load the card by Symbol and open its information
                            // view.
                            if (Program.Properties.Settings.Default.programWspolpracaNavireo)
                            {
                                try
                                {
                                    SqlConnection connUzytk = new SqlConnection(polacz);
                                    SqlCommand cmdUzytk = new SqlCommand("select uz_id, uz_Nazwisko+' '+uz_Imie, * from pd_Uzytkownik where uz_Nazwisko+' '+uz_Imie=@uzytkownik", connUzytk);
                                    cmdUzytk.Parameters.AddWithValue("@uzytkownik", Program.Properties.Settings.Default.programUzytkownikNazwiskoImie ?? "");
                                    SqlDataAdapter adaptUzytk = new SqlDataAdapter(cmdUzytk);
                                    DataTable tabUzytk = new DataTable();
                                    adaptUzytk.Fill(tabUzytk);
                                    connUzytk.Close();

                                    int uzytkownikNavireo = 0;

                                    if (tabUzytk.Rows.Count == 1)
                                    { uzytkownikNavireo = Convert.ToInt16(tabUzytk.Rows[0][0].ToString()); }
                                    else
                                    {
                                        MessageBox.Show("Nie znaleziono użytkownika Navireo");
                                        return;
                                    }

                                    InsERT.Navireo invCryst;
                                    invCryst = new InsERT.Navireo();
                                    if (AppSettingManager.GetApplicationSettingActual("sqlLogowanie") == "True")
                                    {
                                        invCryst.Zaloguj(AppSettingManager.GetApplicationSettingActual("sqlSerwer"), InsERT.AutentykacjaEnum.gtaAutentykacjaWindows, "", "", AppSettingManager.GetApplicationSettingActual("sqlBaza"), "", "", InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, uzytkownikNavireo, Program.Properties.Settings.Default.programUzytkownikHaslo);
                                    }
                                    else
                                    {
                                        invCryst.Zaloguj(AppSettingManager.GetApplicationSettingActual("sqlSerwer"), InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, AppSettingManager.GetApplicationSettingActual("sqlUser"), AppSettingManager.GetApplicationSettingActual("sqlPass"), AppSettingManager.GetApplicationSettingActual("sqlBaza"), "", "", InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, uzytkownikNavireo, Program.Properties.Settings.Default.programUzytkownikHaslo);
                                    }
                                    if (Program.Properties.Settings.Default.SubiektUruchamianie)
                                    { invCryst.Okno.Widoczne = true; }
                                    else
                                    { invCryst.Okno.Widoczne = false; }

                                    try
                                    {

                                        InsERT.KontrahenciManager mene = null;
                                        InsERT.Kontrahent kartoteka = null;
                                        mene = invCryst.KontrahenciManager;
                                        kartoteka = mene.WczytajKontrahenta(dgvKH.CurrentRow.Cells["Symbol"].Value.ToString() ?? "");
                                        kartoteka.WyswietlInformatorOKontrahencie();
                                        kartoteka.Zamknij();



                                    }
                                    catch (System.Exception ex)
                                    {
                                        MessageBox.Show("błądn988: " + ex.Message.ToString());
                                    }


                                    invCryst.Zakoncz();

                                }
                                catch (System.Exception ex)
                                {
                                    MessageBox.Show("błądn987: " + ex.Message.ToString());
                                }
                            }

                            else
                            {




                                InsERT.GT guid = new InsERT.GT();
                                guid.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;

                                guid.Serwer = AppSettingManager.GetApplicationSettingActual("sqlSerwer");
                                guid.Baza = AppSettingManager.GetApplicationSettingActual("sqlBaza");

                                if (AppSettingManager.GetApplicationSettingActual("sqlLogowanie") == "True")
                                    guid.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
                                else
                                {
                                    guid.Uzytkownik = AppSettingManager.GetApplicationSettingActual("sqlUser");
                                    guid.UzytkownikHaslo = AppSettingManager.GetApplicationSettingActual("sqlPass");
                                }

                                guid.Operator = Program.Properties.Settings.Default.programUzytkownikNazwiskoImie;
                                guid.OperatorHaslo = Program.Properties.Settings.Default.programUzytkownikHaslo;
                                InsERT.Subiekt sessionSubiektGT = null;

                                try
                                {
                                    if (Program.Properties.Settings.Default.SubiektUruchamianie)
                                    { sessionSubiektGT = (InsERT.Subiekt)guid.Uruchom(1, 3); }
                                    else
                                    { sessionSubiektGT = (InsERT.Subiekt)guid.Uruchom(2, 4); }

                                    InsERT.KontrahenciManager mene = null;
                                    InsERT.Kontrahent kartoteka = null;
                                    mene = sessionSubiektGT.KontrahenciManager;
                                    sessionSubiektGT.Okno.Widoczne = false;
                                    kartoteka = mene.WczytajKontrahenta(dgvKH.CurrentRow.Cells["Symbol"].Value.ToString() ?? "");
                                    kartoteka.WyswietlInformatorOKontrahencie();
                                    kartoteka.Zamknij();



                                }
                                catch (System.Exception ex)
                                {
                                    MessageBox.Show("Błąd informator: \r\n" + ex.Message);
                                }
                                finally
                                {
                                    try
                                    {
                                        sessionSubiektGT.Zakoncz();
                                    }
                                    catch
                                    { }
                                }


                            }
                        }
                        else if (Program.Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                        {
                            // Standalone mode: a report window sized 1000 by 800 runs the query
                            // stored in ZestawienieKontrahentTowary.
                            ZestawieniaWynik fr = new ZestawieniaWynik();
                            fr.Size =new Size(1000, 800);
                            fr.Text = "Towary kontrahenta: " + dgvKH.CurrentRow.Cells["symbol"].Value.ToString();
                            fr.WindowState = FormWindowState.Normal;

                            // Every occurrence of the literal text 99999999 in the stored query is
                            // replaced by the contractor's kh_id, parsed through Int64, so an id
                            // of 42 is inserted as 42. Without that literal in the query, the id
                            // is not inserted anywhere.
                            fr.zapytanie = Program.Properties.Settings.Default.ZestawienieKontrahentTowary.Replace("99999999", Convert.ToInt64(dgvKH.CurrentRow.Cells["kh_id"].Value.ToString()).ToString());

                            fr.ShowDialog();

                        }
                    }
                }
                catch { }
            
        }

        /// <summary>
        /// Opens the pojazdy form in its pojazdy mode for the current kh_id, after the right check
        /// and with the saved window size. Any error, including no current row, shows the Zaznacz
        /// kontrahenta tooltip over the tool strip for five seconds.
        /// </summary>
        private void tBtPojazdy_Click(object sender, EventArgs e)
        {
            try
            {
                if (uprawnieniaOdczt("91200008") == false)
                {
                    MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                pojazdy poj = new pojazdy();
                poj.tryb = "pojazdy";
                poj.Size = Properties.Settings.Default.OknoPojazdy;
                poj.kh_id = dgvKH.CurrentRow.Cells["kh_id"].Value.ToString();
                poj.ShowDialog();
            }
            catch
            {
                ToolTip tt = new ToolTip();
                tt.ToolTipTitle = "Uwaga";
                tt.ToolTipIcon = ToolTipIcon.Info;
                tt.Show("Zaznacz kontrahenta", this.panelMenu, 50, 0, 5000);
            }
        }

        /// <summary>
        /// Opens kontrahenciRabat for the current kh_id. With no current row, the exception leads
        /// to the same tooltip the other toolbar buttons use.
        /// </summary>
        private void tBtRabat_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvKH.CurrentRow.Index > -1)
                {
                    kontrahenciRabat rab = new kontrahenciRabat();
                    rab.khid = dgvKH.CurrentRow.Cells["kh_id"].Value.ToString();
                    rab.ShowDialog();
                }
            }
            catch
            {
                ToolTip tt = new ToolTip();
                tt.ToolTipTitle = "Uwaga";
                tt.ToolTipIcon = ToolTipIcon.Info;
                tt.Show("Zaznacz kontrahenta", this.panelMenu, 50, 0, 5000);
            }
        }

        /// <summary>
        /// Deletes the current contractor from the local tables. First come a right check, a block
        /// on two reserved symbols and a confirmation. The deletion is refused when the id appears
        /// in reservations, orders or the calendar, and in standalone mode also in documents.
        /// </summary>
        private void tBtUsun_Click(object sender, EventArgs e)
        {
      if (uprawnieniaOdczt("10100003") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                if (dgvKH.CurrentRow.Index > -1)
                {
                    // The two reserved symbols are compared exactly, including case and the
                    // leading !.
                    if (dgvKH.CurrentRow.Cells["Symbol"].Value.ToString() == "!KLIENT TYMCZASOWY")
                    {
                        MessageBox.Show("Nie można usunąć klienta tymczasowego jest on konieczny do poprawnej pracy programu");
                        return;
                    }
                    if (dgvKH.CurrentRow.Cells["Symbol"].Value.ToString() == "!WEWNĘTRZNY")
                    {
                        MessageBox.Show("Nie można usunąć klienta WEWNĘTRZNY jest on konieczny do poprawnej pracy programu");
                        return;
                    }


                    DialogResult zapyt;
                    // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter on
                    // the prompt cancels.
                    zapyt = MessageBox.Show("Usunąć kontrahenta: " + dgvKH.CurrentRow.Cells["Symbol"].Value.ToString() + "?", "Usuń kontrahenta", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                    if (zapyt == DialogResult.Yes)
                    {
                        SqlConnection connKhUsun = new SqlConnection(polacz);
                        connKhUsun.Open();
                        try
                        {
                            long khIdUsun = Convert.ToInt64(dgvKH.CurrentRow.Cells["kh_id"].Value.ToString());
                            // The UNION ALL query returns one row per reference, and any row at
                            // all blocks the deletion.
                            string sqlSprawdzUz = "select r.rez_platnikid from zenvodor_wyp__rezerwacje r where rez_platnikid=@khid union all select r.zl_khid from zenvodor_wyp_SerZlecenia r  where zl_khid=@khid union all select r.zlk_platnikid from zenvodor_wyp_SerKalendarz r  where zlk_platnikid=@khid ";
                            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                            {
                                sqlSprawdzUz = "select r.rez_platnikid from zenvodor_wyp__rezerwacje r where rez_platnikid=@khid union all select r.zl_khid from zenvodor_wyp_SerZlecenia r  where zl_khid=@khid union all select r.zlk_platnikid from zenvodor_wyp_SerKalendarz r  where zlk_platnikid=@khid  union all select r.dok_khid from zenvodor_wyp_dokumenty r  where dok_khid=@khid ";
                            }
                            SqlCommand cmdSprawdzUz = new SqlCommand(sqlSprawdzUz, connKhUsun);
                            cmdSprawdzUz.Parameters.AddWithValue("@khid", khIdUsun);
                            SqlDataAdapter usunAdap = new SqlDataAdapter(cmdSprawdzUz);
                            DataTable usunTab = new DataTable();
                            usunAdap.Fill(usunTab);
                            if(usunTab.Rows.Count >0)
                            {
                                MessageBox.Show("Kontrahent używany w: zleceniach, rezerwacjach, dokumentach nie może być usunięty");
                                return;

                            }


                            // One command batch removes the row from zenvodor_wyp__kontrahenci and
                            // the rows keyed to it in the four related tables, all through the
                            // same @khid parameter.
                            string sqlDelKhatrh = " delete from [zenvodor_wyp__kontrahenci] where kh_id=@khid";
                            sqlDelKhatrh = sqlDelKhatrh + " delete from [zenvodor_wyp__KantrahenciWydruki] where khw_khid=@khid";
                            sqlDelKhatrh = sqlDelKhatrh + " delete from [zenvodor_wyp__KantrahenciCena] where khc_khid=@khid";

                            sqlDelKhatrh = sqlDelKhatrh + " delete from [zenvodor_wyp_kontrahenciFoto] where [khf_idkh]=@khid"; 
                            sqlDelKhatrh = sqlDelKhatrh + " delete from [zenvodor_wyp_rabaty] where [rab_khid]=@khid";
                             
                            SqlCommand cmdDelKhatrh = new SqlCommand(sqlDelKhatrh, connKhUsun);
                            cmdDelKhatrh.Parameters.AddWithValue("@khid", khIdUsun);
                            cmdDelKhatrh.ExecuteNonQuery();

                            // After the refresh the deleted symbol is no longer found, so no row
                            // is made current by symbol.
                            this.button3_Click(null, null);
                        }
                        catch
                        {

                        }
                        connKhUsun.Close();

                    }
                }
            }
            catch
            {

            }


        }

        /// <summary>
        /// Adds a contractor through klientAdd in any mode, with the same right code and NIP
        /// prefill as the standalone branch of tBtDodaj_Click, but with no sync afterwards.
        /// </summary>
        private void tBtDodajBezSfery_Click(object sender, EventArgs e)
        {
  if (!uprawnieniaOdczt("10100001"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            klientAdd kA = new klientAdd();

            try
            {
                if (Convert.ToInt64(symbol.Text.ToString().Trim().Replace("-", "").Replace(" ", "")).ToString().Length == 10)
                {
                    kA.nip.Text = Convert.ToInt64(symbol.Text.ToString().Trim().Replace("-", "").Replace(" ", "")).ToString();
                    if (Program.Properties.Settings.Default.OknoKlientUzupelnijSymbol)
                    { kA.symbol.Text = kA.nip.Text; }
                }
            }
            catch
            {
                if (Program.Properties.Settings.Default.OknoKlientUzupelnijSymbol)
                { kA.symbol.Text = symbol.Text.ToString().Trim(); }

                if (Program.Properties.Settings.Default.OknoKlientUzupelnijNazwe)
                { kA.nazwapelna.Text = symbol.Text.ToString().Trim(); kA.textNazwa1.Text = symbol.Text.ToString().Trim(); }
            }

            kA.ShowDialog();
            if (kA.DialogResult == DialogResult.OK)
            {

                // The search box is set to the new symbol, which narrows the list to matching
                // contractors. The refresh then keeps the previously current one in view if it
                // still matches.
                symbol.Text = kA.symbol.Text;
                this.button3_Click(null, null);
                try
                {
                    // The consent printout opens only when the current row's Symbol equals the
                    // search text exactly, which rules out another contractor that only matched
                    // the LIKE filter.
                    if (chRodoWywolaj.Checked && symbol.Text == dgvKH.CurrentRow.Cells["symbol"].Value.ToString())
                    {
                        tBtRodo_Click(null, null);
                    }

                }
                catch { }

            }
        }

        /// <summary>
        /// Opens kontrahenciWydruki for the current kh_id in its default mode; tBtRodo_Click opens
        /// the same form in RODO mode.
        /// </summary>
        private void tBtWydruki_Click(object sender, EventArgs e)
        {
   try
            {
                if (dgvKH.CurrentRow.Index > -1)
                {
                    kontrahenciWydruki kw = new kontrahenciWydruki();
                    kw.khId = dgvKH.CurrentRow.Cells["kh_id"].Value.ToString();
                    kw.ShowDialog();
                }
            }
            catch
            {
                ToolTip tt = new ToolTip();
                tt.ToolTipTitle = "Uwaga";
                tt.ToolTipIcon = ToolTipIcon.Info;
                tt.Show("Zaznacz kontrahenta", this.panelMenu, 50, 0, 5000);
            }

        }

        /// <summary>
        /// Opens the clicked order through edycjeKartotek, which is given the whole grid. After OK
        /// the detail page reloads.
        /// </summary>
        private void dgvZlecenia_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            edycjeKartotek ed = new edycjeKartotek();
            ed.edycjaZ_Grida(dgvZlecenia, false);
            if (ed.dialogResult == DialogResult.OK)
            { this.tabSzczegoly_SelectedIndexChanged(null, null); }
        }

        /// <summary>
        /// Same as for orders, with the documents grid.
        /// </summary>
        private void dgvDokumenty_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            edycjeKartotek ed = new edycjeKartotek();
            ed.edycjaZ_Grida(dgvDokumenty, false);
            if (ed.dialogResult == DialogResult.OK)
            { this.tabSzczegoly_SelectedIndexChanged(null, null);}
        }

        /// <summary>
        /// Reloads at once, so turning order search on or off changes the list without retyping.
        /// </summary>
        private void chSzukajWzleceniach_CheckedChanged(object sender, EventArgs e)
        {
            button3_Click(null, null);
        }

        /// <summary>
        /// Scrolling brings unpainted rows into view, so the new visible range is striped again.
        /// </summary>
        private void dgvKH_Scroll(object sender, ScrollEventArgs e)
        {
            kolorowanieWierszy(dgvKH);
        }

        /// <summary>
        /// Sorting moves rows, so the visible range is striped again.
        /// </summary>
        private void dgvKH_Sorted(object sender, EventArgs e)
        {
            kolorowanieWierszy(dgvKH);
        }

        /// <summary>
        /// Opens slownik1 in its Pracownicy kontrahenta mode for the current kh_id, with the hidden
        /// Nazwa column in the description.
        /// </summary>
        private void tBtPracownicy_Click(object sender, EventArgs e)
        {
            try
            {

                if (dgvKH.CurrentRow.Index > -1)
                {
                    slownik1 sl = new slownik1();
                    sl.idGlowny = dgvKH.CurrentRow.Cells["kh_id"].Value.ToString();
                    sl.laOpis.Text = "Pracownicy kontrahenta:\r\n" + dgvKH.CurrentRow.Cells["Nazwa"].Value.ToString();
                    sl.typSlownik = "Pracownicy kontrahenta";
                    sl.ShowDialog();
                }
            }
            catch
            {
                ToolTip tt = new ToolTip();
                tt.ToolTipTitle = "Uwaga";
                tt.ToolTipIcon = ToolTipIcon.Info;
                tt.Show("Zaznacz kontrahenta", this.panelMenu, 50, 0, 5000);
            }
        }

        private void btTabelaCzysc_Click(object sender, EventArgs e)
        {
        }

        private void label14_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens bibliotekaPliki for the current kh_id. Unlike the other toolbar buttons, an error
        /// such as no current row shows nothing.
        /// </summary>
        private void tBtPliki_Click(object sender, EventArgs e)
        {
            try
            {
                bibliotekaPliki bp = new bibliotekaPliki();

                bp.rodzajKartoteki = "kontrahent";
                bp.idKartoteki = dgvKH.CurrentRow.Cells["kh_id"].Value.ToString();

                bp.ShowDialog();
            }
            catch { }

        }

        /// <summary>
        /// The hidden poj_id column still carries the vehicle id. pojazdyAdd opens in edit mode,
        /// and the page reloads after OK. Any error is swallowed.
        /// </summary>
        private void dgvPojazdy_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                pojazdyAdd fr = new pojazdyAdd();
                fr.dodawanie = false;
                fr.id_pojazdu = dgvPojazdy.CurrentRow.Cells["poj_id"].Value.ToString();

                fr.ShowDialog();
                if (fr.DialogResult == DialogResult.OK)
                {
                    this.tabSzczegoly_SelectedIndexChanged(null, null);
                }
            }
            catch 
            { }
        }

        /// <summary>
        /// Opens the consent printouts for the current kh_id. tBtDodaj_Click and
        /// tBtDodajBezSfery_Click also call this after an add when chRodoWywolaj is ticked.
        /// </summary>
        private void tBtRodo_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvKH.CurrentRow.Index > -1)
                {
                    kontrahenciWydruki kw = new kontrahenciWydruki();
                    kw.trybWyswietlenia = "RODO";
                    kw.khId = dgvKH.CurrentRow.Cells["kh_id"].Value.ToString();
                    kw.ShowDialog();
                }
            }
            catch
            {
                ToolTip tt = new ToolTip();
                tt.ToolTipTitle = "Uwaga";
                tt.ToolTipIcon = ToolTipIcon.Info;
                tt.Show("Zaznacz kontrahenta", this.panelMenu, 50, 0, 5000);
            }
        }

        /// <summary>
        /// A CheckBox raises Click after Checked has toggled, so the value saved is the new state.
        /// </summary>
        private void chRodoSprawdzaj_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.rodoZgodySprawdzaj = chRodoSprawdzaj.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Same save pattern. kontrahenci_Load reads the value back and, in the helper-based mode,
        /// overrides it for the window only.
        /// </summary>
        private void chRodoWywolaj_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.rodoZgodyWywolaj = chRodoWywolaj.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Checks the current contractor's VAT status by starting vat.exe from the vatStatus folder
        /// next to the executable, with the NIP as one quoted argument. It does not wait for the
        /// program to finish.
        /// </summary>
        private void tBtVat_Click(object sender, EventArgs e)
        {
            string nip = "";

            try
            {
                // Spaces and dashes are stripped from the NIP. A missing current row or NIP column
                // throws here and shows the selection tooltip; an empty NIP cell passes on as an
                // empty string.
                nip = this.dgvKH.CurrentRow.Cells["NIP"].Value.ToString().Trim().Replace(" ", "").Replace("-", "").Trim();



            }
            catch
            {
                ToolTip tt = new ToolTip();
                tt.ToolTipTitle = "Uwaga";
                tt.ToolTipIcon = ToolTipIcon.Info;
                tt.Show("Zaznacz kontrahenta", this.panelMenu, 50, 0, 5000);
                return; 
            }

            try
            {
                // The subscription end is stored as a yyyyMMdd number and compared with today in
                // the same form, so numeric order matches calendar order. A stored day earlier
                // than today blocks the check; today itself still passes.
                if (Program.Properties.Settings.Default.programAbonamentData < Convert.ToInt64( DateTime.Now.ToString("yyyyMMdd")))
                {
                    MessageBox.Show("Abonament na ulepszenia wygasł,\r\nopcja dostępna tylko dla posiadaczy aktywnego abonamentu.");
                    return;
                }
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.FileName = Application.StartupPath + "\\vatStatus\\vat.exe" ; 
                string arguments = "\"" + nip + "\"";
                psi.Arguments = arguments;
                Process proces = Process.Start(psi);
            }
            catch (Exception er)
            {
                MessageBox.Show("Błąd sprawdzenia VAT: " + er.Message);
            }
        }
    }
}
