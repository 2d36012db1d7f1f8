/*
 * Issues a sales document for the service order selected in dgvSerwisGt. ribbonButton33_Click
 * issues a VAT invoice and ribbonButton34_Click issues a paragon (receipt) whose kind comes from
 * SubiektParagony. Both handlers check permission, stop when a document already exists or goods
 * are still reserved, and then route on the programWspolpraca setting to the nexo004wpf.exe
 * helper, the WystawianieDokumentow dialog, or a standalone path (the fv window, the
 * optima\program.exe helper or enovaLaczenie). For the nexo004wpf.exe helper, WpfCzyUruchomiony
 * first looks for a running instance in the user's session. If one is found, WpfZdrzenie writes
 * the request as a row in zenvodor_wyp_nexoZdarzenia; otherwise the helper is started with the
 * same values as quoted command-line arguments. Every path that does not return early ends by
 * reloading the order grid through TabelaSerwisZlecenia.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DevComponents.DotNetBar;
using System.Net.Mail;

namespace Program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Win32 ShowWindow import; WpfCzyUruchomiony uses it to bring the window of an already
        /// running nexo004wpf process back into view.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);


        /// <summary>
        /// Anchor control for every warning tooltip in both handlers; toolTip11 appears 50 pixels
        /// right and 50 pixels down from it and hides after 3000 ms.
        /// </summary>
        private Label label11;
        /// <summary>
        /// Sales document grid; after a new document from the fv window is saved and printed, the
        /// dok_id of its current row is read to refresh the sales details.
        /// </summary>
        private DataGridView dgvSprzedazFV;
    
        /// <summary>
        /// Issues a VAT invoice for the selected order. Every read of dgvSerwisGt.CurrentRow throws
        /// when no row is selected. The outer catch turns that, and any other exception not caught
        /// inside a branch, into the "select an order" tooltip.
        /// </summary>
        private void ribbonButton33_Click(object sender, EventArgs e)
        {
            // Permission gate with this handler's code; when it is refused, only an information
            // box is shown and nothing else runs.
            if (uprawnieniaOdczt("91200020"))
            {
                // Everything from here to the final refresh sits in one try, so a failure at any
                // step skips TabelaSerwisZlecenia.
                try
                {
                    //najpierw sprawdzimy czy nie została już wystawiona faktura VAT lub paragon
                    if (zlecenieClass.czyWystawionoFV(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()))
                    {
                        // An invoice or receipt already exists for this zl_id: the user gets a
                        // warning and the handler returns before any issuing or grid refresh.
                        toolTip11.ToolTipTitle = "Uwaga";
                        toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                        toolTip11.Show("\r\nWystawiono już dokument", label11, 50, 50, 3000);
                        return;
                    }
                    else if (zlecenieClass.czyZastepczeOddano(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()))
                    {
                        // Reserved goods block issuing only when
                        // SubiektMiejsceWystawianiaDokumentow is not "rezerwacja"; with that value
                        // the order passes despite the reservation. The receipt handler has no
                        // such exception.
                        if (zlecenieClass.czyRezerwacja(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()) && Properties.Settings.Default.SubiektMiejsceWystawianiaDokumentow != "rezerwacja")
                        {
                            toolTip11.ToolTipTitle = "Uwaga";
                            toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                            toolTip11.Show("\r\nOdrezerwuj towar przed wystawieniem dokumentu", label11, 50, 50, 3000);
                            return;
                        }
                        else
                        {
                            // The mode values are exact string comparisons. A programWspolpraca
                            // value that matches none of the three branches issues nothing and
                            // falls through to the grid refresh.
                            if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                            {
                                // Detection of a running instance happens only when
                                // SubiektUruchamianie is true. Otherwise czyUruchomiony stays
                                // false and a fresh helper process is always launched.
                                Boolean czyUruchomiony = false;
                                if (Properties.Settings.Default.SubiektUruchamianie == true)
                                {
                                    czyUruchomiony = WpfCzyUruchomiony();
                                }
                                if (czyUruchomiony)
                                {
                                    // Hands the job to the running instance as a database row
                                    // instead of starting a new process. The 16 values are passed
                                    // in the same order as the command-line list built below.
                                    // "zlecenieDokumentFV" and the order's zl_id identify the job,
                                    // and Convert.ToInt16 of the bool gives "1" or "0" for the
                                    // last value.
                                    WpfZdrzenie(Properties.Settings.Default.connectString,
                                         AppSettingManager.GetApplicationSettingActual("sqlSerwer"),
                                         AppSettingManager.GetApplicationSettingActual("sqlBaza"),
                                         AppSettingManager.GetApplicationSettingActual("sqlLogowanie"),
                                         AppSettingManager.GetApplicationSettingActual("sqlUser"),
                                         AppSettingManager.GetApplicationSettingActual("sqlPass"),
                                         Properties.Settings.Default.subiektLoginNEXO,
                                         Properties.Settings.Default.programUzytkownikHaslo,
                                         Properties.Settings.Default.programWybrany,
                                         "zlecenieDokumentFV",
                                         dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString(),
                                         Properties.Settings.Default.SubiektOdzialSymbol,
                                         Properties.Settings.Default.SubiektMagazynSymbol,
                                         Properties.Settings.Default.programWybranyPrzeznaczenie,
                                         Properties.Settings.Default.DfCzasOpoznienia.ToString(),
                                         Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString());
                                    // Blocks the handler until the user confirms, so the grid
                                    // refresh at the end runs only after the user reports the work
                                    // as finished.
                                    MessageBox.Show("Kliknij OK gdy zakończysz pracę z NEXO");
                                }
                                // This is a separate if, not an else. It runs whenever no instance
                                // was found, including when detection was skipped because
                                // SubiektUruchamianie is false.
                                if (czyUruchomiony == false)
                                {
                                    try
                                    {

                                        // Builds a positional argument string: each value gets a
                                        // leading space and surrounding quotes, so values A and B
                                        // become ` "A" "B"`. The helper receives them by position,
                                        // so the order of these lines must match what it expects.
                                        string argumenty = "";
                                        argumenty = argumenty + " \"" + Properties.Settings.Default.connectString + "\"";
                                        argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                                        argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                                        argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                                        argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                                        argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
                                        argumenty = argumenty + " \"" + Properties.Settings.Default.subiektLoginNEXO + "\"";
                                        argumenty = argumenty + " \"" + Properties.Settings.Default.programUzytkownikHaslo + "\"";
                                        argumenty = argumenty + " \"" + Properties.Settings.Default.programWybrany + "\"";
                                        // The event name has the same position and value as the
                                        // one passed to WpfZdrzenie, so both routes describe the
                                        // job identically.
                                        argumenty = argumenty + " \"" + "zlecenieDokumentFV" + "\"";
                                        argumenty = argumenty + " \"" + dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString() + "\"";
                                        argumenty = argumenty + " \"" + Properties.Settings.Default.SubiektOdzialSymbol + "\"";
                                        argumenty = argumenty + " \"" + Properties.Settings.Default.SubiektMagazynSymbol + "\"";
                                        argumenty = argumenty + " \"" + Properties.Settings.Default.programWybranyPrzeznaczenie + "\"";
                                        argumenty = argumenty + " \"" + Properties.Settings.Default.DfCzasOpoznienia.ToString() + "\"";
                                        // Convert.ToInt16 turns the bool setting into 1 or 0
                                        // before it is turned into text, so this argument is "1"
                                        // or "0" and never "True" or "False".
                                        argumenty = argumenty + " \"" + Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString() + "\"";

                                        // The helper is expected in a nexo subfolder of the
                                        // application's startup folder, and its working directory
                                        // is set to that subfolder.
                                        string programNEXO = Application.StartupPath + "\\nexo\\nexo004wpf.exe";
                                        Process proces = new Process();
                                        proces.StartInfo.Arguments = argumenty;
                                        proces.StartInfo.FileName = programNEXO;
                                        proces.StartInfo.WorkingDirectory = Path.GetDirectoryName(programNEXO);
                                        // Process.Start throws when the executable is missing or
                                        // cannot be started; the catch below turns that into the
                                        // install hint.
                                        proces.Start();
                                        // With SubiektUruchamianie off, the handler waits for the
                                        // helper to exit so the refresh sees its result. With it
                                        // on, the helper keeps running for later requests, and the
                                        // message box pauses the handler instead.
                                        if (Properties.Settings.Default.SubiektUruchamianie == false)
                                        {
                                            proces.WaitForExit();
                                        }
                                        else
                                        {
                                            MessageBox.Show("Pierwsze uruchomienie NEXO może trwać długo.\r\nKliknij OK gdy zakończysz pracę z NEXO");
                                        }
                                    }
                                    catch
                                    {
                                        // Any failure while building the arguments or starting the
                                        // helper shows the install hint, and the flow then
                                        // continues to the grid refresh.
                                        MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Subiekt NEXO \r\ndostępny na stronie www produktu ");
                                    }
                                }
                            }
                            else if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                            {
                                // This mode delegates to the modal WystawianieDokumentow dialog,
                                // passing the order id and the fixed document kind "FV".
                                WystawianieDokumentow okno = new WystawianieDokumentow();
                                okno.rodzajWydruku = "Zlecenie serwisowe - serwis";
                                okno.id = dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString();
                                okno.rodzajDokumentuZewnetrznego = "FV";
                                okno.ShowDialog();
                            }
                            else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                            {
                                // timer1 is started before the sub-checks below, so it runs even
                                // when the wfmagPodmiot check returns early.
                                timer1.Start();
                                // A positive wfmagPodmiot takes precedence over the optima and
                                // enova settings. The user only gets a message, and the return
                                // skips the grid refresh.
                                if (Properties.Settings.Default.wfmagPodmiot > 0)
                                {
                                    MessageBox.Show("Współpraca z WF-Mag kliknij klawisz SI wypisze ZO - Zamówienie od odbiorcy w WF-Mag");
                                    return;
                                }
                                else if (Properties.Settings.Default.optimaPodmiot == "" && Properties.Settings.Default.enovaBaza == "")
                                {
                                    // The window is set up as an invoice (dok_typ "10") and linked
                                    // to the order through zeZlecenia and zl_id. Its size comes
                                    // from the OknoSprzedazFV setting.
                                    fv okno = new fv();// bez danych
                                    okno.Size = Properties.Settings.Default.OknoSprzedazFV;
                                    okno.dok_typ = "10";
                                    okno.Text = "Faktura VAT";
                                    okno.lbDokument.Text = "Faktura VAT";
                                    okno.zeZlecenia = true;
                                    okno.zl_id = dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString();
                                    okno.ShowDialog();
                                    // Only a save confirmed with OK reloads the sales grid,
                                    // positioned on the new dok_id. Printing is offered only after
                                    // that.
                                    if (okno.DialogResult == DialogResult.OK)
                                    {
                                        TabelaSprzedazDokumenty(okno.dok_id);
                                        if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie == true)
                                        {
                                            // The Drukuj dialog receives the new document's id and
                                            // an invoice print kind, and it is shown modally
                                            // before the details refresh.
                                            Drukuj okno2 = new Drukuj();
                                            okno2.rodzajWydruku = "Sprzedaż - Faktura VAT";
                                            okno2.id = okno.dok_id;
                                            okno2.ShowDialog();
                                            // Errors while refreshing the sales details, such as
                                            // dgvSprzedazFV having no current row, are swallowed
                                            // here. This keeps them out of the outer catch and its
                                            // select-order tooltip.
                                            try
                                            {
                                                szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                                else if (Properties.Settings.Default.optimaPodmiot != "")
                                {
                                    // With no operator configured, the user gets a message and the
                                    // return skips the grid refresh.
                                    if (Properties.Settings.Default.optimaOperator == "")
                                    {
                                        MessageBox.Show("Wypełnij operatora optimy w ustawieniach.");
                                        return;
                                    }
                                    else
                                    {
                                        try
                                        {
                                            //optima
                                            string argumenty = "";
                                            // This helper takes a different order from
                                            // nexo004wpf.exe: server, login mode, user, password,
                                            // database, then the optima settings, the document
                                            // code "FV" and finally the order id.
                                            argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                                            argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                                            argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                                            argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
                                            argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                                            argumenty = argumenty + " \"" + Properties.Settings.Default.optimaOperator + "\"";
                                            argumenty = argumenty + " \"" + Properties.Settings.Default.optimaHaslo + "\"";
                                            argumenty = argumenty + " \"" + Properties.Settings.Default.optimaPodmiot + "\"";
                                            argumenty = argumenty + " \"" + Properties.Settings.Default.optimaMagazynId + "\"";
                                            argumenty = argumenty + " \"" + Properties.Settings.Default.optimaKatalog + "\"";
                                            // The document code sits in the second-to-last
                                            // position; the receipt handler passes "PA" in the
                                            // same place.
                                            argumenty = argumenty + " \"" + "FV" + "\"";
                                            argumenty = argumenty + " \"" + dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString() + "\"";//id

                                            string program = Application.StartupPath + "\\optima\\program.exe";
                                            Process proces = new Process();
                                            proces.StartInfo.Arguments = argumenty;
                                            proces.StartInfo.FileName = program;
                                            proces.StartInfo.WorkingDirectory = Path.GetDirectoryName(program);
                                            proces.Start();
                                            // Always waits for the helper to exit, so the grid
                                            // refresh that follows sees the document it created.
                                            proces.WaitForExit();
                                        }
                                        catch
                                        {
                                            // A missing helper or any other failure in this block
                                            // only shows the install hint, and the flow still
                                            // reaches the refresh.
                                            MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Optima \r\ndostępny na stronie www produktu ");
                                        }
                                    }
                                }
                                else if (Properties.Settings.Default.enovaBaza != "")
                                {
                                    // With no operator configured, the user gets a message and the
                                    // return skips the grid refresh.
                                    if (Properties.Settings.Default.enovaOperator == "")
                                    {
                                        MessageBox.Show("Wypełnij operatora enova w ustawieniach.");
                                        return;
                                    }
                                    else
                                    {
                                        try
                                        {
                                            //enova
                                            string dokId;
                                            // dokId is the document code used both for the check
                                            // and for writing; dokOpis is the description passed
                                            // to wypisz and aktualizuj.
                                            string dokOpis;
                                            dokId = "FV";
                                            dokOpis = "FV";
                                            enovaLaczenie enovaL = new enovaLaczenie();
                                            // The existing-document check is keyed by the order's
                                            // "numer" column, not by zl_id, together with the
                                            // document code.
                                            enovaL.sprawdz(dgvSerwisGt.CurrentRow.Cells["numer"].Value.ToString(), dokId);
                                            // When sprawdz has set wypisane, the handler returns
                                            // without writing anything and without refreshing the
                                            // grid.
                                            if (enovaL.wypisane)
                                            {
                                                return;
                                            }
                                            else
                                            {
                                                // wypisz runs first, keyed by zl_id with code,
                                                // description and "1". aktualizuj then records the
                                                // result against the order number, so the two calls
                                                // must stay in this order.
                                                enovaL.wypisz(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString(), dokId, dokOpis, "1");
                                                enovaL.aktualizuj(dgvSerwisGt.CurrentRow.Cells["numer"].Value.ToString(), dokOpis, dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString(), dokId);
                                            }
                                        }
                                        catch
                                        {
                                            // Any exception from enovaLaczenie lands here as an
                                            // install hint instead of reaching the outer catch.
                                            MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla enova \r\ndostępny na stronie www produktu ");
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // When czyZastepczeOddano returns false, the handler ends silently: no
                        // message and no grid refresh.
                        return;
                    }

                    // Reached after every branch that does not return, whether or not a document
                    // was actually created; it reloads the order grid for the same zl_id.
                    TabelaSerwisZlecenia(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString());
                }
                catch
                {
                    // Any exception not handled inside a branch ends up here, including the one
                    // thrown when no row is selected.
                    toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label11, 50, 50, 3000);
                }
            }
            else
            {
                // Shown only when uprawnieniaOdczt refuses this handler's permission code.
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Looks for a process named "nexo004wpf" (ProcessName has no ".exe") in the current
        /// Windows session. It restores the first match and returns true, and returns false when
        /// there is no match or any exception occurs. The caller then launches a new instance.
        /// </summary>
        private Boolean WpfCzyUruchomiony()
        {
            var procs = "";
            try
            {
                // The SessionId filter limits the scan to the current user's session, so an
                // instance run by another user on the same machine is never reused.
                // Process.GetCurrentProcess() is evaluated once for each process in the list.
                foreach (var p in Process.GetProcesses()//optymalizacja po sesji procesu
                    .Where(p => p.SessionId == Process.GetCurrentProcess().SessionId))
                {
                    procs = procs + p.ProcessName + "\r\n";
                    if (p.ProcessName == "nexo004wpf")
                    {
                        // nCmdShow 1 is the Win32 SW_SHOWNORMAL command, which shows the window
                        // and restores it if it is minimized or maximized.
                        ShowWindow(p.MainWindowHandle, 1);
                        return (true);
                    }
                }
                return (false);
            }
            catch (Exception)
            {
                // Any exception while enumerating processes or reading their properties is
                // reported as "not running".
                return (false);
            }
        }

        /// <summary>
        /// Normalises a value before it is stored: null becomes "" and every "&lt;&gt;" is removed.
        /// For example, "a&lt;&gt;b&lt;&gt;" becomes "ab" and null becomes "".
        /// </summary>
        private static string WartoscZdarzenia(string wartosc)
        {
            return (wartosc ?? "").Replace("<>", "");
        }

        /// <summary>
        /// Writes one request row into zenvodor_wyp_nexoZdarzenia for this computer. The batch
        /// deletes every earlier row with the same nexo_user and then inserts the new one, so a
        /// second call replaces the first request. Errors end in a message box and are not reported
        /// to the caller, which still shows its confirmation box.
        /// </summary>
        private void WpfZdrzenie(string nexo_connect,
            string nexo_sqlSerwer,
            string nexo_sqlBaza,
            string nexo_sqlLogowanie,
            string nexo_sqlLogin,
            string nexo_sqlHaslo,
            string nexo_subiektLogin,
            string nexo_subiektHaslo,
            string nexo_program,
            string nexo_zdarzenie,
            string nexo_idGlowne,
            string nexo_subiektOddzial,
            string nexo_subiektMagazyn,
            string nexo_przeznaczenie,
            string nexo_dfOpoznienie,
            string nexo_utrzymujPolaczenie)
        {
            try
            {
                // The row goes into the application's own database given by connectString. The
                // nexo_connect argument is only stored as a column value.
                SqlConnection con = new SqlConnection(Properties.Settings.Default.connectString);
                // Both statements run as one batch in a single command; the delete comes first so
                // the insert is the only row left for this nexo_user.
                string insertData = @"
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

                // Every value is passed as a parameter. The text of a setting therefore never
                // becomes part of the SQL.
                SqlCommand cmd = new SqlCommand(insertData, con);
                // nazwakomputera is the key that the delete matches on. Requests from different
                // computers therefore do not overwrite each other.
                cmd.Parameters.AddWithValue("@nexo_user", WartoscZdarzenia(nazwakomputera));
                cmd.Parameters.AddWithValue("@nexo_connect", WartoscZdarzenia(nexo_connect));
                cmd.Parameters.AddWithValue("@nexo_sqlSerwer", WartoscZdarzenia(nexo_sqlSerwer));
                cmd.Parameters.AddWithValue("@nexo_sqlBaza", WartoscZdarzenia(nexo_sqlBaza));
                cmd.Parameters.AddWithValue("@nexo_sqlLogowanie", WartoscZdarzenia(nexo_sqlLogowanie));
                cmd.Parameters.AddWithValue("@nexo_sqlLogin", WartoscZdarzenia(nexo_sqlLogin));
                cmd.Parameters.AddWithValue("@nexo_sqlHaslo", WartoscZdarzenia(nexo_sqlHaslo));
                cmd.Parameters.AddWithValue("@nexo_subiektLogin", WartoscZdarzenia(nexo_subiektLogin));
                cmd.Parameters.AddWithValue("@nexo_subiektHaslo", WartoscZdarzenia(nexo_subiektHaslo));
                cmd.Parameters.AddWithValue("@nexo_program", WartoscZdarzenia(nexo_program));
                cmd.Parameters.AddWithValue("@nexo_zdarzenie", WartoscZdarzenia(nexo_zdarzenie));
                cmd.Parameters.AddWithValue("@nexo_idGlowne", WartoscZdarzenia(nexo_idGlowne));
                cmd.Parameters.AddWithValue("@nexo_subiektOddzial", WartoscZdarzenia(nexo_subiektOddzial));
                cmd.Parameters.AddWithValue("@nexo_subiektMagazyn", WartoscZdarzenia(nexo_subiektMagazyn));
                cmd.Parameters.AddWithValue("@nexo_przeznaczenie", WartoscZdarzenia(nexo_przeznaczenie));
                cmd.Parameters.AddWithValue("@nexo_dfOpoznienie", "0");
                cmd.Parameters.AddWithValue("@nexo_utrzymujPolaczenie", WartoscZdarzenia(nexo_utrzymujPolaczenie));
                try
                {
                    con.Open();
                }
                catch
                {
                }
                // A single ExecuteNonQuery runs both statements in one round trip.
                cmd.ExecuteNonQuery();
                try
                {
                    con.Close();
                }
                catch
                {
                }
            }
            catch
            {
                // Covers failures in building the command and in running it. Nothing is retried.
                MessageBox.Show("Błąd dodania zdarzenia do NEXO");
            }
        }

        /// <summary>
        /// Issues a paragon for the selected order with the same structure as the invoice handler.
        /// It uses its own permission code, and any reservation blocks it. The document kind comes
        /// from SubiektParagony in the nexo004wpf.exe and WystawianieDokumentow modes. The
        /// standalone paths use dok_typ "15", the optima code "PA", and "PA"/"PAR" for enova.
        /// </summary>
        private void ribbonButton34_Click(object sender, EventArgs e)
        {
            // Permission gate with the receipt handler's own code, separate from the invoice code.
            if (uprawnieniaOdczt("91200021"))
            {
                try
                {
                    //najpierw sprawdzimy czy nie została już wystawiona faktura VAT lub paragon
                    if (zlecenieClass.czyWystawionoFV(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()))
                    {
                        // Already-issued check is shared with the invoice handler: an existing
                        // invoice also blocks a receipt, and the other way round.
                        toolTip11.ToolTipTitle = "Uwaga";
                        toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                        toolTip11.Show("\r\nWystawiono już dokument", label11, 50, 50, 3000);
                        return;
                    }
                    else if (zlecenieClass.czyZastepczeOddano(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()))
                    {
                        // Unlike the invoice handler, any reservation blocks here regardless of
                        // SubiektMiejsceWystawianiaDokumentow.
                        if (zlecenieClass.czyRezerwacja(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()))
                        {
                            toolTip11.ToolTipTitle = "Uwaga";
                            toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                            toolTip11.Show("\r\nOdrezerwuj towar przed wystawieniem dokumentu", label11, 50, 50, 3000);
                            return;
                        }
                        else
                        {
                            // The mode strings and their branch order are the same as in the
                            // invoice handler.
                            if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                            {
                                Boolean czyUruchomiony = false;
                                if (Properties.Settings.Default.SubiektUruchamianie == true)
                                {
                                    // Runs only when SubiektUruchamianie is true, as in the
                                    // invoice handler.
                                    czyUruchomiony = WpfCzyUruchomiony();
                                }
                                if (czyUruchomiony)
                                {
                                    // The event name is "zlecenieDokument" followed by the
                                    // SubiektParagony setting, so a setting value X gives
                                    // "zlecenieDokumentX"; the other values match the invoice
                                    // call.
                                    WpfZdrzenie(Properties.Settings.Default.connectString,
                                         AppSettingManager.GetApplicationSettingActual("sqlSerwer"),
                                         AppSettingManager.GetApplicationSettingActual("sqlBaza"),
                                         AppSettingManager.GetApplicationSettingActual("sqlLogowanie"),
                                         AppSettingManager.GetApplicationSettingActual("sqlUser"),
                                         AppSettingManager.GetApplicationSettingActual("sqlPass"),
                                         Properties.Settings.Default.subiektLoginNEXO,
                                         Properties.Settings.Default.programUzytkownikHaslo,
                                         Properties.Settings.Default.programWybrany,
                                         "zlecenieDokument" + Properties.Settings.Default.SubiektParagony,
                                         dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString(),
                                         Properties.Settings.Default.SubiektOdzialSymbol,
                                         Properties.Settings.Default.SubiektMagazynSymbol,
                                         Properties.Settings.Default.programWybranyPrzeznaczenie,
                                         Properties.Settings.Default.DfCzasOpoznienia.ToString(),
                                         Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString());
                                    // Pauses the handler until the user confirms, before the grid
                                    // refresh runs.
                                    MessageBox.Show("Kliknij OK gdy zakończysz pracę z NEXO");
                                }
                                // Launch path for when no running instance was found or detection
                                // was skipped.
                                if (czyUruchomiony == false)
                                {
                                    try
                                    {

                                        string argumenty = "";
                                        argumenty = argumenty + " \"" + Properties.Settings.Default.connectString + "\"";
                                        argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                                        argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                                        argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                                        argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                                        argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
                                        argumenty = argumenty + " \"" + Properties.Settings.Default.subiektLoginNEXO + "\"";
                                        argumenty = argumenty + " \"" + Properties.Settings.Default.programUzytkownikHaslo + "\"";
                                        argumenty = argumenty + " \"" + Properties.Settings.Default.programWybrany + "\"";
                                        // Same composed event name as in the WpfZdrzenie call
                                        // above, at the same position in the argument list.
                                        argumenty = argumenty + " \"" + "zlecenieDokument" + Properties.Settings.Default.SubiektParagony + "\"";
                                        argumenty = argumenty + " \"" + dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString() + "\"";
                                        argumenty = argumenty + " \"" + Properties.Settings.Default.SubiektOdzialSymbol + "\"";
                                        argumenty = argumenty + " \"" + Properties.Settings.Default.SubiektMagazynSymbol + "\"";
                                        argumenty = argumenty + " \"" + Properties.Settings.Default.programWybranyPrzeznaczenie + "\"";
                                        argumenty = argumenty + " \"" + Properties.Settings.Default.DfCzasOpoznienia.ToString() + "\"";
                                        argumenty = argumenty + " \"" + Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString() + "\"";

                                        // Same helper executable and folder as the invoice
                                        // handler.
                                        string programNEXO = Application.StartupPath + "\\nexo\\nexo004wpf.exe";
                                        Process proces = new Process();
                                        proces.StartInfo.Arguments = argumenty;
                                        proces.StartInfo.FileName = programNEXO;
                                        proces.StartInfo.WorkingDirectory = Path.GetDirectoryName(programNEXO);
                                        proces.Start();
                                        // Wait-for-exit versus message-box pause follows
                                        // SubiektUruchamianie exactly as for invoices.
                                        if (Properties.Settings.Default.SubiektUruchamianie == false)
                                        {
                                            proces.WaitForExit();
                                        }
                                        else
                                        {
                                            MessageBox.Show("Pierwsze uruchomienie NEXO może trwać długo.\r\nKliknij OK gdy zakończysz pracę z NEXO");
                                        }
                                    }
                                    catch
                                    {
                                        // A missing helper or a start failure shows the install
                                        // hint, and the flow continues to the refresh.
                                        MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Subiekt NEXO \r\ndostępny na stronie www produktu ");
                                    }
                                }
                            }
                            else if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                            {
                                WystawianieDokumentow okno = new WystawianieDokumentow();
                                okno.rodzajWydruku = "Zlecenie serwisowe - serwis";
                                okno.id = dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString();
                                // The dialog receives the SubiektParagony setting as the document
                                // kind instead of the fixed "FV".
                                okno.rodzajDokumentuZewnetrznego = Properties.Settings.Default.SubiektParagony;
                                okno.ShowDialog();
                            }
                            else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                            {
                                // timer1 starts before the wfmagPodmiot check, as in the invoice
                                // handler.
                                timer1.Start();
                                // A positive wfmagPodmiot wins here too: the user gets a message,
                                // and the return skips the refresh.
                                if (Properties.Settings.Default.wfmagPodmiot > 0)
                                {
                                    MessageBox.Show("Współpraca z WF-Mag kliknij klawisz SI wypisze ZO - Zamówienie od odbiorcy w WF-Mag");
                                    return;
                                }
                                else if (Properties.Settings.Default.optimaPodmiot == "" && Properties.Settings.Default.enovaBaza == "")
                                {
                                    // Reuses the fv window with dok_typ "15" and paragon captions;
                                    // the window size and the print-after-save flag are the same
                                    // OknoSprzedazFV settings the invoice uses.
                                    fv okno = new fv();// bez danych
                                    okno.Size = Properties.Settings.Default.OknoSprzedazFV;
                                    okno.dok_typ = "15";
                                    okno.Text = "Paragon";
                                    okno.lbDokument.Text = "Paragon";
                                    okno.zeZlecenia = true;
                                    okno.zl_id = dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString();
                                    okno.ShowDialog();
                                    // Only an OK result reloads the sales grid on the new dok_id
                                    // and offers printing.
                                    if (okno.DialogResult == DialogResult.OK)
                                    {
                                        TabelaSprzedazDokumenty(okno.dok_id);
                                        if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie == true)
                                        {
                                            Drukuj okno2 = new Drukuj();
                                            // The print kind differs from the invoice only in
                                            // naming the paragon.
                                            okno2.rodzajWydruku = "Sprzedaż - Paragon";
                                            okno2.id = okno.dok_id;
                                            okno2.ShowDialog();
                                            // Details-refresh errors are swallowed so they do not
                                            // reach the outer select-order tooltip.
                                            try
                                            {
                                                szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                                else if (Properties.Settings.Default.optimaPodmiot != "")
                                {
                                    // With no operator configured, the user gets a message and the
                                    // return skips the refresh.
                                    if (Properties.Settings.Default.optimaOperator == "")
                                    {
                                        MessageBox.Show("Wypełnij operatora optimy w ustawieniach.");
                                        return;
                                    }
                                    else
                                    {
                                        try
                                        {
                                            //optima
                                            string argumenty = "";
                                            // Same argument order as the invoice call to this
                                            // helper; only the document code changes.
                                            argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                                            argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                                            argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                                            argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
                                            argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                                            argumenty = argumenty + " \"" + Properties.Settings.Default.optimaOperator + "\"";
                                            argumenty = argumenty + " \"" + Properties.Settings.Default.optimaHaslo + "\"";
                                            argumenty = argumenty + " \"" + Properties.Settings.Default.optimaPodmiot + "\"";
                                            argumenty = argumenty + " \"" + Properties.Settings.Default.optimaMagazynId + "\"";
                                            argumenty = argumenty + " \"" + Properties.Settings.Default.optimaKatalog + "\"";
                                            // "PA" takes the place that "FV" holds in the invoice
                                            // handler.
                                            argumenty = argumenty + " \"" + "PA" + "\"";
                                            argumenty = argumenty + " \"" + dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString() + "\"";//id

                                            string program = Application.StartupPath + "\\optima\\program.exe";
                                            Process proces = new Process();
                                            proces.StartInfo.Arguments = argumenty;
                                            proces.StartInfo.FileName = program;
                                            proces.StartInfo.WorkingDirectory = Path.GetDirectoryName(program);
                                            proces.Start();
                                            // Waits for the helper to exit before the grid
                                            // refresh.
                                            proces.WaitForExit();
                                        }
                                        catch
                                        {
                                            MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Optima \r\ndostępny na stronie www produktu ");
                                        }
                                    }
                                }
                                else if (Properties.Settings.Default.enovaBaza != "")
                                {
                                    if (Properties.Settings.Default.enovaOperator == "")
                                    {
                                        MessageBox.Show("Wypełnij operatora enova w ustawieniach.");
                                        return;
                                    }
                                    else
                                    {
                                        try
                                        {
                                            //enova
                                            string dokId;
                                            string dokOpis;
                                            // dokId "PA" is used for the existence check and for
                                            // writing; dokOpis "PAR" is the description passed to
                                            // wypisz and aktualizuj.
                                            dokId = "PA";
                                            dokOpis = "PAR";
                                            enovaLaczenie enovaL = new enovaLaczenie();
                                            enovaL.sprawdz(dgvSerwisGt.CurrentRow.Cells["numer"].Value.ToString(), dokId);
                                            // An existing document reported through wypisane ends
                                            // the handler with no write and no refresh.
                                            if (enovaL.wypisane)
                                            {
                                                return;
                                            }
                                            else
                                            {
                                                // Same write-then-update order as in the invoice
                                                // handler, keyed first by zl_id and then by the
                                                // order number.
                                                enovaL.wypisz(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString(), dokId, dokOpis, "1");
                                                enovaL.aktualizuj(dgvSerwisGt.CurrentRow.Cells["numer"].Value.ToString(), dokOpis, dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString(), dokId);
                                            }
                                        }
                                        catch
                                        {
                                            // Any enovaLaczenie failure shows the install hint
                                            // instead of the select-order tooltip.
                                            MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla enova \r\ndostępny na stronie www produktu ");
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // When czyZastepczeOddano returns false, the handler returns with no
                        // message and no refresh.
                        return;
                    }

                    // Reloads the order grid for the same zl_id after every branch that did not
                    // return early.
                    TabelaSerwisZlecenia(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString());
                }
                catch
                {
                    // Shown for a missing selection and for any other exception not handled inside
                    // a branch.
                    toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label11, 50, 50, 3000);
                }
            }
            else
            {
                // Shown only when the receipt permission code is refused.
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
