/*
 * Handles the main window's licence lock and licence report e-mail, the service-order commands and
 * the cleanup when the window closes. blokadaProgram disables panels when the licence state in
 * blokadaInternet is anything other than "ok" or "free". wyslijemail gathers company data and
 * record counts from the database and mails them, switching between ports 587 and 25 on failure.
 * The ribbon handlers for service orders read the selected dgvSerwisGt row, check permissions
 * through uprawnieniaOdczt and then open dialogs or run SQL. Most of them refresh the grid through
 * TabelaSerwisZlecenia afterwards. On close and on program change, the session row idsesji is
 * deleted from zenvodor_wyp_zst.
 */
namespace Program
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Resources;
    using System.ServiceModel;
    using System.Threading;
    using System.Windows.Forms;
    using System.ComponentModel.Design;
    using Microsoft.Win32;
    using System.Net;

    /// <summary>Glowna klasa programu. Przyjmuje polecenia i zarzadza pozostalymi klasami</summary>    
    public partial class Form1 : Form
    {
        /// <summary>
        /// Locks the interface when blokada is set or the licence status is invalid. First it
        /// disables every module panel. Then it disables the ribbon panels of the module named in
        /// programWybrany. If the licence status itself is invalid it also calls blokadaCalkowita
        /// and shows an error box. If blokada was already true for another reason and the status is
        /// valid, only the panels are disabled and no message appears.
        /// </summary>
        private void blokadaProgram()
        {
            #region blokada
            // Any status other than the two accepted strings forces the lock, including an empty
            // string or null.
            if (blokadaInternet != "ok" && blokadaInternet != "free") { blokada = true; }

            if (blokada)
            {
                // demoKoniec is set for every lock, not only for the internet-status case below.
                demoKoniec = true;
                panelRezerwacje.Enabled = false;
                panelSerwis.Enabled = false;
                panelSprzedaz.Enabled = false;
                panelOptyk.Enabled = false;
                panelTimeZENVODOR.Enabled = false;
                panelRestoZENVODOR.Enabled = false;
                panelMenadzer.Enabled = false;

                // Only the first matching branch runs. An unrecognised programWybrany leaves the
                // ribbon panels enabled and disables only the module panels above.
                if (Properties.Settings.Default.programWybrany == "Wypożyczalnia")
                {
                    panelRezerwacje.Enabled = false;
                    ribbonPanel4.Enabled = false;
                    ribbonPanel2.Enabled = false;
                    Operacje.Enabled = false;
                    widoki.Enabled = false;
                }
                else if (Properties.Settings.Default.programWybrany == "SerwisGT")
                {
                    panelSerwis.Enabled = false;
                    ribbonPanel6.Enabled = false;
                    ribbonPanel7.Enabled = false;
                    ribbonPanel8.Enabled = false;
                }
                else if (Properties.Settings.Default.programWybrany == "Sprzedaż")
                {
                    panelSprzedaz.Enabled = false;
                    ribbonPanel9.Enabled = false;
                    ribbonPanel11.Enabled = false;
                    ribbonPanel14.Enabled = false;
                    ribbonPanel12.Enabled = false;
                    ribbonPanel13.Enabled = false;
                    ribbonPanel10.Enabled = false;
                }
                else if (Properties.Settings.Default.programWybrany == "Optyk")
                {
                    panelOptyk.Enabled = false;
                    ribbonPanel16.Enabled = false;
                    ribbonPanel17.Enabled = false;
                    ribbonPanel18.Enabled = false;
                }
                else if (Properties.Settings.Default.programWybrany == "TimeZENVODOR")
                {
                    panelTimeZENVODOR.Enabled = false;
                    ribbonPanel20.Enabled = false;
                    ribbonPanel21.Enabled = false;
                    ribbonPanel22.Enabled = false;
                }
                else if (Properties.Settings.Default.programWybrany == "RestoZENVODOR")
                {
                    panelRestoZENVODOR.Enabled = false;
                    ribbonPanel23.Enabled = false;
                    ribbonPanel24.Enabled = false;
                    ribbonPanel25.Enabled = false;
                    ribbonPanel27.Enabled = false;
                }
                else if (Properties.Settings.Default.programWybrany == "Produkcja")
                {
                    panelOptyk.Enabled = false;
                    ribbonPanel1.Enabled = false;
                    ribbonPanel28.Enabled = false;
                    ribbonPanel29.Enabled = false;
                }
                else if (Properties.Settings.Default.programWybrany == "Menadżer")
                {
                    panelMenadzer.Enabled = false;
                    ribbonPanel30.Enabled = false;
                    ribbonPanel31.Enabled = false;
                }

                // Same test as at the top, so this block runs only for an invalid licence status
                // and not when blokada was set elsewhere.
                if (blokadaInternet != "ok" && blokadaInternet != "free")
                {
                    // aboSprawdzony is cleared before the full lock.
                    // sprawdzAbonamentToolStripMenuItem_Click clears it the same way before a
                    // fresh check.
                    aboSprawdzony = "";
                    blokadaCalkowita();

                    MessageBox.Show("Błąd programu Error: 87533", "Błąd ogólny", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    demoKoniec = true;
                }
            }
            #endregion
        }

        /// <summary>
        /// Close button of the settings panel; it only hides the panel.
        /// </summary>
        private void pcUstawieniaCloce_Click(object sender, EventArgs e)
        {
            this.panelUstawienia.Visible = false;
        }

        /// <summary>
        /// Starts a manual subscription check. It resets the work-time counter and the checked
        /// flag, then calls abonament_internet with the current cooperation mode, program and
        /// program purpose.
        /// </summary>
        private void sprawdzAbonamentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            czasPracy = 0;
            aboSprawdzony = "";
            abonament_internet(cbWspolpraca.Text, Properties.Settings.Default.programWybrany, Properties.Settings.Default.programWybranyPrzeznaczenie);
        }

        /// <summary>
        /// Sends the licence report. The subject is czynnosc followed by the window title. The body
        /// lists the passed mode, program and purpose, the company and database description and the
        /// record counts. It also gives the port, the window title, the programStandard flag and
        /// the computer name. Nothing runs unless programDostepDoInternetu is set. Failures are
        /// retried by recursion while the field proba is below 3.
        /// </summary>
        private void wyslijemail(string czynnosc, string emailWspolpraca, string emailProgram, string emailPrzeznaczenie)
        {
            if (Properties.Settings.Default.programDostepDoInternetu)
            {
                try
                {
                    // The port comes from settings and is written back after a successful send, so
                    // the next call starts with the port that last worked.
                    int port = Properties.Settings.Default.programSMTP;
                    string odmail = "licencja@mail.example";
                    string smtp = "tu.pl";
                    string user = "licencja@mail.example";
                    string haslo = @"<SMTP_PASSWORD>";

                    int sport = port; ;
                    bool authentication = true;

                    // The same address is used as sender and as blind-copy recipient, so the
                    // message has no visible To recipient.
                    System.Net.Mail.MailAddress from = new System.Net.Mail.MailAddress(odmail);
                    System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();
                    message.From = from;
                    message.Bcc.Add("licencja@mail.example");
                    message.Subject = czynnosc + this.Text.ToString();
                    message.IsBodyHtml = false;

                    // Each of the two queries below has its own try block. If one fails, its
                    // DataSet has no tables. Reading Tables[0] while building the body then
                    // throws, and control passes to the outer catch and the port-switching retry.
                    DataSet info = new DataSet();
                    SqlConnection cnn;
                    SqlDataAdapter cmd;

                    try
                    {
                        cnn = new SqlConnection(polacz);
                        cnn.Open();

                        // Default query for modes not matched below. firma joins two values from
                        // zenvodor_zl_wydruk, and baza is the literal 'nie subiekt'.
                        cmd = new SqlDataAdapter(@" SELECT (select zlw_1wartosc from zenvodor_zl_wydruk where zlw_id=1)+' '+
                            (select zlw_1wartosc from zenvodor_zl_wydruk where zlw_id=2) firma,
                            'nie subiekt' baza
                            FROM zenvodor_zl_wydruk where zlw_id=1 ", cnn);

                        // Each mode replaces the adapter with a query that returns the same two
                        // columns, firma and baza. The second column's content depends on the
                        // mode, for example NIP/full name/phone/town/address from adr__Ewid with
                        // TypAdresu 8.
                        if (emailWspolpraca == "Subiekt GT lub Rewizor GT")
                        {
                            cmd = new SqlDataAdapter(
                                    @" SELECT(select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=1)+' '+
                                (select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=2) firma ,
                                (select adr_NIP
                                +'/'+adr_nazwapelna+'/'+adr_telefon+'/'+adr_miejscowosc+'/'+adr_adres adres
                                from adr__Ewid where adr_TypAdresu =8)baza
                                FROM zenvodor_wyp_ustawienia where us_id=1  "
                            , cnn);
                        }
                        // Here baza is only NIP/short name, taken from the Podmioty row whose
                        // discriminator is PodmiotMojaFirma.
                        if (emailWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                        {
                            cmd = new SqlDataAdapter(
                                @"SELECT(select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=1)+' '+
                                (select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=2) firma ,
                                (select NIP
                                + '/' + NazwaSkrocona adres
                                from [ModelDanychContainer].[Podmioty] adr__Ewid where __MdmDiscriminator__='PodmiotMojaFirma')baza
                                FROM zenvodor_wyp_ustawienia where us_id=1  "
                            , cnn);
                        }
                        // In standalone mode the company details come from the contractor row with
                        // kh_id 0.
                        if (emailWspolpraca == "Tryb samodzielny ValraNex")
                        {
                            cmd = new SqlDataAdapter(
                                    @"SELECT(select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=1)+' '+
                                (select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=2) firma ,
                                (select kh_NIP
                                + '/' + kh_nazwapelna + '/' + kh_telefon + '/' + kh_miasto+'/' +kh_ulica adres
                                from zenvodor_wyp__kontrahenci where kh_id =0)baza
                                FROM zenvodor_wyp_ustawienia where us_id=1   "
                            , cnn);
                        }
                        // Fill creates Tables[0]; the body reads row 0, columns 0 (firma) and 1
                        // (baza).
                        cmd.Fill(info);
                        cnn.Close();

                    }
                    catch
                    {
                    }

                    // Second query counting service orders and reservations. Standalone mode adds
                    // a third count of documents, which the body reads as column 2.
                    DataSet dryw = new DataSet();
                    string dr = "";
                    SqlDataAdapter cmdr;

                    try
                    {
                        cnn = new SqlConnection(polacz);
                        cnn.Open();

                        cmdr = new SqlDataAdapter(@" select (SELECT  count(zl_id)  FROM zenvodor_wyp_SerZlecenia),
                            (SELECT  count(r.rez_id)  FROM zenvodor_wyp__rezerwacje r) ", cnn);

                        // Replacing CommandText keeps the adapter and connection and only adds the
                        // document count column.
                        if (emailWspolpraca == "Tryb samodzielny ValraNex")
                        {
                            cmdr.SelectCommand.CommandText = "select (SELECT  count(zl_id)  FROM zenvodor_wyp_SerZlecenia),(SELECT  count(r.rez_id)  FROM zenvodor_wyp__rezerwacje r),(SELECT  count(d.dok_id)  FROM zenvodor_wyp_dokumenty d)";
                        }
                        cmdr.Fill(dryw);

                        cnn.Close();

                    }
                    catch
                    {

                    }
                    // Example: with counts 12 and 5 this gives "Ilosc zlecen:12, rezerwacji: 5".
                    // Standalone mode appends ", dokumentow: " and the third count.
                    dr = "Ilosc zlecen:" + dryw.Tables[0].Rows[0][0].ToString() + ", rezerwacji: " + dryw.Tables[0].Rows[0][1].ToString();
                    if (emailWspolpraca == "Tryb samodzielny ValraNex")
                    {
                        dr = "Ilosc zlecen:" + dryw.Tables[0].Rows[0][0].ToString() + ", rezerwacji: " + dryw.Tables[0].Rows[0][1].ToString() + ", dokumentow: " + dryw.Tables[0].Rows[0][2].ToString();
                    }

                    #region mail                       
                    // The window title is reported as the version. nazwakomputerab is a form field
                    // holding the computer name.
                    message.Body = emailWspolpraca + "\r\n" + emailProgram + "\r\n" + emailPrzeznaczenie + "\r\n" +
                             "Akceptacja licencji:" +
                             "Firma: " + info.Tables[0].Rows[0][0].ToString() + "\r\n" +
                             "Baza: " + info.Tables[0].Rows[0][1].ToString() + "\r\n" +
                             dr +
                             "\r\n\r\nwysłane z portu: " + port.ToString() + "\r\n" +
                             "Wersja nr : " + this.Text.ToString() + "\r\n" +
                             "Aktualizacja:???" + "\r\n" +
        #endregion
                             "Standard: " + Properties.Settings.Default.programStandard.ToString() + "\r\n\r\n" +
                             "Nazwa komp.: " + nazwakomputerab;


                    System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient(smtp, sport);

                    // authentication is always true here, so credentials are always set and
                    // default credentials are turned off.
                    if (authentication)
                    {
                        System.Net.NetworkCredential SMTPUserInfo = new System.Net.NetworkCredential(user, haslo);
                        smtpClient.UseDefaultCredentials = false;
                        smtpClient.Credentials = SMTPUserInfo;
                    }
                    // proba counts attempts across recursive calls. It is incremented only here
                    // and never reset in this method, so the limit applies to its value before
                    // this call.
                    proba++;
                    smtpClient.Timeout = 1;
                    smtpClient.Send(message);

                    // smtpClient.Port equals sport, so this saves the port that just succeeded.
                    Properties.Settings.Default.programSMTP = smtpClient.Port;

                    Properties.Settings.Default.Save();

                }
                catch (Exception)
                {
                    // Retry limit. Starting from proba 0 on port 587, the attempts are 587 (proba
                    // 1), 25 (proba 2) and 587 (proba 3). After the third failure 3 < 3 is false
                    // and the method gives up silently.
                    if (proba < 3)
                    {
                        try
                        {
                            // The port is flipped between 587 and 25 and saved before the retry,
                            // because the recursive call reads it from settings. A port with any
                            // other value gets no retry.
                            if (Properties.Settings.Default.programSMTP == 587)
                            {
                                Properties.Settings.Default.programSMTP = 25;
                                Properties.Settings.Default.Save();
                                // The retry keeps czynnosc but takes the mode, program and purpose
                                // from the combo box and settings again, not from this call's
                                // arguments.
                                wyslijemail(czynnosc, cbWspolpraca.Text, Properties.Settings.Default.programWybrany, Properties.Settings.Default.programWybranyPrzeznaczenie);
                            }
                            else if (Properties.Settings.Default.programSMTP == 25)
                            {
                                Properties.Settings.Default.programSMTP = 587;
                                Properties.Settings.Default.Save();
                                wyslijemail(czynnosc, cbWspolpraca.Text, Properties.Settings.Default.programWybrany, Properties.Settings.Default.programWybranyPrzeznaczenie);
                            }
                        }
                        catch
                        {
                        }
                    } //proba
                }
            }
        }

        /// <summary>
        /// Switches program by deleting this session's row from zenvodor_wyp_zst and then
        /// re-running Form1_Load. A failed delete is ignored, and the reload still happens.
        /// </summary>
        private void zmieńProgramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // ZrobTestConnString supplies the connection string, as in Form1_FormClosed and
                // the order delete, instead of the polacz field that wyslijemail uses.
                System.Data.SqlClient.SqlConnection mycon = new System.Data.SqlClient.SqlConnection(ZrobTestConnString());

                string strdel = @"delete from [zenvodor_wyp_zst] where [st_id] = @st_id";

                SqlCommand cmddel = new System.Data.SqlClient.SqlCommand(strdel, mycon);
                cmddel.Parameters.AddWithValue("@st_id", idsesji);

                mycon.Open();
                cmddel.ExecuteNonQuery();
                mycon.Close();
            }
            catch 
            { }

            // Form1_Load is called directly with null sender and arguments to rebuild the window
            // for the newly chosen program.
            this.Form1_Load(null, null);
        }

        /// <summary>
        /// Creates a service order. It asks for confirmation if the branch in settings differs from
        /// the branch filter on the list. Then it checks permission, opens the Zlecenie dialog and,
        /// on OK, runs the follow-up steps that settings enable.
        /// </summary>
        private void ribbonButton24_Click(object sender, EventArgs e)//Nowe zlecenie 
        {
            // timer1 is started before any check, so it runs even when the user cancels or lacks
            // permission.
            timer1.Start();

            // Example: settings branch "A" and filter "B" show the question with No as the default
            // button. Answering No ends the handler before the permission check.
            if (Properties.Settings.Default.ProgramSymbolZlec != this.tZlecOddzial.Text)
            {
                if (MessageBox.Show("Wystawiesz dokument z oddziału: " + Properties.Settings.Default.ProgramSymbolZlec + "\r\nlista zafiltrowana na oddział: " + this.tZlecOddzial.Text + "\r\n\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
                { return; }
            }

            // uprawnieniaOdczt returns false when the user lacks the given permission code, and
            // the handler stops after a message.
            if (!uprawnieniaOdczt("91200001"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The dialog size is restored from the OknoZlecenieSerwis setting before it is shown.
            Zlecenie z = new Zlecenie();
            {
                z.Size = Properties.Settings.Default.OknoZlecenieSerwis;
            }
            z.ShowDialog();

            if (z.DialogResult == DialogResult.OK)
            {
                // The grid is reloaded with the new order's zl_id.
                TabelaSerwisZlecenia(z.zl_id);

                // FTP publishing needs both the setting and a positive czyJestInternet check.
                // Otherwise it is skipped without notice.
                if (Properties.Settings.Default.oknoZlecenieSerwisZlecenieWwwFtp)
                {
                    if (czyJestInternet())
                    { zlecenieClass.publikujNaFTP(z.zl_id, true, false); }
                }
                //Zadatki
                if (Properties.Settings.Default.oknoZlecenieZadatekAutomat) zadatkiZlecenie(z.zl_id);

                // The client and service printouts are independent settings. Either, both or
                // neither print dialog may open, in that order.
                if (Properties.Settings.Default.oknoZlecenieDrukujKlient)
                {
                    Drukuj d = new Drukuj()
                    {
                        rodzajWydruku = "Zlecenie serwisowe - klient",
                        id = z.zl_id
                    };
                    d.ShowDialog();
                }
                if (Properties.Settings.Default.oknoZlecenieDrukujSerwis)
                {
                    Drukuj d = new Drukuj()
                    {
                        rodzajWydruku = "Zlecenie serwisowe - serwis",
                        id = z.zl_id
                    };
                    d.ShowDialog();
                }
                // Order details are refreshed from the grid's current row, not from z.zl_id. A
                // missing current row is ignored.
                try
                {
                    szczegolyZlecenia(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString());
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Opens the goods list in "towary" mode, with the size taken from the OknoTowary setting,
        /// after the permission check.
        /// </summary>
        private void ribbonButton29_Click(object sender, EventArgs e)// towary
        {
            if (!uprawnieniaOdczt("91200007"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Towary t = new Towary()
            {
                Size = Properties.Settings.Default.OknoTowary,
                tryb = "towary"
            };
            t.ShowDialog();
        }

        /// <summary>
        /// Opens the contractors window in "klient" mode after the permission check.
        /// </summary>
        private void ribbonButton28_Click(object sender, EventArgs e)// klientów
        {
            if (!uprawnieniaOdczt("91200006"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            kontrahenci k = new kontrahenci()
            {
                tryb = "klient"
            };
            k.ShowDialog();
        }

        /// <summary>
        /// Opens the vehicles window in "pojazdy" mode with its active-only checkbox cleared, so
        /// the list is not limited to active records. The window size comes from OknoPojazdy.
        /// </summary>
        private void ribbonButton30_Click(object sender, EventArgs e)// pojazdów
        {
            if (!uprawnieniaOdczt("91200008"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // chAktywny = { Checked = false } is a nested object initializer. It sets Checked on
            // the existing chAktywny control rather than replacing the control.
            pojazdy k = new pojazdy()
            {
                tryb = "pojazdy",
                chAktywny = { Checked = false },
                Size = Properties.Settings.Default.OknoPojazdy
            };
            k.ShowDialog();
        }

        /// <summary>
        /// Second ribbon entry for vehicles, delegating to the same handler with null arguments.
        /// </summary>
        private void ribbonButton31_Click(object sender, EventArgs e)// pojazdów
        {
            ribbonButton30_Click(null, null);
        }

        /// <summary>
        /// Cleanup when the window closes. It stops the timer, saves the "from" date filter of the
        /// active module and removes this session's row. It may also run an automatic archive.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Stop();
            // nieWykonujLicencja is raised as soon as closing starts.
            nieWykonujLicencja = true;
            #region // Zapisz wybranie filtry daty od
            // SerwisGT and Optyk both write the same setting serwisOptykDataOd, each from its own
            // date picker. Other modules save nothing here.
            if (Properties.Settings.Default.programWybrany == "SerwisGT")
            {
                Properties.Settings.Default.serwisOptykDataOd = this.dtZlecOd.Value;
            }
            if (Properties.Settings.Default.programWybrany == "Optyk")
            {
                Properties.Settings.Default.serwisOptykDataOd = this.dtOptOd.Value;
            }
            if (Properties.Settings.Default.programWybrany == "Sprzedaż")
            {
                Properties.Settings.Default.sprzedazDataOd = this.dtSprzedazOd.Value;
            }

            // Settings are saved before the database cleanup, so the dates are kept even if the
            // delete fails.
            Properties.Settings.Default.Save();
            #endregion
            #region //Usuń
            try
            {
                // The session row is deleted only if a connection was made; polaczono false skips
                // it. Errors are swallowed.
                if (polaczono)
                {
                    System.Data.SqlClient.SqlConnection mycon = new System.Data.SqlClient.SqlConnection(ZrobTestConnString());

                    string strdel = @"delete from [zenvodor_wyp_zst] where [st_id] = @st_id";

                    SqlCommand cmddel = new System.Data.SqlClient.SqlCommand(strdel, mycon);
                    cmddel.Parameters.AddWithValue("@st_id", idsesji);

                    mycon.Open();
                    cmddel.ExecuteNonQuery();
                    mycon.Close();
                }
            }
            catch
            { }
            #endregion

            #region // Auto archiwizuj
            // Automatic archiving needs all four conditions: archiving on, connected, not the
            // Standard edition and not the demo. The argument string passed to archiwizuj includes
            // the quotes.
            if (Properties.Settings.Default.autoArchiwizacja && polaczono && !Properties.Settings.Default.programStandard && !Properties.Settings.Default.Demo)
            {
                archiwizuj(" \"auto\"");
            }
            #endregion  
        }

        /// <summary>
        /// Edits the selected order, or duplicates it when powiel is true. Duplication skips the
        /// invoice, completed-status and reservation checks. After a duplicate that ends with OK,
        /// the deposit and print steps from the new-order path are repeated. Any exception, for
        /// example from a null CurrentRow, ends in the "select an order" tooltip.
        /// </summary>
        private void poprawZlecenie(bool powiel)
        {
            timer1.Start();

            if (!uprawnieniaOdczt("91200002"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            #region Popraw zlecenie
            try
            {
                // A header cell or no real selection stops without a message.
                if (dgvSerwisGt.CurrentRow.Index < 0 || dgvSerwisGt.CurrentCell.ColumnIndex < 0)
                { return; }
                #region uprawnienia

                // The inner checks run only when editing and the user lacks at least one of the
                // two permissions. A user with both skips straight to the reservation check.
                if ((!uprawnieniaOdczt("91200011") || !uprawnieniaOdczt("91200012")) && (!powiel))
                {
                    // Without 91200011, an order that already has a sales invoice cannot be
                    // edited.
                    if (zlecenieClass.czyWystawionoFV(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()) && !uprawnieniaOdczt("91200011"))
                    {
                        toolTip11.ToolTipTitle = "Uwaga";
                        toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                        toolTip11.Show("\r\nNie masz uprawnień do poprawy dokumentu. Wystawiono już dokument sprzedaży", label11, 50, 50, 3000);
                        return;
                    }
                    // Without 91200012, an order whose ST column is "W" cannot be edited. The
                    // tooltip points to F3 preview instead.
                    if (!uprawnieniaOdczt("91200012") && dgvSerwisGt.CurrentRow.Cells["ST"].Value.ToString() == "W")
                    {
                        toolTip11.ToolTipTitle = "Uwaga";
                        toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                        toolTip11.Show("\r\nNie masz uprawnień do poprawy dokumentu wykonanego.\r\nStatus: Wykonany\r\nKliknij F3 - Podgląd", label11, 50, 50, 3000);
                        return;
                    }
                }

                #endregion
                // An order that still reserves goods must be unreserved before editing.
                if (zlecenieClass.czyRezerwacja(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()) && !powiel)
                {
                    toolTip11.ToolTipTitle = "Uwaga";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nDokument rezerwuje towar. Proszę najpierw odrezerwować towar.", label11, 50, 50, 3000);
                    return;
                }

                // When czyEdytowanyDokumentZlecenie reports the order as being edited, nothing
                // happens and no message is shown.
                if (!zlecenieClass.czyEdytowanyDokumentZlecenie(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    // The three false flags and powiel are passed to zleceniePopraw. Afterwards
                    // zlecenieClass.zl_id holds the id used for the refresh and the follow-ups,
                    // which is the new order's id when duplicating.
                    DialogResult a = zlecenieClass.zleceniePopraw(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString(), false, false, false, powiel);
                    TabelaSerwisZlecenia(zlecenieClass.zl_id);

                    //Zadatki
                    if (powiel && a == DialogResult.OK)
                    {
                        // Deposits and printouts run only for a duplicate the user confirmed,
                        // matching the new-order handler.
                        if (Properties.Settings.Default.oknoZlecenieZadatekAutomat) zadatkiZlecenie(zlecenieClass.zl_id);

                        if (Properties.Settings.Default.oknoZlecenieDrukujKlient)
                        {
                            Drukuj d = new Drukuj()
                            {
                                rodzajWydruku = "Zlecenie serwisowe - klient",
                                id = zlecenieClass.zl_id
                            };
                            d.ShowDialog();
                        }
                        if (Properties.Settings.Default.oknoZlecenieDrukujSerwis)
                        {
                            Drukuj d = new Drukuj()
                            {
                                rodzajWydruku = "Zlecenie serwisowe - serwis",
                                id = zlecenieClass.zl_id
                            };
                            d.ShowDialog();
                        }
                    }
                }
            }
            catch
            {
                // Reached when any step above throws, most often when no row is selected.
                toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label11, 50, 50, 3000);
            }
            #endregion
        }

        /// <summary>
        /// Ribbon entry for editing; duplication is off.
        /// </summary>
        private void ribbonButton25_Click(object sender, EventArgs e)//popraw zlecenie
        {
            poprawZlecenie(false);
        }

        /// <summary>
        /// Double-clicking a cell edits the order.
        /// </summary>
        private void dgvSerwisGt_CellDoubleClick(object sender, DataGridViewCellEventArgs e)//popraw zlecenie
        {
            // RowIndex is -1 for the column header row, which must not start an edit.
            if (e.RowIndex < 0)
            { return; }
            poprawZlecenie(false);
        }

        /// <summary>
        /// Deletes the selected order after these checks: no reserved goods, no issued document and
        /// permission granted. The user must also confirm, and the order must not be open for
        /// editing.
        /// </summary>
        private void ribbonButton26_Click(object sender, EventArgs e)//usuń 
        {
            #region jesli uzyto w RR to nie usuwaj
            // The checks run in order: reservation, then invoice, then permission. The first
            // failure shows its tooltip and ends the handler.
            try
            {
                if (zlecenieClass.czyRezerwacja(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    toolTip11.ToolTipTitle = "Uwaga";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nPrzed usunięciem odrezeruj towar ze zlecenia", label11, 50, 50, 3000);
                    return;
                }
                // An order with an issued document cannot be deleted, whatever the user's
                // permissions.
                if (zlecenieClass.czyWystawionoFV(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    toolTip11.ToolTipTitle = "Uwaga";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nWystawiono już dokument", label11, 50, 50, 3000);
                    return;
                }
                // Permission is checked after the document checks, so a user without rights still
                // sees the reservation or invoice message first.
                if (!uprawnieniaOdczt("91200003"))
                {
                    toolTip11.ToolTipTitle = "Uwaga";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("Brak uprawnień do usuwania zlecenia.", label11, 50, 50, 3000);
                    return;
                }
            }
            catch
            {
                toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label11, 50, 50, 3000);
                return;
            }
            #endregion
            // The confirmation shows the order's Numer column and defaults to No.
            var dialog = MessageBox.Show("Usunąć zlecenie: " + dgvSerwisGt.CurrentRow.Cells["Numer"].Value.ToString() + "?", "Usuń zlecenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (dialog == DialogResult.Yes)
            {
                // An order currently being edited is left untouched without a message.
                if (!zlecenieClass.czyEdytowanyDokumentZlecenie(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    SqlConnection con = new SqlConnection(ZrobTestConnString());
                    con.Open();

                    try
                    {
                        // Both deletes go in one command batch with the shared @zl_id. The second
                        // removes piecework rows linked to this order, with ak_dokTyp 1 and
                        // position types 1 and 2.
                        string zap = "delete from zenvodor_wyp_SerZlecenia where zl_id=@zl_id";
                        zap +=
        @" delete from [zenvodor_wyp_MenCzasAkord] where ak_dokTyp=1 and ak_dokPozTyp in (1,2) and ak_dokId=@zl_id ";
                        SqlCommand cmd = new SqlCommand(zap, con);
                        cmd.Parameters.AddWithValue("@zl_id", dgvSerwisGt.CurrentRow.Cells["zl_id"].Value);
                        cmd.ExecuteNonQuery();
                    }
                    catch { }
                    con.Close();

                    // The grid is reloaded with id "0" because the deleted order can no longer be
                    // reselected.
                    TabelaSerwisZlecenia("0");
                }
            }
        }

        /// <summary>
        /// Prints the client copy of the selected order after the permission check, then refreshes
        /// the order details.
        /// </summary>
        private void ribbonButton27_Click(object sender, EventArgs e)//drukuj dla klienta
        {
            if (!uprawnieniaOdczt("91200004"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The print dialog is created before the selection is validated. It is shown only if
            // zl_id parses as a positive number.
            Drukuj d = new Drukuj()
            {
                rodzajWydruku = "Zlecenie serwisowe - klient",
            };
            try
            {
                // id is passed as a string, and the numeric parse below only decides whether to
                // show the dialog.
                d.id = dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString();
                // Example: zl_id "0" or a negative value shows the "select an order" tooltip. A
                // non-numeric value or a missing row throws and reaches the same tooltip through
                // the catch.
                if (Convert.ToInt64(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()) > 0)
                {
                    d.ShowDialog();
                    try
                    {
                        szczegolyZlecenia(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString());
                    }
                    catch
                    { }
                }
                else
                {
                    toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label11, 50, 50, 3000);
                }
            }
            catch
            {
                toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label11, 50, 50, 3000);
            }
        }

        /// <summary>
        /// Same flow as the client printout, with a different permission code and printout type
        /// "Zlecenie serwisowe - serwis".
        /// </summary>
        private void ribbonButton32_Click(object sender, EventArgs e)//drukuj dla serwisu
        {
            if (!uprawnieniaOdczt("91200005"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Drukuj d = new Drukuj()
            {
                rodzajWydruku = "Zlecenie serwisowe - serwis",
            };
            try
            {
                d.id = dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString();
                // Only a positive zl_id opens the print dialog; other cases show the selection
                // tooltip.
                if (Convert.ToInt64(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()) > 0)
                {
                    d.ShowDialog();
                    try
                    {
                        szczegolyZlecenia(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString());
                    }
                    catch
                    { }
                }
                else
                {
                    toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label11, 50, 50, 3000);
                }
            }
            catch
            {
                toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label11, 50, 50, 3000);
            }
        }

    }
}
