/*
 * Runs the keyboard, mouse and menu handlers of the product list window and keeps the main grid
 * dgvKH, the search box symbol and the details tabs in step. Most actions end by calling tabela,
 * filtry or button3_Click to reload the list. They also call tabSzczegoly_SelectedIndexChanged
 * with null arguments to refresh the tab for the current row. The tryb field decides what Enter
 * and the context menu do, and synch decides which synchronisation window opens. Grid layout, font
 * and filter checkboxes are kept in the application settings and saved at once. SQL updates go
 * either through a new connection built from polacz or through the shared polaczenie, which each
 * handler opens and closes itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Program
{
    public partial class Towary : Form
    {
        private void symbol_KeyUp(object sender, KeyEventArgs e)
        {
            // Return or Space in the search box reloads the list; the empty argument means no
            // extra symbol filter is passed.
            if (e.KeyData.ToString() == "Return" || e.KeyData.ToString() == "Space")
            {
                tabela("");
            }
            // Down arrow hands focus from the search box to the grid and loads the details of
            // whatever row is current there; errors while doing so are ignored.
            if (e.KeyData.ToString() == "Down")
            {
                try
                {
                    dgvKH.Select();
                    tabSzczegoly_SelectedIndexChanged(null, null);
                }
                catch { }
            }
        }
        /// <summary>
        /// Scans the permissions table from settings for a row whose upr_id equals the given text.
        /// A match returns false and no match returns true. Any exception, such as a missing table,
        /// also returns false.
        /// </summary>
        private Boolean uprawnieniaOdczt(String uprawnienie)
        {
            try
            {
                foreach (DataRow pos in Properties.Settings.Default.programUprawnieniaTabela.Rows)
                {
                    if (pos["upr_id"].ToString() == uprawnienie)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception) { return false; }
        }

        private void dgvKH_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Enter acts only on a row whose tw_id converts to a non-zero number. In "towary"
                // mode it opens the edit window. In "zamienniki" mode it does nothing. In any
                // other mode the window is a picker: it closes with OK so the caller can read the
                // current row. A missing row, empty cell or non-numeric id shows the "make a
                // choice" message.
                try { if (Convert.ToInt64(dgvKH.CurrentRow.Cells["tw_id"].Value.ToString()) != 0)   { if (tryb == "towary") { tBtPopraw_Click(null, null); } else if (tryb == "zamienniki") { } else { DialogResult = DialogResult.OK; Close(); } } } catch { MessageBox.Show("Dokonaj wyboru"); }
                // Marking the key handled stops the DataGridView from moving the selection to the
                // next row on Enter, so the row acted on stays current.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Form-level shortcuts: F11, Escape, F8 and F12 run fixed actions. Plain letters, digits,
        /// Space and Backspace pressed while focus is elsewhere are redirected into the search box,
        /// so typing anywhere starts a search.
        /// </summary>
        private void Towary_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData.ToString() == "F11")
            {
                // The scratch-pad window opens modelessly, so this window stays usable alongside
                // it.
                brudnopis br = new brudnopis();
                br.Show();
            }
            if (e.KeyData.ToString() == "Escape") { Close(); }
            if (e.KeyData.ToString() == "F8")
            {
                symbol.Text = "";
                symbol.Select();
            }
            if ((e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z) || (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) || e.KeyData.ToString() == "Space" || e.KeyData.ToString() == "Back" )
            {
                // Shortcut combinations such as Ctrl+C have "Control" in their KeyData text and
                // are left to their own handlers instead of being typed into the search box.
                if (e.KeyData.ToString().Contains("Control")) 
                { return; }
                if (!symbol.Focused)
                {
                    if (e.KeyData.ToString() == "Space" || e.KeyData.ToString() == "Back")
                    {
                        // Backspace deletes nothing here; it only moves the caret to the end of
                        // the search box and focuses it, so the box itself handles the deletion.
                        if (e.KeyData.ToString() == "Back")
                        {
                            symbol.Select(symbol.Text.Length, 0);
                            symbol.Select();
                        }
                        else symbol.Text += (char)e.KeyCode;
                    }
                    else
                    {
                        // Top-row digit keys cast to '0'..'9' and are appended as they are. Shift
                        // plus a letter casts to the upper-case letter, e.g. Shift+B appends "B".
                        if (Char.IsDigit((char)e.KeyCode))
                        { symbol.Text += (char)e.KeyCode; }
                        else if (e.Shift)
                        {
                            symbol.Text += (char)e.KeyCode;
                        }
                        else
                        { symbol.Text += e.KeyCode.ToString().ToLower().Replace("space", " ").Replace("numpad", ""); }
                    }
                    // After each typed character the first grid row becomes current and its
                    // details are reloaded; the try covers an empty grid.
                    try { dgvKH.CurrentCell = dgvKH.Rows[0].Cells["Symbol"]; dgvKH.Rows[0].Selected = true; tabSzczegoly_SelectedIndexChanged(null, null); } catch { }
                    // The caret is placed after the last character before focus moves, so further
                    // typing continues at the end instead of replacing the selected text.
                    symbol.Select(symbol.Text.Length, 0);
                    symbol.Select();
                }
            }
            // F12 tests three integration settings in turn and calls the synchronise handler once
            // for each that is filled in. Which window the handler opens depends on the synch
            // field, not on which condition matched. Here an id must be above zero, while the
            // handler itself only rejects negative ids.
            if (e.KeyData.ToString() == "F12")
            {
                if (Convert.ToInt16(Properties.Settings.Default.wfmagPodmiot) > 0 && Properties.Settings.Default.wfmagMagazyn.Trim() != "")
                {
                    btSynchronizuj_Click(null, null);
                }
                if (Convert.ToInt16(Properties.Settings.Default.optimaMagazynId) > 0)
                {
                    btSynchronizuj_Click(null, null);
                }
                if (Convert.ToInt16(Properties.Settings.Default.enovaMagazynId) > 0 && Properties.Settings.Default.enovaBaza != "")
                {
                    btSynchronizuj_Click(null, null);
                }
            }
        }

        /// <summary>
        /// The three filter checkboxes use MouseClick, so only a user's click saves the setting and
        /// reloads. Setting Checked from code, as other handlers do, changes neither.
        /// </summary>
        private void chStan_MouseClick(object sender, MouseEventArgs e)
        {
            Properties.Settings.Default.OknoTowaryStanyDodatnie = chStan.Checked;
            Properties.Settings.Default.Save();
            tabela("");
        }

        private void chUslugi_MouseClick(object sender, MouseEventArgs e)
        {
            Properties.Settings.Default.OknoTowaryUslugi = chUslugi.Checked;
            Properties.Settings.Default.Save();
            tabela("");
        }

        private void chTowary_MouseClick(object sender, MouseEventArgs e)
        {
            Properties.Settings.Default.OknoTowaryTowary = chTowary.Checked;
            Properties.Settings.Default.Save();
            tabela("");
        }

        /// <summary>
        /// Opens the modal synchronisation window chosen by the synch field, after checking that
        /// the needed settings are chosen. A negative id counts as not chosen. After the window
        /// closes, button3_Click is called.
        /// </summary>
        private void btSynchronizuj_Click(object sender, EventArgs e)
        {
            if (synch == "wfmag")
            {
                if (Convert.ToInt16(Properties.Settings.Default.wfmagPodmiot) < 0)
                {
                    MessageBox.Show("Wybierz podmiot WF-Maga w ustawieniach programu");
                    return;
                }
                if (Properties.Settings.Default.wfmagMagazyn.Trim() == "")
                {
                    MessageBox.Show("Wybierz magazyn WF-Maga w ustawieniach programu");
                    return;
                }
                wfmagSynchronizacja synch = new wfmagSynchronizacja();
                synch.ShowDialog();
                button3_Click(null, null);
            }
            if (synch == "optima")
            {
                if (Convert.ToInt16(Properties.Settings.Default.optimaMagazynId) < 0)
                {
                    MessageBox.Show("Wybierz magazyn Optimy w ustawieniach programu");
                    return;
                }
                else
                {
                    optimaSynchronizacja synch = new optimaSynchronizacja();
                    synch.ShowDialog();
                    button3_Click(null, null);
                }
            }
            if (synch == "enova")
            {
                if (Convert.ToInt16(Properties.Settings.Default.enovaMagazynId) < 0)
                {
                    MessageBox.Show("Wybierz magazyn enova w ustawieniach programu");
                    return;
                }
                else
                {
                    enovaSynchronizacja synch = new enovaSynchronizacja();
                    synch.ShowDialog();
                    button3_Click(null, null);
                }
            }
        }

        /// <summary>
        /// The search-loop option is only saved; the list is not reloaded because it does not
        /// change the current contents.
        /// </summary>
        private void chPetlaSzukaj_MouseClick(object sender, MouseEventArgs e)
        {
            Properties.Settings.Default.OknoTowarySzukaniePetla = chPetlaSzukaj.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Prints the product list by giving the print window's grid the same data source as dgvKH.
        /// It then copies each column's visibility, header, format, alignment, wrap mode and width
        /// by column index. This relies on both grids producing the same columns in the same order
        /// from that source.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            Drukuj dr = new Drukuj();
            dr.rodzajWydruku = "Tabela";
            
            dr.dgvNaglowek.DataSource = dgvKH.DataSource;
            
            foreach (DataGridViewColumn col in dgvKH.Columns)
            {
                dr.dgvNaglowek.Columns[col.Index].Visible = col.Visible;
                dr.dgvNaglowek.Columns[col.Index].HeaderCell.Style.Alignment = col.HeaderCell.Style.Alignment;
                dr.dgvNaglowek.Columns[col.Index].HeaderText = col.HeaderText;
                dr.dgvNaglowek.Columns[col.Index].DefaultCellStyle.Format = col.DefaultCellStyle.Format;
                dr.dgvNaglowek.Columns[col.Index].DefaultCellStyle.Alignment = col.DefaultCellStyle.Alignment;
                dr.dgvNaglowek.Columns[col.Index].DefaultCellStyle.WrapMode = col.DefaultCellStyle.WrapMode;
                
                dr.dgvNaglowek.Columns[col.Index].Width = col.Width;
                // Columns narrower than 10 pixels are treated as hidden by the user and left out
                // of the printout.
                if (col.Width < 10)
                {
                    dr.dgvNaglowek.Columns[col.Index].Visible = false;
                }
            }
            dr.ShowDialog();
        }

        private void dgvKH_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            tabSzczegoly_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Setting the main grid's menu state: items 0, 1, 3 and 4 are enabled and the clicked cell
        /// becomes current, so menu actions work on the clicked row. A header click has row index
        /// -1 and throws, so the menu is not shown.
        /// </summary>
        private void dgvKH_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                contextMenuStrip1.Items[0].Enabled = true;
                contextMenuStrip1.Items[1].Enabled = true;
                contextMenuStrip1.Items[3].Enabled = true;
                contextMenuStrip1.Items[4].Enabled = true;
                dgvKH.CurrentCell = dgvKH.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // On a right click outside replacement mode, item 2 (removing a replacement) is
                // disabled because it applies only to dgvZamienniki.
                if (e.Button == MouseButtons.Right && tryb != "zamienniki") { contextMenuStrip1.Items[2].Enabled = false; contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y); }
            }
            catch { }
        }

        private void dodajZamiennikiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Towary tw = new Towary();
            tw.Text = "Dodawanie zamienników";
            tw.Size = Properties.Settings.Default.OknoTowary;
            tw.towarZamiennikGlowny = dgvKH.CurrentRow.Cells["tw_id"].Value.ToString();
            tw.tryb = "zamienniki";
            tw.ShowDialog();

            try { zamienniki(dgvKH.CurrentRow.Cells["tw_id"].Value.ToString()); } catch { zamienniki("0"); }
        }

        /// <summary>
        /// After a Yes answer, removes the selected replacement from the main product's replacement
        /// list in the database and reloads the replacements tab. Any failure is swallowed without
        /// a message.
        /// </summary>
        private void usunZamiennikToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult wynik = MessageBox.Show("Usunąć zamiennik?", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (wynik == DialogResult.No)
            { }
            if (wynik == DialogResult.Yes)
            {
                try
                {
                    if (dgvZamienniki.CurrentRow.Index >= 0)
                    {
                        SqlConnection sqlConnection1 = new SqlConnection(polacz);
                        // The first statement deletes the replacement's tw_id text from zam_idtw
                        // in each row whose zam_idtw contains the main id. The second shrinks
                        // ";;;" left behind to ";;" in one REPLACE pass over the whole table. Both
                        // run in one batch.
                        SqlCommand cmd = new SqlCommand("update zenvodor_wyp__towaryzamienniki " +
                                            "set " +
                                                    "zam_idtw = REPLACE(zam_idtw,@zamiennik,'') " +
                                            "where " +
                                                    "zam_idtw like '%' + @glowny + '%' " +
                                            "update zenvodor_wyp__towaryZamienniki set zam_idtw = REPLACE( zam_idtw,';;;',';;') where zam_idtw like'%;;;%' " +
                                            "", sqlConnection1);
                        cmd.Parameters.AddWithValue("@zamiennik", dgvZamienniki.CurrentRow.Cells["tw_id"].Value.ToString());
                        // When towarZamiennikGlowny is null the parameter becomes an empty string,
                        // so the LIKE pattern is '%%' and matches every row with a non-null
                        // zam_idtw.
                        cmd.Parameters.AddWithValue("@glowny", (object)towarZamiennikGlowny ?? "");

                        cmd.Connection = sqlConnection1;
                        sqlConnection1.Open();
                        cmd.ExecuteNonQuery();
                        sqlConnection1.Close();
                        try { zamienniki(dgvKH.CurrentRow.Cells["tw_id"].Value.ToString()); } catch { zamienniki("0"); }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Mirror of dgvKH_CellMouseClick: items 0, 1, 3 and 4 act on main-grid rows and are
        /// disabled here, and a right click enables only item 2, which removes a replacement.
        /// </summary>
        private void dgvZamienniki_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                contextMenuStrip1.Items[0].Enabled = false;
                contextMenuStrip1.Items[1].Enabled = false;
                contextMenuStrip1.Items[3].Enabled = false;
                contextMenuStrip1.Items[4].Enabled = false;
                dgvZamienniki.CurrentCell = dgvZamienniki.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (e.Button == MouseButtons.Right && tryb != "zamienniki")
                {
                    contextMenuStrip1.Items[2].Enabled = true;
                    contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
            catch { }
        }

        /// <summary>
        /// Refreshes the details of the current main row. Many handlers call it directly with null
        /// arguments. The second tab's caption shows the current symbol, or plain "Zamienniki" when
        /// there is no current row.
        /// </summary>
        private void tabSzczegoly_SelectedIndexChanged(object sender, EventArgs e)
        {
            try { tabSzczegoly.TabPages[1].Text = "Zamienniki: " + dgvKH.CurrentRow.Cells["symbol"].Value.ToString(); } catch { tabSzczegoly.TabPages[1].Text = "Zamienniki"; }

            // When programStandard is set, only the caption is updated and no tab data is loaded.
            if (Properties.Settings.Default.programStandard)
            {
            }
            else
            {
                // Only the visible tab is loaded (0 orders, 1 replacements, 2 documents), so
                // switching tabs calls this again. "0" is passed when no row is current.
                if (tabSzczegoly.SelectedIndex == 0)
                {
                    try { zlecenia(dgvKH.CurrentRow.Cells["tw_id"].Value.ToString()); } catch
                    {
                        zlecenia("0"); }
                }
                else if (tabSzczegoly.SelectedIndex == 1)
                {
                    try { zamienniki(dgvKH.CurrentRow.Cells["tw_id"].Value.ToString()); }
                    catch
                    { zamienniki("0"); tabSzczegoly.SelectedTab.Text = "Zamienniki"; }
                }
                else if (tabSzczegoly.SelectedIndex == 2)
                {
                    try { dokumenty(dgvKH.CurrentRow.Cells["tw_id"].Value.ToString(), Properties.Settings.Default.ProgramSymbolZlec); } catch { dokumenty("0", Properties.Settings.Default.ProgramSymbolZlec); }
                }
            }
        }

        /// <summary>
        /// Finds the double-clicked replacement in the main grid by exact Symbol match and makes
        /// the first match current.
        /// </summary>
        private void dgvZamienniki_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Boolean znaleziono = false;
            try
            {
                foreach (DataGridViewRow row in dgvKH.Rows)
                {
                    if (row.Cells["Symbol"].Value.ToString() == dgvZamienniki.CurrentRow.Cells["Symbol"].Value.ToString())
                    {
                        dgvKH.CurrentCell = row.Cells["symbol"];
                        znaleziono = true;
                        break;
                    }
                }
                if (!znaleziono)
                {
                    // If filters hide the replacement, a Yes answer ticks both type boxes, clears
                    // the stock filter and calls button1_Click. The boxes are set from code, so
                    // the saved settings stay as they were. As the message says, the user must
                    // double-click again once the list has reloaded.
                    if (MessageBox.Show("Nie znaleziono zamiennika. Zdjąć filtry z listy? \r\nWybierz ponownie zamiennik.", "Zamiennik - nieznaleziony", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        chTowary.Checked = true;
                        chUslugi.Checked = true;
                        chStan.Checked = false;
                        button1_Click(null, null);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Duplicating a product works only when the cooperation setting equals the standalone-mode
        /// text. TowarAdd gets the current tw_id with edit and copy flags, and two of its buttons
        /// are disabled. After OK, the stock filter is cleared so the new item, with no stock yet,
        /// is shown. The list is then filtered to the new symbol.
        /// </summary>
        private void powielTowarLubUsługęToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvKH.CurrentRow.Index > -1)
                {
                    if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                    {
                        TowarAdd ta = new TowarAdd();
                        ta.button1.Enabled = false;
                        ta.button2.Enabled = false;
                        ta.twid = dgvKH.CurrentRow.Cells["tw_id"].Value.ToString();
                        ta.edycja = true;
                        ta.powiel = true;
                        ta.ShowDialog();
                        if (ta.DialogResult == DialogResult.OK)
                        {
                            chStan.Checked = false;
                            tabela(ta.symbol.Text.Trim());
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Bulk group change, allowed only in standalone mode while the synchronise button is
        /// hidden. The combo lists the groups already in use. Each item gets the constant id 1, so
        /// the chosen group is read from the combo's Text, not from its value.
        /// </summary>
        private void zmienGrupeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.programWspolpraca != "Tryb samodzielny ValraNex" || btSynchronizuj.Visible)
            {
                MessageBox.Show("Operacje zbiorcze dostępne dla: Tryb samodzielny ValraNex.");
            }
            else
            {
                try
                {
                    towaryZbiorcze tz = new towaryZbiorcze();
                    polaczenie.Open();
                    String zapytanie = "" +
                        "SELECT " +
                            "1 id , " +
                            "tw_grupa nazwa " +
                        "FROM zenvodor_wyp__towary  " +
                        "group by tw_grupa " +
                        "order by nazwa " +
                        " ";
                    SqlDataAdapter adapter = new SqlDataAdapter(zapytanie, polaczenie);
                    DataTable dT = new DataTable();
                    polaczenie.Close();
                    // The connection is closed again before Fill; SqlDataAdapter.Fill opens a
                    // closed connection itself and closes it afterwards.
                    adapter.Fill(dT);
                    tz.cbZbiorcze.ValueMember = "id";
                    tz.cbZbiorcze.DisplayMember = "nazwa";
                    tz.cbZbiorcze.DataSource = dT;
                    tz.Text = "Zmiań grupę";
                    tz.ShowDialog();
                    if (tz.DialogResult == DialogResult.OK)
                    {
                        polaczenie.Open();
                        try
                        {
                        // Each selected row is updated by its own statement on one open connection
                        // with no transaction. If a later update fails, earlier rows keep the new
                        // group, and finally still closes the connection.
                        foreach(DataGridViewRow row in dgvKH.SelectedRows)
                        {
                            SqlCommand cmd = new SqlCommand("update zenvodor_wyp__towary set tw_grupa = @grupa where tw_id=@twid", polaczenie);
                            cmd.Parameters.AddWithValue("@grupa", tz.cbZbiorcze.Text.Trim());
                            cmd.Parameters.AddWithValue("@twid", row.Cells["tw_id"].Value.ToString());
                            cmd.ExecuteNonQuery();
                        }
                        
                        }
                        finally { polaczenie.Close(); }
                        filtry();
                    }
                }
                catch (Exception ex) { MessageBox.Show("zbiorcze grupa: " + ex.Message); }
            }
        }

        /// <summary>
        /// Same flow as the group change but for tw_dzial; the choices are the departments already
        /// in use.
        /// </summary>
        private void zmienDzialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.programWspolpraca != "Tryb samodzielny ValraNex" || btSynchronizuj.Visible)
            {
                MessageBox.Show("Operacje zbiorcze dostępne dla: Tryb samodzielny ValraNex.");
            }
            else
            {
                try
                {
                    towaryZbiorcze tz = new towaryZbiorcze();
                    polaczenie.Open();
                    String zapytanie = "" +
                        "SELECT " +
                            "1 id , " +
                            "tw_dzial nazwa " +
                        "FROM zenvodor_wyp__towary  " +
                        "group by tw_dzial " +
                        "order by nazwa " +
                        " ";
                    SqlDataAdapter adapter = new SqlDataAdapter(zapytanie, polaczenie);
                    DataTable dT = new DataTable();
                    polaczenie.Close();
                    adapter.Fill(dT);
                    tz.cbZbiorcze.ValueMember = "id";
                    tz.cbZbiorcze.DisplayMember = "nazwa";
                    tz.cbZbiorcze.DataSource = dT;
                    tz.Text = "Zmiań dział";
                    tz.ShowDialog();
                    if (tz.DialogResult == DialogResult.OK)
                    {
                        polaczenie.Open();
                        try
                        {
                        foreach (DataGridViewRow row in dgvKH.SelectedRows)
                        {
                            SqlCommand cmd = new SqlCommand("update zenvodor_wyp__towary set tw_dzial = @dzial where tw_id=@twid", polaczenie);
                            cmd.Parameters.AddWithValue("@dzial", tz.cbZbiorcze.Text.Trim());
                            cmd.Parameters.AddWithValue("@twid", row.Cells["tw_id"].Value.ToString());
                            cmd.ExecuteNonQuery();
                        }
                        }
                        finally { polaczenie.Close(); }
                        filtry();
                    }
                }
                catch (Exception ex) { MessageBox.Show("zbiorcze dział: " + ex.Message); }
            }
        }

        private void cbDzial_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabela("");
        }

        /// <summary>
        /// Opens the extra options of the current product by its tw_id, then calls button3_Click. A
        /// null current row is not caught here.
        /// </summary>
        private void towaryOpcjeDodatkoweToolStripMenuItem_Click(object sender, EventArgs e)
        {
            towarOpcje tw = new towarOpcje();
            tw.twId = dgvKH.CurrentRow.Cells["tw_id"].Value.ToString();
            tw.ShowDialog();
            button3_Click(null, null);
        }

        /// <summary>
        /// Reloads the list for the recipe filter without saving any setting, unlike the other
        /// filter checkboxes.
        /// </summary>
        private void chReceptury_MouseClick(object sender, MouseEventArgs e)
        {
            tabela("");
        }

        /// <summary>
        /// Saves the grid layout as ';'-joined strings in column index order. For example, widths
        /// 40, 120, 80 become "40;120;80". Display positions are stored the same way in a second
        /// setting. A grid with fewer than two columns is skipped so an unloaded grid cannot
        /// overwrite a saved layout. Each part has its own try, so one failure does not stop the
        /// others.
        /// </summary>
        private void btTabelaZapisz_Click(object sender, EventArgs e)
        {
            if (dgvKH.Columns.Count < 2) { } else
            {
                try
                {
                    String ss = "";
                    foreach (DataGridViewColumn dane in dgvKH.Columns)
                    {
                        ss += dane.Width.ToString() + ";";
                    }
                    ss = ss.TrimEnd(';');
                    Properties.Settings.Default.TabelaTowary = ss;
                    Properties.Settings.Default.Save();
                }
                catch { }
                try
                {
                    String ss = "";
                    foreach (DataGridViewColumn dane in dgvKH.Columns)
                    {
                        ss += dane.DisplayIndex + ";";
                    }
                    ss = ss.TrimEnd(';');
                    Properties.Settings.Default.TabelaTowaryKolejnosc = ss;
                    Properties.Settings.Default.Save();
                }
                catch { }
            }
            // dgvTowaryBazar keeps only widths; its column order is not stored.
            if (dgvTowaryBazar.Columns.Count < 2) { }
            else
            {
                try
                {
                    String ss = "";
                    foreach (DataGridViewColumn dane in dgvTowaryBazar.Columns)
                    {
                        ss += dane.Width.ToString() + ";";
                    }
                    ss = ss.TrimEnd(';');
                    Properties.Settings.Default.TabelaTowaryBazar = ss;
                    Properties.Settings.Default.Save();
                }
                catch { }
            }
            button3_Click(null, null);
        }

        /// <summary>
        /// The dialog's result is not checked; whatever Font it holds afterwards is saved, and then
        /// button3_Click is called.
        /// </summary>
        private void btTabelaCzcionka_Click(object sender, EventArgs e)
        {
            try
            {
                fontDialog1.Font = dgvKH.DefaultCellStyle.Font;
                fontDialog1.ShowDialog();
                Properties.Settings.Default.TabelaTowaryCzcionka = fontDialog1.Font;
                Properties.Settings.Default.Save();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            button3_Click(null, null);
        }

        /// <summary>
        /// Empties all three saved layout strings and closes the window instead of reloading it.
        /// </summary>
        private void btTabelaCzysc_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.TabelaTowary = "";
            Properties.Settings.Default.TabelaTowaryKolejnosc = "";
            Properties.Settings.Default.TabelaTowaryBazar = "";
            Properties.Settings.Default.Save();
            Close();
        }

        /// <summary>
        /// Runs after every key release in the grid, so moving with the arrow keys keeps the
        /// details tab in step with the current row.
        /// </summary>
        private void dgvKH_KeyUp(object sender, KeyEventArgs e)
        {
            tabSzczegoly_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Looks in the current Windows session for a process with the given name. If one exists,
        /// its main window is shown with SW_SHOWNORMAL and true is returned. Otherwise, or on any
        /// exception while reading process data, it returns false.
        /// </summary>
        private Boolean WpfCzyUruchomiony()
        {
            try
            {
                var wpfProcess = Process.GetProcesses().Where(p => p.SessionId == Process.GetCurrentProcess().SessionId)
                               .Where(p => p.ProcessName == "nexo004wpf");
                if (wpfProcess.Any())
                {
                    ShowWindow(wpfProcess.FirstOrDefault().MainWindowHandle, SW_SHOWNORMAL);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Queues one event row for the companion program. The delete first removes earlier rows
        /// keyed by this computer's name, so each machine has at most one pending row after a
        /// successful run. The delete and the insert are one batch with no transaction.
        /// </summary>
        private void WpfZdrzenie(String nexo_connect, String nexo_sqlSerwer, String nexo_sqlBaza, String nexo_sqlLogowanie, String nexo_sqlLogin, String nexo_sqlHaslo, String nexo_subiektLogin, String nexo_subiektHaslo, String nexo_program, String nexo_zdarzenie, String nexo_idGlowne, String nexo_subiektOddzial, String nexo_subiektMagazyn, String nexo_przeznaczenie, String nexo_dfOpoznienie, String nexo_utrzymujPolaczenie)
        {
            try
            {
                String connStr = Properties.Settings.Default.connectString;
                {
                    SqlConnection conn = new SqlConnection(connStr);
                    String comStr = @"
delete from zenvodor_wyp_nexoZdarzenia where nexo_user=@nexo_user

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
           (@nexo_user
           ,@nexo_connect
           ,@nexo_sqlSerwer
           ,@nexo_sqlBaza
           ,@nexo_sqlLogowanie
           ,@nexo_sqlLogin
           ,@nexo_sqlHaslo
           ,@nexo_subiektLogin
           ,@nexo_subiektHaslo
           ,@nexo_program
           ,@nexo_zdarzenie
           ,@nexo_idGlowne
           ,@nexo_subiektOddzial
           ,@nexo_subiektMagazyn
           ,@nexo_przeznaczenie
           ,@nexo_dfOpoznienie
           ,@nexo_utrzymujPolaczenie)";

                    SqlCommand comm = new SqlCommand(comStr, conn);
                    // nazwy and wartosci are parallel arrays: position i of each gives one
                    // parameter. They must stay in the same order as the column list in comStr.
                    // nexo_user takes nazwakomputera. The nexo_dfOpoznienie argument is ignored
                    // and "0" is always stored.
                    String[] nazwy = { "nexo_user", "nexo_connect", "nexo_sqlSerwer", "nexo_sqlBaza", "nexo_sqlLogowanie", "nexo_sqlLogin", "nexo_sqlHaslo", "nexo_subiektLogin", "nexo_subiektHaslo", "nexo_program", "nexo_zdarzenie", "nexo_idGlowne", "nexo_subiektOddzial", "nexo_subiektMagazyn", "nexo_przeznaczenie", "nexo_dfOpoznienie", "nexo_utrzymujPolaczenie" };
                    String[] wartosci = { nazwakomputera, nexo_connect, nexo_sqlSerwer, nexo_sqlBaza, nexo_sqlLogowanie, nexo_sqlLogin, nexo_sqlHaslo, nexo_subiektLogin, nexo_subiektHaslo, nexo_program, nexo_zdarzenie, nexo_idGlowne, nexo_subiektOddzial, nexo_subiektMagazyn, nexo_przeznaczenie, "0", nexo_utrzymujPolaczenie };
                    for (int i = 0; i < nazwy.Length; i++)
                    {
                        // Every value is sent as a string: null becomes "" and each "<>" is
                        // removed, so "<>abc" is stored as "abc".
                        comm.Parameters.AddWithValue("@" + nazwy[i], (wartosci[i] ?? "").Replace("<>", ""));
                    }
                    // A failed Open is swallowed, but ExecuteNonQuery then throws on the closed
                    // connection and the outer catch shows the error message.
                    try { conn.Open(); } catch { }
                    comm.ExecuteNonQuery();
                    try { conn.Close(); } catch { }
                }

            }
            catch { MessageBox.Show("Błąd dodania zdarzenia do NEXO"); }
        }
    }
}
