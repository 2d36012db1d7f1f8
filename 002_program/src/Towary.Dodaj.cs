/*
 * Handles the two add buttons of the Towary form: tBtDodajU_Click creates a service and
 * tBtDodajT_Click creates a goods item, and both follow the same steps. Each first checks a
 * permission code with uprawnieniaOdczt, then branches on the programWspolpraca setting. In
 * standalone mode it opens the TowarAdd dialog and reloads through tabela. In the NEXO mode it
 * hands the request to an external helper, either through WpfZdrzenie or by launching
 * nexo004wpf.exe. In the GT mode it drives the InsERT objects, through Navireo or GT, to open a
 * new item card, then copies the new symbol into the symbol box and runs button3_Click.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Data.SqlClient;


namespace Program
{
    public partial class Towary : Form
    {

        /// <summary>
        /// Adds a service. The three mode branches are separate ifs rather than else-if, but each
        /// compares programWspolpraca with a different string, so at most one runs; a value that
        /// matches none ends the handler right after the permission check.
        /// </summary>
        private void tBtDodajU_Click(object sender, EventArgs e)
        {

            // uprawnieniaOdczt returns false when the user lacks the given permission code; the
            // goods handler checks a different code.
            if (!uprawnieniaOdczt("10200001"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                // && binds tighter than ||, so this reads (enovaPodmiot non-empty and
                // enovaMagazynId > 0) or optimaPodmiot non-empty or (wfmagPodmiot > 0 and
                // SubiektNIP not equal to "0000000000"); if any of the three holds, the local
                // dialog is refused and the user is told to add in the synchronized program.
                if (Properties.Settings.Default.enovaPodmiot != "" && Properties.Settings.Default.enovaMagazynId > 0 || Properties.Settings.Default.optimaPodmiot != "" || Properties.Settings.Default.wfmagPodmiot > 0 && Properties.Settings.Default.SubiektNIP != "0000000000")
                {
                    MessageBox.Show("Pracujesz w trybie synchronizacji z programem magazynowym, dodaj w programie magazynowym");
                    return;
                }

                TowarAdd towarAdd = new TowarAdd();
                // button1 is hidden here and button2 in tBtDodajT_Click; otherwise both handlers
                // open the same dialog.
                towarAdd.button1.Visible = false;
                towarAdd.ShowDialog();
                // Only an OK result refreshes: chStan is cleared first, then tabela reloads using
                // the symbol typed in the dialog, trimmed.
                if (towarAdd.DialogResult == DialogResult.OK)
                {
                    chStan.Checked = false;
                    tabela(towarAdd.symbol.Text.Trim());
                }
                // Returns whatever the dialog result, so standalone mode never falls through to
                // the external branches below.
                return;
            }

            // NEXOSubiekt
            if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
            {

                bool nexoCzyUruchomiony = false;
                // The running-helper check is made only when SubiektUruchamianie is set; without
                // it, nexoCzyUruchomiony stays false and the helper is always launched below.
                if (Properties.Settings.Default.SubiektUruchamianie) nexoCzyUruchomiony = WpfCzyUruchomiony();
                if (nexoCzyUruchomiony)
                {
                    // Passes the same sixteen values, in the same order, that the launch below
                    // puts on the command line, with "dodajusluge" and "0" as the tenth and
                    // eleventh values.
                    WpfZdrzenie(Properties.Settings.Default.connectString, AppSettingManager.GetApplicationSettingActual("sqlSerwer"), AppSettingManager.GetApplicationSettingActual("sqlBaza"), AppSettingManager.GetApplicationSettingActual("sqlLogowanie"), AppSettingManager.GetApplicationSettingActual("sqlUser"), AppSettingManager.GetApplicationSettingActual("sqlPass"), Properties.Settings.Default.subiektLoginNEXO, Properties.Settings.Default.programUzytkownikHaslo, Properties.Settings.Default.programWybrany, "dodajusluge", "0", Properties.Settings.Default.SubiektOdzialSymbol, Properties.Settings.Default.SubiektMagazynSymbol, Properties.Settings.Default.programWybranyPrzeznaczenie, Properties.Settings.Default.DfCzasOpoznienia.ToString(), Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString());
                    // Pauses until the user confirms, so button3_Click below runs only after the
                    // work in the external window; the pause is skipped when the symbol box is
                    // empty.
                    if (symbol.Text.Trim() != "") MessageBox.Show("Kliknij OK gdy zakończysz pracę z NEXO");
                }

                if (!nexoCzyUruchomiony)
                {
                    try
                    {
                        // Each value is appended as a space followed by a double-quoted string, so
                        // values A and B build ` "A" "B"` with a leading space; sixteen quoted
                        // values are sent in total.
                        string myArg = "";

                        myArg = myArg + " \"" + Properties.Settings.Default.connectString + "\"";
                        myArg = myArg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                        myArg = myArg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                        myArg = myArg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                        myArg = myArg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                        myArg = myArg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";

                        // kod uSubiekta
                        myArg = myArg + " \"" + Properties.Settings.Default.subiektLoginNEXO + "\"";
                        myArg = myArg + " \"" + Properties.Settings.Default.programUzytkownikHaslo + "\"";
                        myArg = myArg + " \"" + Properties.Settings.Default.programWybrany + "\"";
                        myArg = myArg + " \"" + "dodajusluge" + "\"";
                        myArg = myArg + " \"" + "0" + "\"";

                        myArg = myArg + " \"" + Properties.Settings.Default.SubiektOdzialSymbol + "\"";
                        myArg = myArg + " \"" + Properties.Settings.Default.SubiektMagazynSymbol + "\"";
                        myArg = myArg + " \"" + Properties.Settings.Default.programWybranyPrzeznaczenie + "\"";
                        myArg = myArg + " \"" + Properties.Settings.Default.DfCzasOpoznienia.ToString() + "\"";
                        // Convert.ToInt16 of the bool gives 1 or 0, so the last argument is "1" or
                        // "0".
                        myArg = myArg + " \"" + Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString() + "\"";

                        // The helper is taken from the nexo subfolder of the startup directory,
                        // and the working directory is set to that folder so relative paths inside
                        // the helper resolve against it.
                        string path = Application.StartupPath + "\\nexo" + "\\nexo004wpf.exe";
                        Process p = new Process();
                        p.StartInfo.Arguments = myArg;
                        p.StartInfo.FileName = path;
                        p.StartInfo.WorkingDirectory = System.IO.Path.GetDirectoryName(path);

                        p.Start();
                        // Without SubiektUruchamianie the UI thread blocks here until the helper
                        // exits; with it, the helper keeps running and this message box is the
                        // only pause before the refresh.
                        if (!Properties.Settings.Default.SubiektUruchamianie) p.WaitForExit();
                        else MessageBox.Show("Pierwsze uruchomienie NEXO może trwać długo.\r\nKliknij OK gdy zakończysz pracę z NEXO");
                    }
                    catch
                    {
                        // Any failure to start the helper, such as a missing executable, ends up
                        // here and shows the install hint; the refresh below still runs
                        // afterwards.
                        MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Subiekt NEXO \r\ndostępny na stronie www produktu ");
                    }
                }

                // Runs button3_Click only when the symbol box holds text after trimming.
                if (symbol.Text.Trim() != "") button3_Click(null, null);
            }

            // Subiekt sql GT i NAVIREO
            if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
            {

                // programWspolpracaNavireo selects between the Navireo object, which logs in with
                // a numeric operator id, and the GT object, which takes the operator by name.
                if (Properties.Settings.Default.programWspolpracaNavireo)
                {
                    // NAVIREO
                    int lgId;
                    try
                    {
                        SqlConnection polaczenieSQL = new SqlConnection(polacz);
                        // Finds the operator by surname + space + first name, which must equal
                        // programUzytkownikNazwiskoImie exactly; a null setting is sent as an
                        // empty string.
                        SqlCommand zapytanie = new SqlCommand("select uz_id, uz_Nazwisko+' '+uz_Imie, * from pd_Uzytkownik where uz_Nazwisko+' '+uz_Imie=@nazwa", polaczenieSQL);
                        zapytanie.Parameters.AddWithValue("@nazwa", Properties.Settings.Default.programUzytkownikNazwiskoImie ?? "");
                        SqlDataAdapter adapter = new SqlDataAdapter(zapytanie);
                        DataTable tabela = new DataTable();
                        // Fill opens the closed connection itself and leaves it closed again when
                        // it finishes.
                        adapter.Fill(tabela);
                        polaczenieSQL.Close();
                        // Exactly one row is required: no match and duplicate names both show the
                        // not-found message and stop. The id goes through text to Int16, so an id
                        // above 32767 throws OverflowException, which the outer catch reports as
                        // błądn987.
                        if (tabela.Rows.Count == 1) lgId = Convert.ToInt16(tabela.Rows[0][0].ToString());
                        else { MessageBox.Show("Nie znaleziono użytkownika Navireo"); return; }

                        InsERT.Navireo navireo = new InsERT.Navireo();
                        // Windows login is used only when sqlLogowanie is the exact string "True";
                        // any other value logs in with sqlUser and sqlPass. Both calls identify
                        // the operator by lgId and programUzytkownikHaslo.
                        if (AppSettingManager.GetApplicationSettingActual("sqlLogowanie") == "True")
                        {
                            navireo.Zaloguj(AppSettingManager.GetApplicationSettingActual("sqlSerwer"), InsERT.AutentykacjaEnum.gtaAutentykacjaWindows, "", "", AppSettingManager.GetApplicationSettingActual("sqlBaza"), "", "", InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, lgId, Program.Properties.Settings.Default.programUzytkownikHaslo);
                        }
                        else
                        {
                            navireo.Zaloguj(AppSettingManager.GetApplicationSettingActual("sqlSerwer"), InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, AppSettingManager.GetApplicationSettingActual("sqlUser"), AppSettingManager.GetApplicationSettingActual("sqlPass"), AppSettingManager.GetApplicationSettingActual("sqlBaza"), "", "", InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, lgId, Program.Properties.Settings.Default.programUzytkownikHaslo);
                        }

                        // The Navireo window is shown or hidden according to SubiektUruchamianie.
                        if (Properties.Settings.Default.SubiektUruchamianie) navireo.Okno.Widoczne = true;
                        else navireo.Okno.Widoczne = false;

                        // Dodawanie
                        try
                        {
                            InsERT.TowaryManager man = null;
                            InsERT.Towar towar = null;

                            man = navireo.TowaryManager;
                            // DodajUsluge returns the new service object, and Wyswietl(true) then
                            // shows its card to the user.
                            towar = man.DodajUsluge();

                            towar.Wyswietl(true);
                            // This inner try swallows failures from reading Symbol or from
                            // button3_Click, so towar.Zamknij still runs.
                            try
                            {
                                symbol.Text = towar.Symbol;

                                button3_Click(null, null);
                            }
                            catch
                            {

                            }
                            towar.Zamknij();
                        }
                        catch (Exception ex)
                        {
                            // Errors from the add steps are reported here and navireo.Zakoncz
                            // still runs; errors from the lookup or the login go to the outer
                            // catch, which skips Zakoncz.
                            MessageBox.Show("błądn988: " + ex.Message.ToString());
                        }
                        navireo.Zakoncz();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("błądn987: " + ex.Message.ToString());
                        return;
                    }
                }
                else
                {
                    // The GT object is configured property by property, and Uruchom then returns
                    // the InsERT.Subiekt object used for the add.
                    InsERT.GT gt = new InsERT.GT();
                    gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
                    gt.Serwer = AppSettingManager.GetApplicationSettingActual("sqlSerwer");
                    gt.Baza = AppSettingManager.GetApplicationSettingActual("sqlBaza");
                    if (AppSettingManager.GetApplicationSettingActual("sqlLogowanie") == "True")
                    {
                        // With Windows login only Autentykacja is set; otherwise only the SQL user
                        // and password are set, and Autentykacja keeps the value the object
                        // already had.
                        gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
                    }
                    else
                    {
                        gt.Uzytkownik = AppSettingManager.GetApplicationSettingActual("sqlUser");
                        gt.UzytkownikHaslo = AppSettingManager.GetApplicationSettingActual("sqlPass");
                    }
                    // Here the operator is given by name and password, not by the id lookup used
                    // in the Navireo branch.
                    gt.Operator = Program.Properties.Settings.Default.programUzytkownikNazwiskoImie;
                    gt.OperatorHaslo = Program.Properties.Settings.Default.programUzytkownikHaslo;
                    InsERT.Subiekt sb = null;
                    try
                    {
                        try
                        {
                            // The argument pair passed to Uruchom is chosen by
                            // SubiektUruchamianie.
                            if (Properties.Settings.Default.SubiektUruchamianie == true) sb = (InsERT.Subiekt)gt.Uruchom(1, 3);
                            else sb = (InsERT.Subiekt)gt.Uruchom(2, 4);
                            InsERT.TowaryManager man = null;
                            InsERT.Towar towar = null;

                            man = sb.TowaryManager;
                            // The main window is hidden before the new item's card is shown by
                            // Wyswietl.
                            sb.Okno.Widoczne = false;

                            towar = man.DodajUsluge();

                            towar.Wyswietl(true);
                            // As in the Navireo branch, failures while reading Symbol or running
                            // button3_Click are ignored so Zamknij still runs.
                            try
                            {
                                symbol.Text = towar.Symbol;

                                button3_Click(null, null);
                            }
                            catch
                            {

                            }
                            towar.Zamknij();

                        }
                        catch (Exception ex)
                        {
                            // Errors from Uruchom or from the add steps are reported here; the
                            // finally block still ends the session.
                            MessageBox.Show("Błąd dodawania: \r\n" + ex.Message);
                        }
                    }
                    finally
                    {
                        // Zakoncz has its own try because sb is still null when Uruchom threw; any
                        // error while shutting down is ignored.
                        try
                        {
                            sb.Zakoncz();
                        }
                        catch { }
                    }
                }
            }
        }


        /// <summary>
        /// Adds a goods item. The flow matches tBtDodajU_Click step for step and differs only in
        /// the permission code, the dialog button hidden, the "dodajtowar" operation name and the
        /// DodajTowar call.
        /// </summary>
        private void tBtDodajT_Click(object sender, EventArgs e)
        {

            if (!uprawnieniaOdczt("10200002"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                // Same synchronization test as in the service handler; when it holds, the user is
                // told to add in the synchronized program.
                if (Properties.Settings.Default.enovaPodmiot != "" && Properties.Settings.Default.enovaMagazynId > 0 || Properties.Settings.Default.optimaPodmiot != "" || Properties.Settings.Default.wfmagPodmiot > 0 && Properties.Settings.Default.SubiektNIP != "0000000000")
                {
                    MessageBox.Show("Pracujesz w trybie synchronizacji z programem magazynowym, dodaj w programie magazynowym");
                    return;

                }

                TowarAdd towarAdd = new TowarAdd();
                // The goods dialog hides button2, the reverse of the service handler.
                towarAdd.button2.Visible = false;
                towarAdd.ShowDialog();
                if (towarAdd.DialogResult == DialogResult.OK)
                {
                    chStan.Checked = false;
                    tabela(towarAdd.symbol.Text.Trim());
                }
                return;
            }

            // NEXOSubiekt
            if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
            {

                bool nexoCzyUruchomiony = false;
                // As for services, the running-helper check happens only when SubiektUruchamianie
                // is set.
                if (Properties.Settings.Default.SubiektUruchamianie) nexoCzyUruchomiony = WpfCzyUruchomiony();
                if (nexoCzyUruchomiony)
                {
                    // Same sixteen values as the launch below, with "dodajtowar" as the operation
                    // name.
                    WpfZdrzenie(Properties.Settings.Default.connectString, AppSettingManager.GetApplicationSettingActual("sqlSerwer"), AppSettingManager.GetApplicationSettingActual("sqlBaza"), AppSettingManager.GetApplicationSettingActual("sqlLogowanie"), AppSettingManager.GetApplicationSettingActual("sqlUser"), AppSettingManager.GetApplicationSettingActual("sqlPass"), Properties.Settings.Default.subiektLoginNEXO, Properties.Settings.Default.programUzytkownikHaslo, Properties.Settings.Default.programWybrany, "dodajtowar", "0",
                        Properties.Settings.Default.SubiektOdzialSymbol, Properties.Settings.Default.SubiektMagazynSymbol, Properties.Settings.Default.programWybranyPrzeznaczenie, Properties.Settings.Default.DfCzasOpoznienia.ToString(), Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString());
                    if (symbol.Text.Trim() != "") MessageBox.Show("Kliknij OK gdy zakończysz pracę z NEXO");


                }

                if (!nexoCzyUruchomiony)
                {
                    try
                    {
                        // Built the same way as in the service handler; only the tenth value
                        // differs.
                        string myArg = "";

                        myArg = myArg + " \"" + Properties.Settings.Default.connectString + "\"";
                        myArg = myArg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                        myArg = myArg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                        myArg = myArg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                        myArg = myArg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                        myArg = myArg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";

                        // kod uSubiekta
                        myArg = myArg + " \"" + Properties.Settings.Default.subiektLoginNEXO + "\"";
                        myArg = myArg + " \"" + Properties.Settings.Default.programUzytkownikHaslo + "\"";
                        myArg = myArg + " \"" + Properties.Settings.Default.programWybrany + "\"";
                        myArg = myArg + " \"" + "dodajtowar" + "\"";
                        myArg = myArg + " \"" + "0" + "\"";

                        myArg = myArg + " \"" + Properties.Settings.Default.SubiektOdzialSymbol + "\"";
                        myArg = myArg + " \"" + Properties.Settings.Default.SubiektMagazynSymbol + "\"";
                        myArg = myArg + " \"" + Properties.Settings.Default.programWybranyPrzeznaczenie + "\"";
                        myArg = myArg + " \"" + Properties.Settings.Default.DfCzasOpoznienia.ToString() + "\"";
                        myArg = myArg + " \"" + Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString() + "\"";

                        string path = Application.StartupPath + "\\nexo" + "\\nexo004wpf.exe";
                        Process p = new Process();
                        p.StartInfo.Arguments = myArg;
                        p.StartInfo.FileName = path;
                        p.StartInfo.WorkingDirectory = System.IO.Path.GetDirectoryName(path);

                        p.Start();
                        // Blocks until the helper exits unless SubiektUruchamianie is set, in
                        // which case the message box holds the flow instead.
                        if (!Properties.Settings.Default.SubiektUruchamianie) p.WaitForExit();
                        else MessageBox.Show("Pierwsze uruchomienie NEXO może trwać długo.\r\nKliknij OK gdy zakończysz pracę z NEXO");
                    }
                    catch
                    {
                        // A failure to start the helper shows the install hint, and the refresh
                        // below still runs.
                        MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Subiekt NEXO \r\ndostępny na stronie www produktu ");
                    }
                }

                // Runs button3_Click only when the symbol box holds text after trimming.
                if (symbol.Text.Trim() != "") button3_Click(null, null);
            }

            // Subiekt sql GT i NAVIREO
            if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
            {

                if (Properties.Settings.Default.programWspolpracaNavireo)
                {
                    // NAVIREO
                    int lgId;
                    try
                    {
                        SqlConnection polaczenieSQL = new SqlConnection(polacz);
                        SqlCommand zapytanie = new SqlCommand("select uz_id, uz_Nazwisko+' '+uz_Imie, * from pd_Uzytkownik where uz_Nazwisko+' '+uz_Imie=@nazwa", polaczenieSQL);
                        zapytanie.Parameters.AddWithValue("@nazwa", Properties.Settings.Default.programUzytkownikNazwiskoImie ?? "");
                        SqlDataAdapter adapter = new SqlDataAdapter(zapytanie);
                        DataTable tabela = new DataTable();
                        adapter.Fill(tabela);
                        polaczenieSQL.Close();
                        // Same rule as for services: exactly one matching operator, and an id
                        // outside the Int16 range is reported as błądn987.
                        if (tabela.Rows.Count == 1) lgId = Convert.ToInt16(tabela.Rows[0][0].ToString());
                        else { MessageBox.Show("Nie znaleziono użytkownika Navireo"); return; }

                        InsERT.Navireo navireo = new InsERT.Navireo();
                        if (AppSettingManager.GetApplicationSettingActual("sqlLogowanie") == "True")
                        {
                            navireo.Zaloguj(AppSettingManager.GetApplicationSettingActual("sqlSerwer"), InsERT.AutentykacjaEnum.gtaAutentykacjaWindows, "", "", AppSettingManager.GetApplicationSettingActual("sqlBaza"), "", "", InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, lgId, Program.Properties.Settings.Default.programUzytkownikHaslo);
                        }
                        else
                        {
                            navireo.Zaloguj(AppSettingManager.GetApplicationSettingActual("sqlSerwer"), InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, AppSettingManager.GetApplicationSettingActual("sqlUser"), AppSettingManager.GetApplicationSettingActual("sqlPass"), AppSettingManager.GetApplicationSettingActual("sqlBaza"), "", "", InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, lgId, Program.Properties.Settings.Default.programUzytkownikHaslo);

                        }

                        if (Properties.Settings.Default.SubiektUruchamianie) navireo.Okno.Widoczne = true;
                        else navireo.Okno.Widoczne = false;

                        // Dodawanie
                        try
                        {
                            InsERT.TowaryManager man = null;
                            InsERT.Towar towar = null;

                            man = navireo.TowaryManager;
                            // DodajTowar creates a goods item instead of a service; the rest of
                            // the add sequence is unchanged.
                            towar = man.DodajTowar();

                            towar.Wyswietl(true);
                            try
                            {
                                symbol.Text = towar.Symbol;

                                button3_Click(null, null);
                            }
                            catch
                            {

                            }
                            towar.Zamknij();
                        }
                        catch (Exception ex)
                        {
                            // Add errors are reported here and navireo.Zakoncz below still runs.
                            MessageBox.Show("błądn988: " + ex.Message.ToString());
                        }
                        navireo.Zakoncz();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("błądn987: " + ex.Message.ToString());
                        return;
                    }
                }
                else
                {
                    InsERT.GT gt = new InsERT.GT();
                    gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
                    gt.Serwer = AppSettingManager.GetApplicationSettingActual("sqlSerwer");
                    gt.Baza = AppSettingManager.GetApplicationSettingActual("sqlBaza");
                    if (AppSettingManager.GetApplicationSettingActual("sqlLogowanie") == "True")
                    {
                        gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
                    }
                    else
                    {
                        gt.Uzytkownik = AppSettingManager.GetApplicationSettingActual("sqlUser");
                        gt.UzytkownikHaslo = AppSettingManager.GetApplicationSettingActual("sqlPass");
                    }
                    gt.Operator = Program.Properties.Settings.Default.programUzytkownikNazwiskoImie;
                    gt.OperatorHaslo = Program.Properties.Settings.Default.programUzytkownikHaslo;
                    InsERT.Subiekt sb = null;
                    try
                    {
                        try
                        {
                            if (Properties.Settings.Default.SubiektUruchamianie == true) sb = (InsERT.Subiekt)gt.Uruchom(1, 3);
                            else sb = (InsERT.Subiekt)gt.Uruchom(2, 4);
                            InsERT.TowaryManager man = null;
                            InsERT.Towar towar = null;

                            man = sb.TowaryManager;
                            sb.Okno.Widoczne = false;

                            // DodajTowar creates a goods item instead of a service, with the main
                            // window already hidden.
                            towar = man.DodajTowar();

                            towar.Wyswietl(true);
                            try
                            {
                                symbol.Text = towar.Symbol;

                                button3_Click(null, null);
                            }
                            catch
                            {

                            }
                            towar.Zamknij();

                        }
                        catch (Exception ex)
                        {
                            // Errors from Uruchom or from the add steps are reported here before
                            // the finally block runs.
                            MessageBox.Show("Błąd dodawania: \r\n" + ex.Message);
                        }
                    }
                    finally
                    {
                        try
                        {
                            // Also runs when Uruchom threw and sb is null; the empty catch ignores
                            // that error and any shutdown error.
                            sb.Zakoncz();
                        }
                        catch { }
                    }
                }
            }
        }
    }
}
