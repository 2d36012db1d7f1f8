/*
 * Checks this workstation's licence against values stored in SQL Server settings rows and locks
 * the user interface when a check fails. licencjaSprawdzenie reads the company tax number (NIP)
 * and the stored licence, station and subscription values. It derives the expected numbers from
 * the NIP, the partner system and the module, then sets the shared fields demo, demoKoniec,
 * abonamentKoniec and iloscstanowisk. dodaj_usera then records this session in zenvodor_wyp_zst
 * and compares the number of distinct computers against iloscstanowisk. Both methods handle a
 * failed check the same way: they disable the module's main panel and its ribbon panels, chosen by
 * module name.
 */
using System;
using System.Net.Mail;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using Global = Program.Properties.Settings;

namespace Program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Registers the current session and computer for a module and purpose, then checks that
        /// the number of distinct computers using the selected module stays within the licensed
        /// station count in iloscstanowisk. licencjaSprawdzenie sets that count from the station
        /// key. Any exception outside the inner try blocks stops timer1 and leaves the UI as it
        /// was.
        /// </summary>
        void dodaj_usera(string program,string przeznaczenie)
        {
            // When the licence checks are switched off, the method does nothing: no session row is
            // written and no station limit is applied.
            if (nieWykonujLicencja) { return;}

            try
            {
                SqlConnection polacz;
                String testy;
                SqlCommand wykonaj;
                // Creates the session table the first time. If the table already exists, CREATE
                // TABLE throws and the empty catch swallows the error, so every later call skips
                // straight to the insert.
                try
                {
                    polacz = new SqlConnection(ZrobTestConnString());
                    testy = " create table zenvodor_wyp_zst (st_id varchar (1111),st_komp varchar (1111),st_program varchar (1111),st_przeznaczenie varchar (1111)) ";
                    wykonaj = new SqlCommand(testy, polacz);
                    polacz.Open();
                    wykonaj.ExecuteNonQuery();
                    polacz.Close();
                }
                catch
                {

                }

                // Runs two statements in one batch. The first inserts this session's row. The
                // second copies the station count into us_wartosc4 of the settings row whose
                // description starts with "abonament" and contains the module name.
                SqlConnection polaczzapisz = new SqlConnection(ZrobTestConnString());
                String zapisz = " insert into zenvodor_wyp_zst (st_id,st_komp,st_program,st_przeznaczenie)values (@id,@komp,@program,@przeznaczenie) ";
                // The LIKE patterns are built on the server from the parameters. For program
                // "Optyk", the description pattern becomes 'abonament%Optyk%', and the purpose
                // matches anywhere in us_przeznaczenie.
                zapisz = zapisz+" update zenvodor_wyp_ustawienia set us_wartosc4=@stanowiska where us_przeznaczenie like '%' + @przeznaczenie + '%' and us_1opis like 'abonament%' + @program + '%'";
                SqlCommand wykonajZapisz = new SqlCommand(zapisz, polaczzapisz);
                wykonajZapisz.Parameters.AddWithValue("@id", idsesji.ToString());
                wykonajZapisz.Parameters.AddWithValue("@komp", nazwakomputera.ToString());
                wykonajZapisz.Parameters.AddWithValue("@program", program ?? "");
                wykonajZapisz.Parameters.AddWithValue("@przeznaczenie", przeznaczenie ?? "");
                wykonajZapisz.Parameters.AddWithValue("@stanowiska", iloscstanowisk.ToString());
                polaczzapisz.Open();
                wykonajZapisz.ExecuteNonQuery();
                // The session counter goes up once per successful registration. This happens only
                // after the insert has run without throwing.
                try
                {
                    czasPracy++;
                }
                catch { }

                // GROUP BY on the computer, module and purpose columns collapses repeated sessions
                // from the same computer, so the row count equals the number of distinct
                // computers. This query filters on the saved selected module and purpose from
                // settings, not on the method's arguments.
                SqlDataAdapter wypisz = new SqlDataAdapter("select st_komp, st_program,st_przeznaczenie " 
                    + "FROM [zenvodor_wyp_zst] where st_program=@program and st_przeznaczenie = @przeznaczenie group by   st_komp, st_program, st_przeznaczenie", polaczzapisz);
                wypisz.SelectCommand.Parameters.AddWithValue("@program", Global.Default.programWybrany ?? "");
                wypisz.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Global.Default.programWybranyPrzeznaczenie ?? "");
                DataTable tabela = new DataTable();
                wypisz.Fill(tabela);
                polaczzapisz.Close();
                try
                {
                    // The check is strictly greater than the limit. With 3 licensed stations, a
                    // fourth distinct computer triggers the lock, and the third does not.
                    if (tabela.Rows.Count > iloscstanowisk)
                    {
                        
                            // In Demo mode the station limit is not applied here. Demo limits come
                            // from the document count and the 30-day window in
                            // licencjaSprawdzenie.
                            if (!Global.Default.Demo)
                            {
                                ToolTip tip20 = new ToolTip();
                                tip20.ToolTipTitle = "Licencja stanowiska";
                                tip20.ToolTipIcon = ToolTipIcon.Info;
                                tip20.Show("\r\nPrzekroczono ilość stanowisk, zamknij inne stanowiska.\r\n\r\n ",
                                   this.ribbon1, 0, 0, 5000);
                                // demoKoniec marks the session as blocked. licencjaSprawdzenie
                                // resets it to false at its start.
                                demoKoniec = true;

                                // Each module name disables its own main panel and ribbon panels.
                                // A module name not listed here gets the tooltip and the flag, but
                                // no panels are disabled.
                                if (Global.Default.programWybrany == "Wypożyczalnia")
                                {
                                    panelRezerwacje.Enabled = false;
                                    ribbonPanel4.Enabled = false;
                                    ribbonPanel2.Enabled = false;
                                    Operacje.Enabled = false;
                                    widoki.Enabled = false;
                                }
                                else if (Global.Default.programWybrany == "SerwisGT")
                                {
                                    panelSerwis.Enabled = false;
                                    ribbonPanel6.Enabled = false;
                                    ribbonPanel7.Enabled = false;
                                    ribbonPanel8.Enabled = false;
                                }
                                else if (Global.Default.programWybrany == "Sprzedaż")
                                {
                                    panelSprzedaz.Enabled = false;
                                    ribbonPanel9.Enabled = false;
                                    ribbonPanel11.Enabled = false;
                                    ribbonPanel14.Enabled = false;
                                    ribbonPanel12.Enabled = false;
                                    ribbonPanel13.Enabled = false;
                                    ribbonPanel10.Enabled = false;
                                }
                                else if (Global.Default.programWybrany == "Optyk")
                                {
                                    panelOptyk.Enabled = false;

                                    ribbonPanel16.Enabled = false;
                                    ribbonPanel17.Enabled = false;
                                    ribbonPanel18.Enabled = false;


                                }
                                else if (Global.Default.programWybrany == "TimeZENVODOR")
                                {
                                    panelTimeZENVODOR.Enabled = false;

                                    ribbonPanel20.Enabled = false;
                                    ribbonPanel21.Enabled = false;
                                    ribbonPanel22.Enabled = false;


                                }
                                else if (Global.Default.programWybrany == "RestoZENVODOR")
                                {
                                    panelRestoZENVODOR.Enabled = false;

                                    ribbonPanel23.Enabled = false;
                                    ribbonPanel24.Enabled = false;
                                    ribbonPanel25.Enabled = false;
                                    ribbonPanel27.Enabled = false;


                                }
                                else if (Global.Default.programWybrany == "Produkcja")
                                {
                                    // Produkcja disables panelOptyk, the same panel the Optyk
                                    // branch uses, along with ribbonPanel1, 28 and 29.
                                    panelOptyk.Enabled = false;
                                    ribbonPanel1.Enabled = false;
                                    ribbonPanel28.Enabled = false;
                                    ribbonPanel29.Enabled = false;
                                }
                                else if (Global.Default.programWybrany == "Menadżer")
                                {
                                    panelMenadzer.Enabled = false;

                                    ribbonPanel30.Enabled = false;
                                    ribbonPanel31.Enabled = false;

                                }
                            }
                        
                    }
                }
                catch { }
            }
            catch (Exception)
            {
                // A failure anywhere outside the inner try blocks lands here, for example a failed
                // connection or insert. The handler stops timer1 and shows nothing to the user.
                timer1.Stop();
            }

        }
        
        /// <summary>
        /// Validates the licence for one module and purpose against the partner system chosen in
        /// cbWspolpraca. It reads the NIP and the stored licence, station, subscription and
        /// Standard values, then checks the licence key. On a mismatch it applies the demo limits
        /// (document count and a 30-day window). On a match it checks the update subscription
        /// against the program's version date. It also builds the window title, which carries the
        /// module, purpose, user, DEMO date, edition and version.
        /// </summary>
        void licencjaSprawdzenie(string licWspolpraca, string licProgram, string licPrzeznaczenie)
        {
            // The flag is cleared first so that a previous blocked state does not survive a new
            // check. Each failing branch below sets it again.
            demoKoniec = false;
            String kolumnazLicencja;
            String kolumnaabonamentyStanowiska;
            String kolumnazAbonament;
            String kolumnaStandard;
            String wspolpracaSelect;
            String lic;
            String sta;
            String abo;
            String sta2;
            
            // The placeholder word "Program" in the template is replaced with "module/purpose ",
            // and the user's name is appended after a dash.
            this.Text = "Program - www.vendor.example";
            this.Text = this.Text.Replace("Program", licProgram + "/" + licPrzeznaczenie + " ");
            this.Text = this.Text + " - " + Global.Default.programUzytkownikNazwiskoImie;
            
            SqlConnection polacz;
            try
            {
                polacz = new SqlConnection(ZrobTestConnString());
                polacz.Open();

 
                // Each fragment is a scalar subquery that pulls one settings value into the same
                // row as the NIP. The settings row is found by a description prefix plus the
                // module name. A single query therefore returns NIP, licence, stations,
                // subscription and Standard, in that order.
                kolumnazLicencja = ",(select us_wartosc1 from zenvodor_wyp_ustawienia where us_przeznaczenie like '%' + @przeznaczenie + '%' and us_1opis like 'licencja%' + @program + '%') Licencja";
               kolumnaabonamentyStanowiska=",(select us_wartosc1 from zenvodor_wyp_ustawienia where us_przeznaczenie like '%' + @przeznaczenie + '%' and us_1opis like 'stanowiska%' + @program + '%') Stanowiska";
                // This subquery reuses the alias Stanowiska. The results are read by column
                // position, not by name, so the duplicate alias does not affect which value lands
                // in abo.
                kolumnazAbonament=",(select us_wartosc1 from zenvodor_wyp_ustawienia where us_przeznaczenie like '%' + @przeznaczenie + '%' and us_1opis like 'abonament%' + @program + '%') Stanowiska";
                kolumnaStandard=",(select us_wartosc1 from zenvodor_wyp_ustawienia where us_przeznaczenie like '%' + @przeznaczenie + '%' and us_1opis like @program + '%Wersja Standard%') Standard";
                wspolpracaSelect = "";
                // The partner system decides two things: the table that holds the company NIP, and
                // the base of nrProgramu (1000 to 5000). The base feeds every derived key below.
                // If the text matches no branch, wspolpracaSelect stays empty, the Fill throws,
                // and control goes to the connection-error handler at the end.
                if (cbWspolpraca.Text == "Tryb samodzielny ValraNex")
                {
                    nrProgramu = 1000;
                    wspolpracaSelect ="select kh_nip "+kolumnazLicencja+ kolumnaabonamentyStanowiska+ kolumnazAbonament+ kolumnaStandard+" from zenvodor_wyp__kontrahenci where kh_id =0";
                    // In standalone mode a configured partner warehouse replaces the base. The
                    // settings are checked in order: WF-MAG subject (4000), then Optima (5000),
                    // then enova with a non-empty database name (6000). The first one that is
                    // greater than -1 wins.
                    if (Global.Default.wfmagPodmiot > -1) { nrProgramu = 4000; } 
                    else if (Global.Default.optimaMagazynId > -1) { nrProgramu = 5000; } 
                    else if (Global.Default.enovaMagazynId > -1  && Global.Default.enovaBaza != "") { nrProgramu = 6000; }
                }
                else if (cbWspolpraca.Text == "Subiekt GT lub Rewizor GT")
                {
                    nrProgramu = 2000;
                    wspolpracaSelect = "select adr_NIP " + kolumnazLicencja + kolumnaabonamentyStanowiska + kolumnazAbonament + kolumnaStandard + " from adr__Ewid where adr_TypAdresu =8";
                }
                else if (cbWspolpraca.Text == "Subiekt NEXO lub Rewizor NEXO")
                {
                    nrProgramu = 3000;
                    wspolpracaSelect = "SELECT [NIP]" + kolumnazLicencja + kolumnaabonamentyStanowiska + kolumnazAbonament + kolumnaStandard + " from [ModelDanychContainer].[Podmioty] adr__Ewid where __MdmDiscriminator__='PodmiotMojaFirma'";
                }
                else if (cbWspolpraca.Text == "WF-MAG")
                {
                    nrProgramu = 4000;
                    // The company id is concatenated into the SQL text from an application
                    // setting. The Optima branch reads the same WfMagFirma setting.
                    wspolpracaSelect = "SELECT [NIP]" + kolumnazLicencja + kolumnaabonamentyStanowiska + kolumnazAbonament + kolumnaStandard + "  FROM FIRMA where [ID_FIRMY]=" + AppSettingManager.GetApplicationSettingActual("WfMagFirma");
                }
                else if (cbWspolpraca.Text == "Optima")
                {
                    nrProgramu = 5000;
                    wspolpracaSelect = "SELECT [NIP]" + kolumnazLicencja + kolumnaabonamentyStanowiska + kolumnazAbonament + kolumnaStandard + "  FROM FIRMA where [ID_FIRMY]=" + AppSettingManager.GetApplicationSettingActual("WfMagFirma");
                }


                // The module adds a fixed offset to the base. For example, standalone mode with no
                // partner warehouse and module Sprzedaż gives 1000 + 913 = 1913. An unknown module
                // name leaves the base unchanged.
                if (licProgram == "Wypożyczalnia") { nrProgramu = nrProgramu + 911; }
                else if (licProgram == "SerwisGT") { nrProgramu = nrProgramu + 912; }
                else if (licProgram == "Sprzedaż") { nrProgramu = nrProgramu + 913; }
                else if (licProgram == "Optyk") { nrProgramu = nrProgramu + 914; }
                else if (licProgram == "TimeZENVODOR") { nrProgramu = nrProgramu + 915; }
                else if (licProgram == "RestoZENVODOR") { nrProgramu = nrProgramu + 916; }
                else if (licProgram == "Produkcja") { nrProgramu = nrProgramu + 917; }
                else if (licProgram == "Menadżer") { nrProgramu = nrProgramu + 918; }

                // The first row of the result is read below. If the query returns no rows, Rows[0]
                // throws and the whole check falls into the connection-error handler.
                SqlDataAdapter wypisz2 = new SqlDataAdapter(wspolpracaSelect, polacz);
                wypisz2.SelectCommand.Parameters.AddWithValue("@przeznaczenie", licPrzeznaczenie ?? "");
                wypisz2.SelectCommand.Parameters.AddWithValue("@program", licProgram ?? "");
                DataSet dane = new DataSet();
                wypisz2.Fill(dane, "adr__Ewid");

                // The columns are read by position: 0 is the NIP, 1 the licence key, 2 the station
                // key, 3 the subscription, and 4 the Standard flag. A NULL value becomes an empty
                // string through ToString.
                nipZbazyPodmiotu = dane.Tables["adr__Ewid"].Rows[0][0].ToString();
                lic = dane.Tables["adr__Ewid"].Rows[0][1].ToString();
                sta = dane.Tables["adr__Ewid"].Rows[0][2].ToString();
                abo = dane.Tables["adr__Ewid"].Rows[0][3].ToString();
                sta2 = dane.Tables["adr__Ewid"].Rows[0][4].ToString();
                // Only "n" or "N" selects the PRO edition. Any other value, including an empty or
                // missing setting, counts as Standard.
                if (sta2 == "n" || sta2 == "N") { Global.Default.programStandard = false; } else { Global.Default.programStandard = true; }

                // Hyphens are stripped, so "123-456-78-90" becomes "1234567890". A value that is
                // empty, all zeros or not exactly 10 characters long is replaced by the fixed
                // fallback NIP.
                nipZbazyPodmiotu = nipZbazyPodmiotu.Replace("-", "");
                if (nipZbazyPodmiotu == "0000000000"  || nipZbazyPodmiotu=="" || nipZbazyPodmiotu.Length != 10)
                {
                    nipZbazyPodmiotu = "9991478523";
                }
                // The conversion result is discarded. The call only tests that the 10 characters
                // are digits; letters or spaces switch the NIP to the same fallback.
                try
                {
                    Convert.ToInt64(nipZbazyPodmiotu);
                }
                catch
                {
                    nipZbazyPodmiotu = "9991478523";
                }
                LbNIP.Text = "NIP Podmiotu: " + nipZbazyPodmiotu;

                // The normalised NIP is saved to settings. The subscription check later reads it
                // from there, not from the local variable.
                Global.Default.SubiektNIP = nipZbazyPodmiotu;

                // The auxiliary constant depends on the purpose (default, Urządzenia or
                // Samochody), and Standard edition adds 369852 to it. It takes part in both the
                // licence formula and the station formula.
                Int64 nrPomocniczyZeSrodkaNIP = 123456789; if (licPrzeznaczenie == "Urządzenia") { nrPomocniczyZeSrodkaNIP = 456123789; } else if (licPrzeznaczenie == "Samochody") { nrPomocniczyZeSrodkaNIP = 789123456; }
                if (Global.Default.programStandard) { nrPomocniczyZeSrodkaNIP = nrPomocniczyZeSrodkaNIP + 369852; }

                // The expected licence key is NIP × nrProgramu − auxiliary constant. It is
                // compared as text with the stored licence value.
                nipZbazyPodmiotuLiczba = Convert.ToInt64(nipZbazyPodmiotu) * nrProgramu - nrPomocniczyZeSrodkaNIP;

                // The station count defaults to one. It stays at 1 when the station key is empty,
                // not numeric, or matches none of the candidates.
                iloscstanowisk = 1;
                try
                {

                    // This loop searches for the station count i (1 to 69) whose candidate equals
                    // the stored key. Each candidate is (NIP + auxiliary + nrProgramu) × (i + ii),
                    // and ii grows as 25 × (i+1)!. So the multipliers are 26 for i=1 (ii then
                    // becomes 50), 52 for i=2 (ii becomes 150), and 153 for i=3 (ii becomes 600).
                    // The first match sets the count.
                    Int64 ii = 25;
                    for (int i = 1; i < 70; i++)
                    {
                        Int64 liczbaSprawdz = (Convert.ToInt64(nipZbazyPodmiotu) + nrPomocniczyZeSrodkaNIP + nrProgramu) * (i + ii);
                        ii = ii * i + ii;
                        if (liczbaSprawdz == Convert.ToInt64(sta))
                        {
                            iloscstanowisk = i;
                            break;
                        }
                    }
                }
                catch { iloscstanowisk = 1; }
                iloscstanowisk_label.Text = iloscstanowisk.ToString();

                String sql2;
                // A licence key that does not match puts the module into demo mode, with both a
                // document limit and a 30-day limit.
                if (nipZbazyPodmiotuLiczba.ToString() != lic)
                {
                    // In demo mode the subscription date setting is overwritten with 22000101 and
                    // saved, and the subscription value read earlier is cleared.
                    Global.Default.programAbonamentData = 22000101;
                    Global.Default.Save();
                    abo = "";
                    demo = "tak";
                    this.Text = this.Text + " - DEMO";

                    sql2 = "";
                    // Each module counts its own kind of records toward the demo limit. Some
                    // queries filter by purpose and some count the whole table. A module name not
                    // listed leaves sql2 empty, which makes the Fill throw into the outer handler.
                    if (licProgram == "Wypożyczalnia")
                    {
                        sql2 = "select * from zenvodor_wyp__rezerwacje where rez_przeznaczenie = @przeznaczenie";
                    }
                    else if (licProgram == "SerwisGT")
                    {
                        sql2 = "select * from zenvodor_wyp_SerZlecenia where zl_przeznaczenie = @przeznaczenie";
                    }
                    else if (licProgram == "Optyk")
                    {
                        sql2 = "select * from zenvodor_wyp_SerZlecenia where zl_przeznaczenie = @przeznaczenie";
                    }
                    else if (licProgram == "Produkcja")
                    {
                        sql2 = "select * from zenvodor_wyp_SerZlecenia where zl_przeznaczenie = @przeznaczenie";
                    }
                    else if (licProgram == "Sprzedaż")
                    {              
                        sql2 = "select * from zenvodor_wyp_dokumenty ";
                    }
                    else if (licProgram == "TimeZENVODOR")
                    {
                        sql2 = "select * from zenvodor_wyp_SerKalendarz ";
                    }
                    else if (licProgram == "RestoZENVODOR")
                    {
                        sql2 = "select * from zenvodor_wyp_dokumenty where dok_stolik > 1 ";
                    }
                    else if (licProgram == "Menadżer")
                    {
                        sql2 = "select * from zenvodor_wyp_MenStale ";
                    }
                    SqlDataAdapter wypisz = new SqlDataAdapter(sql2, polacz);
                    wypisz.SelectCommand.Parameters.AddWithValue("@przeznaczenie", licPrzeznaczenie ?? "");
                    DataSet dane2 = new DataSet();
                    wypisz.Fill(dane2);
                    // The demo document limit is 15 by default. It rises to 50 or 200 for
                    // particular values of the document-issuing place setting, and to 2000 when
                    // connected to the online server's demo database.
                    int ileDemo = 15;
                    if (Global.Default.SubiektMiejsceWystawianiaDokumentow == "50") { ileDemo = 50; }
                    if (Global.Default.SubiektMiejsceWystawianiaDokumentow == "prilaria") { ileDemo = 200; }
                    if (Global.Default.connectString.Contains(Global.Default.sqlSerwerOnline) && textbaza.Text == "_zenvodor_ValraNexdemo") { ileDemo = 2000; }
                    // When the record count exceeds the limit, the user gets a message, demoKoniec
                    // is set, and the module's panels are disabled. The panel sets are the same as
                    // in dodaj_usera.
                    if (dane2.Tables[0].Rows.Count > ileDemo)
                    {

                        MessageBox.Show("Przekroczono ilość Dokumentów.\r\nPracujesz w trybie DEMO\r\nZapraszamy na www.vendor.example lub tel.: 555 010 010\r\n\r\nlub wypełnij licencje w zakładce: Ustawienia > Ustawienia programu> " + licProgram + " licencja oraz " + licProgram + " stanowiska\r\nLicencje wpisane są na FV lub potwierdzeniu wydania licencji.");
                        demoKoniec = true;

                        if (licProgram == "Wypożyczalnia")
                        {
                            panelRezerwacje.Enabled = false;
                            ribbonPanel4.Enabled = false;
                            ribbonPanel2.Enabled = false;
                            Operacje.Enabled = false;
                            widoki.Enabled = false;
                        }
                        else if (licProgram == "SerwisGT")
                        {
                            panelSerwis.Enabled = false;
                            ribbonPanel6.Enabled = false;
                            ribbonPanel7.Enabled = false;
                            ribbonPanel8.Enabled = false;
                        }
                        else if (licProgram == "Sprzedaż")
                        {
                            panelSprzedaz.Enabled = false;
                            ribbonPanel9.Enabled = false;
                            ribbonPanel11.Enabled = false;
                            ribbonPanel14.Enabled = false;
                            ribbonPanel12.Enabled = false;
                            ribbonPanel13.Enabled = false;
                            ribbonPanel10.Enabled = false;
                        }
                        else if (licProgram == "Optyk")
                        {
                            panelOptyk.Enabled = false;

                            ribbonPanel16.Enabled = false;
                            ribbonPanel17.Enabled = false;
                            ribbonPanel18.Enabled = false;


                        }
                        else if (licProgram == "TimeZENVODOR")
                        {
                            panelTimeZENVODOR.Enabled = false;

                            ribbonPanel20.Enabled = false;
                            ribbonPanel21.Enabled = false;
                            ribbonPanel22.Enabled = false;


                        }
                        else if (licProgram == "RestoZENVODOR")
                        {
                            panelRestoZENVODOR.Enabled = false;

                            ribbonPanel23.Enabled = false;
                            ribbonPanel24.Enabled = false;
                            ribbonPanel25.Enabled = false;
                            ribbonPanel27.Enabled = false;


                        }
                        else if (licProgram == "Produkcja")
                        {
                            panelOptyk.Enabled = false;
                            ribbonPanel1.Enabled = false;

                            ribbonPanel28.Enabled = false;
                            ribbonPanel29.Enabled = false;
                        }
                        else if (licProgram == "Menadżer")
                        {
                            panelMenadzer.Enabled = false;
                            ribbonPanel30.Enabled = false;
                            ribbonPanel31.Enabled = false;
                        }
                        // An end-of-demo e-mail is sent only when internet access is enabled in
                        // settings. It carries the partner system and the selected module and
                        // purpose.
                        if (Global.Default.programDostepDoInternetu)
                        {
                            wyslijemail("Koniec DEMO: ", cbWspolpraca.Text, Global.Default.programWybrany, Global.Default.programWybranyPrzeznaczenie);
                        }
                    }

                    try
                    {
                        // The trial window is measured from the creation date of the
                        // zenvodor_wyp_opis table. A row comes back only while that date is from 0
                        // to 30 days in the past. Column "do" is the end date, create_date + 30,
                        // formatted yyyy-mm-dd.
                        sql2 = " select datediff(DAY, create_date, GETDATE()) od, name, type_desc, CONVERT(VARCHAR(10), create_date+30, 120) AS do, GETDATE() dzis, modify_date from sys.objects where type_desc in ( 'user_table', 'system_table') and name ='zenvodor_wyp_opis' and create_date+30 >= GETDATE() and datediff(DAY, create_date, GETDATE())>=0 ";
                        SqlDataAdapter wypisz3 = new SqlDataAdapter(sql2, polacz);
                        DataTable tabela = new DataTable();
                        wypisz3.Fill(tabela);

                        // The title gets the trial end date. With no row, Rows[0] throws, and the
                        // catch appends abo instead, which was cleared to an empty string above.
                        try
                        {
                            abo = tabela.Rows[0]["do"].ToString();
                            this.Text = this.Text + " " + abo.ToString();
                        }
                        catch
                        {
                            this.Text = this.Text + " " + abo.ToString();
                        }

                        // No row means the 30-day window has passed or the table is missing. The
                        // module is then locked in the same way as for the document limit, and any
                        // failure in this block is swallowed.
                        if (tabela.Rows.Count == 0)
                        {
                            MessageBox.Show("Zakończył się czas pracy w wersji DEMO zapraszamy do zakupu.\r\nPrzekroczono 30 dni testów.\r\nPracujesz w trybie DEMO\r\nZapraszamy na www.vendor.example lub tel.: 555 010 010\r\n\r\nlub wypełnij licencje w zakładce: Ustawienia > Ustawienia programu> " + licProgram + " licencja oraz " + licProgram + " stanowiska\r\nLicencje wpisane są na FV lub potwierdzeniu wydania licencji.");
                            demoKoniec = true;

                            if (licProgram == "Wypożyczalnia")
                            {
                                panelRezerwacje.Enabled = false;
                                ribbonPanel4.Enabled = false;
                                ribbonPanel2.Enabled = false;
                                Operacje.Enabled = false;
                                widoki.Enabled = false;
                            }
                            else if (licProgram == "SerwisGT")
                            {
                                panelSerwis.Enabled = false;
                                ribbonPanel6.Enabled = false;
                                ribbonPanel7.Enabled = false;
                                ribbonPanel8.Enabled = false;
                            }
                            else if (licProgram == "Sprzedaż")
                            {
                                panelSprzedaz.Enabled = false;
                                ribbonPanel9.Enabled = false;
                                ribbonPanel11.Enabled = false;
                                ribbonPanel14.Enabled = false;
                                ribbonPanel12.Enabled = false;
                                ribbonPanel13.Enabled = false;
                                ribbonPanel10.Enabled = false;
                            }
                            else if (licProgram == "Optyk")
                            {
                                panelOptyk.Enabled = false;

                                ribbonPanel16.Enabled = false;
                                ribbonPanel17.Enabled = false;
                                ribbonPanel18.Enabled = false;


                            }
                            else if (licProgram == "TimeZENVODOR")
                            {
                                panelTimeZENVODOR.Enabled = false;

                                ribbonPanel20.Enabled = false;
                                ribbonPanel21.Enabled = false;
                                ribbonPanel22.Enabled = false;


                            }
                            else if (licProgram == "RestoZENVODOR")
                            {
                                panelRestoZENVODOR.Enabled = false;

                                ribbonPanel23.Enabled = false;
                                ribbonPanel24.Enabled = false;
                                ribbonPanel25.Enabled = false;
                                ribbonPanel27.Enabled = false;


                            }
                            else if (licProgram == "Produkcja")
                            {
                                panelOptyk.Enabled = false;
                                ribbonPanel1.Enabled = false;

                                ribbonPanel28.Enabled = false;
                                ribbonPanel29.Enabled = false;
                            }
                            else if (licProgram == "Menadżer")
                            {
                                panelMenadzer.Enabled = false;
                                ribbonPanel30.Enabled = false;
                                ribbonPanel31.Enabled = false;
                            }
                            if (Global.Default.programDostepDoInternetu)
                            {
                                wyslijemail("Koniec DEMO: ", cbWspolpraca.Text, Global.Default.programWybrany, Global.Default.programWybranyPrzeznaczenie);
                            }
                        }
                    }
                    catch { }

                }
                else
                {
                    // The licence key matched. What remains is to check that the update
                    // subscription covers this program version.
                    demo = "nie";



                    //*****sprzawdzenie czy mamy abonament
                    abonamentKoniec = false;
                    try
                    {
                        // abonament_internet runs before the stored subscription is read. The
                        // value compared below is whatever is in the settings row after that call.
                        abonament_internet(licWspolpraca, licProgram, licPrzeznaczenie);

                        // The subscription is read from the same settings row that dodaj_usera
                        // updates with the station count. If the row is missing, Rows[0] throws,
                        // and the error is shown as a subscription error.
                        sql2 = "select us_wartosc1 from zenvodor_wyp_ustawienia where us_przeznaczenie like '%' + @przeznaczenie + '%' and us_1opis like 'abonament%' + @program + '%'";
                        wypisz2 = new SqlDataAdapter(sql2, polacz);
                        wypisz2.SelectCommand.Parameters.AddWithValue("@przeznaczenie", licPrzeznaczenie ?? "");
                        wypisz2.SelectCommand.Parameters.AddWithValue("@program", licProgram ?? "");
                        DataSet dane2 = new DataSet();
                        wypisz2.Fill(dane2, "adr__Ewid");
                        abo = dane2.Tables["adr__Ewid"].Rows[0][0].ToString();

                        // Every digit 0 in the saved NIP becomes 2, so "1204560789" becomes
                        // "1224562789". The last two digits of this string are used below.
                        String p2 = Global.Default.SubiektNIP.Replace("0", "2");
                        // Expected subscription = p2 × nrProgramu − (stations + last two digits of
                        // p2) × programVersjaData. Tying the value to the version date means a new
                        // version date needs a new subscription value. Substring(8, 2) relies on
                        // the NIP having been normalised to 10 characters.
                        Int64 w2 = Convert.ToInt64(p2.ToString()) * nrProgramu - (Convert.ToInt64(iloscstanowisk) + Convert.ToInt16(p2.Substring(8, 2))) * Global.Default.programVersjaData;
                        // A mismatch sets both demoKoniec and abonamentKoniec and disables the
                        // module's panels. The licence itself is still valid, so demo stays "nie".
                        if (w2.ToString() != abo)
                        {
                            MessageBox.Show("Brak abonamentu na aktualizacje, nie masz uprawnień do tej wersji programu \r\n\r\nZapraszamy na www.vendor.example");
                            demoKoniec = true;
                            abonamentKoniec = true;

                            if (licProgram == "Wypożyczalnia")
                            {
                                panelRezerwacje.Enabled = false;
                                ribbonPanel4.Enabled = false;
                                ribbonPanel2.Enabled = false;
                                Operacje.Enabled = false;
                                widoki.Enabled = false;
                            }
                            else if (licProgram == "SerwisGT")
                            {
                                panelSerwis.Enabled = false;
                                ribbonPanel6.Enabled = false;
                                ribbonPanel7.Enabled = false;
                                ribbonPanel8.Enabled = false;
                            }
                            else if (licProgram == "Sprzedaż")
                            {
                                panelSprzedaz.Enabled = false;
                                ribbonPanel9.Enabled = false;
                                ribbonPanel11.Enabled = false;
                                ribbonPanel14.Enabled = false;
                                ribbonPanel12.Enabled = false;
                                ribbonPanel13.Enabled = false;
                                ribbonPanel10.Enabled = false;
                            }
                            else if (licProgram == "Optyk")
                            {
                                panelOptyk.Enabled = false;

                                ribbonPanel16.Enabled = false;
                                ribbonPanel17.Enabled = false;
                                ribbonPanel18.Enabled = false;


                            }
                            else if (licProgram == "TimeZENVODOR")
                            {
                                panelTimeZENVODOR.Enabled = false;

                                ribbonPanel20.Enabled = false;
                                ribbonPanel21.Enabled = false;
                                ribbonPanel22.Enabled = false;


                            }
                            else if (licProgram == "RestoZENVODOR")
                            {
                                panelRestoZENVODOR.Enabled = false;

                                ribbonPanel23.Enabled = false;
                                ribbonPanel24.Enabled = false;
                                ribbonPanel25.Enabled = false;
                                ribbonPanel27.Enabled = false;


                            }
                            else if (licProgram == "Produkcja")
                            {
                                panelOptyk.Enabled = false;
                                ribbonPanel1.Enabled = false;

                                ribbonPanel28.Enabled = false;
                                ribbonPanel29.Enabled = false;
                            }
                            else if (licProgram == "Menadżer")
                            {
                                panelMenadzer.Enabled = false;
                                ribbonPanel30.Enabled = false;
                                ribbonPanel31.Enabled = false;
                            }
                        }
                    }
                    catch (Exception exabo) { MessageBox.Show("Błąd abonamentu: " + exabo.Message); }
                }

                // The working connection string is saved to settings. This line is reached only
                // when every step above completed without an unhandled exception.
                Global.Default.connectString = ZrobTestConnString();


                polacz.Close();
            }
            catch (Exception exPolaczenie)
            {
                // Any exception that escapes the steps above is reported as a SQL connection
                // problem and opens the SQL settings. That includes a missing company row or an
                // unknown partner system, not only a real connection failure. polaczono is set to
                // false in this case.
                polaczono = false;
                MessageBox.Show("Błąd połączenia z serwerem SQL:\r\nWypełnij poprawnie zakładkę ustawienia\\Podstawowe SQL\r\n\r\n" + exPolaczenie.Message);
                btUstawieniaSQL_Click(null, null);
            }
            // The edition suffix runs whether or not the check succeeded. If the connection
            // failed, it uses the Standard flag left over from an earlier run.
            if (Global.Default.programStandard) { this.Text = this.Text + " /Standard"; } else { this.Text = this.Text + " /PRO"; }
            // The version number is split by character position: 2 digits, then 3, then the rest.
            // For example, "2105123" becomes "21.051.23", followed by the version date. The
            // version needs at least 5 characters, or Remove throws here, outside any try.
            this.Text = this.Text + "- v" + Global.Default.programVersja.ToString().Remove(2) + "." + Global.Default.programVersja.ToString().Remove(0, 2).Remove(3) + "." + Global.Default.programVersja.ToString().Remove(0, 5) + " z dn." +Global.Default.programVersjaData ;
        }
       
    }
}
