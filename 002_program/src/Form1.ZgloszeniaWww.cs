/*
 * Loads web-submitted service requests from a remote MySQL table into dgvZgloszeniaWww and turns
 * the selected one into local records. The request key is built from settings the same way in
 * every place that needs it. Picking a row calls szczegolyZglOnline, which searches the local SQL
 * Server database for a matching vehicle, a linked order, earlier orders and customers. It writes
 * what it finds into labels. btZglDodajZlecenie_Click later reads those label texts as state to
 * choose between editing an existing order and creating a new one. After a new order is saved,
 * notifications and marking the request as read follow.
 */
using DevComponents.DotNetBar;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Net.Mail;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Program
{
    public partial class Form1 : Form
    {
        #region Zgloszenia on-line
        /// <summary>
        /// Refreshes the request grid and the status-bar notice. It returns at once when
        /// czyJestInternet reports no connection or activeForm is false. All database and UI errors
        /// are swallowed, so a failed load leaves the grid and status text as they were.
        /// </summary>
        private void noweZgloszenia(bool zakladka)
        {
            if (czyJestInternet() == false) return;
            if (activeForm == false)
            {
                return;
            }

            // Today is formatted as yyyyMMdd and read as an eight-digit number, so comparing it
            // with the stored subscription value works like a date comparison. A stored value
            // lower than today means the last paid day has passed, and no query runs.
            if (Properties.Settings.Default.programAbonamentData < Convert.ToInt64(DateTime.Now.ToString("yyyyMMdd")))
            {
                statusForm1Rezerwacje.Text = "Abonament wygasł |";
                statusForm1Rezerwacje.ForeColor = Color.Red;
            }
            else
            {
                // The request key is wwwPanelId when that setting is not empty, otherwise
                // SubiektNIP, and ProgramSymbolZlec is always appended. For example, panel id
                // "ABC" and symbol "S1" give "ABCS1". btZglStronaWww_Click and
                // btZglPrzeczytane_Click build the same key, so all three must change together.
                string symbol = Properties.Settings.Default.SubiektNIP;
                if (Properties.Settings.Default.wwwPanelId != "")
                {
                    symbol = Properties.Settings.Default.wwwPanelId;
                }
                symbol = symbol + Properties.Settings.Default.ProgramSymbolZlec;

                try
                {
                    // By default only rows with zg_status 0 are listed. btZglPrzeczytane_Click
                    // sets the status to 1, which removes a request from this default view.
                    // Checking chZglWszystkie drops the filter and lists every request for the
                    // key.
                    string status = " and zg_status=0 ";
                    if (chZglWszystkie.Checked)
                    {
                        status = "";
                    }

                    MySqlConnection mysqlconnection = new MySqlConnection("server=zlecenia-db.example;database=serwis_zlecenia;uid=serwis_zlecenia_user;password=<password>; connectiontimeout = 5");
                    mysqlconnection.Open();
                    // The column aliases here ("Nr rej.", "Telefon", "e-mail", "zg_id", "Usterka"
                    // and the rest) become the grid column names. Every handler below looks cells
                    // up by these names, so renaming an alias breaks those lookups. Ordering by
                    // zg_Data puts the oldest request in row 0.
                    string query = "SELECT `zg_id` , `zg_Data` Dodano ,zg_Nazwisko Nazwisko, `zg_email` 'e-mail', `zg_telefon` Telefon,\r\n`zg_nip` NIP, `zg_nazwa` Nazwa, `zg_Kodpocztowy` Kod,  `zg_miasto` Miasto, `zg_ulica` Ulica\r\n,zg_Nrrej 'Nr rej.',zg_Marka Marka,zg_Model Model,zg_usterka Usterka\r\n, `zg_uwagi` Uwagi ,zg_AdresInny 'Adres naprawy'\r\nFROM `zl_zgloszenia` where  zg_symbol=@symbol " + status + " order by zg_Data ";

                    MySqlDataAdapter mdader = new MySqlDataAdapter(query, mysqlconnection);
                    mdader.SelectCommand.Parameters.AddWithValue("@symbol", symbol);
                    DataTable dtbl_data = new DataTable();
                    // Fill runs the parameterised query, and the key is bound as @symbol rather
                    // than spliced into the text. Only the status fragment is concatenated, and it
                    // is one of two fixed strings.
                    mdader.Fill(dtbl_data);
                    mysqlconnection.Close();
                    dgvZgloszeniaWww.RowHeadersVisible = false;
                    dgvZgloszeniaWww.DataSource = dtbl_data;
                    // The id column stays in the data source but is hidden. Handlers still read it
                    // to identify the request.
                    dgvZgloszeniaWww.Columns["zg_id"].Visible = false;
                    if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                    {
                        // Only the header text changes. The column is still named "Nr rej.", so
                        // the cell lookups elsewhere keep working in device mode.
                        dgvZgloszeniaWww.Columns["Nr rej."].HeaderText = "Nr fabryczny";
                    }
                    // The pop-up notice and the automatic jump to the request tab happen only when
                    // unread requests exist and the all-requests view is off. Otherwise the status
                    // label is cleared and hidden.
                    if (dgvZgloszeniaWww.Rows.Count > 0 && chZglWszystkie.Checked == false)
                    {
                        #region tekst info
                        try
                        {
                            toolTip11.ToolTipTitle = ("Zlecenia on-line");
                            toolTip11.ToolTipIcon = ToolTipIcon.Info;
                            toolTip11.Show("Istnieją nowe zlecenia on-line\r\nilość: " + dgvZgloszeniaWww.Rows.Count.ToString() + "\r\nZobacz je w zakładce Zlecenia on-line", ribbon1, 50, 50, 10000);
                            statusForm1Rezerwacje.Text = dgvZgloszeniaWww.Rows.Count.ToString() + " nowe zlecenia on-line |";
                            statusForm1Rezerwacje.ForeColor = Color.Red;
                            statusForm1Rezerwacje.Visible = true;

                            // The oldest unread request (row 0) is loaded into the detail labels,
                            // so they are filled before the user picks a row.
                            szczegolyZglOnline(dgvZgloszeniaWww.Rows[0].Cells["nr rej."].Value.ToString(), // nrRej
                                dgvZgloszeniaWww.Rows[0].Cells["telefon"].Value.ToString(), // telefon
                                dgvZgloszeniaWww.Rows[0].Cells["e-mail"].Value.ToString(), // email,
                                dgvZgloszeniaWww.Rows[0].Cells["zg_id"].Value.ToString() // onlineZlId
                                );

                            tabControl1.SelectedIndex = 6;
                            if (Properties.Settings.Default.Demo == false)
                            {
                                // This runs on the connection closed just above. DataAdapter.Fill
                                // opens a closed connection for the call and closes it again
                                // afterwards. The query finds a row for this NIP whose paid-until
                                // date is today or later.
                                MySqlDataAdapter mdader555 = new MySqlDataAdapter("SELECT * FROM `zl_zgloszeniaFirmy` where  zgf_oplaconeDo>=CURDATE() and zgf_nip =@nip", mysqlconnection);
                                mdader555.SelectCommand.Parameters.AddWithValue("@nip", Properties.Settings.Default.SubiektNIP);
                                DataTable dtbl_data555 = new DataTable();
                                mdader555.Fill(dtbl_data555);
                                mysqlconnection.Close();
                                // No paid row means the service has lapsed. The grid is hidden and
                                // every action button plus panel17 is disabled, so no request can
                                // be processed until the grid is reloaded with a paid row. The
                                // check is skipped in demo mode.
                                if (dtbl_data555.Rows.Count == 0)
                                {
                                    ToolTip tt = new ToolTip();
                                    tt.ToolTipTitle = ("Zlecenia on-line");
                                    tt.IsBalloon = true;
                                    tt.ToolTipIcon = ToolTipIcon.Info;
                                    tt.Show("Wygasła opłata za usługę Zlecenia on-line", btZglWczytaj, btZglWczytaj.Location.X, btZglWczytaj.Location.Y - 50, 10000);
                                    dgvZgloszeniaWww.Visible = false;
                                    btZglDodajZlecenie.Enabled = false;
                                    btZglDodajKontrahenta.Enabled = false;
                                    btZglPrzeczytane.Enabled = false;
                                    btZglSMS.Enabled = false;
                                    btZglEmail.Enabled = false;
                                    btZglEmailNewsnex.Enabled = false;
                                    panel17.Enabled = false;
                                }
                            }

                        }
                        catch
                        {
                        }
                        #endregion
                    }
                    else
                    {
                        // Resets the status label when there is nothing new to announce, or when
                        // the user is viewing all requests.
                        statusForm1Rezerwacje.Text = "";
                        statusForm1Rezerwacje.ForeColor = Color.Black;
                        statusForm1Rezerwacje.Visible = false;
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Fills the detail labels for one request from four independent lookups on a single SQL
        /// Server connection. These are the vehicle by registration or serial number, an order
        /// already created from this request, the customer's orders found by e-mail or phone, and
        /// customers found by e-mail or phone. Each lookup has its own try/catch, so one failure
        /// leaves its label at the "none" value and the rest still run. The label and button texts
        /// it sets are read later as state by btZglDodajZlecenie_Click and btZglPojazdEdit_Click.
        /// </summary>
        private void szczegolyZglOnline(
            string nrRej, // nrRej
            string telefon, // telefon
            string email, // email
            string onlineZlId  // Id zgloszenia online
            )
        {
            // polacz is the local connection string. Only the final Close at the end of the method
            // releases this connection.
            SqlConnection sqlPC = new SqlConnection(polacz);
            sqlPC.Open();

            #region pojazdy

            try
            {
                // Spaces and hyphens are stripped from both the stored and the submitted value
                // before comparing. So "WX 123-45" and "WX12345" match.
                SqlDataAdapter pcAdapter = new SqlDataAdapter(@"select * from zenvodor_wyp_pojazdy where replace( replace(poj_nrrej,' ',''),'-','') = @nrRej", sqlPC);
                pcAdapter.SelectCommand.Parameters.AddWithValue("@nrRej", nrRej.Replace(" ", "").Replace("-", ""));

                if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                {
                    // In device mode the same stripped value is compared with poj_vin instead of
                    // the registration number. The grid column "Nr rej." then holds a serial
                    // number.
                    pcAdapter.SelectCommand.CommandText = @"select * from zenvodor_wyp_pojazdy where replace( replace(poj_vin,' ',''),'-','') = @nrRej";
                }
                DataTable pcPojazdy = new DataTable();
                pcAdapter.Fill(pcPojazdy);
                // When nothing matches, Rows[0] throws. The catch then sets id "0" and the button
                // text "Dodaj", which is how the rest of the code learns that no vehicle exists.
                // With several matches, the first row is shown and the count is appended below.
                laZglPojazd.Text = "Symbol: " + pcPojazdy.Rows[0]["poj_symbol"].ToString() + "\r\n";
                laZglPojazd.Text += pcPojazdy.Rows[0]["poj_nrrej"].ToString() + "\r\n";
                laZglPojazd.Text += pcPojazdy.Rows[0]["poj_marka"].ToString() + "\r\n";
                laZglPojazd.Text += pcPojazdy.Rows[0]["poj_model"].ToString() + "\r\n";
                laZglPojazdId.Text = pcPojazdy.Rows[0]["poj_id"].ToString();

                if (pcPojazdy.Rows.Count > 1)
                {
                    laZglPojazd.Text += "Znaleziono " + pcPojazdy.Rows.Count.ToString() + " pasujących wyników\r\n";
                }

                btZglPojazdEdit.Text = "Edytuj";
            }
            catch
            {
                // The "Dodaj" text is later compared literally in btZglDodajZlecenie_Click, so it
                // must stay exactly as written.
                laZglPojazd.Text = "";
                laZglPojazdId.Text = "0";
                btZglPojazdEdit.Text = "Dodaj";
            }
            #endregion

            #region zlecenia

            try
            {
                // Looks for a local order whose zl_onlineZlId equals this request's zg_id, meaning
                // the request has already been turned into an order.
                SqlDataAdapter pcAdapter = new SqlDataAdapter(@"select * from zenvodor_wyp_SerZlecenia where [zl_onlineZlId]=@onlineZlId ", sqlPC);
                pcAdapter.SelectCommand.Parameters.AddWithValue("@onlineZlId", onlineZlId);
                DataTable pcZlecenie = new DataTable();
                pcAdapter.Fill(pcZlecenie);

                // The defaults are set before the row check, so a request with no order shows
                // "Brak" and id "0". btZglDodajZlecenie_Click treats id "0" as "create a new
                // order".
                laZglZlecenieNr.Text = "Zlecenie: Brak";
                laZglZlecenieId.Text = "0";

                if (pcZlecenie.Rows.Count > 0)
                {
                    laZglZlecenieNr.Text = "Zlecenie: " + pcZlecenie.Rows[0]["zl_nrpelny"].ToString();
                    laZglZlecenieId.Text = pcZlecenie.Rows[0]["zl_id"].ToString();

                    try
                    {
                        // If the linked order is present in dgvSerwisGt, it is selected and its
                        // details are loaded through szczegolyZlecenia. A failure here is
                        // swallowed, and the labels set above stay as they are.
                        if (laZglZlecenieId.Text.ToString() != "0")
                        {
                            foreach (DataGridViewRow r in dgvSerwisGt.Rows)
                            {
                                if (r.Cells["zl_id"].Value.ToString() == laZglZlecenieId.Text.ToString())
                                {
                                    dgvSerwisGt.CurrentCell = r.Cells["Numer"];
                                    szczegolyZlecenia(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString());
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (dgvSerwisGt.Rows.Count > 0)
                            {
                                dgvSerwisGt.CurrentCell = dgvSerwisGt.Rows[0].Cells["Numer"];
                                szczegolyZlecenia(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString());
                            }
                        }
                    }
                    catch
                    {
                    }
                }

            }
            catch
            {
                laZglZlecenieNr.Text = "Zlecenie: Brak";
                laZglZlecenieId.Text = "0";
            }

            #endregion

            #region zlecania serwisowe klienta

            try
            {
                // An e-mail match only counts when the e-mail is not empty, and it matches
                // anywhere inside zl_Email. The phone is compared after removing hyphens and
                // spaces on both sides. So "600-123 456" and "600 123456" both become "600123456".
                SqlDataAdapter pcAdapter = new SqlDataAdapter(@"select * from zenvodor_wyp_SerZlecenia where (@email <> '' and zl_Email like '%' + @email + '%') or replace(replace(zl_telefon,'-',''),' ','') like replace(replace(@telefon,'-',''),' ','')", sqlPC);
                pcAdapter.SelectCommand.Parameters.AddWithValue("@email", email);
                pcAdapter.SelectCommand.Parameters.AddWithValue("@telefon", telefon);
                DataTable pcZlecenie = new DataTable();
                pcAdapter.Fill(pcZlecenie);

                laZglZlecenia.Text = "Zleceń: 0";

                if (pcZlecenie.Rows.Count > 0)
                {
                    // The non-zero text has no space after the colon. Only the zero case produces
                    // exactly "Zleceń: 0", and that is the text btZglDodajZlecenie_Click compares
                    // against.
                    laZglZlecenia.Text = "Zleceń:" + pcZlecenie.Rows.Count.ToString();
                }
            }
            catch
            {
                laZglZlecenia.Text = "Zleceń: 0";
            }

            #endregion

            #region kontrahent
            try
            {
                // Customers are matched the same way as orders. The two e-mail fields, and the two
                // phone fields, are joined into one string before matching.
                SqlDataAdapter pcAdapter = new SqlDataAdapter(@"select kh_id from zenvodor_wyp__kontrahenci where  (@email <> '' and kh_email+kh_email2 like '%' + @email + '%') or replace(replace(kh_telefon+kh_telefon2,'-',''),' ','') like replace(replace(@telefon,'-',''),' ','')", sqlPC);
                pcAdapter.SelectCommand.Parameters.AddWithValue("@email", email);
                pcAdapter.SelectCommand.Parameters.AddWithValue("@telefon", telefon);
                if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    // In this integration mode customers come from another customer table joined
                    // to its address records. Only rows with kh_zablokowany not 1 and address type
                    // 1 count for the e-mail test, and the phone comes from adr_Telefon.
                    pcAdapter.SelectCommand.CommandText = @"select  kh_id from kh__kontrahent inner join adr__Ewid on adr_IdObiektu=kh_id  where kh_zablokowany<>1 and adr_TypAdresu=1 and kh_symbol not like '********************' and @email <> '' and kh_email like '%' + @email + '%' or replace(replace(adr_Telefon,'-',''),' ','') like replace(replace(@telefon,'-',''),' ','')";
                }

                DataTable pcZlecenie = new DataTable();

                pcAdapter.Fill(pcZlecenie);

                // As with the order count, only zero yields the exact text "Klientów: 0" that
                // btZglDodajZlecenie_Click compares against.
                laZglKlient.Text = "Klientów: 0";

                if (pcZlecenie.Rows.Count > 0)
                {
                    laZglKlient.Text = "Klientów:" + pcZlecenie.Rows.Count.ToString();
                }
            }
            catch
            {
                laZglKlient.Text = "Klientów: 0";
            }
            #endregion

            // Close is reached only if nothing above escapes the per-section catch blocks. An
            // exception from Open at the top propagates to the caller instead.
            sqlPC.Close();
        }
        /// <summary>
        /// Opens the request form page for this workshop in the default browser. The key is built
        /// exactly as in noweZgloszenia.
        /// </summary>
        private void btZglStronaWww_Click(object sender, EventArgs e)
        {
            string symbol = Properties.Settings.Default.SubiektNIP;
            if (Properties.Settings.Default.wwwPanelId != "")
            {
                symbol = Properties.Settings.Default.wwwPanelId;
            }
            symbol = symbol + Properties.Settings.Default.ProgramSymbolZlec;

            // Car mode uses the vehicle form and every other mode uses the device form. The key is
            // passed as the wID query value.
            string uri = "";
            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
            {
                uri = "http://online.serwis.example/zgloszeniaZlecenie/pojazdy/?wID=" + symbol;
            }
            else
            {
                uri = "http://online.serwis.example/zgloszeniaZlecenie/urzadzenia/?wID=" + symbol;
            }
            System.Diagnostics.Process.Start(uri);
        }
        /// <summary>
        /// Marks the selected request as read on the remote database, then reloads the grid.
        /// btZglDodajZlecenie_Click also calls it after saving a new order, which is why the user
        /// is asked again there.
        /// </summary>
        private void btZglPrzeczytane_Click(object sender, EventArgs e)
        {
            try
            {
                // The result is discarded. The conversion only throws when no row is selected or
                // zg_id is not numeric, and that sends control to the outer catch, which shows
                // "Nie wybrano zlecenia".
                Convert.ToInt64(dgvZgloszeniaWww.CurrentRow.Cells["zg_id"].Value.ToString());
                if (MessageBox.Show("Czy oznaczyć jako przeczytane?", "Zlecenia on-line", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    try
                    {
                        string symbol = Properties.Settings.Default.SubiektNIP;
                        if (Properties.Settings.Default.wwwPanelId != "")
                        {
                            symbol = Properties.Settings.Default.wwwPanelId;
                        }
                        symbol = symbol + Properties.Settings.Default.ProgramSymbolZlec;

                        // Failures of Open and Close are swallowed. If the connection did not
                        // open, ExecuteNonQuery throws, and the inner catch shows the error text.
                        MySqlConnection mysqlconnection = new MySqlConnection("server=zlecenia-db.example;database=serwis_zlecenia;uid=serwis_zlecenia_user;password=<password>; connectiontimeout = 5");
                        try
                        {
                            mysqlconnection.Open();
                        }
                        catch
                        {
                        }

                        MySqlCommand command;
                        // Setting zg_status to 1 takes the row out of the default status-0 listing
                        // in noweZgloszenia.
                        command = new MySqlCommand("UPDATE `zl_zgloszenia` SET `zg_status`=1 WHERE zg_id= @zgId", mysqlconnection);
                        command.Parameters.AddWithValue("@zgId", Convert.ToInt64(dgvZgloszeniaWww.CurrentRow.Cells["zg_id"].Value.ToString()));
                        command.ExecuteNonQuery();
                        try
                        {
                            mysqlconnection.Close();
                        }
                        catch
                        {
                        }

                        toolTip11.ToolTipTitle = ("Zlecenia on-line");
                        toolTip11.ToolTipIcon = ToolTipIcon.Info;
                        // Reloading rebinds the grid, so the marked row disappears unless all
                        // requests are shown. The confirmation tooltip is shown after that reload.
                        noweZgloszenia(false);
                        toolTip11.Show("Wykonano", btZglPrzeczytane, btZglPrzeczytane.Width, 0, 5000);
                    }
                    catch (Exception a)
                    {
                        MessageBox.Show("Błąd 114 na www: " + a.Message);
                    }
                }
            }
            catch
            {
                toolTip11.ToolTipTitle = ("Uwaga");
                toolTip11.ToolTipIcon = ToolTipIcon.Error;
                toolTip11.Show("Nie wybrano zlecenia", btZglPrzeczytane, btZglPrzeczytane.Width, 0, 3000);
                return;
            }
        }
        /// <summary>
        /// Refreshes the detail labels for the clicked row. The catch covers the case where there
        /// is no current row.
        /// </summary>
        private void dgvZgloszeniaWww_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                szczegolyZglOnline(
                    dgvZgloszeniaWww.CurrentRow.Cells["nr rej."].Value.ToString(), // nrRej
                    dgvZgloszeniaWww.CurrentRow.Cells["telefon"].Value.ToString(), // telefon
                    dgvZgloszeniaWww.CurrentRow.Cells["e-mail"].Value.ToString(), // email,
                    dgvZgloszeniaWww.CurrentRow.Cells["zg_id"].Value.ToString() // onlineZlId
                    );
            }
            catch
            {
            }
        }
        /// <summary>
        /// Keeps the detail labels in step with keyboard navigation and with the rebinding done by
        /// noweZgloszenia. A null CurrentRow during rebinding ends up in the empty catch.
        /// </summary>
        private void dgvZgloszeniaWww_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                szczegolyZglOnline(
                    dgvZgloszeniaWww.CurrentRow.Cells["nr rej."].Value.ToString(), // nrRej
                    dgvZgloszeniaWww.CurrentRow.Cells["telefon"].Value.ToString(), // telefon
                    dgvZgloszeniaWww.CurrentRow.Cells["e-mail"].Value.ToString(), // email,
                    dgvZgloszeniaWww.CurrentRow.Cells["zg_id"].Value.ToString() // onlineZlId
                    );
            }
            catch
            {
            }
        }
        /// <summary>
        /// Adds or edits the local vehicle for the selected request. Which one depends on
        /// laZglPojazdId, which szczegolyZglOnline sets to "0" when no vehicle matched.
        /// </summary>
        private void btZglPojazdEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Same selection check as in btZglPrzeczytane_Click: no row or a non-numeric id
                // leads to the "Nie wybrano zlecenia" tooltip.
                Convert.ToInt64(dgvZgloszeniaWww.CurrentRow.Cells["zg_id"].Value.ToString());
                if (laZglPojazdId.Text == "0")
                {
                    pojazdyAdd add = new pojazdyAdd();
                    add.dodawanie = true;

                    // The grid value goes into the registration field in car mode and into the VIN
                    // field otherwise. This mirrors the column szczegolyZglOnline searches on.
                    if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                    {
                        add.textRej.Text = dgvZgloszeniaWww.CurrentRow.Cells["nr rej."].Value.ToString();
                    }
                    else
                    {
                        add.textNrVin.Text = dgvZgloszeniaWww.CurrentRow.Cells["nr rej."].Value.ToString();
                    }
                    add.textMarka.Text = dgvZgloszeniaWww.CurrentRow.Cells["Marka"].Value.ToString();
                    add.textModel.Text = dgvZgloszeniaWww.CurrentRow.Cells["Model"].Value.ToString();
                    add.ShowDialog();
                    try
                    {
                        // After the dialog closes, the lookup runs again. If a vehicle was saved,
                        // laZglPojazdId gets its id and the button text becomes "Edytuj".
                        szczegolyZglOnline(this.dgvZgloszeniaWww.CurrentRow.Cells["nr rej."].Value.ToString(), // nrRej
                            dgvZgloszeniaWww.CurrentRow.Cells["telefon"].Value.ToString(), // telefon
                            dgvZgloszeniaWww.CurrentRow.Cells["e-mail"].Value.ToString(), // email,
                            dgvZgloszeniaWww.CurrentRow.Cells["zg_id"].Value.ToString() // onlineZlId
                            );
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        // For an existing vehicle, only its id is handed over, and the form is
                        // left to load its own data.
                        pojazdyAdd pojazdzmiana = new pojazdyAdd();
                        pojazdzmiana.dodawanie = false;
                        pojazdzmiana.id_pojazdu = laZglPojazdId.Text;
                        pojazdzmiana.ShowDialog();

                        try
                        {
                            szczegolyZglOnline(dgvZgloszeniaWww.CurrentRow.Cells["nr rej."].Value.ToString(), // nrRej
                                dgvZgloszeniaWww.CurrentRow.Cells["telefon"].Value.ToString(), // telefon
                                dgvZgloszeniaWww.CurrentRow.Cells["e-mail"].Value.ToString(), // email,
                                dgvZgloszeniaWww.CurrentRow.Cells["zg_id"].Value.ToString() // onlineZlId
                                );
                        }
                        catch
                        {
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                toolTip11.ToolTipTitle = ("Uwaga");
                toolTip11.ToolTipIcon = ToolTipIcon.Error;
                toolTip11.Show("Nie wybrano zlecenia", btZglPojazdEdit, btZglPojazdEdit.Width, 0, 3000);
            }
        }
        /// <summary>
        /// Opens the new-customer form pre-filled from the selected request.
        /// btZglDodajZlecenie_Click calls it with null arguments when no customer or earlier order
        /// was found.
        /// </summary>
        private void btZglDodajKontrahenta_Click(object sender, EventArgs e)
        {
            #region pusta grida
            try
            {
                klientAdd add = new klientAdd();
                // The customer symbol is the NIP when one was entered, otherwise the phone number.
                if (dgvZgloszeniaWww.CurrentRow.Cells["NIP"].Value.ToString() != "")
                {
                    add.symbol.Text = dgvZgloszeniaWww.CurrentRow.Cells["NIP"].Value.ToString();
                }
                else
                {
                    add.symbol.Text = dgvZgloszeniaWww.CurrentRow.Cells["telefon"].Value.ToString();
                }

                // The full name is the company name when given, otherwise the person's surname.
                if (dgvZgloszeniaWww.CurrentRow.Cells["nazwa"].Value.ToString() != "")
                {
                    add.nazwapelna.Text = dgvZgloszeniaWww.CurrentRow.Cells["nazwa"].Value.ToString();
                }
                else
                {
                    add.nazwapelna.Text = dgvZgloszeniaWww.CurrentRow.Cells["Nazwisko"].Value.ToString();
                }
                add.ulica.Text = dgvZgloszeniaWww.CurrentRow.Cells["ulica"].Value.ToString();
                add.miejscowosc.Text = dgvZgloszeniaWww.CurrentRow.Cells["miasto"].Value.ToString();
                add.kod.Text = dgvZgloszeniaWww.CurrentRow.Cells["kod"].Value.ToString();
                add.email.Text = dgvZgloszeniaWww.CurrentRow.Cells["e-mail"].Value.ToString();
                add.textTelefon.Text = dgvZgloszeniaWww.CurrentRow.Cells["telefon"].Value.ToString();
                add.nip.Text = dgvZgloszeniaWww.CurrentRow.Cells["NIP"].Value.ToString();
                add.ShowDialog();
            }
            catch
            {
                toolTip11.ToolTipTitle = ("Uwaga");
                toolTip11.ToolTipIcon = ToolTipIcon.Error;
                toolTip11.Show("Nie wybrano zlecenia", btZglDodajKontrahenta, btZglDodajKontrahenta.Width, 0, 3000);
            }

            #endregion
        }
        /// <summary>
        /// Turns the selected request into a service order, or reopens the order already linked to
        /// it. Which path runs depends on laZglZlecenieId, which szczegolyZglOnline sets. Any
        /// exception on the way ends in the "Nie wybrano zlecenia" tooltip.
        /// </summary>
        private void btZglDodajZlecenie_Click(object sender, EventArgs e)
        {
            try
            {
                timer1.Start();
                // Warns when the branch new documents are issued from differs from the branch the
                // order list is filtered to. The default button is No, so pressing Enter cancels.
                if (Properties.Settings.Default.ProgramSymbolZlec != tZlecOddzial.Text)
                {
                    if (MessageBox.Show("Wystawiesz dokument z oddziału: " + Properties.Settings.Default.ProgramSymbolZlec + "\r\nlista zafiltrowana na oddział: " + tZlecOddzial.Text + "\r\n\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }
                // Each uprawnieniaOdczt check that returns false stops the method with a message
                // before anything changes.
                if (uprawnieniaOdczt("91200001") == false)
                {
                    MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // A non-"0" id means szczegolyZglOnline found an order already created from this
                // request, so the existing order is corrected instead of a duplicate being made.
                if (laZglZlecenieId.Text.ToString() != "0")
                {
                    timer1.Start();

                    #region poprawq
                    if (uprawnieniaOdczt("91200002") == false)
                    {
                        MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    try
                    {
                        // When either of the two further permission checks fails, an order for
                        // which zlecenieClass.czyWystawionoFV returns true is blocked, unless the
                        // first of those two permissions is held.
                        if (uprawnieniaOdczt("91200011") == false || uprawnieniaOdczt("91200012") == false)
                        {
                            //blokada do poprawy jak jest wystawione FV
                            if (zlecenieClass.czyWystawionoFV(laZglZlecenieId.Text.ToString()) && uprawnieniaOdczt("91200011") == false)
                            {
                                toolTip11.ToolTipTitle = ("Uwaga");
                                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                                toolTip11.Show("\r\nNie masz uprawnień do poprawy dokumentu. Wystawiono już dokument sprzedaży", label11, 50, 50, 3000);
                                return;
                            }
                        }
                        // An order for which zlecenieClass.czyRezerwacja returns true is refused
                        // with a warning, and nothing is edited.
                        if (zlecenieClass.czyRezerwacja(laZglZlecenieId.Text.ToString()) == true)
                        {
                            toolTip11.ToolTipTitle = ("Uwaga");
                            toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                            toolTip11.Show("\r\nDokument rezerwuje towar. Proszę najpierw odrezerwować towar.", label11, 50, 50, 3000);
                            return;
                        }
                        // zleceniePopraw runs only when czyEdytowanyDokumentZlecenie returns
                        // false. The order table is then reloaded around zlecenieClass.zl_id.
                        if (zlecenieClass.czyEdytowanyDokumentZlecenie(laZglZlecenieId.Text.ToString()) == false)
                        {
                            zlecenieClass.zleceniePopraw(laZglZlecenieId.Text.ToString(), false, false, false, false);
                            TabelaSerwisZlecenia(zlecenieClass.zl_id);
                        }
                    }
                    catch
                    {
                        toolTip11.ToolTipTitle = ("Nie znaleziono zlecenia");
                        toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                        toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label11, 50, 50, 3000);
                        return;
                    }
                    #endregion
                }
                else
                {
                    //czy jest kliento

                    if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex" && Properties.Settings.Default.optimaMagazynId < 0 && Properties.Settings.Default.wfmagPodmiot < 0 && Properties.Settings.Default.enovaMagazynId < 0 ||
                        Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                    {
                        // These texts are exactly the zero values written by szczegolyZglOnline,
                        // so a new customer form opens only when neither an earlier order nor a
                        // customer matched. The vehicle form opens only when the vehicle button
                        // still reads "Dodaj".
                        if (laZglZlecenia.Text == "Zleceń: 0" && laZglKlient.Text == "Klientów: 0")
                        {
                            btZglDodajKontrahenta_Click(null, null);
                        }
                        if (btZglPojazdEdit.Text == "Dodaj")
                        {
                            btZglPojazdEdit_Click(null, null);
                        }
                    }

                    Zlecenie zlecenieSerwis = new Zlecenie();

                    zlecenieSerwis.Size = Properties.Settings.Default.OknoZlecenieSerwis;

                    // The customer key is chosen in order: NIP, then phone if it has at least 9
                    // characters, then e-mail. For example, with no NIP and phone "600123456" the
                    // phone is used, while phone "12345" falls through to the e-mail.
                    zlecenieSerwis.kontrahentOnline = dgvZgloszeniaWww.CurrentRow.Cells["nip"].Value.ToString();

                    if (zlecenieSerwis.kontrahentOnline == "" && dgvZgloszeniaWww.CurrentRow.Cells["telefon"].Value.ToString().Length >= 9)
                    {
                        zlecenieSerwis.kontrahentOnline = dgvZgloszeniaWww.CurrentRow.Cells["telefon"].Value.ToString();
                    }
                    if (zlecenieSerwis.kontrahentOnline == "")
                    {
                        zlecenieSerwis.kontrahentOnline = dgvZgloszeniaWww.CurrentRow.Cells["e-mail"].Value.ToString();
                    }
                    zlecenieSerwis.pojazdOnline = dgvZgloszeniaWww.CurrentRow.Cells["nr rej."].Value.ToString();
                    zlecenieSerwis.rZgloszenieKlienta.Text = dgvZgloszeniaWww.CurrentRow.Cells["Usterka"].Value.ToString();
                    zlecenieSerwis.textUwagi.Text = dgvZgloszeniaWww.CurrentRow.Cells["uwagi"].Value.ToString();
                    zlecenieSerwis.rOpisSerwisu.Text = dgvZgloszeniaWww.CurrentRow.Cells["adres naprawy"].Value.ToString();

                    zlecenieSerwis.textZlTelefon.Text = dgvZgloszeniaWww.CurrentRow.Cells["telefon"].Value.ToString();
                    zlecenieSerwis.textEmail.Text = dgvZgloszeniaWww.CurrentRow.Cells["e-mail"].Value.ToString();

                    // The request's zg_id is passed on, the same value szczegolyZglOnline later
                    // matches against zl_onlineZlId.
                    zlecenieSerwis.zlecenieIdOnline = dgvZgloszeniaWww.CurrentRow.Cells["zg_id"].Value.ToString();
                    zlecenieSerwis.ShowDialog();

                    // All follow-up steps run only when the order form closes with OK. Cancelling
                    // leaves the request unread.
                    if (zlecenieSerwis.DialogResult == DialogResult.OK)
                    {
                        if (Properties.Settings.Default.zleceniaWwwUstawieniaPoEmail == true)
                        {
                            // The notification handlers read dgvZgloszeniaWww.CurrentRow, so they
                            // run before btZglPrzeczytane_Click reloads the grid and the current
                            // row can change.
                            btZglEmail_Click(null, null);
                        }
                        if (Properties.Settings.Default.zleceniaWwwUstawieniaPoEmailNewsnex == true)
                        {
                            btZglEmailNewsnex_Click(null, null);
                        }
                        if (Properties.Settings.Default.zleceniaWwwUstawieniaPoSms == true)
                        {
                            btZglSMS_Click(null, null);
                        }
                        TabelaSerwisZlecenia(zlecenieSerwis.zl_id);
                        // Marking the request as read asks the user to confirm and then reloads
                        // the request grid.
                        btZglPrzeczytane_Click(null, null);
                        // Publishing also requires czyJestInternet to return true. The deposit
                        // step and the two print dialogs each depend on their own setting and use
                        // the new order's zl_id.
                        if (Properties.Settings.Default.oknoZlecenieSerwisZlecenieWwwFtp && czyJestInternet())
                        {
                            zlecenieClass.publikujNaFTP(zlecenieSerwis.zl_id, true, false);
                        }
                        if (Properties.Settings.Default.oknoZlecenieZadatekAutomat)
                        {
                            zadatkiZlecenie(zlecenieSerwis.zl_id);
                        }
                        if (Properties.Settings.Default.oknoZlecenieDrukujKlient)
                        {
                            Drukuj drukuj = new Drukuj();
                            drukuj.rodzajWydruku = "Zlecenie serwisowe - klient";
                            drukuj.id = zlecenieSerwis.zl_id;
                            drukuj.ShowDialog();
                        }
                        if (Properties.Settings.Default.oknoZlecenieDrukujSerwis)
                        {
                            Drukuj drukuj = new Drukuj();
                            drukuj.rodzajWydruku = "Zlecenie serwisowe - serwis";
                            drukuj.id = zlecenieSerwis.zl_id;
                            drukuj.ShowDialog();
                        }
                    }
                }
            }
            catch
            {
                toolTip11.ToolTipTitle = ("Uwaga");
                toolTip11.ToolTipIcon = ToolTipIcon.Error;
                toolTip11.Show("Nie wybrano zlecenia", btZglDodajZlecenie, btZglDodajZlecenie.Width, 0, 3000);
            }
        }
        /// <summary>
        /// A double-click does the same as the add-order button.
        /// </summary>
        private void dgvZgloszeniaWww_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btZglDodajZlecenie_Click(null, null);
        }
        /// <summary>
        /// Toggling the all-requests filter reloads the list through btZglWczytaj_Click.
        /// </summary>
        private void chZglWszystkie_CheckedChanged(object sender, EventArgs e)
        {
            btZglWczytaj_Click(null, null);
        }
        /// <summary>
        /// Opens the SMS window pre-filled with a confirmation for the selected request. When an
        /// order linked to the request exists, its phone, number and id are used instead of the raw
        /// request data.
        /// </summary>
        private void btZglSMS_Click(object sender, EventArgs e)
        {
            try
            {
                if (uprawnieniaOdczt("91200023") == false)
                {
                    MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                string telf = "";

                string text = "";
                string zlecenieId = "";
                // The defaults come from the grid row, and zlecenieId "0" stands for "no linked
                // order". They are only replaced when the lookup below finds an order.
                telf = dgvZgloszeniaWww.CurrentRow.Cells["Telefon"].Value.ToString();
                text = "Potwierdzamy przyjęcie zlecenia zgłoszonogo przez stronę www. " + Properties.Settings.Default.programUzytkownikNazwiskoImie;
                zlecenieId = "0";

                SqlConnection sqlPCzlecenie = new SqlConnection(polacz);
                sqlPCzlecenie.Open();
                try
                {
                    // The linked order is found through zl_onlineZlId, the same way
                    // szczegolyZglOnline does it. A lookup failure is swallowed, and the window
                    // still opens with the grid values.
                    SqlDataAdapter pcAdapter = new SqlDataAdapter(@"select * from zenvodor_wyp_SerZlecenia where [zl_onlineZlId]=@onlineZlId ", sqlPCzlecenie);
                    pcAdapter.SelectCommand.Parameters.AddWithValue("@onlineZlId", dgvZgloszeniaWww.CurrentRow.Cells["zg_id"].Value.ToString());
                    DataTable pcZlecenie = new DataTable();
                    pcAdapter.Fill(pcZlecenie);

                    if (pcZlecenie.Rows.Count > 0)
                    {
                        // The order's stored phone replaces the one typed on the web form. The
                        // message gains the full order number and a {link} placeholder.
                        telf = pcZlecenie.Rows[0]["zl_telefon"].ToString();
                        text = "Potwierdzamy przyjęcie zlecenia zgłoszonogo przez stronę www.\r\nNr zlecenia: " + pcZlecenie.Rows[0]["zl_nrpelny"].ToString() + "{link} \r\n" + Properties.Settings.Default.programUzytkownikNazwiskoImie;
                        zlecenieId = pcZlecenie.Rows[0]["zl_id"].ToString();
                        string link = "";
                        if (Properties.Settings.Default.oknoZlecenieSerwisZlecenieWwwFtp)
                        {
                            // The link is built from zl_nr followed by zl_telefon. For example,
                            // number "15" and phone "600123456" give ".../zl15600123456.html".
                            link = "\r\nhttp://www.serwis.example/zlecenia/zl" + pcZlecenie.Rows[0]["zl_nr"].ToString() + pcZlecenie.Rows[0]["zl_telefon"].ToString() + ".html ";
                        }
                        // When publishing is off, link stays empty, so the placeholder is simply
                        // removed from the text.
                        text = text.Replace("{link}", link);
                    }
                }
                catch
                {
                }
                sqlPCzlecenie.Close();

                SMSokno smsokno = new SMSokno();
                smsokno.textTelefon.Text = telf;
                smsokno.zlecenieId = zlecenieId;
                smsokno.textWiadomosc.Text = text;
                // Places the caret at the start of the message and focuses the box before the
                // dialog opens.
                smsokno.textWiadomosc.Select(0, 0);
                smsokno.textWiadomosc.Select();
                smsokno.ShowDialog();
            }
            catch
            {
                toolTip11.ToolTipTitle = ("Uwaga");
                toolTip11.ToolTipIcon = ToolTipIcon.Error;
                toolTip11.Show("Nie wybrano zlecenia", btZglSMS, btZglSMS.Width, 0, 3000);
            }
        }
        #endregion
    }
}
