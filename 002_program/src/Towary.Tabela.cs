/*
 * Fills the two product grids of the Towary form and handles the form events that trigger a
 * reload. For tab 1, tabela reads bazaar offers from a MySQL table. For tab 0, it fills one of
 * three SQL templates (rGT, rNexo or rValraNex, chosen by the "sqlProgram" application setting)
 * with filter fragments built from the checkboxes, combos and search box, runs it on the shared
 * polaczenie connection, and then applies saved sort, column order and widths from Settings.
 * filtry binds the group and department combos whose " Dowolna"/" Dowolny" entries tabela reads as
 * "no filter". Typing restarts timer1, whose tick calls tabela, and tabela stops the timer again,
 * so each pause in typing causes one reload.
 */
namespace Program
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Towary : Form
    {
        /// <summary>
        /// Rebuilds the grid of the selected tab. On tab 0 a non-empty symbolSzukaj is the Symbol
        /// of the row to select again after reloading; tab 1 ignores it.
        /// </summary>
        private void tabela(string symbolSzukaj)
        {
            if (this.tabTowary.SelectedIndex == 1)
            {
                {
                    // Stopping the timer makes it one-shot: symbol_TextChanged starts it, the tick
                    // calls this method, and this call stops it, so no second reload follows.
                    this.timer1.Stop();
                    // Every exception in the bazaar load is caught and ignored, so a failed query
                    // shows no message and leaves the grid as far as it got.
                    try
                    {
                        String sql;

                        // The default choice shows offers of group 'Wszyscy' and leaves out the
                        // user's own offers. Own offers are recognised by joining nip, warehouse
                        // and purpose: bNip "123", bMag "M1", purpose "X" gives '123M1X'.
                        string szukajDoTabeli0 = " and baz_twBazarGrupa='Wszyscy' and CONCAT (baz_nip,baz_mag,baz_przeznaczenie) <> '" + bNip + bMag + Properties.Settings.Default.programWybranyPrzeznaczenie + "' ";

                        if (cbBazarGrupa.Text == "Moja grupa")
                        {
                            // "Moja grupa" keeps the own-offer exclusion but limits the group to
                            // the BazarId setting.
                            szukajDoTabeli0 = " and baz_twBazarGrupa='" + Properties.Settings.Default.BazarId + "' and CONCAT (baz_nip,baz_mag,baz_przeznaczenie) <> '" + bNip + bMag + Properties.Settings.Default.programWybranyPrzeznaczenie + "' ";
                        }
                        else if (cbBazarGrupa.Text == "Moje oferty")
                        {
                            // "Moje oferty" is the reverse case: only the own offers, in any
                            // group.
                            szukajDoTabeli0 = " and CONCAT (baz_nip,baz_mag,baz_przeznaczenie) = '" + bNip + bMag + Properties.Settings.Default.programWybranyPrzeznaczenie + "' ";
                        }
                        string szukajDoTabeli1 = "";
                        // A branch value of "1000" adds no branch filter. Any other value is
                        // appended unquoted, as a numeric comparison.
                        if (cbBranza.SelectedValue.ToString() != "1000")
                        {
                            szukajDoTabeli1 = " and baz_branza =" + cbBranza.SelectedValue.ToString() + " ";
                        }

                        // A new MySQL connection with a five-second connect timeout is opened on
                        // each call and closed right after Fill.
                        var mConn = new MySql.Data.MySqlClient.MySqlConnection("server=db.example;database=example_db;uid=example_user;password=PASSWORD_PLACEHOLDER; connectiontimeout = 5");
                        mConn.Open();

                        // The markers --<grupaBazar> and --<branza> are SQL line comments, so an
                        // empty replacement leaves valid SQL. Symbol, name and description are
                        // concatenated twice so that a two-word search matches in either order
                        // (see the @szukaj pattern below).
                        sql = @"
SELECT   `baz_twId` tw_id, `baz_twRodzaj` R, `baz_twSymbol` Symbol, `baz_twNazwa` Nazwa, `baz_twOpis` Opis, `baz_twStan` Stan, `baz_twJm` JM, `baz_twCenaBrutto` Brutto, `baz_twVat` Vat,`baz_sprzedawca` Sprzedawca, `baz_mag` MAG, `baz_tel` Telefon, `baz_email` 'e-mail', `baz_twBazarGrupa` Grupa 
FROM `zl_bazar` where  baz_twBazarGrupa <>'Nie'  
and CONCAT (baz_twSymbol,' ',baz_twNazwa,' ',baz_twOpis,' ',baz_twSymbol,' ',baz_twNazwa,' ',baz_twOpis) like @szukaj 
--<grupaBazar>
and baz_przeznaczenie = '<przeznaczenie>'
--<branza>
".Replace("--<grupaBazar>", szukajDoTabeli0).Replace("--<branza>", szukajDoTabeli1).Replace("<przeznaczenie>", Properties.Settings.Default.programWybranyPrzeznaczenie);

                        MySql.Data.MySqlClient.MySqlDataAdapter da = new MySql.Data.MySqlClient.MySqlDataAdapter(sql, mConn);
                        // Spaces become % wildcards, so "m8 śruba" becomes "%m8%śruba%". In the
                        // doubled text "śruba … m8 … śruba … m8", "m8" is followed later by
                        // "śruba", so the row matches even though the name has the words the other
                        // way round.
                        da.SelectCommand.Parameters.AddWithValue("@szukaj", "%" + symbol.Text.Trim().Replace(" ", "%") + "%");
                        DataTable dt = new DataTable();
                        da.Fill(dt);
                        mConn.Close();

                        dgvTowaryBazar.DataSource = dt;

                        // tw_id is kept in the table for lookups but never shown.
                        dgvTowaryBazar.Columns["tw_id"].Visible = false;

                        // TabelaTowaryBazar holds widths separated by ';' and indexed by column
                        // position. The first value that fails to convert, or is missing, stops
                        // width restoring for all later columns. A column that ends up narrower
                        // than 7 is hidden, except Symbol and Nazwa.
                        string[] sidedge = Properties.Settings.Default.TabelaTowaryBazar.Split(';');
                        foreach (DataGridViewColumn col in dgvTowaryBazar.Columns) { try { col.Width = Convert.ToInt16(sidedge[col.Index]); } catch { break; } if (col.Width < 7 && col.Name != "Symbol" && col.Name != "Nazwa") { col.Visible = false; } }

                        // The label shows the number of grid rows, not the number of matching
                        // records in the table.
                        laWierszy.Text = dgvTowaryBazar.Rows.Count.ToString();
                    }
                    catch
                    {
                    }


                }
            }

            else if (this.tabTowary.SelectedIndex == 0)
            {
                int firstrow = dgvKH.FirstDisplayedScrollingRowIndex;


                // Same one-shot timer stop as on the bazaar tab.
                this.timer1.Stop();
                try
                {
                    // The font comes from Settings. A missing or invalid value keeps the current
                    // font.
                    dgvKH.ColumnHeadersDefaultCellStyle.Font = Properties.Settings.Default.TabelaTowaryCzcionka;
                    dgvKH.DefaultCellStyle.Font = Properties.Settings.Default.TabelaTowaryCzcionka;
                }
                catch { }


                // While odczyt is true only the font is applied: no query runs, and the
                // AutoSizeRowsMode at the end of the method is skipped too.
                if (this.odczyt)
                {
                    return;
                }


                string szukajDoTabeli = "";
                if (chReceptury.Checked)
                {
                    // The inner join keeps only sets of kind 'receptura' that have at least one
                    // position.
                    szukajDoTabeli = @" and tw_id in(select twz_id from [zenvodor_wyp__towaryZestawy] inner join [zenvodor_wyp__towaryZestawyPozycje] on twz_id=twzp_twzid where twz_rodzaj='receptura') ";
                }

                //grupa
                string szukajDoTabeli2 = "";
                // " Dowolna", with its leading space, is the "any group" row that filtry adds. The
                // group filter is also skipped while recepturaSymbol is set. Apostrophes are
                // doubled to keep the name a valid SQL literal.
                if (cbgrupa.Text != " Dowolna" && recepturaSymbol == "")
                {
                    szukajDoTabeli2 = @"  and grt_Nazwa = '" + cbgrupa.Text.Replace("'", "''") + "' ";
                }
                //stan
                string szukajDoTabeli3 = "";
                if (chStan.Checked)
                {
                    // AND binds tighter than OR here, so the subquery returns products with
                    // positive stock in warehouse magSymbol, plus every product of kind 2 whatever
                    // its stock.
                    szukajDoTabeli3 = @" and tw_id in (select tw_id from tw__towar inner join tw_stan on tw_id=st_towid inner join sl_magazyn on mag_id=st_magid where st_stan>0 and mag_symbol='" + (magSymbol ?? "").Replace("'", "''") + @"' or tw_rodzaj=2)  ";
                }

                // Kind 2 acts as the service kind. Usługi alone selects 2, Towary alone selects 1,
                // 3, 4 and 8, and both select all five. With neither box checked the filter asks
                // for kind 999.
                string szukajDoTabeli4 = "and tw_rodzaj in (999)";
                if (chTowary.Checked && chUslugi.Checked) { szukajDoTabeli4 = @" and tw_rodzaj in (1,2,3,4,8)"; }
                else if (chTowary.Checked) { szukajDoTabeli4 = @" and tw_rodzaj in (1,3,4,8)"; }
                else if (chUslugi.Checked) { szukajDoTabeli4 = @" and tw_rodzaj in (2)"; }

                try
                {
                    // A failed Open, for example on a connection that is already open, is ignored.
                    // SqlDataAdapter.Fill opens a closed connection by itself.
                    polaczenie.Open();
                }
                catch { }

                //cbInne;//  Zerowe stany towarów /Ujemne stany towarów/ Poniżej stanu minimalnego Powyżej stanu maksymalnego
                if (cbInne.Text != "Inne filtry")
                {
                    // Min and max levels of zero count as "not set", so such products never appear
                    // under these two filters. With stock 2 and min 5 a product is listed; with
                    // min 0 it is not.
                    if (cbInne.Text == "Poniżej stanu minimalnego") { szukajDoTabeli2 += " and ISNULL( st_Stan,0.000) < isnull(twpm_min,0.000) and isnull(twpm_min,0.000) <>0 "; }
                    else if (cbInne.Text == "Powyżej stanu maksymalnego") { szukajDoTabeli2 += " and ISNULL( st_Stan,0.000) > isnull(twpm_max,0.000) and isnull(twpm_max,0.000) <>0 "; }
                    else if (cbInne.Text == "Ujemne stany towarów") { szukajDoTabeli2 += " and ISNULL( st_Stan,0.000) <0 "; }
                    else if (cbInne.Text == "Zerowe stany towarów") { szukajDoTabeli2 += " and ISNULL( st_Stan,0.000) =0 "; }
                    else { }
                }

                // Search text for the --szukaj-- marker. It stays empty when an id lookup is made.
                string szukajDoTabelix = "";

                // An id lookup (a recipe context, or text starting "#id:") replaces the group and
                // other filters, allows every kind and drops the stock and recipe filters.
                // "#id:125" gives " and tw_id='125' ". An empty id gives " and tw_id='' ", and the
                // Replace cuts that down to blanks so no id filter remains.
                if (recepturaSymbol != "" || symbol.Text.StartsWith("#id:"))
                {
                    szukajDoTabeli2 = " and tw_id='" + symbol.Text.Trim().Replace("#id:", "").Replace("'", "''") + "' "; szukajDoTabeli2 = szukajDoTabeli2.Replace(@"and tw_id=''", "");
                    szukajDoTabeli4 = " and tw_rodzaj in (1,2,3,4,8)";
                    szukajDoTabeli3 = "";
                    szukajDoTabeli = "";
                }
                else
                {
                    // Apostrophes are doubled because the text goes straight into a quoted literal
                    // in the template. "o'ring 10" becomes "o''ring%10".
                    szukajDoTabelix = symbol.Text.Trim().Replace(" ", "%").Replace("'", "''");
                }




                // The template text is kept in the rGT control. --cenaN-- reuses the price setting
                // with "brutto" replaced by "netto". The last Replace removes every empty "[]"
                // pair, so an empty field setting placed between brackets leaves nothing behind.
                string sql = rGT.Text
                    .Replace("--cenaB--", Properties.Settings.Default.SubiektCeny)
                    .Replace("--cenaN--", Properties.Settings.Default.SubiektCeny.Replace("brutto", "netto"))
                    .Replace("--grupa--", szukajDoTabeli2 + szukajDoTabeli)
                    .Replace("--magazyn--", magSymbol)
                    .Replace("--magazynParametry--", ZleceniaSymbol)
                    .Replace("--stan--", szukajDoTabeli3)
                    .Replace("--rodzaj--", szukajDoTabeli4)
                    .Replace("--szukaj--", szukajDoTabelix)
                    .Replace("--grupa--", szukajDoTabeli2)
                    .Replace("{p1}", Properties.Settings.Default.twPole1)
                    .Replace("{p2}", Properties.Settings.Default.twPole2)
                    .Replace("{p3}", Properties.Settings.Default.twPole3)
                    .Replace("{p4}", Properties.Settings.Default.twPole4)
                    .Replace("{p5}", Properties.Settings.Default.twPole5)
                    .Replace("{p6}", Properties.Settings.Default.twPole6)
                .Replace("[]", "");

                // For Nexo every fragment is rebuilt with Nexo column names and sql is overwritten
                // from rNexo, so the rGT result above is discarded. Here Rodzaj_Id 1 is the
                // service kind.
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                {
                    //rNexo
                    szukajDoTabeli = "";
                    if (chReceptury.Checked)
                    {
                        szukajDoTabeli = @" and Asortyment.Id in(select twz_id from [zenvodor_wyp__towaryZestawy] inner join [zenvodor_wyp__towaryZestawyPozycje] on twz_id=twzp_twzid where twz_rodzaj='receptura') ";
                    }

                    //grupa
                    szukajDoTabeli2 = "";
                    if (cbgrupa.Text != " Dowolna" && recepturaSymbol == "")
                    {
                        szukajDoTabeli2 = @"  and grupy.Nazwa = '" + cbgrupa.Text.Replace("'", "''") + "' ";
                    }
                    //stan
                    szukajDoTabeli3 = "";
                    if (chStan.Checked)
                    {
                        // Kind 1 is given 999999 as its stock, so services always pass the stock
                        // filter.
                        szukajDoTabeli3 = @"  and (case when Asortyment.Rodzaj_Id=1 then 999999 else ISNULL( stan.IloscDostepna,0) end>0 )  ";
                    }

                    szukajDoTabeli4 = "and Asortyment.Rodzaj_Id in (999)";
                    // Towary alone means kinds 2, 3, 4 and 8, Usługi alone means kind 1, and
                    // neither means kind 999.
                    if (chTowary.Checked && chUslugi.Checked) { szukajDoTabeli4 = @" and Asortyment.Rodzaj_Id in (1,2,3,4,8)"; }
                    else if (chTowary.Checked) { szukajDoTabeli4 = @" and Asortyment.Rodzaj_Id in (2,3,4,8)"; }
                    else if (chUslugi.Checked) { szukajDoTabeli4 = @" and Asortyment.Rodzaj_Id in (1)"; }

                    //cbInne;//  Zerowe stany towarów /Ujemne stany towarów/ Poniżej stanu minimalnego Powyżej stanu maksymalnego
                    if (cbInne.Text != "Inne filtry")
                    {
                        if (cbInne.Text == "Poniżej stanu minimalnego") { szukajDoTabeli2 += " and ISNULL( stan.IloscDostepna,0.000) < isnull(twpm_min,0.000) and isnull(twpm_min,0.000) <>0 "; }
                        else if (cbInne.Text == "Powyżej stanu maksymalnego") { szukajDoTabeli2 += " and ISNULL( stan.IloscDostepna,0.000) > isnull(twpm_max,0.000) and isnull(twpm_max,0.000) <>0 "; }
                        else if (cbInne.Text == "Ujemne stany towarów") { szukajDoTabeli2 += " and ISNULL( stan.IloscDostepna,0.000) <0 "; }
                        else if (cbInne.Text == "Zerowe stany towarów") { szukajDoTabeli2 += " and ISNULL( stan.IloscDostepna,0.000) =0 "; }
                        else { }
                    }

                    szukajDoTabelix = "";

                    if (recepturaSymbol != "" || symbol.Text.StartsWith("#id:"))
                    {
                        // The same id lookup as above, written against Asortyment.id, with the
                        // same removal of an empty id.
                        szukajDoTabeli2 = " and Asortyment.id='" + symbol.Text.Trim().Replace("#id:", "").Replace("'", "''") + "' "; szukajDoTabeli2 = szukajDoTabeli2.Replace(@"and Asortyment.id=''", "");
                        szukajDoTabeli4 = " and Asortyment.Rodzaj_Id in (1,2,3,4,8)";
                        szukajDoTabeli3 = "";
                        szukajDoTabeli = "";
                    }
                    else
                    {
                        szukajDoTabelix = symbol.Text.Trim().Replace(" ", "%").Replace("'", "''");
                    }

                    // The Nexo template gets the warehouse as magId through {@mag@}; it has no
                    // --cenaN-- or --magazyn-- replacements.
                    sql = rNexo.Text
                        .Replace("{@mag@}", magId)
                        .Replace("{@cena@}", Properties.Settings.Default.SubiektCeny)
                        .Replace("--stan--", szukajDoTabeli3)
                        .Replace("--magazynParametry--", ZleceniaSymbol)
                        .Replace("--rodzaj--", szukajDoTabeli4)
                        .Replace("--szukaj--", szukajDoTabelix)
                        .Replace("--grupa--", szukajDoTabeli2 + szukajDoTabeli)
                        .Replace("{p1}", Properties.Settings.Default.twPole1)
                        .Replace("{p2}", Properties.Settings.Default.twPole2)
                        .Replace("{p3}", Properties.Settings.Default.twPole3)
                        .Replace("{p4}", Properties.Settings.Default.twPole4)
                        .Replace("{p5}", Properties.Settings.Default.twPole5)
                        .Replace("{p6}", Properties.Settings.Default.twPole6)
                    .Replace("[]", "");

                }



                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex" || AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG") // towary WF-Mag są w programie pod ujemnym id (wfmagSynchronizacja)
                {
                    if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                    {
                        // Setting row 9809 is read from its first column. "T" or "t" unchecks and
                        // disables the stock checkbox before the stock filter below reads it, so
                        // no stock filter is built in that case.
                        SqlDataAdapter SdaValraNex = new SqlDataAdapter(@"select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=9809", this.polaczenie);
                        DataSet zsValraNex = new DataSet();

                        SdaValraNex.Fill(zsValraNex, "adr__Ewid");

                        string wersjaVeldaniaSql = zsValraNex.Tables["adr__Ewid"].Rows[0][0].ToString();

                        if (wersjaVeldaniaSql == "T" || wersjaVeldaniaSql == "t")
                        {
                            chStan.Checked = false;
                            chStan.Enabled = false;
                        }
                    }

                    if (Properties.Settings.Default.programStandard)
                    {
                    }

                    //tryb samodzielny veldania
                    szukajDoTabeli = "";
                    if (chReceptury.Checked)
                    {
                        szukajDoTabeli = @" and tw_id in (select twz_id from [zenvodor_wyp__towaryZestawy] inner join [zenvodor_wyp__towaryZestawyPozycje] on twz_id=twzp_twzid where twz_rodzaj='receptura') ";
                    }

                    //grupa
                    szukajDoTabeli2 = "";
                    if (cbgrupa.Text != " Dowolna" && recepturaSymbol == "")
                    {
                        // Groups in this mode are plain tw_grupa text values, matching the list
                        // that filtry builds for the combo.
                        szukajDoTabeli2 = @"  and tw_grupa = '" + cbgrupa.Text.Replace("'", "''") + "' ";
                    }
                    // The department filter exists only in this branch. " Dowolny" is its "any"
                    // entry.
                    if (cbDzial.Text != " Dowolny")
                    {
                        szukajDoTabeli2 += @"  and tw_dzial = '" + cbDzial.Text.Replace("'", "''") + "' ";
                    }

                    //stan
                    szukajDoTabeli3 = "";
                    if (chStan.Checked)
                    {
                        // Services (kind 2) are counted as stock 999, so they always pass.
                        szukajDoTabeli3 = @" and case when tw_rodzaj=2 then 999 else  ISNULL( stan,0.000) end >0  ";
                    }

                    szukajDoTabeli4 = "and tw_rodzaj in (999)";
                    if (chTowary.Checked && chUslugi.Checked) { szukajDoTabeli4 = @" and tw_rodzaj in (1,2,3,4,8)"; }
                    else if (chTowary.Checked) { szukajDoTabeli4 = @" and tw_rodzaj in (1,3,4,8)"; }
                    else if (chUslugi.Checked) { szukajDoTabeli4 = @" and tw_rodzaj in (2)"; }

                    //cbInne;//  Zerowe stany towarów /Ujemne stany towarów/ Poniżej stanu minimalnego Powyżej stanu maksymalnego
                    if (cbInne.Text != "Inne filtry")
                    {
                        if (cbInne.Text == "Poniżej stanu minimalnego") { szukajDoTabeli2 += " and ISNULL( stan,0.000) < isnull(twpm_min,0.000) and isnull(twpm_min,0.000) <>0 "; }
                        else if (cbInne.Text == "Powyżej stanu maksymalnego") { szukajDoTabeli2 += " and ISNULL( stan,0.000) > isnull(twpm_max,0.000) and isnull(twpm_max,0.000) <>0 "; }
                        else if (cbInne.Text == "Ujemne stany towarów") { szukajDoTabeli2 += " and ISNULL( stan,0.000) <0 "; }
                        else if (cbInne.Text == "Zerowe stany towarów") { szukajDoTabeli2 += " and ISNULL( stan,0.000) =0 "; }
                        else if (cbInne.Text == "MPP aktywne") { szukajDoTabeli2 += " and ISNULL( tw_mpp,0) =1 "; }
                        else if (cbInne.Text == "MPP nieaktywne") { szukajDoTabeli2 += " and ISNULL( tw_mpp,0) =0 "; }
                        else { }
                    }

                    //aktywny
                    szukajDoTabeli2 += " and isnull(tw_aktywny,1)= " + towaryAktywne + " ";

                    // The fragment for the --petla-- marker stays empty unless chPetlaSzukaj is
                    // checked.
                    string szukajDoTabelix4 = "";
                    szukajDoTabelix = "";

                    // Unlike the other two branches, the id lookup here keeps the kind filter
                    // chosen by the checkboxes.
                    if (recepturaSymbol != "" || symbol.Text.StartsWith("#id:"))
                    {
                        szukajDoTabeli2 = " and tw_id='" + symbol.Text.Trim().Replace("#id:", "").Replace("'", "''") + "' "; szukajDoTabeli2 = szukajDoTabeli2.Replace(@"and tw_id=''", "");
                        szukajDoTabeli3 = "";
                        szukajDoTabeli = "";
                    }
                    else
                    {
                        szukajDoTabelix = symbol.Text.Trim().Replace(" ", "%").Replace("'", "''");
                    }

                    if (chPetlaSzukaj.Checked)
                    {
                        // Supplies the same doubled symbol+name+description concatenation used in
                        // the bazaar query, so two search words can match in either order.
                        szukajDoTabelix4 = "+tw_symbol+tw_nazwa+isnull(tw_opis,'')+tw_symbol+tw_nazwa+isnull(tw_opis,'')";
                    }

                    // In this template --magazyn-- receives ZleceniaSymbol, where the rGT template
                    // receives magSymbol.
                    sql = rValraNex.Text
                        .Replace("--cenaB--", Properties.Settings.Default.SubiektCeny)
                        .Replace("--cenaN--", Properties.Settings.Default.SubiektCeny.Replace("brutto", "netto"))
                        .Replace("--grupa--", szukajDoTabeli2 + szukajDoTabeli)
                        .Replace("--magazyn--", ZleceniaSymbol)
                        .Replace("--magazynParametry--", ZleceniaSymbol)
                        .Replace("--stan--", szukajDoTabeli3)
                        .Replace("--petla--", szukajDoTabelix4)
                        .Replace("--rodzaj--", szukajDoTabeli4)
                        .Replace("--szukaj--", szukajDoTabelix)
                        .Replace("--grupa--", szukajDoTabeli2)
                        .Replace("{p1}", Properties.Settings.Default.twPole1)
                        .Replace("{p2}", Properties.Settings.Default.twPole2)
                        .Replace("{p3}", Properties.Settings.Default.twPole3)
                        .Replace("{p4}", Properties.Settings.Default.twPole4)
                        .Replace("{p5}", Properties.Settings.Default.twPole5)
                        .Replace("{p6}", Properties.Settings.Default.twPole6)
                    .Replace("[]", "");

                    //enova
                    if (Properties.Settings.Default.enovaPodmiot != "" && Properties.Settings.Default.enovaMagazynId > 0
                        || Properties.Settings.Default.optimaPodmiot != "" || Properties.Settings.Default.optimaMagazynId > 0
                        || Properties.Settings.Default.wfmagPodmiot > 0 && Properties.Settings.Default.SubiektNIP != "0000000000"
                        )
                    {
                        // && binds tighter than ||. The marker is filled when enova has both a
                        // company and a warehouse, or optima has either one, or wfmag has a
                        // company together with a NIP other than ten zeros. When filled, only
                        // products with negative ids are listed.
                        sql = sql.Replace("--synchronizacja--", " and tw_id < 0 ");
                    }

                    //vat marża
                    if (this.tryb == "" && this.Text != "Towary - Dostawa")
                    {
                        // This applies only with an empty tryb and a form title other than "Towary
                        // - Dostawa". The title then decides the case: the VAT-margin title lists
                        // tw_marza = 1, and every other title lists products whose missing or zero
                        // flag counts as 0.
                        if (this.Text == "Towary - towary VAT Marża")
                        {
                            sql = sql.Replace("--vatMarza--", " and tw_marza = 1 ");
                        }
                        else
                        {
                            sql = sql.Replace("--vatMarza--", " and isnull(tw_marza,0) = 0 ");
                        }
                    }
                }

                // A positive MaxWierszyTowary limits the result, so 500 gives " top (500) ". With
                // zero the {maxWierszy} marker is simply removed.
                string top = "";
                if (Properties.Settings.Default.MaxWierszyTowary > 0)
                {
                    top = " top (" + Properties.Settings.Default.MaxWierszyTowary.ToString() + ") ";
                }
                sql = sql.Replace("{maxWierszy}", top);

                SqlDataAdapter da = new SqlDataAdapter(sql, polaczenie);
                DataTable dt = new DataTable();
                da.Fill(dt);
                // The connection is closed after the main query, which is why filtry and the next
                // reload open it again.
                polaczenie.Close();

                dgvKH.RowHeadersVisible = false;
                dgvKH.DataSource = dt;


                //stan&dostepne
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                {
                    // The same setting row 9809 is read again after binding. With "T" or "t" the
                    // combined stock column is hidden.
                    SqlDataAdapter SdaValraNex = new SqlDataAdapter(@"select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=9809", this.polaczenie);
                    DataSet zsValraNex = new DataSet();

                    SdaValraNex.Fill(zsValraNex, "adr__Ewid");

                    string wersjaVeldaniaSql = zsValraNex.Tables["adr__Ewid"].Rows[0][0].ToString();

                    if (wersjaVeldaniaSql == "T" || wersjaVeldaniaSql == "t")
                    {
                        dgvKH.Columns["Stan/(Dostępne)"].Visible = false;
                    }
                }


                // The sort column is looked up by its saved name. A column absent from the current
                // template makes the lookup fail, and the grid keeps its default order.
                try { dgvKH.Sort(dgvKH.Columns[Properties.Settings.Default.tabelaTowaryKolumnaSort], Properties.Settings.Default.tabelaTowaryKolumnaSortKierunek); }
                catch { }

                // Order and widths are saved as ';'-separated lists indexed by column position.
                // Unlike the bazaar tab, a bad entry skips only that one column.
                string[] sideKolejnosc = Properties.Settings.Default.TabelaTowaryKolejnosc.Split(';');
                string[] sidedge = Properties.Settings.Default.TabelaTowary.Split(';');

                foreach (DataGridViewColumn col in dgvKH.Columns)
                {
                    // Id, VAT-id and helper price or warehouse columns are always hidden, whatever
                    // widths are saved.
                    if (col.Name == "tw_id" || col.Name == "vat" || col.Name == "tw_vatid" || col.Name == "Kalkulacyjna" || col.Name == "Bazowa" || col.Name == "MAG")
                    {
                        col.Visible = false;
                    }

                    if (col.Name == "Netto" || col.Name == "Brutto")
                    {
                        // Prices show two decimals right-aligned, and quantities below show three.
                        col.DefaultCellStyle.Format = "n2";
                        col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }

                    if (col.Name == "Stan" || col.Name == "Min" || col.Name == "Max" || col.Name == "Stan/(Dostępne")
                    {
                        col.DefaultCellStyle.Format = "n3";
                        col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }

                    // The name is matched exactly, including its trailing space.
                    if (col.Name == "VAT ")
                    {
                        col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }

                    if (col.Name == "Nazwa")
                    {
                        // Wrapped names grow the row height through the AutoSizeRowsMode set at
                        // the end of the method.
                        col.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    }

                    try { col.DisplayIndex = Convert.ToInt16(sideKolejnosc[col.Index]); } catch { }

                    // Widths are restored only for visible columns. Saved widths under 7 and
                    // custom twp_pole fields are hidden, except Symbol: a saved "5" hides the
                    // column, while "120" shows it 120 wide.
                    if (col.Visible)
                    {
                        try { col.Width = Convert.ToInt16(sidedge[col.Index].ToString()); } catch { }

                        if ((col.Width < 7 || col.Name.Contains("twp_pole")) && col.Name != "Symbol") { col.Visible = false; }
                    }
                }

                if (symbolSzukaj != "")
                {
                    // The first row whose Symbol equals symbolSzukaj becomes current and is
                    // scrolled to five rows below the top. For row 3 the index would be -2, which
                    // throws and is ignored, so the scroll position stays as it is.
                    foreach (DataGridViewRow drow in dgvKH.Rows)
                    {
                        if (drow.Cells["Symbol"].Value.ToString() == symbolSzukaj)
                        {
                            dgvKH.CurrentCell = drow.Cells["symbol"];

                            try { dgvKH.FirstDisplayedScrollingRowIndex = dgvKH.CurrentCell.RowIndex - 5; }
                            catch { }

                            break;
                        }
                    }
                }

                // Coloring is applied only to the rows displayed at this moment.
                kolorowanieWierszy(this.dgvKH);

                this.laWierszy.Text = this.dgvKH.Rows.Count.ToString();
                if (Properties.Settings.Default.MaxWierszyTowary > 0)
                {
                    // "(L)" marks that a row limit was active, even when fewer rows came back than
                    // the limit.
                    this.laWierszy.Text += "(L)";
                }
            }

            // This runs after both tabs, though it concerns only the tab-0 grid.
            this.dgvKH.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
        }

        /// <summary>
        /// Colors only the displayed rows: from the first visible row across
        /// DisplayedRowCount(true), which counts partly visible rows. Each rule has its own try, so
        /// a grid without column R or the stock column still gets its stripes.
        /// </summary>
        private void kolorowanieWierszy(DataGridView dgv)
        {
            try
            {
                int firstRow = dgv.FirstDisplayedScrollingRowIndex;
                int numRows = dgv.DisplayedRowCount(true);
                for (int i = firstRow; i <= firstRow + numRows; i++)
                {
                    try
                    {
                        // Integer halving equals decimal halving only for even indexes. For index
                        // 4, 2 equals 2.0 and the row is shaded; for index 5, 2 does not equal 2.5
                        // and it is not.
                        if ((dgv.Rows[i].Index / 2) == Convert.ToDecimal(dgv.Rows[i].Index) / 2)
                        {
                            dgv.Rows[i].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#F7FBFC");
                        }
                    }
                    catch { }

                    try
                    {
                        // A non-service row (R other than "U") shows its stock text in red when it
                        // contains "(0.000" or any minus sign.
                        if (dgv.Rows[i].Cells["R"].Value.ToString() != "U" && (dgv.Rows[i].Cells["Stan/(Dostępne)"].Value.ToString().Contains("(0.000") || dgv.Rows[i].Cells["Stan/(Dostępne)"].Value.ToString().Contains("-")))
                        {
                            dgv.Rows[i].Cells["Stan/(Dostępne)"].Style.ForeColor = Color.Red;
                        }
                    }
                    catch { }


                    try
                    {
                        // Service rows get their own background. Because this runs after the
                        // stripe rule, it replaces the stripe on even service rows.
                        if (dgv.Rows[i].Cells["R"].Value.ToString() == "U")
                        {
                            dgv.Rows[i].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#EAF7F2");
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Binds the group combo, and in ValraNex or WF-MAG mode also the department combo, each
        /// with an id-0 "any" row first. The last chosen group is restored only when no recipe
        /// symbol and no tryb are set. Any error is shown in a message box and leaves the
        /// connection state as it was.
        /// </summary>
        private void filtry()
        {
            try
            {
                string statystyki = "";
                if (recepturaSymbol == "" && tryb == "")
                {
                    statystyki = Properties.Settings.Default.oknoTowaryOstatniGrupa;
                }
                this.polaczenie.Open();
                // The leading space in " Dowolna" sorts it before every real group name.
                String sql = @"select * from (select 0 id,' Dowolna' Nazwa union all select grt_Id,grt_Nazwa  from sl_GrupaTw)as gg order by nazwa";

                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                {
                    sql = @"select 0 id,' Dowolna'nazwa union all SELECT  [Id] ,[Nazwa] FROM [ModelDanychContainer].GrupyAsortymentu order by nazwa ";
                }

                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex" || AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
                {
                    // Every real group gets id 1, so ordering by id keeps " Dowolna" (id 0) first.
                    // Empty or null groups are listed as 'Brak'.
                    sql = @"select 0 id,' Dowolna'nazwa union all SELECT  1 id , case when tw_grupa='' then 'Brak' else isnull(tw_grupa,'Brak') end   nazwa FROM zenvodor_wyp__towary group by tw_grupa order by id, nazwa  ";
                }

                SqlDataAdapter da = new SqlDataAdapter(sql, this.polaczenie);
                DataTable dt = new DataTable();
                da.Fill(dt);

                // The value and display members are set before DataSource so the binding uses them
                // from the start.
                this.cbgrupa.ValueMember = "id";
                this.cbgrupa.DisplayMember = "nazwa";
                this.cbgrupa.DataSource = dt;

                if (statystyki != "")
                {
                    // A saved group that no longer exists falls back to the "any" entry only if
                    // setting Text throws.
                    try { cbgrupa.Text = statystyki; }
                    catch { cbgrupa.Text = " Dowolna"; }
                }


                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex" || AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
                {
                    // The department text is kept before rebinding so the choice survives a reload
                    // of the list.
                    statystyki = this.cbDzial.Text;
                    sql = @" select 0 id,' Dowolny' nazwa union all SELECT distinct 1 id , case when tw_dzial='' then 'Brak' else isnull(tw_dzial,'Brak') end nazwa FROM zenvodor_wyp__towary group by tw_dzial order by id, nazwa  ";
                    SqlDataAdapter da2 = new SqlDataAdapter(sql, this.polaczenie);
                    DataTable dt2 = new DataTable();
                    da2.Fill(dt2);

                    this.cbDzial.ValueMember = "id";
                    this.cbDzial.DisplayMember = "nazwa";
                    this.cbDzial.DataSource = dt2;

                    if (statystyki != "")
                    {
                        try { cbDzial.Text = statystyki; }
                        catch { cbDzial.Text = " Dowolny"; }
                    }
                }
                else
                {
                    // Other programs have no department column, so the combo and its label are
                    // hidden.
                    cbDzial.Visible = false;
                    label18.Visible = false;
                }

                this.polaczenie.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("filtry: " + ex.Message);
            }

        }

        /// <summary>
        /// Reloads and tries to select the current row again. With no current row the symbol stays
        /// empty and nothing is selected.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            string s = "";
            try { s = (this.dgvKH.CurrentRow.Cells["symbol"].Value.ToString()); } catch { }

            this.tabela(s);
        }

        /// <summary>
        /// Clears the search and both combos, then reloads while keeping the current row. Changing
        /// the group text can also fire cbgrupa_SelectedIndexChanged, which reloads on its own.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.symbol.Text = "";

            this.cbgrupa.Text = " Dowolna";
            this.cbDzial.Text = " Dowolny";
            try
            {
                this.tabela(this.dgvKH.CurrentRow.Cells["Symbol"].Value.ToString());
            }
            catch { this.tabela(""); }
        }

        private void Towary_ResizeEnd(object sender, EventArgs e)
        {
            // Keeps panelBok in the bottom-right corner of panel1 and saves the new window size.
            panelBok.Location = new Point(this.panel1.Width - panelBok.Width, this.panel1.Height - panelBok.Height);

            Properties.Settings.Default.OknoTowary = this.Size;
            Properties.Settings.Default.Save();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// A double-click on the header row (index -1) is ignored. tryb picks the action: edit the
        /// product, add it to a substitute group, or return it to the caller with DialogResult.OK.
        /// </summary>
        private void dgvKH_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0){ return; }
            if (this.tryb == "towary")
            {
                tBtPopraw_Click(null, null);
            }
            else if (this.tryb == "zamienniki")
            {
                SqlConnection myConnection = new SqlConnection(this.polacz);
                myConnection.Open();
                // zam_idtw holds ';'-delimited ids. The query finds groups that contain the main
                // product or the clicked id.
                SqlDataAdapter da = new SqlDataAdapter(@"Select * from [zenvodor_wyp__towaryZamienniki] where zam_idtw like '%' + @glowny + '%' or zam_idtw like '%;' + @twId + ';%'", myConnection);
                da.SelectCommand.Parameters.AddWithValue("@glowny", this.towarZamiennikGlowny ?? "");
                da.SelectCommand.Parameters.AddWithValue("@twId", this.dgvKH.CurrentRow.Cells["tw_id"].Value.ToString());
                DataTable dt = new DataTable();
                da.Fill(dt);

                // test joins the first column of every matching row. An empty result means no
                // group exists yet.
                string test = "";
                try
                {
                    test = "";

                    foreach (DataRow dr in dt.Rows)
                    {
                        test += dr[0].ToString();
                    }
                }
                catch
                {
                    test = "";
                }

                string s = "";

                if (test == "")
                {
                    // Main "10" and id "25" give the new row ";10;;25;".
                    s = "insert into zenvodor_wyp__towaryzamienniki (zam_idtw) values (';' + @glowny + ';;' + @twId + ';')";
                }
                else
                {
                    // An existing group is deleted and re-inserted as one row holding the main id,
                    // the other members and the clicked id.
                    s = @"Delete from zenvodor_wyp__towaryzamienniki where zam_idtw like '%' + @glowny + '%' or zam_idtw like '%;' + @twId + ';%'   insert into zenvodor_wyp__towaryzamienniki (zam_idtw) values (';' + @glowny + @reszta + ';' + @twId + ';')";
                }

                SqlCommand myCommand = new SqlCommand(s, myConnection);
                myCommand.Parameters.AddWithValue("@glowny", this.towarZamiennikGlowny ?? "");
                myCommand.Parameters.AddWithValue("@twId", this.dgvKH.CurrentRow.Cells["tw_id"].Value.ToString());
                if (test != "")
                {
                    // With test ";10;;25;", main "10" and clicked id "30", removing "10" leaves
                    // ";;;25;" and ";30;" is not present. The new row is then ";10;;;25;;30;".
                    myCommand.Parameters.AddWithValue("@reszta", test.Replace(this.towarZamiennikGlowny, "").Replace(";" + this.dgvKH.CurrentRow.Cells["tw_id"].Value.ToString() + ";", ""));
                }
                myCommand.ExecuteNonQuery();
                myConnection.Close();

                this.Close();
            }
            else
            {
                try
                {
                    // The symbol and group are saved so the next opening can restore the group
                    // through filtry. A failure here still returns OK.
                    Properties.Settings.Default.oknoTowaryOstatniTowar = this.dgvKH.CurrentRow.Cells["Symbol"].Value.ToString();
                    Properties.Settings.Default.oknoTowaryOstatniGrupa = cbgrupa.Text;
                    Properties.Settings.Default.Save();
                }
                catch { }
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void chPrzyrostoweTowar_MouseClick(object sender, MouseEventArgs e)
        {
            // The incremental-search choice is saved at once on each click.
            Properties.Settings.Default.OknoTowarySzukaniePrzyrostowe = this.chPrzyrostoweTowar.Checked;
            Properties.Settings.Default.Save();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Tick reloads without selecting a row again. tabela stops the timer, so the tick
            // fires only once.
            this.tabela("");
        }

        private void symbol_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke after the second character restarts the 750 ms wait, so the reload
            // comes 750 ms after the last key. Clearing the box reloads at once, and one or two
            // characters do nothing.
            if (this.symbol.Text.Length > 2 && this.chPrzyrostoweTowar.Checked)
            {
                this.timer1.Stop();
                this.timer1.Interval = 750;
                this.timer1.Start();
            }

            else if (this.symbol.Text.Length == 0)
            {
                this.tabela("");
            }
        }

        private void cbgrupa_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Blue text marks an active group filter. Every change of the group reloads the grid.
            if (this.cbgrupa.Text == " Dowolna")
            {
                this.cbgrupa.ForeColor = Color.Black;
            }
            else
            {
                this.cbgrupa.ForeColor = Color.Blue;
            }
            this.tabela("");
        }
        private void pcCzyscSymbol_Click(object sender, EventArgs e)
        {
            // Clearing the text raises TextChanged with length 0, which reloads the grid
            // immediately.
            this.symbol.Text = "";
        }
    }
}
