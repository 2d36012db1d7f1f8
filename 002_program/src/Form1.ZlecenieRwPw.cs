/*
 * Menu handlers that issue internal stock documents (RW, RWn and PW) for the order selected in the
 * order grid, plus two handlers that switch the stored receipt type. Each document handler picks
 * the grid and anchor label from programWybrany and runs guard checks through zlecenieClass. It
 * then dispatches on programWspolpraca: to the nexo004wpf.exe helper (or WpfZdrzenie when it is
 * already running), to the WystawianieDokumentow dialog, to the built-in fv dialog, to
 * enovaLaczenie, or to the optima helper process. Finally it reloads the order row. All handlers
 * read and write Properties.Settings.Default and share toolTip11 for warnings.
 */
using System;
using System.Windows.Forms;

using System.Diagnostics;

using System.Drawing;
using MySql.Data.MySqlClient;
using Microsoft.Win32;
using System.IO;
using System.Management;
using DevComponents.DotNetBar;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Web;


using ZXing;


namespace Program
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Issues an RW document for the selected order; every external call receives the order's
        /// zl_id, and the grid is reloaded for that zl_id at the end.
        /// </summary>
        private void wypiszRWZeZleceniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both stay null unless programWybrany matches one of the known values below.
            DataGridView dgv = null;
            Label label = null;

            if (Properties.Settings.Default.programWybrany == "SerwisGT")
            {
                label = label11;
                dgv = dgvSerwisGt;
            }
            else if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja")
            {
                label = label37;
                dgv = dgvOptyk;
            }
            else
            {
                // With any other programWybrany there is no order grid to read, so the handler
                // does nothing.
                return;
            }
            
            // Any exception inside this block, from a missing current row to a failing check, ends
            // in the catch below, which shows the "select an order" tooltip next to the chosen
            // label.
            try
            {
                // The result is discarded; the line only forces an exception when no row is
                // current or the zl_id cell is empty, so the later steps run only with a usable
                // order id.
                dgv.CurrentRow.Cells["zl_id"].Value.ToString();

                // When zlecenieClass.czyWystawionoFV returns true for this order, a warning
                // tooltip is shown for 3000 ms at offset 50,50 from the label, and nothing is
                // issued.
                if (zlecenieClass.czyWystawionoFV(dgv.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    toolTip11.ToolTipTitle = "Uwaga";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nWystawiono już dokument", label, 50, 50, 3000);
                    return;
                }

                // A false result stops the handler without a message from this method; this check
                // runs only in the RW handler, not in the RWn or PW ones.
                if (!zlecenieClass.czyZastepczeOddano(dgv.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    return;
                }

                // When the order still has a reservation per zlecenieClass.czyRezerwacja, issuing
                // is refused with a tooltip asking to release it first.
                if (zlecenieClass.czyRezerwacja(dgv.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    toolTip11.ToolTipTitle = "Uwaga";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nOdrezerwuj towar przed wystawieniem dokumentu", label, 50, 50, 3000);
                    return;
                }
                
                // Each branch below compares programWspolpraca with exact literal strings, so a
                // value that matches none of them skips straight to the grid refresh at the end.
                if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    // Starts false, so when SubiektUruchamianie is off, WpfCzyUruchomiony is never
                    // called and the helper process path below is always taken.
                    bool subiektUruchomiony = false;

                    if (Properties.Settings.Default.SubiektUruchamianie)
                    {
                        subiektUruchomiony = WpfCzyUruchomiony();
                    }

                    if (subiektUruchomiony)
                    {
                        // Passes the same sixteen values, in the same order, as the command line
                        // built below; the fifth-from-last differs per handler
                        // ("zlecenieDokumentRW" here), so both lists must be changed together to
                        // stay in step.
                        WpfZdrzenie(Properties.Settings.Default.connectString,
                            AppSettingManager.GetApplicationSettingActual("sqlSerwer"),
                            AppSettingManager.GetApplicationSettingActual("sqlBaza"),
                            AppSettingManager.GetApplicationSettingActual("sqlLogowanie"),
                            AppSettingManager.GetApplicationSettingActual("sqlUser"),
                            AppSettingManager.GetApplicationSettingActual("sqlPass"),
                            Properties.Settings.Default.subiektLoginNEXO,
                            Properties.Settings.Default.programUzytkownikHaslo,
                            Properties.Settings.Default.programWybrany,
                            "zlecenieDokumentRW",
                            dgv.CurrentRow.Cells["zl_id"].Value.ToString(),
                            Properties.Settings.Default.SubiektOdzialSymbol,
                            Properties.Settings.Default.SubiektMagazynSymbol,
                            Properties.Settings.Default.programWybranyPrzeznaczenie,
                            Properties.Settings.Default.DfCzasOpoznienia.ToString(),
                            Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString()
                            );

                        // The modal box holds this handler until the user confirms, so the grid
                        // refresh at the end runs after the work in the already running helper.
                        MessageBox.Show("Kliknij OK gdy zakończysz pracę z NEXO");
                    }

                    // Reached either when SubiektUruchamianie is off or when WpfCzyUruchomiony
                    // found no running instance.
                    if (!subiektUruchomiony)
                    {
                        try
                        {
                            // Each value is appended as a space followed by the value in double
                            // quotes, so values with spaces stay one argument; for example
                            // connectString "a b" and sqlSerwer "srv" give the start ` "a b"
                            // "srv"`.
                            string arg = "";
                            arg = arg + " \"" + Properties.Settings.Default.connectString + "\"";
                            arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                            arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                            arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                            arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                            arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
                            arg = arg + " \"" + Properties.Settings.Default.subiektLoginNEXO + "\"";
                            arg = arg + " \"" + Properties.Settings.Default.programUzytkownikHaslo + "\"";
                            arg = arg + " \"" + Properties.Settings.Default.programWybrany + "\"";
                            arg = arg + " \"zlecenieDokumentRW\"";
                            arg = arg + " \"" + dgv.CurrentRow.Cells["zl_id"].Value.ToString() + "\"";
                            arg = arg + " \"" + Properties.Settings.Default.SubiektOdzialSymbol + "\"";
                            arg = arg + " \"" + Properties.Settings.Default.SubiektMagazynSymbol + "\"";
                            arg = arg + " \"" + Properties.Settings.Default.programWybranyPrzeznaczenie + "\"";
                            arg = arg + " \"" + Properties.Settings.Default.DfCzasOpoznienia.ToString() + "\"";
                            // Convert.ToInt16 on a bool yields 1 for true and 0 for false, so the
                            // flag arrives as "1" or "0".
                            arg = arg + " \"" + Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString() + "\"";

                            // The helper is looked up in the nexo subfolder next to this
                            // application's executable.
                            string start1 = Application.StartupPath + "\\nexo\\nexo004wpf.exe";
                            Process procNEXO1 = new Process();
                            procNEXO1.StartInfo.Arguments = arg;
                            procNEXO1.StartInfo.FileName = start1;
                            // The helper runs with its own folder as working directory, so files
                            // it opens by relative path resolve there rather than in this
                            // program's folder.
                            procNEXO1.StartInfo.WorkingDirectory = Path.GetDirectoryName(start1);
                            procNEXO1.Start();

                            // When SubiektUruchamianie is false the helper is a one-shot process
                            // and the UI thread blocks until it exits; otherwise the helper keeps
                            // running, so a message box pauses instead.
                            if (Properties.Settings.Default.SubiektUruchamianie == false)
                            {
                                procNEXO1.WaitForExit();
                            }
                            else
                            {
                                MessageBox.Show("Pierwsze uruchomienie NEXO może trwać długo.\r\nKliknij OK gdy zakończysz pracę z NEXO");
                            }
                        }
                        catch
                        {
                            // Any failure in building the arguments or starting the process, such
                            // as a missing executable, lands here and shows the install hint.
                            MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Subiekt NEXO \r\ndostępny na stronie www produktu ");
                        }
                    }
                }
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    // Opens the WystawianieDokumentow dialog modally with
                    // rodzajDokumentuZewnetrznego "RW"; the RWn handler uses the same dialog with
                    // "RWn".
                    WystawianieDokumentow wd = new WystawianieDokumentow();
                    wd.rodzajWydruku = "Zlecenie serwisowe - serwis";
                    wd.id = dgv.CurrentRow.Cells["zl_id"].Value.ToString();
                    wd.rodzajDokumentuZewnetrznego = "RW";
                    wd.ShowDialog();
                }
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex" && Properties.Settings.Default.optimaPodmiot == "" && Properties.Settings.Default.enovaBaza == "")
                {
                    // The permission code is checked through uprawnieniaOdczt before any dialog
                    // opens; a false result stops with an information box.
                    if (uprawnieniaOdczt("91300007") == false)
                    {
                        MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    timer1.Start();
                    // The built-in fv dialog is set up as an RW: dok_typ "501", fixed counterparty
                    // id and symbol, and zeZlecenia with zl_id so it is tied to this order.
                    fv wz = new fv();
                    wz.Size = Properties.Settings.Default.OknoSprzedazFV;
                    wz.textKhId.Text = "4900";
                    wz.lbSymbol.Text = "!WEWNĘTRZNY";
                    wz.dok_typ = "501";
                    wz.Text = "RW - Rozchód wewnętrzny";
                    wz.lbDokument.Text = "RW";
                    wz.zeZlecenia = true;
                    wz.zl_id = dgv.CurrentRow.Cells["zl_id"].Value.ToString();
                    wz.ShowDialog();
                    // Only an OK result counts as a saved document: the sales document grid is
                    // reloaded around the new dok_id and, when OknoSprzedazFVDrukujPoZapisie is
                    // set, a print dialog for that dok_id follows.
                    if (wz.DialogResult == DialogResult.OK)
                    {
                        TabelaSprzedazDokumenty(wz.dok_id);

                        if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie)
                        {
                            Drukuj wd = new Drukuj();
                            wd.rodzajWydruku = "Magazyn - RW rozchód wewnętrzny";
                            wd.id = wz.dok_id;
                            wd.ShowDialog();
                        }
                    }
                }
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex" && Properties.Settings.Default.enovaPodmiot != "")
                {
                    // The enova path needs enovaOperator; with it empty the handler returns before
                    // the final grid refresh.
                    if (Properties.Settings.Default.enovaOperator == "")
                    {
                        MessageBox.Show("Wypełnij operatora enova w ustawieniach.");
                        return;
                    }

                    try
                    {
                        string dok = "RW";
                        string dokZapisz = "RW";
                        enovaLaczenie el = new enovaLaczenie();

                        // el.sprawdz is given the order's "numer" cell and the document kind; when
                        // it sets wypisane the handler stops, which keeps a second RW from being
                        // issued for the same order.
                        el.sprawdz(dgv.CurrentRow.Cells["numer"].Value.ToString(), dok);
                        if (el.wypisane)
                        {
                            return;
                        }

                        // "1" is the default; only a Yes answer switches to "0", and
                        // MessageBoxDefaultButton.Button2 makes No the default button, so pressing
                        // Enter keeps "1".
                        string bufor = "1";

                        if (MessageBox.Show("Zatwierdź i zapisz - Tak\r\nDo bufora = Nie", "Zapisz bufor", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            bufor = "0";
                        }

                        // wypisz runs before aktualizuj; aktualizuj receives both the order number
                        // and zl_id together with the saved kind dokZapisz and the requested kind
                        // dok.
                        el.wypisz(dgv.CurrentRow.Cells["zl_id"].Value.ToString(), dok, dokZapisz, bufor);
                        el.aktualizuj(dgv.CurrentRow.Cells["numer"].Value.ToString(), dokZapisz, dgv.CurrentRow.Cells["zl_id"].Value.ToString(), dok);
                    }
                    catch
                    {
                        // Any exception from enovaLaczenie, including one thrown by sprawdz, shows
                        // the install hint and then falls through to the grid refresh.
                        MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla enova \r\ndostępny na stronie www produktu ");
                    }
                }

                // Runs after every branch, including when none matched, and reloads the grid that
                // was chosen at the start for the same zl_id.
                if (Properties.Settings.Default.programWybrany == "SerwisGT")
                {
                    TabelaSerwisZlecenia(dgv.CurrentRow.Cells["zl_id"].Value.ToString());
                }
                else if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja")
                {
                    TabelaOptykZlecenia(dgv.CurrentRow.Cells["zl_id"].Value.ToString());
                }
                
            }
            catch
            {
                // Reached for any exception in the block above, not only when no order is
                // selected, so any failure is reported with the same "select an order" text.
                toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label, 50, 50, 3000);
            }
        }

        /// <summary>
        /// Sets SubiektParagony to "PAi" and calls Save so the choice persists across restarts; the
        /// handler below sets "PA" the same way.
        /// </summary>
        private void wypisujParagonyImenneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.SubiektParagony = "PAi";
            Properties.Settings.Default.Save();
            MessageBox.Show("Od teraz będą wystawiane paragony imienne");
        }

        private void wypisujParagonyZwykłeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.SubiektParagony = "PA";
            Properties.Settings.Default.Save();
            MessageBox.Show("Od teraz będą wystawiane paragony zwykłe");
        }

        /// <summary>
        /// Issues an RWn document for the selected order; it mirrors the RW handler but sends "RWn"
        /// and differs in the guards described below.
        /// </summary>
        private void wypiszRWNiepowiazaneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridView dgv = null;
            Label label = null;

            // Unlike the RW handler there is no early return for other programWybrany values, so
            // dgv and label stay null and the first grid access below throws into the catch.
            if (Properties.Settings.Default.programWybrany == "SerwisGT")
            {
                label = label11;
                dgv = dgvSerwisGt;
            }
            else if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja")
            {
                label = label37;
                dgv = dgvOptyk;
            }
            
            try
            {
                dgv.CurrentRow.Cells["zl_id"].Value.ToString();

                // Here an already issued document only warns: the user may continue after Yes, and
                // No, the default button, stops the handler.
                if (zlecenieClass.czyWystawionoFV(dgv.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    toolTip11.ToolTipTitle = "Uwaga";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nWystawiono już dokument", label, 50, 50, 3000);

                    if (MessageBox.Show("Wystawiono już dokument sprzedaży.\r\nKontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }

                // This handler runs no czyZastepczeOddano check; the reservation check still
                // blocks issuing.
                if (zlecenieClass.czyRezerwacja(dgv.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    toolTip11.ToolTipTitle = "Uwaga";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nOdrezerwuj towar przed wystawieniem dokumentu", label, 50, 50, 3000);
                    return;
                }
                
                if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    bool subiektUruchomiony = false;

                    if (Properties.Settings.Default.SubiektUruchamianie)
                    {
                        subiektUruchomiony = WpfCzyUruchomiony();
                    }

                    if (subiektUruchomiony)
                    {
                        // Same call as in the RW handler except the document kind
                        // "zlecenieDokumentRWn".
                        WpfZdrzenie(Properties.Settings.Default.connectString,
                            AppSettingManager.GetApplicationSettingActual("sqlSerwer"),
                            AppSettingManager.GetApplicationSettingActual("sqlBaza"),
                            AppSettingManager.GetApplicationSettingActual("sqlLogowanie"),
                            AppSettingManager.GetApplicationSettingActual("sqlUser"),
                            AppSettingManager.GetApplicationSettingActual("sqlPass"),
                            Properties.Settings.Default.subiektLoginNEXO,
                            Properties.Settings.Default.programUzytkownikHaslo,
                            Properties.Settings.Default.programWybrany,
                            "zlecenieDokumentRWn",
                            dgv.CurrentRow.Cells["zl_id"].Value.ToString(),
                            Properties.Settings.Default.SubiektOdzialSymbol,
                            Properties.Settings.Default.SubiektMagazynSymbol,
                            Properties.Settings.Default.programWybranyPrzeznaczenie,
                            Properties.Settings.Default.DfCzasOpoznienia.ToString(),
                            Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString()
                            );

                        MessageBox.Show("Kliknij OK gdy zakończysz pracę z NEXO");
                    }

                    if (!subiektUruchomiony)
                    {
                        try
                        {
                            string arg = "";
                            arg = arg + " \"" + Properties.Settings.Default.connectString + "\"";
                            arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                            arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                            arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                            arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                            arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
                            arg = arg + " \"" + Properties.Settings.Default.subiektLoginNEXO + "\"";
                            arg = arg + " \"" + Properties.Settings.Default.programUzytkownikHaslo + "\"";
                            arg = arg + " \"" + Properties.Settings.Default.programWybrany + "\"";
                            // The document kind is the only argument that differs from the RW
                            // command line.
                            arg = arg + " \"zlecenieDokumentRWn\"";
                            arg = arg + " \"" + dgv.CurrentRow.Cells["zl_id"].Value.ToString() + "\"";
                            arg = arg + " \"" + Properties.Settings.Default.SubiektOdzialSymbol + "\"";
                            arg = arg + " \"" + Properties.Settings.Default.SubiektMagazynSymbol + "\"";
                            arg = arg + " \"" + Properties.Settings.Default.programWybranyPrzeznaczenie + "\"";
                            arg = arg + " \"" + Properties.Settings.Default.DfCzasOpoznienia.ToString() + "\"";
                            arg = arg + " \"" + Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString() + "\"";

                            string start1 = Application.StartupPath + "\\nexo\\nexo004wpf.exe";
                            Process procNEXO1 = new Process();
                            procNEXO1.StartInfo.Arguments = arg;
                            procNEXO1.StartInfo.FileName = start1;
                            procNEXO1.StartInfo.WorkingDirectory = Path.GetDirectoryName(start1);
                            procNEXO1.Start();

                            // Same waiting rule as the RW handler: block on the one-shot process,
                            // otherwise pause with a message box.
                            if (Properties.Settings.Default.SubiektUruchamianie == false)
                            {
                                procNEXO1.WaitForExit();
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
                    // The WystawianieDokumentow dialog receives "RWn" instead of "RW".
                    WystawianieDokumentow wd = new WystawianieDokumentow();
                    wd.rodzajWydruku = "Zlecenie serwisowe - serwis";
                    wd.id = dgv.CurrentRow.Cells["zl_id"].Value.ToString();
                    wd.rodzajDokumentuZewnetrznego = "RWn";
                    wd.ShowDialog();
                }
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex" && Properties.Settings.Default.enovaPodmiot != "")
                {
                    if (Properties.Settings.Default.enovaOperator == "")
                    {
                        MessageBox.Show("Wypełnij operatora enova w ustawieniach.");
                        return;
                    }

                    try
                    {
                        // dok is "RWn" while dokZapisz is "RW", so wypisz and aktualizuj receive
                        // the requested kind and the saved kind separately.
                        string dok = "RWn";
                        string dokZapisz = "RW";
                        // No el.sprawdz call is made here, so wypisz runs without the wypisane
                        // check used in the RW handler.
                        enovaLaczenie el = new enovaLaczenie();
                        string bufor = "1";

                        if (MessageBox.Show("Zatwierdź i zapisz - Tak\r\nDo bufora = Nie", "Zapisz bufor", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            bufor = "0";
                        }

                        // Same call order as in the RW handler: wypisz first, then aktualizuj with
                        // the order number and zl_id.
                        el.wypisz(dgv.CurrentRow.Cells["zl_id"].Value.ToString(), dok, dokZapisz, bufor);
                        el.aktualizuj(dgv.CurrentRow.Cells["numer"].Value.ToString(), dokZapisz, dgv.CurrentRow.Cells["zl_id"].Value.ToString(), dok);
                    }
                    catch
                    {
                        MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla enova \r\ndostępny na stronie www produktu ");
                    }
                }

                // Reloads the selected order's row in whichever grid was chosen, after every
                // branch.
                if (Properties.Settings.Default.programWybrany == "SerwisGT")
                {
                    TabelaSerwisZlecenia(dgv.CurrentRow.Cells["zl_id"].Value.ToString());
                }
                else if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja")
                {
                    TabelaOptykZlecenia(dgv.CurrentRow.Cells["zl_id"].Value.ToString());
                }
            }
            catch
            {
                toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label, 50, 50, 3000);
            }
        }
    
        /// <summary>
        /// Issues a PW document for the selected order; only the standalone programWspolpraca value
        /// does anything besides the final refresh.
        /// </summary>
        private void wypiszPWProdukcyjneZeZleceniaToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            DataGridView dgv = null;
            Label label = null;

            if (Properties.Settings.Default.programWybrany == "SerwisGT")
            {
                label = label11;
                dgv = dgvSerwisGt;
            }
            else if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja")
            {
                label = label37;
                dgv = dgvOptyk;
            }
            
            try
            {
                // Forces an exception when no row is current, which routes to the "select an
                // order" tooltip.
                dgv.CurrentRow.Cells["zl_id"].Value.ToString();

                // An already issued document stops this handler with no option to continue, as in
                // the RW handler.
                if (zlecenieClass.czyWystawionoFV(dgv.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    toolTip11.ToolTipTitle = "Uwaga";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nWystawiono już dokument", label, 50, 50, 3000);
                    return;
                }
                
                if (zlecenieClass.czyRezerwacja(dgv.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    toolTip11.ToolTipTitle = "Uwaga";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nOdrezerwuj towar przed wystawieniem dokumentu", label, 50, 50, 3000);
                    return;
                }

                // Any other programWspolpraca value skips issuing and goes straight to the grid
                // refresh.
                if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    // timer1 is started before the branch below is chosen, so it runs even when no
                    // branch issues a document.
                    timer1.Start();
                    // The built-in dialog is used only when both optimaPodmiot and enovaPodmiot
                    // are empty; with only enovaPodmiot set neither branch runs and just the
                    // refresh follows.
                    if (Properties.Settings.Default.optimaPodmiot == "" && Properties.Settings.Default.enovaPodmiot == "")
                    {
                        // Configured as PW with dok_typ "1501" and tied to the order; unlike the
                        // RW dialog no counterparty id or symbol is preset.
                        fv wz = new fv();
                        wz.Size = Properties.Settings.Default.OknoSprzedazFV;
                        wz.dok_typ = "1501";
                        wz.Text = "PW - Przychód wewnętrzny";
                        wz.lbDokument.Text = "PW";
                        wz.zeZlecenia = true;
                        wz.zl_id = dgv.CurrentRow.Cells["zl_id"].Value.ToString();
                        wz.ShowDialog();
                        // As with RW, only an OK result reloads the sales documents around dok_id
                        // and optionally opens the print dialog.
                        if (wz.DialogResult == DialogResult.OK)
                        {
                            TabelaSprzedazDokumenty(wz.dok_id);

                            if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie)
                            {
                                Drukuj wd = new Drukuj();
                                wd.rodzajWydruku = "Magazyn - PW przychód wewnętrzny";
                                wd.id = wz.dok_id;
                                wd.ShowDialog();
                            }
                        }
                    }
                    else if (Properties.Settings.Default.optimaPodmiot != "")
                    {
                        // optimaOperator must be filled; otherwise the handler returns before the
                        // grid refresh.
                        if (Properties.Settings.Default.optimaOperator == "")
                        {
                            MessageBox.Show("Wypełnij operatora optimy w ustawieniach.");
                            return;
                        }

                        try
                        {
                            // The optima helper takes a different argument order than the nexo
                            // helper: server, login mode, user, password and database first, then
                            // the optima settings, the kind "PWp" and the zl_id, each quoted with
                            // a leading space.
                            string arg = "";
                            arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                            arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                            arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                            arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
                            arg = arg + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                            arg = arg + " \"" + Properties.Settings.Default.optimaOperator + "\"";
                            arg = arg + " \"" + Properties.Settings.Default.optimaHaslo + "\"";
                            arg = arg + " \"" + Properties.Settings.Default.optimaPodmiot + "\"";
                            arg = arg + " \"" + Properties.Settings.Default.optimaMagazynId + "\"";
                            arg = arg + " \"" + Properties.Settings.Default.optimaKatalog + "\"";
                            arg = arg + " \"PWp\"";
                            arg = arg + " \"" + dgv.CurrentRow.Cells["zl_id"].Value.ToString() + "\"";
                            // The helper is looked up in the optima subfolder next to this
                            // application's executable and runs with that folder as its working
                            // directory.
                            string start1 = Application.StartupPath + "\\optima\\program.exe";
                            Process procNEXO1 = new Process();
                            procNEXO1.StartInfo.Arguments = arg;
                            procNEXO1.StartInfo.FileName = start1;
                            procNEXO1.StartInfo.WorkingDirectory = Path.GetDirectoryName(start1);
                            procNEXO1.Start();
                            // Always waits for the helper to exit, so the grid refresh below reads
                            // the state after the helper has finished.
                            procNEXO1.WaitForExit();
                        }
                        catch
                        {
                            // Any failure starting the helper shows the install hint; the refresh
                            // below still runs.
                            MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Optima \r\ndostępny na stronie www produktu ");
                        }
                    }
                }

                // Reloads the selected order after every branch, including when issuing was
                // skipped.
                if (Properties.Settings.Default.programWybrany == "SerwisGT")
                {
                    TabelaSerwisZlecenia(dgv.CurrentRow.Cells["zl_id"].Value.ToString());
                }
                else if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja")
                {
                    TabelaOptykZlecenia(dgv.CurrentRow.Cells["zl_id"].Value.ToString());
                }
            }
            catch
            {
                // Any exception in the handler, not only a missing selection, ends with this
                // tooltip next to the chosen label.
                toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label, 50, 50, 3000);
            }
        }
    }
}
