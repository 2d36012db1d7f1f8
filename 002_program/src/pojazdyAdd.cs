/*
 * Loads and saves one vehicle or equipment card against SQL Server, with every query scoped to the
 * currently selected przeznaczenie setting. autopodpowiedz fills the suggestion tables.
 * TabelaInneCeny and tabelaPolaWlasne load the card's extra prices and custom fields into their
 * grids. bt_zapisz_Click validates the form and fills the SQL templates held in rGtInsert and
 * rGtUpdate. It inserts when dodawanie is set, then runs one batch that updates the card and
 * rewrites its child rows from those grids. The id_pojazdu field links the insert, the update, the
 * child rows and the photo dialog, and odczyt stops the net/gross price pair from updating each
 * other in a loop.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Program
{
    public partial class pojazdyAdd : Form
    {

        /// <summary>
        /// Fills the suggestion sources dtmarka, dtmodel, dtNrrej, dtNrrej1, dtpoj and
        /// polaWlasneWybor from one shared connection. It does nothing unless the suggestion
        /// checkbox is ticked.
        /// </summary>
        void autopodpowiedz()
        {
            // With the box unticked, no connection is opened and the tables keep whatever rows
            // they already hold.
            if (chSamochodyAddPodpowidz.Checked)
            {

                // The connection is opened before the try, so a failure to connect is not caught
                // here and reaches the caller.
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                try
                {
                    //do podpowiedzi w automacie
                    //pojawiają się wartości aktualnie wprowadzone 
                    
                    if (global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie != "Urządzenia")
                    {
                        // For anything other than "Urządzenia", make and model names come from the
                        // model dictionary table merged with the names already used on cards. If
                        // that merged query throws, the catch falls back to card names only.
                        try
                        {
                            // The union all keeps duplicates from both sources, and the outer
                            // group by nazwa collapses them into one sorted list. For example,
                            // "Ford" in the dictionary and "Ford" on two cards yields a single
                            // "Ford" row.
                            SqlDataAdapter aut = new SqlDataAdapter(
                             "select distinct nazwa from (select mod_marka nazwa from zenvodor_wyp_modele union all " +
                             "SELECT [poj_marka] nazwa FROM [zenvodor_wyp_pojazdy] where poj_przeznaczenie =@przeznaczenie" +
                             " group by [poj_marka]) as gg group by nazwa order by nazwa",
                              conn);
                            aut.SelectCommand.Parameters.AddWithValue("@przeznaczenie", global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie);
                            aut.Fill(dtmarka);
                        }
                        catch
                        {
                            // Fallback used when the merged query fails: the distinct makes from
                            // cards of this przeznaczenie only, with no order by.
                            SqlDataAdapter aut = new SqlDataAdapter(
                             "SELECT [poj_marka] nazwa FROM [zenvodor_wyp_pojazdy] where poj_przeznaczenie =@przeznaczenie" +
                             " group by [poj_marka]",
                              conn);
                            aut.SelectCommand.Parameters.AddWithValue("@przeznaczenie", global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie);
                            aut.Fill(dtmarka);
                        }


                        //automaty dla modelu marki itd
                        try
                        {
                            // Same merge as for makes, applied to model names, with its own
                            // fallback in the catch below.
                            SqlDataAdapter mod = new SqlDataAdapter(
                              "select distinct nazwa from (select mod_model nazwa from zenvodor_wyp_modele union all " +
                              "SELECT [poj_model] nazwa FROM [zenvodor_wyp_pojazdy] where poj_przeznaczenie =@przeznaczenie" +
                              " group by [poj_model]) as gg group by nazwa order by nazwa",
                              conn);
                            mod.SelectCommand.Parameters.AddWithValue("@przeznaczenie", global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie);
                            mod.Fill(dtmodel);
                        }
                        catch
                        {
                            SqlDataAdapter mod = new SqlDataAdapter(
                            "SELECT [poj_model] nazwa FROM [zenvodor_wyp_pojazdy] where poj_przeznaczenie =@przeznaczenie" +
                            " group by [poj_model]",
                            conn);
                            mod.SelectCommand.Parameters.AddWithValue("@przeznaczenie", global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie);
                            mod.Fill(dtmodel);
                        }




                    }
                    else
                    {
                        // The "Urządzenia" branch never reads the model dictionary. It lists only
                        // the makes and models already stored on cards of that przeznaczenie.
                        SqlDataAdapter aut = new SqlDataAdapter(
                            "SELECT [poj_marka] nazwa FROM [zenvodor_wyp_pojazdy] where poj_przeznaczenie =@przeznaczenie" +
                            " group by [poj_marka]",
                           conn);
                        aut.SelectCommand.Parameters.AddWithValue("@przeznaczenie", global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie);
                        aut.Fill(dtmarka);

                        SqlDataAdapter mod = new SqlDataAdapter(
                            "SELECT [poj_model] nazwa FROM [zenvodor_wyp_pojazdy] where poj_przeznaczenie =@przeznaczenie" +
                            " group by [poj_model]",
                           conn);
                        mod.SelectCommand.Parameters.AddWithValue("@przeznaczenie", global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie);
                        mod.Fill(dtmodel);

                    }

                    // Distinct registration numbers for the current przeznaczenie. They are loaded
                    // twice, into dtNrrej and dtNrrej1, with identical queries.
                    SqlDataAdapter adr = new SqlDataAdapter(
                        "SELECT [poj_nrrej] nazwa FROM [zenvodor_wyp_pojazdy] where poj_przeznaczenie =@przeznaczenie" +
                        " group by [poj_nrrej]",
                        conn);
                    adr.SelectCommand.Parameters.AddWithValue("@przeznaczenie", global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie);
                    adr.Fill(dtNrrej);

                    SqlDataAdapter adr1 = new SqlDataAdapter(
                        "SELECT [poj_nrrej] nazwa FROM [zenvodor_wyp_pojazdy] where poj_przeznaczenie =@przeznaczenie" +
                        " group by [poj_nrrej]",
                        conn);
                    adr1.SelectCommand.Parameters.AddWithValue("@przeznaczenie", global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie);
                    adr1.Fill(dtNrrej1);


                    //zawartość pojemności
                    SqlDataAdapter poj = new SqlDataAdapter(
                        "SELECT [poj_pojemnosc] nazwa FROM [zenvodor_wyp_pojazdy] where poj_przeznaczenie =@przeznaczenie" +
                        " group by [poj_pojemnosc]", conn);
                    // Distinct engine capacities already entered, used as suggestions.
                    poj.SelectCommand.Parameters.AddWithValue("@przeznaczenie", global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie);
                    poj.Fill(dtpoj);

                    // Pairs each stored custom-field value text with its field definition id,
                    // limited to definitions of the current przeznaczenie. The inner distinct
                    // removes repeated text/id pairs before sorting by text.
                    SqlDataAdapter adrpoljedno = new SqlDataAdapter(
                        "select pww_text, pws_id from (select distinct pww_text, pws_id from zenvodor_wyp_polaWlasneWartosc " +
                        "inner join zenvodor_wyp__sl_polaWlasne on pws_id=pww_pwsId " +
                        "where pws_przeznaczenie=@przeznaczenie" +
                        " ) as ww order by pww_text",
                        conn);
                    adrpoljedno.SelectCommand.Parameters.AddWithValue("@przeznaczenie", global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie);
                    adrpoljedno.Fill(polaWlasneWybor);

                }
                catch{}
                // Reached after a success or after the empty catch above, so the connection is
                // closed even when a query fails. Any table filled before the failing query keeps
                // its rows.
                conn.Close();
            }

        }




        /// <summary>
        /// Saves the card. Validation runs in this order: system entry, empty symbol, empty
        /// registration, duplicate symbol, then a duplicate registration for "Samochody". After
        /// that it inserts if adding, runs the update and child-row batch, runs the optional web
        /// sync, and closes the form with DialogResult.OK.
        /// </summary>
        private void bt_zapisz_Click(object sender, EventArgs e)
        {
            // A card whose symbol is exactly this text, leading space included, is a system entry
            // and cannot be saved.
            if (textSymbol.Text == " Bez rezerwacji gółwnej")
            {
                MessageBox.Show("Nie można poprawić tego wpisu jest to wpis systemowy");
            }
            else
            {
                // The connection is opened before validation, so it is open while the message
                // boxes below are shown.
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();


                // A symbol made only of spaces counts as empty. The field is focused and tinted
                // pink so the user sees which field to fill.
                if (textSymbol.Text.Trim().Replace("'", "''") == "")
                {
                    textSymbol.Select();
                    textSymbol.BackColor = Color.LightPink;
                    MessageBox.Show("Podaj Symbol");
                }

                else
                    if (textRej.Text.Trim() == "")
                    {
                        textRej.Select();
                        textRej.BackColor = Color.LightPink;
                        MessageBox.Show("Wypełnij pole");
                    }
                    else
                    {
                        //walidacja symbolu
                        SqlDataAdapter adx1 = new SqlDataAdapter("select * from zenvodor_wyp_pojazdy where poj_symbol=@symbol", conn);
                        // Symbol uniqueness is checked against the trimmed text. A match blocks
                        // saving only when adding, so editing an existing card keeps its own
                        // symbol.
                        adx1.SelectCommand.Parameters.AddWithValue("@symbol", textSymbol.Text.Trim());
                        DataTable dt1 = new DataTable();
                        adx1.Fill(dt1);
                        // When editing (dodawanie false), a matching row is the card itself and is
                        // ignored.
                        if (dt1.Rows.Count > 0 && dodawanie)
                        {
                            MessageBox.Show("Symbol istnieje w bazie");
                        }
                        else
                        {

                            //walidacja numeru rejestracyjnego
                            if (global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                            {
                                // Spaces are stripped on both sides of the comparison. For
                                // example, "WA 12345" typed here matches "WA12345" stored in the
                                // table.
                                SqlDataAdapter adx = new SqlDataAdapter("select * from zenvodor_wyp_pojazdy where replace(poj_nrrej,' ','') =@nrrej", conn);
                                adx.SelectCommand.Parameters.AddWithValue("@nrrej", textRej.Text.Trim().Replace(" ", ""));
                                dt1 = new DataTable();
                                adx.Fill(dt1);
                                // When adding, a known registration stops the save at once. When
                                // editing, the check has no effect.
                                if (dt1.Rows.Count > 0 && dodawanie)
                                {
                                    MessageBox.Show("Pojazd istnieje w bazie. Wyszukaj i wybierz go z bazy."  );
                                    return;
                                }
                            }

                        
                            // Builds the insert SQL by replacing each <poj_...> placeholder in the
                            // rGtInsert text. Text values are trimmed, quote-doubled (O'Neil
                            // becomes 'O''Neil') and wrapped in quotes. Money uses f2 with the
                            // invariant culture (1234.5 becomes 1234.50), and checkboxes become 1
                            // or 0. A placeholder missing from the template is simply left out,
                            // and any placeholder not replaced here stays in the SQL text.
                            try
                            {
                                //wstawianie szablonu z referencji

                                string Nactive = rGtInsert.Text
                                    .Replace("<poj_id>", "(select ISNULL( MAX(poj_id),0)+1 from zenvodor_wyp_pojazdy)")
                                    .Replace("<poj_przeznaczenie>", "'" + global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie + "'")
                                    .Replace("<poj_symbol>", "'" + textSymbol.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_rodzaj>", "'" + cbRodzaj.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_nrrej>", "'" + textRej.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_marka>", "'" + textMarka.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_model>", "'" + textModel.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_pojemnosc>", "'" + textPojemnosc.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_paliwo>", "'" + cbPaliwo.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_dtprodukcja>", "'" + textRokprod.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_nadwozie>", "'" + cbNadwozie.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_osob>", "'" + nrIloscOsob.Value.ToString("n0") + "'")
                                    .Replace("<poj_hak>", "'" + chHak.Checked.ToString().Replace("True", "1").Replace("False", "0") + "'")
                                    .Replace("<poj_klima>", "'" + chKlima.Checked.ToString().Replace("True", "1").Replace("False", "0") + "'")
                                    .Replace("<poj_ubezpieczenie>", "'" + dtUbezpieczenie.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_kolejnyprzegladTechniczny>", "'" + dtPrzegladTechniczny.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_kolejnyprzegladOkresowy>", "'" + dtPrzegladOkresowy.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_przebieg>", "'" + textPrzebieg.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_opis>", "'" + textOpis.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_foto>", "null")
                                    .Replace("<poj_cenanetto>", nrCenaNetto.Value.ToString("f2", CultureInfo.InvariantCulture))
                                    .Replace("<poj_cenabrutto>", nrCenaBrutto.Value.ToString("f2", CultureInfo.InvariantCulture))
                                    .Replace("<poj_kaucja>", nrKaucja.Value.ToString("f2", CultureInfo.InvariantCulture))
                                    .Replace("<poj_kolejnyprzegladOkresowyLicznik>", nrPrzegladOkresowyLicznik.Value.ToString("f2", CultureInfo.InvariantCulture))
                                    .Replace("<poj_w1>", "'" + textPw1.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_w2>", "'" + textPw2.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_w3>", "'" + textPw3.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_w4>", "'" + textPw4.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_vin>", "'" + textNrVin.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_khid>", "'" + textKhId.Text + "'")
                                    .Replace("<poj_gwarancja>", "'" + dtGwarancja.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_opisUkryty>", "'" + textOpisUkryty.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_opisWww>", "'" + textOpisWww.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_moc>", "'" + textMoc.Text.Trim().Replace("'", "''") + "'");

                                // Second replacement stage. Flags such as <poj_Aktywny> are
                                // inserted unquoted as 1 or 0, while <poj_zbiornik> and
                                // <poj_priorytet> use f0, giving whole numbers such as 60.
                                string Nactive1 = Nactive
                                 .Replace("<poj_Aktywny>", chAktywny.Checked.ToString().Replace("True", "1").Replace("False", "0"))
                                 .Replace("<poj_nabycie>", "'" + dtNabycia.Text.Trim().Replace("'", "''") + "'")
                                 .Replace("<poj_aktywnyWyposazenie>", chAktywnyWyposazenie.Checked.ToString().Replace("True", "1").Replace("False", "0"))
                                  .Replace("<poj_cenanettoGodz>", nrCenaNettoGodzina.Value.ToString("f2", CultureInfo.InvariantCulture))
                                .Replace("<poj_cenabruttoGodz>", nrCenaBruttoGodzina.Value.ToString("f2", CultureInfo.InvariantCulture))
                                  .Replace("<poj_publikujWww>", (chAktywnyWww.Checked).ToString().Replace("True", "1").Replace("False", "0"))
                                  .Replace("<poj_wwwGps>", "'" + textWwwGps.Text.Trim().Replace("'", "''") + "'")
                                  .Replace("<poj_zastepcze>", (chZastepcze.Checked).ToString().Replace("True", "1").Replace("False", "0"))
                                  .Replace("<poj_zbiornik>", nrZbiornik.Value.ToString("f0", CultureInfo.InvariantCulture))
                                  .Replace("<poj_nabycieNetto>", nrKosztNabyciaNetto.Value.ToString("f2", CultureInfo.InvariantCulture))
                                 .Replace("<poj_ubezpieczenieAc>", "'" + dtUbezpieczenieAc.Text.Trim().Replace("'", "''") + "'");
                               

                                // The loan end date is written as yyyy-MM-dd from the picker's
                                // Value, not its displayed text. The colour goes through
                                // ColorTranslator.ToHtml, so an RGB of 255,128,0 is stored as
                                // '#FF8000', while a known colour is stored by its name. The bare
                                // <> token takes the registration number, and the @@##$$ marker is
                                // removed.
                                string Nactive2 = Nactive1
                                 .Replace("<poj_kredytKoniec>", "'" + dtWypKredytKoniec.Value.ToString("yyyy-MM-dd") + "'")
                                 .Replace("<poj_kredytRata>", nrWypKredytKwota.Value.ToString("f2", CultureInfo.InvariantCulture))
                                 .Replace("<poj_kredytWykup>", nrWypKredytWykup.Value.ToString("f2", CultureInfo.InvariantCulture))
                                 .Replace("<poj_ubezpieczenieKwota>", nrUbezpKwota.Value.ToString("f2", CultureInfo.InvariantCulture))
                                 .Replace("<poj_cenaNettoMiesiac>", nrCenaNettoMiesiac.Value.ToString("f2", CultureInfo.InvariantCulture))
                                .Replace("<poj_cenaBruttoMiesiac>", nrCenaBruttoMiesiac.Value.ToString("f2", CultureInfo.InvariantCulture))
                                .Replace("<poj_kolor>", "'" + System.Drawing.ColorTranslator.ToHtml(panelKolor.BackColor) + "'")
                                .Replace("<poj_priorytet>", nrPriorytet.Value.ToString("f0", CultureInfo.InvariantCulture))
                                .Replace("<poj_grupaCenowa>", "'" + cbGrCenowa.Text.Trim().Replace("'", "''") + "'")
                                .Replace("<poj_oddzial>", "'" + cbOddzial.Text.Trim().Replace("'", "''") + "'")
                                .Replace("<poj_mid>", "'" + textMid.Text.Trim().Replace("'", "''") + "'")
                                .Replace("<>", "'" + textRej.Text.Trim().Replace("'", "''") + "'")
                                .Replace("@@##$$", ""); //defaultowe wartości aktywności i kaucji(będą ustawione natomiast w innym wypadku sie beda zerowały)


                                //zapisywanie wpisu
                                if (dodawanie)
                                {

                                 // The new card's poj_id comes from the template's own max+1
                                 // subquery inside the insert, not from C#.
                                 SqlCommand myCommand = new SqlCommand(Nactive2, conn);
                                                 myCommand.ExecuteNonQuery();
                                    // Reads the new id back as the highest poj_id, so the update
                                    // batch below and later photo uploads address this card.
                                    id_pojazdu = new SqlCommand("select max(poj_id) from zenvodor_wyp_pojazdy", conn).ExecuteScalar().ToString();
                                }
                                // nowa karta też: jej inne ceny i pola własne zapisywane pod jej id jak przy poprawie
                                {
                                    //update
                           

                                    string updt = rGtUpdate.Text
                                    .Replace("<poj_id>", id_pojazdu)
                                    .Replace("<poj_symbol>", "'" + textSymbol.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_rodzaj>", "'" + cbRodzaj.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_nrrej>", "'" + textRej.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_marka>", "'" + textMarka.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_model>", "'" + textModel.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_pojemnosc>", "'" + textPojemnosc.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_paliwo>", "'" + cbPaliwo.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_dtprodukcja>", "'" + textRokprod.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_nadwozie>", "'" + cbNadwozie.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_osob>", "'" + nrIloscOsob.Value.ToString("n0") + "'")
                                    .Replace("<poj_hak>", "'" + chHak.Checked.ToString().Replace("True", "1").Replace("False", "0") + "'")
                                    .Replace("<poj_klima>", "'" + chKlima.Checked.ToString().Replace("True", "1").Replace("False", "0") + "'")
                                    .Replace("<poj_ubezpieczenie>", "'" + dtUbezpieczenie.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_kolejnyprzegladTechniczny>", "'" + dtPrzegladTechniczny.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_kolejnyprzegladOkresowy>", "'" + dtPrzegladOkresowy.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_przebieg>", "'" + textPrzebieg.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_opis>", "'" + textOpis.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_foto>", "null")
                                    .Replace("<poj_cenanetto>", nrCenaNetto.Value.ToString("f2", CultureInfo.InvariantCulture))
                                    .Replace("<poj_cenabrutto>", nrCenaBrutto.Value.ToString("f2", CultureInfo.InvariantCulture))
                                    .Replace("<poj_kolejnyprzegladOkresowyLicznik>", nrPrzegladOkresowyLicznik.Value.ToString("f2", CultureInfo.InvariantCulture))
                                    .Replace("<poj_kaucja>", nrKaucja.Value.ToString("f2", CultureInfo.InvariantCulture))
                                    .Replace("<poj_kolejnyprzegladOkresowyLicznik>", nrPrzegladOkresowyLicznik.Value.ToString("f2", CultureInfo.InvariantCulture))
                                    .Replace("<poj_w1>", "'" + textPw1.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_w2>", "'" + textPw2.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_w3>", "'" + textPw3.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_w4>", "'" + textPw4.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_vin>", "'" + textNrVin.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_khid>", "'" + textKhId.Text + "'")
                                    .Replace("<poj_gwarancja>", "'" + dtGwarancja.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_opisUkryty>", "'" + textOpisUkryty.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_opisWww>", "'" + textOpisWww.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<poj_moc>", "'" + textMoc.Text.Trim().Replace("'", "''") + "'");


                                    // Update template, filled the same way as the insert but
                                    // starting from rGtUpdate and using the id already known as
                                    // <poj_id>. This block has no condition, so it runs for new
                                    // cards straight after the insert and for edited cards alike.
                                    string updt1 = updt
                                     .Replace("<poj_Aktywny>", chAktywny.Checked.ToString().Replace("True", "1").Replace("False", "0"))
                                     .Replace("<poj_nabycie>", "'" + dtNabycia.Text.Trim().Replace("'", "''") + "'")
                                     .Replace("<poj_aktywnyWyposazenie>", chAktywnyWyposazenie.Checked.ToString().Replace("True", "1").Replace("False", "0"))
                                      .Replace("<poj_cenanettoGodz>", nrCenaNettoGodzina.Value.ToString("f2", CultureInfo.InvariantCulture))
                                    .Replace("<poj_cenabruttoGodz>", nrCenaBruttoGodzina.Value.ToString("f2", CultureInfo.InvariantCulture))
                                      .Replace("<poj_publikujWww>", (chAktywnyWww.Checked).ToString().Replace("True", "1").Replace("False", "0"))
                                          .Replace("<poj_wwwGps>", "'" + textWwwGps.Text.Trim().Replace("'", "''") + "'")
                                          .Replace("<poj_zastepcze>", (chZastepcze.Checked).ToString().Replace("True", "1").Replace("False", "0"))
                                            .Replace("<poj_zbiornik>", nrZbiornik.Value.ToString("f0", CultureInfo.InvariantCulture))
                                            .Replace("<poj_nabycieNetto>", nrKosztNabyciaNetto.Value.ToString("f2", CultureInfo.InvariantCulture))
                                            .Replace("<poj_ubezpieczenieAc>", "'" + dtUbezpieczenieAc.Text.Trim().Replace("'", "''") + "'");

                                    // Final update stage, with the same formats as the insert's
                                    // third stage, so both SQL texts store identical values for
                                    // one form state.
                                    string updt2 = updt1
                          .Replace("<poj_kredytKoniec>", "'" + dtWypKredytKoniec.Value.ToString("yyyy-MM-dd") + "'")
                          .Replace("<poj_kredytRata>", nrWypKredytKwota.Value.ToString("f2", CultureInfo.InvariantCulture))
                          .Replace("<poj_kredytWykup>", nrWypKredytWykup.Value.ToString("f2", CultureInfo.InvariantCulture))
                          .Replace("<poj_ubezpieczenieKwota>", nrUbezpKwota.Value.ToString("f2", CultureInfo.InvariantCulture))
                          .Replace("<poj_cenaNettoMiesiac>", nrCenaNettoMiesiac.Value.ToString("f2", CultureInfo.InvariantCulture))
                                .Replace("<poj_cenaBruttoMiesiac>", nrCenaBruttoMiesiac.Value.ToString("f2", CultureInfo.InvariantCulture))
                                .Replace("<poj_kolor>", "'" + System.Drawing.ColorTranslator.ToHtml(panelKolor.BackColor) + "'")
                                .Replace("<poj_priorytet>", nrPriorytet.Value.ToString("f0", CultureInfo.InvariantCulture))
                                .Replace("<poj_grupaCenowa>", "'" + cbGrCenowa.Text.Trim().Replace("'", "''") + "'")
                                .Replace("<poj_oddzial>", "'" + cbOddzial.Text.Trim().Replace("'", "''") + "'")
                                .Replace("<poj_mid>", "'" + textMid.Text.Trim().Replace("'", "''") + "'")
                                .Replace("<>", "'" + textRej.Text.Trim().Replace("'", "''") + "'")
                                .Replace("@@##$$", ""); //defaultowe wartości aktywności i kaucji(będą ustawione natomiast w innym wypadku sie beda zerowały)


                                    //////definiowane tu bedą pola które zostaną dodane a nieznajdą się nigidzie w szablonie

                                    string updt3 = updt2 + "\r\n";
                                    // Other-price rows are replaced, not merged. Every row for
                                    // this card is deleted, then one INSERT is appended for each
                                    // grid row, all in the same batch.
                                    updt3 = updt3 + "delete from zenvodor_wyp_pojazdyCenaInna where pci_pojid="+ id_pojazdu;
                                    updt3 = updt3 + "\r\n";
                                    // Each value is read from FormattedValue, so it arrives as the
                                    // grid displays it. Commas become dots and non-breaking spaces
                                    // are removed to give a SQL literal. For example, "1 234,50"
                                    // with a non-breaking group separator becomes 1234.50. The
                                    // cells are addressed by the column names Lp, Ilość, Typ and
                                    // Cena brutto.
                                    foreach (DataGridViewRow r in dgvInneCeny.Rows)
                                    {
                                        updt3 = updt3 +
                                        ("INSERT INTO [zenvodor_wyp_pojazdyCenaInna]\r\n" +
                                        "           ([pci_lp]\r\n" +
                                        "           ,[pci_pojId]\r\n" +
                                        "           ,[pci_ilosc]\r\n" +
                                        "           ,[pci_typ]\r\n" +
                                        "           ,[pci_cenaB])\r\n" +
                                        "     VALUES\r\n" +
                                        "           ({lp}\r\n" +
                                        "           ,{pojid}\r\n" +
                                        "           ,{ilosc}\r\n" +
                                        "           ,'{typ}'\r\n" +
                                        "           ,{cenaBrutto})")
                                            .Replace("{lp}", r.Cells["Lp"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                            .Replace("{pojid}", id_pojazdu)
                                            .Replace("{ilosc}", r.Cells["Ilość"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                            .Replace("{typ}", r.Cells["Typ"].FormattedValue.ToString().Replace("'", "''"))
                                            .Replace("{cenaBrutto}", r.Cells["Cena brutto"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", ""));
                                        updt3 = updt3 + "\r\n";
                                    }


                                    updt3 = updt3 + "\r\n";
                                    // Deletes only this card's values whose definitions have
                                    // pws_typ 'urządzenie' or 'pojazd'. Values belonging to other
                                    // definition types stay in place.
                                    updt3 = updt3 + "delete from zenvodor_wyp_polaWlasneWartosc where pww_idKartoteki="+ id_pojazdu
                                        + " and pww_pwsId in (select pws_id from zenvodor_wyp__sl_polaWlasne where pws_typ='urządzenie' or pws_typ='pojazd' )" ;
                                    updt3 = updt3 + "\r\n";
                                    foreach (DataGridViewRow rpola in dgvPolaWlasne.Rows)
                                    {  //jezeli zaznaczone to zapisujemy jeżeli nie to pomijamy
                                        // Only rows with the st box ticked are written back. An
                                        // unticked row's earlier value has just been deleted, so
                                        // unticking a field clears it.
                                        if (rpola.Cells["st"].FormattedValue.ToString() != "False")
                                        {
                                            // pww_id is a max+1 subquery evaluated per statement,
                                            // so each INSERT later in the batch sees the rows
                                            // added before it. With max 10, three ticked fields
                                            // get 11, 12 and 13. The pws_id, st, Wartość and V
                                            // cells must match the column names set up in
                                            // tabelaPolaWlasne.
                                            updt3 = updt3 +
                                                ("INSERT INTO [zenvodor_wyp_polaWlasneWartosc]\r\n" +
                                                "           ([pww_id]\r\n" +
                                                "           ,[pww_pwsId]\r\n" +
                                                "           ,[pww_idKartoteki]\r\n" +
                                                "           ,[pww_st]\r\n" +
                                                "           ,[pww_text]\r\n" +
                                                "           ,[pww_bit])\r\n" +
                                                "     VALUES\r\n" +
                                                "           ({pww_id}\r\n" +
                                                "           ,{pww_pwsId}\r\n" +
                                                "           ,{pww_idKartoteki}\r\n" +
                                                "           ,'{pww_st}'\r\n" +
                                                "           ,'{pww_text}'\r\n" +
                                                "           ,{pww_bit})")
                                                    .Replace("{pww_id}", "(select isnull(max(pww_id+1),1) from zenvodor_wyp_polaWlasneWartosc )")
                                                    .Replace("{pww_pwsId}", rpola.Cells["pws_id"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                                    .Replace("{pww_idKartoteki}", id_pojazdu)
                                                    .Replace("{pww_st}", rpola.Cells["st"].FormattedValue.ToString().Replace("False", "0").Replace("True", "1"))
                                                    .Replace("{pww_text}", rpola.Cells["Wartość"].FormattedValue.ToString().Replace("'", "''"))
                                                    .Replace("{pww_bit}", rpola.Cells["V"].FormattedValue.ToString().Replace("False", "0").Replace("True", "1"));
                                            updt3 = updt3 + "\r\n";
                                        }
                                    }

                                    // Update, deletes and inserts go to the server as one command
                                    // text, sent with a single ExecuteNonQuery.
                                    SqlCommand myCommand = new SqlCommand(updt3, conn);
                                    
                                    myCommand.ExecuteNonQuery();
                               
                                }

                         
                                //synchronizacja z www o ile jest włączona

                                try
                                {
                                    // Sync runs only after the data is saved. Its errors are shown
                                    // but do not stop the form from closing.
                                    ustawieniaWwwSynchronizacja mySynchronizacja = new ustawieniaWwwSynchronizacja();
                                    // Runs only when the automatic sync setting is on. The tooltip
                                    // then reports the wykonano count from the sync object for
                                    // 5000 ms, anchored to the save button's right edge.
                                    if (global::Program.Properties.Settings.Default.wypozyczalniaSynchronizacjaAutomat)
                                    {
                                        mySynchronizacja.pojazdy(true);
                                        ToolTip t = new ToolTip();
                                        t.ToolTipTitle = "Info";
                                        t.ToolTipIcon = ToolTipIcon.Info;
                                        t.Show("Zaktualizowano lub dodano: " + mySynchronizacja.wykonano+ " rekordów", bt_zapisz, bt_zapisz.Width, 0, 5000);
                                    }
                                    
                                }
                                catch (Exception f)
                                {
                                    // A sync failure message is shown, then execution goes on to
                                    // close the form with OK, because the card itself is already
                                    // stored.
                                    MessageBox.Show("Synchronizacja kartoteki automat:" + f.Message);
                                }

                                //zamykanie okna i ustawianie dialog results na OK
                                DialogResult = DialogResult.OK;
                                // Setting DialogResult before Close lets the caller of ShowDialog
                                // see OK and reload its list.
                                this.Close();

                                            } catch (Exception ex) {
                                                MessageBox.Show(ex.Message);
                                            } finally {
                                                // Closes the connection on success and after any
                                                // error caught above.
                                                conn.Close();
                                            }
                                        }
                    }


            }



        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }





        /// <summary>
        /// Generates a nine-digit symbol from the clock. Ticks divided by 10 counts microseconds,
        /// and modulo 1000000000 keeps its last nine digits. For example, a count of
        /// 63800000012345678 gives 12345678, formatted with d9 as 012345678.
        /// </summary>
        private void laSymbolGeneruj_Click(object sender, EventArgs e)
        {
            // Two clicks in the same microsecond give the same symbol, and uniqueness is only
            // enforced later by the duplicate check in bt_zapisz_Click.
            textSymbol.Text = string.Format("{0:d9}", (DateTime.Now.Ticks / 10) % 1000000000);
            textRej.Select();
        }

        private void label28_Click(object sender, EventArgs e)
        {
            // Same clock scheme as the symbol, but with a leading 1 fixed in front: 12345678
            // becomes 1012345678, always ten characters.
            textMoc.Text = string.Format("1{0:d9}", (DateTime.Now.Ticks / 10) % 1000000000);
            textRej.Select();
        }

        /// <summary>
        /// Keeps gross equal to net times mnoznik. For example, with mnoznik 1.23, a net of 100.00
        /// gives a gross of 123.00.
        /// </summary>
        private void nrCenaNetto_ValueChanged(object sender, EventArgs e)
        {
            // odczyt is raised while this handler sets the gross value, so the gross handler fired
            // by that change does nothing instead of recalculating the net.
            if (!odczyt)
            {
                try
                {
                    odczyt = true;
                    // Setting Value outside the control's Minimum or Maximum throws, and the catch
                    // then resets odczyt. Without that reset, both price handlers would stay
                    // blocked.
                    nrCenaBrutto.Value = nrCenaNetto.Value * mnoznik;
                    odczyt = false;
                }
                catch
                {
                    // Clearing the flag here is required, because the line that clears it in the
                    // try is skipped when the assignment throws.
                    odczyt = false;
                    MessageBox.Show("Wartość daty musi być dodatnia");
                }

            }
        }

        /// <summary>
        /// Mirror of the net handler: net is set to gross divided by mnoznik, so 123.00 with 1.23
        /// gives back 100.00.
        /// </summary>
        private void nrCenaBrutto_ValueChanged(object sender, EventArgs e)
        {
            if (!odczyt)
            {
                try
                {
                    odczyt = true;
                    // Division by mnoznik throws if mnoznik is zero. That exception also lands in
                    // the catch below.
                    nrCenaNetto.Value = nrCenaBrutto.Value / mnoznik;

                    odczyt = false;
                }
                catch
                {
                    odczyt = false;
                    MessageBox.Show("Wartość daty musi być dodatnia");
                }
            }
        }

        /// <summary>
        /// Upper-cases each typed character of the registration number. Only characters that arrive
        /// through KeyPress are converted.
        /// </summary>
        private void textRej_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = char.ToUpper(e.KeyChar);
        }

        /// <summary>
        /// Same per-keystroke upper-casing for the symbol field.
        /// </summary>
        private void textSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = char.ToUpper(e.KeyChar);
        }

        /// <summary>
        /// Opens the file and photo library for this card. It is only available once the card
        /// exists, because the library is keyed by id_pojazdu.
        /// </summary>
        private void btFotoDodaj_Click(object sender, EventArgs e)
        {
            // While adding, id_pojazdu does not yet name a saved card, so the dialog is refused.
            if (dodawanie)
            {
                MessageBox.Show("Pliki i zdjęcia dostępne po zapisaniu zlecenia");
            }
            else
            {
                try
                {
                    // The dialog receives the card id and the type "poj", which identify the card
                    // the files belong to.
                    bibliotekaDodaj f1 = new bibliotekaDodaj();
                    f1.idKartoteki = id_pojazdu;
                    f1.typKartoteki = "poj"; //poj

                    f1.ShowDialog();
                    if (f1.DialogResult == DialogResult.OK)
                    {
                        // The photo table is reloaded only after the dialog reports OK.
                        TabelaFoto(id_pojazdu);
                    }
                }
                catch (Exception E)
                {
                    MessageBox.Show("błąd dodania foto: " + E.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Loads the card's extra price rows, ordered by pci_lp, into inneCeny, then formats and
        /// sorts dgvInneCeny. The save handler reads these rows back by column name.
        /// </summary>
        void TabelaInneCeny(string idPojazdu)
        {
            //sprawdzanie ile tu jest warunków cen innych
            SqlConnection conn = new SqlConnection(polacz);
            conn.Open();
            string cosql = "  select * from [zenvodor_wyp_pojazdyCenaInna] where [pci_pojId]=@idPojazdu order by pci_lp";
            SqlDataAdapter ada = new SqlDataAdapter(cosql, conn);
            // A null id is sent as DBNull. Since = NULL matches nothing in SQL, a card not yet
            // saved gets no rows.
            ada.SelectCommand.Parameters.AddWithValue("@idPojazdu", (object)idPojazdu ?? DBNull.Value);
            DataTable dtx = new DataTable();
            ada.Fill(dtx);

            conn.Close();

            // Values are added as strings in the order lp, quantity, type, gross price, which must
            // follow the column order of inneCeny.
            if (dtx.Rows.Count > 0)
            {
                //ustawianie wartosci na tabeli
                foreach (DataRow r in dtx.Rows)
                {
                    // Rows are appended to whatever inneCeny already holds.
                    inneCeny.Rows.Add(new object[] {
                            r["pci_lp"].ToString(),
                            r["pci_ilosc"].ToString(),
                            r["pci_typ"].ToString(),
                            r["pci_cenaB"].ToString()});


                }
            }

            //formatowaie inne ceny
            dgvInneCeny.Columns["Lp"].Visible = false;
            // Lp stays hidden but is still saved. The display formats n0 and n2 are why the save
            // step strips commas and non-breaking spaces.
            dgvInneCeny.Columns["Ilość"].Width = 60;
            dgvInneCeny.Columns["Cena brutto"].Width = 100;
            dgvInneCeny.Columns["Typ"].Width = 40;
            dgvInneCeny.Columns["Ilość"].DefaultCellStyle.Format = "n0";
            dgvInneCeny.Columns["Ilość"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
            dgvInneCeny.Columns["Cena brutto"].DefaultCellStyle.Format = "n2";
            dgvInneCeny.Columns["Cena brutto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
            dgvInneCeny.Columns["Typ"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;

            //sortowanie
            try
            {
                // Sorts by the first column, Lp, ascending. Any exception from the grid is ignored
                // and the rows keep their insertion order.
                dgvInneCeny.Sort(dgvInneCeny.Columns[0], ListSortDirection.Ascending);
            }
            catch (Exception)
            {

            }
            //odswierzanie
            dgvInneCeny.Refresh();


        }

        /// <summary>
        /// Loads every custom-field definition of the card's przeznaczenie together with the card's
        /// stored values, if any, into polaWlasneDT, and configures dgvPolaWlasne for editing.
        /// </summary>
        private void tabelaPolaWlasne(string idPojazdu)
        {
            SqlConnection conn = new SqlConnection(polacz);
            conn.Open();
            // The left joins return definitions that have no value yet, and isnull turns their
            // missing parts into 0 or an empty string, so every field appears with an unticked st.
            // The card row itself must exist, because the query starts from the vehicles table
            // filtered by poj_id.
            string cosql = @"select poj_id, isnull(pww_id,0)pww_id,pws_id,isnull(pww_st,0)pww_st,pws_nazwa,isnull(pww_text,'')pww_text,isnull(pww_bit,0) pww_bit ,isnull(pws_kartotekowe,0) pws_kartotekowe
from zenvodor_wyp_pojazdy  left join zenvodor_wyp__sl_polaWlasne " +
"on poj_przeznaczenie=pws_przeznaczenie left join zenvodor_wyp_polaWlasneWartosc on poj_id= pww_idKartoteki and pws_id=pww_pwsId\r\nwhere pws_typ =@typ" +
"  and poj_id=@idPojazdu" +
"                order by pws_nazwa,pww_text";

            SqlDataAdapter ada = new SqlDataAdapter(cosql, conn);
            // The plural setting is mapped to the singular pws_typ name. For example, "Samochody"
            // becomes "Pojazd" and "Urządzenia" becomes "Urządzenie", while any other value is
            // passed on unchanged.
            ada.SelectCommand.Parameters.AddWithValue("@typ", global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie.Replace("Urządzenia", "Urządzenie").Replace("Samochody", "Pojazd"));
            ada.SelectCommand.Parameters.AddWithValue("@idPojazdu", (object)idPojazdu ?? DBNull.Value);
            DataTable dtx = new DataTable();
            ada.Fill(dtx);

            conn.Close();

            // If there is no card or no definition, nothing is added, but the grid is still
            // configured below.
            if (dtx.Rows.Count > 0)
            {
                //ustawianie wartosci na tabeli
                foreach (DataRow r in dtx.Rows)
                {
                    // Values go in as strings in the order pww_id, pws_id, st, nazwa, text, bit,
                    // kartotekowe. They must line up with the columns that the save step reads as
                    // pws_id, st, Wartość and V.
                    polaWlasneDT.Rows.Add(new object[]
                    {r["pww_id"].ToString(),
                         r["pws_id"].ToString(),
                        r["pww_st"].ToString(),
                        r["pws_nazwa"].ToString(),
                        r["pww_text"].ToString(),
                        r["pww_bit"].ToString(),
                        r["pws_kartotekowe"].ToString()
                    });
                }
            }

            // The id columns and K are hidden but stay in the rows, and the save step needs
            // pws_id. Names are read-only, so only the tick, text and V cells can be edited.
            dgvPolaWlasne.Columns["pww_id"].Visible = false;
            dgvPolaWlasne.Columns["pws_id"].Visible = false;
            dgvPolaWlasne.Columns["K"].Visible = false;
            dgvPolaWlasne.Columns["st"].Width = 25;
            dgvPolaWlasne.Columns["V"].Width = 25;

            dgvPolaWlasne.Columns["Nazwa"].ReadOnly = true;

            dgvPolaWlasne.Refresh();

            // Calls the checkbox handler directly with null sender and null args, so that handler
            // runs right after loading and must not use either argument.
            chPolaWlasneAll_CheckedChanged(null, null);
        }






    }
}
