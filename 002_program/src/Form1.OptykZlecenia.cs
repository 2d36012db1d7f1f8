/*
 * Handles the user actions around the orders grid dgvOptyk. The colour handlers edit a status's
 * RGB in the status table and reload status, type and subtype colours; type and subtype colours go
 * into DataTables whose column order (symbol, R, G, B) kolorTyp relies on. The filter controls
 * re-run TabelaOptykZlecenia, and the wczytuje flag suppresses these refreshes while the form
 * loads. Ribbon actions for new, edit, delete, print and calendar check permission codes through
 * uprawnieniaOdczt, act on the current row's zl_id, then refresh the grid or the details pane.
 * Sorting by Numer is redirected to the hidden nr column.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;

using System.IO.Ports;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;

namespace Program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sets the background colour of the current row's status. The chosen R, G and B are
        /// written to the status row whose symbol is the grid's ST cell and whose purpose is the
        /// selected one. Colours are then reloaded and both order lists searched again, which also
        /// happens when the dialog is cancelled.
        /// </summary>
        private void zmieńKolorDlaWybranegoStatusuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The permission check runs before the edition check, so a user without the
                // permission sees that message even in the standard edition.
                if (!uprawnieniaOdczt("91200094"))
                {
                    MessageBox.Show("Nie masz uprawnień do tej czynności.");
                    return;
                }

                // Picks the grid of the selected program; the dialog starts from that grid's
                // current row colour.
                DataGridView dgvx = null;

                if (Program.Properties.Settings.Default.programWybrany == "SerwisGT")
                {
                    dgvx = dgvSerwisGt;
                }
                else if (Program.Properties.Settings.Default.programWybrany == "Optyk" || Program.Properties.Settings.Default.programWybrany == "Produkcja")
                {
                    dgvx = dgvOptyk;
                }

                if (Properties.Settings.Default.programStandard)
                {
                    MessageBox.Show("Opcja dostępna w wersji PRO");
                    return;
                }

                ColorDialog MyDialog = new ColorDialog();
                MyDialog.FullOpen = true;

                MyDialog.Color = dgvx.CurrentRow.DefaultCellStyle.BackColor;

                if (MyDialog.ShowDialog() == DialogResult.OK)
                {
                    SqlConnection polaczZmien = new SqlConnection(ZrobTestConnString());
                    polaczZmien.Open();

                    // The colour components are bytes, so only digits are concatenated into the
                    // statement; symbol and purpose go through parameters. CommandTimeout 0 means
                    // the command never times out.
                    string zapytanieZmien = " update [zenvodor_wyp__sl_zlecStatus] set zlecs_kr='" + MyDialog.Color.R.ToString() + "',zlecs_kg='" + MyDialog.Color.G.ToString() + "',zlecs_kb='" + MyDialog.Color.B.ToString() + "' where zlecs_symbol=@symbol and zlecs_przeznaczenie=@przeznaczenie";
                    SqlCommand zapZmien = new SqlCommand(zapytanieZmien, polaczZmien);
                    zapZmien.Parameters.AddWithValue("@symbol", dgvx.CurrentRow.Cells["ST"].Value.ToString());
                    zapZmien.Parameters.AddWithValue("@przeznaczenie", Program.Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                    zapZmien.CommandTimeout = 0;
                    zapZmien.ExecuteNonQuery();

                    polaczZmien.Close();
                }

                // Colours must be reloaded before the searches, because the refreshed grids are
                // painted from these fields and tables.
                odczytKolorowZlecen();
                btSzukajZlec_Click(null, null);
                btOptSzukaj_Click(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Zmiana kolorów: " + ex.Message);
            }
        }

        /// <summary>
        /// Loads the status colours for the selected purpose into the colour fields, matching each
        /// known symbol (O, O-S, O-P, W, A, Z, NW, UN, CK); other symbols are ignored. Rows come
        /// ordered by zlecs_dom, so when a symbol repeats, the later row wins. A component outside
        /// 0–255 makes FromArgb throw, which stops the loop and shows the message; fields already
        /// set keep their new values.
        /// </summary>
        private void odczytKolorowZlecen()
        {
            try
            {
                SqlConnection polacz = new SqlConnection(this.polacz);
                polacz.Open();

                string zapytanieSelect = "select zlecs_symbol,zlecs_kR,zlecs_kG,zlecs_kB from [zenvodor_wyp__sl_zlecStatus] where zlecs_przeznaczenie=@przeznaczenie order by zlecs_dom ";
                SqlDataAdapter zapSelect = new SqlDataAdapter(zapytanieSelect, polacz);
                zapSelect.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Program.Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                DataTable daneDt = new DataTable();
                zapSelect.Fill(daneDt);

                polacz.Close();


                foreach (DataRow rd in daneDt.Rows)
                {
                    // Each symbol is compared on its own, so a row sets at most one field.
                    if (rd[0].ToString() == "O")
                    {
                        colorO = Color.FromArgb(Convert.ToInt16(rd[1].ToString()), Convert.ToInt16(rd[2].ToString()), Convert.ToInt16(rd[3].ToString()));
                    }

                    if (rd[0].ToString() == "O-S")
                    {
                        colorOS = Color.FromArgb(Convert.ToInt16(rd[1].ToString()), Convert.ToInt16(rd[2].ToString()), Convert.ToInt16(rd[3].ToString()));
                    }

                    if (rd[0].ToString() == "O-P")
                    {
                        colorOP = Color.FromArgb(Convert.ToInt16(rd[1].ToString()), Convert.ToInt16(rd[2].ToString()), Convert.ToInt16(rd[3].ToString()));
                    }

                    if (rd[0].ToString() == "W")
                    {
                        colorW = Color.FromArgb(Convert.ToInt16(rd[1].ToString()), Convert.ToInt16(rd[2].ToString()), Convert.ToInt16(rd[3].ToString()));
                    }

                    if (rd[0].ToString() == "A")
                    {
                        colorA = Color.FromArgb(Convert.ToInt16(rd[1].ToString()), Convert.ToInt16(rd[2].ToString()), Convert.ToInt16(rd[3].ToString()));
                    }

                    if (rd[0].ToString() == "Z")
                    {
                        colorZ = Color.FromArgb(Convert.ToInt16(rd[1].ToString()), Convert.ToInt16(rd[2].ToString()), Convert.ToInt16(rd[3].ToString()));
                    }

                    if (rd[0].ToString() == "NW")
                    {
                        colorNW = Color.FromArgb(Convert.ToInt16(rd[1].ToString()), Convert.ToInt16(rd[2].ToString()), Convert.ToInt16(rd[3].ToString()));
                    }

                    if (rd[0].ToString() == "UN")
                    {
                        colorUN = Color.FromArgb(Convert.ToInt16(rd[1].ToString()), Convert.ToInt16(rd[2].ToString()), Convert.ToInt16(rd[3].ToString()));
                    }

                    if (rd[0].ToString() == "CK")
                    {
                        colorCK = Color.FromArgb(Convert.ToInt16(rd[1].ToString()), Convert.ToInt16(rd[2].ToString()), Convert.ToInt16(rd[3].ToString()));
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Odczyt kolorów: " + ex.Message);
            }
        }

        /// <summary>
        /// Fills zlecKolorTypDT with the type colours for the selected purpose. The field gets a
        /// fresh table before Fill, so a failed query leaves an empty or partial table rather than
        /// the previous one. kolorTyp reads columns by position, so the select list must stay in
        /// the order symbol, R, G, B.
        /// </summary>
        private void odczytKolorowZlecenTyp()
        {
            try
            {
                SqlConnection polacz = new SqlConnection(this.polacz);
                polacz.Open();

                string zapytanieSelect = "select zlecr_symbol,zlecr_kR,zlecr_kG,zlecr_kB from zenvodor_wyp__sl_zlecRodzaj where zlecr_przeznaczenie=@przeznaczenie order by zlecr_dom ";
                SqlDataAdapter zapSelect = new SqlDataAdapter(zapytanieSelect, polacz);
                zapSelect.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Program.Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                zlecKolorTypDT = new DataTable();
                zapSelect.Fill(zlecKolorTypDT);

                polacz.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Odczyt Typ kolory : " + ex.Message);
            }
        }

        /// <summary>
        /// Same as the type loader, for subtypes into zlecKolorTypPodDT.
        /// </summary>
        private void odczytKolorowZlecenTypPod()
        {

            try
            {

                SqlConnection polacz = new SqlConnection(this.polacz);
                polacz.Open();

                string zapytanieSelect = "select zlecrp_symbol,zlecrp_kR,zlecrp_kG,zlecrp_kB from zenvodor_wyp__sl_zlecRodzajPod where zlecrp_przeznaczenie=@przeznaczenie order by zlecrp_dom ";
                SqlDataAdapter zapSelect = new SqlDataAdapter(zapytanieSelect, polacz);
                zapSelect.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Program.Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                zlecKolorTypPodDT = new DataTable();
                zapSelect.Fill(zlecKolorTypPodDT);

                polacz.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Odczyt Typ kolory : " + ex.Message);
            }
        }

        /// <summary>
        /// Opens a web page through the shell's default handler.
        /// </summary>
        private void stronaWwwtuplToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.portal.example");
        }

        private void stronaWwwvalranexplToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor.example");
        }

        /// <summary>
        /// Saves the advanced client search flag at once on each click, so it survives a restart
        /// without a separate save.
        /// </summary>
        private void chZlecKlientZaawansowany_MouseClick(object sender, MouseEventArgs e)
        {
            Properties.Settings.Default.filtrySerwisKlientZaawansowany = chZlecKlientZaawansowany.Checked;
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// Clicking Numer actually sorts by the hidden nr column, alternating ascending and
        /// descending through the sort field regardless of the direction the header click asked
        /// for. The nested Sort raises this event again with nr as the sorted column; that lands in
        /// the else branch and colours the rows after the final sort.
        /// </summary>
        private void dgvSprzedazFV_Sorted(object sender, EventArgs e)
        {
            if (dgvSprzedazFV.SortedColumn.Name == "Numer")
            {
                if (sort == 0)
                {
                    sort = 1;
                    dgvSprzedazFV.Sort(dgvSprzedazFV.Columns["nr"], ListSortDirection.Ascending);
                }
                else if (sort == 1)
                {
                    sort = 0;
                    dgvSprzedazFV.Sort(dgvSprzedazFV.Columns["nr"], ListSortDirection.Descending);
                }
            }
            else
            {
                if (Properties.Settings.Default.tabelaSprzedazKolor)
                {
                    kolorowanie_sprzedaz(dgvSprzedazFV);
                }
            }
        }
        /// <summary>
        /// Creates a new order. When the configured order branch differs from the branch filter on
        /// the list, the user must confirm, and answering No aborts.
        /// </summary>
        private void ribbonButton73_Click_1(object sender, EventArgs e)
        {
            timer1.Start();
            if (Properties.Settings.Default.ProgramSymbolZlec != tOptOddzial.Text)
            {
                if (MessageBox.Show("Wystawiesz dokument z oddziału: " + Properties.Settings.Default.ProgramSymbolZlec + "\r\nlista zafiltrowana na oddział: " + tOptOddzial.Text + "\r\n\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            }
            if (Properties.Settings.Default.ProgramSymbolZlec != tOptOddzial.Text)
            {
                if (MessageBox.Show("Wystawiesz dokument z oddziału: " + Properties.Settings.Default.ProgramSymbolZlec + "\r\nlista zafiltrowana na oddział: " + tOptOddzial.Text + "\r\n\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            }

            // Without the permission only a message is shown.
            if (!uprawnieniaOdczt("91200001"))
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                Zlecenie zl_new = new Zlecenie();
                zl_new.Size = Properties.Settings.Default.OknoZlecenieSerwis;
                zl_new.ShowDialog();
                if (zl_new.DialogResult == DialogResult.OK)
                {
                    // Refreshes the list and selects the new order by the id the dialog exposes.
                    // Publishing, deposits and printing follow only after this, in that order.
                    TabelaOptykZlecenia(zl_new.zl_id);

                    // Publishing is attempted only when the setting is on and the connection check
                    // passes.
                    if (Properties.Settings.Default.oknoZlecenieSerwisZlecenieWwwFtp)
                        if (czyJestInternet())
                            zlecenieClass.publikujNaFTP(zl_new.zl_id, true, false);

                    if (Properties.Settings.Default.oknoZlecenieZadatekAutomat)
                        zadatkiZlecenie(zl_new.zl_id);

                    if (Properties.Settings.Default.oknoZlecenieDrukujKlient)
                    {
                        Drukuj drukuj = new Drukuj();
                        // The print type is set only for the Optyk and Produkcja programs; for any
                        // other program rodzajWydruku is left unset.
                        if (Properties.Settings.Default.programWybrany == "Optyk") drukuj.rodzajWydruku = "Zlecenie optyk - klient";
                        if (Properties.Settings.Default.programWybrany == "Produkcja") drukuj.rodzajWydruku = "Zlecenie produkcja - klient";

                        drukuj.id = zl_new.zl_id;
                        drukuj.ShowDialog();
                    }

                    if (Properties.Settings.Default.oknoZlecenieDrukujSerwis)
                    {
                        Drukuj drukuj = new Drukuj();
                        if (Properties.Settings.Default.programWybrany == "Optyk") drukuj.rodzajWydruku = "Zlecenie optyk - produkcja";
                        if (Properties.Settings.Default.programWybrany == "Produkcja") drukuj.rodzajWydruku = "Zlecenie produkcja - produkcja";
                        drukuj.id = zl_new.zl_id;
                        drukuj.ShowDialog();
                    }
                    // Reloads the details pane for the current row; any failure, such as no
                    // current row, is ignored.
                    try
                    {
                        szczegolyZleceniaOptyk(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Any change first hides and clears the multi-status text. The combo turns blue whenever a
        /// filter other than " Wszystkie" is active. While wczytuje is set, the grid is not
        /// refreshed.
        /// </summary>
        private void cbOptStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            tOptStatusWybrane.Visible = false;
            tOptStatusWybrane.Text = "";
            if (cbOptStatus.Text == " Wszystkie") cbOptStatus.ForeColor = Color.Black; else cbOptStatus.ForeColor = Color.Blue;
            if (!wczytuje)
            {
                if (cbOptStatus.Text == " * Wybrane")
                {
                    filtrWybrane frm = new filtrWybrane();
                    frm.typ = "status";
                    frm.ShowDialog();
                    // Builds "Wybrane: 'a','b'" from the ticked entries, the exact format
                    // wybraneStatusy parses; the trailing comma is trimmed.
                    string wybr = "Wybrane: ";

                    foreach (var item in frm.chWybrane.CheckedItems)
                    {
                        tOptStatusWybrane.Visible = true;
                        DataRow drv = (item as DataRowView).Row;
                        wybr += "'" + drv["lista"] + "'" + ",";
                    }
                    wybr = wybr.TrimEnd(new char[] { ',' });
                    tOptStatusWybrane.Text = wybr;
                    // With nothing ticked, the combo is reset to " Wszystkie" instead of
                    // refreshing.
                    if (tOptStatusWybrane.Text.Replace("Wybrane: ", "") != "")
                    {
                        TabelaOptykZlecenia("0");
                        dgvOptyk.Select();
                    }
                    else
                    {
                        cbOptStatus.Text = " Wszystkie";
                    }
                    // In the standard edition this check runs after the refresh has already used
                    // the chosen statuses; it then resets the combo and shows the message.
                    if (Properties.Settings.Default.programStandard)
                    {
                        cbOptStatus.Text = " Wszystkie";
                        MessageBox.Show("Opcja dostępna w wersji PRO");
                    }
                }
                else
                {
                    // Every other status choice refreshes with "0", selecting the first row.
                    TabelaOptykZlecenia("0");
                    dgvOptyk.Select();
                }
            }
        }

        /// <summary>
        /// The type, subtype, issuer and supervisor combos share one pattern: blue while filtering,
        /// black on the sentinel text, and a refresh that selects the first row unless the form is
        /// loading.
        /// </summary>
        private void cbOptTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbOptTyp.Text == " Wszystkie") cbOptTyp.ForeColor = Color.Black; else cbOptTyp.ForeColor = Color.Blue;
            if (!wczytuje)
            {
                TabelaOptykZlecenia("0");
                dgvOptyk.Select();
            }
        }

        private void cbOptTypPod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbOptTypPod.Text == " Podtyp - Wszystkie") cbOptTypPod.ForeColor = Color.Black; else cbOptTypPod.ForeColor = Color.Blue;
            if (!wczytuje)
            {
                TabelaOptykZlecenia("0");
                dgvOptyk.Select();
            }
        }
        private void cbOptWystawil_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbOptWystawil.Text == " Wystawił - dowolny") cbOptWystawil.ForeColor = Color.Black; else cbOptWystawil.ForeColor = Color.Blue;
            if (!wczytuje)
            {
                TabelaOptykZlecenia("0");
                dgvOptyk.Select();
            }
        }
        private void cbOptProwadzacy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This sentinel has two leading spaces, matching the check in TabelaOptykZlecenia.
            if (cbOptProwadzacy.Text == "  Prowadzący - dowolny") cbOptProwadzacy.ForeColor = Color.Black; else cbOptProwadzacy.ForeColor = Color.Blue;
            if (!wczytuje)
            {
                TabelaOptykZlecenia("0");
                dgvOptyk.Select();
            }
        }
        /// <summary>
        /// Searches on Enter and also on every Space, so the list narrows word by word. An empty
        /// box gets the placeholder back, which the refresh treats as no filter.
        /// </summary>
        private void tOptInstynkt_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData.ToString() == "Return" || e.KeyData.ToString() == "Space")
            {
                if (tOptInstynkt.Text.Trim() == "")
                {
                    tOptInstynkt.Text = "zgłoszenie, opis, uwagi, pola własne";
                }
                btOptSzukaj_Click(null, null);
            }
        }

        /// <summary>
        /// Refreshes while keeping the current order selected. With no current row the lookup
        /// throws, and the refresh then selects the first row.
        /// </summary>
        private void btOptSzukaj_Click(object sender, EventArgs e)
        {
            try
            {
                TabelaOptykZlecenia(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
            }
            catch
            {
                TabelaOptykZlecenia("0");
            }
        }

        private void tOptInstynkt_MouseClick(object sender, MouseEventArgs e)
        {
            tOptInstynkt.SelectAll();
        }

        /// <summary>
        /// The placeholder is drawn grey so it reads as a hint; any real text is blue.
        /// </summary>
        private void tOptInstynkt_TextChanged(object sender, EventArgs e)
        {

            if (tOptInstynkt.Text == "zgłoszenie, opis, uwagi, pola własne")
                tOptInstynkt.ForeColor = System.Drawing.Color.DarkGray;
            else tOptInstynkt.ForeColor = System.Drawing.Color.Blue;
        }

        /// <summary>
        /// Edits the current order. Checks run in this order: base permission, a valid current
        /// cell, then the invoiced and completed ("W") blocks (only for users lacking one of two
        /// extra permissions), then reservation. Any exception, such as no current row, shows the
        /// "select an order" tooltip.
        /// </summary>
        private void ribbonButton75_Click(object sender, EventArgs e)
        {
            timer1.Start();
            if (!uprawnieniaOdczt("91200002")) MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                try
                {
                    if (dgvOptyk.CurrentRow.Index < 0 || dgvOptyk.CurrentCell.ColumnIndex < 0) return;

                    if (!uprawnieniaOdczt("91200011") || !uprawnieniaOdczt("91200012"))
                    {
                        // A user holding the invoice permission passes even when an invoice
                        // exists; only the missing permission blocks.
                        if (zlecenieClass.czyWystawionoFV(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString()) && !uprawnieniaOdczt("91200011"))
                        {
                            toolTip11.ToolTipTitle = "Uwaga";
                            toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                            toolTip11.Show("\r\nNie masz uprawnień do poprawy dokumentu. Wystawiono już dokument sprzedaży", label37, 50, 50, 3000);
                            return;
                        }

                        // A completed order blocks editing only for users without its own
                        // permission.
                        if (!uprawnieniaOdczt("91200012") && dgvOptyk.CurrentRow.Cells["ST"].Value.ToString() == "W")
                        {
                            toolTip11.ToolTipTitle = "Uwaga";
                            toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                            toolTip11.Show("\r\nNie masz uprawnień do poprawy dokumentu wykonanego." + "\r\nStatus: Wykonany" + "\r\nKliknij F3 - Podgląd", label37, 50, 50, 3000);
                            return;
                        }
                    }

                    // Reserved stock blocks editing for everyone, whatever their permissions.
                    if (zlecenieClass.czyRezerwacja(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString()))
                    {
                        toolTip11.ToolTipTitle = "Uwaga";
                        toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                        toolTip11.Show("\r\nDokument rezerwuje towar. Proszę najpierw odrezerwować towar.", label37, 50, 50, 3000);
                        return;
                    }



                    // Editing proceeds only when the order is not already open for editing;
                    // otherwise nothing happens.
                    if (!zlecenieClass.czyEdytowanyDokumentZlecenie(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString()))
                    {

                        zlecenieClass.zleceniePopraw(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString(), false, false, false, false);

                        // Reselects by zlecenieClass.zl_id, the id that object holds after the
                        // edit.
                        TabelaOptykZlecenia(zlecenieClass.zl_id);
                    }
                }
                catch
                {
                    toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label37, 50, 50, 3000);
                }

            }

        }

        private void dgvOptyk_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicks on the header have row index -1 and are ignored.
            if (e.RowIndex < 0) return;
            else ribbonButton75_Click(null, null);

        }

        /// <summary>
        /// Any click loads the details, then moves the current cell to the Klient column of the
        /// clicked row. A header click gives row index -1, so the row lookup throws and the context
        /// menu does not open.
        /// </summary>
        private void dgvOptyk_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                try
                {
                    szczegolyZleceniaOptyk(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
                }
                catch { }

                dgvOptyk.CurrentCell = dgvOptyk.Rows[e.RowIndex].Cells["Klient"];
                // The context menu opens at the mouse's screen position.
                if (e.Button == MouseButtons.Right)
                {
                    contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
            catch { }
        }

        private void dgvOptyk_ColumnSortModeChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                szczegolyZleceniaOptyk(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
            }
            catch { }
        }

        private void dgvOptyk_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                ribbonButton75_Click(null, null);
                // Handled stops the grid's own Enter handling, which would move to the next row.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs on key release, so the details follow the row the arrow keys have already moved to.
        /// </summary>
        private void dgvOptyk_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                szczegolyZleceniaOptyk(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
            }
            catch { }
        }

        /// <summary>
        /// Same Numer-to-nr redirect as the sales grid, with its own toggle sortO. The nested Sort
        /// re-enters here and colours the visible rows.
        /// </summary>
        private void dgvOptyk_Sorted(object sender, EventArgs e)
        {

            if (dgvOptyk.SortedColumn.Name == "Numer")
            {
                if (sortO == 0)
                {
                    sortO = 1;
                    dgvOptyk.Sort(dgvOptyk.Columns["nr"], ListSortDirection.Ascending);
                }
                else if (sortO == 1)
                {
                    sortO = 0;
                    dgvOptyk.Sort(dgvOptyk.Columns["nr"], ListSortDirection.Descending);
                }
            }
            else
            {
                if (Properties.Settings.Default.tabelaZleceniaSerwisKolor)
                {
                    kolorowanie_zlecenia(dgvOptyk);
                }

                if (Properties.Settings.Default.filtryKolorTyp)
                {
                    kolorTyp(dgvOptyk, "T", zlecKolorTypDT);
                }

                if (Properties.Settings.Default.filtryKolorTypPod)
                {
                    kolorTyp(dgvOptyk, "pT", zlecKolorTypPodDT);
                }
                
                if (Properties.Settings.Default.filtryKolorPoTerminie)
                {
                    kolorTermin(dgvOptyk);
                }

            }
        }

        /// <summary>
        /// Delegates to the delete action.
        /// </summary>
        private void ribbonButton6_Click(object sender, EventArgs e)
        {
            ribbonButton77_Click(null, null);
        }

        /// <summary>
        /// Deletes the current order after checks for reserved stock, an issued invoice and the
        /// delete permission, in that order. Any exception in these checks, such as no current row,
        /// shows the "select an order" tooltip and stops.
        /// </summary>
        private void ribbonButton77_Click(object sender, EventArgs e)
        {

            try
            {

                if (zlecenieClass.czyRezerwacja(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    toolTip11.ToolTipTitle = "Uwaga";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nPrzed usunięciem odrezeruj towar ze zlecenia", label37, 50, 50, 3000);
                    return;
                }

                if (zlecenieClass.czyWystawionoFV(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    toolTip11.ToolTipTitle = "Uwaga";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nWystawiono już dokument", label37, 50, 50, 3000);
                    return;
                }

                if (!uprawnieniaOdczt("91200003"))
                {
                    toolTip11.ToolTipTitle = "Uwaga";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("Brak uprawnień do usuwania zlecenia.", label37, 50, 50, 3000);
                    return;
                }
            }
            catch
            {
                toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label37, 50, 50, 3000);
                return;
            }

            // The confirmation defaults to No.
            DialogResult result1 = MessageBox.Show("Usunąć zlecenie: " + dgvOptyk.CurrentRow.Cells["Numer"].Value.ToString() + "?", "Usuń zlecenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (result1 == DialogResult.Yes)
            {
                // Deletion is skipped silently when the order is open for editing.
                if (!zlecenieClass.czyEdytowanyDokumentZlecenie(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    System.Data.SqlClient.SqlConnection sqlConnection1 = new System.Data.SqlClient.SqlConnection(ZrobTestConnString());

                    sqlConnection1.Open();

                    try
                    {
                        // One batch removes the order row and its work-time entries of document
                        // type 1 with position types 1 and 2. Errors are swallowed, and the grid
                        // is refreshed either way.
                        string sqlx = "delete from zenvodor_wyp_SerZlecenia where zl_id=@zl_id";
                        sqlx += " delete from [zenvodor_wyp_MenCzasAkord] where ak_dokTyp=1 and ak_dokPozTyp in (1,2) and ak_dokId=@zl_id ";
                        SqlCommand cmd = new SqlCommand(sqlx, sqlConnection1);
                        cmd.Parameters.AddWithValue("@zl_id", dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
                        cmd.ExecuteNonQuery();
                    }
                    catch
                    {

                    }
                    sqlConnection1.Close();
                    // Refreshing with "0" selects the first row, since the deleted order is gone.
                    TabelaOptykZlecenia("0");
                }
            }
        }


        /// <summary>
        /// Prints the client copy of the current order, always with the "Zlecenie optyk - klient"
        /// print type.
        /// </summary>
        private void ribbonButton78_Click(object sender, EventArgs e)
        {

            if (!uprawnieniaOdczt("91200004"))
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {

                Drukuj drukuj = new Drukuj();
                drukuj.rodzajWydruku = "Zlecenie optyk - klient";

                try
                {
                    drukuj.id = dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString();
                    // The id must parse as a number above 0. A non-numeric id throws and shows the
                    // same tooltip as an id of 0 or less.
                    if (Convert.ToInt64(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString()) > 0)
                    {
                        drukuj.ShowDialog();
                        try
                        {
                            // The details pane is reloaded after the print dialog closes.
                            szczegolyZleceniaOptyk(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
                        }
                        catch { }
                    }
                    else
                    {
                        toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                        toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                        toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label37, 50, 50, 3000);
                    }
                }
                catch
                {
                    toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label37, 50, 50, 3000);
                }
            }
        }

        /// <summary>
        /// Same flow for the production copy.
        /// </summary>
        private void ribbonButton79_Click(object sender, EventArgs e)
        {

            if (!uprawnieniaOdczt("91200005"))
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                Drukuj drukuj = new Drukuj();
                drukuj.rodzajWydruku = "Zlecenie optyk - produkcja";
                try
                {
                    drukuj.id = dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString();
                    if (Convert.ToInt64(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString()) > 0)
                    {
                        drukuj.ShowDialog();
                        try
                        {
                            szczegolyZleceniaOptyk(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
                        }
                        catch { }
                    }
                    else
                    {
                        toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                        toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                        toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label37, 50, 50, 3000);
                    }
                }
                catch
                {
                    toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label37, 50, 50, 3000);
                }
            }
        }

        /// <summary>
        /// Opens the customer list in "klient" mode; no refresh follows.
        /// </summary>
        private void ribbonButton80_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91200006"))
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                kontrahenci f = new kontrahenci();
                f.tryb = "klient";
                f.ShowDialog();
            }
        }

        private void ribbonButton81_Click(object sender, EventArgs e)
        {

            if (!uprawnieniaOdczt("91200007"))
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                // The goods window opens at the saved size in "towary" mode.
                Towary f = new Towary();
                f.Size = Properties.Settings.Default.OknoTowary;
                f.tryb = "towary";
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the service calendar. The current order id is remembered first ("0" when there is
        /// none), and after the dialog closes the list is refreshed with that order reselected.
        /// </summary>
        private void ribbonButton82_Click(object sender, EventArgs e)
        {

            if (!uprawnieniaOdczt("91200009"))
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                string dokumentWybrany = "";
                try
                {
                    dokumentWybrany = dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString();
                }
                catch
                {
                    dokumentWybrany = "0";
                }
                KalendarzSerwis f = new KalendarzSerwis();
                f.ShowDialog();
                TabelaOptykZlecenia(dokumentWybrany);
            }
        }
    }
}
