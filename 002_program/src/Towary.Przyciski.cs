/*
 * Handles the toolbar and grid actions of the product list form: editing a product, showing its
 * information view, deleting it, adding products and kits, and storing view settings. The edit and
 * information actions branch on the programWspolpraca setting string into three paths. The first
 * is a standalone in-program dialog. The second uses the helper executable nexo004wpf.exe, either
 * handed the request through WpfZdrzenie when it is already running or started with quoted
 * command-line arguments. The third uses COM automation objects from the InsERT namespace, logged
 * in with SQL settings read through AppSettingManager. After an edit, the product symbol is
 * written into the symbol filter box and button3_Click reloads dgvKH, so the grid narrows to that
 * product. Properties.Settings.Default acts as shared state across handlers, and several handlers
 * save it immediately.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;
using System.IO;
using System.Data;
using System.Security.Cryptography;
using System.Diagnostics;

namespace Program
{
    public partial class Towary : Form
    {
        #region edycja

        /// <summary>
        /// Edits the product selected in dgvKH in the program named by programWspolpraca. Any
        /// exception, including a null CurrentRow when the grid has no rows, is swallowed by the
        /// outer catch, so the click then does nothing.
        /// </summary>
        private void tBtPopraw_Click(object sender, EventArgs e)
        {
            try
            {

                // A missing current row throws on this access rather than failing the test, and
                // the outer catch then ends the handler.
                if (dgvKH.CurrentRow.Index > -1)
                {
                    // Standalone mode: the editor is driven from the main grid row with true as
                    // the second argument, while the detail grids further down pass false.
                    if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                    {
                        edycjeKartotek edek = new edycjeKartotek();
                        // edycjaZ_Grida reads the current row of the grid it is given, so the
                        // selection must not change between the click and this call.
                        edek.edycjaZ_Grida(dgvKH, true);
                        if (edek.dialogResult == DialogResult.OK)
                        {
                            // On OK the list is rebuilt through tabela using the symbol reported
                            // by the editor rather than the old cell value, so a changed symbol is
                            // still found.
                            tabela(edek.symbol);
                        }
                    }
                    else

                        #region wpf

                        if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                        {


                            //czy uruchomiono juz procesr Subiekt NEXO
                            bool czyNEXO = false;
                            // A running helper is only looked for when SubiektUruchamianie is set.
                            // Otherwise czyNEXO stays false, and a new process is started and
                            // waited for.
                            if (Properties.Settings.Default.SubiektUruchamianie)
                            {
                                // The result of WpfCzyUruchomiony alone decides between handing
                                // the request over and starting a new process.
                                czyNEXO = WpfCzyUruchomiony();
                            }

                            if (czyNEXO)
                            {
                                #region Uruchomiono juz proces Subiekt NEXO

                                // Passes the same sixteen values, in the same order, as the
                                // command line built further down. The action is "poprawtowar",
                                // and the Symbol cell is passed raw here, without the quote
                                // escaping used on the command line.
                                WpfZdrzenie(Properties.Settings.Default.connectString, AppSettingManager.
                         GetApplicationSettingActual("sqlSerwer"), AppSettingManager.GetApplicationSettingActual("sqlBaza") , 
                                  AppSettingManager.GetApplicationSettingActual("sqlLogowanie"), AppSettingManager.GetApplicationSettingActual("sqlUser"), 
                                     AppSettingManager.GetApplicationSettingActual("sqlPass"), 
                                  Properties.Settings.Default.subiektLoginNEXO, Properties.Settings.Default.programUzytkownikHaslo,
                                  Properties.Settings.Default.programWybrany, "poprawtowar", dgvKH.CurrentRow.Cells["Symbol"].Value.ToString(),
                                   Properties.Settings.Default.SubiektOdzialSymbol, Properties.Settings.Default.SubiektMagazynSymbol,
                                  Properties.Settings.Default.programWybranyPrzeznaczenie, Properties.Settings.Default.DfCzasOpoznienia.ToString(),
                                 Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString());

                                // This message box keeps the handler waiting while the user works
                                // in the helper. It appears only when the symbol filter is
                                // non-empty, the same condition that triggers the reload after the
                                // branches.
                                if (symbol.Text.Trim() != "")
                                {

                                    //messagebox 
                                    MessageBox.Show("Kliknij OK gdy zakończysz pracę z NEXO");
                                }
                                #endregion
                            }

                            // Also entered whenever SubiektUruchamianie is off, because no running
                            // process was looked for in that case.
                            if (!czyNEXO)
                            {


                                #region Procesu nie znaleziono - uruchamiamy Subiekt NEXO

                                try
                                {

                                    // Each value is prefixed by a space and wrapped in double
                                    // quotes, giving sixteen positional arguments; for example,
                                    // server SRV and database DB add the text: "SRV" "DB".
                                    string argumenty = "";
                                    argumenty += " \"" + Properties.Settings.Default.connectString + "\"";
                                    argumenty += " \"" + AppSettingManager.
                     GetApplicationSettingActual("sqlSerwer") + "\"";
                                    argumenty += " \"" + AppSettingManager.
                     GetApplicationSettingActual("sqlBaza") + "\"";
                                    argumenty += " \"" + AppSettingManager.
                     GetApplicationSettingActual("sqlLogowanie") + "\"";
                                    argumenty += " \"" + AppSettingManager.
                     GetApplicationSettingActual("sqlUser") + "\"";
                                    argumenty += " \"" + AppSettingManager.
                     GetApplicationSettingActual("sqlPass") + "\"";
                                  
                                                argumenty += " \"" + Properties.Settings.Default.subiektLoginNEXO + "\"";
                                    argumenty += " \"" + Properties.Settings.Default.programUzytkownikHaslo + "\"";
                                    argumenty += " \"" + Properties.Settings.Default.programWybrany + "\"";
                                    argumenty += " \"poprawtowar\"";
                                    // Embedded double quotes in the symbol are escaped as \" so
                                    // that, for example, AB"1 still reaches the helper as one
                                    // argument.
                                    argumenty += " \"" + dgvKH.CurrentRow.Cells["Symbol"].Value.ToString().Replace("\"", "\\\"") + "\"";
                                    argumenty += " \"" + Properties.Settings.Default.SubiektOdzialSymbol + "\"";
                                    argumenty += " \"" + Properties.Settings.Default.SubiektMagazynSymbol + "\"";
                                    argumenty += " \"" + Properties.Settings.Default.programWybranyPrzeznaczenie + "\"";
                                    argumenty += " \"" + Properties.Settings.Default.DfCzasOpoznienia.ToString() + "\"";
                                    argumenty += " \"" + Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString() + "\"";


                                    // The helper is expected in a nexo subfolder next to this
                                    // program's executable, and its working directory is set to
                                    // that subfolder.
                                    string sciezkaDoPlikuExe = Application.StartupPath + "\\nexo\\nexo004wpf.exe" ;
                                    Process p = new Process();
                                    p.StartInfo.Arguments = argumenty;
                                    p.StartInfo.FileName = sciezkaDoPlikuExe;
                                    p.StartInfo.WorkingDirectory = Path.GetDirectoryName(sciezkaDoPlikuExe);
                                    // Start throws if the file is missing or cannot be run; the
                                    // catch below turns that into the install hint.
                                    p.Start();

                                    // Without SubiektUruchamianie the handler blocks until the
                                    // helper exits. With it set, the helper keeps running and a
                                    // message box holds the handler until the user confirms.
                                    if (!Properties.Settings.Default.SubiektUruchamianie)
                                    {
                                        p.WaitForExit();
                                    }
                                    else
                                    {
                                        //messagebox 
                                        MessageBox.Show("Pierwsze uruchomienie NEXO może trwać długo.\r\nKliknij OK gdy zakończysz pracę z NEXO");
                                    }
                                
                                }
                                catch
                                {
                                    // Every failure in this block shows the same install hint
                                    // instead of the exception text, whatever the actual cause.
                                    MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Subiekt NEXO \r\ndostępny na stronie www produktu ");
                                }

                                #endregion
                            }

                            // A non-empty symbol filter triggers a grid reload so that changes
                            // made in the helper become visible; with an empty filter the grid is
                            // left untouched.
                            if (symbol.Text.Trim() != "")
                            {

                                button3_Click(null, null);
                            }

                        }
                        else if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                        {

                            #region subiekt gt


                            #region Navireo

                            // With programWspolpracaNavireo set, login goes through the Navireo
                            // object, which needs the numeric operator id first. Otherwise a GT
                            // object is configured with the operator's name.
                            if (Properties.Settings.Default.programWspolpracaNavireo)
                            {
                                try
                                {
                                    // The operator id is looked up in pd_Uzytkownik by comparing
                                    // "surname first-name", joined with one space, to the stored
                                    // programUzytkownikNazwiskoImie. A null setting is replaced by
                                    // an empty string so the parameter always has a value.
                                    SqlConnection cn = new SqlConnection(polacz);
                                    SqlCommand polecenie = new SqlCommand(
                                        "select uz_id, uz_Nazwisko+' '+uz_Imie, * from pd_Uzytkownik where uz_Nazwisko+' '+uz_Imie=@nazwiskoImie", cn);
                                    polecenie.Parameters.AddWithValue("@nazwiskoImie", Properties.Settings.Default.programUzytkownikNazwiskoImie ?? "");
                                    SqlDataAdapter da = new SqlDataAdapter(polecenie);
                                    DataTable k = new DataTable();
                                    da.Fill(k);
                                    cn.Close();

                                    int uzId;
                                    // Exactly one matching row is required. Zero or several
                                    // matches show a message and end the handler, because no
                                    // single id can be chosen.
                                    if (k.Rows.Count == 1)
                                    {
                                        // Convert.ToInt16 limits the id to 32767; a larger id
                                        // throws OverflowException, which the surrounding catch
                                        // reports as błądn987.
                                        uzId = Convert.ToInt16(k.Rows[0][0].ToString());
                                    }
                                    else
                                    {
                                        MessageBox.Show("Nie znaleziono użytkownika Navireo");
                                        return;
                                    }


                                    // The Navireo object is created only after the id is known, so
                                    // a failed lookup never starts a session.
                                    InsERT.Navireo nav = new InsERT.Navireo();

                                    // When sqlLogowanie is "True", Windows authentication is used
                                    // with an empty user and password. Any other value uses mixed
                                    // authentication with sqlUser and sqlPass. In both cases the
                                    // operator logs in with uzId and programUzytkownikHaslo.
                                    if (AppSettingManager.GetApplicationSettingActual("sqlLogowanie") == "True")
                                    {
                                        nav.Zaloguj(AppSettingManager.
                                        GetApplicationSettingActual("sqlSerwer"),
                                            InsERT.AutentykacjaEnum.gtaAutentykacjaWindows, "", "",
                                             AppSettingManager.GetApplicationSettingActual("sqlBaza"), "", "",
                                        InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, uzId,
                                        Properties.Settings.Default.programUzytkownikHaslo);
                                    }
                                    else
                                    {
                                        nav.Zaloguj(AppSettingManager.
                                        GetApplicationSettingActual("sqlSerwer"),
                                            InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, AppSettingManager.
                                        GetApplicationSettingActual("sqlUser"), AppSettingManager.
                                        GetApplicationSettingActual("sqlPass"),
                                             AppSettingManager.GetApplicationSettingActual("sqlBaza"), "", "",
                                        InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, uzId,
                                        Properties.Settings.Default.programUzytkownikHaslo);



                                    }

                                    // The session window is shown only when SubiektUruchamianie is
                                    // set, and is hidden otherwise.
                                    if (Properties.Settings.Default.SubiektUruchamianie)
                                    {
                                        nav.Okno.Widoczne = true;
                                    }
                                    else
                                    {
                                        nav.Okno.Widoczne = false;
                                    }


                                    #region otwieranie kartoteki



                                    try
                                    {
                                        InsERT.TowaryManager towaryManager = null;
                                        InsERT.Towar towar = null;


                                        // The product manager is taken from the logged-in session,
                                        // so it exists only after Zaloguj has succeeded.
                                        towaryManager = nav.TowaryManager;

                                        // Loads the product whose Symbol matches the selected row
                                        // and shows its card; Wyswietl is called with false.
                                        towar = towaryManager.WczytajTowar(dgvKH.CurrentRow.Cells["Symbol"].Value.ToString());
                                        towar.Wyswietl(false);

                                        try
                                        {
                                            // The symbol read back from the product becomes the
                                            // filter text and the grid is reloaded. Failures here
                                            // are ignored so that Zamknij below still runs.
                                            symbol.Text = towar.Symbol;
                                            button3_Click(null, null);
                                        }
                                        catch { }


                                        // The product is closed before the session ends. An
                                        // exception anywhere in the product block is reported as
                                        // błądn988, and Zakoncz below still runs.
                                        towar.Zamknij();
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("błądn988: " + ex.Message.ToString());
                                    }
                                    #endregion

                                    // Ends the session. It is reached only when login and the
                                    // product block completed without an exception escaping to the
                                    // outer catch.
                                    nav.Zakoncz();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("błądn987: " + ex.Message.ToString());
                                }
                            }


                            #endregion



                            #region bez Navireo
                            else
                            {

                                // Path without Navireo: product kind, server and database are set
                                // on the GT object before Uruchom is called.
                                InsERT.GT gt = new InsERT.GT();


                                gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
                                gt.Serwer = AppSettingManager.GetApplicationSettingActual("sqlSerwer");
                                gt.Baza = AppSettingManager.GetApplicationSettingActual("sqlBaza");

                                // Windows authentication sets only Autentykacja; otherwise the
                                // database user and password are assigned, and Autentykacja is
                                // left at its default.
                                if (AppSettingManager.GetApplicationSettingActual("sqlLogowanie") == "True") //windows
                                {
                                    gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
                                }
                                else
                                {
                                    gt.Uzytkownik = AppSettingManager.GetApplicationSettingActual("sqlUser");
                                    gt.UzytkownikHaslo = AppSettingManager.GetApplicationSettingActual("sqlPass");
                                }

                                // In this path the operator is identified by the stored "surname
                                // first-name" text and the program password, not by a looked-up
                                // id.
                                gt.Operator = Properties.Settings.Default.programUzytkownikNazwiskoImie;
                                gt.OperatorHaslo = Properties.Settings.Default.programUzytkownikHaslo;




                                InsERT.Subiekt subiekt = null;

                                try
                                {

                                    // SubiektUruchamianie chooses which of the two Uruchom
                                    // argument pairs is used. The returned object is cast to
                                    // Subiekt, and a failed cast lands in the catch below.
                                    if (Properties.Settings.Default.SubiektUruchamianie)
                                    {
                                        subiekt = (InsERT.Subiekt)gt.Uruchom(1, 3);
                                    }
                                    else
                                    {
                                        subiekt = (InsERT.Subiekt)gt.Uruchom(2, 4);
                                    }





                                    InsERT.TowaryManager towaryManager = null;
                                    InsERT.Towar towar = null;

                                    towaryManager = subiekt.TowaryManager;
                                    // The main window is hidden before the product card is opened,
                                    // so only the card is presented.
                                    subiekt.Okno.Widoczne = false;
                                    towar = towaryManager.WczytajTowar(dgvKH.CurrentRow.Cells["Symbol"].Value.ToString());
                                    // Opens the editable card for the product whose Symbol matches
                                    // the selected row.
                                    towar.Wyswietl(false);

                                    try
                                    {
                                        symbol.Text = towar.Symbol;
                                        button3_Click(null, null);
                                    }
                                    catch { }




                                    towar.Zamknij();


                                }
                                catch (Exception ex)
                                {
                                    // Any failure from start-up to Zamknij is shown with its
                                    // message, and finally still ends the instance.
                                    MessageBox.Show("Błąd dodawania: \r\n" + ex.Message);
                                }
                                finally
                                {

                                    // Zakoncz has its own try because subiekt is still null when
                                    // Uruchom or the cast failed, and an exception while ending
                                    // must not escape the finally block.
                                    try
                                    {
                                        subiekt.Zakoncz();
                                    }
                                    catch
                                    {
                                    }
                                }

                            }

                            #endregion

                            #endregion


                        }
                #endregion wpf




                }
            }
            catch { }
        }

        /// <summary>
        /// Shows the information view for the selected product in the configured program. It
        /// follows the edit handler's branches but passes "informatortowar", calls
        /// WyswietlInformatorOTowarze, and never reloads the grid afterwards.
        /// </summary>
        private void tBtInformator_Click(object sender, EventArgs e)
        {
            try
            {
                // As in the edit handler, a missing current row throws here and the outer catch
                // silently ends the handler.
                if (dgvKH.CurrentRow.Index > -1)
                {
                    if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                    {
                        //czy uruchomiono juz procesr Subiekt NEXO
                        bool czyNEXO = false;
                        if (Properties.Settings.Default.SubiektUruchamianie)
                        {
                            czyNEXO = WpfCzyUruchomiony();
                        }

                        if (czyNEXO)
                        {
                            // Unlike edit, no message box follows the hand-over to a running
                            // helper, so the handler returns at once.
                            WpfZdrzenie(Properties.Settings.Default.connectString, AppSettingManager.GetApplicationSettingActual("sqlSerwer"),
                                AppSettingManager.GetApplicationSettingActual("sqlBaza"), AppSettingManager.GetApplicationSettingActual("sqlLogowanie"),
                                AppSettingManager.GetApplicationSettingActual("sqlUser"), AppSettingManager.GetApplicationSettingActual("sqlPass"),
                                Properties.Settings.Default.subiektLoginNEXO, Properties.Settings.Default.programUzytkownikHaslo,
                                Properties.Settings.Default.programWybrany, "informatortowar", dgvKH.CurrentRow.Cells["Symbol"].Value.ToString(),
                                Properties.Settings.Default.SubiektOdzialSymbol, Properties.Settings.Default.SubiektMagazynSymbol,
                                Properties.Settings.Default.programWybranyPrzeznaczenie, Properties.Settings.Default.DfCzasOpoznienia.ToString(),
                                Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString());
                        }

                        if (!czyNEXO)
                        {
                            try
                            {
                                string argumenty = "";
                                argumenty += " \"" + Properties.Settings.Default.connectString + "\"";
                                argumenty += " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                                argumenty += " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                                argumenty += " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                                argumenty += " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                                argumenty += " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
                                argumenty += " \"" + Properties.Settings.Default.subiektLoginNEXO + "\"";
                                argumenty += " \"" + Properties.Settings.Default.programUzytkownikHaslo + "\"";
                                argumenty += " \"" + Properties.Settings.Default.programWybrany + "\"";
                                argumenty += " \"informatortowar\"";
                                // Only the symbol has embedded quotes escaped, the same as in the
                                // edit handler.
                                argumenty += " \"" + dgvKH.CurrentRow.Cells["Symbol"].Value.ToString().Replace("\"", "\\\"") + "\"";
                                argumenty += " \"" + Properties.Settings.Default.SubiektOdzialSymbol + "\"";
                                argumenty += " \"" + Properties.Settings.Default.SubiektMagazynSymbol + "\"";
                                argumenty += " \"" + Properties.Settings.Default.programWybranyPrzeznaczenie + "\"";
                                argumenty += " \"" + Properties.Settings.Default.DfCzasOpoznienia.ToString() + "\"";
                                argumenty += " \"" + Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString() + "\"";

                                string sciezkaDoPlikuExe = Application.StartupPath + "\\nexo\\nexo004wpf.exe";
                                Process p = new Process();
                                p.StartInfo.Arguments = argumenty;
                                p.StartInfo.FileName = sciezkaDoPlikuExe;
                                p.StartInfo.WorkingDirectory = Path.GetDirectoryName(sciezkaDoPlikuExe);
                                p.Start();

                                // Without SubiektUruchamianie the handler waits for the helper to
                                // exit; otherwise a message box holds it until the user confirms.
                                if (!Properties.Settings.Default.SubiektUruchamianie)
                                {
                                    p.WaitForExit();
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
                    }
                    else if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                    {
                        // Operator lookup and login follow the same logic as in the edit handler:
                        // exactly one name match, an id limited by Int16, and the sqlLogowanie
                        // choice between authentication modes.
                        if (Properties.Settings.Default.programWspolpracaNavireo)
                        {
                            try
                            {
                                SqlConnection cn = new SqlConnection(polacz);
                                SqlCommand polecenie = new SqlCommand(
                                    "select uz_id, uz_Nazwisko+' '+uz_Imie, * from pd_Uzytkownik where uz_Nazwisko+' '+uz_Imie=@nazwiskoImie", cn);
                                polecenie.Parameters.AddWithValue("@nazwiskoImie", Properties.Settings.Default.programUzytkownikNazwiskoImie ?? "");
                                SqlDataAdapter da = new SqlDataAdapter(polecenie);
                                DataTable k = new DataTable();
                                da.Fill(k);
                                cn.Close();

                                int uzId;
                                // Zero or several users with the given name end the handler with a
                                // message before any session is opened.
                                if (k.Rows.Count == 1)
                                {
                                    uzId = Convert.ToInt16(k.Rows[0][0].ToString());
                                }
                                else
                                {
                                    MessageBox.Show("Nie znaleziono użytkownika Navireo");
                                    return;
                                }

                                InsERT.Navireo nav = new InsERT.Navireo();

                                if (AppSettingManager.GetApplicationSettingActual("sqlLogowanie") == "True")
                                {
                                    nav.Zaloguj(AppSettingManager.GetApplicationSettingActual("sqlSerwer"),
                                        InsERT.AutentykacjaEnum.gtaAutentykacjaWindows, "", "",
                                        AppSettingManager.GetApplicationSettingActual("sqlBaza"), "", "",
                                        InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, uzId,
                                        Properties.Settings.Default.programUzytkownikHaslo);
                                }
                                else
                                {
                                    nav.Zaloguj(AppSettingManager.GetApplicationSettingActual("sqlSerwer"),
                                        InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, AppSettingManager.GetApplicationSettingActual("sqlUser"),
                                        AppSettingManager.GetApplicationSettingActual("sqlPass"),
                                        AppSettingManager.GetApplicationSettingActual("sqlBaza"), "", "",
                                        InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, uzId,
                                        Properties.Settings.Default.programUzytkownikHaslo);
                                }

                                // The window is shown only when SubiektUruchamianie is set.
                                if (Properties.Settings.Default.SubiektUruchamianie)
                                {
                                    nav.Okno.Widoczne = true;
                                }
                                else
                                {
                                    nav.Okno.Widoczne = false;
                                }

                                try
                                {
                                    InsERT.TowaryManager towaryManager = null;
                                    InsERT.Towar towar = null;

                                    towaryManager = nav.TowaryManager;
                                    towar = towaryManager.WczytajTowar(dgvKH.CurrentRow.Cells["Symbol"].Value.ToString());
                                    // Shows the information view instead of the editable card, and
                                    // the product is closed right after this call returns.
                                    towar.WyswietlInformatorOTowarze();
                                    towar.Zamknij();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("błądn988: " + ex.Message.ToString());
                                }

                                // Also reached after a failure inside the product block, because
                                // that block catches its own exceptions.
                                nav.Zakoncz();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("błądn987: " + ex.Message.ToString());
                            }
                        }
                        else
                        {
                            // Same GT configuration as in the edit handler; only the failure
                            // message text differs.
                            InsERT.GT gt = new InsERT.GT();

                            gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
                            gt.Serwer = AppSettingManager.GetApplicationSettingActual("sqlSerwer");
                            gt.Baza = AppSettingManager.GetApplicationSettingActual("sqlBaza");

                            if (AppSettingManager.GetApplicationSettingActual("sqlLogowanie") == "True") //windows
                            {
                                gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
                            }
                            else
                            {
                                gt.Uzytkownik = AppSettingManager.GetApplicationSettingActual("sqlUser");
                                gt.UzytkownikHaslo = AppSettingManager.GetApplicationSettingActual("sqlPass");
                            }

                            gt.Operator = Properties.Settings.Default.programUzytkownikNazwiskoImie;
                            gt.OperatorHaslo = Properties.Settings.Default.programUzytkownikHaslo;

                            InsERT.Subiekt subiekt = null;

                            try
                            {
                                if (Properties.Settings.Default.SubiektUruchamianie)
                                {
                                    // The same two Uruchom argument pairs as in editing are chosen
                                    // by SubiektUruchamianie.
                                    subiekt = (InsERT.Subiekt)gt.Uruchom(1, 3);
                                }
                                else
                                {
                                    subiekt = (InsERT.Subiekt)gt.Uruchom(2, 4);
                                }

                                InsERT.TowaryManager towaryManager = null;
                                InsERT.Towar towar = null;

                                towaryManager = subiekt.TowaryManager;
                                subiekt.Okno.Widoczne = false;
                                towar = towaryManager.WczytajTowar(dgvKH.CurrentRow.Cells["Symbol"].Value.ToString());
                                towar.WyswietlInformatorOTowarze();
                                towar.Zamknij();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Błąd informator: \r\n" + ex.Message);
                            }
                            finally
                            {
                                try
                                {
                                    // subiekt is null if Uruchom failed, so the call is guarded
                                    // and any exception is dropped.
                                    subiekt.Zakoncz();
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                    {
                        // Standalone mode opens a report dialog of the product's movements, sized
                        // at 1000 by 800 pixels.
                        ZestawieniaWynik zestawienie = new ZestawieniaWynik();
                        zestawienie.Size = new System.Drawing.Size(1000, 800);
                        // The title uses the nazwa cell; a null cell value throws, and the outer
                        // catch drops the click.
                        zestawienie.Text = "Ruch towaru: " + dgvKH.CurrentRow.Cells["nazwa"].Value.ToString();
                        zestawienie.WindowState = FormWindowState.Normal;
                        // Every {tw_id} placeholder in the ZestawienieTowarRuchTowaru template is
                        // replaced with the row's tw_id, so "... where id={tw_id}" with tw_id 42
                        // becomes "... where id=42".
                        zestawienie.zapytanie = Properties.Settings.Default.ZestawienieTowarRuchTowaru
                            .Replace("{tw_id}", dgvKH.CurrentRow.Cells["tw_id"].Value.ToString());
                        zestawienie.ShowDialog();
                    }
                }
            }
            catch
            { }
        }
        #endregion


        /// <summary>
        /// Deletes the selected product after a permission check, a confirmation prompt, and a
        /// check that no service-order, document, material or reservation position refers to it.
        /// </summary>
        private void tBtUsun_Click(object sender, EventArgs e)
        {
            // Permission code 10200004 is checked with uprawnieniaOdczt before the grid or
            // database is touched.
            if (!uprawnieniaOdczt("10200004"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {

                if (dgvKH.CurrentRow.Index > -1)
                {
                    // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter does
                    // not delete.
                    DialogResult result4 = MessageBox.Show("Usunąć towar: " + dgvKH.CurrentRow.Cells["Symbol"].Value.ToString() + "?",
                                                    "Usuń towar",
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                    if (result4 == DialogResult.Yes)
                    {
                        // One opened connection serves both the usage query and the delete batch.
                        SqlConnection cn = new SqlConnection(polacz);
                        cn.Open();
                        try
                        {
                            // UNION ALL of four lookups by tw_id: service-order positions,
                            // document positions, service-order material positions and reservation
                            // positions. Each lookup joins its header table, so only positions
                            // whose header exists are counted.
                            string sql2 = "select r.zlp_twid from zenvodor_wyp_SerZleceniaPozycje r " +
                                 "inner join zenvodor_wyp_SerZlecenia on zl_id=zlp_zlid " +
                                 " where zlp_twid=@tw_id union all " +
                                 "select d.dokp_twid from zenvodor_wyp_dokumentyPozycje d " +
                                 "inner join zenvodor_wyp_dokumenty on dok_id=dokp_dokid " +
                                 " where dokp_twid=@tw_id union all " +
                                 "select m.zlp_twid from zenvodor_wyp_SerZleceniaPozycjeMaterial m " +
                                 "inner join zenvodor_wyp_SerZlecenia on zl_id=zlp_zlid" +
                                 " where zlp_twid=@tw_id " +
                                 " union all" +
                                 " select p.rezp_twid from zenvodor_wyp__rezerwacjePozycje p" +
                                 " inner join zenvodor_wyp__rezerwacje on rez_id= rezp_rezid" +
                                 " where rezp_twid=@tw_id   " +
                                 "  ";

                            SqlDataAdapter dataAdapterS = new SqlDataAdapter(sql2, cn);
                            // The id is passed as the cell's string value and is shared by all
                            // four parts of the query.
                            dataAdapterS.SelectCommand.Parameters.AddWithValue("@tw_id", dgvKH.CurrentRow.Cells["tw_id"].Value.ToString());
                            //ustawiamy wartosci datatable
                            DataTable dtUzyt = new DataTable();
                            dataAdapterS.Fill(dtUzyt);
                            // A single returned row is enough to refuse deletion, so the product
                            // stays in the list.
                            if (dtUzyt.Rows.Count > 0)
                            {
                                MessageBox.Show("Towar używany w dokumentach nie może być usunięty");
                                return;
                            }

                            // One batch removes the product row, a kit header with the same id,
                            // kit positions by kit id and by component id, product parameters, and
                            // material links in both directions.
                            string sql = "delete from [zenvodor_wyp__towary] where tw_id=@tw_id";
                            sql += " delete from zenvodor_wyp__towaryZestawy where twz_id=@tw_id\r\n" +
                                "  delete from zenvodor_wyp__towaryZestawyPozycje where twzp_twzid=@tw_id\r\n" +
                                "  delete from zenvodor_wyp__towaryZestawyPozycje where twzp_twid=@tw_id\r\n" +
                                "  delete from zenvodor_wyp__towaryParametry where twp_twid=@tw_id\r\n" +
                                "  delete from [zenvodor_wyp__towaryMaterialy] where mat_idTw=@tw_id\r\n" +
                                "  delete from [zenvodor_wyp__towaryMaterialy] where mat_idMat=@tw_id\r\n" +
                                "  update zenvodor_wyp__towaryZamienniki set zam_idtw = REPLACE( zam_idtw,';'+CAST(@tw_id AS varchar(20))+';','') where zam_idtw like '%;'+CAST(@tw_id AS varchar(20))+';%'";

                            // The last statement of the batch removes the id from
                            // semicolon-delimited substitute lists. LIKE selects the rows that
                            // contain ";id;", and REPLACE deletes that token together with both
                            // semicolons, so with tw_id 12 the list ";12;" becomes empty.
                            SqlCommand sqlcom = new SqlCommand(sql, cn);
                            sqlcom.Parameters.AddWithValue("@tw_id", dgvKH.CurrentRow.Cells["tw_id"].Value.ToString());
                            // All statements run in one ExecuteNonQuery call, after which
                            // button3_Click reloads the grid. An SQL error is swallowed by the
                            // empty catch, and the grid is then not reloaded.
                            sqlcom.ExecuteNonQuery();
                            button3_Click(null, null);

                        }
                        catch
                        { }
                        // Closes the connection after the delete or after a swallowed error.
                        cn.Close();
                    }
                }//czy selected
            }
            catch { }//blad


        }




        /// <summary>
        /// Opens the kits window modally; nothing is refreshed after it closes.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            towaryZestawy dod = new towaryZestawy();
            dod.ShowDialog();
        }

        /// <summary>
        /// Opens the kit editor prefilled from the selected row, with rodzaj set to "receptura" and
        /// the row's tw_id used as the kit id. A missing column or null cell throws and is
        /// swallowed, so the dialog does not open.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            try
            {
                towaryZestawyAdd dod = new towaryZestawyAdd();
                dod.symbol.Text = dgvKH.CurrentRow.Cells["Symbol"].Value.ToString();
                dod.nazwa.Text = dgvKH.CurrentRow.Cells["Nazwa"].Value.ToString();
                dod.opis.Text = dgvKH.CurrentRow.Cells["Opis"].Value.ToString();
                dod.zestId = dgvKH.CurrentRow.Cells["tw_id"].Value.ToString();
                dod.rodzaj = "receptura";
                dod.ShowDialog();
            }
            catch { };
        }

        /// <summary>
        /// Adds a product through TowarAdd. Permission codes 10200001 and 10200002 must both be
        /// granted, and each is checked separately with the same message.
        /// </summary>
        private void tBtDodajBezSfery_Click(object sender, EventArgs e)
        {

            if (!uprawnieniaOdczt("10200001"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!uprawnieniaOdczt("10200002"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            TowarAdd dod = new TowarAdd();
            dod.ShowDialog();
            // The filters change only when the add dialog closes with OK; cancelling leaves the
            // list as it was.
            if (dod.DialogResult == DialogResult.OK)
            {
                // The stock filter is cleared, the group is set to " Dowolna" with its leading
                // space as used on closing, and the new symbol goes into the filter box, so the
                // reload shows the new product.
                chStan.Checked = false;
                cbgrupa.Text = " Dowolna";
                symbol.Text = dod.symbol.Text.Trim();
                button3_Click(null, null);
            }
        }

        /// <summary>
        /// Editing an entry from the orders detail grid passes false to edycjaZ_Grida. On OK it
        /// reloads the detail tab by calling tabSzczegoly_SelectedIndexChanged directly.
        /// </summary>
        private void dgvZlecenia_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            edycjeKartotek edek = new edycjeKartotek();
            edek.edycjaZ_Grida(dgvZlecenia, false);
            if (edek.dialogResult == DialogResult.OK)
            {
                tabSzczegoly_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Same pattern for the documents detail grid: edit with false, then reload the detail tab
        /// on OK.
        /// </summary>
        private void dgvDokumenty_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            edycjeKartotek edek = new edycjeKartotek();
            edek.edycjaZ_Grida(dgvDokumenty, false);
            if (edek.dialogResult == DialogResult.OK)
            {
                tabSzczegoly_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Changing the cbInne selection reloads the list immediately.
        /// </summary>
        private void cbInne_SelectedIndexChanged(object sender, EventArgs e)
        {
            button3_Click(null, null);
        }

        /// <summary>
        /// The synchronisation checkbox is stored on every close. Unless the form closes with
        /// DialogResult.OK, the remembered last product and group are reset to an empty symbol and
        /// " Dowolna", so only an OK close keeps them.
        /// </summary>
        private void Towary_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.wfmagSynchronizacja = chSynchronizuj.Checked;
            if (DialogResult != DialogResult.OK)
            {
                Properties.Settings.Default.oknoTowaryOstatniTowar = "";
                Properties.Settings.Default.oknoTowaryOstatniGrupa = " Dowolna";
            }
            // Writes the changed settings to disk so they apply the next time the form opens.
            Properties.Settings.Default.Save();
        }

        private void Towary_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Row colouring is reapplied after every scroll of the main grid.
        /// </summary>
        private void dgvKH_Scroll(object sender, ScrollEventArgs e)
        {
            kolorowanieWierszy(dgvKH);
        }

        /// <summary>
        /// After sorting, colours are reapplied and the sort column and direction are stored in
        /// settings.
        /// </summary>
        private void dgvKH_Sorted(object sender, EventArgs e)
        {
            kolorowanieWierszy(dgvKH);
            if (dgvKH.SortedColumn != null)
            {
                Properties.Settings.Default.tabelaTowaryKolumnaSort = dgvKH.SortedColumn.Name;
                // Descending is stored as ListSortDirection.Descending; any other order, including
                // none, is stored as ascending.
                if (dgvKH.SortOrder == System.Windows.Forms.SortOrder.Descending)
                {
                    Properties.Settings.Default.tabelaTowaryKolumnaSortKierunek = ListSortDirection.Descending;
                }
                else
                {
                    Properties.Settings.Default.tabelaTowaryKolumnaSortKierunek = ListSortDirection.Ascending;
                }
            }
            else
            {
                // With no sorted column, only the direction is reset to ascending, and the stored
                // column name keeps its previous value.
                Properties.Settings.Default.tabelaTowaryKolumnaSortKierunek = ListSortDirection.Ascending;
            }
            // Settings are saved on every sort, not only when the form closes.
            Properties.Settings.Default.Save();
        }
    }
}
