/*
 * Drives a monthly work-time grid: TabelaMenadzer builds one row per employee of the chosen branch
 * and one column per day, and TabelaMenadzerWypelnij fills the cells from zenvodor_wyp_MenCzas and
 * flags rows that have settings in zenvodor_wyp_MenStale. A day cell's key is the employee Id
 * followed by the eight digits of its column's yyyy-MM-dd tooltip, and the edit, delete and detail
 * handlers rebuild that same key. menWczytanyMiesac caches the loaded month, and filter handlers
 * clear it to force a column rebuild. Clicks show details in dgvMenSzczegoly; double-clicks open
 * day or month dialogs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The columns are rebuilt only when miesiac differs from menWczytanyMiesac; for the same
        /// month the method clears the detail pane and only refills values through
        /// TabelaMenadzerWypelnij. It returns at once while wczytuje is true.
        /// </summary>
        private void TabelaMenadzer(string men_id, string miesiac)
        {
            if (wczytuje) { return; }

     
            dgvMenSzczegoly.DataSource = null;
            // This re-enables the grid that tMenPracownik_TextChanged disables while a name filter
            // is being typed.
            dgvMenadzer.Enabled = true;
            if (menWczytanyMiesac == miesiac)
            {
                TabelaMenadzerWypelnij();
                return;
            }

            dgvMenadzer.DataSource = null;
            // The month is stored before the columns are built, because TabelaMenadzerWypelnij
            // reads it to form the query range and the monthly key.
            menWczytanyMiesac = miesiac;

            ribbonPanel30.Text = "Miesiąc: " + dtMenOd.SelectionRange.Start.ToString("yyyy-MM");

            // The column count and the day names come from the calendar's selected start date, not
            // from miesiac.
            int liczdni = System.DateTime.DaysInMonth(dtMenOd.SelectionRange.Start.Year, dtMenOd.SelectionRange.Start.Month);

            DataTable dt = new DataTable();
            dt.Columns.Add("Id", typeof(Int32));
            dt.Columns.Add("tel", typeof(string));
            dt.Columns.Add("email", typeof(string));
            dt.Columns.Add("Pracownik", typeof(string));
            dt.Columns.Add("Podstawowe", typeof(string));
            dt.Columns.Add("Suma", typeof(string));
            for (int i = 0; i < liczdni; i++)
            {
                // This zero-pads the day number. Day 5 gives 05, while day 12 first gives 012 and
                // Substring(1, 2) trims it to 12.
                string dzien = "0" + (i + 1);
                if (dzien.Length > 2) { dzien = dzien.Substring(1, 2); }

                // Each day column is named yyyy-MM-dd. The setup loop below copies that name into
                // ToolTipText before changing the header, and every later key is built from the
                // tooltip.
                dt.Columns.Add(dtMenOd.SelectionRange.Start.ToString("yyyy-MM") + "-" + dzien, typeof(string));
            }

            System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(polacz);
            con.Open();
            // The query returns employees of the branch whose surname-and-first-name text contains
            // the filter. It excludes rezm_id 1 and rows with rezm_del set, and sorts by that
            // name.
            System.Data.SqlClient.SqlDataAdapter sda = new System.Data.SqlClient.SqlDataAdapter("select rezm_id, rezm_nazwisko+' '+rezm_imie pracownik,rezm_tel,rezm_email from [zenvodor_wyp__sl_mechnik] where rezm_oddzial=@oddzial and rezm_nazwisko+' '+rezm_imie like '%'+@pracownik+'%' and rezm_id<>1  and rezm_del=0 order by pracownik", con);
            sda.SelectCommand.Parameters.AddWithValue("@oddzial", tMenOddzial.Text.Trim());
            sda.SelectCommand.Parameters.AddWithValue("@pracownik", tMenPracownik.Text.Trim());
            DataTable dt1 = new DataTable();
            sda.Fill(dt1);
            con.Close();

            foreach (DataRow dr1 in dt1.Rows)
            {

                // Only the first four columns are filled; Podstawowe, Suma and the day cells start
                // empty.
                dt.Rows.Add(dr1["rezm_id"].ToString(), dr1["rezm_tel"].ToString(), dr1["rezm_email"].ToString(), dr1["pracownik"].ToString());
            }

            dgvMenadzer.DataSource = dt;

            // Any exception from zamrozenie is ignored, so the rest of the column setup still
            // runs.
            try
            {
                zamrozenie(dgvMenadzer.Columns["Suma"]);
            }
            catch { }

            foreach (DataGridViewColumn dg in dgvMenadzer.Columns)
            {
                dg.SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                dg.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                // Here the column headers still equal the DataTable column names, so these checks
                // pick out the fixed columns; every column that reaches the layout branch below is
                // a day column.
                if (dg.HeaderText == "Id")
                {
                    dg.Visible = false;
                    continue;
                }
                if (dg.HeaderText == "tel")
                {
                    dg.Visible = false;
                    continue;
                }
                if (dg.HeaderText == "email")
                {
                    dg.Visible = false;
                    continue;
                }
                if (dg.HeaderText == "Pracownik")
                {
                    dg.Width = 120;
                    continue;
                }
                if (dg.HeaderText == "Podstawowe")
                {
                    dg.ToolTipText = "Podstawowe: stawka godzinowa, stawka stała, premie, potrącenia";
                    dg.Width = 70;
                    continue;
                }

                if (dg.HeaderText == "Suma")
                {
                    dg.ToolTipText = "Suma godzin";
                    dg.Width = 50;
                    dg.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;

                    continue;
                }

                // In the wide layout a day header shows the date plus a Polish weekday name, made
                // by replacing the English DayOfWeek text. The narrow layout shows only the
                // two-digit day.
                if (chMenWasko.Checked == false)
                {
                    dg.Width = 70;
                    dg.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    // The header is parsed while it still holds the plain yyyy-MM-dd name, and
                    // that name is kept in ToolTipText before the header is rewritten.
                    DateTime dz = System.Convert.ToDateTime(dg.HeaderText);
                    dg.ToolTipText = dg.HeaderText;
                    dg.HeaderText = dg.HeaderText + "\r\n" + dz.DayOfWeek.ToString().Replace("Saturday", "Sobota").Replace("Sunday", "Niedziela").Replace("Monday", "Poniedziałek").Replace("Tuesday", "Wtorek").Replace("Wednesday", "Środa").Replace("Thursday", "Czwartek").Replace("Friday", "Piątek");

                    // Saturdays and Sundays get a tint and are hidden when chMenSoboty or
                    // chMenNiedziele is checked. Hidden columns still exist and still receive
                    // values.
                    if (dz.DayOfWeek.ToString() == "Saturday")
                    {
                        dg.DefaultCellStyle.BackColor = Color.AliceBlue;
                        if (chMenSoboty.Checked) { dg.Visible = false; }
                    }
                    if (dz.DayOfWeek.ToString() == "Sunday")
                    {
                        dg.DefaultCellStyle.BackColor = Color.AntiqueWhite;
                        if (chMenNiedziele.Checked) { dg.Visible = false; }
                    }
                }
                else
                {
                    dg.Width = 30;
                    dg.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
                    DateTime dz = System.Convert.ToDateTime(dg.HeaderText);
                    dg.ToolTipText = dg.HeaderText;

                    dg.HeaderText = dz.ToString("dd");

                    if (dz.DayOfWeek.ToString() == "Saturday")
                    {
                        dg.DefaultCellStyle.BackColor = Color.AliceBlue;
                        if (chMenSoboty.Checked) { dg.Visible = false; }
                    }
                    if (dz.DayOfWeek.ToString() == "Sunday")
                    {
                        dg.DefaultCellStyle.BackColor = Color.AntiqueWhite;
                        if (chMenNiedziele.Checked) { dg.Visible = false; }
                    }

                }


            }

            TabelaMenadzerWypelnij();
        }


        /// <summary>
        /// Loads a month of time entries and the monthly settings in two queries, then writes each
        /// employee's day cells, the Podstawowe marker and the Suma total. It depends on
        /// menWczytanyMiesac and on the last column's tooltip, so it works only after
        /// TabelaMenadzer has built the columns.
        /// </summary>
        private void TabelaMenadzerWypelnij()
        {
            System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(polacz);
            con.Open();

            // godziny sums the three hour columns, counting nulls as zero. absencjaStawka is the
            // absence rate with null as zero. Both are cast to two decimals.
            System.Data.SqlClient.SqlDataAdapter sda = new System.Data.SqlClient.SqlDataAdapter("select cast(isnull(cz_godziny,0)+isnull(cz_godziny100,0)+isnull(cz_godziny200,0) as numeric(10,2)) godziny,cast(isnull(cz_absencjaStawka,0) as numeric(10,2)) absencjaStawka, * from [zenvodor_wyp_MenCzas] where [cz_data] between @od and @do ", con);
            // The range runs from menWczytanyMiesac followed by 01 up to the last column's tooltip
            // with the dashes removed, which is the final day of the month.
            sda.SelectCommand.Parameters.AddWithValue("@od", menWczytanyMiesac + "01");
            sda.SelectCommand.Parameters.AddWithValue("@do", dgvMenadzer.Columns[dgvMenadzer.Columns.Count - 1].ToolTipText.ToString().Replace("-", ""));
            DataTable dt = new DataTable();
            sda.Fill(dt);

            // Monthly settings are matched on the last six characters of czm_mechid, which is the
            // month part of the Id + month key.
            System.Data.SqlClient.SqlDataAdapter sda1 = new System.Data.SqlClient.SqlDataAdapter("select * from zenvodor_wyp_MenStale where right( czm_mechid,6)=@miesiac", con);
            sda1.SelectCommand.Parameters.AddWithValue("@miesiac", menWczytanyMiesac ?? "");
            DataTable dt1 = new DataTable();
            sda1.Fill(dt1);

            con.Close();


            DataRow dr, dr1;
            string wynik;
            decimal wynik1;
            string absStawka;
            string absenCja;

            foreach (DataGridViewRow dg in dgvMenadzer.Rows)
            {
                // Podstawowe becomes Wczytano only when a settings row's czm_mechid equals this
                // employee's Id followed by the month. The double-click handler and
                // menZbiorczaEdycja treat an empty value as having no monthly settings.
                dg.Cells["Podstawowe"].Value = "";

                foreach (DataRow dr1X in dt1.Rows)
                {
                    dr1 = dr1X;
                    if (dr1["czm_mechid"].ToString() == dg.Cells["Id"].Value.ToString() + menWczytanyMiesac)
                    {
                        dg.Cells["Podstawowe"].Value = "Wczytano";
                    }
                }

                wynik1 = 0;
                foreach (DataGridViewColumn dgc in dgvMenadzer.Columns)
                {
                    try
                    {

                        // This is the key for the cell. Id 12 with a tooltip of yyyy-MM-dd gives
                        // 12 followed by the eight date digits, ten characters in all. Columns
                        // without a tooltip give just the Id, which is too short. Text tooltips
                        // such as Suma godzin make ToInt64 throw. Either way, only day columns
                        // pass.
                        wynik = dg.Cells["Id"].Value.ToString() + dgc.ToolTipText.ToString().Replace("-", "");

                        System.Convert.ToInt64(wynik);
                        if (wynik.Length > 8)
                        {
                            // Each day cell is cleared and reset to black before matching, so
                            // values from a previous fill do not remain.
                            dg.Cells[dgc.Index].Value = "";
                            dg.Cells[dgc.Index].Style.ForeColor = System.Drawing.Color.Black;
                        }

                        foreach (DataRow dr1X in dt.Rows)
                        {
                            dr = dr1X;
                            if (dr["cz_id"].ToString() == wynik)
                            {
                                absStawka = dr["absencjaStawka"].ToString();
                                // The check compares formatted text, so a zero rate is recognised
                                // only when it prints as 0,00 under the current culture.
                                if (absStawka == "0,00") { absStawka = ""; }
                                else { absStawka = "\r\n" + dr["absencjaStawka"].ToString() + " zł"; }

                                absenCja = dr["godziny"].ToString();
                                if (absenCja == "ee0,00") { absenCja = ""; }
                                else { absenCja = dr["godziny"].ToString() + " h\r\n"; }


                                // The cell text is the hours followed by h, then the absence text,
                                // then the absence rate with zł when there is one.
                                dg.Cells[dgc.Index].Value = absenCja + dr["cz_absencja"].ToString() + " " + absStawka;
                                dg.Cells[dgc.Index].ToolTipText = dr["godziny"].ToString();


                                // Hours that cannot be parsed are left out of the row total
                                // instead of stopping the fill.
                                try { wynik1 = wynik1 + System.Convert.ToDecimal(dr["godziny"].ToString()); }
                                catch { }
                                // Days with any absence text are shown in red.
                                if (dr["cz_absencja"].ToString() != "")
                                {
                                    dg.Cells[dgc.Index].Style.ForeColor = System.Drawing.Color.Red;
                                }
                            }
                        }
                    }
                    catch { }
                }
                // The row total is the sum of godziny over all matched day cells, written as text.
                dg.Cells["suma"].Value = wynik1.ToString();
            }
        }

        /// <summary>
        /// Two cases are tried in order. A day cell opens menadzerCzasAdd for that day; otherwise a
        /// Podstawowe cell opens slownikiMenadzer for the month. Exceptions in either case are
        /// swallowed, so a double-click on any other column does nothing.
        /// </summary>
        private void dgvMenadzer_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {


            string wynik31;
            // dzień
            try
            {
                wynik31 = dgvMenadzer.Rows[e.RowIndex].Cells["Id"].Value.ToString() + dgvMenadzer.Columns[e.ColumnIndex].ToolTipText.ToString().Replace("-", "");

                System.Convert.ToInt64(wynik31);
                if (wynik31.Length > 8)
                {
                    // Days cannot be edited before monthly settings exist. The handler warns, then
                    // calls itself on the Podstawowe cell of the same row so that the month dialog
                    // opens instead.
                    if (dgvMenadzer.Rows[e.RowIndex].Cells["Podstawowe"].Value.ToString() == "")
                    {
                        MessageBox.Show("Wczytaj i zatwierdź dane wypłaty dla wybranego miesiąca, a następnie wypełnij dzień");
                        dgvMenadzer_CellDoubleClick(dgvMenadzer, new DataGridViewCellEventArgs(dgvMenadzer.Columns["Podstawowe"].Index, e.RowIndex));
                        return;
                    }

                    if (uprawnieniaOdczt("91800001") == false)
                    {
                        MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    menadzerCzasAdd f7 = new menadzerCzasAdd();
                    f7.czId = wynik31;
                    f7.tryb = "czas";
                    f7.mechId = dgvMenadzer.Rows[e.RowIndex].Cells["Id"].Value.ToString();
                    f7.data = dgvMenadzer.Columns[e.ColumnIndex].ToolTipText.ToString();
                    f7.Text = f7.Text + " " + dgvMenadzer.Rows[e.RowIndex].Cells["Pracownik"].Value.ToString();
                    // The dialog receives menAutomatZapisuCzasPracy, which is non-empty only while
                    // ribbonButton151_Click runs a batch edit.
                    f7.automat = menAutomatZapisuCzasPracy;
                    f7.ShowDialog();

                    // The grid is reloaded after the dialog closes, whatever its result.
                    btMenSzukaj_Click(null, null);

                    return;
                }
            }
            catch { }

            // miesiąc
            try
            {
                // The monthly key is taken from the current row, not from e.RowIndex. It is the Id
                // followed by menWczytanyMiesac, so Id 12 gives 12 plus the six month characters.
                wynik31 = dgvMenadzer.CurrentRow.Cells["Id"].Value.ToString() + menWczytanyMiesac;

                System.Convert.ToInt64(wynik31);
                if (wynik31.Length > 6 && dgvMenadzer.Columns[e.ColumnIndex].HeaderText == "Podstawowe")
                {
                    if (uprawnieniaOdczt("91800101") == false)
                    {
                        MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    slownikiMenadzer f7 = new slownikiMenadzer();
                    f7.tryb = "wyplata";
                    f7.pracId = dgvMenadzer.CurrentRow.Cells["Id"].Value.ToString();
                    // wyplataId is the same Id + month key that TabelaMenadzerWypelnij matches
                    // against czm_mechid.
                    f7.wyplataId = wynik31;
                    f7.Text = "Parametry miesiąca dla: " + dgvMenadzer.CurrentRow.Cells["Pracownik"].Value.ToString();
                    f7.ShowDialog();
                    btMenSzukaj_Click(null, null);

                    return;
                }
            }
            catch { }
        }

        private void dtMenOd_DateChanged(object sender, DateRangeEventArgs e)
        {
            btMenSzukaj_Click(null, null);
            // The grid is refreshed first, and then the selected date is passed as yyyy-MM-dd to
            // menWyszukajDzien together with the grid.
            menWyszukajDzien(dgvMenadzer, dtMenOd.SelectionRange.Start.ToString("yyyy-MM-dd"), false);
        }

        private void ribbonButton144_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91800004") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja",
                         MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                slownikiMenadzer f7 = new slownikiMenadzer();
                f7.tryb = "pracownik";
                // With no current row, this lookup throws and the exception is swallowed, so
                // nothing opens.
                f7.pracId = dgvMenadzer.CurrentRow.Cells["Id"].Value.ToString();
                f7.Text = "Parametry domyślne dla: " + dgvMenadzer.CurrentRow.Cells["Pracownik"].Value.ToString();
                f7.ShowDialog();
            }
            catch { }
        }

        private void chMenSoboty_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing the cached month makes the next TabelaMenadzer call rebuild the columns,
            // which is where weekend visibility is applied.
            menWczytanyMiesac = "";
            btMenSzukaj_Click(null, null);
        }

        private void chMenNiedziele_CheckedChanged(object sender, EventArgs e)
        {
            menWczytanyMiesac = "";
            btMenSzukaj_Click(null, null);
        }

        private void cbMenOddzial_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The dashed entry acts as a separator and is ignored.
            if (cbMenOddzial.Text == "---------")
            {
            }
            else
            {
                tMenOddzial.Text = cbMenOddzial.Text;
                menWczytanyMiesac = "";
                btMenSzukaj_Click(null, null);
                dgvMenadzer.Select();
            }
        }

        private void tMenPracownik_TextChanged(object sender, EventArgs e)
        {
            // This clears the cache and disables the grid until the next load; typing alone does
            // not run a new query.
            menWczytanyMiesac = "";
            dgvMenadzer.Enabled = false;
        }

        private void pcMenPracownikCzysc_Click(object sender, EventArgs e)
        {
            tMenPracownik.Text = "";
            btMenSzukaj_Click(null, null);
            dgvMenadzer.Select();
        }

        private void tMenOddzial_MouseClick(object sender, MouseEventArgs e)
        {
            cbMenOddzial.DroppedDown = true;
        }

        private void ribbonButton143_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91800001") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja",
                         MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The current cell goes through the double-click logic, which checks the same
            // permission code again for day cells.
            dgvMenadzer_CellDoubleClick(dgvMenadzer, new DataGridViewCellEventArgs(dgvMenadzer.CurrentCell.ColumnIndex, dgvMenadzer.CurrentCell.RowIndex));
        }

        private void ribbonButton145_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91800302") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja",
                         MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Drukuj f6 = new Drukuj();
            f6.rodzajWydruku = "Wypłata pracownik godziny";
            try
            {
                // The print id is the Id + month key. Any failure, including having no current
                // row, shows the tooltip prompt instead.
                f6.id = dgvMenadzer.CurrentRow.Cells["Id"].Value.ToString() + menWczytanyMiesac;
                if (System.Convert.ToInt64(f6.id) > 0)
                {
                    f6.ShowDialog();
                }
                else
                {
                    this.toolTip11.ToolTipTitle = "Zaznacz pracownika";
                    this.toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    this.toolTip11.Show("\r\nProszę zaznaczyć pracownika", this.label68, 50, 50, 3000);
                }

            }
            catch
            {
                this.toolTip11.ToolTipTitle = "Zaznacz pracownika";
                this.toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                this.toolTip11.Show("\r\nProszę zaznaczyć pracownika", this.label68, 50, 50, 3000);
            }
        }

        private void ribbonButton146_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91800303") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja",
                         MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Drukuj f6 = new Drukuj();
            f6.rodzajWydruku = "Wypłata pracownik podsumowanie";
            try
            {
                f6.id = dgvMenadzer.CurrentRow.Cells["Id"].Value.ToString() + menWczytanyMiesac;
                if (System.Convert.ToInt64(f6.id) > 0)
                {
                    f6.ShowDialog();
                }
                else
                {
                    this.toolTip11.ToolTipTitle = "Zaznacz pracownika";
                    this.toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    this.toolTip11.Show("\r\nProszę zaznaczyć pracownika", this.label68, 50, 50, 3000);
                }

            }
            catch
            {
                this.toolTip11.ToolTipTitle = "Zaznacz pracownika";
                this.toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                this.toolTip11.Show("\r\nProszę zaznaczyć pracownika", this.label68, 50, 50, 3000);
            }
        }

        private void ribbonButton147_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91800002") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja",
                         MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                // This is the same day key as in TabelaMenadzerWypelnij, so only day columns pass
                // the numeric and length checks.
                string wynik31 = dgvMenadzer.CurrentRow.Cells["Id"].Value.ToString() + dgvMenadzer.Columns[dgvMenadzer.CurrentCell.ColumnIndex].ToolTipText.ToString().Replace("-", "");

                System.Convert.ToInt64(wynik31);
                if (wynik31.Length > 8)
                {
                    DialogResult dr = MessageBox.Show("Usunąć wpisy?: " + dgvMenadzer.CurrentRow.Cells["Pracownik"].Value.ToString() + " " + dgvMenadzer.Columns[dgvMenadzer.CurrentCell.ColumnIndex].ToolTipText.ToString() + "?", "Usuń wpisy", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (dr == DialogResult.Yes)
                    {
                        // The day's zenvodor_wyp_MenCzas entry and its zenvodor_wyp_MenCzasAkord
                        // rows are deleted in one batch over the ZrobTestConnString connection.
                        // Database errors are ignored, and the grid is reloaded either way.
                        System.Data.SqlClient.SqlConnection con3 = new System.Data.SqlClient.SqlConnection(ZrobTestConnString());
                        con3.Open();
                        try
                        {
                            string zmienna1 = "delete from zenvodor_wyp_MenCzas where cz_id=" + wynik31;
                            zmienna1 = zmienna1 + " delete from zenvodor_wyp_MenCzasAkord where ak_czid=" + wynik31;

                            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(zmienna1, con3);
                            cmd.ExecuteNonQuery();
                        }
                        catch { }
                        con3.Close();
                        btMenSzukaj_Click(null, null);
                    }
                }
            }
            catch { }
        }

        private void chMenKalendarz_CheckedChanged(object sender, EventArgs e)
        {

            if (chMenKalendarz.Checked)
            {
                // When checked, the calendar column collapses to 5. When unchecked, it widens to
                // the calendar's width plus 10 and panel11 takes the calendar's colour.
                tableLayoutPanel15.ColumnStyles[0].Width = 5;
            }
            else
            {
                tableLayoutPanel15.ColumnStyles[0].Width = dtMenOd.Width + 10;
                panel11.BackColor = dtMenOd.BackColor;
            }

            dgvMenadzer.Select();
        }

        private void dgvMenSzczegoly_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The selection colour changes only once the detail grid is clicked;
            // dgvMenadzer_CellClick sets it back to white.
            dgvMenSzczegoly.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.AliceBlue;
        }

        /// <summary>
        /// Fills dgvMenSzczegoly for the clicked cell in one of three views and records which one
        /// in Tag: a day breakdown, the month's daily hours for Suma, or the monthly settings for
        /// Podstawowe. Each view closes the shared connection and returns, and if none applies the
        /// connection is closed at the end.
        /// </summary>
        private void dgvMenadzer_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvMenSzczegoly.DataSource = null;
            dgvMenSzczegoly.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;

            // Checking chMenSzczegoly hides the pane, and uprawnieniaOdczt returning false for its
            // code also hides it; the queries below run in either case.
            if (chMenSzczegoly.Checked)
            {
                dgvMenSzczegoly.Visible = false;
            }
            else
            {
                dgvMenSzczegoly.Visible = true;

                if (uprawnieniaOdczt("91800305") == false)
                {
                    dgvMenSzczegoly.Visible = false;
                }
            }

            // These are the first and last day of the calendar's month, used only by the Suma
            // view.
            int liczdni = System.DateTime.DaysInMonth(dtMenOd.SelectionRange.Start.Year, dtMenOd.SelectionRange.Start.Month);

            System.DateTime dataOd = new System.DateTime(dtMenOd.SelectionRange.Start.Year, dtMenOd.SelectionRange.Start.Month, 1);
            System.DateTime dataDo = new System.DateTime(dtMenOd.SelectionRange.Start.Year, dtMenOd.SelectionRange.Start.Month, liczdni);

            System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(polacz);
            con.Open();
            System.Data.SqlClient.SqlDataAdapter sda;
            string zap;
            string wynik31;
            DataTable dt2;
            // wyszczególnie

            try
            {
                wynik31 = dgvMenadzer.CurrentRow.Cells["Id"].Value.ToString() + dgvMenadzer.Columns[dgvMenadzer.CurrentCell.ColumnIndex].ToolTipText.ToString().Replace("-", "");

                System.Convert.ToInt64(wynik31);

                if (wynik31.Length > 8)
                {
                    // The placeholders are replaced as text: 999999999 by the day key and {opis}
                    // by the date tooltip, so the first column is headed with the date. Rows come
                    // from the three hour kinds, the absence and the akord entries, and rows with
                    // an empty description are dropped.
                    zap = ("declare @id numeric set @id = 999999999" +
                    "\r\nselect* from ( " +
                    "\r\nselect 'Godziny' [{opis}], cz_godziny Ilość,cz_stawka Stawka,cz_stawka*cz_godziny Razem from zenvodor_wyp_MenCzas where cz_id=@id " +
                    "\r\nunion all " +
                    "\r\nselect 'Godziny nl.', cz_godziny100,cz_stawka100,cz_stawka100*cz_godziny100 Razem from zenvodor_wyp_MenCzas where cz_id=@id " +
                    "\r\nunion all " +
                    "\r\nselect 'Godziny nl.ś.', cz_godziny200,cz_stawka200,cz_stawka200*cz_godziny200 Razem from zenvodor_wyp_MenCzas where cz_id=@id " +
                    "\r\nunion all " +
                    "\r\nselect cz_absencja, null,case when cz_absencjaStawka=0 then null else cz_absencjaStawka end ,case when cz_absencjaStawka=0 then null else cz_absencjaStawka end  Razem from zenvodor_wyp_MenCzas where cz_id=@id" +
                    "\r\n--union all " +
                    "\r\n--select '-- Akordy --',null,null,null" +
                    "\r\nunion all " +
                    "\r\nselect ak_nazwa,ak_ilosc,ak_stawka,ak_ilosc*ak_stawka razem from  zenvodor_wyp_MenCzasAkord where ak_czid=@id" +

                    "\r\n) as dzien where [{opis}] <>'' ")


                    .Replace("999999999", wynik31)
                    .Replace("{opis}", dgvMenadzer.Columns[dgvMenadzer.CurrentCell.ColumnIndex].ToolTipText.ToString());


                    sda = new System.Data.SqlClient.SqlDataAdapter(zap, con);
                    dt2 = new DataTable();
                    sda.Fill(dt2);

                    dgvMenSzczegoly.DataSource = dt2;
                    con.Close();

                    try
                    {
                        // Without this permission the rate and total columns are hidden, leaving
                        // the description and the quantity.
                        if (uprawnieniaOdczt("91800190") == false)
                        {
                            dgvMenSzczegoly.Columns[2].Visible = false;
                            dgvMenSzczegoly.Columns[3].Visible = false;
                        }
                        dgvMenSzczegoly.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                        dgvMenSzczegoly.Columns[1].DefaultCellStyle.Format = "n2";
                        dgvMenSzczegoly.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                        dgvMenSzczegoly.Columns[2].DefaultCellStyle.Format = "n2";
                        dgvMenSzczegoly.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                        dgvMenSzczegoly.Columns[3].DefaultCellStyle.Format = "n2";

                    }
                    catch { }

                    dgvMenSzczegoly.Tag = "Wybrany dzień";

                    return;
                }
            }
            catch { }

            // suma godzin w miesiącu
            try
            {
                // This is reached only when the clicked column is not a day column.
                if (dgvMenadzer.Columns[e.ColumnIndex].HeaderText == "Suma")
                {
                    // REPLACE with right(cz_id,8) strips the eight date digits from cz_id, leaving
                    // the employee Id to compare with the row's Id.
                    zap = "select cz_data Data, cz_godziny [Godziny],cz_godziny100 [Godz.nl.], cz_godziny200 [Godz.nl.ś] ,cz_godziny+cz_godziny100+cz_godziny200 Razem, cz_absencja Absencja from zenvodor_wyp_MenCzas where cz_data between '" + dataOd.ToString("yyyyMMdd") + "' and '" + dataDo.ToString("yyyyMMdd") + "' and REPLACE(cz_id, right(cz_id,8),'')=" + dgvMenadzer.CurrentRow.Cells["Id"].Value.ToString() + " order by cz_data ";

                    sda = new System.Data.SqlClient.SqlDataAdapter(zap, con);
                    dt2 = new DataTable();
                    sda.Fill(dt2);

                    dgvMenSzczegoly.DataSource = dt2;
                    con.Close();

                    try
                    {
                        dgvMenSzczegoly.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                        dgvMenSzczegoly.Columns[1].DefaultCellStyle.Format = "n2";

                        dgvMenSzczegoly.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                        dgvMenSzczegoly.Columns[2].DefaultCellStyle.Format = "n2";

                        dgvMenSzczegoly.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                        dgvMenSzczegoly.Columns[3].DefaultCellStyle.Format = "n2";

                        dgvMenSzczegoly.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                        dgvMenSzczegoly.Columns[4].DefaultCellStyle.Format = "n2";

                    }
                    catch { }

                    dgvMenSzczegoly.Tag = "Suma godzin";

                    return;
                }

            }
            catch { }

            // podstawowe
            try
            {
                wynik31 = dgvMenadzer.CurrentRow.Cells["Id"].Value.ToString() + menWczytanyMiesac;

                System.Convert.ToInt64(wynik31);
                // This is the monthly view. The key is Id + month, so its length exceeds six for
                // any non-empty Id.
                if (wynik31.Length > 6 && dgvMenadzer.Columns[e.ColumnIndex].HeaderText == "Podstawowe")
                {
                    // Each row pairs an earning with a deduction from the same settings row.
                    // Deductions are multiplied by -1 so that they show as negative values.
                    zap = ("declare @id numeric set @id = 999999999 " +
"\r\nselect 'Stawka godzinowa' Naliczenia, czm_godzina [Wartość],'Komornik1' [Potrącenia], czm_komornik1*-1 [-Wartość]  from zenvodor_wyp_MenStale where czm_mechid=@id " +
"\r\nunion all " +
"\r\nselect 'Stawka godz. nl.' Opis, czm_godzina100 [Wartość],'Komornik2' [Potrącenia], czm_komornik2*-1 [-Wartość]  from zenvodor_wyp_MenStale where czm_mechid=@id " +
"\r\nunion all " +
"\r\nselect 'Stawka godz. nl.ś.' Opis, czm_godzina200 [Wartość],'Rata1' [Potrącenia], czm_rata1*-1 [-Wartość]  from zenvodor_wyp_MenStale where czm_mechid=@id " +
"\r\nunion all " +
"\r\nselect 'Pensja stała' Opis, czm_wypataStala [Wartość],'Rata2' [Potrącenia], czm_rata2*-1 [-Wartość]  from zenvodor_wyp_MenStale where czm_mechid=@id " +
"\r\nunion all " +
"\r\nselect 'Premia' Opis, czm_premiaStala [Wartość],'Ubezpieczenie' [Potrącenia], czm_ubezpieczenie*-1 [-Wartość]  from zenvodor_wyp_MenStale where czm_mechid=@id " +
"\r\nunion all " +
"\r\nselect 'Inne 1' Opis, czm_nalInne1 [Wartość],'Inne 1' [Potrącenia], czm_potrInne1*-1 [-Wartość]  from zenvodor_wyp_MenStale where czm_mechid=@id " +
"\r\nunion all " +
"\r\nselect 'Inne 2' Opis, czm_nalInne2 [Wartość],'Inne 2' [Potrącenia], czm_potrInne2*-1 [-Wartość]  from zenvodor_wyp_MenStale where czm_mechid=@id " +
"\r\nunion all " +
"\r\nselect 'Inne 3' Opis, czm_nalInne3 [Wartość],'Inne 3' [Potrącenia], czm_potrInne3*-1 [-Wartość]  from zenvodor_wyp_MenStale where czm_mechid=@id ")

                    .Replace("999999999", wynik31);

                    sda = new System.Data.SqlClient.SqlDataAdapter(zap, con);
                    dt2 = new DataTable();
                    sda.Fill(dt2);

                    dgvMenSzczegoly.DataSource = dt2;
                    con.Close();

                    try
                    {
                        // Without this permission both value columns are hidden, leaving only the
                        // labels.
                        if (uprawnieniaOdczt("91800190") == false)
                        {
                            dgvMenSzczegoly.Columns[1].Visible = false;
                            dgvMenSzczegoly.Columns[3].Visible = false;
                        }
                        dgvMenSzczegoly.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                        dgvMenSzczegoly.Columns[1].DefaultCellStyle.Format = "n2";
                        dgvMenSzczegoly.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                        dgvMenSzczegoly.Columns[3].DefaultCellStyle.Format = "n2";

                    }
                    catch { }

                    dgvMenSzczegoly.Tag = "Podstawowe";

                    return;
                }
            }
            catch { }

            con.Close();
        }

        private void btMenCzysc_Click(object sender, EventArgs e)
        {
            tMenPracownik.Text = "";
            btMenSzukaj_Click(null, null);
            dgvMenadzer.Select();
        }

        private void ribbonButton149_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// For each selected day cell in a row whose Podstawowe is filled, this runs the
        /// double-click logic, so one dialog opens and one reload follows per cell.
        /// </summary>
        private void menZbiorczaEdycja()
        {
            string menCzasId;
            string dataWg2;
            string menWplata;
            string menMechid;
            foreach (DataGridViewRow dgvr in dgvMenadzer.Rows)
            {
                foreach (DataGridViewColumn dgc in dgvMenadzer.Columns)
                {
                    // Rows without monthly settings are skipped here, so they never reach the
                    // month-dialog redirect in the double-click handler.
                    if (dgvr.Cells["Podstawowe"].Value.ToString() != "" && dgvr.Cells[dgc.Index].Selected)
                    {
                        try
                        {
                            menCzasId = dgvr.Cells["Id"].Value.ToString() + dgvMenadzer.Columns[dgc.Index].ToolTipText.ToString().Replace("-", "");
                            dataWg2 = dgvMenadzer.Columns[dgc.Index].ToolTipText.ToString().Replace("-", "");
                            menWplata = dgvr.Cells["Id"].Value.ToString() + menWczytanyMiesac;
                            menMechid = dgvr.Cells["Id"].Value.ToString();

                            System.Convert.ToInt64(menCzasId);
                            if (menCzasId.Length > 8)
                            {
                                dgvMenadzer_CellDoubleClick(dgvMenadzer, new DataGridViewCellEventArgs(dgc.Index, dgvr.Index));
                            }
                        }
                        catch { }

                    }
                }
            }
        }

        private void ribbonButton151_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91800201") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja",
                         MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The flag is set only around the batch, so a single double-click passes an empty
            // value to menadzerCzasAdd.
            menAutomatZapisuCzasPracy = "automatZapiszWstawGodziny";
            menZbiorczaEdycja();
            menAutomatZapisuCzasPracy = "";
        }
    }
}
