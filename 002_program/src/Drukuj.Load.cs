/*
 * Loads the print window. On the first load it reads the default printer and the page margins. It
 * then picks a set of SQL queries by the print kind in rodzajWydruku and by the configured
 * back-end program, with the record id spliced into each query. The queries run in a fixed order
 * and fill the header, item, material, VAT and three extra grids; the extra grids are also
 * rendered into HTML table builders kept in fields. Footer and RODO texts come from numbered
 * settings rows. Finally the template combo box is filled, a template is chosen, and controls are
 * enabled by kind, settings and permission.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;



using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;


namespace Program
{
    public partial class Drukuj : Form
    {
        /// <summary>
        /// Does all its loading inline. Most data blocks sit in their own try with an empty catch,
        /// so a failing query leaves its grid unbound and loading goes on. The fill of the template
        /// combo box has no such guard.
        /// </summary>
        private void Drukuj_Load(object sender, EventArgs e)
        {

            // The flag is cleared before the reads. The printer name and the margins are therefore
            // read only on the first Load of this form instance, even when those reads fail.
            if (this.pierwszyOdczyt == true)
            {
                this.pierwszyOdczyt = false;
                try
                {
                    // Takes the printer name from a new PrinterSettings, which starts out on the
                    // default printer. A failure leaves drukarkaDomyslna unchanged.
                    this.drukarkaDomyslna = new PrinterSettings().PrinterName.ToString();
                }
                catch { ; }

                try
                {
                    // CreateSubKey opens the Internet Explorer PageSetup key under the current
                    // user and creates it when it is absent, so a missing key yields an empty key
                    // rather than an exception.
                    Microsoft.Win32.RegistryKey registrykey1 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Internet Explorer\\PageSetup");
                    try
                    {
                        // GetValue returns null for a missing value, so ToString throws and the
                        // catch keeps the field's earlier value. Each margin has its own try, so
                        // one missing value doesn't stop the others. The margins are kept as the
                        // strings stored in the registry.
                        this.drukarkaMarginesL = registrykey1.GetValue("margin_left").ToString();
                    }
                    catch { ; }

                    try
                    {
                        this.drukarkaMarginesP = registrykey1.GetValue("margin_right").ToString();
                    }
                    catch { ; }

                    try
                    {
                        this.drukarkaMarginesG = registrykey1.GetValue("margin_top").ToString();
                    }
                    catch { ; }
                    try
                    {
                        this.drukarkaMarginesD = registrykey1.GetValue("margin_bottom").ToString();
                    }
                    catch { ; }
                    
                    // Close is reached only when CreateSubKey succeeded. An exception from
                    // CreateSubKey goes straight to the outer catch and skips all four margins.
                    registrykey1.Close();

                }
                catch { ; }
            }


            // Only the exact string "True" in sqlLogowanie selects Windows authentication. Any
            // other value builds a SQL-login string with the stored user and password.
            if (AppSettingManager.GetApplicationSettingActual("sqlLogowanie") == "True")
            {
                // Each backslash in the server name is doubled before it goes into the string. The
                // result is stored only in connectWydruk; every query in this method runs on
                // polacz.
                this.connectWydruk = "Data Source=" + AppSettingManager.GetApplicationSettingActual("sqlSerwer").Replace(@"\", @"\\") + ";Initial Catalog=" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + ";Trusted_Connection=yes;Provider=SQLOLEDB; connection.ConnectionTimeout=15";
            }
            else
            {
                this.connectWydruk = "Data Source=" + AppSettingManager.GetApplicationSettingActual("sqlSerwer").Replace(@"\", @"\\") + ";Initial Catalog=" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + ";User ID=" + AppSettingManager.GetApplicationSettingActual("sqlUser") + ";Password=" + AppSettingManager.GetApplicationSettingActual("sqlPass") + ";Provider=SQLOLEDB; connection.ConnectionTimeout=15";
                // When the database name contains _zenvodor_, a fixed text is inserted in front of
                // the stored password in connectWydruk.
                if (AppSettingManager.GetApplicationSettingActual("sqlBaza").Contains("_zenvodor_"))
                {
                    this.connectWydruk = this.connectWydruk.Replace(";Password=", ";Password=xen");
                }
            }
            // In the free edition the whole load depends on the internet check. Without a
            // connection the user is told, and the window closes before any query runs, so no grid
            // is bound.
            if (Properties.Settings.Default.programFreeWersja == "free")
            {
                if (this.czyJestInternet() == false)
                {
                    MessageBox.Show("Wydruki w wersji FREE działają tylko przy dostępnym internecie.");
                    this.Close();
                    return;
                }
            }

            // Restores two checkbox states from user settings. Later steps may still clear or
            // disable chZapisujWzorzec by kind, mode or permission.
            this.chDrukarkaDomyslna.Checked = Properties.Settings.Default.oknoDrukujDrukarkaDomyslna;
            this.chZapisujWzorzec.Checked = Properties.Settings.Default.oknoDrukujZapisujWzorzecOstatni;
           
            this.Refresh();
            // The title combines the print kind and the record id. The Tabela branch uses
            // this.Text as the HTML page title, so the title has to be set before that branch
            // runs.
            this.Text = "Drukuj - " + this.rodzajWydruku + " " + this.id;

            // Query texts filled by the branch for the print kind. text1 feeds the header grid,
            // text2 the items, text3 the materials, pozycje0 to pozycje2 the three extra grids,
            // tabZHTML the work-time table, and tabVATHTML or tabPHTML the VAT grid. A text a
            // branch does not set stays empty and is still passed to its adapter later, inside a
            // try.
            string text1 = "";
            string text2 = "";
            string text3 = "";
            string pozycje0 = "";
            string pozycje1 = "";
            string pozycje2 = "";
            string tabPHTML = "";
            string tabZHTML = "";
            string tabVATHTML = "";


            // naglowek 
            if (this.rodzajWydruku == "Rezerwacja" || this.rodzajWydruku == "Umowa najmu" || this.rodzajWydruku == "Użyczenie - zastępcze")
            {
                // typKartoteki is set only by the rental, service-order and sales-document
                // branches. The other kinds leave it as it was, and at the end an empty value
                // disables btDoPlikow.
                this.typKartoteki = "rezWyp";

                // Default rental header: one row for the reservation with number id. Czas is a
                // unit label taken from rez_godziny (1 gives hours, 2 gives a month, anything else
                // gives days), and rez_limitSuma is the limit times the days. Miasto and Ulica are
                // built from the payer's adr__Ewid record. The inner join on the address drops the
                // row if the payer is blocked, has the excluded symbol or has no type-1 address.
                text1 = " select *, case when rez_godziny=1 then 'godz.' when rez_godziny=2 then 'm-c' else 'dn.' end Czas, rez_limit *rez_dni rez_limitSuma,adr_kod+' '+adr_Miejscowosc Miasto,adr_Ulica +' '+ adr_NrDomu + case when adr_NrLokalu <>'' then '/'+adr_NrLokalu else '' end Ulica from zenvodor_wyp__rezerwacje "
                            + " left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id left join kh__Kontrahent on kh_Id=rez_platnikid inner join adr__Ewid on adr_IdObiektu=kh_id and kh_zablokowany<>1 and adr_TypAdresu=1 and kh_symbol not like '********************' left join zenvodor_wyp_umowy on umo_idRez=rez_id "
                            + " where rez_nr=" + this.id;


                // For the NEXO back end the header text comes from a rich text box, and only " and
                // rez_nr=" plus the id is appended. That stored text therefore has to end inside a
                // WHERE clause.
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                {
                    text1 = this.rNaglowekRezerwacjaWczytajNEXO.Text + " and rez_nr=" + this.id;
                }
                // Stand-alone and WF-MAG modes read the customer from zenvodor_wyp__kontrahenci.
                // They alias the kh_ columns to adr_nip, adr_nazwa and adr_nazwapelna, so
                // templates see the same names as with the default query.
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex" || AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
                {
                    text1 = "select *, case when rez_godziny=1 then 'godz.' when rez_godziny=2 then 'm-c'  else 'dn.' end Czas, kh_nip adr_nip,kh_nazwa adr_nazwa,kh_nazwapelna adr_nazwapelna,rez_limit *rez_dni rez_limitSuma,kh_kod+' '+kh_miasto Miasto,kh_ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end Ulica from zenvodor_wyp__rezerwacje "
                            + " left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id left join zenvodor_wyp__kontrahenci on kh_Id=rez_platnikid left join zenvodor_wyp_umowy on umo_idRez=rez_id "
                            + " where rez_nr=" + this.id;
                }

                //tabela pozycji

                if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                {
                    // Extra grid 1 for rentals. It lists vehicle rows for the reservation and its
                    // child reservations (rez_idOjca), each with quantity 1, followed by the item
                    // rows. UNION ALL takes column names from the first select, so item names land
                    // in the vehicle-name column and the goods or service label lands in
                    // Marka/Model. Each part numbers its own rows, so Lp restarts at 1 for the
                    // items. Every {id} token becomes the record id.
                    pozycje0 = ("select ROW_NUMBER() OVER( ORDER BY rez_id ) AS Lp, poj_nrrej+case when poj_vin ='' then '' else '<br> Nr: '+poj_vin end [Nr rej./Nazwa]  ,poj_marka +' ' +poj_model [Marka/Model]\r\n,rez_dni Czas,1 Ilość\r\n "
                            + "from zenvodor_wyp__rezerwacje left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id "
                            + " where rez_idOjca={id}  or rez_id={id} --order by rez_id\r\n"
                            + " union all\r\n"
                            + " select ROW_NUMBER() OVER( ORDER BY rezp_lp ) AS Lp, rezp_Nazwa, case when rezp_rodzaj='T' then 'Towar' else 'Usługa' end, case when rezp_licz=1 then rezp_czas else null end, rezp_ilosc"
                            + " from zenvodor_wyp__rezerwacjePozycje where rezp_rezid={id}").Replace("{id}", this.id);
                }
                else
                {
                    // Same query as the Samochody variant. Only the header of the second column
                    // differs: Nazwa instead of Nr rej./Nazwa.
                    pozycje0 = ("select ROW_NUMBER() OVER( ORDER BY rez_id ) AS Lp, poj_nrrej+case when poj_vin ='' then '' else '<br> Nr: '+poj_vin end [Nazwa]  ,poj_marka +' ' +poj_model [Marka/Model]\r\n,rez_dni Czas,1 Ilość\r\n "
                            + "from zenvodor_wyp__rezerwacje left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id "
                            + " where rez_idOjca={id}  or rez_id={id} --order by rez_id\r\n"
                            + " union all\r\n"
                            + " select ROW_NUMBER() OVER( ORDER BY rezp_lp ) AS Lp, rezp_Nazwa, case when rezp_rodzaj='T' then 'Towar' else 'Usługa' end, case when rezp_licz=1 then rezp_czas else null end, rezp_ilosc"
                            + " from zenvodor_wyp__rezerwacjePozycje where rezp_rezid={id}").Replace("{id}", this.id);
                }

                //podsumowanie z naglowkiem

                if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                {
                    // Extra grid 2 adds prices. A vehicle row's gross price is rez_cenaBruttoPo
                    // when rez_nr > 0. Otherwise, only when rez_wyposazenieDolicz is 'osobno', it
                    // is the current hourly, monthly or daily price chosen by rez_godziny, and 0
                    // in all other cases. The value is price times rez_dni, so 100 for 3 days
                    // gives 300. Item rows use rezp_cenaBruttoPo × rezp_ilosc × rezp_czas, so 20 ×
                    // 2 × 5 = 200.
                    pozycje1 = ("select ROW_NUMBER() OVER( ORDER BY rez_id ) AS Lp, poj_nrrej+case when poj_vin ='' then '' else '<br> Nr: '+poj_vin end [Nr rej./Nazwa]  ,poj_marka +' ' +poj_model [Marka/Model]\r\n"
                            + "\r\n,case when rez_nr>0 then rez_cenaBruttoPo else case when rez_wyposazenieDolicz='osobno' then case when rez_godziny=1 then rez_cenaBruttoGodzinaNow when rez_godziny=2 then rez_cenaBruttoMiesiacNow else rez_cenaBruttoDzienNow end else 0 end end [Cena brutto] \r\n"
                            + ",rez_dni Czas,1 Ilość\r\n"
                            + ",case when rez_nr>0 then rez_cenaBruttoPo else case when rez_wyposazenieDolicz='osobno' then case when rez_godziny=1 then rez_cenaBruttoGodzinaNow when rez_godziny=2 then rez_cenaBruttoMiesiacNow else rez_cenaBruttoDzienNow end else 0 end end * rez_dni [Wartość brutto]\r\n"
                            + "\r\nfrom zenvodor_wyp__rezerwacje left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id "
                            + " where rez_idOjca={id}  or rez_id={id} \r\n"
                            + " union all select ROW_NUMBER() OVER( ORDER BY rezp_lp ) AS Lp, rezp_Nazwa, case when rezp_rodzaj='T' then 'Towar' else 'Usługa' end, rezp_cenaBruttoPo,case when rezp_licz=1 then rezp_czas else null end, rezp_ilosc,rezp_cenaBruttoPo* rezp_ilosc*rezp_czas"
                            + " from zenvodor_wyp__rezerwacjePozycje where rezp_rezid={id}").Replace("{id}", this.id);
                }
                else
                {
                    // Same as the Samochody variant apart from the header of the second column.
                    pozycje1 = ("select ROW_NUMBER() OVER( ORDER BY rez_id ) AS Lp, poj_nrrej+case when poj_vin ='' then '' else '<br> Nr: '+poj_vin end [Nazwa]  ,poj_marka +' ' +poj_model [Marka/Model]\r\n"
                            + "\r\n,case when rez_nr>0 then rez_cenaBruttoPo else case when rez_wyposazenieDolicz='osobno' then case when rez_godziny=1 then rez_cenaBruttoGodzinaNow when rez_godziny=2 then rez_cenaBruttoMiesiacNow else rez_cenaBruttoDzienNow end else 0 end end [Cena brutto] \r\n"
                            + ",rez_dni Czas,1 Ilość\r\n"
                            + ",case when rez_nr>0 then rez_cenaBruttoPo else case when rez_wyposazenieDolicz='osobno' then case when rez_godziny=1 then rez_cenaBruttoGodzinaNow when rez_godziny=2 then rez_cenaBruttoMiesiacNow else rez_cenaBruttoDzienNow end else 0 end end * rez_dni [Wartość brutto]\r\n"
                            + "\r\nfrom zenvodor_wyp__rezerwacje left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id "
                            + " where rez_idOjca={id}  or rez_id={id} \r\n"
                            + " union all select ROW_NUMBER() OVER( ORDER BY rezp_lp ) AS Lp, rezp_Nazwa, case when rezp_rodzaj='T' then 'Towar' else 'Usługa' end, rezp_cenaBruttoPo,case when rezp_licz=1 then rezp_czas else null end, rezp_ilosc,rezp_cenaBruttoPo* rezp_ilosc*rezp_czas"
                            + " from zenvodor_wyp__rezerwacjePozycje where rezp_rezid={id}").Replace("{id}", this.id);
                }

            }
            else if (this.rodzajWydruku == "Zlecenie serwisowe - serwis" || this.rodzajWydruku == "Zlecenie serwisowe - klient" || this.rodzajWydruku == "Zlecenie serwisowe - inspekcja" || this.rodzajWydruku == "Zlecenie serwisowe - specjalne 1" || this.rodzajWydruku == "Zlecenie serwisowe - specjalne 2" || this.rodzajWydruku == "Zlecenie serwisowe - publikacja www" || this.rodzajWydruku == "Zlecenie optyk - produkcja" || this.rodzajWydruku == "Zlecenie optyk - klient" || this.rodzajWydruku == "Zlecenie optyk - inspekcja" || this.rodzajWydruku == "Zlecenie optyk - specjalne 1" || this.rodzajWydruku == "Zlecenie optyk - specjalne 2" || this.rodzajWydruku == "Zlecenie optyk - publikacja www"
                    || this.rodzajWydruku == "Zlecenie produkcja - produkcja" || this.rodzajWydruku == "Zlecenie produkcja - klient" || this.rodzajWydruku == "Zlecenie produkcja - inspekcja" || this.rodzajWydruku == "Zlecenie produkcja - specjalne 1" || this.rodzajWydruku == "Zlecenie produkcja - specjalne 2" || this.rodzajWydruku == "Zlecenie produkcja - publikacja www")
            {
                // One branch serves every service, optician and production order kind. They share
                // the header, item and material queries; only the optician kinds add the
                // prescription grid.
                this.typKartoteki = "zlecSerw";
                // Header for the order zl_id = id. The inner select joins the customer's type-1
                // address, the status, kind, workstation and subtype, and the customer employee
                // whose surname equals zl_odebral. It builds multi-line Klient, Pojazd and Nazwa
                // Pełna texts with CHAR(13)+CHAR(10) breaks. zastepcze is the replacement-vehicle
                // text from a reservation linked through rez_zlId. The inner joins drop the order
                // when its customer, address, status or kind row is missing.
                text1 = " select zl_id,zlecs_symbol ST,zlecr_symbol T,zl_nrpelny Numer,zl_dataOtwarcia [Data otwarcia], zl_dataZamkniecia [Data zamknięcia],Klient,Pojazd,zl_wartoscUslugiN [Usługi Netto],zl_wartoscUslugiB [Usługi Brutto],zl_wartoscTowaryN [Towary Netto],zl_wartoscTowaryB [Towary Brutto],zl_wartoscNetto [Razem Netto],zl_wartoscBrutto [Razem Brutto],zl_wartoscKosztN Koszt , (select rez_nrpelny+' na: ' + poj_nrrej+' '+poj_marka+' '+poj_model+' '+ poj_vin  from zenvodor_wyp__rezerwacje inner join zenvodor_wyp_pojazdy on poj_id=rez_pojazd where rez_zlId=zl_id) as zastepcze ,* from"
                            + "(select  adr_Nazwa + case when zl_doknrpelny='' then '' else + CHAR(13) + CHAR(10)+ zl_doknrpelny end Klient  "
                            + " ,poj_nrrej + CHAR(13) + CHAR(10)+ poj_marka+' '+poj_model Pojazd,adr_NazwaPelna+ CHAR(13)+CHAR(10) +adr_kod+' '+adr_Miejscowosc+ ', ' +adr_Ulica +' '+ adr_NrDomu + case when adr_NrLokalu <>'' then '/'+adr_NrLokalu else '' end + CHAR(13)+CHAR(10) +adr_Telefon as [Nazwa Pełna],adr_kod+' '+adr_Miejscowosc Miejscowosc,adr_Ulica +' '+ adr_NrDomu + case when adr_NrLokalu <>'' then '/'+adr_NrLokalu else '' end Ulica,*"
                            + " from zenvodor_wyp_SerZlecenia inner join  kh__kontrahent on kh_Id=zl_khid inner join adr__Ewid on adr_IdObiektu=kh_id  left join zenvodor_wyp_pojazdy on zl_pojid = poj_id inner join zenvodor_wyp__sl_zlecStatus s on zl_status=s.zlecs_id inner join zenvodor_wyp__sl_zlecRodzaj r on zl_rodzaj=r.zlecr_id  left join zenvodor_wyp_SerStanowiska stanowiska on zl_stanowiskoId=stanowiska.zls_id  left join zenvodor_wyp__sl_zlecRodzajPod pt on zl_podtyp=pt.zlecrp_id left join zenvodor_wyp__kontrahenciPracownicy on zl_khid=khp_khId and zl_odebral=khp_nazwisko "
                        +" where adr_TypAdresu=1 ) as zlecenia "
                            + " where zl_id=" + this.id;

                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                {
                    // The NEXO header comes from a rich text box with " where zl_id=" appended.
                    // The stored text has to end where a top-level WHERE can follow.
                    text1 = this.rNaglowekSerZlecWczytajNEXO.Text + " where zl_id=" + this.id;
                }

                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex" || AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
                {
                    // Same column layout as the default query, with customer data from
                    // zenvodor_wyp__kontrahenci plus adr_ aliases. There is no address-type filter
                    // because the address is part of the customer row.
                    text1 = "select zl_id,zlecs_symbol ST,zlecr_symbol T,zl_nrpelny Numer,zl_dataOtwarcia [Data otwarcia], zl_dataZamkniecia [Data zamknięcia],Klient,Pojazd,zl_wartoscUslugiN [Usługi Netto],zl_wartoscUslugiB [Usługi Brutto],zl_wartoscTowaryN [Towary Netto],zl_wartoscTowaryB [Towary Brutto],zl_wartoscNetto [Razem Netto],zl_wartoscBrutto [Razem Brutto],zl_wartoscKosztN Koszt, (select rez_nrpelny+' na: ' + poj_nrrej+' '+poj_marka+' '+poj_model+' '+ poj_vin  from zenvodor_wyp__rezerwacje inner join zenvodor_wyp_pojazdy on poj_id=rez_pojazd where rez_zlId=zl_id) as zastepcze ,*"
                            + " from(select  kh_nazwa + case when zl_doknrpelny='' then '' else + CHAR(13) + CHAR(10)+ zl_doknrpelny end Klient  "
                            + " ,poj_nrrej + CHAR(13) + CHAR(10)+ poj_marka+' '+poj_model Pojazd,kh_NazwaPelna+ CHAR(13)+CHAR(10) +kh_kod+' '+kh_miasto+ ', ' +kh_Ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end + CHAR(13)+CHAR(10) +kh_Telefon as [Nazwa Pełna],kh_kod+' '+kh_miasto Miejscowosc,kh_Ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end Ulica,kh_nazwa adr_nazwa,kh_nazwapelna adr_nazwapelna,kh_nip adr_nip,*"
                            + " from zenvodor_wyp_SerZlecenia inner join  zenvodor_wyp__kontrahenci on kh_Id=zl_khid left join zenvodor_wyp_pojazdy on zl_pojid = poj_id inner join zenvodor_wyp__sl_zlecStatus s on zl_status=s.zlecs_id inner join zenvodor_wyp__sl_zlecRodzaj r on zl_rodzaj=r.zlecr_id  left join zenvodor_wyp_SerStanowiska stanowiska on zl_stanowiskoId=stanowiska.zls_id  left join zenvodor_wyp__sl_zlecRodzajPod pt on zl_podtyp=pt.zlecrp_id  left join zenvodor_wyp__kontrahenciPracownicy on zl_khid=khp_khId and zl_odebral=khp_nazwisko) as zlecenia "
                        + " where zl_id=" + this.id;
                }


                // Item query. For one-off services (zlp_rodzaj 'J') the id, symbol, name and
                // description come from the item row itself; otherwise they come from the goods
                // card. The unit falls back to szt. when missing. Rows are ordered by line number,
                // then kind, then symbol, and wl.* appends the goods parameters.
                text2 = "  select zlp_id,zlp_zlid,case when zlp_rodzaj='J' then zlp_twid else tw_Id end tw_id,zlp_rodzaj,case when zlp_rodzaj='J' then 'Usługa jednorazowa' else tw_Symbol end tw_Symbol,case when zlp_rodzaj='J' then zlp_nazwa else tw_Nazwa end tw_Nazwa,zlp_ilosc,zlp_cenaNetto,zlp_vat,zlp_cenaBrutto,zlp_rabat,zlp_cenaNettoPo,zlp_cenaBruttoPo,zlp_mechanik,zlp_opisNasz,zlp_opisUkryty,case when zlp_rodzaj='J' then zlp_opis else tw_Opis end tw_Opis,zlp_wartoscNetto,zlp_wartoscBrutto,zlp_kosztNetto,ISNULL(tw__Towar.tw_JednMiary,'szt.') jm, wl.*  from zenvodor_wyp_SerZleceniaPozycje "
                       + "left join tw__Towar on tw_Id=zlp_twid  left join zenvodor_wyp__towaryParametry wl on zlp_twid=wl.twp_twid "
                       + "where zlp_zlid=" + this.id + " order by zlp_lp, zlp_rodzaj,tw_Symbol";

                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                {
                    // NEXO variant. Goods, units of measure and unit symbols come from the
                    // ModelDanychContainer schema, aliased to the same tw_ names and jm as the
                    // default, so the layout methods find the same columns.
                    text2 = "select zlp_id,zlp_zlid,case when zlp_rodzaj='J' then zlp_twid else tw.Id end tw_id,zlp_rodzaj,case when zlp_rodzaj='J' then 'Usługa jednorazowa' else tw.Symbol end tw_symbol,case when zlp_rodzaj='J' then zlp_nazwa else tw.Nazwa end tw_nazwa,zlp_ilosc,zlp_cenaNetto,zlp_vat,zlp_cenaBrutto,zlp_rabat,zlp_cenaNettoPo,zlp_cenaBruttoPo,zlp_mechanik,zlp_opisNasz,zlp_opisUkryty,case when zlp_rodzaj='J' then zlp_opis else tw.Opis end tw_opis,zlp_wartoscNetto,zlp_wartoscBrutto,zlp_kosztNetto,isnull(jmOpis.Symbol,'szt.') jm , wl.* from zenvodor_wyp_SerZleceniaPozycje"
                        + " left join ModelDanychContainer.Asortymenty tw on tw.Id=zlp_twid "
                        + " left join [ModelDanychContainer].[JednostkiMiarAsortymentow] jm on tw.Id=jm.Asortyment_Id "
                        + " and tw.id=jm.AsortymentSprzedazy_Id "
                        + " left join [ModelDanychContainer].[PrzelicznikiJednostekMiarAsortymentu] jmPrzelicznik "
                        + "\ton jmprzelicznik.JednostkaPodrzedna_Id=jm.id "
                        + "  left join .[ModelDanychContainer].[JednostkiMiar] jmOpis on jm.JednostkaMiary_Id=jmOpis.Id "
                        + " left join zenvodor_wyp__towaryParametry wl on zlp_twid=wl.twp_twid"
                        + " where zlp_zlid=" + this.id + " order by zlp_lp, zlp_rodzaj,tw.Symbol";
                }

                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex" || AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
                {
                    // Stand-alone and WF-MAG variant. Goods and their unit tw_jm come from
                    // zenvodor_wyp__towary.
                    text2 = "select zlp_id,zlp_zlid,case when zlp_rodzaj='J' then zlp_twid else tw_Id end tw_id,zlp_rodzaj,case when zlp_rodzaj='J' then 'Usługa jednorazowa' else tw_Symbol end tw_Symbol,case when zlp_rodzaj='J' then zlp_nazwa else tw_Nazwa end tw_Nazwa,zlp_ilosc,zlp_cenaNetto,zlp_vat,zlp_cenaBrutto,zlp_rabat,zlp_cenaNettoPo,zlp_cenaBruttoPo,zlp_mechanik,zlp_opisNasz,zlp_opisUkryty,case when zlp_rodzaj='J' then zlp_opis else tw_Opis end tw_Opis,zlp_wartoscNetto,zlp_wartoscBrutto,zlp_kosztNetto,isnull(tw_jm,'szt.') jm, wl.*  from zenvodor_wyp_SerZleceniaPozycje left join zenvodor_wyp__towary on tw_Id=zlp_twid  left join zenvodor_wyp__towaryParametry wl on zlp_twid=wl.twp_twid"
                            + " where zlp_zlid=" + this.id + " order by zlp_lp, zlp_rodzaj,tw_Symbol";
                }

                // Materials reuse whichever item query was chosen above, with only the table name
                // swapped for the material table. This line must stay after the back-end overrides
                // of text2, and the query only works while both tables have the same position
                // columns.
                text3 = text2.Replace("zenvodor_wyp_SerZleceniaPozycje", "zenvodor_wyp_SerZleceniaPozycjeMaterial");

                // Optician kinds fill extra grid 1 with four prescription rows. Each row reads the
                // ten numbered columns of the order that start with zl_dop, zl_dol, zl_bop or
                // zl_bol. Column headers come from the first select, and the order id is held in
                // @zlecenie.
                if (this.rodzajWydruku.Contains("optyk"))
                {

                    pozycje0 = "declare @zlecenie numeric set @zlecenie=" + this.id + " SELECT 'Dal OP' Recepta, [zl_dop01] Sfera      ,[zl_dop02] Cylinder      ,[zl_dop03] Oś      ,[zl_dop04]Addycja      ,[zl_dop05]PD      ,[zl_dop06]Pryzma      ,[zl_dop07]Baza      ,[zl_dop08][W.m.]      ,[zl_dop09][Krzyw.]      ,[zl_dop10][Średnica]  FROM [zenvodor_wyp_SerZlecenia] where zl_id=@zlecenie "
                            + " union all "
                            + "SELECT 'Dal OL',[zl_dol01]      ,[zl_dol02]      ,[zl_dol03]      ,[zl_dol04]      ,[zl_dol05]      ,[zl_dol06]      ,[zl_dol07]      ,[zl_dol08]      ,[zl_dol09]      ,[zl_dol10]  FROM [zenvodor_wyp_SerZlecenia] where zl_id=@zlecenie "
                            + " union all "
                            + "SELECT 'Bliż OP', [zl_bop01]      ,[zl_bop02]      ,[zl_bop03]      ,[zl_bop04]      ,[zl_bop05]      ,[zl_bop06]      ,[zl_bop07]      ,[zl_bop08]      ,[zl_bop09]      ,[zl_bop10]  FROM [zenvodor_wyp_SerZlecenia] where zl_id=@zlecenie "
                            + " union all "
                            + "SELECT 'Bliż OL', [zl_bol01]      ,[zl_bol02]      ,[zl_bol03]      ,[zl_bol04]      ,[zl_bol05]      ,[zl_bol06]      ,[zl_bol07]      ,[zl_bol08]      ,[zl_bol09]      ,[zl_bol10]  FROM [zenvodor_wyp_SerZlecenia] where zl_id=@zlecenie";

                }


            }
            else if (this.rodzajWydruku == "Przechowalnia opon - klient" || this.rodzajWydruku == "Przechowalnia opon - etykiety")
            {
                // Tyre-storage header. Opon is the total zlop_ilosc of the record's positions,
                // with nulls counted as 0 and a result of 0 when there are none. zlo_khid is
                // exposed as kh_id so the per-customer template lookup at the end works for this
                // kind. The inner join on status drops a record whose status row is missing.
                text1 = " select  (select isnull(SUM(isnull(zlop_ilosc,0)),0) from zenvodor_wyp_SerOponyPoz where zlop_zloid=zlo_id)[Opon], zlo_khid kh_id ,* from zenvodor_wyp_SerOpony "
                        + "left join zenvodor_wyp_pojazdy on zlo_pojid=poj_id "
                        + "inner join zenvodor_wyp__sl_opoStatus on opos_id=zlo_status "
                        + "where zlo_id=" + this.id;

                // Only positions with a quantity above zero, in line-number order.
                text2 = "  select * from zenvodor_wyp_SerOponyPoz"
                        + " where zlop_ilosc>0 and zlop_zloid=" + this.id + " order by zlop_lp";
            }
            else if (this.rodzajWydruku.Contains("RODO - "))
            {
                // RODO prints take a customer id. The default query renames adr_ columns to kh_
                // names and builds Nazwa Pełna, miasto and Ulica like the other kinds. This branch
                // sets no typKartoteki.
                text1 = "select adr_NIP kh_nip ,adr_Nazwa kh_nazwa, adr_NazwaPelna kh_nazwapelna , adr_telefon kh_telefon, adr_NazwaPelna+ CHAR(13)+CHAR(10) +adr_kod+' '+adr_Miejscowosc+ ', ' +adr_Ulica +' '+ adr_NrDomu + case when adr_NrLokalu <>'' then '/'+adr_NrLokalu else '' end + CHAR(13)+CHAR(10) +adr_Telefon as [Nazwa Pełna],adr_kod+' '+adr_Miejscowosc miasto,adr_Ulica +' '+ adr_NrDomu + case when adr_NrLokalu <>'' then '/'+adr_NrLokalu else '' end Ulica,*\r\n"
                        + "from kh__kontrahent inner join adr__Ewid on adr_IdObiektu=kh_id   where adr_TypAdresu=1 and kh_id=" + this.id;

                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                {
                    // NEXO customer. The company name is used when present, otherwise surname plus
                    // first name. The address is the linked one whose type is 'główny' or that has
                    // no type. The primary contact with Rodzaj_Id 3 becomes kh_email. Later code
                    // reads only the first returned row.
                    text1 = "select \r\npodm.id kh_id\r\n, isnull(firmy.Nazwa,nazwisko+' '+Imie)+ CHAR(13)+CHAR(10) +isnull(KodPocztowy,'')+' '+isnull(Miejscowosc,'')+ ', ' +isnull(Ulica,'') +' '+ isnull(NrDomu,'') + case when NrLokalu <>'' then '/'+NrLokalu else '' end + CHAR(13)+CHAR(10) +Telefon as [Nazwa Pełna]\r\n ,isnull(podm.NazwaSkrocona,nazwisko+' '+Imie)+ CHAR(13)+CHAR(10) kh_nazwa\r\n ,isnull(firmy.Nazwa,nazwisko+' '+Imie)+ CHAR(13)+CHAR(10) kh_nazwapelna\r\n,isnull(KodPocztowy,'')+' '+isnull(Miejscowosc,'') miasto\r\n,isnull(Ulica,'') +' '+ isnull(NrDomu,'') + case when NrLokalu <>'' then '/'+NrLokalu else '' end Ulica \r\n \r\n,email.Wartosc kh_email\r\n,podm.Sygnatura_PelnaSygnatura kh_symbol\r\n,podm.NazwaSkrocona adr_nazwa\r\n,firmy.Nazwa adr_nazwapelna\r\n,NIP kh_nip \r\n,Telefon kh_Telefon "
                            + "\r\n--,firmy.*\r\n--,podm.*\r\n"
                            + "from [ModelDanychContainer].[Podmioty]  podm"
                            + "\r\nleft join [ModelDanychContainer].[Firmy] firmy on firmy.Firma_Podmiot_Id=podm.Id"
                            + "\r\nleft join ModelDanychContainer.Osoby osoby on osoby.Podmiot_Id=podm.Id "
                            + "\r\nleft join [ModelDanychContainer].[Adresy_AdresPodmiotu] lacz on podm.Id=lacz.Podmiot_Id"
                            + "\r\nleft join [ModelDanychContainer].[Adresy] adr on adr.Id=lacz.Id"
                            + "\r\nleft join [ModelDanychContainer].[AdresySzczegoly] szczegoly on adr.Id=szczegoly.Adres_Id"
                            + "\r\nleft join [ModelDanychContainer].[TypyAdresow] typadresu on adr.TypAdresu_Id=typadresu.Id"
                            + "\r\nleft join [ModelDanychContainer].[PodmiotGrupa] grlacz on grlacz.Podmioty_Id=podm.Id"
                            + "\r\nleft join  [ModelDanychContainer].[Grupy] gr on gr.Id=grlacz.Grupy_Id"
                            + "\r\nleft join [ModelDanychContainer].[Kontakty] email on email.Podstawowy=1 and email.Rodzaj_Id=3 and email.Podmiot_Id=podm.id    \r\n "
                            + "\r\nwhere (typadresu.Nazwa='główny' or typadresu.Nazwa is null) and podm.id =" + this.id;
                }
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex" || AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
                {
                    // Stand-alone and WF-MAG modes read the customer row directly and add the
                    // Miasto and Ulica texts.
                    text1 = " select kh_kod+' '+kh_miasto Miasto,kh_ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end Ulica, *\r\n" +
                                 "                                 from zenvodor_wyp__kontrahenci where kh_id=" + this.id;
                }
            }
            else if (this.rodzajWydruku == "Wypłata pracownik" || this.rodzajWydruku == "Wypłata pracownik godziny" || this.rodzajWydruku == "Wypłata pracownik podsumowanie")
            {
                // Payroll kinds take an id whose last six digits form year and month (yyyymm) and
                // whose leading digits are the mechanic id. REPLACE removes the right six digits,
                // so an id of 7 followed by yyyymm gives mechanic 7. The header is that mechanic's
                // record.
                text1 = "declare @id numeric set @id ={id} --podaj id czm_mechid z zenvodor_wyp_MenStale\r\ndeclare @idMechanikCzas int set @idMechanikCzas = REPLACE(@id, right(@id,6),'') \r\n\r\nselect * from zenvodor_wyp__sl_mechnik where rezm_id=@idMechanikCzas".Replace("{id}", this.id);

                // Payroll summary. dataStart is the last six digits plus '01', and dataStop is the
                // day before the first of the next month, so the range covers the whole month. A
                // table variable collects a month label and the name with null values, hours pay
                // (three rates plus absence), piecework, fixed pay items, and deductions times -1.
                // The output keeps null and non-zero rows and appends the sum, so 3000 pay and a
                // 200 deduction give 2800.
                pozycje0 = "declare @id numeric set @id ={id} --podaj id czm_mechid z zenvodor_wyp_MenStale\r\ndeclare @idMechanikCzas int set @idMechanikCzas = REPLACE(@id, right(@id,6),'')\r\ndeclare @dataStart varchar(10) set @dataStart = RIGHT( convert(varchar(10),@id) +'01',8)\r\ndeclare @dataStop date  set @dataStop = DATEADD(day,-1, DATEADD(month,1,RIGHT( convert(varchar(10),@id) +'01',8)))\r\nDECLARE @ProductTotals TABLE (Opis varchar(200),wartość money)\r\ninsert into @ProductTotals (Opis, wartość) \r\nselect 'Rozliczenie M-c: '+RIGHT(@id,6)[Składniki wypłaty],null Wartość  from zenvodor_wyp__sl_mechnik where rezm_id=@idMechanikCzas\r\nunion all\r\nselect rezm_nazwisko+' '+rezm_imie [Składniki wypłaty],null Wartość  from zenvodor_wyp__sl_mechnik where rezm_id=@idMechanikCzas\r\nunion all\r\nselect 'Godziny przepracowane' [Nazwa składnika]\r\n--,sum(cz_godziny*cz_stawka) Suma0\r\n--,sum(cz_godziny100*cz_stawka100) Suma1\r\n--,sum(cz_godziny200*cz_stawka200) Suma2\r\n--,sum(cz_absencjaStawka) Absencja \r\n,sum((cz_godziny*cz_stawka)+(cz_godziny100*cz_stawka100)+(cz_godziny200*cz_stawka200)+(cz_absencjaStawka)) [Razem z godzin]\r\n\r\n\r\n--,* \r\nfrom zenvodor_wyp_MenCzas left join zenvodor_wyp__sl_mechnik on  REPLACE(cz_id, right(cz_id,8),'')=rezm_id\r\nwhere cz_data between @dataStart and @dataStop\r\nand rezm_id = @idMechanikCzas\r\n\r\ngroup by rezm_nazwisko+' '+rezm_imie \r\n\r\n--Akordy\r\nunion all\r\nselect 'Z akordów: ', isnull(sum( ak_stawka*ak_ilosc),0) \r\nfrom zenvodor_wyp_MenCzasAkord inner join zenvodor_wyp_MenCzas on cz_id=ak_czid left join zenvodor_wyp__sl_mechnik on  REPLACE(cz_id, right(cz_id,8),'')=rezm_id\r\nwhere cz_data between @dataStart and @dataStop\r\nand rezm_id = @idMechanikCzas  \r\n --stałe naliczenia\r\nunion all\r\nselect 'Wypłata stała', sum(czm_wypataStala) from zenvodor_wyp_MenStale where REPLACE(czm_mechid, right(czm_mechid,6),'')=@idMechanikCzas and czm_mechid =@id\r\nunion all\r\nselect 'Premia', sum(czm_premiaStala) from zenvodor_wyp_MenStale where REPLACE(czm_mechid, right(czm_mechid,6),'')=@idMechanikCzas and czm_mechid =@id\r\nunion all\r\nselect 'Naliczenie Inne 1', sum(czm_nalInne1) from zenvodor_wyp_MenStale where REPLACE(czm_mechid, right(czm_mechid,6),'')=@idMechanikCzas and czm_mechid =@id\r\nunion all\r\nselect 'Naliczenie Inne 2', sum(czm_nalInne2) from zenvodor_wyp_MenStale where REPLACE(czm_mechid, right(czm_mechid,6),'')=@idMechanikCzas and czm_mechid =@id\r\nunion all\r\nselect 'Naliczenie Inne 3', sum(czm_nalInne3) from zenvodor_wyp_MenStale where REPLACE(czm_mechid, right(czm_mechid,6),'')=@idMechanikCzas and czm_mechid =@id\r\n--potrącenia\r\nunion all\r\nselect 'Komornik 1', sum(czm_komornik1)*-1 from zenvodor_wyp_MenStale where REPLACE(czm_mechid, right(czm_mechid,6),'')=@idMechanikCzas and czm_mechid =@id\r\nunion all\r\nselect 'Komornik 2', sum(czm_komornik2)*-1 from zenvodor_wyp_MenStale where REPLACE(czm_mechid, right(czm_mechid,6),'')=@idMechanikCzas and czm_mechid =@id\r\nunion all\r\nselect 'Rata 1', sum(czm_rata1)*-1 from zenvodor_wyp_MenStale where REPLACE(czm_mechid, right(czm_mechid,6),'')=@idMechanikCzas and czm_mechid =@id\r\nunion all\r\nselect 'Rata2', sum(czm_rata2)*-1 from zenvodor_wyp_MenStale where REPLACE(czm_mechid, right(czm_mechid,6),'')=@idMechanikCzas and czm_mechid =@id\r\nunion all\r\nselect 'Ubezpieczenie', sum(czm_ubezpieczenie)*-1 from zenvodor_wyp_MenStale where REPLACE(czm_mechid, right(czm_mechid,6),'')=@idMechanikCzas and czm_mechid =@id\r\nunion all\r\nselect 'Potrącenie Inne 1', sum(czm_potrInne1)*-1 from zenvodor_wyp_MenStale where REPLACE(czm_mechid, right(czm_mechid,6),'')=@idMechanikCzas and czm_mechid =@id\r\nunion all\r\nselect 'Potrącenie Inne 2', sum(czm_potrInne2)*-1 from zenvodor_wyp_MenStale where REPLACE(czm_mechid, right(czm_mechid,6),'')=@idMechanikCzas and czm_mechid =@id\r\nunion all\r\nselect 'Potrącenie Inne 3', sum(czm_potrInne3)*-1 from zenvodor_wyp_MenStale where REPLACE(czm_mechid, right(czm_mechid,6),'')=@idMechanikCzas and czm_mechid =@id\r\n --podsumowanie\r\n select * from @ProductTotals where wartość is null or wartość<>0\r\n union all\r\n select '       Razem do wypłaty:',sum(wartość) from @ProductTotals ".Replace("{id}", this.id);

                // Daily hours for the month: three hour kinds (plain, nl., nl.ś.), each with rate
                // and value, then absence and a day sum. A time row belongs to the mechanic given
                // by cz_id without its last eight digits. A Razem row sums each column, and
                // ordering by the yyyy.mm.dd text places it after the digit-led dated rows.
                pozycje1 = "declare @id numeric set @id ={id} --podaj id czm_mechid z zenvodor_wyp_MenStale\r\ndeclare @idMechanikCzas int set @idMechanikCzas = REPLACE(@id, right(@id,6),'')\r\ndeclare @dataStart varchar(10) set @dataStart = RIGHT( convert(varchar(10),@id) +'01',8)\r\ndeclare @dataStop date  set @dataStop = DATEADD(day,-1, DATEADD(month,1,RIGHT( convert(varchar(10),@id) +'01',8)))\r\n\r\nselect convert(varchar(10),cz_data,102)  Data\r\n, cz_godziny [Godziny] ,cz_stawka [Stawka],cz_godziny*cz_stawka [Wartość]\r\n, cz_godziny100 [Godziny nl.] ,cz_stawka100 [Stawka nl.],cz_godziny100*cz_stawka100 [Wartość nl.]\r\n, cz_godziny200 [Godziny nl.ś.] ,cz_stawka200 [Stawka nl.ś.],cz_godziny200*cz_stawka200 [Wartość nl.ś.]\r\n, cz_absencja Absencja, cz_absencjaStawka [Stawka Absencja]\r\n, (cz_godziny*cz_stawka)+(cz_godziny100*cz_stawka100)+(cz_godziny200*cz_stawka200)+(cz_absencjaStawka) [Suma dzień]\r\n\r\n--,* \r\nfrom zenvodor_wyp_MenCzas left join zenvodor_wyp__sl_mechnik on  REPLACE(cz_id, right(cz_id,8),'')=rezm_id\r\nwhere cz_data between @dataStart and @dataStop \r\nand rezm_id = @idMechanikCzas\r\n--order by cz_data\r\nunion all\r\nselect 'Razem' Data\r\n, sum(cz_godziny) [Godziny] ,null,sum(cz_godziny*cz_stawka) [Wartość]\r\n, sum(cz_godziny100) [Godziny nl.] ,null,sum(cz_godziny100*cz_stawka100) [Wartość nl.]\r\n, sum(cz_godziny200) [Godziny nl.ś.] ,null,sum(cz_godziny200*cz_stawka200) [Wartość nl.ś.]\r\n, null, null \r\n, sum((cz_godziny*cz_stawka)+(cz_godziny100*cz_stawka100)+(cz_godziny200*cz_stawka200)+(cz_absencjaStawka)) [Suma dzień]\r\n\r\n--,* \r\nfrom zenvodor_wyp_MenCzas left join zenvodor_wyp__sl_mechnik on  REPLACE(cz_id, right(cz_id,8),'')=rezm_id\r\nwhere cz_data between @dataStart and @dataStop \r\nand rezm_id = @idMechanikCzas\r\norder by data".Replace("{id}", this.id);

                // Piecework lines for the month with quantity, rate and sum, plus a Razem row with
                // the total quantity and the total sum, ordered the same way.
                pozycje2 = " declare @id numeric set @id ={id} --podaj id czm_mechid z zenvodor_wyp_MenStale\r\ndeclare @idMechanikCzas int set @idMechanikCzas = REPLACE(@id, right(@id,6),'')\r\ndeclare @dataStart varchar(10) set @dataStart = RIGHT( convert(varchar(10),@id) +'01',8)\r\ndeclare @dataStop date  set @dataStop = DATEADD(day,-1, DATEADD(month,1,RIGHT( convert(varchar(10),@id) +'01',8)))\r\n\r\nselect convert(varchar(10),cz_data,102)  Data\r\n, ak_nazwa Akord, ak_opis Opis\r\n, ak_ilosc Ilość, ak_stawka Stawka, ak_ilosc*ak_stawka Suma\r\n\r\n--,* \r\nfrom zenvodor_wyp_MenCzasAkord inner join  zenvodor_wyp_MenCzas on cz_id=ak_czid  left join zenvodor_wyp__sl_mechnik on  REPLACE(cz_id, right(cz_id,8),'')=rezm_id\r\nwhere cz_data between @dataStart and @dataStop \r\nand rezm_id = @idMechanikCzas\r\n--order by cz_data\r\nunion all\r\nselect 'Razem' Data\r\n, '',''\r\n,sum(ak_ilosc),null\r\n,sum(ak_ilosc*ak_stawka)\r\n--,* \r\nfrom zenvodor_wyp_MenCzasAkord inner join  zenvodor_wyp_MenCzas on cz_id=ak_czid left join zenvodor_wyp__sl_mechnik on  REPLACE(cz_id, right(cz_id,8),'')=rezm_id\r\nwhere cz_data between @dataStart and @dataStop \r\nand rezm_id = @idMechanikCzas\r\norder by data ".Replace("{id}", this.id);

                // Totals of the three hour kinds and their overall sum for the month. This result
                // fills czasPracy, not a grid.
                tabZHTML = "declare @id numeric set @id ={id} --podaj id czm_mechid z zenvodor_wyp_MenStale\r\ndeclare @idMechanikCzas int set @idMechanikCzas = REPLACE(@id, right(@id,6),'')\r\ndeclare @dataStart varchar(10) set @dataStart = RIGHT( convert(varchar(10),@id) +'01',8)\r\ndeclare @dataStop date  set @dataStop = DATEADD(day,-1, DATEADD(month,1,RIGHT( convert(varchar(10),@id) +'01',8)))\r\n\r\nselect  sum(cz_godziny) [Godziny]\r\n, sum(cz_godziny100) [Godziny nl.]\r\n, sum(cz_godziny200) [Godziny nl.ś.] \r\n,sum(cz_godziny)+sum(cz_godziny100)+sum(cz_godziny200) [Suma godzin]\r\n--,* \r\nfrom zenvodor_wyp_MenCzas left join zenvodor_wyp__sl_mechnik on  REPLACE(cz_id, right(cz_id,8),'')=rezm_id\r\nwhere cz_data between @dataStart and @dataStop \r\nand rezm_id = @idMechanikCzas".Replace("{id}", this.id);
            }
            else if (this.rodzajWydruku == "Sprzedaż - Faktura VAT" || this.rodzajWydruku == "Sprzedaż - Faktura VAT Marża" || this.rodzajWydruku == "Sprzedaż - Faktura VAT do paragonu" || this.rodzajWydruku == "Sprzedaż - Paragon" || this.rodzajWydruku == "Sprzedaż - Sprzedaż inna" || this.rodzajWydruku == "Zakup - Faktura VAT"
                || this.rodzajWydruku == "Zamówienia - Zamówienie od klienta" || this.rodzajWydruku == "Zamówienia - Zamówienie do dostawcy"
                || this.rodzajWydruku == "Magazyn - RW rozchód wewnętrzny" || this.rodzajWydruku == "Magazyn - PW przychód wewnętrzny" || this.rodzajWydruku == "Magazyn - MMw wydanie międzymagazynowe" || this.rodzajWydruku == "Magazyn - MMp przyjęcie międzymagazynowe" || this.rodzajWydruku == "Magazyn - Wydanie zewnętrzne z VAT" || this.rodzajWydruku == "Magazyn - Przyjęcie zewnętrzne z VAT" || this.rodzajWydruku == "Sprzedaż - Korekta Faktura VAT" || this.rodzajWydruku == "Sprzedaż - Korekta Faktura VAT do paragonu" || this.rodzajWydruku == "Sprzedaż - Korekta Paragon" || this.rodzajWydruku == "Sprzedaż - Korekta Sprzedaż inna" || this.rodzajWydruku == "Zakup - Korekta Faktura VAT"
                )
            {
                // Sales, purchase, order, warehouse and correction documents share this branch and
                // its queries.
                this.typKartoteki = "dokSprz";
                // Header for the document dok_id = id, with customer text columns and the aliases
                // adr_nazwa, adr_nazwapelna and adr_nip. The left join keeps documents without a
                // customer; their customer columns are then null.
                text1 = " select dok_id,dok_nrpelny Numer,dok_dataWystawienia , dok_dataOtrzymania ,Klient,dok_wartoscUslugiN [Usługi Netto],dok_wartoscUslugiB [Usługi Brutto],dok_wartoscTowaryN [Towary Netto],dok_wartoscTowaryB [Towary Brutto],[dok_wartoscNetto] [Razem Netto],[dok_wartoscBrutto] [Razem Brutto],dok_wartoscKosztN Koszt,* from "
                            + "(select  kh_nazwa Klient   ,kh_NazwaPelna+ CHAR(13)+CHAR(10) +kh_kod+' '+kh_miasto+ ', ' +kh_Ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end + CHAR(13)+CHAR(10) +kh_Telefon as [Nazwa Pełna],kh_kod+' '+kh_miasto Miejscowosc,kh_Ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end Ulica,kh_nazwa adr_nazwa,kh_nazwapelna adr_nazwapelna,kh_nip adr_nip,*"
                            + " from zenvodor_wyp_dokumenty left join  zenvodor_wyp__kontrahenci on kh_Id=dok_khid ) as faktury "
                            + "   where dok_id=" + this.id;
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                {
                    text1 = "select dok_id,dok_nrpelny Numer,dok_dataWystawienia , dok_dataOtrzymania ,Klient,dok_wartoscUslugiN [Usługi Netto],dok_wartoscUslugiB [Usługi Brutto],dok_wartoscTowaryN [Towary Netto],dok_wartoscTowaryB [Towary Brutto],[dok_wartoscNetto] [Razem Netto],[dok_wartoscBrutto] [Razem Brutto],dok_wartoscKosztN Koszt,* from "
                            + "(select  kh_nazwa Klient   ,kh_NazwaPelna+ CHAR(13)+CHAR(10) +kh_kod+' '+kh_miasto+ ', ' +kh_Ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end + CHAR(13)+CHAR(10) +kh_Telefon as [Nazwa Pełna],kh_kod+' '+kh_miasto Miejscowosc,kh_Ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end Ulica,kh_nazwa adr_nazwa,kh_nazwapelna adr_nazwapelna,kh_nip adr_nip,*"
                            + " from zenvodor_wyp_dokumenty left join  zenvodor_wyp__kontrahenci on kh_Id=dok_khid ) as faktury "
                            + "   where dok_id=" + this.id;
                }

                // The items, materials and VAT table get real queries only in stand-alone mode.
                // For the other back ends text2 and the VAT texts stay blank, and their fills
                // below run inside try blocks.
                text2 = "  ";
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                {

                    // Document items other than materials (dokp_Material null or empty). A null
                    // dokp_vatid is looked up as vat_id 1000, so such rows take that VAT row's
                    // vat_symbol if it exists.
                    text2 = "select  vat_symbol, dokp_id,dokp_dokid,case when dokp_rodzaj='J' then dokp_twid else tw_Id end tw_id,dokp_rodzaj,case when dokp_rodzaj='J' then 'Usługa jednorazowa' else tw_Symbol end tw_Symbol,case when dokp_rodzaj='J' then dokp_nazwa else tw_Nazwa end tw_Nazwa,dokp_ilosc,dokp_cenaNetto,dokp_vat,dokp_cenaBrutto,dokp_rabat,dokp_cenaNettoPo,dokp_cenaBruttoPo,dokp_mechanik,dokp_opisNasz,dokp_opisUkryty,case when dokp_rodzaj='J' then dokp_opis else tw_Opis end tw_Opis,dokp_wartoscNetto,dokp_wartoscBrutto,dokp_kosztNetto,isnull(tw_jm,'szt.') jm ,wl.*  from zenvodor_wyp_dokumentyPozycje left join zenvodor_wyp__towary on tw_Id=dokp_twid   left join zenvodor_wyp__sl_vat on isnull(dokp_vatid,1000)=vat_id  left join zenvodor_wyp__towaryParametry wl on dokp_twid=wl.twp_twid"
                            + " where " 
                            + " ISNULL(dokp_Material,'')=''"
                            + " and dokp_dokid=" + this.id + " order by dokp_lp, dokp_rodzaj,tw_Symbol";

                    // The same columns for material rows only (dokp_Material 'M'); this result
                    // feeds dgvMaterialy.
                    text3 = "select  vat_symbol, dokp_id,dokp_dokid,case when dokp_rodzaj='J' then dokp_twid else tw_Id end tw_id,dokp_rodzaj,case when dokp_rodzaj='J' then 'Usługa jednorazowa' else tw_Symbol end tw_Symbol,case when dokp_rodzaj='J' then dokp_nazwa else tw_Nazwa end tw_Nazwa,dokp_ilosc,dokp_cenaNetto,dokp_vat,dokp_cenaBrutto,dokp_rabat,dokp_cenaNettoPo,dokp_cenaBruttoPo,dokp_mechanik,dokp_opisNasz,dokp_opisUkryty,case when dokp_rodzaj='J' then dokp_opis else tw_Opis end tw_Opis,dokp_wartoscNetto,dokp_wartoscBrutto,dokp_kosztNetto,isnull(tw_jm,'szt.') jm ,wl.*  from zenvodor_wyp_dokumentyPozycje left join zenvodor_wyp__towary on tw_Id=dokp_twid   left join zenvodor_wyp__sl_vat on isnull(dokp_vatid,1000)=vat_id  left join zenvodor_wyp__towaryParametry wl on dokp_twid=wl.twp_twid"
                            + " where " 
                            + " ISNULL(dokp_Material,'')='M'"
                            + " and dokp_dokid=" + this.id + " order by dokp_lp, dokp_rodzaj,tw_Symbol";
                }

                tabVATHTML = "  ";
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                {
                    // VAT summary: one row per rate from the VAT register for the document, then a
                    // Razem row with kolejnosc 9999 so ORDER BY puts it last. Its VAT is total
                    // gross minus total net, for example 1230 − 1000 = 230. Every occurrence of
                    // 5000 in the text is replaced with the document id, which sets both
                    // rvat_dokid filters.
                    tabVATHTML = ("select vat_id kolejnosc,vat_nazwa[wg stawki vat],rvat_netto netto,rvat_vat vat ,rvat_brutto brutto from zenvodor_wyp_rejVat inner join zenvodor_wyp__sl_vat on rvat_vatId=vat_id"
                    +" where rvat_dokid = 5000\r\nunion all\r\n"
                    +"select max(9999)kolejnosc,'Razem:'[wg stawki vat],sum(rvat_netto) netto,sum(rvat_brutto)-sum(rvat_netto) vat ,sum(rvat_brutto) brutto from zenvodor_wyp_rejVat inner join zenvodor_wyp__sl_vat on rvat_vatId=vat_id"
                    +" where rvat_dokid = 5000"
                                                        +"\r\norder by kolejnosc").Replace("5000", this.id);

                    // tabPHTML holds the same query text. It replaces tabVATHTML when the header's
                    // dok_odNetto reads True.
                    tabPHTML = ("select vat_id kolejnosc,vat_nazwa[wg stawki vat],rvat_netto netto,rvat_vat vat ,rvat_brutto brutto from zenvodor_wyp_rejVat inner join zenvodor_wyp__sl_vat on rvat_vatId=vat_id"
                            + " where rvat_dokid = 5000\r\nunion all\r\n"
                            + "select max(9999)kolejnosc,'Razem:'[wg stawki vat],sum(rvat_netto) netto,sum(rvat_brutto)-sum(rvat_netto) vat ,sum(rvat_brutto) brutto from zenvodor_wyp_rejVat inner join zenvodor_wyp__sl_vat on rvat_vatId=vat_id"
                            + " where rvat_dokid = 5000"
                                                                +"\r\norder by kolejnosc").Replace("5000", this.id);
                }

            }
            else if (this.rodzajWydruku == "Rozliczenie")
            {
                // The settlement header text is kept in a rich text box and must accept " where
                // ro_id=" plus the id appended to its end.
                text1 = this.rNaglowekRozliczenie.Text + " where ro_id=" + this.id;
            }
            else if (this.rodzajWydruku == "Historia napraw")
            {
                // czyGT stays false when the check query fails, returns no rows, or the configured
                // NIP is one of the three listed values.
                bool czyGT = false;
                try
                {
                    // Fills the whole joined set of the zenvodor_zl tables and looks only at its
                    // row count.
                    SqlDataAdapter da1 = new SqlDataAdapter("select  *  from zenvodor_zl__zlecenia inner join zenvodor_zl_pozycje on zl_id=zlp_zlid left join tw__towar on zlp_twid=tw_id  left join zenvodor_zl_mechanik on zlp_mechanik=zlm_id    ", this.polacz);
                    SqlDataAdapter dataAdapter = new SqlDataAdapter("", this.polacz);
                    DataTable dt = new DataTable();
                    da1.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        czyGT = true;
                    }
                    // These three NIP values force the plain history text even when rows exist.
                    if (Properties.Settings.Default.SubiektNIP == "1111111111"||Properties.Settings.Default.SubiektNIP == "2222222222"|| Properties.Settings.Default.SubiektNIP == "3333333333")
                    {
                        czyGT = false;
                    }
                }
                catch
                {

                }
                // The history query texts live in rich text boxes and contain a <zls_id> token
                // that becomes the vehicle id. The GT Plus text is chosen only when czyGT is true;
                // the back-end checks below can then replace either one.
                text1 = this.rHistoriaNaprawGT.Text.Replace("<zls_id>", this.id);
                if (czyGT == true)
                {
                    text1 =this.rHistoriaNaprawGTPlus.Text.Replace("<zls_id>", this.id);
                }

                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                {
                    text1 = this.rHistoriaNaprawNEXO.Text.Replace("<zls_id>", this.id);
                }


                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                {
                    text1 = this.rHistoriaNaprawValraNex.Text.Replace("<zls_id>", this.id);
                    // The serial-number option is shown only in stand-alone mode. Its label
                    // changes for the Urządzenia purpose, and its checked state comes from a user
                    // setting.
                    chNrSeryjny.Visible = true;

                    if(Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                    {
                        chNrSeryjny.Text = "scalaj po Nr seryjnym";
                    }
                    
                    chNrSeryjny.Checked = Properties.Settings.Default.oknoDrukujHistoriaPoNrVin;

                    if(chNrSeryjny.Checked == true)
                    {
                        // When the option is checked, the token is first replaced by a subquery
                        // listing every vehicle whose VIN equals this vehicle's non-empty VIN. The
                        // <zls_id> inside that subquery is then replaced with the id, so the two
                        // Replace calls must stay in this order. An empty VIN makes the subquery
                        // match no vehicle.
                        text1 = this.rHistoriaNaprawValraNex.Text.Replace("<zls_id>", "select poj_id from zenvodor_wyp_pojazdy where poj_vin = (select poj_vin from zenvodor_wyp_pojazdy where poj_id= <zls_id> and poj_vin<>'')").Replace("<zls_id>", this.id);
                    }
                }
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
                {
                    // WF-MAG uses the stand-alone history text without the serial-number option.
                    text1 = this.rHistoriaNaprawValraNex.Text.Replace("<zls_id>", this.id);
                }

                if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                {
                    // The _Mechanik_ token in the chosen history text becomes Serwisant for the
                    // Urządzenia purpose and Mechanik otherwise.
                    text1 = text1.Replace("_Mechanik_","Serwisant");
                }
                else
                {
                    text1 = text1.Replace("_Mechanik_", "Mechanik");
                }
                // text2 loads the vehicle row into the item grid for the history print.
                text2 = "Select * from [zenvodor_wyp_pojazdy] where poj_id=" + this.id;

            }
            else if (this.rodzajWydruku.Contains("Tabela"))
            {
                // Tabela kinds export the current contents of the header grid as HTML and show it
                // in webBrowser1 at once. They reveal the CSV button, and at the end their
                // template controls are hidden.
                this.btCsv.Visible = true;

                this.dgvNaglowek.Refresh();
                StringBuilder tabelaHTML = new StringBuilder();

                // The page head sets the page size and the CSS classes used by the cell tags
                // below, and uses the window title as the HTML title.
                tabelaHTML.AppendLine("<HTML><HEAD><META content=\"text/html; charset=unicode\" http-equiv=Content-Type><TITLE>" + this.Text + "</TITLE><STYLE TYPE=\"text/css\"><!--\t@page { size: 21cm 29.7cm; margin: 1cm }\tP { margin-bottom: 0.21cm }\tA:link { color: #000080; so-language: zxx; text-decoration: underline }\tA:visited { color: #800000; so-language: zxx; text-decoration: underline }.fc0 { COLOR:000000;FONT-SIZE:9PT;FONT-FAMILY:Times New Roman;FONT-WEIGHT:NORMAL;}.fc1 { COLOR:000000;FONT-SIZE:8PT;FONT-FAMILY:Arial;FONT-WEIGHT:NORMAL;}.fc2 { COLOR:000000;FONT-SIZE:9PT;FONT-FAMILY:Arial;FONT-WEIGHT:NORMAL;}.fc3 { COLOR:000000;FONT-SIZE:13PT;FONT-FAMILY:Arial;FONT-WEIGHT:NORMAL;}.fc4 { COLOR:000000;FONT-SIZE:7PT;FONT-FAMILY:Arial;FONT-WEIGHT:NORMAL;}.txt9 { COLOR:000000;FONT-SIZE:9PT;FONT-FAMILY:Arial;FONT-WEIGHT:NORMAL;}.txt8 { COLOR:000000;FONT-SIZE:8PT;FONT-FAMILY:Arial;FONT-WEIGHT:NORMAL;}.ad0 {border-color:000000;border-style:none;border-bottom-width:0PX;border-left-width:0PX;border-top-width:0PX;border-right-width:0PX;}.ad1 {border-color:000000;border-style:none;border-bottom-width:0PX;border-left-width:0PX;border-top-style:solid;border-top-width:1PX;border-right-width:0PX;}.ad2 {border-color:000000;border-style:none;border-bottom-width:0PX;border-left-width:0PX;border-top-style:solid;border-top-width:1PX;border-right-width:0PX;}.ad3 {border-color:000000;border-style:none;border-bottom-width:0PX;border-left-style:solid;border-left-width:1PX;border-top-width:0PX;border-right-width:0PX;}.ad4 {border-color:000000;border-style:none;border-bottom-width:0PX;border-left-style:solid;border-left-width:1PX;border-top-width:0PX;border-right-width:0PX;}.ad5 {border-color:000000;border-style:none;border-bottom-style:solid;border-bottom-width:1PX;border-left-style:solid;border-left-width:1PX;border-top-style:solid;border-top-width:1PX;border-right-style:solid;border-right-width:1PX;}.zawartoscT {border-color:000000;border-style:none;border-bottom-style:solid;border-bottom-width:1PX;border-left-style:solid;border-left-width:1PX;border-top-style:solid;border-top-width:0PX;border-right-style:solid;border-right-width:0PX;}.naglowekT {background-color:f8f8f8;border-color:000000;border-style:none;border-bottom-style:solid;border-bottom-width:1PX;border-left-style:solid;border-left-width:1PX;border-top-style:solid;border-top-width:0PX;border-right-style:solid;border-right-width:0PX;}--></STYLE></HEAD><BODY LANG=\"pl-PL\" LINK=\"#000080\" VLINK=\"#800000\" DIR=\"LTR\">");
                tabelaHTML.AppendLine("<table BORDER=0 BORDERCOLOR=\"#000000\" CELLPADDING=4 CELLSPACING=0 class =\"ad5\" >");
                tabelaHTML.AppendLine("  <THEAD><TR VALIGN=TOP> ");

                // An LP column is written only when the grid shows row headers. Its values count
                // from 1 by row index.
                if (this.dgvNaglowek.RowHeadersVisible)
                {
                    tabelaHTML.AppendLine(" <td  class=\"naglowekT\" ><P  class = \"txt9\">LP</P></td>");
                }
                foreach (DataGridViewColumn dgvc in this.dgvNaglowek.Columns)
                {
                    if (dgvc.Visible)
                    {tabelaHTML.AppendLine("    <td  class=\"naglowekT\" ><P  class = \"txt9\">" + dgvc.HeaderText + "</P></td>");}
                }
                tabelaHTML.AppendLine("  </tr></THEAD>");

                foreach (DataGridViewRow dgvr in (IEnumerable)this.dgvNaglowek.Rows)
                {
                    tabelaHTML.AppendLine("  <tr style=\"page-break-inside:avoid\">");
                    if (this.dgvNaglowek.RowHeadersVisible)
                    {tabelaHTML.AppendLine( "    <td valign=\"Top\" Height=\"" + dgvr.Height + "px\" width=\" 1px\"  class=\"zawartoscT\"><P ALIGN=RIGHT class = \"txt8\" >" + (dgvr.Index + 1).ToString() + "</P></td>");}

                    foreach (DataGridViewCell item in dgvr.Cells)
                    {
                        if (item.Visible)
                        {
                            string wiersz12 = "";
                            // Cells that are empty or hold only spaces get a white dash so the row
                            // keeps its height. Other text has its CRLF pairs turned into <br>.
                            if (item.FormattedValue.ToString().Replace(" ", "") == "")
                            {
                                wiersz12 = "<FONT color=#ffffff>-</FONT>";
                            }
                            else
                            {
                                wiersz12 = (item.FormattedValue.ToString()).Replace("\r\n", "<br>");
                            }
                            string align1 = "";

                            try
                            {
                                // A cell counts as numeric, and is right-aligned, when
                                // Convert.ToDecimal parses it under the current culture after
                                // removing ' zł' and spaces and turning dots into commas. For
                                // example, '1 234.50 zł' becomes '1234,50'. Anything that fails to
                                // parse is left-aligned.
                                Convert.ToDecimal(item.FormattedValue.ToString().Replace(" zł","").Replace(" ","").Replace(".",","));
                                align1 = " ALIGN=RIGHT";

                            }
                            catch
                            {
                                align1 = " ALIGN=left";
                            }

                            // Cell width and height in pixels come from the grid. Any True or
                            // False text, even inside longer text, is shown as [v] or [-].
                            tabelaHTML.AppendLine( "    <td valign=\"Top\" Height=\""+item.Size.Height +"px\" width=\""+item.Size.Width+ "px\"  class=\"zawartoscT\"><P"+align1+" class = \"txt8\" >" + wiersz12.Replace("False","[-]").Replace("True","[v]") + "</P></td>");

                        }
                    }
                    tabelaHTML.AppendLine("  </tr>");
                }
                tabelaHTML.AppendLine("</table>");
                tabelaHTML.AppendLine("</BODY></HTML>");


                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                {
                    // nadTabela is inserted before </HEAD>, and the closing body and html tags are
                    // replaced by the footer from richStopka, with {licencja} filled in with the
                    // configured NIP.
                    this.webBrowser1.DocumentText = tabelaHTML.ToString().Replace("</HEAD>", this.nadTabela+"</HEAD>").Replace("</BODY></HTML>", this.richStopka.Text.Replace("{licencja}", " Licencja dla NIP: " + Properties.Settings.Default.SubiektNIP));
                }
                else
                {
                    this.webBrowser1.DocumentText = tabelaHTML.ToString().Replace("</HEAD>", this.nadTabela+"</HEAD>").Replace("</BODY></HTML>", this.richStopka.Text.Replace("{licencja}", " Licencja dla NIP: " + Properties.Settings.Default.SubiektNIP));
                }
            }

            //naglowek form 
            try
            {

                // The header query runs first and its table is bound to dgvNaglowek. Later steps
                // read kh_id, dok_odNetto and dok_DF from its first row, so when this query fails
                // or returns nothing those steps end in their catches.
                SqlDataAdapter cmh1 = new SqlDataAdapter(text1, this.polacz);
                DataTable tNaglowek11 = new DataTable();
                cmh1.Fill(tNaglowek11);
                this.dgvNaglowek.DataSource = tNaglowek11;

                // Each lookup overwrites the previous one when its column exists, so the last
                // present column wins: a row with both kh_email and dok_email keeps dok_email. A
                // missing column or an empty result throws and is skipped.
                try { this.email = this.dgvNaglowek.Rows[0].Cells["kh_email"].Value.ToString(); } catch { ; }
                try { this.email = this.dgvNaglowek.Rows[0].Cells["dok_email"].Value.ToString(); } catch { ; }
                try { this.email = this.dgvNaglowek.Rows[0].Cells["zl_email"].Value.ToString(); } catch { ; }
                try { this.email = this.dgvNaglowek.Rows[0].Cells["rez_email"].Value.ToString(); } catch { ; }
                try { this.email = this.dgvNaglowek.Rows[0].Cells["zlo_email"].Value.ToString(); } catch { ; }
                try { this.email = this.dgvNaglowek.Rows[0].Cells["rezm_email"].Value.ToString(); } catch { ; }
                // The document number is found the same way; the last existing column among these
                // five takes effect.
                try { this.nrDokumentu = this.dgvNaglowek.Rows[0].Cells["dok_nrpelny"].Value.ToString(); } catch { ; }
                try { this.nrDokumentu = this.dgvNaglowek.Rows[0].Cells["zl_nrpelny"].Value.ToString(); } catch { ; }
                try { this.nrDokumentu = this.dgvNaglowek.Rows[0].Cells["rez_nrpelny"].Value.ToString(); } catch { ; }
                try { this.nrDokumentu = this.dgvNaglowek.Rows[0].Cells["zlo_nrpelny"].Value.ToString(); } catch { ; }
                try { this.nrDokumentu = this.dgvNaglowek.Rows[0].Cells["rezm_nrpelny"].Value.ToString(); } catch { ; }

                try
                {
                    // The first header column whose name contains _nrroz supplies a branch symbol.
                    // When it is not empty, the matching zenvodor_wyp__sl_naglowki row replaces
                    // the two header lines and the place name in the user settings. Save persists
                    // them, so they also apply to later sessions.
                    string nrRozliczeniowy = "";
                    foreach (DataGridViewColumn dgvc1 in this.dgvNaglowek.Columns)
                    {
                        if (dgvc1.Name.Contains("_nrroz"))
                        {
                            nrRozliczeniowy = this.dgvNaglowek.Rows[0].Cells[dgvc1.Index].Value.ToString();
                            break;
                        }
                    }
                    if(nrRozliczeniowy != "")
                    {
                        SqlDataAdapter daN = new SqlDataAdapter("select *  from zenvodor_wyp__sl_naglowki where nag_oddzialSymbol = @symbol", this.polacz);
                        daN.SelectCommand.Parameters.AddWithValue("@symbol", nrRozliczeniowy);
                        DataTable dtN = new DataTable();
                        daN.Fill(dtN);
                        if (dtN.Rows.Count > 0)
                        {
                            Properties.Settings.Default.ProgramPodmiotNaglowek1 = dtN.Rows[0]["nag_naglowek1"].ToString();
                            Properties.Settings.Default.ProgramPodmiotNaglowek2 = dtN.Rows[0]["nag_naglowek2"].ToString();
                            Properties.Settings.Default.ProgramPodmiotMiasto = dtN.Rows[0]["nag_miejsce"].ToString();
                            Properties.Settings.Default.Save();
                        }
                    }
                }
                catch
                {

                }
            }
            catch { ; }


            //RODO zlecenia naprawine
            try
            {
                // Settings rows are read by position inside id ranges. Ids 30–39 hold the RODO
                // footers for orders, reservations and documents, 40–49 the plain footers, and
                // 10–19 six RODO clause texts. Fewer rows than needed make the indexer throw,
                // which skips every later assignment in this try, including the ranges that
                // follow.
                SqlDataAdapter cm22 = new SqlDataAdapter("SELECT *  FROM [zenvodor_wyp_ustawienia] where us_id between 30 and 39 order by us_id", this.polacz);
                DataTable dt15 = new DataTable();
                cm22.Fill(dt15);
                this.stopkaZleceniaRodo = dt15.Rows[0]["us_wartosc1"].ToString();
                this.stopkaRezerwacjeRodo = dt15.Rows[1]["us_wartosc1"].ToString();
                this.stopkaDokumentyRodo = dt15.Rows[2]["us_wartosc1"].ToString();

                //stopka zlecenia naprawine
                cm22 = new SqlDataAdapter("SELECT *  FROM [zenvodor_wyp_ustawienia] where us_id between 40 and 49 order by us_id", this.polacz);
                dt15 = new DataTable();
                cm22.Fill(dt15);
                this.stopkaZlecenia = dt15.Rows[0]["us_wartosc1"].ToString();
                this.stopkaRezerwacje = dt15.Rows[1]["us_wartosc1"].ToString();
                this.stopkaDokumenty = dt15.Rows[2]["us_wartosc1"].ToString();

                //klauzule RODO 10-19
                cm22 = new SqlDataAdapter("SELECT *  FROM [zenvodor_wyp_ustawienia] where us_id between 10 and 19 order by us_id", this.polacz);
                dt15 = new DataTable();
                cm22.Fill(dt15);
                this.rodoAdministrator = dt15.Rows[0]["us_wartosc1"].ToString();
                this.rodoInspektor = dt15.Rows[1]["us_wartosc1"].ToString();
                this.rodoOdbiorcy = dt15.Rows[2]["us_wartosc1"].ToString();

                this.rodoZrodloPozyskania = dt15.Rows[3]["us_wartosc1"].ToString();
                this.rodoPrawoDostepu = dt15.Rows[4]["us_wartosc1"].ToString();
                this.rodoCofniecieZgody = dt15.Rows[5]["us_wartosc1"].ToString();

            }
            catch { ; }
            //end RODO

            //pozycje towarowe
            try
            {
                // Items are bound to dgvPozycje, then the three standard item layouts and the tyre
                // layout run in turn. A blank or failing query skips all of them.
                SqlDataAdapter cmd1 = new SqlDataAdapter(text2, this.polacz);
                DataTable dataPozycje11 = new DataTable();
                cmd1.Fill(dataPozycje11);
                this.dgvPozycje.DataSource = dataPozycje11;
                this.tabelaTowaryStandard(false, false);
                this.tabelaTowaryStandardBezSymbolu(false, false);
                this.tabelaTowaryStandardBezRabatu(false, false);

                this.tabelaOponyStandard();
            }
            catch { ; }
            //materialy towarowe
            try
            {
                // Materials go to dgvMaterialy with their three layout methods. They are skipped
                // when text3 is empty or the query fails.
                SqlDataAdapter cmd1 = new SqlDataAdapter(text3, this.polacz);
                DataTable dataPozycje11 = new DataTable();
                cmd1.Fill(dataPozycje11);
                this.dgvMaterialy.DataSource = dataPozycje11;
                this.tabelaMaterialyStandard(false, false);
                this.tabelaMaterialyStandardBezSymbolu(false, false);
                this.tabelaMaterialyStandardBezRabatu(false, false);

            }
            catch { ; }

            //wzorzece tabel wlasnych
            try
            {
                SqlDataAdapter cmd1 = new SqlDataAdapter("select * from zenvodor_wyp__sl_wzorceWydrukowTabele", this.polacz);
                // The field is replaced before Fill. A failing query therefore leaves it holding
                // an empty table.
                this.tabeleWlasneDt = new DataTable();
                cmd1.Fill(this.tabeleWlasneDt);
            }
            catch { ; }

            //DGV dodatkowa
            try
            {
                // Extra grid 1 is filled from pozycje0. Every column starts at width 104, a value
                // the HTML header below turns into 4%.
                SqlDataAdapter cmd1 = new SqlDataAdapter(pozycje0, this.polacz);
                DataTable dataPozycje11 = new DataTable();
                cmd1.Fill(dataPozycje11);
                this.dgvDodatkowa1.DataSource = dataPozycje11;
                foreach (DataGridViewColumn dgv1 in this.dgvDodatkowa1.Columns)
                {
                    dgv1.Width = 104;
                }
                if (this.rodzajWydruku == "Wypłata pracownik" || this.rodzajWydruku == "Wypłata pracownik godziny" || this.rodzajWydruku == "Wypłata pracownik podsumowanie")
                {
                    try
                    {
                        // Payroll summary: narrower Opis and Wartość columns and currency format
                        // for the values. The inner try keeps a missing column from stopping the
                        // HTML build.
                        this.dgvDodatkowa1.Columns["Opis"].Width = 60;
                        this.dgvDodatkowa1.Columns["Wartość"].Width = 40;
                        this.dgvDodatkowa1.Columns["Wartość"].DefaultCellStyle.Format = "c2";
                    }
                    catch { ; }

                }
                if (this.rodzajWydruku == "Rezerwacja" || this.rodzajWydruku == "Umowa najmu" || this.rodzajWydruku == "Użyczenie - zastępcze")
                {
                    try
                    {
                        // Rental layout: Lp and Czas as integers, Ilość with three decimals, and
                        // set widths for the first three columns. These widths become percentages
                        // in the HTML header.
                        this.dgvDodatkowa1.Columns["Lp"].DefaultCellStyle.Format = "n0";
                        this.dgvDodatkowa1.Columns["Lp"].Width = 3;
                        this.dgvDodatkowa1.Columns[1].Width = 57;
                        this.dgvDodatkowa1.Columns[2].Width = 40;
                        this.dgvDodatkowa1.Columns["Czas"].DefaultCellStyle.Format = "n0";
                        this.dgvDodatkowa1.Columns["Ilość"].DefaultCellStyle.Format = "n3";

                    }
                    catch { ; }

                }

                //TABELA DODATKOWA
                if (this.dgvDodatkowa1.Rows.Count > 0)
                {
                    // The HTML table is rebuilt only when the grid has rows. With no rows,
                    // tabelaDodatkowaHTML1 keeps whatever it held before.
                    this.dgvDodatkowa1.Refresh();


                    //tabela html
                    this.tabelaDodatkowaHTML1 = new StringBuilder();
                    this.tabelaDodatkowaHTML1.AppendLine("<table TABLE borderColor=#666666 cellSpacing=0 cellPadding=4 width=\"100%\" style=\"border:1px solid black;border-collapse:collapse;\">");
                    this.tabelaDodatkowaHTML1.AppendLine("<THEAD><tr>");
                    foreach (DataGridViewColumn dgvc in this.dgvDodatkowa1.Columns)
                    {
                        // Header widths are the column widths read as percent, with every '104'
                        // replaced by '4'. A column set to 40 gives 40%, and a column left at 104
                        // gives 4%.
                        if (dgvc.Visible)
                        {this.tabelaDodatkowaHTML1.AppendLine( "<td  bgColor=#e6e6e6  width=\"" + dgvc.Width.ToString().Replace("104","4")+ "%\" style=\"border:1px solid black; \" ><P><FONT face=\"Arial Narrow, sans-serif\"><FONT size=2 >" + dgvc.HeaderText + "</P></td>");}
                    }
                    this.tabelaDodatkowaHTML1.AppendLine("  </tr>");

                    this.tabelaDodatkowaHTML1.AppendLine("</THEAD>");
                    foreach (DataGridViewRow row in this.dgvDodatkowa1.Rows)
                    {
                        this.tabelaDodatkowaHTML1.AppendLine("<tr style=\"page-break-inside:avoid\">");
                        foreach (DataGridViewCell item in row.Cells)
                        {
                            if (item.Visible)
                            {
                                // Same cell rules as the Tabela export: blank cells become a white
                                // dash, and text that parses as a number is right-aligned.
                                string text13 = "";
                                if (item.FormattedValue.ToString().Replace(" ", "") == "")
                                {
                                    text13 = "<FONT color=#ffffff>-</FONT>";
                                }
                                else
                                {
                                    text13 = (item.FormattedValue.ToString()).Replace("\r\n", "<br>");
                                }
                                string align1 = "";
                                try
                                {
                                    Convert.ToDecimal(item.FormattedValue.ToString().Replace(" zł", "").Replace(" ", "").Replace(".", ","));
                                    align1 = " ALIGN=RIGHT";

                                }
                                catch
                                {
                                    align1 = " ALIGN=left";

                                }
                                // Body cells carry only a height; column widths follow the
                                // percentages in the header row.
                                this.tabelaDodatkowaHTML1.AppendLine( "    <td valign=\"Top\" Height=\"" + item.Size.Height  + "px\" style=\"border:1px solid black;\"><P" + align1 + "><FONT face=\"Arial Narrow, sans-serif\"><FONT size=2>" + text13 + "</P></FONT></FONT></td>");
                            }

                        }

                        this.tabelaDodatkowaHTML1.AppendLine("  </tr>");

                    }
                    this.tabelaDodatkowaHTML1.AppendLine("</table>");
                }


            }
            catch { ; }

            try
            {
                // Extra grid 2 is filled from pozycje1, again starting every column at width 104.
                SqlDataAdapter cmd1 = new SqlDataAdapter(pozycje1, this.polacz);
                DataTable dataPozycje11 = new DataTable();
                cmd1.Fill(dataPozycje11);
                this.dgvDodatkowa2.DataSource = dataPozycje11;
                foreach (DataGridViewColumn dgv1 in this.dgvDodatkowa2.Columns)
                {
                    dgv1.Width = 104;
                }
                if (this.rodzajWydruku == "Wypłata pracownik" || this.rodzajWydruku == "Wypłata pracownik godziny" || this.rodzajWydruku == "Wypłata pracownik podsumowanie")
                {
                    try
                    {
                        // Payroll daily grid, formatted by position. Hour columns 1, 4 and 7 get
                        // two decimals; rates and values in columns 2, 3, 5, 6, 8, 9, 11 and 12
                        // get currency. Column 10, absence, keeps its default format. Changing the
                        // column order of pozycje1 shifts these formats onto other columns.
                        this.dgvDodatkowa2.Columns[1].DefaultCellStyle.Format = "n2";
                        this.dgvDodatkowa2.Columns[2].DefaultCellStyle.Format = "c2";
                        this.dgvDodatkowa2.Columns[3].DefaultCellStyle.Format = "c2";
                        this.dgvDodatkowa2.Columns[4].DefaultCellStyle.Format = "n2";
                        this.dgvDodatkowa2.Columns[5].DefaultCellStyle.Format = "c2";
                        this.dgvDodatkowa2.Columns[6].DefaultCellStyle.Format = "c2";
                        this.dgvDodatkowa2.Columns[7].DefaultCellStyle.Format = "n2";
                        this.dgvDodatkowa2.Columns[8].DefaultCellStyle.Format = "c2";
                        this.dgvDodatkowa2.Columns[9].DefaultCellStyle.Format = "c2";
                        this.dgvDodatkowa2.Columns[11].DefaultCellStyle.Format = "c2";
                        this.dgvDodatkowa2.Columns[12].DefaultCellStyle.Format = "c2";
                    }
                    catch { ; }
                }
                if (this.rodzajWydruku == "Rezerwacja" || this.rodzajWydruku == "Umowa najmu" || this.rodzajWydruku == "Użyczenie - zastępcze")
                {
                    try
                    {
                        // Rental price grid: Lp and Czas as integers, Ilość with three decimals,
                        // prices and values with two decimals, and set widths for the first three
                        // columns.
                        this.dgvDodatkowa2.Columns["Lp"].DefaultCellStyle.Format = "n0";
                        this.dgvDodatkowa2.Columns["Lp"].Width = 3;
                        this.dgvDodatkowa2.Columns[1].Width = 42;
                        this.dgvDodatkowa2.Columns[2].Width = 40;
                        this.dgvDodatkowa2.Columns["Cena brutto"].DefaultCellStyle.Format = "n2";
                        this.dgvDodatkowa2.Columns["Wartość brutto"].DefaultCellStyle.Format = "n2";
                        this.dgvDodatkowa2.Columns["Czas"].DefaultCellStyle.Format = "n0";
                        this.dgvDodatkowa2.Columns["Ilość"].DefaultCellStyle.Format = "n3";

                    }
                    catch { ; }
                }
                //TABELA DODATKOWA 2
                if (this.dgvDodatkowa2.Rows.Count > 0)
                {
                    // As with grid 1, tabelaDodatkowaHTML2 is rebuilt only when rows exist.
                    this.dgvDodatkowa2.Refresh();


                    //tabela html
                    this.tabelaDodatkowaHTML2 = new StringBuilder();

                    this.tabelaDodatkowaHTML2.AppendLine("<table TABLE borderColor=#666666 cellSpacing=0 cellPadding=4 width=\"100%\" style=\"border:1px solid black;border-collapse:collapse;\">");
                    this.tabelaDodatkowaHTML2.AppendLine("<THEAD><tr>");
                    foreach (DataGridViewColumn dgvc in this.dgvDodatkowa2.Columns)
                    {
                        // Header widths use the same rule: the width read as percent, with 104
                        // becoming 4.
                        if (dgvc.Visible)
                        {this.tabelaDodatkowaHTML2.AppendLine( "<td  bgColor=#e6e6e6 width=\"" + dgvc.Width.ToString().Replace("104", "4") + "%\" style=\"border:1px solid black; \" ><P><FONT face=\"Arial Narrow, sans-serif\"><FONT size=2 >" + dgvc.HeaderText + "</P></td>");}
                    }
                    this.tabelaDodatkowaHTML2.AppendLine("  </tr></THEAD>");

                    foreach (DataGridViewRow row in this.dgvDodatkowa2.Rows)
                    {
                        this.tabelaDodatkowaHTML2.AppendLine("  <tr style=\"page-break-inside:avoid\">");
                        foreach (DataGridViewCell item in row.Cells)
                        {
                            if (item.Visible)
                            {
                                string text13 = "";
                                if (item.FormattedValue.ToString().Replace(" ", "") == "")
                                {
                                    text13 = "<FONT color=#ffffff>-</FONT>";
                                }
                                else
                                {
                                    text13 = (item.FormattedValue.ToString()).Replace("\r\n", "<br>");
                                }
                                string align1 = "";

                                try
                                {
                                    Convert.ToDecimal(item.FormattedValue.ToString().Replace(" zł", "").Replace(" ", "").Replace(".", ","));
                                    align1 = " ALIGN=RIGHT";

                                }
                                catch
                                {
                                    align1 = " ALIGN=left";

                                }

                                this.tabelaDodatkowaHTML2.AppendLine( "    <td valign=\"Top\" Height=\"" + item.Size.Height + "px\" style=\"border:1px solid black;\"><P" + align1 + "><FONT face=\"Arial Narrow, sans-serif\"><FONT size=2>" + text13 + "</P></FONT></FONT></td>");
                            }

                        }

                        this.tabelaDodatkowaHTML2.AppendLine("  </tr>");

                    }
                    this.tabelaDodatkowaHTML2.AppendLine("</table>");
                }


            }
            catch { ; }

            //naglowek dgv dodatkowa3
            try
            {
                // Extra grid 3 is filled from pozycje2, which only the payroll kinds set.
                SqlDataAdapter cmd1 = new SqlDataAdapter(pozycje2, this.polacz);
                DataTable dataPozycje11 = new DataTable();
                cmd1.Fill(dataPozycje11);
                this.dgvDodatkowa3.DataSource = dataPozycje11;
                foreach (DataGridViewColumn dgv1 in this.dgvDodatkowa3.Columns)
                {
                    dgv1.Width = 104;
                }
                if (this.rodzajWydruku == "Wypłata pracownik" || this.rodzajWydruku == "Wypłata pracownik godziny" || this.rodzajWydruku == "Wypłata pracownik podsumowanie")
                {
                    try
                    {
                        // Piecework grid: quantity in column 3 with three decimals, rate in column
                        // 4 and sum in column 5 as currency.
                        this.dgvDodatkowa3.Columns[3].DefaultCellStyle.Format = "n3";
                        this.dgvDodatkowa3.Columns[4].DefaultCellStyle.Format = "c2";
                        this.dgvDodatkowa3.Columns[5].DefaultCellStyle.Format = "c2";
                    }
                    catch { ; }
                }



                //TABELA DODATKOWA 3
                if (this.dgvDodatkowa3.Rows.Count > 0)
                {
                    // tabelaDodatkowaHTML3 is rebuilt only when rows exist; otherwise it keeps its
                    // earlier content.
                    this.dgvDodatkowa3.Refresh();


                    //tabela html
                    this.tabelaDodatkowaHTML3 = new StringBuilder();

                    this.tabelaDodatkowaHTML3.AppendLine("<table TABLE borderColor=#666666 cellSpacing=0 cellPadding=4 width=\"100%\" style=\"border:1px solid black;border-collapse:collapse;\">");
                    this.tabelaDodatkowaHTML3.AppendLine("<THEAD><tr>");
                    foreach (DataGridViewColumn dgvc in this.dgvDodatkowa3.Columns)
                    {
                        // Header widths again follow the 104-to-4 percent rule.
                        if (dgvc.Visible)
                        {this.tabelaDodatkowaHTML3.AppendLine( "<td  bgColor=#e6e6e6  width=\"" + dgvc.Width.ToString().Replace("104", "4") + "%\" style=\"border:1px solid black; \" ><P><FONT face=\"Arial Narrow, sans-serif\"><FONT size=2 >" + dgvc.HeaderText + "</P></td>");}
                    }
                    this.tabelaDodatkowaHTML3.AppendLine("</tr></THEAD>");
                    foreach (DataGridViewRow row in this.dgvDodatkowa3.Rows)
                    {
                        this.tabelaDodatkowaHTML3.AppendLine("  <tr style=\"page-break-inside:avoid\">");
                        foreach (DataGridViewCell item in row.Cells)
                        {
                            if (item.Visible)
                            {
                                string text13 = "";
                                if (item.FormattedValue.ToString().Replace(" ", "") == "")
                                {
                                    text13 = "<FONT color=#ffffff>-</FONT>";
                                }
                                else
                                {
                                    text13 = (item.FormattedValue.ToString()).Replace("\r\n", "<br>");
                                }
                                string align1 = "";

                                try
                                {
                                    Convert.ToDecimal(item.FormattedValue.ToString().Replace(" zł", "").Replace(" ", "").Replace(".", ","));
                                    align1 = " ALIGN=RIGHT";

                                }
                                catch
                                {
                                    align1 = " ALIGN=left";

                                }


                                this.tabelaDodatkowaHTML3.AppendLine( "    <td valign=\"Top\" Height=\"" + item.Size.Height + "px\"  style=\"border:1px solid black;\"><P" + align1 + "><FONT face=\"Arial Narrow, sans-serif\"><FONT size=2>" + text13 + "</P></FONT></FONT></td>");
                            }

                        }

                        this.tabelaDodatkowaHTML3.AppendLine("  </tr>");

                    }
                    this.tabelaDodatkowaHTML3.AppendLine("</table>");
                }

            }
            catch { ; }

            //czas pracy mechanika
            try
            {
                SqlDataAdapter cmd1 = new SqlDataAdapter(tabZHTML, this.polacz);
                // czasPracy is replaced before Fill, so for kinds without tabZHTML, or on failure,
                // it holds an empty table.
                this.czasPracy = new DataTable();
                cmd1.Fill(this.czasPracy);


            }

            catch { ; }

            //tabela VAT
            try
            {
                // Documents priced from net (dok_odNetto True) use tabPHTML instead of tabVATHTML.
                // Kinds whose header lacks this column throw here, so the VAT grid stays unfilled
                // and tabelaTowaryVat does not run.
                if (this.dgvNaglowek.Rows[0].Cells["dok_odNetto"].Value.ToString() == "True")
                {
                    tabVATHTML = tabPHTML;
                }
                SqlDataAdapter cmh1 = new SqlDataAdapter(tabVATHTML, this.polacz);
                DataTable tNagReklamar = new DataTable();
                cmh1.Fill(tNagReklamar);
                this.dgvVat.DataSource = tNagReklamar;
                this.tabelaTowaryVat();
            }
            catch { ; }


            //wypelnianie comboboxa
            string query = "";
            // Templates for this print kind and the selected purpose, default ones first and then
            // by name. The ids are converted to text, which lets the string values set below match
            // them as SelectedValue.
            query = "SELECT convert(varchar(10),[rezw_id]) id,[rezw_nazwa] nazwa FROM [zenvodor_wyp__sl_wzorceWydrukow] where [rezw_rodzaj] =@rodzaj and rezw_przeznaczenie =@przeznaczenie order  by  rezw_domyslny desc, rezw_nazwa";

            SqlDataAdapter cm221 = new SqlDataAdapter(query, this.polacz);
            cm221.SelectCommand.Parameters.AddWithValue("@rodzaj", this.rodzajWydruku ?? "");
            cm221.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
            DataTable dt151 = new DataTable();
            // This fill is outside any try, so a failure here ends the handler before template
            // selection and control setup.
            cm221.Fill(dt151);
            this.cbWzorceWydrukow.ValueMember = "id";
            this.cbWzorceWydrukow.DisplayMember = "nazwa";
            this.cbWzorceWydrukow.DataSource = dt151;

            //blok domyslny wzorzec
            try
            {
                // The timer is started with a 200 ms interval before the modal message box is
                // shown.
                this.timer1.Interval = 200;
                this.timer1.Enabled = true;
                MessageBox.Show("Generuję wydruk");
                // A template id passed in wzorzecLewa takes precedence over stored defaults.
                // Otherwise, unless the program runs in standard mode, the user's saved default
                // for the kind is selected.
                if(this.wzorzecLewa != "")
                {
                    cbWzorceWydrukow.SelectedValue = wzorzecLewa;
                }
                else
                {
                    try
                    {
                        if (Properties.Settings.Default.programStandard == false)
                        {
                            // The storage-customer case is tested on its own, and the else-if
                            // chain begins with storage labels, which use the same saved setting.
                            // Optician and production kinds share the optician settings.
                            if (this.rodzajWydruku == "Przechowalnia opon - klient") { this.cbWzorceWydrukow.SelectedValue = Properties.Settings.Default.wzorzecPrzechowalniaoponklient; }

                            if (this.rodzajWydruku == "Przechowalnia opon - etykiety") { this.cbWzorceWydrukow.SelectedValue = Properties.Settings.Default.wzorzecPrzechowalniaoponklient; }

                            else if (this.rodzajWydruku == "Rezerwacja") { this.cbWzorceWydrukow.SelectedValue = Properties.Settings.Default.wzorzecRezerwacja; }

                            else if (this.rodzajWydruku == "Rozliczenie") { this.cbWzorceWydrukow.SelectedValue = Properties.Settings.Default.wzorzecRozliczenie; }

                            else if (this.rodzajWydruku == "Sprzedaż - Faktura VAT") { this.cbWzorceWydrukow.SelectedValue = Properties.Settings.Default.wzorzecSprzedazFakturaVAT; }

                            else if (this.rodzajWydruku == "Sprzedaż - Faktura VAT do paragonu") { this.cbWzorceWydrukow.SelectedValue = Properties.Settings.Default.wzorzecSprzedazFakturaVATparagon; }

                            else if (this.rodzajWydruku == "Sprzedaż - Paragon") { this.cbWzorceWydrukow.SelectedValue = Properties.Settings.Default.wzorzecSprzedazParagon; }

                            else if (this.rodzajWydruku == "Sprzedaż - Sprzedaż inna") { this.cbWzorceWydrukow.SelectedValue = Properties.Settings.Default.wzorzecSprzedazSprzedazinna; }

                            else if (this.rodzajWydruku == "Magazyn - RW rozchód wewnętrzny") { this.cbWzorceWydrukow.SelectedValue = Properties.Settings.Default.wzorzecMagazynRW; }

                            else if (this.rodzajWydruku == "Magazyn - PW przychód wewnętrzny") { this.cbWzorceWydrukow.SelectedValue = Properties.Settings.Default.wzorzecMagazynPW; }

                            else if (this.rodzajWydruku == "Umowa najmu") { this.cbWzorceWydrukow.SelectedValue = Properties.Settings.Default.wzorzecUmowanajmu; }

                            else if (this.rodzajWydruku == "Zakup - Faktura VAT") { this.cbWzorceWydrukow.SelectedValue = Properties.Settings.Default.wzorzecZakupFakturaVAT; }

                            else if (this.rodzajWydruku == "Zamówienia - Zamówienie do dostawcy") { this.cbWzorceWydrukow.SelectedValue = Properties.Settings.Default.wzorzecZamowieniaZamowieniedodostawcy; }

                            else if (this.rodzajWydruku == "Zamówienia - Zamówienie od klienta") { this.cbWzorceWydrukow.SelectedValue = Properties.Settings.Default.wzorzecZamowieniaZamowienieodklienta; }

                            else if (this.rodzajWydruku == "Zlecenie serwisowe - klient") { this.cbWzorceWydrukow.SelectedValue = Properties.Settings.Default.wzorzecZlecenieserwisoweklient; }

                            else if (this.rodzajWydruku == "Zlecenie serwisowe - serwis") { this.cbWzorceWydrukow.SelectedValue = Properties.Settings.Default.wzorzecZlecenieserwisoweserwis; }

                            else if (this.rodzajWydruku == "Zlecenie optyk - klient") { this.cbWzorceWydrukow.SelectedValue = Properties.Settings.Default.wzorzecZlecenieoptykklient; }

                            else if (this.rodzajWydruku == "Zlecenie optyk - produkcja") { this.cbWzorceWydrukow.SelectedValue = Properties.Settings.Default.wzorzecZlecenieoptykprodukcja; }

                            else if (this.rodzajWydruku == "Zlecenie produkcja - klient") { this.cbWzorceWydrukow.SelectedValue = Properties.Settings.Default.wzorzecZlecenieoptykklient; }

                            else if (this.rodzajWydruku == "Zlecenie produkcja - produkcja") { this.cbWzorceWydrukow.SelectedValue = Properties.Settings.Default.wzorzecZlecenieoptykprodukcja; }
                            // The status label is set in non-standard mode even when no kind in
                            // the chain matched.
                            this.toolStripStatusLabel1.Text = "Wzorzec użytkownika Windows";

                        }
                    }
                    catch { ; }

                }

                try 
                { 
                    if(Properties.Settings.Default.programStandard == false) 
                    {
                        // Per-customer template: a non-deleted template linked to kh_id of the
                        // header's first row, for this kind and purpose. It overrides any choice
                        // above, including wzorzecLewa.
                        string kontrahent = this.dgvNaglowek.Rows[0].Cells["kh_id"].Value.ToString();
                        string query01 = "select * from zenvodor_wyp__KantrahenciWydruki inner join zenvodor_wyp__sl_wzorceWydrukow on khw_wydrukId=rezw_id \r\n"
                            + "where isnull( rezw_rodzaj,'')=@rodzaj and rezw_przeznaczenie=@przeznaczenie and isnull(rezw_del,0)=0 and khw_khid=@kontrahent";

                        SqlDataAdapter cme1 = new SqlDataAdapter(query01,this.polacz);
                        cme1.SelectCommand.Parameters.AddWithValue("@rodzaj", this.rodzajWydruku ?? "");
                        cme1.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                        cme1.SelectCommand.Parameters.AddWithValue("@kontrahent", this.dgvNaglowek.Rows[0].Cells["kh_id"].Value.ToString());
                        DataTable dte1 = new DataTable();
                        cme1.Fill(dte1);
                        // With no linked template, Rows[0] throws, and control moves to the
                        // last-used lookup in the catch.
                        this.cbWzorceWydrukow.SelectedValue = dte1.Rows[0]["rezw_id"].ToString();
                        this.toolStripStatusLabel1.Text = "Wybrano wzorzec indywidualny";
                    }
                } 
                catch 
                {
                    try
                    {
                        // The last-used template is looked up only when last-used saving is on. It
                        // is keyed by document id, kind and purpose; no stored record throws and
                        // is ignored.
                        if (Properties.Settings.Default.programStandard == false && this.chZapisujWzorzec.Checked == true)
                        {
                            string kontrahent = this.dgvNaglowek.Rows[0].Cells["kh_id"].Value.ToString();
                            string query01 = "SELECT * FROM [zenvodor_wyp__sl_wzorceWydrukowOstatnie] where ost_dokid=@dokId and ost_typ=@rodzaj" 
                                + "  and ost_przeznaczenie=@przeznaczenie \r\n";

                            SqlDataAdapter cme1 = new SqlDataAdapter(query01, this.polacz);
                            cme1.SelectCommand.Parameters.AddWithValue("@dokId", this.id ?? "");
                            cme1.SelectCommand.Parameters.AddWithValue("@rodzaj", this.rodzajWydruku ?? "");
                            cme1.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                            DataTable dte1 = new DataTable();
                            cme1.Fill(dte1);

                            // A stored template that differs from the current choice is selected,
                            // and the status label and an orange desktop alert at the top right
                            // report the switch. When it is already selected, nothing changes.
                            if (cbWzorceWydrukow.SelectedValue.ToString() != dte1.Rows[0]["ost_rezwId"].ToString())
                            {
                                this.cbWzorceWydrukow.SelectedValue = dte1.Rows[0]["ost_rezwId"].ToString();
                                this.toolStripStatusLabel1.Text = "Wybrano ostatni użyty wzorzec";

                                DesktopAlert.Show("UWAGA:\r\n\r\nWybrano ostatni użyty wzorzec\r\n" + cbWzorceWydrukow.Text.ToString(), "\uF016", eSymbolSet.Awesome, Color.Empty, eDesktopAlertColor.Orange, eAlertPosition.TopRight, 9, 0L, null);
                            }
                        }
                    }
                    catch 
                    {
                        
                    }
                }
            }
            catch { ; }

            // History prints are built by historiaNapraw after the grids are filled. The template
            // controls are hidden and last-used saving is switched off.
            if (this.rodzajWydruku == "Historia napraw")
            {this.historiaNapraw(); this.btEdytujWzorzec.Visible = false; this.cbWzorceWydrukow.Visible = false; this.chZapisujWzorzec.Checked = false; this.chZapisujWzorzec.Visible = false;}  

            if(this.rodzajWydruku.Contains("Tabela"))
            {
                // Tabela output is already in the browser, so the template controls are hidden and
                // last-used saving is off.
                this.btEdytujWzorzec.Visible = false;
                this.cbWzorceWydrukow.Visible = false;
                this.chZapisujWzorzec.Checked = false;
                this.chZapisujWzorzec.Visible = false;
            }

            // Standard mode locks the template choice and turns last-used saving off.
            if (Properties.Settings.Default.programStandard == true){this.cbWzorceWydrukow.Enabled = false; this.chZapisujWzorzec.Checked = false; this.chZapisujWzorzec.Enabled = false; }

            // The fiscal checkbox is used only in stand-alone mode. It is enabled for receipts or
            // VAT invoices when the matching setting allows it. It is pre-checked when the
            // header's dok_DF reads False and the matching automatic setting is on.
            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
            {
                if (this.rodzajWydruku == "Sprzedaż - Paragon" && Properties.Settings.Default.DfFiskalizujPA == true)
                {
                    this.chFiskalizuj.Enabled = true;

                    try
                    {
                        if (dgvNaglowek.Rows[0].Cells["dok_DF"].Value.ToString() == "False" || dgvNaglowek.Rows[0].Cells["dok_DF"].Value.ToString() == "false")
                        {
                            if (Properties.Settings.Default.DfFiskalizujPAAutomat == true)
                            {
                                this.chFiskalizuj.Checked = true;
                            }
                        }
                    }
                    catch { ; }
                }

                else if (this.rodzajWydruku == "Sprzedaż - Faktura VAT" && Properties.Settings.Default.DfFiskalizujFV == true)
                {
                    this.chFiskalizuj.Enabled = true;

                    try
                    {
                        if (dgvNaglowek.Rows[0].Cells["dok_DF"].Value.ToString() == "False" || dgvNaglowek.Rows[0].Cells["dok_DF"].Value.ToString() == "false")
                        {
                            if (Properties.Settings.Default.DfFiskalizujFVAutomat == true)
                            {
                                this.chFiskalizuj.Checked = true;
                            }
                        }
                    }
                    catch { ; }
                }
            }
            // Kinds whose branch set no typKartoteki leave btDoPlikow disabled.
            if(this.typKartoteki == "")
            {
                this.btDoPlikow.Enabled = false;
            }
           
            {   //uprawnienia wzorce dodatkowe
                // This permission check runs last. When it fails, it locks the template combo box
                // and last-used saving, whatever was enabled above.
                if (uprawnieniaOdczt("10400007") == false) { cbWzorceWydrukow.Enabled = false; this.chZapisujWzorzec.Checked = false; this.chZapisujWzorzec.Enabled = false; } 
            }
        }
    }
}
