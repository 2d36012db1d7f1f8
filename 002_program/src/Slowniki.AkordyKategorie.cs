/*
 * Lists and edits several lookup tables in SQL Server through one shared grid, dgvSlownik, and a
 * group box of edit controls for each table. Each list handler first reads the current row's first
 * cell, calls ukryj(), and requires programUzytkownikUpr of at least 8. It then docks and shows
 * its group box, fills a DataTable from a query on the polacz connection, binds it to the grid and
 * adjusts columns by their header names. Finally it fires dgvSlownik_CellClick on cell (0,0) and
 * passes the saved first-cell value to znajdzWiersz. Save handlers pick insert or update from the
 * save button's Text ("Dodaj" or "Popraw") and refuse to run while programStandard is set. Save
 * and delete handlers, after a successful statement, reload their list by calling the matching
 * list handler with null arguments.
 */
using System;
using System.Data;
using System.Globalization;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Net.Mail;
using MySql.Data.MySqlClient;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Program
{
    public partial class Slowniki : Form
    {
        /// <summary>
        /// Which branch runs depends only on btZlecTypPodZapisz.Text, so the button caption is the
        /// form's add/edit state; any other caption makes the handler do nothing. Both branches
        /// check that the trimmed symbol and name are not empty and return before any connection is
        /// opened.
        /// </summary>
        private void btZlecTypPodZapisz_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.programStandard)
            { MessageBox.Show("Opcja dostępna w wersji PRO"); }
            else
            {

                // The del value is concatenated into the SQL as a bare literal, so it must stay
                // exactly "0" or "1": "1" when chZlecTypPod is checked.
                string del = "0";
                if (chZlecTypPod.Checked == true)
                { del = "1"; }

                #region nowy rekord
                if (btZlecTypPodZapisz.Text == "Dodaj")
                {
                    if (textZlecTypPodSymbol.Text.Trim() == "") { MessageBox.Show("Podaj symbol"); return; }
                    if (textZlecTypPodNazwa.Text.Trim() == "") { MessageBox.Show("Podaj nazwę"); return; }


                    // Open is called before the try, so an exception from Open leaves the handler
                    // instead of being shown by the catch below.
                    SqlConnection con = new SqlConnection(polacz);
                    con.Open();
                    try
                    {
                        // The new key comes from MAX(zlecrp_id)+1 in the same statement, and
                        // ISNULL yields 1 on an empty table; with ids 1, 2 and 5 the new row gets
                        // 6. The colour goes in as three quoted strings from
                        // textZlecTypPodKolor.BackColor, each 0 to 255. zlecrp_dom is
                        // textZlecTypPodKolejnosc.Value formatted "f0" with the invariant culture,
                        // so it is a whole number with no separators.
                        string sql = " insert into zenvodor_wyp__sl_zlecRodzajPod (zlecrp_id,zlecrp_symbol,zlecrp_nazwa,zlecrp_kR,zlecrp_kG,zlecrp_kB,zlecrp_del,zlecrp_przeznaczenie,zlecrp_nazwa2,zlecrp_dom) values ((select ISNULL(MAX(zlecrp_id)+1,1) from zenvodor_wyp__sl_zlecRodzajPod) ,@symbol,@nazwa,'"
                                + textZlecTypPodKolor.BackColor.R.ToString() + "','"
                                + textZlecTypPodKolor.BackColor.G.ToString() + "','"
                                + textZlecTypPodKolor.BackColor.B.ToString() + "',"
                                + del + ",'"
                                + Properties.Settings.Default.programWybranyPrzeznaczenie + "',@nazwa2," + textZlecTypPodKolejnosc.Value.ToString("f0", CultureInfo.InvariantCulture) + ") ";
                        SqlCommand cmd = new SqlCommand(sql, con);
                        // Only the three free-text values travel as parameters. Each is trimmed,
                        // so a name entered as "  ABC " is stored as "ABC".
                        cmd.Parameters.AddWithValue("@symbol", textZlecTypPodSymbol.Text.Trim());
                        cmd.Parameters.AddWithValue("@nazwa", textZlecTypPodNazwa.Text.Trim());
                        cmd.Parameters.AddWithValue("@nazwa2", textZlecTypPodNazwaWlasna.Text.Trim());
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Called with null sender and args, so btZlecTypPod_Click must not rely on
                        // either of them. This call reloads the grid only when the insert
                        // succeeded.
                        btZlecTypPod_Click(null, null);
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                }
                #endregion

                #region poprawa rekordu
                // The update branch repeats the insert branch's validation. It sets zlecrp_id to
                // @id, the same value used in the WHERE clause, so the key does not change.
                // zlecrp_przeznaczenie is written only on insert, never here.
                if (btZlecTypPodZapisz.Text == "Popraw")
                {
                    if (textZlecTypPodSymbol.Text.Trim() == "") { MessageBox.Show("Podaj symbol"); return; }
                    if (textZlecTypPodNazwa.Text.Trim() == "") { MessageBox.Show("Podaj nazwę"); return; }

                    SqlConnection con = new SqlConnection(polacz);
                    con.Open();
                    try
                    {
                        string sql = " update zenvodor_wyp__sl_zlecRodzajPod set zlecrp_id = @id"
                                   + ", zlecrp_symbol = @symbol"
                                   + ", zlecrp_nazwa = @nazwa"
                                   + ",zlecrp_kR = '" + textZlecTypPodKolor.BackColor.R.ToString()
                                   + "',zlecrp_kG='" + textZlecTypPodKolor.BackColor.G.ToString()
                                   + "',zlecrp_kB='" + textZlecTypPodKolor.BackColor.B.ToString()
                                   + "',zlecrp_del=" + del
                                   + ",zlecrp_nazwa2=@nazwa2,zlecrp_dom = " + textZlecTypPodKolejnosc.Value.ToString("f0", CultureInfo.InvariantCulture)
                                   + " where zlecrp_id=@id ";
                        SqlCommand cmd = new SqlCommand(sql, con);
                        // The id is taken as text straight from textZlecTypPodID, which the edit
                        // panel must have filled for the selected row.
                        cmd.Parameters.AddWithValue("@id", textZlecTypPodID.Text);
                        cmd.Parameters.AddWithValue("@symbol", textZlecTypPodSymbol.Text.Trim());
                        cmd.Parameters.AddWithValue("@nazwa", textZlecTypPodNazwa.Text.Trim());
                        cmd.Parameters.AddWithValue("@nazwa2", textZlecTypPodNazwaWlasna.Text.Trim());
                        cmd.ExecuteNonQuery();
                        con.Close();
                        btZlecTypPod_Click(null, null);
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }


                }
                #endregion
            }
        }

        /// <summary>
        /// Replaces each typed character with its upper-case form before the text box inserts it.
        /// Text that arrives by pasting does not pass through KeyPress and keeps its case.
        /// </summary>
        private void textZlecTypPodSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = char.ToUpper(e.KeyChar);
        }

        private void btStanowiskaOptyk_Click(object sender, EventArgs e)
        {
            // Despite its name, del here holds the first cell of the current row, which is the
            // hidden id column in these lists. The empty catch covers the case where there is no
            // current row or the cell is null, and del then stays "".
            string del = "";
            try
            {
                del = dgvSlownik.CurrentRow.Cells[0].Value.ToString();
            }
            catch
            { }
            ukryj();
            // The program field is set before the permission check, so it changes even when access
            // is refused.
            program = "Optyk";
            if (Properties.Settings.Default.programUzytkownikUpr < 8)
            { MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            else
            {
                gbStanowiska.Dock = DockStyle.Fill;
                gbStanowiska.BringToFront();
                gbStanowiska.Visible = true;
                dgvSlownik.Visible = true;
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                // zls_program and the purpose setting are compared as quoted strings. The CASE
                // maps zls_del = 1 to true and any other value, including NULL, to false, and the
                // cast to BIT lets the grid show that column as a checkbox.
                string sql = "select zls_id id,zls_nazwa Nazwa,zls_oddzial [Oddział],CAST(CASE zls_del WHEN 1 THEN 1 ELSE 0 END AS BIT)  [Zablokowany ] from zenvodor_wyp_SerStanowiska where zls_program='" + program + "' and zls_przeznaczenie='" + Properties.Settings.Default.programWybranyPrzeznaczenie + "' order by zls_nazwa";
                SqlDataAdapter da = new SqlDataAdapter(sql, con);
                DataTable dt = new DataTable();
                da.Fill(dt);
                con.Close();
                dgvSlownik.RowHeadersVisible = false;
                dgvSlownik.DataSource = dt;
                dgvSlownik.Refresh();


                // Matching is by the alias the query gives each column. For this query only "id"
                // hides a column; it stays in Cells[0], where the next reload reads it back.
                foreach (DataGridViewColumn column in dgvSlownik.Columns)
                {
                    if (column.Name == "id"
                         || column.Name == "rezm_haslo"
                         || column.Name == "rezr_kG"
                         || column.Name == "rezr_kB"
                         || column.Name == "DEL"
                        )
                    { column.Visible = false; }

                    if (column.Name == "Opis" || column.Name == "Wartość")
                    {
                        column.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                    }

                    if (column.Name == "Prow.usł." || column.Name == "Prow.tow." || column.Name == "Upr.")
                    {
                        column.DefaultCellStyle.Format = "n0";
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                }
                // Simulates a click on the first cell so the edit controls follow the first row.
                // Any exception from that call is ignored, so the list still shows when the call
                // fails.
                try
                { dgvSlownik_CellClick(dgvSlownik, new DataGridViewCellEventArgs(0, 0)); }
                catch
                { }
                // Written after the CellClick call, so the setting's value is what
                // textStanowiskoOddzial holds when this handler returns.
                textStanowiskoOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;
                // Receives the id captured before the reload, or "" when nothing was selected.
                znajdzWiersz(del);
            }
        }

        /// <summary>
        /// Lists order statuses for the current purpose setting, sorted by zlecs_dom; that column
        /// is aliased Kolejność, so the grid order is the stored display order.
        /// </summary>
        private void btZlecStatus_Click(object sender, EventArgs e)
        {
            string del = "";
            try
            {
                del = dgvSlownik.CurrentRow.Cells[0].Value.ToString();
            }
            catch
            { }
            ukryj();
            if (Properties.Settings.Default.programUzytkownikUpr < 8)
            { MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            else
            {
                gbZlecStatus.Dock = DockStyle.Fill;
                gbZlecStatus.BringToFront();
                gbZlecStatus.Visible = true;
                dgvSlownik.Visible = true;
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                // Only id is hidden among this query's aliases. Symbol, both names, the order
                // number and the Ukryty flag stay visible.
                string sql = " select zlecs_id id"
                            + " ,zlecs_symbol Symbol"
                            + ", zlecs_nazwa Nazwa"
                            + ",zlecs_nazwa2 [Nazwa własna]"
                           + ", zlecs_dom Kolejność"
                            + ", zlecs_ukryj Ukryty from zenvodor_wyp__sl_zlecstatus where zlecs_przeznaczenie ='" + Properties.Settings.Default.programWybranyPrzeznaczenie + "' order by zlecs_dom";
                SqlDataAdapter da = new SqlDataAdapter(sql, con);
                DataTable dt = new DataTable();
                da.Fill(dt);
                con.Close();
                dgvSlownik.RowHeadersVisible = false;
                dgvSlownik.DataSource = dt;

                foreach (DataGridViewColumn column in dgvSlownik.Columns)
                {
                    if (column.Name == "id"
                         || column.Name == "zlecr_kR"
                         || column.Name == "zlecr_kG"
                         || column.Name == "zlecr_kB"
                         || column.Name == "DEL"
                        )
                    { column.Visible = false; }

                    if (column.Name == "Opis" || column.Name == "Wartość")
                    {
                        column.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                    }
                    if (column.Name == "Stan")
                    {
                        column.DefaultCellStyle.Format = "n3";
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                }
                try
                { dgvSlownik_CellClick(dgvSlownik, new DataGridViewCellEventArgs(0, 0)); }
                catch
                { }
                znajdzWiersz(del);
            }
        }

        /// <summary>
        /// Only editing exists for statuses; there is no "Dodaj" branch and no check on the text
        /// fields. The update writes only zlecs_dom, zlecs_ukryj and zlecs_nazwa2, so symbol and
        /// name keep their stored values.
        /// </summary>
        private void btZlecStatusZapisz_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.programStandard)
            { MessageBox.Show("Opcja dostępna w wersji PRO"); }
            else
            {

                // As in the other save handlers, del is "1" or "0" and goes into zlecs_ukryj
                // without quotes.
                string del = "0";
                if (chZlecStatusUkryj.Checked == true)
                { del = "1"; }

                #region poprawa rekordu
                if (btZlecStatusZapisz.Text == "Popraw")
                {
                    SqlConnection con = new SqlConnection(polacz);
                    con.Open();
                    try
                    {
                        // nrZlecStatusKolejnosc.Value is concatenated with a plain ToString(), so
                        // the text follows the current culture.
                        string sql = " update zenvodor_wyp__sl_zlecstatus set zlecs_dom = "
                                   + nrZlecStatusKolejnosc.Value.ToString()
                                   + ",zlecs_ukryj=" + del
                                      + ",zlecs_nazwa2 = @nazwa2 where zlecs_id=@id ";
                        SqlCommand cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@id", textZlecStatusID.Text);
                        cmd.Parameters.AddWithValue("@nazwa2", textZlecStatusNazwaWlasna.Text.Trim());
                        cmd.ExecuteNonQuery();
                        con.Close();
                        btZlecStatus_Click(null, null);
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }


                }
                #endregion
            }
        }

        /// <summary>
        /// Same flow and query as the Optyk station list, with program set to "TimeZENVODOR". Both
        /// lists share gbStanowiska and are told apart only by this field.
        /// </summary>
        private void btStanowiskaTimeZENVODOR_Click(object sender, EventArgs e)
        {
            string del = "";
            try
            {
                del = dgvSlownik.CurrentRow.Cells[0].Value.ToString();
            }
            catch
            { }
            ukryj();
            program = "TimeZENVODOR";
            if (Properties.Settings.Default.programUzytkownikUpr < 8)
            { MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            else
            {
                gbStanowiska.Dock = DockStyle.Fill;
                gbStanowiska.BringToFront();
                gbStanowiska.Visible = true;
                dgvSlownik.Visible = true;
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                string sql = "select zls_id id,zls_nazwa Nazwa,zls_oddzial [Oddział],CAST(CASE zls_del WHEN 1 THEN 1 ELSE 0 END AS BIT)  [Zablokowany ] from zenvodor_wyp_SerStanowiska where zls_program='" + program + "' and zls_przeznaczenie='" + Properties.Settings.Default.programWybranyPrzeznaczenie + "' order by zls_nazwa";
                SqlDataAdapter da = new SqlDataAdapter(sql, con);
                DataTable dt = new DataTable();
                da.Fill(dt);
                con.Close();
                dgvSlownik.RowHeadersVisible = false;
                dgvSlownik.DataSource = dt;
                dgvSlownik.Refresh();


                foreach (DataGridViewColumn column in dgvSlownik.Columns)
                {
                    if (column.Name == "id"
                         || column.Name == "rezm_haslo"
                         || column.Name == "rezr_kG"
                         || column.Name == "rezr_kB"
                         || column.Name == "DEL"
                        )
                    { column.Visible = false; }

                    if (column.Name == "Opis" || column.Name == "Wartość")
                    {
                        column.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                    }

                    if (column.Name == "Prow.usł." || column.Name == "Prow.tow." || column.Name == "Upr.")
                    {
                        column.DefaultCellStyle.Format = "n0";
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                }
                try
                { dgvSlownik_CellClick(dgvSlownik, new DataGridViewCellEventArgs(0, 0)); }
                catch
                { }
                textStanowiskoOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;
                znajdzWiersz(del);
            }
        }

        /// <summary>
        /// A "Popraw" caption on btHandlowcyZapisz means a salesperson is loaded into the edit
        /// panel; otherwise the dialog is not opened. The dialog gets the id from textHandlowcyId,
        /// and its caption gets the surname and first name appended.
        /// </summary>
        private void btHandlowcyPoczta_Click(object sender, EventArgs e)
        {
            if (btHandlowcyZapisz.Text != "Popraw")
            { MessageBox.Show("Wybierz handlowca"); return; }

            slownikiEmail sm = new slownikiEmail();

            sm.idHandlowiec = textHandlowcyId.Text;
            sm.Text = sm.Text + " - " + textNazwisko.Text + " " + textImie.Text;
            sm.ShowDialog();
        }

        private void btHandlowcyUprawnienia_Click(object sender, EventArgs e)
        {
            if (btHandlowcyZapisz.Text != "Popraw")
            { MessageBox.Show("Wybierz handlowca"); return; }
            // Id "1" is refused before the permissions dialog opens; every other id is passed
            // through.
            if (textHandlowcyId.Text == "1")
            { MessageBox.Show("Szef ma uprawnienia do wszystkiego. Wybierz innego pracownika"); return; }

            slownikUprawnienia sm = new slownikUprawnienia();

            sm.idHandlowiec = textHandlowcyId.Text;
            sm.Text = sm.Text + " - " + textNazwisko.Text + " " + textImie.Text;
            sm.ShowDialog();
        }

        /// <summary>
        /// Opens slownikiMenadzer in "pracownik" mode for the employee in textMechId. It is guarded
        /// by btMechZapisz's caption, like the salesperson dialogs above.
        /// </summary>
        private void btMechMenadzer_Click(object sender, EventArgs e)
        {
            if (btMechZapisz.Text != "Popraw")
            { MessageBox.Show("Wybierz pracownika"); return; }

            slownikiMenadzer sm = new slownikiMenadzer();
            sm.tryb = "pracownik";
            sm.pracId = textMechId.Text;
            sm.ShowDialog();
        }

        /// <summary>
        /// Lists piece-rate entries. Unlike the station and status lists, the query has no purpose
        /// filter, so every row of zenvodor_wyp__sl_akord is shown, sorted by name.
        /// </summary>
        private void btAkordy_Click(object sender, EventArgs e)
        {
            string del = "";
            try
            {
                del = dgvSlownik.CurrentRow.Cells[0].Value.ToString();
            }
            catch
            { }
            ukryj();

            if (Properties.Settings.Default.programUzytkownikUpr < 8)
            { MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            else
            {
                gbAkord.Dock = DockStyle.Fill;
                gbAkord.BringToFront();
                gbAkord.Visible = true;
                dgvSlownik.Visible = true;
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                string sql = " SELECT [aks_id] id,[aks_nazwa] Nazwa ,[aks_opis] Opis ,[aks_stawka] Stawka,[aks_ilosc] Ilość FROM  [zenvodor_wyp__sl_akord] order by aks_nazwa ";

                SqlDataAdapter da = new SqlDataAdapter(sql, con);
                DataTable dt = new DataTable();
                da.Fill(dt);
                con.Close();
                dgvSlownik.RowHeadersVisible = false;
                dgvSlownik.DataSource = dt;

                foreach (DataGridViewColumn column in dgvSlownik.Columns)
                {
                    if (column.Name == "id")
                    { column.Visible = false; }


                    if (column.Name == "Opis" || column.Name == "Nazwa")
                    {
                        column.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                    }
                    // Stawka is shown with two decimals and Ilość with three, matching the "f2"
                    // and "f3" formats used when saving, so a stored 1.5 shows as 1.50 and 1.500
                    // with the current culture's separators.
                    if (column.Name == "Stawka")
                    {
                        column.DefaultCellStyle.Format = "n2";
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    if (column.Name == "Ilość")
                    {
                        column.DefaultCellStyle.Format = "n3";
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                }
                try
                { dgvSlownik_CellClick(dgvSlownik, new DataGridViewCellEventArgs(0, 0)); }
                catch
                { }
                znajdzWiersz(del);
            }
        }

        /// <summary>
        /// Both branches require a non-empty trimmed name; the description may be empty. Rate and
        /// quantity are not parameters but are put into the SQL text by replacing the
        /// &lt;aks_stawka&gt; and &lt;aks_ilosc&gt; placeholders.
        /// </summary>
        private void btAkZapisz_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.programStandard)
            { MessageBox.Show("Opcja dostępna w wersji PRO"); }
            else
            {
                #region nowy rekord
                if (btAkZapisz.Text == "Dodaj")
                {

                    if (textAkNazwa.Text.Trim() == "") { MessageBox.Show("Podaj nazwę"); return; }

                    SqlConnection con = new SqlConnection(polacz);
                    con.Open();
                    try
                    {
                        // The invariant culture keeps '.' as the decimal separator in the SQL
                        // literal, so the statement parses under a culture that writes commas: a
                        // rate of 12.5 becomes 12.50 and a quantity of 1 becomes 1.000. The key
                        // again comes from max(aks_id)+1, or 1 when the table is empty.
                        string sql = @" INSERT INTO [zenvodor_wyp__sl_akord]
           ([aks_id]
           ,[aks_nazwa]
           ,[aks_opis]
           ,[aks_stawka]
           ,[aks_ilosc])
     VALUES
           ((select isnull(max([aks_id])+1,1)  from [zenvodor_wyp__sl_akord])
           ,@aks_nazwa
           ,@aks_opis
           ,<aks_stawka>
           ,<aks_ilosc>)"
                          .Replace("<aks_stawka>", nrAkStawka.Value.ToString("f2", CultureInfo.InvariantCulture))
                          .Replace("<aks_ilosc>", nrAkIlosc.Value.ToString("f3", CultureInfo.InvariantCulture));

                        SqlCommand cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@aks_nazwa", textAkNazwa.Text.Trim());
                        cmd.Parameters.AddWithValue("@aks_opis", textAkOpis.Text.Trim());
                        cmd.ExecuteNonQuery();
                        con.Close();
                        btAkordy_Click(null, null);
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                }
                #endregion

                #region poprawa rekordu
                if (btAkZapisz.Text == "Popraw")
                {

                    if (textAkNazwa.Text.Trim() == "") { MessageBox.Show("Podaj nazwę"); return; }

                    SqlConnection con = new SqlConnection(polacz);
                    con.Open();
                    try
                    {
                        // The same placeholder replacement is used as for the insert, and the row
                        // is matched on the trimmed text of textAkId.
                        string sql = @" UPDATE  [zenvodor_wyp__sl_akord]
   SET [aks_nazwa] = @aks_nazwa
      ,[aks_opis] = @aks_opis
      ,[aks_stawka] = <aks_stawka>
      ,[aks_ilosc] = <aks_ilosc>
 WHERE  [aks_id]=@aks_id "
                       .Replace("<aks_stawka>", nrAkStawka.Value.ToString("f2", CultureInfo.InvariantCulture))
                       .Replace("<aks_ilosc>", nrAkIlosc.Value.ToString("f3", CultureInfo.InvariantCulture));

                        SqlCommand cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@aks_id", textAkId.Text.Trim());
                        cmd.Parameters.AddWithValue("@aks_nazwa", textAkNazwa.Text.Trim());
                        cmd.Parameters.AddWithValue("@aks_opis", textAkOpis.Text.Trim());
                        cmd.ExecuteNonQuery();
                        con.Close();
                        btAkordy_Click(null, null);
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }


                }
                #endregion
            }
        }

        /// <summary>
        /// Asks for confirmation first; the delete runs only on Yes and only when the edit panel is
        /// in "Popraw" mode, so with "Dodaj" showing nothing is removed.
        /// </summary>
        private void btAkUsun_Click(object sender, EventArgs e)
        {
            DialogResult dialogresult = MessageBox.Show("Usuń", "Usuń", MessageBoxButtons.YesNo);
            if (dialogresult == DialogResult.Yes)
            {
                if (btAkZapisz.Text == "Popraw")
                {
                    SqlConnection con = new SqlConnection(polacz);
                    con.Open();
                    try
                    {
                        string sql = "delete from  [zenvodor_wyp__sl_akord] where [aks_id]=@aks_id ";
                        SqlCommand cmd = new SqlCommand(sql, con);
                        // The id is passed untrimmed here, unlike the update branch, which trims
                        // it.
                        cmd.Parameters.AddWithValue("@aks_id", textAkId.Text);
                        cmd.ExecuteNonQuery();
                        con.Close();
                        btAkordy_Click(null, null);
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                }
            }
        }

        /// <summary>
        /// Copies the filter combo's text into the kind combo unless the filter shows "WSZYSTKIE".
        /// With that value, the kind combo keeps its current text.
        /// </summary>
        private void label42_Click(object sender, EventArgs e)
        {
            if (cbWzorceWydrukowRodzajFiltr.Text != "WSZYSTKIE")
            { cbWzorceWydrukowRodzaj.Text = cbWzorceWydrukowRodzajFiltr.Text; }
        }

        /// <summary>
        /// Same confirmation and mode check as the piece-rate delete. Category id "1" is refused
        /// before any connection is opened.
        /// </summary>
        private void btKatUsun_Click(object sender, EventArgs e)
        {
            DialogResult dialogresult = MessageBox.Show("Usuń", "Usuń", MessageBoxButtons.YesNo);
            if (dialogresult == DialogResult.Yes)
            {
                if (btKatZapisz.Text == "Popraw")
                {
                    if (textKatId.Text == "1") { MessageBox.Show("Nie można usunąć kategorii głównej."); return; }

                    SqlConnection con = new SqlConnection(polacz);
                    con.Open();
                    try
                    {
                        string sql = "delete from  [zenvodor_wyp__sl_kategorie] where [kat_id]=@kat_id ";
                        SqlCommand cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@kat_id", textKatId.Text);
                        cmd.ExecuteNonQuery();
                        con.Close();
                        btKategorie_Click(null, null);
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                }
            }
        }

        /// <summary>
        /// Lists categories with four flag columns, shown narrow at width 30. No purpose filter is
        /// applied.
        /// </summary>
        private void btKategorie_Click(object sender, EventArgs e)
        {
            string del = "";
            try
            {
                del = dgvSlownik.CurrentRow.Cells[0].Value.ToString();
            }
            catch
            { }
            ukryj();
            if (Properties.Settings.Default.programUzytkownikUpr < 8)
            { MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            else
            {
                gbKategorie.Dock = DockStyle.Fill;
                gbKategorie.BringToFront();
                gbKategorie.Visible = true;
                dgvSlownik.Visible = true;
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                string sql = @" SELECT [kat_id] id
      ,[kat_nazwa] Nazwa
      ,[kat_opis] Opis
      ,[kat_sprzed] Sprzedaż
      ,[kat_zakup] Zakup
      ,[kat_rozliczenia] Rozliczenia
      ,[kat_zlecenia] Zlecenia
  FROM [zenvodor_wyp__sl_kategorie] order by kat_nazwa ";

                SqlDataAdapter da = new SqlDataAdapter(sql, con);
                DataTable dt = new DataTable();
                da.Fill(dt);
                con.Close();
                dgvSlownik.RowHeadersVisible = false;
                dgvSlownik.DataSource = dt;


                foreach (DataGridViewColumn column in dgvSlownik.Columns)
                {
                    if (column.Name == "id")
                    { column.Visible = false; }


                    if (column.Name == "Opis" || column.Name == "Nazwa")
                    {
                        column.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                    }
                    if (column.Name == "Sprzedaż" || column.Name == "Zlecenia" || column.Name == "Zakup" || column.Name == "Rozliczenia")
                    { column.Width = 30; }
                }
                // AutoSizeColumnsMode.Fill is set inside the same try as the CellClick call, so an
                // exception from that call skips it.
                try
                {
                    dgvSlownik_CellClick(dgvSlownik, new DataGridViewCellEventArgs(0, 0));
                    dgvSlownik.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                }
                catch
                { }
                znajdzWiersz(del);
            }
        }

        /// <summary>
        /// Both branches require a non-empty trimmed name. The four checkboxes become 0 or 1
        /// through Convert.ToInt16(bool) and replace the placeholders in the SQL: a checked
        /// chKatSprzedaz puts 1 into kat_sprzed, an unchecked one puts 0.
        /// </summary>
        private void btKatZapisz_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.programStandard)
            { MessageBox.Show("Opcja dostępna w wersji PRO"); }
            else
            {
                #region nowy rekord
                if (btKatZapisz.Text == "Dodaj")
                {

                    if (textKatNazwa.Text.Trim() == "") { MessageBox.Show("Podaj nazwę"); return; }

                    SqlConnection con = new SqlConnection(polacz);
                    con.Open();
                    try
                    {
                        // The key comes from max(kat_id)+1 with isnull giving 1 for an empty
                        // table, the same scheme as the other inserts.
                        string sql = @" INSERT INTO [zenvodor_wyp__sl_kategorie]
           ([kat_id]
           ,[kat_nazwa]
           ,[kat_opis]
           ,[kat_sprzed]
           ,[kat_zakup]
           ,[kat_rozliczenia]
           ,[kat_zlecenia])
     VALUES
           ((select isnull(max([kat_id])+1,1)  from [zenvodor_wyp__sl_kategorie])
           ,@kat_nazwa
           ,@kat_opis
           ,<kat_sprzed>
           ,<kat_zakup>
           ,<kat_rozliczenia>
           ,<kat_zlecenia>)"
                            .Replace("<kat_sprzed>", Convert.ToInt16(chKatSprzedaz.Checked).ToString()).Replace("<kat_zakup>", Convert.ToInt16(chKatZakup.Checked).ToString())
                            .Replace("<kat_rozliczenia>", Convert.ToInt16(chKatRozliczenia.Checked).ToString()).Replace("<kat_zlecenia>", Convert.ToInt16(chKatZlecenia.Checked).ToString());







                        SqlCommand cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@kat_nazwa", textKatNazwa.Text.Trim());
                        cmd.Parameters.AddWithValue("@kat_opis", textKatOpis.Text.Trim());
                        cmd.ExecuteNonQuery();
                        con.Close();
                        btKategorie_Click(null, null);
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                }
                #endregion

                #region poprawa rekordu
                if (btKatZapisz.Text == "Popraw")
                {

                    if (textKatNazwa.Text.Trim() == "") { MessageBox.Show("Podaj nazwę"); return; }

                    SqlConnection con = new SqlConnection(polacz);
                    con.Open();
                    try
                    {
                        // All four flags are rewritten on every update, so each one takes its
                        // checkbox's current state even when unchanged.
                        string sql = @" UPDATE [zenvodor_wyp__sl_kategorie]
   SET [kat_nazwa] = @kat_nazwa
      ,[kat_opis] = @kat_opis
      ,[kat_sprzed] = <kat_sprzed>
      ,[kat_zakup] = <kat_zakup>
      ,[kat_rozliczenia] = <kat_rozliczenia>
      ,[kat_zlecenia] = <kat_zlecenia>  
 WHERE  [kat_id]=@kat_id "
                         .Replace("<kat_sprzed>", Convert.ToInt16(chKatSprzedaz.Checked).ToString()).Replace("<kat_zakup>", Convert.ToInt16(chKatZakup.Checked).ToString())
                         .Replace("<kat_rozliczenia>", Convert.ToInt16(chKatRozliczenia.Checked).ToString()).Replace("<kat_zlecenia>", Convert.ToInt16(chKatZlecenia.Checked).ToString());
                        SqlCommand cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@kat_id", textKatId.Text.Trim());
                        cmd.Parameters.AddWithValue("@kat_nazwa", textKatNazwa.Text.Trim());
                        cmd.Parameters.AddWithValue("@kat_opis", textKatOpis.Text.Trim());
                        cmd.ExecuteNonQuery();
                        con.Close();
                        btKategorie_Click(null, null);
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }


                }
                #endregion
            }
        }


    }
}
