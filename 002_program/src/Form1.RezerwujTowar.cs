/*
 * Handles several ribbon and menu actions on the main form: confirming web-submitted orders by
 * e-mail, preparing an SMS with an online payment link for a sales document, toggling a goods
 * reservation on a service or optician order, and recolouring the sales grid on scroll. Every
 * click handler first checks a permission code through uprawnieniaOdczt and stops with a message
 * box if it is denied. The reservation handlers branch on the programWspolpraca setting. In the GT
 * mode they flip zl_rezerwacja and adjust st_StanRez in one batched SQL command. In the NEXO mode
 * they pass the order id and an action name to an external WPF helper, either through WpfZdrzenie
 * or by launching nexo004wpf.exe. Ids are read from the grid's CurrentRow, so in most handlers a
 * missing selection throws and is caught by the outer catch, which shows a warning tooltip.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.ServiceModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Pechkin;
using System.Data.OleDb;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Opens the default mail client with a confirmation for the web submission selected in
        /// dgvZgloszeniaWww. It starts with the row's own e-mail and a generic subject. If a
        /// service order linked through zl_onlineZlId exists, the recipient, the order number and
        /// the body come from that order instead.
        /// </summary>
        private void btZglEmail_Click(object sender, EventArgs e)
        {
            try 
            {

                // The handler stops here when the permission check fails, before any row or
                // database access.
                if (uprawnieniaOdczt("91200024") == false)
                {
                    MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string doKogo = "";
                string skadZlecenie = "";

                // This fallback recipient is read before the database lookup, so it is used when
                // no order is linked or the lookup fails. It throws when no row is selected, which
                // lands in the outer catch.
                doKogo = dgvZgloszeniaWww.CurrentRow.Cells["e-mail"].Value.ToString();
                skadZlecenie = "0";

                string tresc = "Potwierdzamy przyjęcie zlecenia zgłoszonogo przez stronę www. ";

                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                try
                {
                    // Matches the row's zg_id against zl_onlineZlId to find the service order
                    // created from this submission; only the first matching row is used.
                    SqlDataAdapter da = new SqlDataAdapter("select * from zenvodor_wyp_SerZlecenia where [zl_onlineZlId]=@onlineZlId ", conn);
                    da.SelectCommand.Parameters.AddWithValue("@onlineZlId", dgvZgloszeniaWww.CurrentRow.Cells["zg_id"].Value.ToString());
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    // With no linked order, the generic text and the row's e-mail stay as they
                    // are.
                    if (dt.Rows.Count > 0)
                    {
                        doKogo = dt.Rows[0]["zl_email"].ToString();
                        // {link} is a placeholder that is replaced below with a string starting
                        // "&body=", so the mailto URI gets both a subject and a body.
                        tresc = "Potwierdzamy przyjęcie zlecenia zgłoszonogo przez stronę www. Nr zlecenia: " + dt.Rows[0]["zl_nrpelny"].ToString() + "{link}";
                        skadZlecenie = dt.Rows[0]["zl_id"].ToString();
                        string tresc2 = "";
                        // This setting chooses whether the body also carries a tracking page
                        // address built from zl_nr followed by zl_telefon; otherwise the body
                        // holds only the order number.
                        if (Properties.Settings.Default.oknoZlecenieSerwisZlecenieWwwFtp)
                        {
                            // %0D%0A is a percent-encoded CR LF, so each occurrence becomes a line
                            // break in the mail body.
                            tresc2 = "&body=Potwierdzamy przyjęcie zlecenia." + "%0D%0A" +
                                "Nr zlecenia: " + dt.Rows[0]["zl_nrpelny"].ToString() + "%0D%0A" +
                                "%0D%0A" +
                                "Śledź swoje zlecenia na stronie www:%0D%0A" +
                                " http://serwis.example/zlecenia/zl" + dt.Rows[0]["zl_nr"].ToString() + dt.Rows[0]["zl_telefon"].ToString() + ".html %0D%0A" +
                                                               "%0D%0A";
                        }
                        else
                        {
                            tresc2 = "&body=Potwierdzamy przyjęcie zlecenia." + "%0D%0A" +
                           "Nr zlecenia: " + dt.Rows[0]["zl_nrpelny"].ToString() + "%0D%0A" +
                           "%0D%0A";
                        }
                        // For example, with zl_nrpelny "Z/5" the text becomes "...Nr zlecenia:
                        // Z/5&body=Potwierdzamy przyjęcie zlecenia.%0D%0ANr zlecenia: Z/5...". The
                        // mail client then splits it into subject and body at &body=.
                        tresc = tresc.Replace("{link}", tresc2);


                    }
                }
                catch
                {
                }
                // This line runs whether the lookup succeeded or not, because the inner catch
                // swallows query errors and control falls through to it.
                conn.Close();

                // Process.Start hands the mailto URI to the shell's registered mail handler. The
                // message is only composed there, never sent by this code.
                System.Diagnostics.Process.Start("mailto:" + doKogo + "?subject=" + tresc);

            }
            catch
            {
                // Any exception in the outer block ends here with the same "no order selected"
                // tooltip anchored to the button, including a failed Process.Start.
                toolTip11.ToolTipTitle = "Uwaga";
                toolTip11.ToolTipIcon = ToolTipIcon.Error;
                toolTip11.Show("Nie wybrano zlecenia", btZglEmail, btZglEmail.Width, 0, 3000);
            }
        }
        /// <summary>
        /// Sends the generic confirmation through the wyslijEmail helper instead of the mail
        /// client. It uses only the grid row's e-mail and does not look up a linked order.
        /// </summary>
        private void btZglEmailNewsnex_Click(object sender, EventArgs e)
        {
           
            try
            {
                if (uprawnieniaOdczt("91200025") == false)
                {
                    MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Passed to wyslijemailKrotki as its source argument, in place of an order id.
                string skadZlecenie = "wiadomość";
                wyslijEmail metodaEmail = new wyslijEmail();

                string tresc = "Potwierdzamy przyjęcie zlecenia zgłoszonogo przez stronę www. ";

                // The three trailing boolean flags are interpreted by wyslijemailKrotki. A missing
                // selection throws on the row read and goes to the catch below.
                metodaEmail.wyslijemailKrotki(dgvZgloszeniaWww.CurrentRow.Cells["e-mail"].Value.ToString(), "", "", tresc, skadZlecenie, false, true, true);
              
            }
            catch
            {
                toolTip11.ToolTipTitle = "Uwaga";
                toolTip11.ToolTipIcon = ToolTipIcon.Error;
                toolTip11.Show("Nie wybrano zlecenia", btZglEmail, btZglEmail.Width, 0, 3000);
            }
        }
        /// <summary>
        /// Prepares, but does not send, an SMS with an online payment link for the document
        /// selected in dgvSprzedazFV. It fills an SMSokno dialog with the phone number, the
        /// document id and a message containing the amount and description, then shows the dialog
        /// modally.
        /// </summary>
        private void płatnośćOnlineDotpaySMSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91300065") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The dotPay setting becomes the id parameter of the link, so the handler stops with a
            // prompt when it is empty.
            if (Properties.Settings.Default.dotPay == "")
            {
              MessageBox.Show("Wypełnij ID Dotpay w ustawieniach programu", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
              return;
            }

            string telefon = "";
            string ze = "";

            // wyslaneSMS holds the description (document type and number) and param holds the
            // amount; both are placed in the link.
            string wyslaneSMS = "";
            string param = "";

            try
            {
                
                // These reads sit in a catch that swallows errors, so with no selected row the
                // dialog still opens, with an empty phone, id and amount.
                telefon = dgvSprzedazFV.CurrentRow.Cells["Telefon"].Value.ToString();
                ze = dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString();
                wyslaneSMS = dgvSprzedazFV.CurrentRow.Cells["Typ"].FormattedValue.ToString().Replace(",", ".") + " " + dgvSprzedazFV.CurrentRow.Cells["Numer"].Value.ToString();
                // The amount comes from the formatted cell text: the decimal comma becomes a dot
                // and non-breaking spaces, such as a thousands separator, are removed. For
                // example, "1 234,50" written with U+00A0 becomes "1234.50".
                param = dgvSprzedazFV.CurrentRow.Cells["Do zapłaty"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "");
               
            }
            catch
            {
            }
            // The dialog's public controls and fields are filled directly before ShowDialog.
            SMSokno okno = new SMSokno();
            okno.textTelefon.Text = telefon;
            okno.zlecenieId = ze;
            // Spaces in the description are encoded as %20 for the opis parameter; the amount is
            // inserted unchanged. The message begins with a line break and ends with the user's
            // name taken from settings.
            okno.textWiadomosc.Text = "\r\nLink do płatności on-line za: " + wyslaneSMS + "\r\nKliknij i zapłać: " +
                "https://ssl.dotpay.pl/t2/?id=" + Properties.Settings.Default.dotPay + "&kwota=" + param + "" +
                "&opis=" + wyslaneSMS.Replace(" ", "%20") + "" +
                "\r\n" + Properties.Settings.Default.programUzytkownikNazwiskoImie;
             

            // Wstaw jako pierwszy znak kursora
            okno.textWiadomosc.Select(0, 0);
            // Ustaw kursor w polu wiadomości
            okno.textWiadomosc.Select();
            // Modal, so the handler returns only after the dialog closes.
            okno.ShowDialog();

        }
        /// <summary>
        /// Toggles the goods reservation for the order selected in dgvSerwisGt. The two mode checks
        /// are separate ifs, so a programWspolpraca value matching neither string does nothing
        /// after the permission check.
        /// </summary>
        private void ribbonButton163_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200026") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // GT mode: this handler records the reservation directly in the database.
            if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
            {
                try
                {
                    // An already issued sales document blocks the toggle, unless
                    // SubiektMiejsceWystawianiaDokumentow equals "rezerwacja".
                    if ((zlecenieClass.czyWystawionoFV(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString())) && (Properties.Settings.Default.SubiektMiejsceWystawianiaDokumentow) != "rezerwacja")
                    {
                        toolTip11.ToolTipTitle = "Uwaga";
                        toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                        toolTip11.Show("\r\nWystawiono już dokument sprzedażowy", label11, 50, 50, 3000);
                        return;
                    }
                    // czyRezerwacja sets the direction: an unreserved order is reserved (stock
                    // added), a reserved one is released (stock subtracted).
                    if ((zlecenieClass.czyRezerwacja(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString())) == false)
                    {
                        // This connection is built by ZrobTestConnString, not from the polacz
                        // string that the e-mail handler uses.
                        SqlConnection conn = new SqlConnection(ZrobTestConnString());

                        conn.Open();

                        try
                        {
                            // All three statements run as one batch in a single ExecuteNonQuery,
                            // with no explicit transaction; the flag 'R' marks the order as
                            // reserved.
                            string sql = "Update zenvodor_wyp_SerZlecenia set zl_rezerwacja='R' where zl_id=@zlId";




                            // Adds the order's summed position quantities to st_StanRez. Rows are
                            // grouped by zlp_twid, limited to tw_rodzaj 1 or 8 and to the
                            // warehouse with symbol @magSymbol, then applied to the tw_stan rows
                            // of @magId. For example, two positions of one item with quantities 2
                            // and 3 add 5 to that item's reserved stock.
                            sql += " update tw_stan  set [st_StanRez] = [st_StanRez]+gg from   \r\n ( select  sum( zlp_ilosc) gg,zlp_twid\r\n  FROM zenvodor_wyp_SerZleceniaPozycje inner join tw_stan on zlp_twid=st_towid inner join sl_magazyn on st_magid =mag_id inner join tw__towar on tw_id=zlp_twid\r\n   where tw_rodzaj in (1,8) and mag_symbol=@magSymbol  and zlp_zlid=@zlId group by zlp_twid )   as wynik where st_magid=@magId and st_TowId=zlp_twid";


                            // Applies the same adjustment for the order's material positions, so
                            // an item listed in both tables is increased once per table.
                            sql += " update tw_stan  set [st_StanRez] = [st_StanRez]+gg from   \r\n ( select  sum( zlp_ilosc) gg,zlp_twid\r\n  FROM zenvodor_wyp_SerZleceniaPozycjeMaterial inner join tw_stan on zlp_twid=st_towid inner join sl_magazyn on st_magid =mag_id inner join tw__towar on tw_id=zlp_twid\r\n   where tw_rodzaj in (1,8) and mag_symbol=@magSymbol  and zlp_zlid=@zlId group by zlp_twid )   as wynik where st_magid=@magId and  st_TowId=zlp_twid";




                            SqlCommand comm = new SqlCommand(sql, conn);
                            // The subquery filters stock by @magSymbol, while the outer update
                            // targets @magId; both values come from settings.
                            comm.Parameters.AddWithValue("@zlId", dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString());
                            comm.Parameters.AddWithValue("@magSymbol", Properties.Settings.Default.SubiektMagazynSymbol);
                            comm.Parameters.AddWithValue("@magId", Properties.Settings.Default.SubiektMagazyn);
                            comm.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            // On a SQL failure the connection is closed and the handler returns
                            // before refreshing the grid or showing the success tooltip.
                            conn.Close();
                            MessageBox.Show("Nie udało się zarezerwować towaru:\r\n" + ex.Message, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.Close();



                        // Reloads the order list so the changed reservation flag shows. It reads
                        // CurrentRow again after the query has run.
                        TabelaSerwisZlecenia(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString());
                        toolTip11.ToolTipTitle = "Rezerwacja";
                        toolTip11.ToolTipIcon = ToolTipIcon.Info;
                        toolTip11.Show("\r\nZarezerwowano towar", label11, 50, 50, 3000);



                    }
                    else
                    {
                        SqlConnection conn = new SqlConnection(ZrobTestConnString());

                        conn.Open();

                        try
                        {
                            // The release path clears the flag and subtracts the sums computed
                            // from the current positions. It is an exact mirror of the reserve
                            // batch only if the positions have not changed since the order was
                            // reserved.
                            string sql = "Update zenvodor_wyp_SerZlecenia set zl_rezerwacja='' where zl_id=@zlId";




                            sql += " update tw_stan  set [st_StanRez] = [st_StanRez]-gg from   \r\n ( select  sum( zlp_ilosc) gg,zlp_twid\r\n  FROM zenvodor_wyp_SerZleceniaPozycje inner join tw_stan on zlp_twid=st_towid inner join sl_magazyn on st_magid =mag_id inner join tw__towar on tw_id=zlp_twid\r\n   where tw_rodzaj in (1,8) and mag_symbol=@magSymbol  and zlp_zlid=@zlId group by zlp_twid )   as wynik where st_magid=@magId and  st_TowId=zlp_twid";


                            sql += " update tw_stan  set [st_StanRez] = [st_StanRez]-gg from   \r\n ( select  sum( zlp_ilosc) gg,zlp_twid\r\n  FROM zenvodor_wyp_SerZleceniaPozycjeMaterial inner join tw_stan on zlp_twid=st_towid inner join sl_magazyn on st_magid =mag_id inner join tw__towar on tw_id=zlp_twid\r\n   where tw_rodzaj in (1,8) and mag_symbol=@magSymbol  and zlp_zlid=@zlId group by zlp_twid )   as wynik where st_magid=@magId and st_TowId=zlp_twid";




                            SqlCommand comm = new SqlCommand(sql, conn);
                            comm.Parameters.AddWithValue("@zlId", dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString());
                            comm.Parameters.AddWithValue("@magSymbol", Properties.Settings.Default.SubiektMagazynSymbol);
                            comm.Parameters.AddWithValue("@magId", Properties.Settings.Default.SubiektMagazyn);
                            comm.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            conn.Close();
                            MessageBox.Show("Nie udało się odrezerwować towaru:\r\n" + ex.Message, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.Close();



                        TabelaSerwisZlecenia(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString());
                        toolTip11.ToolTipTitle = "Rezerwacja";
                        toolTip11.ToolTipIcon = ToolTipIcon.Info;
                        toolTip11.Show("\r\nOdrezerwowano towar", label11, 50, 50, 3000);
                    }
                }
                catch
                {
                    // Reached when no row is selected or when czyWystawionoFV, czyRezerwacja or
                    // the refresh throws. SQL errors are handled earlier by the inner catch.
                    toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label11, 50, 50, 3000);

                }
            }

            // NEXO mode: this handler does not change stock itself. It picks an action name and
            // passes it, with connection and login settings, to the external helper.
            if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
            {
                try
                {
                    if ((zlecenieClass.czyWystawionoFV(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString())) && (Properties.Settings.Default.SubiektMiejsceWystawianiaDokumentow) != "rezerwacja")
                    {
                        toolTip11.ToolTipTitle = "Uwaga";
                        toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                        toolTip11.Show("\r\nWystawiono już dokument sprzedażowy", label11, 50, 50, 3000);
                        return;
                    }
                    // czyWyswietlac is true only when SubiektUruchamianie is on and
                    // WpfCzyUruchomiony returns true. In that case the request goes through
                    // WpfZdrzenie instead of a new process.
                    bool czyWyswietlac = false;
                    if (Properties.Settings.Default.SubiektUruchamianie)
                    {
                        czyWyswietlac = WpfCzyUruchomiony();
                    }
                    string co = "";
                    // zlecenieDokumentZKr is sent for an unreserved order and
                    // zlecenieDokumentZKrUsun for a reserved one.
                    if ((zlecenieClass.czyRezerwacja(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString())) == false)
                    {
                        co = "zlecenieDokumentZKr";
                    }
                    else
                    {
                        co = "zlecenieDokumentZKrUsun";
                    }
                    if (czyWyswietlac == true)
                    {
                        // These arguments are passed in the same order as the command line built
                        // below.
                        WpfZdrzenie(Properties.Settings.Default.connectString, AppSettingManager.GetApplicationSettingActual("sqlSerwer"), AppSettingManager.GetApplicationSettingActual("sqlBaza"), AppSettingManager.GetApplicationSettingActual("sqlLogowanie"), AppSettingManager.GetApplicationSettingActual("sqlUser"), AppSettingManager.GetApplicationSettingActual("sqlPass"), Properties.Settings.Default.subiektLoginNEXO, Properties.Settings.Default.programUzytkownikHaslo, Properties.Settings.Default.programWybrany, co, dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString(), Properties.Settings.Default.SubiektOdzialSymbol, Properties.Settings.Default.SubiektMagazynSymbol, Properties.Settings.Default.programWybranyPrzeznaczenie, Properties.Settings.Default.DfCzasOpoznienia.ToString(), Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString());
                        // Blocks until the user confirms, so the grid refresh below runs only
                        // after the user is done in the helper.
                        MessageBox.Show("Kliknij OK gdy zakończysz pracę z NEXO");
                    }
                    if (czyWyswietlac == false)
                    {
                        try
                        {
                            // Each value is wrapped in double quotes and prefixed with a space,
                            // giving sixteen positional arguments. A value that contains a double
                            // quote would be split differently by the receiving process.
                            string parametry = "";
                            parametry = parametry + " \"" + Properties.Settings.Default.connectString + "\"";
                            parametry = parametry + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                            parametry = parametry + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                            parametry = parametry + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                            parametry = parametry + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                            parametry = parametry + " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
                            parametry = parametry + " \"" + Properties.Settings.Default.subiektLoginNEXO + "\"";
                            parametry = parametry + " \"" + Properties.Settings.Default.programUzytkownikHaslo + "\"";
                            parametry = parametry + " \"" + Properties.Settings.Default.programWybrany + "\"";
                            parametry = parametry + " \"" + co + "\"";
                            parametry = parametry + " \"" + dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString() + "\"";
                            parametry = parametry + " \"" + Properties.Settings.Default.SubiektOdzialSymbol + "\"";
                            parametry = parametry + " \"" + Properties.Settings.Default.SubiektMagazynSymbol + "\"";
                            parametry = parametry + " \"" + Properties.Settings.Default.programWybranyPrzeznaczenie + "\"";
                            parametry = parametry + " \"" + Properties.Settings.Default.DfCzasOpoznienia.ToString() + "\"";
                            parametry = parametry + " \"" + Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString() + "\"";


                            // The helper executable is looked up in a nexo subfolder of the
                            // startup path, and its working directory is set to that folder.
                            string plik = System.Windows.Forms.Application.StartupPath + "\\nexo\\nexo004wpf.exe";

                            Process nexo = new System.Diagnostics.Process();
                            nexo.StartInfo.Arguments = parametry;
                            nexo.StartInfo.FileName = plik;
                            nexo.StartInfo.WorkingDirectory = Path.GetDirectoryName(plik);
                            nexo.Start();
                            // Without SubiektUruchamianie the handler blocks until the helper
                            // exits. With it, the process keeps running and a message box serves
                            // as the wait instead.
                            if (!Properties.Settings.Default.SubiektUruchamianie)
                            {
                                nexo.WaitForExit();
                            }
                            else
                            {
                                MessageBox.Show("Pierwsze uruchomienie NEXO może trwać długo.\r\nKliknij OK gdy zakończysz pracę z NEXO");
                            }


                        }
                        catch
                        {
                            // Any failure while building the arguments or starting the process,
                            // such as a missing executable, is reported as an add-on to install.
                            MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Subiekt NEXO \r\ndostępny na stronie www produktu ");
                        }



                    }
                    // Refreshes the list whichever path ran and whether or not the helper
                    // succeeded.
                    TabelaSerwisZlecenia(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString());
                }
                catch
                {
                    toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label11, 50, 50, 3000);

                }
            }
        }
        /// <summary>
        /// Performs the same reservation toggle as ribbonButton163_Click, for the order selected in
        /// dgvOptyk. It refreshes with TabelaOptykZlecenia and anchors tooltips to label37.
        /// </summary>
        private void ribbonButton164_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200026") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
            {
                
                try
                {
                    // An issued sales document blocks the toggle unless documents are issued at
                    // reservation.
                    if ((zlecenieClass.czyWystawionoFV(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString())) && (Properties.Settings.Default.SubiektMiejsceWystawianiaDokumentow) != "rezerwacja")
                    {                        
                        toolTip11.ToolTipTitle = "Uwaga";
                        toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                        toolTip11.Show("\r\nWystawiono już dokument sprzedażowy", label37, 50, 50, 3000);
                        return;
                    }
                    // An unreserved order is reserved here; the else branch releases it with the
                    // mirrored subtracting batch.
                    if ((zlecenieClass.czyRezerwacja(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString())) == false)
                    {
                        SqlConnection conn = new SqlConnection(ZrobTestConnString());


                        conn.Open();

                        try
                        {
                            string sql = "Update zenvodor_wyp_SerZlecenia set zl_rezerwacja='R' where zl_id=@zlId";




                            // Adds the grouped position quantities to st_StanRez for the @magId
                            // warehouse, limited to tw_rodzaj 1 or 8 and the @magSymbol warehouse,
                            // as in the service-order handler.
                            sql += " update tw_stan  set [st_StanRez] = [st_StanRez]+gg from   \r\n ( select  sum( zlp_ilosc) gg,zlp_twid\r\n  FROM zenvodor_wyp_SerZleceniaPozycje inner join tw_stan on zlp_twid=st_towid inner join sl_magazyn on st_magid =mag_id inner join tw__towar on tw_id=zlp_twid\r\n   where tw_rodzaj in (1,8) and mag_symbol=@magSymbol  and zlp_zlid=@zlId group by zlp_twid )   as wynik where st_magid=@magId and st_TowId=zlp_twid";


                            sql += " update tw_stan  set [st_StanRez] = [st_StanRez]+gg from   \r\n ( select  sum( zlp_ilosc) gg,zlp_twid\r\n  FROM zenvodor_wyp_SerZleceniaPozycjeMaterial inner join tw_stan on zlp_twid=st_towid inner join sl_magazyn on st_magid =mag_id inner join tw__towar on tw_id=zlp_twid\r\n   where tw_rodzaj in (1,8) and mag_symbol=@magSymbol  and zlp_zlid=@zlId group by zlp_twid )   as wynik where st_magid=@magId and st_TowId=zlp_twid";




                            SqlCommand comm = new SqlCommand(sql, conn);
                            comm.Parameters.AddWithValue("@zlId", dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
                            comm.Parameters.AddWithValue("@magSymbol", Properties.Settings.Default.SubiektMagazynSymbol);
                            comm.Parameters.AddWithValue("@magId", Properties.Settings.Default.SubiektMagazyn);
                            comm.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            conn.Close();
                            MessageBox.Show("Nie udało się zarezerwować towaru:\r\n" + ex.Message, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.Close();

                        TabelaOptykZlecenia(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
                        toolTip11.ToolTipTitle = "Rezerwacja";
                        toolTip11.ToolTipIcon = ToolTipIcon.Info;
                        toolTip11.Show("\r\nZarezerwowano towar", label37, 50, 50, 3000);

                    }
                    else
                    {
                        SqlConnection conn = new SqlConnection(ZrobTestConnString());


                        conn.Open();

                        try
                        {
                            // Clears the flag and subtracts the current position sums; the result
                            // matches the earlier addition only if the positions have not changed
                            // since reserving.
                            string sql = "Update zenvodor_wyp_SerZlecenia set zl_rezerwacja='' where zl_id=@zlId";




                            sql += " update tw_stan  set [st_StanRez] = [st_StanRez]-gg from   \r\n ( select  sum( zlp_ilosc) gg,zlp_twid\r\n  FROM zenvodor_wyp_SerZleceniaPozycje inner join tw_stan on zlp_twid=st_towid inner join sl_magazyn on st_magid =mag_id inner join tw__towar on tw_id=zlp_twid\r\n   where tw_rodzaj in (1,8) and mag_symbol=@magSymbol  and zlp_zlid=@zlId group by zlp_twid )   as wynik where st_magid=@magId and st_TowId=zlp_twid";


                            sql += " update tw_stan  set [st_StanRez] = [st_StanRez]-gg from   \r\n ( select  sum( zlp_ilosc) gg,zlp_twid\r\n  FROM zenvodor_wyp_SerZleceniaPozycjeMaterial inner join tw_stan on zlp_twid=st_towid inner join sl_magazyn on st_magid =mag_id inner join tw__towar on tw_id=zlp_twid\r\n   where tw_rodzaj in (1,8) and mag_symbol=@magSymbol  and zlp_zlid=@zlId group by zlp_twid )   as wynik where st_magid=@magId and st_TowId=zlp_twid";




                            SqlCommand comm = new SqlCommand(sql, conn);
                            comm.Parameters.AddWithValue("@zlId", dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
                            comm.Parameters.AddWithValue("@magSymbol", Properties.Settings.Default.SubiektMagazynSymbol);
                            comm.Parameters.AddWithValue("@magId", Properties.Settings.Default.SubiektMagazyn);
                            comm.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            conn.Close();
                            MessageBox.Show("Nie udało się odrezerwować towaru:\r\n" + ex.Message, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.Close();


                        TabelaOptykZlecenia(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
                        toolTip11.ToolTipTitle = "Rezerwacja";
                        toolTip11.ToolTipIcon = ToolTipIcon.Info;
                        toolTip11.Show("\r\nOdrezerwowano towar", label37, 50, 50, 3000);
                    }
                }
                catch
                {
                    toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label37, 50, 50, 3000);

                }
            }
            if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
            {
                try
                {
                    // NEXO mode: only the action name and the order id differ per call; the stock
                    // change is left to the external helper.
                    if ((zlecenieClass.czyWystawionoFV(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString())) && (Properties.Settings.Default.SubiektMiejsceWystawianiaDokumentow) != "rezerwacja")
                    {
                        toolTip11.ToolTipTitle = "Uwaga";
                        toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                        toolTip11.Show("\r\nWystawiono już dokument sprzedażowy", label37, 50, 50, 3000);
                        return;
                    }
                    bool czyWyswietlac = false;
                    if (Properties.Settings.Default.SubiektUruchamianie)
                    {
                        czyWyswietlac = WpfCzyUruchomiony();
                    }
                    string co = "";
                    if ((zlecenieClass.czyRezerwacja(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString())) == false)
                    {
                        co = "zlecenieDokumentZKr";
                    }
                    else
                    {
                        co = "zlecenieDokumentZKrUsun";
                    }
                    if (czyWyswietlac == true)
                    {
                        WpfZdrzenie(Properties.Settings.Default.connectString, AppSettingManager.GetApplicationSettingActual("sqlSerwer"), AppSettingManager.GetApplicationSettingActual("sqlBaza"), AppSettingManager.GetApplicationSettingActual("sqlLogowanie"), AppSettingManager.GetApplicationSettingActual("sqlUser"), AppSettingManager.GetApplicationSettingActual("sqlPass"), Properties.Settings.Default.subiektLoginNEXO, Properties.Settings.Default.programUzytkownikHaslo, Properties.Settings.Default.programWybrany, co, dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString(), Properties.Settings.Default.SubiektOdzialSymbol, Properties.Settings.Default.SubiektMagazynSymbol, Properties.Settings.Default.programWybranyPrzeznaczenie, Properties.Settings.Default.DfCzasOpoznienia.ToString(), Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString());
                        MessageBox.Show("Kliknij OK gdy zakończysz pracę z NEXO");
                    }
                    if (czyWyswietlac == false)
                    {
                        // Builds the same sixteen quoted positional arguments as the service-order
                        // handler, with the dgvOptyk order id in the eleventh place.
                        try
                        {
                            string parametry = "";
                            parametry = parametry + " \"" + Properties.Settings.Default.connectString + "\"";
                            parametry = parametry + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                            parametry = parametry + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                            parametry = parametry + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                            parametry = parametry + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                            parametry = parametry + " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
                            parametry = parametry + " \"" + Properties.Settings.Default.subiektLoginNEXO + "\"";
                            parametry = parametry + " \"" + Properties.Settings.Default.programUzytkownikHaslo + "\"";
                            parametry = parametry + " \"" + Properties.Settings.Default.programWybrany + "\"";
                            parametry = parametry + " \"" + co + "\"";
                            parametry = parametry + " \"" + dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString() + "\"";
                            parametry = parametry + " \"" + Properties.Settings.Default.SubiektOdzialSymbol + "\"";
                            parametry = parametry + " \"" + Properties.Settings.Default.SubiektMagazynSymbol + "\"";
                            parametry = parametry + " \"" + Properties.Settings.Default.programWybranyPrzeznaczenie + "\"";
                            parametry = parametry + " \"" + Properties.Settings.Default.DfCzasOpoznienia.ToString() + "\"";
                            parametry = parametry + " \"" + Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString() + "\"";


                            string plik = System.Windows.Forms.Application.StartupPath + "\\nexo\\nexo004wpf.exe";

                            Process nexo = new System.Diagnostics.Process();
                            nexo.StartInfo.Arguments = parametry;
                            nexo.StartInfo.FileName = plik;
                            nexo.StartInfo.WorkingDirectory = Path.GetDirectoryName(plik);
                            nexo.Start();
                            // Waits for the helper to exit only when SubiektUruchamianie is off;
                            // otherwise a message box holds the handler until the user confirms.
                            if (!Properties.Settings.Default.SubiektUruchamianie)
                            {
                                nexo.WaitForExit();
                            }
                            else
                            {
                                MessageBox.Show("Pierwsze uruchomienie NEXO może trwać długo.\r\nKliknij OK gdy zakończysz pracę z NEXO");
                            }


                        }
                        catch
                        {
                            MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Subiekt NEXO \r\ndostępny na stronie www produktu ");
                        }



                    }
                    // Runs after either helper path, so the list reflects whatever the helper
                    // changed.
                    TabelaOptykZlecenia(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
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
        /// Reapplies the row colouring through kolorowanie_sprzedaz on each scroll while
        /// tabelaSprzedazKolor is enabled; with it off, scrolling leaves the colours unchanged.
        /// </summary>
        private void dgvSprzedazFV_Scroll(object sender, ScrollEventArgs e)
        {
            if (Properties.Settings.Default.tabelaSprzedazKolor)
            {
                kolorowanie_sprzedaz(dgvSprzedazFV);
            }
        }
    }
}
