/*
 * Runs once when the main form loads. It first sets a per-user browser emulation value and applies
 * the saved cooperation mode to menu items and ribbon buttons. With a database connection, it then
 * shows the login dialog. On success it configures tabs, labels and filters for the chosen module
 * and device type and loads that module's first tables. The wczytuje flag stays true while
 * controls are being filled and is cleared inside each module branch. The method ends by calling
 * the update, promotion and online helpers and starting timers, some only with a connection and
 * some only with internet access.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Security.Principal;
using System.Security.Permissions;
using System.ServiceModel.Channels;
using System.Windows.Forms;
using Pechkin;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Diagnostics.Eventing.Reader;



namespace Program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The order of steps matters. Settings are read before the connection is tested, the login
        /// must return OK before permissions, license and module data load, and the timers are
        /// started last.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Cleared at the start of every load and not assigned again anywhere in this method.
            wczytaneParametry = "";
            #region BrowserEmulation
            // Writes a DWORD named "Program.exe" under the current user's
            // FEATURE_BROWSER_EMULATION key. That key controls how WebBrowser controls render for
            // a process with that executable name, so a process running under another file name is
            // not affected.
            Microsoft.Win32.RegistryKey key;
            // Any registry failure, such as denied access to the key, is swallowed so that startup
            // continues.
            try
            {
                // CreateSubKey opens the key when it exists and creates it otherwise, so the steps
                // below always work on a writable key or throw.
                key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_BROWSER_EMULATION");
                try
                {

                    // When the value is missing, GetValue returns null and ToString throws, so the
                    // catch below creates it. When the value already holds 11001, nothing is
                    // written.
                    if (key.GetValue("Program.exe").ToString() != "11001")
                    {
                        key.SetValue("Program.exe", 11001, Microsoft.Win32.RegistryValueKind.DWord);
                    }
                }

                catch
                {
                    key.SetValue("Program.exe", 11001, Microsoft.Win32.RegistryValueKind.DWord);
                }
                key.Close();

            }
            catch { }
            #endregion


            // Reset and saved on every start, so this option never carries over from a previous
            // session.
            Properties.Settings.Default.PowielaniePozycji = false;
            Properties.Settings.Default.Save();



            // demoKoniec and czasPracy start from their zero state on each load.
            demoKoniec = false;
            czasPracy = 0;
            // wczytuje stays true until a module branch clears it just before, or just after, that
            // branch's first table load.
            wczytuje = true;
            

            // Both order lists start from the saved service date and end on 31 December of the
            // current year.
            dtZlecOd.Value = Properties.Settings.Default.serwisOptykDataOd;
            dtOptOd.Value = Properties.Settings.Default.serwisOptykDataOd;

            
            dtZlecDo.Value = new DateTime(DateTime.Now.Year, 12, 31);
            dtOptDo.Value = new DateTime(DateTime.Now.Year, 12, 31);



            // The cooperation mode is an exact string comparison. A value that matches none of the
            // three branches leaves these menu items and buttons in their designer state.
            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                // Same pattern as above: a saved start date and a year-end end date for the sales
                // list.
                dtSprzedazOd.Value = Properties.Settings.Default.sprzedazDataOd;
                dtSprzedazDo.Value = new DateTime(DateTime.Now.Year,12,31);

                ribbonButton35.ToolTip = "Wypisz sprzedaż inną ze zlecenia";
                ribbonButton35.SmallImage = new Bitmap(Properties.Resources.mSI3male24);

                // The standalone mode shows the PW and WZv items and hides the receipt settings
                // item, ZK, ZD, all MM items and the reservation item.
                wypiszPWProdukcyjneZeZleceniaToolStripMenuItem.Visible = true;
                
                wypiszWZvZeZleceniaToolStripMenuItem.Visible = true;
                wypiszWZvZeZleceniaToolStripMenuItem1.Visible = true;
                paragonyUstawieniaToolStripMenuItem.Visible = false;
                wypiszZKZeZleceniaToolStripMenuItem1.Visible = false;
                wypiszZDZeZleceniaToolStripMenuItem.Visible = false;
                wypiszMMZeZleceniaToolStripMenuItem.Visible = false;
                wypiszMMZeZleceniaToolStripMenuItem1.Visible = false;
                wypiszMMNiepowiazaneZeZleceniaToolStripMenuItem.Visible = false;
                rezerwujOdrezerwujTowarToolStripMenuItem.Visible = false;
                ribbonButton163.Enabled = false;
                ribbonButton38.Enabled = false;

                // These two ifs depend on their order. With enovaPodmiot empty and optimaPodmiot
                // set, all four RW items are hidden. With both empty, the second if shows the two
                // ZeZlecenia RW items again, so only the materials and unlinked RW items stay
                // hidden. With enovaPodmiot set, no RW item is touched here.
                if (Properties.Settings.Default.enovaPodmiot == "")
                {
                    wypiszRWNaMateriałyToolStripMenuItem.Visible = false;
                    wypiszRWNiepowiazaneToolStripMenuItem.Visible = false;

                    wypiszRWZeZleceniaToolStripMenuItem.Visible = false;
                    wypiszRWZeZleceniaToolStripMenuItem1.Visible = false;
                }

                if (Properties.Settings.Default.enovaPodmiot == "" && Properties.Settings.Default.optimaPodmiot == "")
                {
                    wypiszRWZeZleceniaToolStripMenuItem.Visible = true;
                    wypiszRWZeZleceniaToolStripMenuItem1.Visible = true;

                }
                // If either subject is set, the PW item shown just above is hidden again, together
                // with the export, JPK and fiscal report items.
                if (Properties.Settings.Default.enovaPodmiot != "" || Properties.Settings.Default.optimaPodmiot != "")
                {
                    wypiszPWProdukcyjneZeZleceniaToolStripMenuItem.Visible = false;
                    eksportDoKsięgowościToolStripMenuItem.Visible = false;
                    generujPlikJPKToolStripMenuItem.Visible = false;
                    raportDobowyFiskalnyToolStripMenuItem.Visible = false;
                }

                // Buttons 87 and 127 get the same tooltip and image as button 35. The pairs 164/92
                // and 131/134 are disabled like 163/38.
                ribbonButton87.ToolTip = "Wypisz sprzedaż inną ze zlecenia";
                ribbonButton87.SmallImage = new Bitmap(Properties.Resources.mSI3male24);

                ribbonButton164.Enabled = false;
                ribbonButton92.Enabled = false;

                ribbonButton127.ToolTip = "Wypisz sprzedaż inną ze zlecenia";
                ribbonButton127.SmallImage = new Bitmap(Properties.Resources.mSI3male24);

                ribbonButton131.Enabled = false;
                ribbonButton134.Enabled = false;
            }

            else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
            {
                // In this mode the reservation item is shown, while the ZD and MM document items,
                // the advance payments item and the subject data item are hidden.
                wypiszZDZeZleceniaToolStripMenuItem.Visible = false;
                wypiszMMZeZleceniaToolStripMenuItem.Visible = false;
                wypiszMMZeZleceniaToolStripMenuItem1.Visible = false;
                wypiszMMNiepowiazaneZeZleceniaToolStripMenuItem.Visible = false;
                rezerwujOdrezerwujTowarToolStripMenuItem.Visible = true;
                ribbonButton163.Enabled = false;
                ribbonButton38.Enabled = false;
                zadatkiDoZleceniaToolStripMenuItem.Visible = false;
                danePodmiotuToolStripMenuItem.Visible = false;
                ribbonButton67.Enabled = false;
                eksportDoKsięgowościToolStripMenuItem.Visible = false;
                generujPlikJPKToolStripMenuItem.Visible = false;
                raportDobowyFiskalnyToolStripMenuItem.Visible = false;

            }
            else if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
            {
                // Only the unlinked MM item is set here. The ZD and linked MM items keep their
                // designer state in this mode.
                wypiszMMNiepowiazaneZeZleceniaToolStripMenuItem.Visible = true;
                danePodmiotuToolStripMenuItem.Visible = false;
                ribbonButton67.Enabled = false;
                eksportDoKsięgowościToolStripMenuItem.Visible = false;
                generujPlikJPKToolStripMenuItem.Visible = false;
                raportDobowyFiskalnyToolStripMenuItem.Visible = false;

            }
            // The result is stored in settings and read again after login to decide whether
            // wyslijemail is called. The later internet check in this method is a separate, fresh
            // call.
            Properties.Settings.Default.programDostepDoInternetu = czyJestInternet();

            this.Text = "Program - www.program.example";
            // Every ribbon tab is made visible first, and the module branch after login hides the
            // ones it does not use. A failed login therefore leaves all tabs visible. No branch
            // ever hides ribbonTab3 or ribbonTab9.
            ribbonTab1.Visible = true;
            ribbonTab2.Visible = true;
            ribbonTab4.Visible = true;
            ribbonTab6.Visible = true;
            ribbonTab7.Visible = true;
            ribbonTab8.Visible = true;
            ribbonTab5.Visible = true;
            ribbonTab3.Visible = true;
            ribbonTab9.Visible = true;
            this.Refresh();

            // UstawieniaOdczyt runs before polaczono is tested. The table setup, login, table
            // loads and most timers below all depend on polaczono.
            UstawieniaOdczyt();


            if (polaczono)
            {
                tabele();
            }

            logowanie form2;

            if (polaczono)
            {
                // Copies the saved connection string into polacz before any module table is
                // loaded.
                polacz = Properties.Settings.Default.connectString;

                datyWypozyczalniaWgListyOdczyt();

                this.Refresh();
                this.Text = this.Text.Replace(" - " + Properties.Settings.Default.programUzytkownikNazwiskoImie, "");


                // ShowDialog blocks until the dialog closes. Only DialogResult.OK leads into the
                // module setup below.
                form2 = new logowanie();
                form2.ShowDialog();
                if (form2.DialogResult == DialogResult.OK) //jeśli zalogowano 
                {
                    // Permissions use the user id read from settings after the dialog closes. The
                    // license check receives the cooperation combo text and the chosen module and
                    // device type before any module UI is configured.
                    uprawnieniaWczytaj(Properties.Settings.Default.programUzytkownikId);
                    licencjaSprawdzenie(cbWspolpraca.Text,Properties.Settings.Default.programWybrany, Properties.Settings.Default.programWybranyPrzeznaczenie);

                    // Each module branch follows the same sequence: hide unrelated tabs outside
                    // the standalone mode, select its ribbon tab by index, relabel for devices or
                    // cars, set filters, clear wczytuje and load tables. A module name that
                    // matches no branch gets no table load, and wczytuje stays true.
                    if (Properties.Settings.Default.programWybrany == "Wypożyczalnia")
                    {
                        if (Properties.Settings.Default.programWspolpraca != "Tryb samodzielny ValraNex")
                        {
                            ribbonTab5.Visible = false;
                            ribbonTab4.Visible = false;
                            ribbonTab6.Visible = false;
                            ribbonTab7.Visible = false;
                            ribbonTab8.Visible = false;
                            ribbonTab1.Visible = false;
                        }

                        // Tabs are selected by position, so reordering the ribbon tabs changes
                        // which one opens. This module uses index 1.
                        ribbon1.ActiveTab = ribbon1.Tabs[1];

                        // Both device types relabel the same shared labels, tab and buttons.
                        // "Urządzenia" uses the factory number and seal wording, and "Samochody"
                        // uses the VIN and engine power wording. Any other value leaves the
                        // designer texts.
                        if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                        {
                            ribbonButton30.Visible = false;
                            ribbonButton31.Visible = true;
                            laPojZl.Text = "Urządz:";
                            label14.Text = "Grupa:";
                            label17.Text = "Rodzaj:";
                            label15.Text = "Zasilanie:";
                            label18.Text = "Urządzenie:";
                            ribbonButton15.Visible = false;
                            ribbonButton21.Visible = true;
                            ribbonButton68.Visible = false;
                            tpRodzajPaliwasg.Text = "Zasilanie:";
                            tpPojemnoscsg.Text = "Dodatkowe:";
                            tabControl1.TabPages["tabPage9"].Text = "Urządzenie";
                            tpVinsg.Text = "Nr fabryczny:";
                            tpMocsg.Text = "Nr plomby:";

                        }
                        else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                        {
                            ribbonButton30.Visible = true;
                            ribbonButton31.Visible = false;
                            laPojZl.Text = "Pojazd:";
                            label14.Text = "Rodzaj:";
                            label17.Text = "Nadwozie:";
                            label15.Text = "Paliwo:";
                            label18.Text = "Pojazd:";
                            ribbonButton15.Visible = true;
                            ribbonButton21.Visible = false;
                            ribbonButton68.Visible = true;
                            tpRodzajPaliwasg.Text = "Rodzaj paliwa:";
                            tpPojemnoscsg.Text = "Pojemność:";
                            tabControl1.TabPages["tabPage9"].Text = "Pojazd";
                            tpVinsg.Text = "Nr VIN:";
                            tpMocsg.Text = "Moc silnika:";

                        }

                        this.Refresh();
                        // All four filter setups run while wczytuje is still true. The flag is
                        // cleared only just before the reservations table loads.
                        filtryRez();
                        filtryZlec();
                        filtryOptyk();
                        filtryMenadzer();
                        wczytuje = false;
                        tabela_rezerwacje(true);
                        

                        // In the standalone mode the sales filters get their default texts before
                        // the sales documents are loaded.
                        if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                        {
                            textSprzedazOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;
                            cbSprzedazRodzaj.Text = "Sprzedaż wszystkie";
                            cbSprzedazPlatnosc.Text = "Wszystkie";
                            cbSprzedazPowiazanie.Text = " Powiązanie";
                            cbNierozliczone.Text = "Wszystkie";
                            cbSprzedazStatus.Text = "Wszystkie";
                            cbSprzedazCykliczne.Text = "-----";
                            TabelaSprzedazDokumenty("0");
                        }

                    }
                    else if (Properties.Settings.Default.programWybrany == "SerwisGT")
                    {
                        // The service module hides tabs 5, 2, 6, 7, 8 and 1 outside the standalone
                        // mode and opens the first tab.
                        if (Properties.Settings.Default.programWspolpraca != "Tryb samodzielny ValraNex")
                        {
                            ribbonTab5.Visible = false;
                            ribbonTab2.Visible = false;
                            ribbonTab6.Visible = false;
                            ribbonTab7.Visible = false;
                            ribbonTab8.Visible = false;
                            ribbonTab1.Visible = false;
                        }
                        ribbon1.ActiveTab = ribbon1.Tabs[0];

                        if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                        {
                            ribbonButton30.Visible = false;
                            ribbonButton31.Visible = true;
                            laPojZl.Text = "Urządz:";
                            label14.Text = "Grupa:";
                            label17.Text = "Rodzaj:";
                            label15.Text = "Zasilanie:";
                            label18.Text = "Urządzenie:";
                            ribbonButton15.Visible = false;
                            ribbonButton68.Visible = false;
                            ribbonButton21.Visible = true;
                            tpRodzajPaliwasg.Text = "Zasilanie:";
                            tpPojemnoscsg.Text = "Dodatkowe:";
                            tabControl1.TabPages["tabPage9"].Text = "Urządzenie";
                            tpVinsg.Text = "Nr fabryczny:";
                            tpMocsg.Text = "Nr plomby:";
                            // ribbonButton178 is toggled only in this branch: hidden for devices
                            // and shown for cars.
                            ribbonButton178.Visible = false;

                        }
                        else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                        {
                            ribbonButton30.Visible = true;
                            ribbonButton31.Visible = false;
                            laPojZl.Text = "Pojazd:";
                            label14.Text = "Rodzaj:";
                            label17.Text = "Nadwozie:";
                            label15.Text = "Paliwo:";
                            label18.Text = "Pojazd:";
                            ribbonButton15.Visible = true;
                            ribbonButton68.Visible = true;
                            ribbonButton21.Visible = false;
                            tpRodzajPaliwasg.Text = "Rodzaj paliwa:";
                            tpPojemnoscsg.Text = "Pojemność:";
                            tabControl1.TabPages["tabPage9"].Text = "Pojazd";
                            tpVinsg.Text = "Nr VIN:";
                            tpMocsg.Text = "Moc silnika:";
                            ribbonButton178.Visible = true;

                        }

                        this.Refresh();
                        filtryRez();
                        filtryZlec();
                        filtryOptyk();
                        filtryMenadzer();
                        // The reservation end date is reset to 30 days after its start date, so a
                        // start on the 1st of a 31-day month ends on the 31st.
                        dtRezDo.Value = dtRezOd.Value.AddDays(30);
                        tZlecOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;

                        wczytuje = false;

                        // The service orders load only after wczytuje has been cleared.
                        TabelaSerwisZlecenia("0");

                        if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                        {
                            textSprzedazOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;
                            cbSprzedazRodzaj.Text = "Sprzedaż wszystkie";
                            cbSprzedazPlatnosc.Text = "Wszystkie";
                            cbSprzedazPowiazanie.Text = " Powiązanie";
                            cbNierozliczone.Text = "Wszystkie";
                            cbSprzedazStatus.Text = "Wszystkie";
                            cbSprzedazCykliczne.Text = "-----";
                            TabelaSprzedazDokumenty("0");
                        }
                        // Focus goes to the service grid after every table in this branch has
                        // loaded.
                        dgvSerwisGt.Select();
                    }
                    else if (Properties.Settings.Default.programWybrany == "Optyk")
                    {
                        // The optician module hides tabs 5, 2, 4, 7, 8 and 1 outside the
                        // standalone mode and opens the tab at index 2.
                        if (Properties.Settings.Default.programWspolpraca != "Tryb samodzielny ValraNex")
                        {
                            ribbonTab5.Visible = false;
                            ribbonTab2.Visible = false;
                            ribbonTab4.Visible = false;
                            ribbonTab7.Visible = false;
                            ribbonTab8.Visible = false;
                            ribbonTab1.Visible = false;
                        }
                        ribbon1.ActiveTab = ribbon1.Tabs[2];

                        if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                        {
                            ribbonButton30.Visible = false;
                            ribbonButton31.Visible = true;
                            laPojZl.Text = "Urządz:";
                            label14.Text = "Grupa:";
                            label17.Text = "Rodzaj:";
                            label15.Text = "Zasilanie:";
                            label18.Text = "Urządzenie:";
                            ribbonButton15.Visible = false;
                            ribbonButton68.Visible = false;
                            ribbonButton21.Visible = true;
                            tpRodzajPaliwasg.Text = "Zasilanie:";
                            tpPojemnoscsg.Text = "Dodatkowe:";
                            tabControl1.TabPages["tabPage9"].Text = "Urządzenie";
                            tpVinsg.Text = "Nr fabryczny:";
                            tpMocsg.Text = "Nr plomby:";

                        }
                        else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                        {
                            ribbonButton30.Visible = true;
                            ribbonButton31.Visible = false;
                            laPojZl.Text = "Pojazd:";
                            label14.Text = "Rodzaj:";
                            label17.Text = "Nadwozie:";
                            label15.Text = "Paliwo:";
                            label18.Text = "Pojazd:";
                            ribbonButton15.Visible = true;
                            ribbonButton68.Visible = true;
                            ribbonButton21.Visible = false;
                            tpRodzajPaliwasg.Text = "Rodzaj paliwa:";
                            tpPojemnoscsg.Text = "Pojemność:";
                            tabControl1.TabPages["tabPage9"].Text = "Pojazd";
                            tpVinsg.Text = "Nr VIN:";
                            tpMocsg.Text = "Moc silnika:";

                        }

                        this.Refresh();
                        filtryRez();
                        filtryZlec();
                        filtryOptyk();
                        filtryMenadzer();
                        dtRezDo.Value = dtRezOd.Value.AddDays(30);
                        // The branch field of the optician list gets the saved branch symbol
                        // before that list is loaded.
                        tOptOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;

                        wczytuje = false;

                        TabelaOptykZlecenia("0");

                        if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                        {
                            textSprzedazOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;
                            cbSprzedazRodzaj.Text = "Sprzedaż wszystkie";
                            cbSprzedazPlatnosc.Text = "Wszystkie";
                            cbSprzedazPowiazanie.Text = " Powiązanie";
                            cbNierozliczone.Text = "Wszystkie";
                            cbSprzedazStatus.Text = "Wszystkie";
                            cbSprzedazCykliczne.Text = "-----";
                            TabelaSprzedazDokumenty("0");
                        }
                        dgvOptyk.Select();
                    }

                    else if (Properties.Settings.Default.programWybrany == "Produkcja")
                    {
                        // Production keeps ribbonTab1 visible and hides ribbonTab6 instead. It
                        // opens the tab at index 5 and loads the same optician table and branch
                        // field as the optician branch.
                        if (Properties.Settings.Default.programWspolpraca != "Tryb samodzielny ValraNex")
                        {
                            ribbonTab5.Visible = false;
                            ribbonTab2.Visible = false;
                            ribbonTab4.Visible = false;
                            ribbonTab7.Visible = false;
                            ribbonTab8.Visible = false;
                            ribbonTab6.Visible = false;
                        }
                        ribbon1.ActiveTab = ribbon1.Tabs[5];

                        if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                        {
                            ribbonButton30.Visible = false;
                            ribbonButton31.Visible = true;
                            laPojZl.Text = "Urządz:";
                            label14.Text = "Grupa:";
                            label17.Text = "Rodzaj:";
                            label15.Text = "Zasilanie:";
                            label18.Text = "Urządzenie:";
                            ribbonButton15.Visible = false;
                            ribbonButton68.Visible = false;
                            ribbonButton21.Visible = true;
                            tpRodzajPaliwasg.Text = "Zasilanie:";
                            tpPojemnoscsg.Text = "Dodatkowe:";
                            tabControl1.TabPages["tabPage9"].Text = "Urządzenie";
                            tpVinsg.Text = "Nr fabryczny:";
                            tpMocsg.Text = "Nr plomby:";

                        }
                        else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                        {
                            ribbonButton30.Visible = true;
                            ribbonButton31.Visible = false;
                            laPojZl.Text = "Pojazd:";
                            label14.Text = "Rodzaj:";
                            label17.Text = "Nadwozie:";
                            label15.Text = "Paliwo:";
                            label18.Text = "Pojazd:";
                            ribbonButton15.Visible = true;
                            ribbonButton68.Visible = true;
                            ribbonButton21.Visible = false;
                            tpRodzajPaliwasg.Text = "Rodzaj paliwa:";
                            tpPojemnoscsg.Text = "Pojemność:";
                            tabControl1.TabPages["tabPage9"].Text = "Pojazd";
                            tpVinsg.Text = "Nr VIN:";
                            tpMocsg.Text = "Moc silnika:";

                        }

                        this.Refresh();
                        filtryRez();
                        filtryZlec();
                        filtryOptyk();
                        filtryMenadzer();
                        dtRezDo.Value = dtRezOd.Value.AddDays(30);
                        tOptOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;

                        wczytuje = false;

                        TabelaOptykZlecenia("0");
                        if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                        {
                            textSprzedazOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;
                            cbSprzedazRodzaj.Text = "Sprzedaż wszystkie";
                            cbSprzedazPlatnosc.Text = "Wszystkie";
                            cbSprzedazPowiazanie.Text = " Powiązanie";
                            cbNierozliczone.Text = "Wszystkie";
                            cbSprzedazStatus.Text = "Wszystkie";
                            cbSprzedazCykliczne.Text = "-----";
                            TabelaSprzedazDokumenty("0");
                        }
                        dgvOptyk.Select();
                    }
                    else if (Properties.Settings.Default.programWybrany == "Menadżer")
                    {
                        // The manager module hides every tab that any other branch hides,
                        // including ribbonTab1 and ribbonTab6, and opens the tab at index 7.
                        if (Properties.Settings.Default.programWspolpraca != "Tryb samodzielny ValraNex")
                        {
                            ribbonTab5.Visible = false;
                            ribbonTab2.Visible = false;
                            ribbonTab4.Visible = false;
                            ribbonTab7.Visible = false;
                            ribbonTab8.Visible = false;
                            ribbonTab6.Visible = false;
                            ribbonTab1.Visible = false;
                        }
                        ribbon1.ActiveTab = ribbon1.Tabs[7];

                        if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                        {
                            ribbonButton30.Visible = false;
                            ribbonButton31.Visible = true;
                            laPojZl.Text = "Urządz:";
                            label14.Text = "Grupa:";
                            label17.Text = "Rodzaj:";
                            label15.Text = "Zasilanie:";
                            label18.Text = "Urządzenie:";
                            ribbonButton15.Visible = false;
                            ribbonButton68.Visible = false;
                            ribbonButton21.Visible = true;
                            tpRodzajPaliwasg.Text = "Zasilanie:";
                            tpPojemnoscsg.Text = "Dodatkowe:";
                            tabControl1.TabPages["tabPage9"].Text = "Urządzenie";
                            tpVinsg.Text = "Nr fabryczny:";
                            tpMocsg.Text = "Nr plomby:";
                        }
                        else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                        {
                            ribbonButton30.Visible = true;
                            ribbonButton31.Visible = false;
                            laPojZl.Text = "Pojazd:";
                            label14.Text = "Rodzaj:";
                            label17.Text = "Nadwozie:";
                            label15.Text = "Paliwo:";
                            label18.Text = "Pojazd:";
                            ribbonButton15.Visible = true;
                            ribbonButton68.Visible = true;
                            ribbonButton21.Visible = false;
                            tpRodzajPaliwasg.Text = "Rodzaj paliwa:";
                            tpPojemnoscsg.Text = "Pojemność:";
                            tabControl1.TabPages["tabPage9"].Text = "Pojazd";
                            tpVinsg.Text = "Nr VIN:";
                            tpMocsg.Text = "Moc silnika:";

                        }

                        this.Refresh();
                        filtryRez();
                        filtryZlec();
                        filtryOptyk();
                        filtryMenadzer();
                        dtRezDo.Value = dtRezOd.Value.AddDays(30);
                        tOptOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;

                        wczytuje = false;

                        // The manager table receives the start of dtMenOd's selection as a
                        // six-digit year and month, e.g. year followed by "03" for March.
                        TabelaMenadzer("0", dtMenOd.SelectionRange.Start.ToString("yyyyMM"));
                        if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                        {
                            textSprzedazOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;
                            cbSprzedazRodzaj.Text = "Sprzedaż wszystkie";
                            cbSprzedazPlatnosc.Text = "Wszystkie";
                            cbSprzedazPowiazanie.Text = " Powiązanie";
                            cbNierozliczone.Text = "Wszystkie";
                            cbSprzedazStatus.Text = "Wszystkie";
                            cbSprzedazCykliczne.Text = "-----";
                            TabelaSprzedazDokumenty("0");
                        }
                        dgvMenadzer.Select();
                    }
                    else if (Properties.Settings.Default.programWybrany == "Sprzedaż")
                    {
                        // The sales module hides no tabs in any cooperation mode and opens the tab
                        // at index 6.
                        ribbon1.ActiveTab = ribbon1.Tabs[6];

                        if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                        {
                            ribbonButton30.Visible = false;
                            ribbonButton31.Visible = true;
                            laPojZl.Text = "Urządz:";
                            label14.Text = "Grupa:";
                            label17.Text = "Rodzaj:";
                            label15.Text = "Zasilanie:";
                            label18.Text = "Urządzenie:";
                            ribbonButton15.Visible = false;
                            ribbonButton68.Visible = false;
                            ribbonButton21.Visible = true;
                            tpRodzajPaliwasg.Text = "Zasilanie:";
                            tpPojemnoscsg.Text = "Dodatkowe:";
                            tabControl1.TabPages["tabPage9"].Text = "Urządzenie";
                            tpVinsg.Text = "Nr fabryczny:";
                            tpMocsg.Text = "Nr plomby:";

                        }
                        else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                        {
                            ribbonButton30.Visible = true;
                            ribbonButton31.Visible = false;
                            laPojZl.Text = "Pojazd:";
                            label14.Text = "Rodzaj:";
                            label17.Text = "Nadwozie:";
                            label15.Text = "Paliwo:";
                            label18.Text = "Pojazd:";
                            ribbonButton15.Visible = true;
                            ribbonButton68.Visible = true;
                            ribbonButton21.Visible = false;
                            tpRodzajPaliwasg.Text = "Rodzaj paliwa:";
                            tpPojemnoscsg.Text = "Pojemność:";
                            tabControl1.TabPages["tabPage9"].Text = "Pojazd";
                            tpVinsg.Text = "Nr VIN:";
                            tpMocsg.Text = "Moc silnika:";

                        }

                        this.Refresh();
                        // Here the order differs from the other branches: the order filters and
                        // branch field are set before the reservation and sales filters.
                        filtryZlec();
                        dtRezDo.Value = dtRezOd.Value.AddDays(30);
                        tZlecOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;
                        filtryRez();
                        filtrySprzedaz();
                        filtryOptyk();
                        filtryMenadzer();

                        // The sales filter texts are set here, but TabelaSprzedazDokumenty is not
                        // called directly. cbSprzedazRodzaj_SelectedIndexChanged is invoked at the
                        // end of the branch instead.
                        if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                        {
                            textSprzedazOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;
                            cbSprzedazRodzaj.Text = "Sprzedaż wszystkie";
                            cbSprzedazPlatnosc.Text = "Wszystkie";
                            cbSprzedazPowiazanie.Text = " Powiązanie";
                            cbNierozliczone.Text = "Wszystkie";
                            cbSprzedazStatus.Text = "Wszystkie";
                            cbSprzedazCykliczne.Text = "-----";
                        }

                        wczytuje = false;
                        




                        // Exceptions from the reservations load are swallowed, so the service and
                        // optician tables below still load.
                        try
                        {
                            tabela_rezerwacje(true);
                        }
                        catch { }
                        TabelaSerwisZlecenia("0");
                        TabelaOptykZlecenia("0");
                        // Called directly with null sender and event args, so that handler must
                        // not dereference either of them.
                        cbSprzedazRodzaj_SelectedIndexChanged(null, null);
                        dgvSprzedazFV.Select();

                    }
                    else if (Properties.Settings.Default.programWybrany == "TimeZENVODOR")
                    {

                        // Both device-type branches here are empty, so the shared labels keep
                        // their designer texts.
                        ribbon1.ActiveTab = ribbon1.Tabs[3];

                        if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                        {

                        }
                        else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                        {

                        }

                        this.Refresh();
                        filtryZlec();
                        dtRezDo.Value = dtRezOd.Value.AddDays(30);
                        tZlecOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;
                        filtryRez();
                        // Here the reservations table loads while wczytuje is still true, unlike
                        // the rental branch, where the flag is cleared first. Its exceptions are
                        // swallowed.
                        try
                        {
                            tabela_rezerwacje(true);
                        }
                        catch { }
                        filtrySprzedaz();
                        filtryTimeZENVODOR();
                        filtryMenadzer();
                        wczytuje = false;

                        // The service table, then the optician filters and table, load after
                        // wczytuje is cleared.
                        TabelaSerwisZlecenia("0");
                        filtryOptyk();
                        TabelaOptykZlecenia("0");

                        if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                        {
                            textSprzedazOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;
                            cbSprzedazRodzaj.Text = "Sprzedaż wszystkie";
                            cbSprzedazPlatnosc.Text = "Wszystkie";
                            cbSprzedazPowiazanie.Text = " Powiązanie";
                            cbNierozliczone.Text = "Wszystkie";
                            cbSprzedazStatus.Text = "Wszystkie";
                            cbSprzedazCykliczne.Text = "-----";
                            TabelaSprzedazDokumenty("0");
                            // The vertical reservations view is loaded only in the standalone
                            // mode.
                            tabelaRezerwacjeTimeZENVODORPion();
                        }

                    }

                    else if (Properties.Settings.Default.programWybrany == "RestoZENVODOR")
                    {
                        // This module opens the tab at index 4, and its device-type branches are
                        // empty as well.
                        ribbon1.ActiveTab = ribbon1.Tabs[4];

                        if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                        {

                        }
                        else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                        {

                        }

                        this.Refresh();
                        filtryZlec();
                        dtRezDo.Value = dtRezOd.Value.AddDays(30);
                        tZlecOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;
                        filtryRez();
                        try
                        {
                            // As in the previous branch, reservations load before wczytuje is
                            // cleared, and any exception is swallowed.
                            tabela_rezerwacje(true);
                        }
                        catch { }
                        filtrySprzedaz();
                        filtryRestoZENVODOR();
                        wczytuje = false;

                        TabelaSerwisZlecenia("0");
                        filtryOptyk();
                        filtryMenadzer();
                        TabelaOptykZlecenia("0");
                        if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                        {
                            textSprzedazOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;
                            cbSprzedazRodzaj.Text = "Sprzedaż wszystkie";
                            cbSprzedazPlatnosc.Text = "Wszystkie";
                            cbSprzedazPowiazanie.Text = " Powiązanie";
                            cbNierozliczone.Text = "Wszystkie";
                            cbSprzedazStatus.Text = "Wszystkie";
                            cbSprzedazCykliczne.Text = "-----";
                            TabelaSprzedazDokumenty("0");
                        }
                    }


                    // Runs after any successful login, including a module name that matches no
                    // branch.
                    wczytaj_parametry();


                }
                else
                {
                    // With a non-OK result and an empty user combo, the SQL error panel covers the
                    // whole form and programUzytkownikUpr is set to 10. With a user chosen, the
                    // form is closed.
                    if (form2.cbUzytkownik.Text == "")
                    {
                        panelBladSql2005.Visible = true;
                        panelBladSql2005.Dock = DockStyle.Fill;
                        panelBladSql2005.BringToFront();
                        Properties.Settings.Default.programUzytkownikUpr = 10;
                    }
                    else
                    {
                        // Close does not return from this method, so blokadaProgram and the later
                        // steps still run during this load.
                        this.Close();
                    }
                    
                }
                // Runs whenever there is a connection, whatever the login result was.
                blokadaProgram();

                // Uses the internet flag stored earlier. A pending update flag takes priority.
                // Otherwise a message is sent at most once per 30 days: with DataKukula 31 days
                // ago the test holds and the stamp is reset to now and saved, while with 10 days
                // ago nothing is sent.
                if (Properties.Settings.Default.programDostepDoInternetu == true)
                {
                    if (czyWtrakcieAktualizacji == true)
                    {
                        wyslijemail("Aktualizacja (nowy): ",
                        cbWspolpraca.Text,
                        Properties.Settings.Default.programWybrany,
                        Properties.Settings.Default.programWybranyPrzeznaczenie);

                        // Clearing the flag makes the update message go out once per flag. This
                        // method does not save the flag to settings.
                        czyWtrakcieAktualizacji = false;
                    }
                    else if (DateTime.Now.AddDays(-30) > Properties.Settings.Default.DataKukula)
                    {
                        wyslijemail("Kukuła: ",
                        cbWspolpraca.Text,
                        Properties.Settings.Default.programWybrany,
                        Properties.Settings.Default.programWybranyPrzeznaczenie);

                        Properties.Settings.Default.DataKukula = DateTime.Now;
                        Properties.Settings.Default.Save();
                    }
                }


            }

            // demo must be exactly "tak". Any other value, including empty, sets Demo to false.
            // The setting is not saved here.
            if (demo == "tak")
            {
                Properties.Settings.Default.Demo = true;
            }
            else
            {
                Properties.Settings.Default.Demo = false;
            }


            // These three calls run whether or not there is a connection and whatever the login
            // result was.
            nowaWersja();
            promocjeWWW();
            promocjeWWWnip();


            if (polaczono)
            {
                // dodaj_usera gets the chosen module and device type. timer1 ticks every 10000 ms,
                // that is 10 seconds, and only with a connection.
                dodaj_usera(Properties.Settings.Default.programWybrany, Properties.Settings.Default.programWybranyPrzeznaczenie);
                timer1.Interval = 10000;
                timer1.Enabled = true;
                timer1.Start();
            }
            // Runs in every case, connected or not.
            ukryjProgram();
            // This is a fresh internet check, separate from the setting stored at the start.
            if (czyJestInternet())
            {
                powiadomieniaOnLine();
                komunikatorNoweWiadomosci();
                nowaWizytaInternet();
                // Both checkboxes are unchecked before noweRezerwacje and noweZgloszenia are
                // called with false.
                chWypOnlineOdczytane.Checked = false;
                noweRezerwacje(false);
                chZglWszystkie.Checked = false;
                noweZgloszenia(false);

                // 1000 × 60 × 10 = 600000 ms, so both timers tick every 10 minutes. They start
                // only when the internet check succeeds.
                timerKomunikator.Interval = 1000 * 60 * 10;
                timerKomunikator.Start();
                timerBazar.Interval = 1000 * 60 * 10;
                timerBazar.Start();
            }

            if (polaczono)
            {
                // Runs the notification tick once immediately instead of waiting for the first
                // interval.
                timerPowiadomienia_Tick(null, null);

                // The setting is in seconds. A value of 0 stops the timer, and 30 gives an
                // interval of 30000 ms.
                if (Properties.Settings.Default.PanelPowiadomieniaOdswiez == 0)
                {
                    timerPowiadomienia.Stop();
                }
                else
                {
                    timerPowiadomienia.Interval = 1000 * Properties.Settings.Default.PanelPowiadomieniaOdswiez;
                    timerPowiadomienia.Start();
                }
                
            }
            
        }
        



    }


 }
