/*
 * Fills the left-hand column of the service screen when the user picks an entry in the
 * cbLewaSerwis combo box. The result is either a web page in wbLewaSerwis inside panelLewaSerwis1,
 * or a one-column list in dgvSerwisGtLewa2 inside panelLewaSerwis2. Each combo entry maps to one
 * branch that builds a query and loads it in one of two ways: through dgvWyliczLewaSerwis for the
 * SQL Server tables, or through a MySqlDataAdapter for the online visit and message tables. Each
 * list branch then formats the grid so its first column shows multi-line text and key columns stay
 * hidden. The branches share the application settings (program, purpose, NIP, user) and the branch
 * prefix typed in tZlecOddzial. After the chosen branch runs, edition and subscription rules may
 * clear the grid again, and any exception ends the handler silently.
 */
using System;
using System.Data;
using System.Linq;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using System.Net.Mail;
using MySql.Data.MySqlClient;
using System.Net.Mime;
using System.Security.Cryptography;
using System.Threading;
using Microsoft.Win32;
using System.Data.Sql;



namespace Program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs on every selection change. The chosen text is stored in lewaSerwisWybrane before
        /// any guard, so it is updated even while the form is loading or another program is active.
        /// </summary>
        private void cbLewaSerwis_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Empty combo text leaves lewaSerwisWybrane at its previous value, so clearing the box
            // does not lose the last real choice.
            if (cbLewaSerwis.Text != "")
            {
                lewaSerwisWybrane = cbLewaSerwis.Text;
            }

            // One outer try covers all branches. A failed query, a failed connection or a column
            // name missing from a result ends the handler with no message, leaving the panels in
            // whatever state was reached.
            try
            {

                // While wczytuje is set nothing is loaded or shown; only the remembered choice
                // above has been stored.
                if (wczytuje) { return; }
                // The column is filled only when the programWybrany setting is SerwisGT; for any
                // other value the panels are left untouched.
                if (Properties.Settings.Default.programWybrany != "SerwisGT") { return; }
                // Both panels are hidden first and each branch shows the one it needs. A choice
                // that matches no branch, or the home page without internet, therefore leaves the
                // column empty. The print button is shown by default and hidden only for the home
                // page.
                panelLewaSerwis1.Visible = false;
                panelLewaSerwis2.Visible = false;
                minSerwisLewoDrukuj.Visible = true;
                // The current row index is read before the grid is cleared so it can be passed to
                // dgvWyliczLewaSerwis. With no current row, CurrentRow is null, the exception is
                // swallowed and the index stays 0.
                int index = 0;
                try { index = dgvSerwisGtLewa2.CurrentRow.Index; }
                catch {; }
                // The home page needs a connection. When czyJestInternet() is false this choice
                // falls through every other test, since its text matches none of them.
                if (cbLewaSerwis.Text == "Strona główna" && czyJestInternet())
                {
                    minSerwisLewoDrukuj.Visible = false;
                    // Dock Fill makes the browser panel take the whole column.
                    panelLewaSerwis1.Dock = DockStyle.Fill;
                    panelLewaSerwis1.Visible = true;

                    // When the browser already holds a document, the page is not requested again
                    // and the handler ends here. If Document is null, ToString throws, the catch
                    // swallows it and the page is loaded below.
                    try { if (wbLewaSerwis.Document.ToString() != "") { return; } }
                    catch {; }
                    // jeżeli jest strona dla zakładu to ok inaczej dalej samochody lub urzadzenia
                    {
                        try
                        {
                            // A HEAD request checks, without downloading it, whether a home page
                            // named after the SubiektNIP setting exists. The 1500 ms timeout
                            // limits how long the UI thread waits, and Proxy null skips proxy
                            // detection. GetResponse throws on an error status such as 404 or on
                            // timeout, which sends control to the fallback below.
                            WebRequest request = WebRequest.Create("http://strona.example/!ustawienia/multiprogram/stronaglowna/" + Properties.Settings.Default.SubiektNIP + ".html");
                            request.Timeout = 1500;
                            request.Proxy = null;
                            request.Method = "HEAD";
                            HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                            // Navigate is reached only when the HEAD request succeeded, so the
                            // page loaded is the one just confirmed.
                            wbLewaSerwis.Navigate("http://strona.example/!ustawienia/multiprogram/stronaglowna/" + Properties.Settings.Default.SubiektNIP + ".html");
                        }
                        catch
                        {


                            // The fallback is a shared page chosen by the
                            // programWybranyPrzeznaczenie setting. For any value other than the
                            // two tested, nothing is loaded and the browser panel stays blank.
                            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                            {
                                wbLewaSerwis.Navigate("http://strona.example/!ustawienia/multiprogram/stronaglowna/1111111111s.html");
                            }
                            else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                            {
                                wbLewaSerwis.Navigate("http://strona.example/!ustawienia/multiprogram/stronaglowna/1111111111u.html");
                            }

                        }

                    }
                }


                else if (cbLewaSerwis.Text == "Zlecenia Otwarte")
                {
                    // Each list branch starts the same way: show the grid panel filling the
                    // column, unbind the previous data, and set a row height large enough for the
                    // number of text lines the query packs into one cell. Here 80 pixels fits four
                    // lines.
                    panelLewaSerwis2.Dock = DockStyle.Fill;
                    panelLewaSerwis2.Visible = true;
                    dgvSerwisGtLewa2.DataSource = null;
                    dgvSerwisGtLewa2.RowTemplate.Height = 80;
                    dgvSerwisGtLewa2.RowHeadersVisible = false;
                    string select = "";
                    // The first column is one text cell of four CR LF separated lines. They are
                    // opening and closing dates in style 102 (yyyy.mm.dd) joined by a slash, the
                    // full order number with the customer name, the phone, and vehicle make and
                    // model. isnull turns a vehicle missing from the left join into Brak. The
                    // other parts are not wrapped, so with SQL Server's default null handling a
                    // NULL name or phone empties the whole cell. zl_id is returned as the second
                    // column, and status symbol O selects this list.
                    select += "select CONVERT(VARCHAR(10), zl_dataOtwarcia, 102)+'/'+CONVERT(VARCHAR(10), zl_dataZamkniecia, 102) + CHAR(13)+CHAR(10) +zl_nrpelny+' '+zl_kontrahentNazwa+ CHAR(13)+CHAR(10) +'Tel.: '+zl_telefon + CHAR(13)+CHAR(10) + isnull(poj_marka+' '+poj_model,'Brak') [Otwarte],zl_id from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id  left join zenvodor_wyp_pojazdy on zl_pojid=poj_id where zlecs_symbol in('O') " +
                        "and zl_przeznaczenie='" + Properties.Settings.Default.programWybranyPrzeznaczenie + "' and zl_program='" + Properties.Settings.Default.programWybrany + "' and zl_nrroz like '" + tZlecOddzial.Text.Trim().Replace("'", "''") + "%' " +
                        "order by zl_dataOtwarcia desc, zl_dataZamkniecia desc,zl_rok desc,zl_nr desc";




                    // dgvWyliczLewaSerwis receives the query, the saved row index and the grid. If
                    // it throws with the saved index, the call is repeated with 0, and a second
                    // failure goes to the outer catch.
                    try { dgvWyliczLewaSerwis(select, index, dgvSerwisGtLewa2); } catch { dgvWyliczLewaSerwis(select, 0, dgvSerwisGtLewa2); }
                    // Wrapping lets the CR LF separators in the text appear as separate lines
                    // within the tall rows.
                    dgvSerwisGtLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    // The text column takes the grid width minus 20 pixels; for example, a
                    // 300-pixel grid gives a 280-pixel column.
                    dgvSerwisGtLewa2.Columns[0].Width = dgvSerwisGtLewa2.Width - 20;
                    // The row count is appended to the header that came from the query alias; for
                    // example, 12 rows give Otwarte (12).
                    dgvSerwisGtLewa2.Columns[0].HeaderText += " (" + dgvSerwisGtLewa2.Rows.Count.ToString( )+ ")";
                    // zl_id stays in each row but is hidden from view.
                    dgvSerwisGtLewa2.Columns[1].Visible = false;

                }
                else if (cbLewaSerwis.Text == "Zlecenia Otwarte na serwisie")
                {
                    panelLewaSerwis2.Dock = DockStyle.Fill;
                    panelLewaSerwis2.Visible = true;
                    dgvSerwisGtLewa2.DataSource = null;
                    dgvSerwisGtLewa2.RowTemplate.Height = 80;
                    dgvSerwisGtLewa2.RowHeadersVisible = false;
                    string select = "";
                    // Same text as the plain open list but with status O-S. Rows are limited to
                    // the current purpose and program settings. zl_nrroz must start with the
                    // trimmed tZlecOddzial text, with apostrophes doubled to keep the SQL literal
                    // closed. For example, ' A1 ' becomes like 'A1%', which matches A1 and A12,
                    // while an empty box matches every non-NULL number.
                    select += "select CONVERT(VARCHAR(10), zl_dataOtwarcia, 102)+'/'+CONVERT(VARCHAR(10), zl_dataZamkniecia, 102) + CHAR(13)+CHAR(10) +zl_nrpelny+' '+zl_kontrahentNazwa+ CHAR(13)+CHAR(10) +'Tel.: '+zl_telefon + CHAR(13)+CHAR(10) + isnull(poj_marka+' '+poj_model,'Brak') [Otwarte na serwisie],zl_id from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id  left join zenvodor_wyp_pojazdy on zl_pojid=poj_id where zlecs_symbol in('O-S') " +
                        "and zl_przeznaczenie='" + Properties.Settings.Default.programWybranyPrzeznaczenie + "' and zl_program='" + Properties.Settings.Default.programWybrany + "' and zl_nrroz like '" + tZlecOddzial.Text.Trim().Replace("'", "''") + "%' " +
                        "order by zl_dataOtwarcia desc, zl_dataZamkniecia desc,zl_rok desc,zl_nr desc";
                    // Loading and formatting are the same as for the plain open list; only the
                    // status symbol and the header alias differ.
                    try { dgvWyliczLewaSerwis(select, index, dgvSerwisGtLewa2); } catch { dgvWyliczLewaSerwis(select, 0, dgvSerwisGtLewa2); }
                    dgvSerwisGtLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgvSerwisGtLewa2.Columns[0].Width = dgvSerwisGtLewa2.Width - 20;
                    dgvSerwisGtLewa2.Columns[0].HeaderText += " (" + dgvSerwisGtLewa2.Rows.Count.ToString( )+ ")";
                    dgvSerwisGtLewa2.Columns[1].Visible = false;
                }
                else if (cbLewaSerwis.Text == "Zlecenia Otwarte Priorytet")
                 {
                     panelLewaSerwis2.Dock = DockStyle.Fill;
                     panelLewaSerwis2.Visible = true;
                     dgvSerwisGtLewa2.DataSource = null;
                     dgvSerwisGtLewa2.RowTemplate.Height = 80;
                     dgvSerwisGtLewa2.RowHeadersVisible = false;
                     string select = "";
                     // Priority list: status O-P, otherwise the same query as the plain open list.
                     select += "select CONVERT(VARCHAR(10), zl_dataOtwarcia, 102)+'/'+CONVERT(VARCHAR(10), zl_dataZamkniecia, 102) + CHAR(13)+CHAR(10) +zl_nrpelny+' '+zl_kontrahentNazwa+ CHAR(13)+CHAR(10) +'Tel.: '+zl_telefon + CHAR(13)+CHAR(10) + isnull(poj_marka+' '+poj_model,'Brak') [Otwarte priorytet],zl_id from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id  left join zenvodor_wyp_pojazdy on zl_pojid=poj_id where zlecs_symbol in('O-P') " +
                         "and zl_przeznaczenie='" + Properties.Settings.Default.programWybranyPrzeznaczenie + "' and zl_program='" + Properties.Settings.Default.programWybrany + "' and zl_nrroz like '" + tZlecOddzial.Text.Trim().Replace("'", "''") + "%' " +
                         "order by zl_dataOtwarcia desc, zl_dataZamkniecia desc,zl_rok desc,zl_nr desc";
                     try { dgvWyliczLewaSerwis(select, index, dgvSerwisGtLewa2); } catch { dgvWyliczLewaSerwis(select, 0, dgvSerwisGtLewa2); }
                     dgvSerwisGtLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                     dgvSerwisGtLewa2.Columns[0].Width = dgvSerwisGtLewa2.Width - 20;
                     dgvSerwisGtLewa2.Columns[0].HeaderText += " (" + dgvSerwisGtLewa2.Rows.Count.ToString() + ")";
                     dgvSerwisGtLewa2.Columns[1].Visible = false;
                 }
                else if (cbLewaSerwis.Text == "Zlecenia Otwarte PO TERMINIE")
                 {
                     panelLewaSerwis2.Dock = DockStyle.Fill;
                     panelLewaSerwis2.Visible = true;
                     dgvSerwisGtLewa2.DataSource = null;
                     dgvSerwisGtLewa2.RowTemplate.Height = 80;
                     dgvSerwisGtLewa2.RowHeadersVisible = false;
                     string select = "";
                     // Combines the three open symbols O, O-S and O-P and keeps only orders whose
                     // closing date is before today. CONVERT(date, getdate()) drops the time, so
                     // an order due today is not yet listed.
                     select += "select CONVERT(VARCHAR(10), zl_dataOtwarcia, 102)+'/'+CONVERT(VARCHAR(10), zl_dataZamkniecia, 102) + CHAR(13)+CHAR(10) +zl_nrpelny+' '+zl_kontrahentNazwa+ CHAR(13)+CHAR(10) +'Tel.: '+zl_telefon + CHAR(13)+CHAR(10) + isnull(poj_marka+' '+poj_model,'Brak') [Otwarte PO TERMINIE],zl_id from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id  left join zenvodor_wyp_pojazdy on zl_pojid=poj_id where zlecs_symbol in('O','O-S','O-P') " +
                         "and zl_przeznaczenie='" + Properties.Settings.Default.programWybranyPrzeznaczenie + "' and zl_program='" + Properties.Settings.Default.programWybrany + "' and zl_nrroz like '" + tZlecOddzial.Text.Trim().Replace("'", "''") + "%' " +
                         " and zl_dataZamkniecia < CONVERT(date, getdate()) order by zl_dataOtwarcia desc, zl_dataZamkniecia desc,zl_rok desc,zl_nr desc";
                     try { dgvWyliczLewaSerwis(select, index, dgvSerwisGtLewa2); } catch { dgvWyliczLewaSerwis(select, 0, dgvSerwisGtLewa2); }
                     dgvSerwisGtLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                     dgvSerwisGtLewa2.Columns[0].Width = dgvSerwisGtLewa2.Width - 20;
                     dgvSerwisGtLewa2.Columns[0].HeaderText += " (" + dgvSerwisGtLewa2.Rows.Count.ToString() + ")";
                     dgvSerwisGtLewa2.Columns[1].Visible = false;
                 }
                else if (cbLewaSerwis.Text == "Zlecenia Otwarte oczekują na części")
                 {
                     panelLewaSerwis2.Dock = DockStyle.Fill;
                     panelLewaSerwis2.Visible = true;
                     dgvSerwisGtLewa2.DataSource = null;
                     dgvSerwisGtLewa2.RowTemplate.Height = 80;
                     dgvSerwisGtLewa2.RowHeadersVisible = false;
                     string select = "";
                     // Open orders here are matched by a status name starting with otwarte rather
                     // than by symbol. The extra left join to the subtype table keeps only subtype
                     // OC, and because the WHERE tests zlecrp_symbol, orders without a subtype
                     // drop out despite the left join. The header alias is the same as for the
                     // on-site list.
                     select += "select CONVERT(VARCHAR(10), zl_dataOtwarcia, 102)+'/'+CONVERT(VARCHAR(10), zl_dataZamkniecia, 102) + CHAR(13)+CHAR(10) +zl_nrpelny+' '+zl_kontrahentNazwa+ CHAR(13)+CHAR(10) +'Tel.: '+zl_telefon + CHAR(13)+CHAR(10) + isnull(poj_marka+' '+poj_model,'Brak') [Otwarte na serwisie],zl_id from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id  left join zenvodor_wyp_pojazdy on zl_pojid=poj_id left join zenvodor_wyp__sl_zlecRodzajPod on zlecrp_id = zl_podtyp where zlecs_nazwa like 'otwarte%' and zlecrp_symbol = 'OC' " +
                         "and zl_przeznaczenie='" + Properties.Settings.Default.programWybranyPrzeznaczenie + "' and zl_program='" + Properties.Settings.Default.programWybrany + "' and zl_nrroz like '" + tZlecOddzial.Text.Trim().Replace("'", "''") + "%' " +
                         "order by zl_dataOtwarcia desc, zl_dataZamkniecia desc,zl_rok desc,zl_nr desc";
                     try { dgvWyliczLewaSerwis(select, index, dgvSerwisGtLewa2); } catch { dgvWyliczLewaSerwis(select, 0, dgvSerwisGtLewa2); }
                     dgvSerwisGtLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                     dgvSerwisGtLewa2.Columns[0].Width = dgvSerwisGtLewa2.Width - 20;
                     dgvSerwisGtLewa2.Columns[0].HeaderText += " (" + dgvSerwisGtLewa2.Rows.Count.ToString() + ")";
                     dgvSerwisGtLewa2.Columns[1].Visible = false;
                 }
                else if (cbLewaSerwis.Text == "Zlecenia Zawieszone oczekują na części")
                 {
                     panelLewaSerwis2.Dock = DockStyle.Fill;
                     panelLewaSerwis2.Visible = true;
                     dgvSerwisGtLewa2.DataSource = null;
                     dgvSerwisGtLewa2.RowTemplate.Height = 80;
                     dgvSerwisGtLewa2.RowHeadersVisible = false;
                     string select = "";
                     // Same as the previous list, except that status symbol Z replaces the
                     // open-name test.
                     select += "select CONVERT(VARCHAR(10), zl_dataOtwarcia, 102)+'/'+CONVERT(VARCHAR(10), zl_dataZamkniecia, 102) + CHAR(13)+CHAR(10) +zl_nrpelny+' '+zl_kontrahentNazwa+ CHAR(13)+CHAR(10) +'Tel.: '+zl_telefon + CHAR(13)+CHAR(10) + isnull(poj_marka+' '+poj_model,'Brak') [Otwarte na serwisie],zl_id from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id  left join zenvodor_wyp_pojazdy on zl_pojid=poj_id left join zenvodor_wyp__sl_zlecRodzajPod on zlecrp_id = zl_podtyp  where zlecs_symbol ='Z' and zlecrp_symbol = 'OC' " +
                         "and zl_przeznaczenie='" + Properties.Settings.Default.programWybranyPrzeznaczenie + "' and zl_program='" + Properties.Settings.Default.programWybrany + "' and zl_nrroz like '" + tZlecOddzial.Text.Trim().Replace("'", "''") + "%' " +
                         "order by zl_dataOtwarcia desc, zl_dataZamkniecia desc,zl_rok desc,zl_nr desc";
                     try { dgvWyliczLewaSerwis(select, index, dgvSerwisGtLewa2); } catch { dgvWyliczLewaSerwis(select, 0, dgvSerwisGtLewa2); }
                     dgvSerwisGtLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                     dgvSerwisGtLewa2.Columns[0].Width = dgvSerwisGtLewa2.Width - 20;
                     dgvSerwisGtLewa2.Columns[0].HeaderText += " (" + dgvSerwisGtLewa2.Rows.Count.ToString() + ")";
                     dgvSerwisGtLewa2.Columns[1].Visible = false;
                 }
                else if (cbLewaSerwis.Text == "Zlecenia WYKONANE - bez dokumentu")
                 {
                     panelLewaSerwis2.Dock = DockStyle.Fill;
                     panelLewaSerwis2.Visible = true;
                     dgvSerwisGtLewa2.DataSource = null;
                     // 95 pixels instead of 80, because this query adds a fifth line with the
                     // order total.
                     dgvSerwisGtLewa2.RowTemplate.Height = 95;
                     dgvSerwisGtLewa2.RowHeadersVisible = false;
                     string select = "";


                     // Status W together with an empty zl_dokid selects finished orders that have
                     // no document. The fifth line adds the goods value and the services value
                     // arithmetically, so a NULL in either one empties the whole cell.
                     select += "select CONVERT(VARCHAR(10), zl_dataOtwarcia, 102)+'/'+CONVERT(VARCHAR(10), zl_dataZamkniecia, 102) + CHAR(13)+CHAR(10) +zl_nrpelny+' '+zl_kontrahentNazwa+ CHAR(13)+CHAR(10) +'Tel.: '+zl_telefon + CHAR(13)+CHAR(10) + isnull(poj_marka+' '+poj_model,'Brak') + CHAR(13)+CHAR(10) +' suma: '+convert(varchar(30), (zl_wartoscTowaryB+zl_wartoscUslugiB), 1)  [Zlecenia WYKONANE],zl_id from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id  left join zenvodor_wyp_pojazdy on zl_pojid=poj_id left join zenvodor_wyp__sl_zlecRodzajPod on zlecrp_id = zl_podtyp  where zlecs_symbol ='W' and zl_dokid ='' " +
                                              "and zl_przeznaczenie='" + Properties.Settings.Default.programWybranyPrzeznaczenie + "' and zl_program='" + Properties.Settings.Default.programWybrany + "' and zl_nrroz like '" + tZlecOddzial.Text.Trim().Replace("'", "''") + "%' " +
                                              "order by zl_dataOtwarcia desc, zl_dataZamkniecia desc,zl_rok desc,zl_nr desc";
                     try { dgvWyliczLewaSerwis(select, index, dgvSerwisGtLewa2); } catch { dgvWyliczLewaSerwis(select, 0, dgvSerwisGtLewa2); }
                     dgvSerwisGtLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                     dgvSerwisGtLewa2.Columns[0].Width = dgvSerwisGtLewa2.Width - 20;
                     dgvSerwisGtLewa2.Columns[0].HeaderText += " (" + dgvSerwisGtLewa2.Rows.Count.ToString() + ")";
                     dgvSerwisGtLewa2.Columns[1].Visible = false;
                 }
                else if (cbLewaSerwis.Text == "Przypisane zlecenia - Otwarte")
                 {
                     panelLewaSerwis2.Dock = DockStyle.Fill;
                     panelLewaSerwis2.Visible = true;
                     dgvSerwisGtLewa2.DataSource = null;
                     // 40 pixels fit the two lines of this summary: the mechanic name, then the
                     // three counts.
                     dgvSerwisGtLewa2.RowTemplate.Height = 40;
                     string select = "";


                     // The outer select puts the name above the counts per status. For example, a
                     // mechanic with 3 orders in O, none in O-P and 1 in O-S shows O:3; O-P:0;
                     // O-S:1 on the second line. The name is also returned alone as the second
                     // column, which is hidden.
                     select += "select  Prowadzący+ CHAR(13)+CHAR(10) +' O:'+convert(varchar(30), O, 1)+'; O-P:'+convert(varchar(30), [O-P], 1)+'; O-S:'+convert(varchar(30), [o-s], 1)+'' [Przypisane zlecenia - Otwarte] ,Prowadzący from ";
                     // The inner query makes one row per zl_mechanik found among orders of this
                     // purpose, program and branch.
                     select += " ( select zl_mechanik Prowadzący";
                     // Each count is a correlated subquery tied to the outer row through
                     // nagl.zl_mechanik. Unlike the other lists, the branch filter here uses =
                     // instead of like, so zl_nrroz must equal the tZlecOddzial text exactly and
                     // an empty box matches only empty numbers.
                     select += " , [O]= (select COUNT( zl_id) from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id where zlecs_symbol ='o' and  zl_mechanik=nagl.zl_mechanik and zl_przeznaczenie='" + Properties.Settings.Default.programWybranyPrzeznaczenie + "' and zl_program = '" + Properties.Settings.Default.programWybrany + "'and zl_nrroz = '" + tZlecOddzial.Text.Trim( ).Replace("'", "''")+ "'  )";
                     select += " , [O-S] = (select COUNT( zl_id) from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id where zlecs_symbol = 'o-s'  and  zl_mechanik=nagl.zl_mechanik and zl_przeznaczenie='" + Properties.Settings.Default.programWybranyPrzeznaczenie + "' and zl_program = '" + Properties.Settings.Default.programWybrany + "'and zl_nrroz = '" + tZlecOddzial.Text.Trim( ).Replace("'", "''")+ "'  )";
                     select += " , [O-P] = (select COUNT( zl_id) from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id where zlecs_symbol ='o-p' and  zl_mechanik=nagl.zl_mechanik and zl_przeznaczenie='" + Properties.Settings.Default.programWybranyPrzeznaczenie + "' and zl_program = '" + Properties.Settings.Default.programWybrany + "'and zl_nrroz = '" + tZlecOddzial.Text.Trim( ).Replace("'", "''")+ "'  )";
                     // The result is joined to the mechanic dictionary on the text surname plus
                     // space plus first name. A mechanic with no dictionary match has a NULL
                     // rezm_del, which isnull turns into 0, so such a mechanic stays. Mechanics
                     // marked as deleted are removed, and those whose three counts add up to 0 are
                     // left out.
                     select += " from zenvodor_wyp_SerZlecenia nagl where zl_przeznaczenie='" + Properties.Settings.Default.programWybranyPrzeznaczenie + "' and zl_program = '" + Properties.Settings.Default.programWybrany + "'  and zl_nrroz = '" + tZlecOddzial.Text.Trim().Replace("'", "''") + "' group by zl_mechanik ) as wynik left join zenvodor_wyp__sl_mechnik on Prowadzący=rezm_nazwisko+' '+rezm_imie where isnull(rezm_del,0)=0 and O+[O-P]+[o-s]>0  order by Prowadzący ";
                     dgvSerwisGtLewa2.RowHeadersVisible = false;
                     try { dgvWyliczLewaSerwis(select, index, dgvSerwisGtLewa2); } catch { dgvWyliczLewaSerwis(select, 0, dgvSerwisGtLewa2); }
                     dgvSerwisGtLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                     dgvSerwisGtLewa2.Columns[0].Width = dgvSerwisGtLewa2.Width - 20;
                     dgvSerwisGtLewa2.Columns[0].HeaderText += " (" + dgvSerwisGtLewa2.Rows.Count.ToString() + ")";
                     dgvSerwisGtLewa2.Columns[1].Visible = false;
                 }
                else if (cbLewaSerwis.Text == "Terminarz wizyty 7 dni")
                 {
                     panelLewaSerwis2.Dock = DockStyle.Fill;
                     panelLewaSerwis2.Visible = true;
                     dgvSerwisGtLewa2.DataSource = null;
                     // 90 pixels for six text lines per visit.
                     dgvSerwisGtLewa2.RowTemplate.Height = 90;
                     string select = "";
                     // The calendar field zlk_start is handled as text. Its first eight characters
                     // are compared with today and today plus seven in style 112 (yyyymmdd), both
                     // ends included, and its last four characters give hour and minute; for
                     // example, an ending of 1430 shows 14:30. zlk_stop is handled the same way.
                     // The inner join to stations drops entries without a station, and the branch
                     // prefix applies to the station's branch. Missing ids become 0 for the entry
                     // and -1 for the order, the latter marking a visit with no linked order.
                     select += "select CONVERT(VARCHAR(10), CONVERT(datetime, left(zlk_start,8), 103), 102) +'/'+ LEFT( RIGHT(zlk_start,4),2)+':'+RIGHT(zlk_start,2)+' | '+CONVERT(VARCHAR(10), CONVERT(datetime, left(zlk_stop,8), 103), 102) +'/'+ LEFT( RIGHT(zlk_stop,4),2)+':'+RIGHT(zlk_stop,2) + CHAR(13)+CHAR(10) +zls_nazwa+ CHAR(13)+CHAR(10) +isnull( poj_nrrej+' '+poj_marka+' '+poj_model,'Brak') + CHAR(13)+CHAR(10) +zlk_kontrahentNazwa + CHAR(13)+CHAR(10) + 'Tel.:'+zlk_tel + CHAR(13)+CHAR(10) + isnull(zl_nrpelny,'Brak zlecenia') +' '+isnull(zlecs_nazwa,'') [Terminarz wizyty 7 dni],isnull(zlk_id,'0') zlk_id,isnull(zl_id,'-1') zl_id from zenvodor_wyp_SerKalendarz left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id inner join zenvodor_wyp_SerStanowiska on zlk_stanowisko=zls_id left join zenvodor_wyp_SerZlecenia on zlk_zlid=zl_id left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id  where left(zlk_start,8) between CONVERT(VARCHAR(10), GETDATE(), 112)  and  CONVERT(VARCHAR(10), GETDATE()+7, 112)  and zlk_przeznaczenie = '" + Properties.Settings.Default.programWybranyPrzeznaczenie + "' and zls_oddzial like '" + tZlecOddzial.Text.Trim().Replace("'", "''") + "%' " +
                         "order by zlk_start,zls_nazwa";
                     dgvSerwisGtLewa2.RowHeadersVisible = false;
                     try { dgvWyliczLewaSerwis(select, index, dgvSerwisGtLewa2); } catch { dgvWyliczLewaSerwis(select, 0, dgvSerwisGtLewa2); }
                     dgvSerwisGtLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                     dgvSerwisGtLewa2.Columns[0].Width = dgvSerwisGtLewa2.Width - 20;
                     dgvSerwisGtLewa2.Columns[0].HeaderText += " (" + dgvSerwisGtLewa2.Rows.Count.ToString() + ")";
                     dgvSerwisGtLewa2.Columns[1].Visible = false; // zlk_id
                     // The order id column is hidden as well, so only the text column is visible.
                     dgvSerwisGtLewa2.Columns[2].Visible = false;
                 }
                else if (cbLewaSerwis.Text == "Kolejne wizyty na 10 dni - Plan")
                 {
                     panelLewaSerwis2.Dock = DockStyle.Fill;
                     panelLewaSerwis2.Visible = true;
                     dgvSerwisGtLewa2.DataSource = null;
                     dgvSerwisGtLewa2.RowTemplate.Height = 90;
                     dgvSerwisGtLewa2.RowHeadersVisible = false;
                     // Planned follow-up visits come from two date and text pairs on each order.
                     // This half takes pair 1 and the union below takes pair 2, so one order can
                     // appear twice. Dates run from tomorrow through ten days ahead and entries
                     // with empty text are skipped. Only the branch prefix filters here; there is
                     // no purpose or program test.
                     string select = "select CONVERT(VARCHAR(10), zl_kolejna1data, 102) + CHAR(13)+CHAR(10) + isnull(poj_nrrej+' '+poj_marka+' '+poj_model,'Brak') + CHAR(13)+CHAR(10) + zl_kolejna1tresc  + CHAR(13)+CHAR(10) + zl_kontrahentNazwa + CHAR(13)+CHAR(10) +'Tel.: ' +zl_telefon [Kolejne wizyty na 10 dni - Plan] ,zl_id from zenvodor_wyp_SerZlecenia left join zenvodor_wyp_pojazdy on zl_pojid=poj_id where zl_kolejna1data between CONVERT(VARCHAR(10), GETDATE()+1, 112)  and  CONVERT(VARCHAR(10), GETDATE()+10, 112) and zl_kolejna1tresc<>'' and zl_nrroz like '" + tZlecOddzial.Text.Trim().Replace("'", "''") + "%' ";
                     select += "union all select CONVERT(VARCHAR(10), zl_kolejna2data, 102) + CHAR(13)+CHAR(10) + isnull(poj_nrrej+' '+poj_marka+' '+poj_model,'Brak') + CHAR(13)+CHAR(10) + zl_kolejna2tresc  + CHAR(13)+CHAR(10) + zl_kontrahentNazwa + CHAR(13)+CHAR(10) + 'Tel.: '+zl_telefon [Kolejne wizyty na 10 dni - Plan] ,zl_id from zenvodor_wyp_SerZlecenia left join zenvodor_wyp_pojazdy on zl_pojid=poj_id where zl_kolejna2data between CONVERT(VARCHAR(10), GETDATE()+1, 112)  and  CONVERT(VARCHAR(10), GETDATE()+10, 112) and zl_kolejna2tresc<>'' and zl_nrroz like '" + tZlecOddzial.Text.Trim().Replace("'", "''") + "%' ";
                     // Ordering by the display text sorts by date, because each cell starts with a
                     // yyyy.mm.dd date, and that text sorts in calendar order.
                     select += "order by [Kolejne wizyty na 10 dni - Plan]";
                     try { dgvWyliczLewaSerwis(select, index, dgvSerwisGtLewa2); } catch { dgvWyliczLewaSerwis(select, 0, dgvSerwisGtLewa2); }
                     dgvSerwisGtLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                     dgvSerwisGtLewa2.Columns[0].Width = dgvSerwisGtLewa2.Width - 20;
                     dgvSerwisGtLewa2.Columns[0].HeaderText += " (" + dgvSerwisGtLewa2.Rows.Count.ToString() + ")";
                     dgvSerwisGtLewa2.Columns[1].Visible = false;
                 }


                else if (cbLewaSerwis.Text == "Wizyty z www - NOWE")
                 {
                     // Web visits come from a remote MySQL database, so without internet the
                     // handler ends at once, before any panel is shown.
                     if (!czyJestInternet()) { return; }
                     panelLewaSerwis2.Dock = DockStyle.Fill;
                     panelLewaSerwis2.Visible = true;
                     dgvSerwisGtLewa2.DataSource = null;
                     dgvSerwisGtLewa2.RowTemplate.Height = 90;
                     dgvSerwisGtLewa2.RowHeadersVisible = false;
                     // Visits are matched on a symbol made of the SubiektNIP setting followed by
                     // ProgramSymbolZlec, passed below as a query parameter.
                     string zlWizLamSymbol = Properties.Settings.Default.SubiektNIP +Properties.Settings.Default.ProgramSymbolZlec;
                     // connectiontimeout 5 limits how long Open waits. If Open fails, control
                     // lands in the outer catch with the grid already cleared.
                     MySqlConnection polaczenie = new MySqlConnection("server=db.example;database=baza1072_serwis_zlecenia;uid=DB_USER;password=DB_PASSWORD; connectiontimeout = 5");
                     polaczenie.Open();
                     // CONCAT builds the display text, using the carriage-return characters from
                     // the C# string as line breaks; in MySQL, CONCAT returns NULL if any argument
                     // is NULL. The raw fields are selected too, so each bound row carries the
                     // full visit data, and they are hidden after binding.
                     string mySqlCom = " select CONCAT( CAST(wi_wData AS char(10)),' / ',CAST(wi_wGodzina AS char(5)),'\r',wi_kNazwa,' \rtel.: ',wi_kTelefon,' \re-mail: ', wi_kEmail,wi_kTelefon,'\r',wi_wNrrej,' ',wi_wmarka,' ',wi_wmodel,'\r',wi_wUsterka ) `Wizyty nowe www`,wi_wid ";
                     mySqlCom += ",`wi_wData`,  `wi_wGodzina`, `wi_wNrrej`,  `wi_wMarka`,  `wi_wModel`,  `wi_wUsterka`,  `wi_kTelefon`,  `wi_kEmail`,  `wi_kNazwa`, `wi_kNip`,  `wi_kKodpocztowy`,  `wi_kMiasto`,  `wi_kUlica`,  `wi_wStatus` ";
                     // wi_wstatus 0 selects new visits, newest first by descending wi_wid.
                     mySqlCom += "from zl_wizyty where wi_wSymbol = @symbol and wi_wstatus=0 order by wi_wid desc  ";
                     MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(mySqlCom, polaczenie);
                     mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@symbol", zlWizLamSymbol);
                     DataTable mySqlzapytanieTabela = new DataTable();
                     // Fill creates one table column per selected field, named by its alias. The
                     // name-based hiding below depends on those names, and a missing name throws
                     // and ends the handler.
                     mySqlDataAdapter.Fill(mySqlzapytanieTabela);
                     polaczenie.Close();
                     dgvSerwisGtLewa2.RowHeadersVisible = false;
                     // The table is bound directly rather than through dgvWyliczLewaSerwis, so the
                     // saved row index is not passed on and no row count is added to the header.
                     dgvSerwisGtLewa2.DataSource = mySqlzapytanieTabela;
                     dgvSerwisGtLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                     dgvSerwisGtLewa2.Columns[0].Width = dgvSerwisGtLewa2.Width - 20;
                     dgvSerwisGtLewa2.Columns["wi_wid"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_wData"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_wGodzina"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_wNrrej"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_wMarka"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_wModel"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_wUsterka"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_kTelefon"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_kEmail"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_kNazwa"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_kNip"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_kKodpocztowy"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_kMiasto"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_kUlica"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_wStatus"].Visible = false;
                 }
                else if (cbLewaSerwis.Text == "Wizyty z www - odczytane")
                 {
                     // Same as the new visits list except for the status value and the header
                     // alias.
                     if (!czyJestInternet()) { return; }
                     panelLewaSerwis2.Dock = DockStyle.Fill;
                     panelLewaSerwis2.Visible = true;
                     dgvSerwisGtLewa2.DataSource = null;
                     dgvSerwisGtLewa2.RowTemplate.Height = 90;
                     dgvSerwisGtLewa2.RowHeadersVisible = false;
                     string zlWizLamSymbol = Properties.Settings.Default.SubiektNIP + Properties.Settings.Default.ProgramSymbolZlec;
                     MySqlConnection polaczenie = new MySqlConnection("server=db.example;database=baza1072_serwis_zlecenia;uid=DB_USER;password=DB_PASSWORD; connectiontimeout = 5");
                     polaczenie.Open();
                     string mySqlCom = " select CONCAT( CAST(wi_wData AS char(10)),' / ',CAST(wi_wGodzina AS char(5)),'\r',wi_kNazwa,' \rtel.: ',wi_kTelefon,' \re-mail: ', wi_kEmail,wi_kTelefon,'\r',wi_wNrrej,' ',wi_wmarka,' ',wi_wmodel,'\r',wi_wUsterka ) `Wizyty odczytane z www`,wi_wid ";
                     mySqlCom += ",`wi_wData`,  `wi_wGodzina`, `wi_wNrrej`,  `wi_wMarka`,  `wi_wModel`,  `wi_wUsterka`,  `wi_kTelefon`,  `wi_kEmail`,  `wi_kNazwa`, `wi_kNip`,  `wi_kKodpocztowy`,  `wi_kMiasto`,  `wi_kUlica`,  `wi_wStatus` ";
                     // wi_wstatus 1 selects visits already marked as read.
                     mySqlCom += "from zl_wizyty where wi_wSymbol = @symbol and wi_wstatus=1 order by wi_wid desc  ";
                     MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(mySqlCom, polaczenie);
                     mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@symbol", zlWizLamSymbol);
                     DataTable mySqlzapytanieTabela = new DataTable();
                     mySqlDataAdapter.Fill(mySqlzapytanieTabela);
                     polaczenie.Close();
                     dgvSerwisGtLewa2.RowHeadersVisible = false;
                     dgvSerwisGtLewa2.DataSource = mySqlzapytanieTabela;
                     dgvSerwisGtLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                     dgvSerwisGtLewa2.Columns[0].Width = dgvSerwisGtLewa2.Width - 20;
                     dgvSerwisGtLewa2.Columns["wi_wid"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_wData"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_wGodzina"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_wNrrej"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_wMarka"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_wModel"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_wUsterka"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_kTelefon"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_kEmail"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_kNazwa"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_kNip"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_kKodpocztowy"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_kMiasto"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_kUlica"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wi_wStatus"].Visible = false;
                 }
                else if (cbLewaSerwis.Text == "Wydruki - wszystkie")
                 {
                     panelLewaSerwis2.Dock = DockStyle.Fill;
                     panelLewaSerwis2.Visible = true;
                     dgvSerwisGtLewa2.DataSource = null;
                     // 50 pixels for two lines: template name and its kind.
                     dgvSerwisGtLewa2.RowTemplate.Height = 50;
                     dgvSerwisGtLewa2.RowHeadersVisible = false;
                     // Lists print templates whose kind starts with Zlecenie serwisowe for the
                     // current purpose. The kind is returned again as column 1 and the id as
                     // column 2, and both are hidden.
                     string select = "select rezw_nazwa + CHAR(13)+CHAR(10) + rezw_rodzaj Wydruki, rezw_rodzaj,rezw_id from zenvodor_wyp__sl_wzorceWydrukow where rezw_rodzaj like 'Zlecenie serwisowe%' and rezw_przeznaczenie = '" + Properties.Settings.Default.programWybranyPrzeznaczenie + "'  ";
                     select += "order by rezw_rodzaj,rezw_nazwa";
                     try { dgvWyliczLewaSerwis(select, index, dgvSerwisGtLewa2); } catch { dgvWyliczLewaSerwis(select, 0, dgvSerwisGtLewa2); }
                     dgvSerwisGtLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                     dgvSerwisGtLewa2.Columns[0].Width = dgvSerwisGtLewa2.Width - 20;
                     dgvSerwisGtLewa2.Columns[0].HeaderText += " (" + dgvSerwisGtLewa2.Rows.Count.ToString() + ")";
                     dgvSerwisGtLewa2.Columns[1].Visible = false;
                     dgvSerwisGtLewa2.Columns[2].Visible = false;
                 }
                else if (cbLewaSerwis.Text == "Wydruki - domyślne")
                 {
                     panelLewaSerwis2.Dock = DockStyle.Fill;
                     panelLewaSerwis2.Visible = true;
                     dgvSerwisGtLewa2.DataSource = null;
                     dgvSerwisGtLewa2.RowTemplate.Height = 50;
                     dgvSerwisGtLewa2.RowHeadersVisible = false;
                     // The added rezw_domyslny=1 test keeps only templates flagged as default.
                     string select = "select rezw_nazwa + CHAR(13)+CHAR(10) + rezw_rodzaj Wydruki, rezw_rodzaj,rezw_id from zenvodor_wyp__sl_wzorceWydrukow where rezw_rodzaj like 'Zlecenie serwisowe%' and rezw_przeznaczenie = '" + Properties.Settings.Default.programWybranyPrzeznaczenie + "' and rezw_domyslny=1  ";
                     select += "order by rezw_rodzaj,rezw_nazwa";
                     try { dgvWyliczLewaSerwis(select, index, dgvSerwisGtLewa2); } catch { dgvWyliczLewaSerwis(select, 0, dgvSerwisGtLewa2); }
                     dgvSerwisGtLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                     dgvSerwisGtLewa2.Columns[0].Width = dgvSerwisGtLewa2.Width - 20;
                     dgvSerwisGtLewa2.Columns[0].HeaderText += " (" + dgvSerwisGtLewa2.Rows.Count.ToString() + ")";
                     dgvSerwisGtLewa2.Columns[1].Visible = false;
                     dgvSerwisGtLewa2.Columns[2].Visible = false;
                 }
                else if (cbLewaSerwis.Text == "Komunikator - nowe wiadomości")
                 {
                     if (!czyJestInternet()) { return; }
                     panelLewaSerwis2.Dock = DockStyle.Fill;
                     panelLewaSerwis2.Visible = true;
                     dgvSerwisGtLewa2.DataSource = null;
                     dgvSerwisGtLewa2.RowTemplate.Height = 90;
                     dgvSerwisGtLewa2.RowHeadersVisible = false;
                     // Messages are filtered by the KomunikatorId setting, falling back to
                     // SubiektNIP when that setting is blank or only spaces.
                     string idKomunikator = Properties.Settings.Default.KomunikatorId;
                     if (Properties.Settings.Default.KomunikatorId.Trim() == "")
                     { idKomunikator = Properties.Settings.Default.SubiektNIP; }
                     MySqlConnection polaczenie = new MySqlConnection("server=db.example;database=baza1072_serwis_zlecenia;uid=DB_USER;password=DB_PASSWORD; connectiontimeout = 5");
                     polaczenie.Open();
                     // Keeps unread messages (wia_odczyt 0) whose recipient field contains the
                     // user's name or the text (Wszyscy), and whose client field equals the chosen
                     // id or the fixed marker value in the query. The display text puts date and
                     // time, sender and subject on three lines, newest first.
                     string mySqlCom = "SELECT CONCAT(wia_data,' ',wia_czas,'\n Od: ', wia_od,'\n Temat: ',wia_temat) Wiadomości,wia_id,wia_temat,wia_tresc,wia_odczyt,wia_do,wia_od FROM `zl_komunikator` where (wia_do like @uzytkownik or wia_do like '%(Wszyscy)%') and (wia_klient=@klient or wia_klient='!valranex!') and wia_odczyt =0 order by wia_data desc, wia_czas desc   ";
                     MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(mySqlCom, polaczenie);
                     // The % signs around the user name turn the like into a contains test, so a
                     // recipient field listing several names still matches.
                     mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@uzytkownik", "%" + Properties.Settings.Default.programUzytkownikNazwiskoImie + "%");
                     mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@klient", idKomunikator);

                     DataTable mySqlzapytanieTabela = new DataTable();
                     mySqlDataAdapter.Fill(mySqlzapytanieTabela);
                     polaczenie.Close();
                     dgvSerwisGtLewa2.RowHeadersVisible = false;
                     dgvSerwisGtLewa2.DataSource = mySqlzapytanieTabela;
                     dgvSerwisGtLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                     dgvSerwisGtLewa2.Columns[0].Width = dgvSerwisGtLewa2.Width - 20;
                     dgvSerwisGtLewa2.Columns["wia_temat"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wia_tresc"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wia_odczyt"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wia_do"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wia_od"].Visible = false;
                     dgvSerwisGtLewa2.Columns["wia_id"].Visible = false;
                     // The header comes from the Wiadomości alias and gets a suffix; no row count
                     // is added for this list.
                     dgvSerwisGtLewa2.Columns["Wiadomości"].HeaderText += " - NOWE odebrane";
                 }
                
                

                // The edition check runs after a list has already been loaded. In the standard
                // edition, every choice except the home page and the messenger has its grid
                // cleared again, and a warning tooltip appears over label11 at offset 50,50 for
                // 6000 ms.
                if (Properties.Settings.Default.programStandard && cbLewaSerwis.Text != "Strona główna" && cbLewaSerwis.Text != "Komunikator - nowe wiadomości")
                 {
                     dgvSerwisGtLewa2.DataSource = null;
                     toolTip11.ToolTipTitle = "Program w wersji standard";
                     toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                     toolTip11.Show("\r\nOpcja dostępna w wersji PRO", this.label11, 50, 50, 6000);
                 }
                
                 
                else if ((Properties.Settings.Default.programAbonamentData < Convert.ToInt64(DateTime.Now.ToString("yyyyMMdd"))) && cbLewaSerwis.Text=="Wizyty z www - NOWE")
                {
                    dgvSerwisGtLewa2.DataSource = null;
                    MessageBox.Show("Abonament na aktualizację wygasł: " + Properties.Settings.Default.programAbonamentData.ToString() + "\r\nUmawianie wizyt przez www" + "\r\nwymaga aktywnego Abonamentu.");
                }
            }
            catch {; }
        }

    }
}
