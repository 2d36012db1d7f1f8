/*
 * Holds the main form's shared state and its switching between modules. Fields carry session
 * identity, licence and subscription state, colours and loading flags for the whole partial class.
 * On a ribbon tab change, ribbon1_ActiveTabChanged calls paneleUkryj to hide every module panel,
 * then shows and sizes the chosen tab's panel. It loads that module's data unless the form is
 * still loading, stores the chosen module in settings, and enables or disables controls by
 * permission and licence state. For every tab it then reloads parameters, updates the captions and
 * re-checks licence consent and the online block state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Runtime.Serialization.Json;
using System.Net.Mail;
using DevComponents.DotNetBar.Schedule;
using System.ServiceModel;
using DevComponents.DotNetBar;
using MySql.Data.MySqlClient;
using System.Diagnostics.Eventing.Reader;

namespace Program
{
    public partial class Form1 : Form
    {
        #region zmienne globalne

        classZlecenieEdytuj zlecenieClass = new classZlecenieEdytuj();
        /// <summary>
        /// Machine name followed by user name with apostrophes removed, joined without a separator.
        /// nazwakomputerab below joins the same two parts with a dash.
        /// </summary>
        string nazwakomputera = System.Windows.Forms.SystemInformation.ComputerName.ToString().Replace("'", "") + System.Windows.Forms.SystemInformation.UserName.ToString().Replace("'", "");
        /// <summary>
        /// Machine name alone, apostrophes removed.
        /// </summary>
        string FiskalnaKomputerNazwa = System.Windows.Forms.SystemInformation.ComputerName.ToString().Replace("'", "");
        string userkomputera = System.Windows.Forms.SystemInformation.UserName.ToString();
        /// <summary>
        /// Session id: the form's construction time as a 17-digit yyyyMMddHHmmssfff number, which
        /// fits in a long. paneleUkryj deletes the database row keyed by this value.
        /// </summary>
        long idsesji = Convert.ToInt64(DateTime.Now.ToString("yyyyMMddHHmmssfff"));
        string nazwakomputerab = System.Windows.Forms.SystemInformation.ComputerName.ToString().Replace("'", "") + "-" + System.Windows.Forms.SystemInformation.UserName.ToString().Replace("'", "");
        /// <summary>
        /// paneleUkryj sets this to 7 on every tab change.
        /// </summary>
        int czasPracy = 0;

        string trybAuto = "";
        string demo = "nie";
        bool demoKoniec = false;
        bool abonamentKoniec = false;
        string aboSprawdzony = "";
        int nrProgramu = 111;
        string ProgramLicencja = "12345";
        bool blokada = false;
        int iloscstanowisk = 1;
        bool polaczono = false;
        string blokadaInternet = "ok";
        string blokadaInternetWiadomosc = "";
        bool czyWtrakcieAktualizacji = false;
        bool wczytuje = true;
        string serwerOnline = "";
        /// <summary>
        /// Fixed background colours given as RGB triples; the later ones default to white.
        /// </summary>
        Color colorO = Color.FromArgb(242, 241, 241);
        Color colorOS = Color.FromArgb(194, 188, 189);
        Color colorOP = Color.FromArgb(143, 137, 138);
        Color colorW = Color.FromArgb(239, 255, 229);
        Color colorZ = Color.FromArgb(255, 255, 255);
        Color colorA = Color.FromArgb(255, 255, 255);
        Color colorNW = Color.FromArgb(255, 255, 255);
        Color colorUN = Color.FromArgb(255, 255, 255);
        Color colorCK = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// new Color() yields Color.Empty, which is not the same as black.
        /// </summary>
        Color kolozWizytTimeZENVODOR = new Color();
        Color kolozWizytTimeZENVODORParagon = new Color();
        bool multiSelect = false;
        string lewaSerwisWybrane = "Strona główna";
        string lewaOptykWybrane = "Strona główna";
        string lewaSprzedazWybrane = "Strona główna";
        /// <summary>
        /// Starts true; tabela_rezerwacjeLista raises it while rebuilding its grid and lowers it
        /// when done.
        /// </summary>
        bool nieWykonuj = true;
        bool nieWykonujLicencja = false;

        #endregion
        System.Windows.Forms.ToolTip toolTip11 = new ToolTip();

        /// <summary>
        /// InitializeComponent runs first so the controls exist. The background worker field has
        /// already been created by its initializer, which runs before this body, so its DoWork
        /// handler can be attached here.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            AppSettingManager.InitAppSettingManager();
            backPowiadomieniaTlo.DoWork += new DoWorkEventHandler(backPowiadomieniaTlo_DoWork);
        }

        /// <summary>
        /// Called at the start of every tab change. It deletes this session's row from the session
        /// table, ignoring any failure, resets timer1's counter and interval, and hides every
        /// module panel so the tab handler can show just one.
        /// </summary>
        private void paneleUkryj()
        {
            try
            {
                SqlConnection cs = new SqlConnection(ZrobTestConnString());
                // The key is the numeric session id, so only the row created for this form
                // instance is removed.
                string stm = "delete from [zenvodor_wyp_zst] where [st_id] = " + idsesji;
                SqlCommand cmd = new SqlCommand(stm, cs);
                cs.Open();
                cmd.ExecuteNonQuery();
                cs.Close();
            }
            catch
            {
            }
            timer1IleRazy = 0;
            // 10000 ms, that is 10 seconds.
            timer1.Interval = 10000;
            MinimizeBox = false;
            czasPracy = 7;

            // Context menus for orders and reservations are hidden too; the tab branches show the
            // ones they need.
            operacjeZleceniaToolStripMenuItem.Visible = false;
            operacjeRezerwacjeToolStripMenuItem.Visible = false;
            panelSprzedaz.Visible = false;
            panelTimeZENVODOR.Visible = false;
            panelRestoZENVODOR.Visible = false;
            try
            {
                // The timeline scroll start is saved before the calendar's panel is hidden. If the
                // read fails, the previous value is kept.
                scrollStart = calendarView1.TimeLineViewScrollStartDate;
            }
            catch
            {
            }
            panelOptyk.Visible = false;
            panelRezerwacje.Visible = false;
            panelUstawienia.Visible = false;
            panelSerwis.Visible = false;
            panelBladSql2005.Visible = false;
            panelMenadzer.Visible = false;
        }

        /// <summary>
        /// Order matters here: panels are hidden before one is shown, data loads are skipped while
        /// wczytuje is true, and the shared tail after the branches runs for every tab.
        /// </summary>
        private void ribbon1_ActiveTabChanged(object sender, EventArgs e)
        {
            // The calendar scroll timer is stopped on every tab change; only the rental branch
            // starts it again.
            timerScrollBarCalendarz.Stop();
            paneleUkryj();

            

            // This check stands apart from the else-if chain below, so the remaining tab names are
            // still compared afterwards; only one of them can match.
            if (ribbon1.ActiveTab.Text.ToString() == "Menadżer")
            {

                operacjeZleceniaToolStripMenuItem.Visible = false;                
                // Every module panel uses the same geometry: 2 px from the left edge, 20 px below
                // the ribbon, with height = form height − 20 − ribbon height − 40 − status bar
                // height. With a 900 px form, a 150 px ribbon and a 22 px status bar this gives
                // 900 − 20 − 150 − 40 − 22 = 668 px.
                panelMenadzer.Location = new Point(2, 20 + ribbon1.Size.Height);
                panelMenadzer.Size = new Size(ribbon1.Width - 4, this.Height - 20 - ribbon1.Height - 40 - statusForm1.Height);
                panelMenadzer.Visible = true;
                try
                {
                    // While wczytuje is true the form is still loading: no data is queried and
                    // only the layout is prepared.
                    if (wczytuje == false)
                    {
                        Properties.Settings.Default.programWybrany = "Menadżer";
                        // The manager table is loaded for the month dtMenOd shows at this point,
                        // before its selection is moved below.
                        TabelaMenadzer("0", dtMenOd.SelectionRange.Start.ToString("yyyyMM"));
                        licencjaSprawdzenie(cbWspolpraca.Text, Properties.Settings.Default.programWybrany, Properties.Settings.Default.programWybranyPrzeznaczenie);
                        // The chosen module is stored in settings and saved, so the setting
                        // persists.
                        Properties.Settings.Default.Save();
                        dgvMenadzer.Select();
                    }
                    panel11.BackColor = dtMenOd.BackColor;
                    tableLayoutPanel15.ColumnStyles[0].Width = dtMenOd.Width + 10;
                    // The selection is first set to one month back and then its start is moved to
                    // today.
                    dtMenOd.SelectionRange = new SelectionRange(DateTime.Now.AddMonths(-1), DateTime.Now.AddMonths(-1));
                    dtMenOd.SelectionStart = DateTime.Now;
                    int b = 5;
                    // Tries 5 stacked months, then 4, and so on, stopping at the first count whose
                    // height fits panel11. If none fits, the loop ends after setting a single
                    // month.
                    for (int c = b; c > 0; c--)
                    {
                        dtMenOd.CalendarDimensions = new Size(1, c);
                        if (dtMenOd.Height <= panel11.Height)
                        {
                            break;
                        }
                    }
                }
                catch
                {
                }
                // Without the module permission everything is disabled and a message is shown.
                // With it, controls are re-enabled only when neither demo nor subscription has
                // ended and blokadaInternet is ok or free. Otherwise they keep the Enabled state
                // they already had.
                if (uprawnieniaOdczt("10000008") == false)
                {
                    ribbonPanel30.Enabled = false;
                    ribbonPanel31.Enabled = false;
                    ribbonPanel32.Enabled = false;
                    ribbonPanel33.Enabled = false;
                    panelMenadzer.Enabled = false;
                    MessageBox.Show("Brak uprawnień do modułu.");
                }
                else if (demoKoniec == false && abonamentKoniec == false && (blokadaInternet == "ok" || blokadaInternet == "free"))
                {
                    ribbonPanel30.Enabled = true;
                    ribbonPanel31.Enabled = true;
                    ribbonPanel32.Enabled = true;
                    ribbonPanel33.Enabled = true;
                    panelMenadzer.Enabled = true;
                }
                // A separate permission governs the branch selector, with the same licence
                // condition for re-enabling it.
                if (uprawnieniaOdczt("91200095") == false)
                {
                    tMenOddzial.Enabled = false;
                    cbMenOddzial.Enabled = false;
                }
                else if (demoKoniec == false && abonamentKoniec == false && (blokadaInternet == "ok" || blokadaInternet == "free"))
                {
                    tMenOddzial.Enabled = true;
                    cbMenOddzial.Enabled = true;
                }
            }

            if (ribbon1.ActiveTab.Text.ToString() == "SerwisGT")
            {
                powielZlecenieToolStripMenuItem.Visible = true;
                operacjeZleceniaToolStripMenuItem.Visible = true;
                // The add-contractor button is shown in two cases: the first integration mode, or
                // standalone mode with both magazine settings empty. Nothing here hides it again.
                if ((Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex" && Properties.Settings.Default.optimaMagazynSymbol == "" && Properties.Settings.Default.wfmagMagazyn == "") || Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    btZglDodajKontrahenta.Visible = true;
                }

                panelSerwis.Location = new Point(2, 20 + ribbon1.Size.Height);
                panelSerwis.Size = new Size(ribbon1.Width - 4, this.Height - 20 - ribbon1.Height - 40 - statusForm1.Height);
                panelSerwis.Visible = true;
                try
                {
                            if (wczytuje == false)
                            {
                                // Colour tables for order types and subtypes are read before the
                                // order table is built.
                                odczytKolorowZlecenTyp();
                                odczytKolorowZlecenTypPod();
                                Properties.Settings.Default.programWybrany = "SerwisGT";
                                TabelaSerwisZlecenia("0");
                                licencjaSprawdzenie(cbWspolpraca.Text, Properties.Settings.Default.programWybrany, Properties.Settings.Default.programWybranyPrzeznaczenie);
                                Properties.Settings.Default.Save();
                                dgvSerwisGt.Select();
                            }
                }
                catch
                {
                }
                // The saved side setting decides which of the two collapse handlers runs; it is
                // called with null sender and arguments.
                if (Properties.Settings.Default.tabelaZleceniaSerwisLewa1 == true)
                {
                    minLewoSerwis_Click(null, null);
                }
                else
                {
                    minPrawoSerwis_Click(null, null);
                }
                // Each module checks its own permission code through uprawnieniaOdczt, with the
                // same enable pattern.
                if (uprawnieniaOdczt("10000001") == false)
                {
                    ribbonPanel6.Enabled = false;
                    ribbonPanel7.Enabled = false;
                    ribbonPanel8.Enabled = false;
                    panelSerwis.Enabled = false;
                    MessageBox.Show("Brak uprawnień do modułu.");
                }
                else if (demoKoniec == false && abonamentKoniec == false && (blokadaInternet == "ok" || blokadaInternet == "free"))
                {
                    ribbonPanel6.Enabled = true;
                    ribbonPanel7.Enabled = true;
                    ribbonPanel8.Enabled = true;
                    panelSerwis.Enabled = true;
                }
                if (uprawnieniaOdczt("91200095") == false)
                {
                    tZlecOddzial.Enabled = false;
                    cbSerwisOddzial.Enabled = false;
                }
                else if (demoKoniec == false && abonamentKoniec == false && (blokadaInternet == "ok" || blokadaInternet == "free"))
                {
                    tZlecOddzial.Enabled = true;
                    cbSerwisOddzial.Enabled = true;
                }
            }

            else
                if (ribbon1.ActiveTab.Text.ToString() == "Optyk")
                {
                    powielZlecenieToolStripMenuItem.Visible = false;
                    operacjeZleceniaToolStripMenuItem.Visible = true;
                    // Optician and production tabs share panelOptyk, dgvOptyk and
                    // TabelaOptykZlecenia.
                    panelOptyk.Location = new Point(2, 20 + ribbon1.Size.Height);
                    panelOptyk.Size = new Size(ribbon1.Width - 4, this.Height - 20 - ribbon1.Height - 40 - statusForm1.Height);
                    panelOptyk.Visible = true;
                    try
                    {
                        if (wczytuje == false)
                        {
                            odczytKolorowZlecenTyp();
                            odczytKolorowZlecenTypPod();
                            Properties.Settings.Default.programWybrany = "Optyk";
                            TabelaOptykZlecenia("0");
                            licencjaSprawdzenie(cbWspolpraca.Text, Properties.Settings.Default.programWybrany, Properties.Settings.Default.programWybranyPrzeznaczenie);
                            Properties.Settings.Default.Save();
                            dgvOptyk.Select();
                        }
                    }
                    catch
                    {
                    }
                    if (Properties.Settings.Default.tabelaZleceniaOptykLewa1 == true)
                    {
                        minLewoOptyk_Click(null, null);
                    }
                    else
                    {
                        minPrawoOptyk_Click(null, null);
                    }
                    if (uprawnieniaOdczt("10000003") == false)
                    {
                        ribbonPanel16.Enabled = false;
                        ribbonPanel17.Enabled = false;
                        ribbonPanel18.Enabled = false;
                        panelOptyk.Enabled = false;
                        MessageBox.Show("Brak uprawnień do modułu.");
                    }
                    else if (demoKoniec == false && abonamentKoniec == false && (blokadaInternet == "ok" || blokadaInternet == "free"))
                    {
                        ribbonPanel16.Enabled = true;
                        ribbonPanel17.Enabled = true;
                        ribbonPanel18.Enabled = true;
                        panelOptyk.Enabled = true;
                    }
                    if (uprawnieniaOdczt("91200095") == false)
                    {
                        tOptOddzial.Enabled = false;
                        cbOptOddzial.Enabled = false;
                    }
                    else if (demoKoniec == false && abonamentKoniec == false && (blokadaInternet == "ok" || blokadaInternet == "free"))
                    {
                        tOptOddzial.Enabled = true;
                        cbOptOddzial.Enabled = true;
                    }
                }
                else
                    if (ribbon1.ActiveTab.Text.ToString() == "Produkcja")
                    {
                        powielZlecenieToolStripMenuItem.Visible = false;
                        operacjeZleceniaToolStripMenuItem.Visible = true;
                        // The production tab reuses the optician panel and table. It differs in
                        // the programWybrany value saved, the ribbon panels switched and the
                        // permission code checked.
                        panelOptyk.Location = new Point(2, 20 + ribbon1.Size.Height);
                        panelOptyk.Size = new Size(ribbon1.Width - 4, this.Height - 20 - ribbon1.Height - 40 - statusForm1.Height);
                        panelOptyk.Visible = true;
                        try
                        {
                            if (wczytuje == false)
                            {
                                odczytKolorowZlecenTyp();
                                odczytKolorowZlecenTypPod();
                                Properties.Settings.Default.programWybrany = "Produkcja";
                                TabelaOptykZlecenia("0");
                                licencjaSprawdzenie(cbWspolpraca.Text, Properties.Settings.Default.programWybrany, Properties.Settings.Default.programWybranyPrzeznaczenie);
                                Properties.Settings.Default.Save();
                                dgvOptyk.Select();
                            }
                        }
                        catch
                        {
                        }
                        if (Properties.Settings.Default.tabelaZleceniaOptykLewa1 == true)
                        {
                            minLewoOptyk_Click(null, null);
                        }
                        else
                        {
                            minPrawoOptyk_Click(null, null);
                        }
                        if (uprawnieniaOdczt("10000002") == false)
                        {
                            ribbonPanel1.Enabled = false;
                            ribbonPanel28.Enabled = false;
                            ribbonPanel29.Enabled = false;
                            panelOptyk.Enabled = false;
                            MessageBox.Show("Brak uprawnień do modułu.");
                        }
                        else if (demoKoniec == false && abonamentKoniec == false && (blokadaInternet == "ok" || blokadaInternet == "free"))
                        {
                            ribbonPanel1.Enabled = true;
                            ribbonPanel28.Enabled = true;
                            ribbonPanel29.Enabled = true;
                            panelOptyk.Enabled = true;
                        }
                        if (uprawnieniaOdczt("91200095") == false)
                        {
                            tOptOddzial.Enabled = false;
                            cbOptOddzial.Enabled = false;
                        }
                        else if (demoKoniec == false && abonamentKoniec == false && (blokadaInternet == "ok" || blokadaInternet == "free"))
                        {
                            tOptOddzial.Enabled = true;
                            cbOptOddzial.Enabled = true;
                        }
                    }
                    else
                            if (ribbon1.ActiveTab.Text.ToString() == "Sprzedaż")
                            {
                                operacjeZleceniaToolStripMenuItem.Visible = true;
                                panelSprzedaz.Location = new Point(2, 20 + ribbon1.Size.Height);
                                panelSprzedaz.Size = new Size(ribbon1.Width - 4, this.Height - 20 - ribbon1.Height - 40 - statusForm1.Height);
                                panelSprzedaz.Visible = true;

                                // Only one of the two sales buttons is shown, chosen by purpose.
                                // For any other purpose both keep their previous visibility.
                                if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                                {
                                    ribbonButton54.Visible = true;
                                    ribbonButton55.Visible = false;
                                }
                                else
                                {
                                    if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                                    {
                                        ribbonButton54.Visible = false;
                                        ribbonButton55.Visible = true;
                                    }
                                }
                                try
                                {
                                    if (wczytuje == false)
                                    {
                                        Properties.Settings.Default.programWybrany = "Sprzedaż";
                                        // wczytuje is raised while the licence check and filter
                                        // setup run. It is lowered before the kind combo's handler
                                        // is called directly to load the documents.
                                        wczytuje = true;
                                        licencjaSprawdzenie(cbWspolpraca.Text, Properties.Settings.Default.programWybrany, Properties.Settings.Default.programWybranyPrzeznaczenie);
                                        Properties.Settings.Default.Save();
                                        filtrySprzedaz();
                                        wczytuje = false;
                                        
                                        cbSprzedazRodzaj_SelectedIndexChanged(null, null);
                                        dgvSprzedazFV.Select();
                                    }

                                }
                                catch
                                {
                                    // A failure lowers wczytuje again, so later tab changes still
                                    // load data.
                                    wczytuje = false;
                                }
                                if (Properties.Settings.Default.tabelaSprzedazDokumentyLewa1 == true)
                                {
                                    minLewoSprzedaz_Click(null, null);
                                }
                                else
                                {
                                    minPrawoSprzedaz_Click(null, null);
                                }
                                if (uprawnieniaOdczt("10000006") == false)
                                {
                                    ribbonPanel9.Enabled = false;
                                    ribbonPanel12.Enabled = false;
                                    ribbonPanel15.Enabled = false;
                                    ribbonPanel19.Enabled = false;
                                    ribbonPanel13.Enabled = false;
                                    ribbonPanel10.Enabled = false;
                                    ribbonPanel14.Enabled = false;
                                    ribbonPanel11.Enabled = false;
                                    panelSprzedaz.Enabled = false;
                                    MessageBox.Show("Brak uprawnień do modułu.");
                                }
                                else if (demoKoniec == false && abonamentKoniec == false && (blokadaInternet == "ok" || blokadaInternet == "free"))
                                {
                                    ribbonPanel9.Enabled = true;
                                    ribbonPanel12.Enabled = true;
                                    ribbonPanel15.Enabled = true;
                                    ribbonPanel19.Enabled = true;
                                    ribbonPanel13.Enabled = true;
                                    ribbonPanel10.Enabled = true;
                                    ribbonPanel14.Enabled = true;
                                    ribbonPanel11.Enabled = true;
                                    panelSprzedaz.Enabled = true;
                                }
                                // The sales branch selector uses its own permission code.
                                if (uprawnieniaOdczt("91300010") == false)
                                {
                                    textSprzedazOddzial.Enabled = false;
                                    cbSprzedazOdzial.Enabled = false;
                                }
                                else if (demoKoniec == false && abonamentKoniec == false && (blokadaInternet == "ok" || blokadaInternet == "free"))
                                {
                                    textSprzedazOddzial.Enabled = true;
                                    cbSprzedazOdzial.Enabled = true;
                                }

                            }
                            else
                                    if (ribbon1.ActiveTab.Text.ToString() == "TimeZENVODOR")
                                    {
                                        // The panel is positioned and sized like the others before
                                        // its data is prepared.
                                        panelTimeZENVODOR.Location = new Point(2, 20 + ribbon1.Size.Height);
                                        panelTimeZENVODOR.Size = new Size(ribbon1.Width - 4, this.Height - 20 - ribbon1.Height - 40 - statusForm1.Height);
                                        panelTimeZENVODOR.Visible = true;

                                        if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                                        {
                                        }
                                        else
                                        {
                                            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                                            {
                                            }
                                        }
                                        try
                                        {
                                            if (wczytuje == false)
                                            {
                                                Properties.Settings.Default.programWybrany = "TimeZENVODOR";
                                                // Filters are prepared before the vertical table is
                                                // built.
                                                filtryTimeZENVODOR();
                                                tabelaRezerwacjeTimeZENVODORPion();
                                                licencjaSprawdzenie(cbWspolpraca.Text, Properties.Settings.Default.programWybrany, Properties.Settings.Default.programWybranyPrzeznaczenie);
                                                Properties.Settings.Default.Save();
                                                dgvTimeZENVODOR.Select();
                                            }

                                        }
                                        catch
                                        {
                                        }

                                        if (uprawnieniaOdczt("10000005") == false)
                                        {
                                            ribbonPanel26.Enabled = false;
                                            ribbonPanel20.Enabled = false;
                                            ribbonPanel21.Enabled = false;
                                            ribbonPanel22.Enabled = false;
                                            panelTimeZENVODOR.Enabled = false;
                                            MessageBox.Show("Brak uprawnień do modułu.");
                                        }
                                        else if (demoKoniec == false && abonamentKoniec == false && (blokadaInternet == "ok" || blokadaInternet == "free"))
                                        {
                                            ribbonPanel26.Enabled = true;
                                            ribbonPanel20.Enabled = true;
                                            ribbonPanel21.Enabled = true;
                                            ribbonPanel22.Enabled = true;
                                            panelTimeZENVODOR.Enabled = true;
                                        }
                                    }
                                    else
                                        if (ribbon1.ActiveTab.Text.ToString() == "RestoZENVODOR")
                                        {
                                            panelRestoZENVODOR.Location = new Point(2, 20 + ribbon1.Size.Height);
                                            panelRestoZENVODOR.Size = new Size(ribbon1.Width - 4, this.Height - 20 - ribbon1.Height - 40 - statusForm1.Height);
                                            panelRestoZENVODOR.Visible = true;
                                            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                                            {
                                            }
                                            else
                                            {
                                                if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                                                {
                                                }
                                            }
                                            try
                                            {
                                                if (wczytuje == false)
                                                {
                                                    Properties.Settings.Default.programWybrany = "RestoZENVODOR";
                                                    filtryRestoZENVODOR();
                                                    licencjaSprawdzenie(cbWspolpraca.Text, Properties.Settings.Default.programWybrany, Properties.Settings.Default.programWybranyPrzeznaczenie);
                                                    Properties.Settings.Default.Save();
                                                    // panelSala1_MouseClick is invoked directly with
                                                    // null arguments once the filters are set up.
                                                    panelSala1_MouseClick(null, null);
                                                    panelRestoZENVODOR.Select();
                                                }
                                            }
                                            catch
                                            {
                                            }

                                            if (uprawnieniaOdczt("10000004") == false)
                                            {
                                                ribbonPanel23.Enabled = false;
                                                ribbonPanel24.Enabled = false;
                                                ribbonPanel25.Enabled = false;
                                                ribbonPanel27.Enabled = false;
                                                panelRestoZENVODOR.Enabled = false;
                                                MessageBox.Show("Brak uprawnień do modułu.");
                                            }
                                            else if (demoKoniec == false && abonamentKoniec == false && (blokadaInternet == "ok" || blokadaInternet == "free"))
                                            {
                                                ribbonPanel23.Enabled = true;
                                                ribbonPanel24.Enabled = true;
                                                ribbonPanel25.Enabled = true;
                                                ribbonPanel27.Enabled = true;
                                                panelRestoZENVODOR.Enabled = true;
                                            }
                                        }
                                        else
                                            if (ribbon1.ActiveTab.Text.ToString() == "Wypożyczalnia")
                                            {
                                                // The calendar scroll timer is restarted at a
                                                // 10-second interval, and the calendar is configured
                                                // before a view is chosen.
                                                timerScrollBarCalendarz.Interval = 10000;
                                                timerScrollBarCalendarz.Enabled = true;
                                                timerScrollBarCalendarz.Start();
                                                ustawnieniaKalendarza();
                                                // A list type setting selects the reservation or
                                                // vehicle/device list handler. Otherwise the saved
                                                // view name selects one of six calendar handlers; an
                                                // unrecognised name calls none.
                                                if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista rezerwacji")
                                                {
                                                    ribbonButton176_Click(null, null);
                                                }
                                                else
                                                {
                                                    if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista urządzeń" || Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista pojazdów")
                                                    {
                                                        ribbonButton175_Click(null, null);
                                                    }
                                                    else
                                                    {
                                                        if (Properties.Settings.Default.tabelaRezerwacjeTypListaWidok == "Linia czasu")
                                                        {
                                                            btWypKalLiniaCzasu_Click(null, null);
                                                        }
                                                        else
                                                        {
                                                            if (Properties.Settings.Default.tabelaRezerwacjeTypListaWidok == "Dzień")
                                                            {
                                                                btWypKalDzien_Click(null, null);
                                                            }
                                                            else
                                                            {
                                                                if (Properties.Settings.Default.tabelaRezerwacjeTypListaWidok == "Tydzień")
                                                                {
                                                                    btWypKalTydzien_Click(null, null);
                                                                }
                                                                else
                                                                {
                                                                    if (Properties.Settings.Default.tabelaRezerwacjeTypListaWidok == "Miesiąc")
                                                                    {
                                                                        btWypKalMiesiac_Click(null, null);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (Properties.Settings.Default.tabelaRezerwacjeTypListaWidok == "Rok")
                                                                        {
                                                                            btWypKalRok_Click(null, null);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (Properties.Settings.Default.tabelaRezerwacjeTypListaWidok == "Tabela")
                                                                            {
                                                                                btWypKalTabela_Click(null, null);
                                                                            }

                                                                        }

                                                                    }
                                                                }
                                                            }
                                                        }

                                                    }
                                                }

                                                // These defaults feed tabela_rezerwacjeLista: the
                                                // hour 06.00 becomes 0600 in @rezOdCzas, and "
                                                // Wszystkie" matches neither contract option, so no
                                                // contract filter applies. They are set after the
                                                // view handler above has already been called.
                                                dtWypGodzOd.Text = "06.00";
                                                cbWypUmowyDoRez.Text = " Wszystkie";
                                                // The reservation end limit comes from settings; the
                                                // list builder turns it into a cap on rez_start.
                                                dtRezListaDoData.Text = Properties.Settings.Default.tabelaRezListaRezerwOgraniczenie;
                                                widoki.Text = Properties.Settings.Default.tabelaRezerwacjeTypLista;
                                                // The vehicle/device button caption follows the
                                                // selected purpose.
                                                if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                                                {
                                                    ribbonButton175.Text = "Widok urządzeń";
                                                }
                                                else
                                                {
                                                    ribbonButton175.Text = "Widok pojazdy";
                                                }
                                                // The online add-contractor button appears only in
                                                // standalone mode with both magazine symbol settings
                                                // empty.
                                                if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex" && Properties.Settings.Default.optimaMagazynSymbol == "" && Properties.Settings.Default.wfmagMagazyn == "")
                                                {
                                                    btWypOnlineDodajKh.Visible = true;
                                                }

                                                operacjeRezerwacjeToolStripMenuItem.Visible = true;
                                                Properties.Settings.Default.programWybrany = "Wypożyczalnia";
                                                panelRezerwacje.Location = new Point(2, 20 + ribbon1.Size.Height);
                                                panelRezerwacje.Size = new Size(ribbon1.Width - 4, this.Height - 20 - ribbon1.Height - 40 - statusForm1.Height);
                                                panelRezerwacje.Visible = true;

                                                try
                                                {
                                                    if (wczytuje == false)
                                                    {
                                                        Properties.Settings.Default.programWybrany = "Wypożyczalnia";
                                                        // The rental data is loaded only after the form has
                                                        // finished loading.
                                                        tabela_rezerwacje(true);
                                                        licencjaSprawdzenie(cbWspolpraca.Text, Properties.Settings.Default.programWybrany, Properties.Settings.Default.programWybranyPrzeznaczenie);
                                                        Properties.Settings.Default.Save();
                                                        dgvZlecenia.Select();
                                                    }

                                                }
                                                catch
                                                {
                                                }
                                                if (uprawnieniaOdczt("10000007") == false)
                                                {
                                                    Operacje.Enabled = false;
                                                    widoki.Enabled = false;
                                                    ribbonPanel4.Enabled = false;
                                                    ribbonPanel2.Enabled = false;
                                                    ribbonPanel5.Enabled = false;
                                                    panelRezerwacje.Enabled = false;
                                                    MessageBox.Show("Brak uprawnień do modułu.");
                                                }
                                                else if (demoKoniec == false && abonamentKoniec == false && (blokadaInternet == "ok" || blokadaInternet == "free"))
                                                {
                                                    Operacje.Enabled = true;
                                                    widoki.Enabled = true;
                                                    ribbonPanel4.Enabled = true;
                                                    ribbonPanel2.Enabled = true;
                                                    ribbonPanel5.Enabled = true;
                                                    panelRezerwacje.Enabled = true;
                                                }
                                            }
                                            else
                                                if (ribbon1.ActiveTab.Text.ToString() == "Ustawienia")
                                                {
                                                    // wczytaneParametry is emptied when this tab is
                                                    // chosen, and again after the shared
                                                    // wczytaj_parametry call below.
                                                    wczytaneParametry = "";
                                                    if (uprawnieniaOdczt("10000020") == false)
                                                    {
                                                        ribbonPanel3.Enabled = false;
                                                        MessageBox.Show("Brak uprawnień do modułu.");
                                                    }
                                                    else
                                                    {
                                                        ribbonPanel3.Enabled = true;
                                                    }
                                                }
            // Shared tail for every tab: parameters are reloaded, then the branch or magazine
            // captions are updated.
            wczytaj_parametry();
            if (ribbon1.ActiveTab.Text.ToString() == "Ustawienia")
            {
                wczytaneParametry = "";
            }
            // Standalone mode labels the stored magazine symbol setting as a branch; the other
            // modes label it as a magazine. The status bar shows the tab name with the same label.
            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                ribbonPanel6.Text = "Pracujesz z oddziałem: " + Properties.Settings.Default.SubiektMagazynSymbol;
                ribbonPanel1.Text = "Pracujesz z oddziałem: " + Properties.Settings.Default.SubiektMagazynSymbol;
                ribbonPanel16.Text = "Pracujesz z oddziałem: " + Properties.Settings.Default.SubiektMagazynSymbol;
                statusForm1Program.Text = ribbon1.ActiveTab.Text.ToString() + " / Oddział: " + Properties.Settings.Default.SubiektMagazynSymbol;
            }
            else
            {
                ribbonPanel6.Text = "Pracujesz z magazynem: " + Properties.Settings.Default.SubiektMagazynSymbol;
                ribbonPanel1.Text = "Pracujesz z magazynem: " + Properties.Settings.Default.SubiektMagazynSymbol;
                ribbonPanel16.Text = "Pracujesz z magazynem: " + Properties.Settings.Default.SubiektMagazynSymbol;
                statusForm1Program.Text = ribbon1.ActiveTab.Text.ToString() + " / Magazyn: " + Properties.Settings.Default.SubiektMagazynSymbol;
            }
            ribbon1.Refresh();
            this.Refresh();
            // Session registration with the chosen module and purpose runs only once a connection
            // has been marked as made.
            if (polaczono == true)
            {
                dodaj_usera(Properties.Settings.Default.programWybrany, Properties.Settings.Default.programWybranyPrzeznaczenie);
            }


            // If licence consent is still missing after the dialog closes, the program is blocked.
            if (Properties.Settings.Default.lic_zgoda == false)
            {
                licencja o = new licencja();
                o.ShowDialog();
                if (Properties.Settings.Default.lic_zgoda == false)
                {
                    blokada = true;
                    blokadaProgram();
                }
            }
            // Any blokadaInternet value other than ok or free blocks the program completely, shows
            // an error and sets demoKoniec. That flag also stops later tab changes from
            // re-enabling module controls.
            if (blokadaInternet != "ok" && blokadaInternet != "free")
            {
                aboSprawdzony = "";
                blokadaCalkowita();
                MessageBox.Show("Błąd programu Error: 87535", "Błąd ogólny", MessageBoxButtons.OK, MessageBoxIcon.Error);
                demoKoniec = true;
            }
        }
        /// <summary>
        /// Removes TextBox children from panelRezerwacje one at a time. After each removal it calls
        /// itself to scan the changed collection again.
        /// </summary>
        private void kasujTextBoxy()
        {
            foreach (Control sdsd in panelRezerwacje.Controls)
            {
                if (sdsd is TextBox)
                {
                    panelRezerwacje.Controls.Remove((TextBox)sdsd);
                    kasujTextBoxy();
                }
                else
                {

                }

            }
        }

        #region petle / Watki
        bool budujTabelaRezerwacjaKalendarz = true;
        int dobudowanychOvners = 0;

        /// <summary>
        /// Holds the calendar's timeline scroll start, which paneleUkryj copies in on each tab
        /// change.
        /// </summary>
        DateTime scrollStart = new DateTime(1990, 1, 1, 1, 1, 1);
        /// <summary>
        /// Emptied whenever the settings tab is selected.
        /// </summary>
        string wczytaneParametry = "";



        int zmian = 0;
        int timer1IleRazy = 0;
        int proba = 0;
        int sort = 0;
        DataTable zlecKolorTypDT = new DataTable();
        DataTable zlecKolorTypPodDT = new DataTable();
        int sortO = 0;
        bool activeForm = true;

        /// <summary>
        /// Created by this field initializer before the constructor body runs; the constructor
        /// attaches its DoWork handler.
        /// </summary>
        BackgroundWorker backPowiadomieniaTlo = new BackgroundWorker();

        #endregion

        #region Ustawienia
        string menWczytanyMiesac = "";

        string menAutomatZapisuCzasPracy = "";
        string umowaDataFakturowania = "stop";
        bool umowaDrukujPo = false;

        #endregion

    }
}
