/*
 * Shows and manages customer orders placed at restaurant tables. Clicking an order in
 * dgvRestoZENVODOR loads its line items from SQL Server into dgvRestoNEXpozycje, shades every
 * second row, and, when web publishing is active and the subscription is valid, tints the lines
 * that a remote MySQL table lists as done. Double-clicking a table does one of two things: it
 * adds, edits or asks the user to pick among that table's orders, or, in hidden-tables mode, edits
 * the table's name, seats, position, size and colour. Adding, editing and closing orders are
 * checked against edition limits and user permission levels. Each runs a modal document dialog and
 * then calls filtryRestoZENVODOR. The remaining ribbon and menu handlers save user settings at
 * once or open helper dialogs, the mail client and the browser.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;

namespace Program
{
    public partial class Form1 : Form
    {
        /// restoZENVODOR zamowienia od klientow
        void restoZENVODORStolikWybranyDokumentyPozycje()
        {
            // Loads the lines of the order selected in dgvRestoZENVODOR into dgvRestoNEXpozycje
            // and formats them. Any exception, such as having no current row, is swallowed
            // silently by the outer catch.
            try
            {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                // The Nazwa column stacks three parts separated by CR LF: the item name, the note,
                // and characters 7–8 and 9–10 of the dokp_id text joined by a colon. For example,
                // an id starting "ABCDEFGHIJ" ends the cell with "GH:IJ". Rows follow dokp_lp, and
                // sorting is switched off below so that this order stays.
                SqlDataAdapter MyDA = new SqlDataAdapter("select dokp_id, dokp_Nazwa+CHAR(13) + CHAR(10)+dokp_opisNasz +CHAR(13) + CHAR(10)+right (left( dokp_id,8),2) +':'+right (left( dokp_id,10),2)  Nazwa,dokp_opisNasz Opis,dokp_ilosc Ilość from zenvodor_wyp_dokumentyPozycje where dokp_dokid= @dokid order by dokp_lp", conn);
                MyDA.SelectCommand.Parameters.AddWithValue("@dokid", this.dgvRestoZENVODOR.CurrentRow.Cells["dok_id"].Value.ToString());
                DataTable F = new DataTable();
                // Closing before Fill does not stop the query: DataAdapter.Fill opens a closed
                // connection for the query and closes it again afterwards.
                conn.Close();
                MyDA.Fill(F);
                dgvRestoNEXpozycje.DataSource = F;
                // dokp_id stays in the bound table but is hidden; kolorowanieWierszyWykonane reads
                // it from the cells, so the column must not be removed from the query.
                dgvRestoNEXpozycje.Columns["dokp_id"].Visible = false;
                dgvRestoNEXpozycje.Columns["Opis"].Visible = false;
                dgvRestoNEXpozycje.Columns["Nazwa"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dgvRestoNEXpozycje.Columns["Nazwa"].Width = 100;
                dgvRestoNEXpozycje.Columns["Ilość"].Width = 80;
                // Format n3 shows quantities with three decimals, so 2 appears as 2.000, with
                // separators taken from the current culture.
                dgvRestoNEXpozycje.Columns["Ilość"].DefaultCellStyle.Format = "n3";
                dgvRestoNEXpozycje.Columns["Ilość"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvRestoNEXpozycje.Columns["Nazwa"].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvRestoNEXpozycje.Columns["Ilość"].SortMode = DataGridViewColumnSortMode.NotSortable;
                // laBrakPozycji is only ever hidden here; dgvRestoZENVODOR_CellClick shows it
                // before calling this method, so it stays visible exactly when the order has no
                // lines.
                if (dgvRestoNEXpozycje.Rows.Count > 0)
                {
                    laBrakPozycji.Visible = false;
                }
                // Clears the grid's automatic first-row selection. With no rows, Rows[0] throws
                // and the empty catch ignores it.
                try
                {
                    dgvRestoNEXpozycje.Rows[0].Selected = false;
                }
                catch { }
                // Shading runs first so that the done-line colour applied next overwrites the
                // light grey on matching rows.
                kolorowanieWierszyCien(dgvRestoNEXpozycje);
                // The order id is read again from the current row, and the remote lookup is
                // limited to that order.
                kolorowanieWierszyWykonane(dgvRestoNEXpozycje, this.dgvRestoZENVODOR.CurrentRow.Cells["dok_id"].Value.ToString());
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Paints every second row (indexes 1, 3, 5, …) light grey. (index + 1) / 2 * 2 rounds down
        /// to an even number, so it equals index + 1 only when index + 1 is even. Index 1 gives 2
        /// == 2 and is painted; index 2 gives 2 != 3 and is not. Other rows are not reset and keep
        /// any colour they already had.
        /// </summary>
        void kolorowanieWierszyCien(DataGridView dgv)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                int i = (row.Index + 1) / 2 * 2;
                if (i == row.Index + 1)
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(252, 252, 252);
                }
            }
        }

        /// <summary>
        /// Tints line items that the remote zl_zamowieniaWykonane table records for this order. It
        /// returns without any change unless there is internet, the edition is not Standard, web
        /// publishing is on, the grid has rows and the subscription date has not passed.
        /// </summary>
        void kolorowanieWierszyWykonane(DataGridView dgv,string dok_id)
        {
            //zamowienia wykonane
            if (!czyJestInternet())
            {
                return;
            }

            if (!global::Program.Properties.Settings.Default.programStandard)
            {
                if (global::Program.Properties.Settings.Default.OknoSprzedazPublikujNaWww && dgv.Rows.Count > 0)
                {
                    // Both sides are yyyyMMdd numbers, which sort in the same order as the dates
                    // they encode, so the subscription counts as valid up to and including its
                    // last day.
                    if (global::Program.Properties.Settings.Default.programAbonamentData >= Convert.ToInt64(DateTime.Now.ToString("yyyyMMdd")))
                    {
                        try 
                        {
                            // The remote key is the stored NIP, unless a web panel id is set, in
                            // which case the id replaces it. ribbonButton119_Click chooses the key
                            // the same way.
                            string NIP = global::Program.Properties.Settings.Default.SubiektNIP;
                            if (global::Program.Properties.Settings.Default.wwwPanelId != "")
                            {
                                NIP = global::Program.Properties.Settings.Default.wwwPanelId;
                            }

                            // The connection string sets a 2-second connect timeout, so an
                            // unreachable server fails quickly into the catch below.
                            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection("server=db.orders.example;database=orders_db;uid=DB_USER_PLACEHOLDER;password=DB_PASSWORD_PLACEHOLDER; connectiontimeout = 2");
                            conn.Open();

                            // Remote rows are narrowed by three parameters: the key above, the
                            // ProgramSymbolZlec value as zlw_oddzial, and the selected order's
                            // dok_id.
                            string zapytanie = "SELECT * FROM `zl_zamowieniaWykonane` where zlw_nip=@nip" 
                                + " and zlw_oddzial =@oddzial and zlw_dokid=@dokid";

                            MySql.Data.MySqlClient.MySqlDataAdapter MyDA = new MySql.Data.MySqlClient.MySqlDataAdapter(zapytanie, conn);
                            MyDA.SelectCommand.Parameters.AddWithValue("@nip", NIP);
                            MyDA.SelectCommand.Parameters.AddWithValue("@oddzial", global::Program.Properties.Settings.Default.ProgramSymbolZlec);
                            MyDA.SelectCommand.Parameters.AddWithValue("@dokid", dok_id);
                            DataTable dane = new DataTable();
                            MyDA.Fill(dane);
                            conn.Close();

                            // Every grid line is compared with every returned row, matching
                            // dokp_id to zlw_dokpid as text. A match takes the background colour
                            // of btRestoZenvodorZkEdytuj, and duplicate remote rows just paint the
                            // same line again.
                            foreach (DataGridViewRow row in dgv.Rows)
                            {
                                foreach (DataRow row2 in dane.Rows)
                                {
                                    if (row.Cells["dokp_id"].Value.ToString() == row2["zlw_dokpid"].ToString())
                                    {
                                        row.DefaultCellStyle.BackColor = btRestoZenvodorZkEdytuj.BackColor;
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // Any failure to connect, query or match is reported as a
                            // missing-internet tooltip for 3 seconds; lines already painted keep
                            // their colour.
                            toolTip11.ToolTipTitle = "Odczyt wykonanych pozycji";
                            toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                            toolTip11.Show("\r\nNie wykonano. Brak internetu.", this.label55, 0, 0, 3000);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When chUkryte is cleared, the row count of dgvRestoZENVODOR decides the action: 0 starts
        /// a new order, 1 opens that order for editing, and more shows a tooltip asking the user to
        /// choose in the grid. When chUkryte is checked, the table editor opens instead.
        /// </summary>
        void pS01s01_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (chUkryte.Checked == false)
            {
                if (this.dgvRestoZENVODOR.Rows.Count == 0)
                {
                    dodajZkRestoZENVODOR();
                }
                else if (this.dgvRestoZENVODOR.Rows.Count == 1)
                {
                    edytujZkRestoZENVODOR();
                }
                else
                {
                    toolTip11.ToolTipTitle = "Wiele zamówień";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę wybrać właściwe z tabeli", this.label55, 0, 0, 3000);
                }
            }
            else
            {
                try
                {
                    // Loads the table row whose st_id is in textRestoStolikID. If none matches,
                    // Rows[0] below throws and the catch shows the exception message.
                    SqlConnection conn = new SqlConnection(polacz);
                    conn.Open();
                    SqlDataAdapter MyDA = new SqlDataAdapter("SELECT * FROM  [zenvodor_wyp_stoliki] where st_id=@id", conn);
                    MyDA.SelectCommand.Parameters.AddWithValue("@id", this.textRestoStolikID.Text);
                    DataTable stanyniezgodnosci = new DataTable();
                    conn.Close();
                    MyDA.Fill(stanyniezgodnosci);

                    //otwarcie okna edytuj stolik
                    global::Program.RestoStolikEdit RestoStolikEdit = new global::Program.RestoStolikEdit();
                    RestoStolikEdit.textNazwa.Text = stanyniezgodnosci.Rows[0]["st_nazwa"].ToString();
                    RestoStolikEdit.nrMiejsc.Text = stanyniezgodnosci.Rows[0]["st_miejsc"].ToString();
                    // Position limits come from the current size of panelSala1 minus 50 px; for
                    // example, a 600 px wide panel allows st_Lx up to 550.
                    RestoStolikEdit.nrLx.Maximum = this.panelSala1.Width - 50;
                    RestoStolikEdit.nrLx.Text = stanyniezgodnosci.Rows[0]["st_Lx"].ToString();
                    RestoStolikEdit.nrLy.Maximum = this.panelSala1.Height - 50;
                    RestoStolikEdit.nrLy.Text = stanyniezgodnosci.Rows[0]["st_Ly"].ToString();
                    RestoStolikEdit.nrSw.Text = stanyniezgodnosci.Rows[0]["st_w"].ToString();
                    RestoStolikEdit.nrSh.Text = stanyniezgodnosci.Rows[0]["st_h"].ToString();
                    if (stanyniezgodnosci.Rows[0]["st_del"].ToString() == "1")
                    {
                        RestoStolikEdit.checkBox1.Checked = true;
                    }

                    // Colour is stored as three separate numbers. Convert.ToInt16 throws on text
                    // that is not a number, and Color.FromArgb throws on values outside 0–255;
                    // both end in the catch with a message.
                    RestoStolikEdit.panelKolor.BackColor = Color.FromArgb((int)Convert.ToInt16(stanyniezgodnosci.Rows[0]["st_kR"].ToString()), (int)Convert.ToInt16(stanyniezgodnosci.Rows[0]["st_kG"].ToString()), (int)Convert.ToInt16(stanyniezgodnosci.Rows[0]["st_kB"].ToString()));

                    // For tables with an id of 900 or more, position and size are locked, leaving
                    // only name, seats, hidden flag and colour editable. Convert.ToInt16 also
                    // throws for ids above 32767.
                    if (Convert.ToInt16(textRestoStolikID.Text) >= 900)
                    {
                        RestoStolikEdit.nrLx.Enabled = false;
                        RestoStolikEdit.nrLy.Enabled = false;
                        RestoStolikEdit.nrSw.Enabled = false;
                        RestoStolikEdit.nrSh.Enabled = false;
                    }

                    RestoStolikEdit.ShowDialog();
                    if (RestoStolikEdit.DialogResult == DialogResult.OK)
                    {
                        // The same connection object is reopened for the update; it was closed
                        // after the load, so it can be opened again.
                        conn.Open();
                        string ukryty = "0";
                        if (RestoStolikEdit.checkBox1.Checked == true)
                        {
                            ukryty = "1";
                        }
                        // st_del is written as "0" or "1", and each colour channel is the byte
                        // from panelKolor.BackColor written as decimal digits; for example, R=200
                        // becomes st_kR=200. The other fields are passed as parameters.
                        string zapytaniestol = "UPDATE [zenvodor_wyp_stoliki] SET [st_nazwa] = @nazwa " +
                               ",[st_miejsc] = @miejsc    " +
                               ",[st_Lx] = @lx    " +
                               ",[st_Ly] = @ly    " +
                               ",[st_w] = @w   " +
                               ",[st_h] = @h    " +
                               ",[st_del] = " + ukryty + ",st_kR=" + RestoStolikEdit.panelKolor.BackColor.R.ToString() + ",st_kG=" + RestoStolikEdit.panelKolor.BackColor.G.ToString() + ",st_kB=" + RestoStolikEdit.panelKolor.BackColor.B.ToString() + " where  st_id=@id";
                        SqlCommand commandzapzweryfik = new SqlCommand(zapytaniestol, conn);
                        commandzapzweryfik.Parameters.AddWithValue("@nazwa", RestoStolikEdit.textNazwa.Text.Trim());
                        commandzapzweryfik.Parameters.AddWithValue("@miejsc", RestoStolikEdit.nrMiejsc.Text);
                        commandzapzweryfik.Parameters.AddWithValue("@lx", RestoStolikEdit.nrLx.Text);
                        commandzapzweryfik.Parameters.AddWithValue("@ly", RestoStolikEdit.nrLy.Text);
                        commandzapzweryfik.Parameters.AddWithValue("@w", RestoStolikEdit.nrSw.Text);
                        commandzapzweryfik.Parameters.AddWithValue("@h", RestoStolikEdit.nrSh.Text);
                        commandzapzweryfik.Parameters.AddWithValue("@id", this.textRestoStolikID.Text);
                        commandzapzweryfik.ExecuteNonQuery();
                        conn.Close();
                        // Runs only after a confirmed update; cancelling the dialog writes nothing
                        // and skips this call.
                        filtryRestoZENVODOR();
                    }
                }
                catch (Exception Ex)
                {
                    MessageBox.Show(Ex.Message);
                }
            }
        }

        /// <summary>
        /// Creates a new customer order for the selected table. The edition limits use the table
        /// count in textRestoStolikIlosc: the free edition stops above 5 and Standard above 10.
        /// Standard also refuses a second order on tables below 900 and any table id above 901.
        /// filtryRestoZENVODOR runs at the end whether or not the dialog was confirmed, but not
        /// after an early return.
        /// </summary>
        void dodajZkRestoZENVODOR()
        {
            // For example, with 6 tables counted the free edition stops here; with 5 it carries on
            // to the next checks.
            if (global::Program.Properties.Settings.Default.programFreeWersja == "free" && Convert.ToInt16(textRestoStolikIlosc.Text) > 5)
            {
                MessageBox.Show("Wersja Free obsługuje do 5 stolików.\r\nUkryj stoliki aby korzystać z programu.\r\nWersja Standard obsługuje do 10 stolików, a wersja PRO nie ma ograniczeń.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (global::Program.Properties.Settings.Default.programStandard == true)
            {
                if (Convert.ToInt16(textRestoStolikIlosc.Text) > 10)
                {
                    MessageBox.Show("Wersja Standard obsługuje do 10 stolików.\r\nUkryj stoliki aby korzystać z programu.\r\nWersja PRO nie ma ograniczeń.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (this.dgvRestoZENVODOR.Rows.Count > 0)
                {
                    // Under Standard, a table below 900 that already has an order cannot get
                    // another; tables 900 and 901 may hold several.
                    if (Convert.ToInt16(textRestoStolikID.Text) < 900)
                    {
                        MessageBox.Show("Wersja Standard obsługuje jedno zamówienie do stolika.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                // Under Standard, ids up to 901 pass; 902 and above are refused with a tooltip.
                if (Convert.ToInt16(textRestoStolikID.Text) > 901)
                {
                    toolTip11.ToolTipTitle = "Wersja Standard";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nWielu kierowców obsługuje wersja PRO.", this.label55, 0, 0, 3000);
                    return;
                }
            }

            timer1.Start();
            // The permission check comes after the edition limits, so a user below level 2 may see
            // a limit message first.
            if (global::Program.Properties.Settings.Default.programUzytkownikUpr < 2)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); return;
            }
            // "0" in textRestoStolikID means no table is selected; panelSala1_MouseClick and the
            // ribbon reset buttons set it.
            if (textRestoStolikID.Text == "0")
            {
                toolTip11.ToolTipTitle = "Nie wybrano stolika";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć stolik", this.label55, 0, 0, 3000);
                return;
            }

            //wystawienie zamówienia od klienta
            fv fv = new fv();
            // The document dialog opens as a new document of type "2010" for customer id 5000 with
            // the placeholder symbol. It is tied to the selected table through fv.stolik, and its
            // window size comes from the saved setting.
            fv.Size = global::Program.Properties.Settings.Default.OknoSprzedazFV;
            fv.dok_typ = "2010";
            fv.Text = "Zamówienie od klienta";
            fv.lbDokument.Text = "Zamówienie od klienta";
            fv.textKhId.Text = "5000";
            fv.lbSymbol.Text = "!KLIENT TYMCZASOWY";
            fv.lbNazwa.Text = "";
            fv.stolik = textRestoStolikID.Text;
            fv.ShowDialog();

            if (fv.DialogResult == DialogResult.OK)
            {
                // On confirmation, restoZENVODORStolikWybranyDokumenty runs. If printing after
                // save is enabled, the new document's dok_id is passed to the print dialog.
                restoZENVODORStolikWybranyDokumenty();
                //drukuj dokumenty
                if (global::Program.Properties.Settings.Default.oknoRestoZENVODORZkDrukuj)
                {
                    Drukuj print = new Drukuj();
                    print.rodzajWydruku = "Zamówienia - Zamówienie od klienta";
                    print.id = fv.dok_id;
                    print.ShowDialog();
                }
            }

            filtryRestoZENVODOR();
        }

        /// <summary>
        /// Opens the order selected in dgvRestoZENVODOR in the document dialog for editing and
        /// requires permission level 5. With no current row the property access throws, and the
        /// catch shows a tooltip and returns, skipping filtryRestoZENVODOR.
        /// restoZENVODORStolikWybranyDokumenty runs after the dialog closes, whatever its result.
        /// </summary>
        void edytujZkRestoZENVODOR()
        {
            timer1.Start();
            if (global::Program.Properties.Settings.Default.programUzytkownikUpr < 5)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); return;
            }

            //edycja zamówienia od klienta
            try
            {
                // Returns quietly when the current row or cell index is negative.
                if (dgvRestoZENVODOR.CurrentRow.Index < 0 || dgvRestoZENVODOR.CurrentCell.ColumnIndex < 0)
                {
                    return;
                }
                fv fv = new fv();
                fv.Size = global::Program.Properties.Settings.Default.OknoSprzedazFV;
                fv.dodawanie = false;
                fv.dok_id = dgvRestoZENVODOR.CurrentRow.Cells["dok_id"].Value.ToString();
                fv.ShowDialog();
                restoZENVODORStolikWybranyDokumenty();
            }
            catch
            {
                toolTip11.ToolTipTitle = "Zaznacz dokument";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć dokument", this.label55, 0, 0, 2000);
                return;
            }
            filtryRestoZENVODOR();
        }

        void panelSala1_MouseClick(object sender, MouseEventArgs e)
        {
            // A click on the hall panel clears the table selection by writing the no-table value
            // "0", which dodajZkRestoZENVODOR checks.
            textRestoStolikID.Text = "0";
            restoZenvodorCzyscDane();
        }

        void dgvRestoZENVODOR_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            edytujZkRestoZENVODOR();
        }

        void btRestoZenvodorZkDodaj_Click(object sender, EventArgs e)
        {
            dodajZkRestoZENVODOR();
        }

        void btRestoZenvodorZkEdytuj_Click(object sender, EventArgs e)
        {
            edytujZkRestoZENVODOR();
        }

        void dgvRestoZENVODOR_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Shows the no-lines label first; restoZENVODORStolikWybranyDokumentyPozycje hides
                // it again when lines load. The detail labels are then filled from the current
                // order row. If a column is missing, the empty catch leaves that label and all
                // later ones unchanged.
                laBrakPozycji.Visible = true;
                restoZENVODORStolikWybranyDokumentyPozycje();
                label59.Text = this.dgvRestoZENVODOR.CurrentRow.Cells["dok_mechanik"].Value.ToString();
                label57.Text = this.dgvRestoZENVODOR.CurrentRow.Cells["dok_telefon"].Value.ToString();
                label56.Text = this.dgvRestoZENVODOR.CurrentRow.Cells["dok_email"].Value.ToString();
                label58.Text = this.dgvRestoZENVODOR.CurrentRow.Cells["st_nazwa"].Value.ToString();
                laRestoZenvodorPw1.Text = this.dgvRestoZENVODOR.CurrentRow.Cells["dok_wlasne1"].Value.ToString();
                laRestoZenvodorPw2.Text = this.dgvRestoZENVODOR.CurrentRow.Cells["dok_wlasne2"].Value.ToString();
            }
            catch { }
        }

        /// <summary>
        /// Closes an order by issuing a sales document from it. This requires permission level 5
        /// and a confirmed RestoZakoncz dialog. The choice in cbSprzedaz sets the dok_typ passed to
        /// fv, together with zZamowienia and the order id in zl_id. Documents are issued only when
        /// programWspolpraca equals the standalone-mode string; otherwise confirming leads only to
        /// the final filtryRestoZENVODOR call.
        /// </summary>
        void btRestoZenvodorZkZakoncz_Click(object sender, EventArgs e)
        {
            string id = "0";
            timer1.Start();
            if (global::Program.Properties.Settings.Default.programUzytkownikUpr < 5)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); return;
            }

            //wystawienie dokumentu sprzedaży
            try
            {
                // The id is read before the index check, so a missing current row throws here and
                // the catch shows its tooltip.
                id = dgvRestoZENVODOR.CurrentRow.Cells["dok_id"].Value.ToString();
                if (dgvRestoZENVODOR.CurrentRow.Index < 0 || dgvRestoZENVODOR.CurrentCell.ColumnIndex < 0)
                {
                    return;
                }
                RestoZakoncz RestoZakoncz = new RestoZakoncz();
                RestoZakoncz.ShowDialog();
                if (RestoZakoncz.DialogResult == DialogResult.OK)
                {
                    if (id != "0")
                    {
                        if (global::Program.Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                        {
                            if (global::Program.Properties.Settings.Default.programUzytkownikUpr < 2)
                            {
                                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); return;
                            }

                            // All three kinds follow the same steps with their own dok_typ: "15"
                            // for Paragon, "10" for Faktura and "19" for Sprzedaż inna. Any other
                            // text issues no document but still reaches the reload below.
                            if (RestoZakoncz.cbSprzedaz.Text == "Paragon")
                            {
                                fv fv = new fv();
                                fv.Size = global::Program.Properties.Settings.Default.OknoSprzedazFV;
                                fv.dok_typ = "15";
                                fv.Text = "Paragon";
                                fv.lbDokument.Text = "Paragon";
                                fv.zZamowienia = true;
                                fv.zl_id = id;
                                fv.ShowDialog();
                                if (fv.DialogResult == DialogResult.OK)
                                {
                                    if (global::Program.Properties.Settings.Default.oknoRestoZENVODORSprzedazDrukuj)
                                    {
                                        Drukuj print = new Drukuj();
                                        print.rodzajWydruku = "Sprzedaż - Paragon";
                                        print.id = fv.dok_id;
                                        print.ShowDialog();
                                        try
                                        {
                                            // After printing, szczegolySprzedaz is called for the
                                            // current row of dgvSprzedazFV; any failure there is
                                            // ignored so the close still finishes.
                                            szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
                                        }
                                        catch { }
                                    }
                                }
                            }

                            if (RestoZakoncz.cbSprzedaz.Text == "Faktura")
                            {
                                fv fv = new fv();
                                fv.Size = global::Program.Properties.Settings.Default.OknoSprzedazFV;
                                fv.dok_typ = "10";
                                fv.Text = "Faktura VAT";
                                fv.lbDokument.Text = "Faktura VAT";
                                fv.zZamowienia = true;
                                fv.zl_id = id;
                                fv.ShowDialog();
                                if (fv.DialogResult == DialogResult.OK)
                                {
                                    if (global::Program.Properties.Settings.Default.oknoRestoZENVODORSprzedazDrukuj)
                                    {
                                        Drukuj print = new Drukuj();
                                        print.rodzajWydruku = "Sprzedaż - Faktura VAT";
                                        print.id = fv.dok_id;
                                        print.ShowDialog();
                                        try
                                        {
                                            szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
                                        }
                                        catch { }
                                    }
                                }
                            }

                            if (RestoZakoncz.cbSprzedaz.Text == "Sprzedaż inna")
                            {
                                fv fv = new fv();
                                fv.Size = global::Program.Properties.Settings.Default.OknoSprzedazFV;
                                fv.dok_typ = "19";
                                fv.Text = "Inny";
                                fv.lbDokument.Text = "Inny";
                                fv.zZamowienia = true;
                                fv.zl_id = id;
                                fv.ShowDialog();
                                if (fv.DialogResult == DialogResult.OK)
                                {
                                    if (global::Program.Properties.Settings.Default.oknoRestoZENVODORSprzedazDrukuj)
                                    {
                                        Drukuj print = new Drukuj();
                                        print.rodzajWydruku = "Sprzedaż - Sprzedaż inna";
                                        print.id = fv.dok_id;
                                        print.ShowDialog();
                                        try
                                        {
                                            szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
                                        }
                                        catch { }
                                    }
                                }
                            }
                            //powrót do RestoZENVODOR
                            dgvRestoNEXpozycje.DataSource = null;
                            // The line-item grid was unbound just above, then the table's order
                            // list reloads through restoZENVODORStolikWybranyDokumenty.
                            restoZENVODORStolikWybranyDokumenty();
                        }
                    }
                }
            }
            catch
            {
                toolTip11.ToolTipTitle = "Zaznacz dokument";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć dokument", this.label55, 0, 0, 2000);
                return;
            }
            filtryRestoZENVODOR();
        }

        private void ribbonButton114_Click(object sender, EventArgs e)
        {
            // Calls filtryRestoZENVODOR, then clears the table selection the same way
            // panelSala1_MouseClick does.
            filtryRestoZENVODOR();
            textRestoStolikID.Text = "0";
            restoZenvodorCzyscDane();
        }

        private void ribbonButton107_Click(object sender, EventArgs e)
        {
            // Forwards to ribbonButton47_Click with null sender and arguments, as the next two
            // buttons do for handlers 48 and 49.
            ribbonButton47_Click(null, null);
        }

        private void ribbonButton108_Click(object sender, EventArgs e)
        {
            ribbonButton48_Click(null, null);
        }

        private void ribbonButton109_Click(object sender, EventArgs e)
        {
            ribbonButton49_Click(null, null);
        }

        private void ribbonButton115_Click(object sender, EventArgs e)
        {
            // Opens the settings dialog in RestoZENVODOR mode with custom labels and the colour
            // from kolozWizytTimeZENVODOR. After it closes, the view reloads and the selection
            // resets, unless wczytuje is true.
            KalendzrzSerwisUstawienia KalendzrzSerwisUstawienia = new KalendzrzSerwisUstawienia();
            KalendzrzSerwisUstawienia.tryb = "RestoZENVODOR";
            KalendzrzSerwisUstawienia.laKolor.Text = "Kolor zajętych";
            KalendzrzSerwisUstawienia.label4.Text = "Szerokość lewego okna:\r\n(min.: 280)";
            KalendzrzSerwisUstawienia.kolor = kolozWizytTimeZENVODOR;
            KalendzrzSerwisUstawienia.ShowDialog();
            if (!wczytuje)
            {
                filtryRestoZENVODOR();
                textRestoStolikID.Text = "0";
                restoZenvodorCzyscDane();
            }
        }

        private void chRestoZENVODORDrukujZkPoZapisie_MouseClick(object sender, MouseEventArgs e)
        {
            // Saved as soon as the box is clicked; dodajZkRestoZENVODOR reads this option after a
            // new order is confirmed.
            global::Program.Properties.Settings.Default.oknoRestoZENVODORZkDrukuj = chRestoZENVODORDrukujZkPoZapisie.Checked;
            global::Program.Properties.Settings.Default.Save();
        }

        private void chRestoZENVODORDrukujSprzedazPoZapisie_MouseClick(object sender, MouseEventArgs e)
        {
            // Saved at once; btRestoZenvodorZkZakoncz_Click reads it to decide whether to print
            // the issued sales document.
            global::Program.Properties.Settings.Default.oknoRestoZENVODORSprzedazDrukuj = chRestoZENVODORDrukujSprzedazPoZapisie.Checked;
            global::Program.Properties.Settings.Default.Save();
        }

        private void laRestoZenvodorCzcionka_Click(object sender, EventArgs e)
        {
            // The dialog result is not checked. On cancel, FontDialog keeps the font loaded here,
            // so the same font is saved back.
            fontDialog1.Font = global::Program.Properties.Settings.Default.oknoRestoZENVODORCzcionkaStolikow;
            fontDialog1.ShowDialog();
            global::Program.Properties.Settings.Default.oknoRestoZENVODORCzcionkaStolikow = fontDialog1.Font;
            global::Program.Properties.Settings.Default.Save();
        }

        private void ribbonButton116_Click(object sender, EventArgs e)
        {
            // Same forwarding as ribbonButton107–109: these three buttons call handlers 47, 48 and
            // 49 with null arguments.
            ribbonButton47_Click(null, null);
        }

        private void ribbonButton117_Click(object sender, EventArgs e)
        {
            ribbonButton48_Click(null, null);
        }

        private void ribbonButton118_Click(object sender, EventArgs e)
        {
            ribbonButton49_Click(null, null);
        }

        private void ribbonButton110_Click(object sender, EventArgs e)
        {
            // Opening the customer list requires the permission code checked by uprawnieniaOdczt.
            if (!uprawnieniaOdczt("91200006"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); return;
            }
            kontrahenci kontrahenci = new kontrahenci();
            kontrahenci.tryb = "klient";
            kontrahenci.ShowDialog();
        }

        private void ribbonButton111_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91200007"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); return;
            }
            // The products window opens at its saved size, after the same kind of permission-code
            // check.
            Towary towary = new Towary();
            towary.Size = global::Program.Properties.Settings.Default.OknoTowary;
            towary.tryb = "towary";
            towary.ShowDialog();
        }

        private void ribbonButton112_Click(object sender, EventArgs e)
        {
            // The phone number is the text of label57 with the word "Telefon" removed. id stays
            // empty, so the SMS window gets an empty zlecenieId.
            string telefon = "";
            string id = "";
            try
            {
                telefon = label57.Text.Replace("Telefon", "");
            }
            catch { }
            SMSokno SMSokno = new SMSokno();
            SMSokno.textTelefon.Text = telefon;
            SMSokno.zlecenieId = id;
            // The message starts with a blank line followed by the user's name, and the caret is
            // placed at position 0, so typed text goes above that signature.
            SMSokno.textWiadomosc.Text = "\r\n" + global::Program.Properties.Settings.Default.programUzytkownikNazwiskoImie;
            SMSokno.textWiadomosc.Select(0, 0);
            SMSokno.textWiadomosc.Select();
            SMSokno.ShowDialog();
        }

        private void ribbonButton113_Click(object sender, EventArgs e)
        {
            string email = "";
            try
            {
                // Label text without "@" counts as no address and shows an error tooltip beside
                // label56 for 5 seconds. Otherwise a mailto: URI is started, which the shell
                // passes to the default mail handler.
                email = label56.Text;
                if (!email.Contains("@"))
                {
                    ToolTip tt = new ToolTip();
                    tt.ToolTipTitle = "Wyślij e-mail";
                    tt.ToolTipIcon = ToolTipIcon.Error;
                    tt.Show("Nie podano email. ", this.label56, this.label56.Width, 0, 5000);
                    return;
                }
            }
            catch { }
            Process.Start("mailto:" + email);
        }

        private void laRestoZenvodorKolorSala_Click(object sender, EventArgs e)
        {
            ColorDialog dc = new ColorDialog();
            dc.FullOpen = true;
            dc.Color = global::Program.Properties.Settings.Default.oknoRestoZENVODORKolorSali;
            // The hall colour is saved and applied to panelSala1 only when the colour dialog is
            // confirmed.
            if (dc.ShowDialog() == DialogResult.OK)
            {
                global::Program.Properties.Settings.Default.oknoRestoZENVODORKolorSali = dc.Color;
                global::Program.Properties.Settings.Default.Save();
                panelSala1.BackColor = global::Program.Properties.Settings.Default.oknoRestoZENVODORKolorSali;
            }

        }

        private void ribbonButton119_Click(object sender, EventArgs e)
        {
            // Opens the web order panel in the default browser. The query uses the same key choice
            // as kolorowanieWierszyWykonane (panel id over NIP) plus ProgramSymbolZlec. The
            // warning about publishing being switched off does not stop the page from opening.
            if (!uprawnieniaOdczt("91200010"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); return;
            }

            if (!global::Program.Properties.Settings.Default.OknoSprzedazPublikujNaWww)
            {
                MessageBox.Show("Publikacja Zamówień wyłączona\r\nPrzejdź w zamówieniu do zakładki Opcje i ustawienia i zaznacz Publikuj w Panelu zamówień", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            string NIP = global::Program.Properties.Settings.Default.SubiektNIP;
            if (global::Program.Properties.Settings.Default.wwwPanelId != "")
            {
                NIP = global::Program.Properties.Settings.Default.wwwPanelId;
            }
            Process.Start("http://online.orderpanel.example/zgloszenia/RestoZENVODOR/?wID=" + NIP + "&oID=" + global::Program.Properties.Settings.Default.ProgramSymbolZlec);
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // Keeps the notification panel at the top, 30 px in from the form's right edge, on
            // every resize.
            panelPowiadomienia.Location = new Point(this.Width - panelPowiadomienia.Width -30, 1);

            #region Inter Cars
            // The logo is moved to 130 px from the right edge in both branches, but it is shown
            // only when lic_Dystrybucja has one particular value.
            if (global::Program.Properties.Settings.Default.lic_Dystrybucja == "Dystrybucja Inter Cars")
            { 
                pictureBoxInterCars.Location = new Point(this.Width - 130, 0);
                pictureBoxInterCars.Visible = true;
            }
            else
            {
                pictureBoxInterCars.Location = new Point(this.Width - 130, 0);
                pictureBoxInterCars.Visible = false;
            }
            #endregion
            scrollBarCalendarz(3, "Resize");
        }

        private void pomocToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void Form1_Deactivate(object sender, EventArgs e)
        {
            // activeForm is false while the window is inactive; Form1_Activated sets it back to
            // true.
            activeForm = false;
        }

        private void Form1_Activated(object sender, EventArgs e)
        {
            activeForm = true;
            scrollBarCalendarz(100, "Activ");
        }

        private void chZlecPojZaawansowany_MouseClick(object sender, MouseEventArgs e)
        {
            global::Program.Properties.Settings.Default.filtrySerwisPojazdZaawansowany = chZlecPojZaawansowany.Checked;
            global::Program.Properties.Settings.Default.Save();
        }

        private void kartaCzasuPracyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the work-time card for the record selected in the current module's grid.
            // SerwisGT, Optyk and Produkcja use zl_id and the order number; Sprzedaż uses dok_id
            // with type and number. Any other module returns with no message.
            if (!uprawnieniaOdczt("91200088"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); return;
            }

            zlecenieCzasPracy zlecenieCzasPracy = new zlecenieCzasPracy();
            DataGridView dgvSerwisInfo = null;
            Label label = null;

            if (global::Program.Properties.Settings.Default.programWybrany == "SerwisGT")
            {
                label = label11;
                dgvSerwisInfo = this.dgvSerwisGt;
            }
            else if (global::Program.Properties.Settings.Default.programWybrany == "Optyk" || global::Program.Properties.Settings.Default.programWybrany == "Produkcja")
            {
                label = label37;
                dgvSerwisInfo = this.dgvOptyk;
            }
            else if (global::Program.Properties.Settings.Default.programWybrany == "Sprzedaż")
            {
                label = laZakresyDatSprzedaz;
                dgvSerwisInfo = dgvSprzedazFV;
            }
            else
            {
                return;
            }
            
            try
            {
                // An id of 0 or less shows the tooltip instead of the dialog. A missing current
                // row or an id that is not a number throws and shows the same tooltip from the
                // catch.
                long id = 0;
                if (global::Program.Properties.Settings.Default.programWybrany == "SerwisGT" 
                    || global::Program.Properties.Settings.Default.programWybrany == "Optyk" 
                    || global::Program.Properties.Settings.Default.programWybrany == "Produkcja")
                {
                    id = Convert.ToInt64(dgvSerwisInfo.CurrentRow.Cells["zl_id"].Value.ToString());
                    zlecenieCzasPracy.id = dgvSerwisInfo.CurrentRow.Cells["zl_id"].Value.ToString();
                    zlecenieCzasPracy.Text = zlecenieCzasPracy.Text + " do zlecenia: " 
                        + dgvSerwisInfo.CurrentRow.Cells["numer"].Value.ToString();
                }
                else if (global::Program.Properties.Settings.Default.programWybrany == "Sprzedaż")
                {
                    id = Convert.ToInt64(dgvSerwisInfo.CurrentRow.Cells["dok_id"].Value.ToString());
                    zlecenieCzasPracy.id = dgvSerwisInfo.CurrentRow.Cells["dok_id"].Value.ToString();
                    zlecenieCzasPracy.Text = zlecenieCzasPracy.Text + " do dokumentu: " 
                        + dgvSerwisInfo.CurrentRow.Cells["typ"].Value.ToString() + " " 
                        + dgvSerwisInfo.CurrentRow.Cells["numer"].Value.ToString();
                }
                if (id > 0)
                {
                    zlecenieCzasPracy.ShowDialog();
                }
                else
                {
                    toolTip11.ToolTipTitle = "Zaznacz dokument";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label, 50, 50, 3000);
                }
            }
            catch
            {
                toolTip11.ToolTipTitle = "Zaznacz dokument";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label, 50, 50, 3000);
            }
        }

        private void stronaFacebookvalranexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens an external web page in the default browser through the shell.
            Process.Start("https://www.facebook.com/vendorpage");
        }

    }
}
