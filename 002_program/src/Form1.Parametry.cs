/*
 * Loads configuration for the selected program from SQL Server tables into the application
 * settings and then copies some of it onto form captions, at most once per program value per
 * session. wczytaj_parametry opens one connection and runs a fixed sequence of independent
 * queries, each inside its own try/catch, so a failed query keeps what was already read and the
 * later queries still run. Most values are read by row position in an ordered result, so what each
 * setting receives depends on which ids exist in the table. Settings are saved inside several
 * blocks and once more at the end, and then the program value is appended to wczytaneParametry to
 * mark it as loaded.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The early-out depends on wczytaneParametry, which this method appends to only after all
        /// blocks have run. A repeated call for the same programWybrany therefore does no database
        /// work. string.Contains throws ArgumentNullException when programWybrany is null, and that
        /// exception leaves the method before any query runs.
        /// </summary>
        private void wczytaj_parametry()
        {

            // Contains is a substring test on a comma-separated text. The program counts as loaded
            // when its value appears anywhere in the list, including inside a longer value
            // recorded earlier.
            if (wczytaneParametry.Contains(Properties.Settings.Default.programWybrany))
            {


            }
            else
            {

                //pierwsze wczytanie danych z sql

                SqlConnection conn = new SqlConnection(ZrobTestConnString());
                // Opening the connection is the only step whose failure ends the method. In that
                // case wczytaneParametry is not updated, so the next call tries the whole load
                // again.
                try
                {
                    conn.Open();
                }
                catch
                {
                    return;
                }

                // Every read in this block indexes rows directly. A missing row throws straight
                // into the empty catch and skips the remaining assignments, this block's Save and
                // the caption updates. Values assigned before the throw stay in memory and are
                // persisted by the final Save.
                try
                {
                    // Contractor data is read only when programWspolpraca equals this exact
                    // literal. In any other mode the ProgramPodmiot settings keep their stored
                    // values.
                    if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                    {
                        // The query reads the contractor row with kh_id = 0 and builds the display
                        // texts in SQL. miasto is the postal code, a space and the city. ulica is
                        // the street, a space and the house number, followed by '/' and the flat
                        // number only when the flat number is non-empty. For example, street
                        // Polna, number 5, flat 2 gives Polna 5/2, and with no flat it gives Polna
                        // 5. Any failure here, including having no kh_id = 0 row, is swallowed.
                        try
                        {
                            //dane podmiotu
                            SqlDataAdapter sdaPodmiot = new SqlDataAdapter("select kh_nazwapelna nazwa,kh_kod+' '+kh_miasto miasto , kh_ulica +' '+kh_nrdomu+ case when ISNULL (kh_nrlokalu,'')<>'' then '/'+kh_nrlokalu else''end ulica,kh_nip nip , * from zenvodor_wyp__kontrahenci where kh_id=0", conn);
                            DataTable dtPodmiot = new DataTable();
                            sdaPodmiot.Fill(dtPodmiot);
                            // Under SQL Server's default rule, a NULL part makes a whole +
                            // expression NULL. Such a column arrives as DBNull, and DBNull's
                            // ToString gives an empty string.
                            Properties.Settings.Default.ProgramPodmiotNazwa = dtPodmiot.Rows[0]["nazwa"].ToString();
                            Properties.Settings.Default.ProgramPodmiotMiastoiKod = dtPodmiot.Rows[0]["miasto"].ToString();
                            Properties.Settings.Default.ProgramPodmiotUlica = dtPodmiot.Rows[0]["ulica"].ToString();
                            Properties.Settings.Default.ProgramPodmiotNip = dtPodmiot.Rows[0]["nip"].ToString();
                            // ProgramPodmiotMiasto takes the bare kh_miasto column, unlike
                            // ProgramPodmiotMiastoiKod. The branch header lookup further down may
                            // overwrite it.
                            Properties.Settings.Default.ProgramPodmiotMiasto = dtPodmiot.Rows[0]["kh_miasto"].ToString();
                        }
                        catch
                        {
                        }
                    }

                    //nagłówki z ustawień
                    SqlDataAdapter sda = new SqlDataAdapter("select us_id, us_wartosc1  from zenvodor_wyp_ustawienia where us_id between 1 and 9 order by us_id", conn);
                    DataTable dt = new DataTable();
                    sda.Fill(dt);
                    // Rows are taken by position, not by us_id. Row 0 and row 1 are the two lowest
                    // ids present between 1 and 9: if id 1 is absent but ids 2 and 3 exist, the
                    // headers come from 2 and 3. Fewer than two rows aborts the block.
                    Properties.Settings.Default.ProgramPodmiotNaglowek1 = dt.Rows[0][1].ToString();
                    Properties.Settings.Default.ProgramPodmiotNaglowek2 = dt.Rows[1][1].ToString();


                    //strona www drukowana stopka
                    sda = new SqlDataAdapter("select us_id, us_wartosc1  from zenvodor_wyp_ustawienia where us_id between 20 and 20 order by us_id", conn);
                    dt = new DataTable();
                    sda.Fill(dt);
                    // The range 20 to 20 selects only us_id 20. A missing row throws here and
                    // skips everything after it in the block.
                    Properties.Settings.Default.ProgramPodmiotNaglowekStopkaWww = dt.Rows[0][1].ToString();

                    //użycie nagłówka z wybranego miejsca w serwisie serwisu zlecen
                    try
                    {
                        //nagłówki z ustawień
                        SqlDataAdapter sdaNaglowki = new SqlDataAdapter("select *  from zenvodor_wyp__sl_naglowki where nag_oddzialSymbol = @symbol", conn);
                        // A null ProgramSymbolZlec is sent as an empty string, which matches only
                        // header rows whose branch symbol is empty.
                        sdaNaglowki.SelectCommand.Parameters.AddWithValue("@symbol", Properties.Settings.Default.ProgramSymbolZlec ?? "");
                        DataTable dtNaglowki = new DataTable();
                        sdaNaglowki.Fill(dtNaglowki);

                        // When a header row exists for the branch symbol, it overrides both
                        // headers read above and the city taken from the contractor row, so this
                        // step must stay after them. The query has no ORDER BY, so with several
                        // matches the first row the server returns wins. With no match the earlier
                        // values stand, and a failed query is swallowed by its own catch.
                        if (dtNaglowki.Rows.Count > 0)
                        {
                            Properties.Settings.Default.ProgramPodmiotNaglowek1 = dtNaglowki.Rows[0]["nag_naglowek1"].ToString();
                            Properties.Settings.Default.ProgramPodmiotNaglowek2 = dtNaglowki.Rows[0]["nag_naglowek2"].ToString();
                            Properties.Settings.Default.ProgramPodmiotMiasto = dtNaglowki.Rows[0]["nag_miejsce"].ToString();
                        }

                    }
                    catch
                    {
                    }



                    //sprawdzanie danych - stan blokady
                    sda = new SqlDataAdapter("select us_wartosc1, us_wartosc2  from zenvodor_wyp_ustawienia where us_id=90001", conn);
                    dt = new DataTable();
                    sda.Fill(dt);

                    // us_id 90001 supplies blokadaInternet from us_wartosc1 and
                    // blokadaInternetWiadomosc from us_wartosc2, both held in form fields. Without
                    // that row both fields keep their previous values and the rest of the block is
                    // skipped.
                    blokadaInternet = dt.Rows[0][0].ToString();
                    blokadaInternetWiadomosc = dt.Rows[0][1].ToString();

                    // Copying the value into programFreeWersja makes it persist with the other
                    // settings.
                    Properties.Settings.Default.programFreeWersja = blokadaInternet;



                    // Only ids 500 to 699 for the current programWybranyPrzeznaczenie are read,
                    // with a null value sent as an empty string. Every setting below is taken by
                    // its position in this ordered result, so at least 25 rows (positions 0 to 24)
                    // are needed. A missing or extra id shifts each later setting onto a different
                    // id's value.
                    sda = new SqlDataAdapter("select us_id, us_wartosc1  from zenvodor_wyp_ustawienia where us_id between 500 and 699 and us_przeznaczenie = @przeznaczenie order by us_id ", conn);
                    sda.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                    dt = new DataTable();
                    // Each yes/no flag below is true only when its trimmed value is exactly T or
                    // t. Any other text, including empty or DBNull, gives false: " t " counts as
                    // true, while Y or 1 count as false.
                    sda.Fill(dt);

                    //wymuszenie uzupelnienia licznika w oknie zleceń
                    if (dt.Rows[0][1].ToString().Trim() == "T" || dt.Rows[0][1].ToString().Trim() == "t")
                    {
                        Properties.Settings.Default.oknoZlecenieLicznikWymuszaj = true;
                    }
                    else
                    {
                        Properties.Settings.Default.oknoZlecenieLicznikWymuszaj = false;
                    }


                    //nazwy poziomów z okna zleceń
                    Properties.Settings.Default.pojPW1 = dt.Rows[1][1].ToString();
                    // Positions 1 to 4 fill pojPW1 to pojPW4 in order. These values are stored
                    // untrimmed.
                    Properties.Settings.Default.pojPW2 = dt.Rows[2][1].ToString();
                    Properties.Settings.Default.pojPW3 = dt.Rows[3][1].ToString();
                    Properties.Settings.Default.pojPW4 = dt.Rows[4][1].ToString();

                    // Positions 5 to 10 fill the six oknoZleceniePw settings. Only the first five
                    // are shown on labels further down.
                    Properties.Settings.Default.oknoZleceniePw1 = dt.Rows[5][1].ToString();
                    Properties.Settings.Default.oknoZleceniePw2 = dt.Rows[6][1].ToString();
                    Properties.Settings.Default.oknoZleceniePw3 = dt.Rows[7][1].ToString();
                    Properties.Settings.Default.oknoZleceniePw4 = dt.Rows[8][1].ToString();
                    Properties.Settings.Default.oknoZleceniePw5 = dt.Rows[9][1].ToString();
                    Properties.Settings.Default.oknoZleceniePw6 = dt.Rows[10][1].ToString();

                    //wymuszanie uzpełniania telefonu
                    if (dt.Rows[11][1].ToString().Trim() == "T" || dt.Rows[11][1].ToString().Trim() == "t")
                    {
                        // Position 11 sets the phone flag, and positions 12 and 13 set the two
                        // mechanic flags below with the same T/t rule.
                        Properties.Settings.Default.oknoZlecenieTelefonWymuszaj = true;
                    }
                    else
                    {
                        Properties.Settings.Default.oknoZlecenieTelefonWymuszaj = false;
                    }

                    //wymuszenie wyboru pozycji mechanika przy dodawaniu zlecenia
                    if (dt.Rows[12][1].ToString().Trim() == "T" || dt.Rows[12][1].ToString().Trim() == "t")
                    {
                        Properties.Settings.Default.oknoZleceniePozycjaMechanikWymuszaj = true;
                    }
                    else
                    {
                        Properties.Settings.Default.oknoZleceniePozycjaMechanikWymuszaj = false;
                    }

                    //wymuszenie przenoszenia pozycji mechanika na fakture przy spr/serw
                    if (dt.Rows[13][1].ToString().Trim() == "T" || dt.Rows[13][1].ToString().Trim() == "t")
                    {
                        Properties.Settings.Default.oknoZleceniePozycjaMechanikPrzenosNaFV = true;
                    }
                    else
                    {
                        Properties.Settings.Default.oknoZleceniePozycjaMechanikPrzenosNaFV = false;
                    }

                    //kod klienta tymczasowego
                    Properties.Settings.Default.programKlientTymczasowy = dt.Rows[14][1].ToString().Trim();

                    //wymuszenie uzupelnienia udzialu w zamowieniu
                    if (dt.Rows[15][1].ToString().Trim() == "T" || dt.Rows[15][1].ToString().Trim() == "t")
                    {
                        // Position 14, just above, stores programKlientTymczasowy trimmed.
                        // Positions 15 to 18 are flags read with the T/t rule, in the order of the
                        // four settings that follow.
                        Properties.Settings.Default.oknoZlecenieUdzialWymuszaj = true;
                    }
                    else
                    {
                        Properties.Settings.Default.oknoZlecenieUdzialWymuszaj = false;
                    }

                    //wymuszenie uzupelnienia prowadzacego
                    if (dt.Rows[16][1].ToString().Trim() == "T" || dt.Rows[16][1].ToString().Trim() == "t")
                    {
                        Properties.Settings.Default.oknoZlecenieProwadzacyWymuszaj = true;
                    }
                    else
                    {
                        Properties.Settings.Default.oknoZlecenieProwadzacyWymuszaj = false;
                    }


                    //wymuszenie uzupelnienia email
                    if (dt.Rows[17][1].ToString().Trim() == "T" || dt.Rows[17][1].ToString().Trim() == "t")
                    {
                        Properties.Settings.Default.oknoZlecenieEmailWymuszaj = true;
                    }
                    else
                    {
                        Properties.Settings.Default.oknoZlecenieEmailWymuszaj = false;
                    }

                    //wymuszenie uzupelnienia ECP
                    if (dt.Rows[18][1].ToString().Trim() == "T" || dt.Rows[18][1].ToString().Trim() == "t")
                    {
                        Properties.Settings.Default.oknoZlecenieECPWymuszaj = true;
                    }
                    else
                    {
                        Properties.Settings.Default.oknoZlecenieECPWymuszaj = false;
                    }

                    //zapisanie opisu dodatkowych kolumn tw_par
                    Properties.Settings.Default.twPole1 = dt.Rows[19][1].ToString().Trim();
                    // The twPole labels come from positions 19 to 24 and are trimmed, unlike the
                    // level names above. Position 24 is the last row this block requires.
                    Properties.Settings.Default.twPole2 = dt.Rows[20][1].ToString().Trim();
                    Properties.Settings.Default.twPole3 = dt.Rows[21][1].ToString().Trim();
                    Properties.Settings.Default.twPole4 = dt.Rows[22][1].ToString().Trim();
                    Properties.Settings.Default.twPole5 = dt.Rows[23][1].ToString().Trim();
                    Properties.Settings.Default.twPole6 = dt.Rows[24][1].ToString().Trim();

                    // This Save runs only when every positional read above succeeded. Otherwise
                    // the values are written by the Save that follows all blocks.
                    Properties.Settings.Default.Save();



                    // Captions change only when all settings above were read, so after a short
                    // result the controls keep their previous texts.
                    tpW1sg.Text = Properties.Settings.Default.pojPW1;
                    tpW2sg.Text = Properties.Settings.Default.pojPW2;
                    tpW3sg.Text = Properties.Settings.Default.pojPW3;
                    tpW4sg.Text = Properties.Settings.Default.pojPW4;

                    // The first five oknoZleceniePw names are mirrored onto the laZlPW,
                    // laOptSzczegoly and laSzczegolySprzedaz label groups, one name per numbered
                    // label.
                    laZlPW1sg.Text = Properties.Settings.Default.oknoZleceniePw1;
                    laZlPW2sg.Text = Properties.Settings.Default.oknoZleceniePw2;
                    laZlPW3sg.Text = Properties.Settings.Default.oknoZleceniePw3;
                    laZlPW4sg.Text = Properties.Settings.Default.oknoZleceniePw4;
                    laZlPW5sg.Text = Properties.Settings.Default.oknoZleceniePw5;


                    laOptSzczegolyW1.Text = Properties.Settings.Default.oknoZleceniePw1;
                    laOptSzczegolyW2.Text = Properties.Settings.Default.oknoZleceniePw2;
                    laOptSzczegolyW3.Text = Properties.Settings.Default.oknoZleceniePw3;
                    laOptSzczegolyW4.Text = Properties.Settings.Default.oknoZleceniePw4;
                    laOptSzczegolyW5.Text = Properties.Settings.Default.oknoZleceniePw5;


                    laSzczegolySprzedazPw1.Text = Properties.Settings.Default.oknoZleceniePw1;
                    laSzczegolySprzedazPw2.Text = Properties.Settings.Default.oknoZleceniePw2;
                    laSzczegolySprzedazPw3.Text = Properties.Settings.Default.oknoZleceniePw3;
                    laSzczegolySprzedazPw4.Text = Properties.Settings.Default.oknoZleceniePw4;
                    laSzczegolySprzedazPw5.Text = Properties.Settings.Default.oknoZleceniePw5;


                    // The laRestoZenvodorPw labels receive only the first two names.
                    laRestoZenvodorPw1.Text = Properties.Settings.Default.oknoZleceniePw1;
                    laRestoZenvodorPw2.Text = Properties.Settings.Default.oknoZleceniePw2;
                }
                catch
                {

                }

                try
                {
                    // Seven ids are requested: 8900, 8901, 8902, 8911, 8912, 8915 and 8920. They
                    // are assigned by position in ascending id order, so row 3 is 8911 and row 6
                    // is 8920 only when all seven exist. If 8911 is absent, the value of 8912
                    // lands in KomunikatorId, the dotPay read throws, and this block's Save is
                    // skipped.
                    SqlDataAdapter sda = new SqlDataAdapter("select us_id, us_wartosc1  from zenvodor_wyp_ustawienia where  (us_id between 8900 and 8902 ) or us_id=8911 or us_id=8912  or us_id=8915 or us_id=8920 order by us_id ", conn);
                    DataTable dt = new DataTable();
                    sda.Fill(dt);




                    Properties.Settings.Default.SMShaslo = dt.Rows[0][1].ToString();
                    Properties.Settings.Default.SMSwysylajacy = dt.Rows[1][1].ToString();
                    Properties.Settings.Default.SMScentrum = dt.Rows[2][1].ToString();
                    Properties.Settings.Default.KomunikatorId = dt.Rows[3][1].ToString();
                    Properties.Settings.Default.BazarId = dt.Rows[4][1].ToString();
                    Properties.Settings.Default.wwwPanelId = dt.Rows[5][1].ToString();
                    Properties.Settings.Default.dotPay = dt.Rows[6][1].ToString();





                    Properties.Settings.Default.Save();
                }
                catch
                {

                }

                try
                {
                    // Ids 8600 to 8899 for the current purpose are read by position. Rows 0 to 4
                    // fill the five SMSstatusZl settings and rows 5 to 7 fill the three
                    // SMSstatusRez settings. Fewer than eight rows throws, which skips the
                    // remaining assignments and this Save.
                    SqlDataAdapter sda = new SqlDataAdapter("select us_id, us_wartosc1  from zenvodor_wyp_ustawienia where us_id between 8600 and 8899 and us_przeznaczenie = @przeznaczenie order by us_id ", conn);
                    sda.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                    DataTable dt = new DataTable();
                    sda.Fill(dt);


                    //serwis
                    Properties.Settings.Default.SMSstatusZlOtwarte = dt.Rows[0][1].ToString();
                    Properties.Settings.Default.SMSstatusZlOtwarteNaSerwisie = dt.Rows[1][1].ToString();
                    Properties.Settings.Default.SMSstatusZlWykonane = dt.Rows[2][1].ToString();
                    Properties.Settings.Default.SMSstatusZlZawieszone = dt.Rows[3][1].ToString();
                    Properties.Settings.Default.SMSstatusZlAnulowane = dt.Rows[4][1].ToString();
                    //wypożyczalnia

                    Properties.Settings.Default.SMSstatusRezRezerwacja = dt.Rows[5][1].ToString();
                    Properties.Settings.Default.SMSstatusRezWydany = dt.Rows[6][1].ToString();
                    Properties.Settings.Default.SMSstatusRezZwrocony = dt.Rows[7][1].ToString();




                    Properties.Settings.Default.Save();
                }
                catch
                {

                }

                try
                {
                    //pobranie wzorca wydruku
                    SqlDataAdapter sda = new SqlDataAdapter("SELECT [rezw_id] id,[rezw_nazwa] nazwa FROM [zenvodor_wyp__sl_wzorceWydrukow] where [rezw_rodzaj] = @rodzaj and rezw_przeznaczenie = @przeznaczenie order  by  rezw_domyslny desc, rezw_nazwa", conn);
                    // The kind text is built from programWybrany with SerwisGT replaced. For
                    // example, programWybrany SerwisGT gives "Zlecenie serwisowe - inspekcja", and
                    // a value without SerwisGT is inserted unchanged.
                    sda.SelectCommand.Parameters.AddWithValue("@rodzaj", "Zlecenie " + Properties.Settings.Default.programWybrany.Replace("SerwisGT", "serwisowe") + " - inspekcja");
                    sda.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                    DataTable dt = new DataTable();
                    // Rows with the larger rezw_domyslny value come first and ties are sorted by
                    // name. Row 0 supplies the template name used in the captions.
                    sda.Fill(dt);


                    // This inner catch covers an empty result: with no matching template, Rows[0]
                    // throws and the menu item and both buttons keep their existing captions. The
                    // outer catch covers failures of the query itself.
                    try
                    {
                        // The menu item caption includes a dash ("Drukuj - name"), while both
                        // buttons use "Drukuj name" without it.
                        drukujInspekcjaToolStripMenuItem.Text = "Drukuj - " + dt.Rows[0][1].ToString();
                        btSerwisD1.Text = "Drukuj "+dt.Rows[0][1].ToString();
                        btOptykD1.Text = "Drukuj "+dt.Rows[0][1].ToString();
                    }
                    catch
                    {

                    }

                }
                catch
                {

                }

                try
                {
                    //pobranie wzorca wydruku
                    SqlDataAdapter sda = new SqlDataAdapter("SELECT [rezw_id] id,[rezw_nazwa] nazwa FROM [zenvodor_wyp__sl_wzorceWydrukow] where [rezw_rodzaj] = @rodzaj and rezw_przeznaczenie = @przeznaczenie order  by  rezw_domyslny desc, rezw_nazwa", conn);
                    // This is the same lookup as the one above with the kind suffix " - specjalne
                    // 1". It sets the captions of the second menu item and button pair, again only
                    // when a template exists.
                    sda.SelectCommand.Parameters.AddWithValue("@rodzaj", "Zlecenie " + Properties.Settings.Default.programWybrany.Replace("SerwisGT", "serwisowe") + " - specjalne 1");
                    sda.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                    DataTable dt = new DataTable();
                    sda.Fill(dt);


                    try
                    {
                        drukujSpecjalne1ToolStripMenuItem.Text = "Drukuj - " + dt.Rows[0][1].ToString();
                        btSerwisD2.Text = "Drukuj "+ dt.Rows[0][1].ToString();
                        btOptykD2.Text = "Drukuj "+ dt.Rows[0][1].ToString();
                    }
                    catch
                    {

                    }
                }
                catch
                {

                }

                try
                {
                    //pobranie wzorca wydruku
                    SqlDataAdapter sda = new SqlDataAdapter("SELECT [rezw_id] id,[rezw_nazwa] nazwa FROM [zenvodor_wyp__sl_wzorceWydrukow] where [rezw_rodzaj] = @rodzaj and rezw_przeznaczenie = @przeznaczenie order  by  rezw_domyslny desc, rezw_nazwa", conn);
                    // This is the same lookup with the kind suffix " - specjalne 2". It sets the
                    // third menu item and button pair.
                    sda.SelectCommand.Parameters.AddWithValue("@rodzaj", "Zlecenie " + Properties.Settings.Default.programWybrany.Replace("SerwisGT", "serwisowe") + " - specjalne 2");
                    sda.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                    DataTable dt = new DataTable();
                    sda.Fill(dt);


                    try
                    {
                        drukujSpecjalne2ToolStripMenuItem.Text = "Drukuj - " + dt.Rows[0][1].ToString();
                        btSerwisD3.Text = "Drukuj "+ dt.Rows[0][1].ToString();
                        btOptykD3.Text = "Drukuj "+ dt.Rows[0][1].ToString();
                    }
                    catch
                    {

                    }
                }
                catch
                {

                }
                //znalezienie w nexo nexowego loginu uzytkownika wybranego
                if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    //wyszukiwanie danych uzytkownika z subiekta / rewizora
                    try
                    {
                        // The user row is joined to its person row through Osoba_Id and matched on
                        // surname followed by first name, each with every space removed.
                        SqlDataAdapter sda1 = new SqlDataAdapter("select [Login],* from ModelDanychContainer.Uzytkownicy u inner join ModelDanychContainer.Osoby o on Osoba_Id= o.id where REPLACE(Nazwisko,' ','')+REPLACE(imie,' ','')= @nazwiskoImie", conn);
                        // The setting has every space removed before the comparison. For example,
                        // "Ab Cd Ef" becomes "AbCdEf" and matches a person whose surname plus
                        // first name, without spaces, is the same. A null setting throws here and
                        // is swallowed by the outer catch.
                        sda1.SelectCommand.Parameters.AddWithValue("@nazwiskoImie", Properties.Settings.Default.programUzytkownikNazwiskoImie.Replace(" ", ""));
                        DataTable dt1 = new DataTable();
                        sda1.Fill(dt1);
                        try
                        {
                            // The Login column of the first match is stored. With no match,
                            // Rows[0] throws and the catch stores a fixed login literal together
                            // with a fixed programUzytkownikHaslo literal instead. If the query
                            // fails, the outer catch leaves both settings unchanged.
                            Properties.Settings.Default.subiektLoginNEXO = dt1.Rows[0][0].ToString();
                        }
                        catch
                        {
                            //ustawienie loginu szefa jesli nie znajdzei uzytkownika w nexo ;
                            Properties.Settings.Default.subiektLoginNEXO = "Szef";
                            //ustawienie hasla na roboczy
                            Properties.Settings.Default.programUzytkownikHaslo = "robocze";
                        }

                        Properties.Settings.Default.Save();
                    }
                    catch
                    {

                    }
                }


                //VIP i podstawowe parametry
                try
                {
                    // us_id 90040 holds three numbers in us_wartosc1 to us_wartosc3. Each is
                    // converted with Convert.ToInt16, which throws for non-numeric text or values
                    // outside -32768 to 32767.
                    SqlDataAdapter sda = new SqlDataAdapter("select us_id, us_wartosc1,us_wartosc2,us_wartosc3  from zenvodor_wyp_ustawienia where us_id =90040  order by us_id ", conn);
                    DataTable dt = new DataTable();
                    sda.Fill(dt);

                    Properties.Settings.Default.VipDni = Convert.ToInt16(dt.Rows[0][1].ToString());
                    Properties.Settings.Default.VipDokumentow = Convert.ToInt16(dt.Rows[0][2].ToString());
                    Properties.Settings.Default.VipWartosc = Convert.ToInt16(dt.Rows[0][3].ToString());
                    Properties.Settings.Default.Save();
                }
                catch
                {
                    // Any failure resets all three values to 90, 3 and 0, including a missing row
                    // or a bad third value after two good ones. This catch does not call Save, so
                    // the defaults are persisted by the final Save.
                    Properties.Settings.Default.VipDni = 90;
                    Properties.Settings.Default.VipDokumentow = 3;
                    Properties.Settings.Default.VipWartosc = 0;
                }
                try
                {
                    SqlDataAdapter sda = new SqlDataAdapter("select us_id, us_wartosc1,us_wartosc2,us_wartosc3  from zenvodor_wyp_ustawienia where us_id =90050  order by us_id ", conn);
                    DataTable dt = new DataTable();
                    sda.Fill(dt);

                    // The text in us_wartosc1 of id 90050 is stored without checking. A missing
                    // row or a failed query falls back to the literal in the catch.
                    Properties.Settings.Default.programAktualizajaMaterialow = dt.Rows[0][1].ToString();
                    Properties.Settings.Default.Save();
                }
                catch
                {
                    Properties.Settings.Default.programAktualizajaMaterialow = "(++) Zawsze";
                }

                try
                {
                    // Ids 90060, 90061 and 90062 follow the same single-value pattern. On failure
                    // their fallbacks are an empty string, an empty string and osobno
                    // respectively.
                    SqlDataAdapter sda = new SqlDataAdapter("select us_id, us_wartosc1,us_wartosc2,us_wartosc3  from zenvodor_wyp_ustawienia where us_id =90060  order by us_id ", conn);
                    DataTable dt = new DataTable();
                    sda.Fill(dt);

                    Properties.Settings.Default.vatMaterialwUsluge = dt.Rows[0][1].ToString();
                    Properties.Settings.Default.Save();
                }
                catch
                {
                    Properties.Settings.Default.vatMaterialwUsluge = "";
                }

                try
                {
                    SqlDataAdapter sda = new SqlDataAdapter("select us_id, us_wartosc1,us_wartosc2,us_wartosc3  from zenvodor_wyp_ustawienia where us_id =90061  order by us_id ", conn);
                    DataTable dt = new DataTable();
                    sda.Fill(dt);

                    Properties.Settings.Default.vatWypozyczalnia = dt.Rows[0][1].ToString();
                    Properties.Settings.Default.Save();
                }
                catch
                {
                    Properties.Settings.Default.vatWypozyczalnia = "";
                }

                try
                {
                    SqlDataAdapter sda = new SqlDataAdapter("select us_id, us_wartosc1,us_wartosc2,us_wartosc3  from zenvodor_wyp_ustawienia where us_id =90062  order by us_id ", conn);
                    DataTable dt = new DataTable();
                    sda.Fill(dt);

                    Properties.Settings.Default.wypoDoliczanie = dt.Rows[0][1].ToString();
                    Properties.Settings.Default.Save();
                }
                catch
                {
                    Properties.Settings.Default.wypoDoliczanie = "osobno";
                }

                try
                {
                    // Because of the ascending order, row 0 is 90063 and row 1 is 90064 only when
                    // both exist. If 90063 is missing, 90064 moves to row 0 and the read of row 1
                    // throws.
                    SqlDataAdapter sda = new SqlDataAdapter("select us_id, us_wartosc1,us_wartosc2,us_wartosc3  from zenvodor_wyp_ustawienia where us_id =90063 or us_id =90064  order by us_id ", conn);
                    DataTable dt = new DataTable();
                    sda.Fill(dt);

                    Properties.Settings.Default.minimalnaRbg = Convert.ToInt16(dt.Rows[0][1].ToString());
                    // Convert.ToBoolean accepts only True or False, in any letter case. Any other
                    // text, such as 1 or T, throws, and the catch then resets all three values to
                    // 0, 0 and false.
                    Properties.Settings.Default.minimalnaRbgTylkoUslugi = Convert.ToBoolean( dt.Rows[0][2].ToString());
                    Properties.Settings.Default.minimalnaMarza = Convert.ToInt16(dt.Rows[1][1].ToString());
                    Properties.Settings.Default.Save();
                }
                catch
                {
                    Properties.Settings.Default.minimalnaRbg = 0;
                    Properties.Settings.Default.minimalnaMarza =0 ;
                    Properties.Settings.Default.minimalnaRbgTylkoUslugi = false;
                }


                try
                {
                    SqlDataAdapter sda = new SqlDataAdapter("select us_id, us_wartosc1,us_wartosc2,us_wartosc3  from zenvodor_wyp_ustawienia where us_id =90070  order by us_id ", conn);
                    DataTable dt = new DataTable();
                    sda.Fill(dt);

                    // Only the exact texts true and True enable the setting. TRUE, 1 or T disable
                    // it, unlike the T/t flags read earlier.
                    if (dt.Rows[0][1].ToString() == "true" || dt.Rows[0][1].ToString() == "True")
                    {
                        Properties.Settings.Default.oknoZlecenieSerwisZlecenieWwwFtp = true;
                    }
                    else
                    {
                        Properties.Settings.Default.oknoZlecenieSerwisZlecenieWwwFtp = false;
                    }



                    Properties.Settings.Default.Save();
                }
                catch
                {
                    Properties.Settings.Default.oknoZlecenieSerwisZlecenieWwwFtp = false;
                }


                //statusy rezerwacji po wykonaniu operacji
                try
                {
                    // Ids 90080 and 90081 are both requested for the current purpose, but only row
                    // 0, the lower id present, is used. Its four value columns fill
                    // rezerwacjeStatusPoDodaniu, rezerwacjeStatusPoUmowa,
                    // rezerwacjeStatusPoSprzedaz and rezerwacjeStatusPoPowielaniu in that order.
                    SqlDataAdapter sda = new SqlDataAdapter("select us_id, us_wartosc1,us_wartosc2,us_wartosc3,us_wartosc4  from zenvodor_wyp_ustawienia where (us_id =90080 or us_id =90081) and us_przeznaczenie = @przeznaczenie   order by us_id ", conn);
                    sda.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                    DataTable dt = new DataTable();
                    sda.Fill(dt);

                    try
                    {
                        // Each column is parsed separately with Convert.ToInt32. A positive number
                        // is kept, and zero or a negative number gives 0. Unparsable text,
                        // DBNull's empty string and a missing row reach that column's own catch,
                        // which also gives 0. For example, 5 stays 5, -3 becomes 0 and abc becomes
                        // 0.
                        if (Convert.ToInt32(dt.Rows[0][1].ToString()) > 0)
                        {
                            Properties.Settings.Default.rezerwacjeStatusPoDodaniu = Convert.ToInt32(dt.Rows[0][1].ToString());
                        }
                        else
                        {
                            Properties.Settings.Default.rezerwacjeStatusPoDodaniu = 0;
                        }
                    }
                    catch
                    {
                        Properties.Settings.Default.rezerwacjeStatusPoDodaniu = 0;
                    }
                    try
                    {
                        if (Convert.ToInt32(dt.Rows[0][2].ToString()) > 0)
                        {
                            Properties.Settings.Default.rezerwacjeStatusPoUmowa = Convert.ToInt32(dt.Rows[0][2].ToString());
                        }
                        else
                        {
                            Properties.Settings.Default.rezerwacjeStatusPoUmowa = 0;
                        }
                    }
                    catch
                    {
                        Properties.Settings.Default.rezerwacjeStatusPoUmowa = 0;
                    }

                    try
                    {
                        if (Convert.ToInt32(dt.Rows[0][3].ToString()) > 0)
                        {
                            Properties.Settings.Default.rezerwacjeStatusPoSprzedaz = Convert.ToInt32(dt.Rows[0][3].ToString());
                        }
                        else
                        {
                            Properties.Settings.Default.rezerwacjeStatusPoSprzedaz = 0;
                        }
                    }
                    catch
                    {
                        Properties.Settings.Default.rezerwacjeStatusPoSprzedaz = 0;
                    }

                    try
                    {
                        if (Convert.ToInt32(dt.Rows[0][4].ToString()) > 0)
                        {
                            Properties.Settings.Default.rezerwacjeStatusPoPowielaniu = Convert.ToInt32(dt.Rows[0][4].ToString());
                        }
                        else
                        {
                            Properties.Settings.Default.rezerwacjeStatusPoPowielaniu = 0;
                        }
                    }
                    catch
                    {
                        Properties.Settings.Default.rezerwacjeStatusPoPowielaniu = 0;
                    }

                    // Because every column has its own catch, an empty result still reaches this
                    // Save with all four statuses at 0. The outer catch runs only when the query
                    // or this Save fails.
                    Properties.Settings.Default.Save();
                }
                catch
                {
                    Properties.Settings.Default.rezerwacjeStatusPoDodaniu = 0;
                    Properties.Settings.Default.rezerwacjeStatusPoUmowa = 0;
                    Properties.Settings.Default.rezerwacjeStatusPoSprzedaz = 0;
                    Properties.Settings.Default.rezerwacjeStatusPoPowielaniu = 0;
                }

                // This final Save persists the fallbacks assigned in catch blocks that do not
                // save, plus any values assigned before a block was aborted.
                Properties.Settings.Default.Save();






                // The connection opened at the start is closed here, after all query blocks. The
                // program value is then appended with a trailing comma and space, so the check at
                // the top skips it on later calls.
                conn.Close();

                //dopisanie insow bazy do wczytanych
                wczytaneParametry = wczytaneParametry + Properties.Settings.Default.programWybrany + ", ";
            }

        }
    }
}
