/*
 * Event handlers of the Slowniki form that list, insert, update and delete rows in the SQL Server
 * tables zenvodor_wyp__sl_mechnik, zenvodor_wyp_SerStanowiska, zenvodor_wyp__sl_zlecRodzaj and
 * zenvodor_wyp__sl_zlecRodzajPod, each through a new SqlConnection built from polacz. Each editor
 * panel has two modes chosen by its save button's text: "Dodaj" inserts a row whose id is computed
 * as MAX+1 inside the same INSERT, while "Popraw" updates the row whose id is held in the panel's
 * id textbox. After a successful write the handler re-runs the matching list handler, which
 * refills dgvSlownik; the SerStanowiska handlers choose that list handler from the shared program
 * field. A mouse click on the grid puts the editors of the visible panels back into their "Dodaj"
 * state with default values, and delete handlers act only in "Popraw" mode after a yes/no prompt.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Data.SqlClient;
using MySql.Data;
using System.Runtime.Serialization.Json;
using Pechkin;
using System.ServiceModel;
using Microsoft.Win32;
using System.Linq;

namespace Program
{
    public partial class Slowniki : Form
    {
        /// <summary>
        /// Saves the editor for zenvodor_wyp__sl_mechnik rows, either inserting or updating
        /// depending on the button text, then reloads the list through btMechanicy_Click so the
        /// grid shows the stored row.
        /// </summary>
        private void btMechZapisz_Click(object sender, EventArgs e)
        {
            // The block flag is placed into the SQL text as a literal rather than a parameter; it
            // can only be the fixed strings "0" or "1", taken from chMechBlokada.
            string wsk = "0";

            if (chMechBlokada.Checked)
                wsk = "1";

            // The connection is opened before validation, so every early return below has to close
            // it first.
            SqlConnection con = new SqlConnection(polacz);
            con.Open();

            // "Dodaj" mode: the required fields are checked, the acronym must be unused, and only
            // then is the row inserted.
            if (btMechZapisz.Text == "Dodaj")
            {
                // Fields are trimmed before they are tested, so a field holding only spaces counts
                // as empty. Surname, first name and the branch symbol are required; the other
                // fields may be blank.
                if (textMechNazwisko.Text.Trim() == "" || textMechImie.Text.Trim() == "" || textMechOddzial.Text.Trim() == "")
                {
                    MessageBox.Show("Podaj imię, nazwisko i symbol oddziału");
                    con.Close();
                    return;
                }

                // Looks for any existing row with the same trimmed acronym, to keep rezm_akronim
                // unique among non-blank values.
                string selecttxt = "select * from [zenvodor_wyp__sl_mechnik] where rezm_akronim=@akronim";
                SqlDataAdapter da0 = new SqlDataAdapter(selecttxt, con);
                da0.SelectCommand.Parameters.AddWithValue("@akronim", textMechAkronim.Text.Trim());
                System.Data.DataTable dt = new System.Data.DataTable();
                da0.Fill(dt);
                // A blank acronym skips the uniqueness rule even if other rows also have a blank
                // one: the query still runs, but its result is ignored when the text is empty.
                if (dt.Rows.Count > 0 && textMechAkronim.Text.Trim() != "")
                {
                    MessageBox.Show("Akronim już istnieje, wstaw unikalny.");
                    con.Close();
                    return;
                }

                try
                {
                    // The id is MAX(rezm_id)+1 computed inside the INSERT, and ISNULL turns the
                    // NULL from an empty table into 1; for example, with ids 1, 2 and 7 stored,
                    // the new row gets 8. rezm_uprawnienia is always written as 10 by this
                    // statement.
                    string addtxt = "  insert into zenvodor_wyp__sl_mechnik (rezm_id,rezm_nazwisko,rezm_imie,rezm_uprawnienia,rezm_oddzial,rezm_prowizjaU,rezm_prowizjaT,rezm_del,rezm_haslo,rezm_akronim,rezm_tel,rezm_email ) values ((select ISNULL(MAX(rezm_id)+1,1) from zenvodor_wyp__sl_mechnik) ,@nazwisko,@imie,10,@oddzial,@prowizjaU,@prowizjaT," + wsk + ",@haslo,@akronim,@tel,@email) ";
                    SqlCommand dodaj = new SqlCommand(addtxt, con);
                    dodaj.Parameters.AddWithValue("@nazwisko", textMechNazwisko.Text.Trim());
                    dodaj.Parameters.AddWithValue("@imie", textMechImie.Text.Trim());
                    dodaj.Parameters.AddWithValue("@oddzial", textMechOddzial.Text.Trim());
                    // Both commission values are rounded to whole numbers with midpoint values
                    // going away from zero, so 2.5 becomes 3, -2.5 becomes -3 and 2.4 becomes 2.
                    dodaj.Parameters.AddWithValue("@prowizjaU", decimal.Round(nrMechUslugi.Value, 0, MidpointRounding.AwayFromZero));
                    dodaj.Parameters.AddWithValue("@prowizjaT", decimal.Round(nrMechTowar.Value, 0, MidpointRounding.AwayFromZero));
                    dodaj.Parameters.AddWithValue("@haslo", textMechHaslo.Text.Trim());
                    dodaj.Parameters.AddWithValue("@akronim", textMechAkronim.Text.Trim());
                    dodaj.Parameters.AddWithValue("@tel", textMechTel.Text.Trim());
                    dodaj.Parameters.AddWithValue("@email", textMechEmail.Text.Trim());
                    dodaj.ExecuteNonQuery();
                    con.Close();
                    // Reloading the list after the connection is closed makes the grid show the
                    // new row; null sender and arguments are passed because the handler is called
                    // directly, not raised by a click.
                    btMechanicy_Click(null, null);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            // This is a separate if, not an else, so the button text is read again after the
            // "Dodaj" branch and its list reload have run.
            if (btMechZapisz.Text == "Popraw")
            {
                // Same required-field rule as in "Dodaj" mode; here the failure shows the message
                // and falls out of the method instead of returning.
                if (textMechNazwisko.Text.Trim() == "" || textMechImie.Text.Trim() == "" || textMechOddzial.Text.Trim() == "")
                {
                    MessageBox.Show("Podaj imię, nazwisko i symbol oddziału");
                    con.Close();
                }
                else
                {
                    // The duplicate check leaves out the row being edited (rezm_id<>@id), so
                    // saving a record under its own unchanged acronym is not reported as a clash.
                    string selecttxt = "select * from [zenvodor_wyp__sl_mechnik] where rezm_id<>@id and rezm_akronim=@akronim";
                    SqlDataAdapter da0 = new SqlDataAdapter(selecttxt, con);
                    da0.SelectCommand.Parameters.AddWithValue("@id", textMechId.Text);
                    da0.SelectCommand.Parameters.AddWithValue("@akronim", textMechAkronim.Text.Trim());
                    System.Data.DataTable dt = new System.Data.DataTable();
                    da0.Fill(dt);
                    // As in "Dodaj" mode, a blank acronym is never treated as a duplicate.
                    if (dt.Rows.Count > 0 && textMechAkronim.Text.Trim() != "")
                    {
                        MessageBox.Show("Akronim już istnieje, wstaw unikalny.");
                        con.Close();
                        return;
                    }
                    else
                    {
                        try
                        {
                            // The statement rewrites every editable column and also sets
                            // rezm_uprawnienia to 10 again, so that column ends at 10 after each
                            // edit.
                            string updatetxt = " update zenvodor_wyp__sl_mechnik set rezm_nazwisko = @nazwisko, rezm_imie=@imie" +
                            ",rezm_uprawnienia= 10,rezm_oddzial= @oddzial,rezm_prowizjaU=@prowizjaU,rezm_prowizjaT=@prowizjaT" +
                            ", rezm_del=" + wsk + ", rezm_haslo=@haslo, rezm_akronim=@akronim, rezm_tel=@tel, rezm_email=@email where rezm_id=@id ";
                            SqlCommand poprawa = new SqlCommand(updatetxt, con);
                            poprawa.Parameters.AddWithValue("@nazwisko", textMechNazwisko.Text.Trim());
                            poprawa.Parameters.AddWithValue("@imie", textMechImie.Text.Trim());
                            poprawa.Parameters.AddWithValue("@oddzial", textMechOddzial.Text.Trim());
                            poprawa.Parameters.AddWithValue("@prowizjaU", decimal.Round(nrMechUslugi.Value, 0, MidpointRounding.AwayFromZero));
                            poprawa.Parameters.AddWithValue("@prowizjaT", decimal.Round(nrMechTowar.Value, 0, MidpointRounding.AwayFromZero));
                            poprawa.Parameters.AddWithValue("@haslo", textMechHaslo.Text.Trim());
                            poprawa.Parameters.AddWithValue("@akronim", textMechAkronim.Text.Trim());
                            poprawa.Parameters.AddWithValue("@tel", textMechTel.Text.Trim());
                            poprawa.Parameters.AddWithValue("@email", textMechEmail.Text.Trim());
                            // The id comes straight from textMechId as text, so the row that gets
                            // updated is whichever one was loaded into the editor.
                            poprawa.Parameters.AddWithValue("@id", textMechId.Text);
                            poprawa.ExecuteNonQuery();
                            con.Close();
                            btMechanicy_Click(null, null);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }


            }
        }

        /// <summary>
        /// Deletes the zenvodor_wyp__sl_mechnik row shown in the editor after a yes/no prompt, then
        /// reloads the list.
        /// </summary>
        private void btMechUsun_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Usuń", "Usuń", MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                // Only "Popraw" mode has a loaded row id; in "Dodaj" mode, answering Yes deletes
                // nothing.
                if (btMechZapisz.Text == "Popraw")
                {
                    SqlConnection con = new SqlConnection(polacz);
                    con.Open();
                    try
                    {
                        string deltxt = "delete from  zenvodor_wyp__sl_mechnik where rezm_id=@id ";
                        SqlCommand usun = new SqlCommand(deltxt, con);
                        // The row is chosen only by the id textbox, and this handler runs no check
                        // for other tables that refer to the id.
                        usun.Parameters.AddWithValue("@id", textMechId.Text);
                        usun.ExecuteNonQuery();
                        con.Close();
                        btMechanicy_Click(null, null);

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            else
                if (result == DialogResult.No)
                {
                }
        }

        /// <summary>
        /// Returns each visible editor panel to its blank state, so the next save inserts a new row
        /// instead of updating the one that was selected. More than one panel is reset if more than
        /// one is visible.
        /// </summary>
        private void dgvSlownik_MouseClick(object sender, MouseEventArgs e)
        {
            // Resets the panel to "Dodaj" mode with red as the default colour and the delete
            // button disabled.
            if (gbStatusRez.Visible)
            {
                textStatusRezID.Text = "";
                textStatusRezNazwa.Text = "";
                textStatusRezKolor.BackColor = Color.Red;
                btStatusRezZapisz.Text = "Dodaj";
                btStatusRezUsun.Enabled = false;
                chStatusRez.Checked = false;
                cbStatusRezGlowny.Text = "";
                nrStatusRezKolejnosc.Value = 0;
            }

            // Unlike the other panels, this one is left in "Popraw" mode with its save button
            // disabled, so nothing can be saved from it until it is filled again by code
            // elsewhere.
            if (gbZlecStatus.Visible)
            {
                btZlecStatusZapisz.Enabled = false;
                textZlecStatusID.Text = "";
                textZlecStatusSymbol.Text = "";
                textZlecStatusNazwa.Text = "";
                textZlecStatusNazwaWlasna.Text = "";
                chZlecStatusUkryj.Checked = false;
                nrZlecStatusKolejnosc.Value = 1;
                btZlecStatusZapisz.Text = "Popraw";
            }

            if (gbZlecTyp.Visible)
            {
                textZlecTypID.Text = "";
                textZlecTypSymbol.Text = "";
                textZlecTypNazwa.Text = "";
                textZlecTypNazwaWlasna.Text = "";
                textZlecTypKolor.BackColor = Color.Red;
                btZlecTypZapisz.Text = "Dodaj";
                btZlecTypUsun.Enabled = false;
                chZlecTyp.Checked = false;
                // 900 is the default order value, which is written to zlecr_dom when a new row is
                // saved.
                textZlecTypKolejnosc.Value = 900;
            }

            // The four usage checkboxes start ticked and the blocked checkbox starts unticked.
            if (gbKategorie.Visible)
            {
                textKatId.Text = "";
                textKatNazwa.Text = "";
                textKatOpis.Text = "";
                chKatSprzedaz.Checked = true;
                chKatZakup.Checked = true;
                chKatRozliczenia.Checked = true;
                chKatZlecenia.Checked = true;
                btKatZapisz.Text = "Dodaj";
                btKatUsun.Enabled = false;
                chKatZablokowany.Checked = false;
            }

            if (gbAkord.Visible)
            {
                textAkId.Text = "";
                textAkNazwa.Text = "";
                textAkOpis.Text = "";
                nrAkStawka.Value = 0;
                nrAkIlosc.Value = 0;
                btAkZapisz.Text = "Dodaj";
                btAkUsun.Enabled = false;
            }

            if (gbZlecTypPod.Visible)
            {
                textZlecTypPodID.Text = "";
                textZlecTypPodSymbol.Text = "";
                textZlecTypPodNazwa.Text = "";
                textZlecTypPodNazwaWlasna.Text = "";
                textZlecTypPodKolor.BackColor = Color.Red;
                btZlecTypPodZapisz.Text = "Dodaj";
                btZlecTypPodUsun.Enabled = false;
                chZlecTypPod.Checked = false;
                textZlecTypPodKolejnosc.Value = 900;
            }

            if (gbRodzWyp.Visible)
            {
                textRodzWypID.Text = "";
                textRodzWypNazwa.Text = "";
                textRodzWypKolor.BackColor = Color.Red;
                btRodzWypZapisz.Text = "Dodaj";
                btRodzWypUsun.Enabled = false;
                chRodzWyp.Checked = false;
                cbRodzajWypFakturowanie.Text = "";
            }

            // The handler fields are cleared, the permission level starts at 10, and both
            // commissions start at 0.
            if (gbHandlowcy.Visible)
            {
                textHandlowcyId.Text = "";
                textImie.Text = "";
                textNazwisko.Text = "";
                textEmail.Text = "";
                textTelefon.Text = "";
                textHaslo.Text = "";
                textHandlowcyLoginInne.Text = "";
                textHandlowcyHasloInne.Text = "";
                nrUpr.Value = 10;
                nrProwTw.Value = 0;
                nrProwUs.Value = 0;
                btHandlowcyZapisz.Text = "Dodaj";
                btHandlowcyUsun.Enabled = false;
                chHandlowiec.Checked = false;
                chHandlowiecPilnuj.Checked = false;
            }

            // Along with clearing the fields, the name and type controls are re-enabled, while the
            // edit buttons, the other-printer checkbox and the four margin fields are disabled and
            // zeroed.
            if (gbWzorceWydrukow.Visible)
            {
                textWzorceWydrukowId.Text = "";
                textWzorceWydrukowNazwa.Text = "";
                textWzorceWydrukowNazwaEmail.Text = "";
                textWzorceWydrukowNazwaEmailTresc.Text = "";
                cbWzorceWydrukowRodzaj.Text = "";
                btWzorceWydrukowZapisz.Text = "Dodaj";
                btWzorceWydrukowUsun.Enabled = false;
                btWzorceWydrukowEdytuj.Enabled = false;
                btWzorceWydrukowEdytujHtml.Enabled = false;
                chWzorceWydrukow.Checked = false;
                textWzorceWydrukowNazwa.Enabled = true;
                cbWzorceWydrukowRodzaj.Enabled = true;
                nrWzorceKopii.Value = 0;
                chWzorceTwPw1.Checked = false;
                chWzorceTwPw2.Checked = false;
                // The printer combo box is given the literal text "Domyślna Windows" rather than
                // being cleared.
                cbWzorceWydrukowDrukarkaInna.Text = "Domyślna Windows";
                chWzorceWydrukowDrukarkaInna.Checked = false;
                chWzorceWydrukowDrukarkaInna.Enabled = false;
                nrWzorceWydrukowMl.Value = 0;
                nrWzorceWydrukowMl.Enabled = false;
                nrWzorceWydrukowMp.Value = 0;
                nrWzorceWydrukowMp.Enabled = false;
                nrWzorceWydrukowMg.Value = 0;
                nrWzorceWydrukowMg.Enabled = false;
                nrWzorceWydrukowMd.Value = 0;
                nrWzorceWydrukowMd.Enabled = false;
            }

            // Resets the editor that btMechZapisz_Click saves; the branch field is filled in from
            // the ProgramSymbolZlec setting instead of being left blank.
            if (gbMechanicy.Visible)
            {
                textMechId.Text = "";
                textMechImie.Text = "";
                textMechNazwisko.Text = "";
                textMechHaslo.Text = "";
                textMechAkronim.Text = "";
                textMechTel.Text = "";
                textMechEmail.Text = "";
                textMechOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;
                nrMechTowar.Value = 0;
                nrMechUslugi.Value = 0;
                btMechZapisz.Text = "Dodaj";
                btMechUsun.Enabled = false;
                chMechBlokada.Checked = false;
            }

            // Resets the editor used by btStanowiskoZapisz_Click, and again the branch symbol
            // comes from the ProgramSymbolZlec setting.
            if (gbStanowiska.Visible)
            {
                textStanowiskoId.Text = "";
                textStanowiskoNazwa.Text = "";
                textStanowiskoOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;
                btStanowiskoZapisz.Text = "Dodaj";
                btStanowiskoUsun.Enabled = false;
                chStanowisko.Checked = false;

            }

        }

        /// <summary>
        /// Opens the SerStanowiska list for program "SerwisGT": it loads the rows into dgvSlownik,
        /// fills the editor from the first row, and then calls znajdzWiersz with the row that was
        /// current before the reload.
        /// </summary>
        private void btStanowiska_Click(object sender, EventArgs e)
        {
            // The id of the current row is captured before the grid's data source is replaced; it
            // stays "" when there is no current row or its first cell holds no value, because the
            // exception is swallowed.
            string id = "";
            try
            {
                id = dgvSlownik.CurrentRow.Cells[0].Value.ToString();
            }
            catch { }

            // ukryj() runs before the permission check, so it runs even when the user is refused.
            ukryj();
            // The shared program field records which list is open; the save and delete handlers
            // read it to decide which list handler reloads the grid, and it is also written to
            // zls_program on insert.
            program = "SerwisGT";

            // A permission level below 8 is refused; for example, 7 shows the message and 8 opens
            // the list.
            if (Properties.Settings.Default.programUzytkownikUpr < 8)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                gbStanowiska.Dock = DockStyle.Fill;
                gbStanowiska.BringToFront();
                gbStanowiska.Visible = true;
                dgvSlownik.Visible = true;

                SqlConnection con = new SqlConnection(polacz);
                con.Open();

                // zls_del is shown as a BIT: exactly 1 becomes 1, and any other value, NULL
                // included, becomes 0. The DataTable column is therefore boolean, and the grid
                // shows it as a checkbox. Rows are filtered by program and by the selected purpose
                // setting.
                string selecttxt = "select zls_id id,zls_nazwa Nazwa,zls_oddzial [Oddział],"+
                    "CAST(CASE zls_del WHEN 1 THEN 1 ELSE 0 END AS BIT)  [Zablokowany ] "+
                    "from zenvodor_wyp_SerStanowiska where zls_program=@program and zls_przeznaczenie=@przeznaczenie order by zls_nazwa";

                SqlDataAdapter da0 = new SqlDataAdapter(selecttxt, con);
                da0.SelectCommand.Parameters.AddWithValue("@program", program);
                da0.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie);
                System.Data.DataTable dt = new System.Data.DataTable();
                da0.Fill(dt);
                con.Close();

                dgvSlownik.RowHeadersVisible = false;
                // Binding a new DataTable replaces the grid's columns with the query's aliases,
                // and the loop below matches columns by those alias names.
                dgvSlownik.DataSource = dt;
                dgvSlownik.Refresh();
                // Hides the id column so it stays available to Cells[0] reads; the formatting
                // rules match columns by alias name.
                foreach (DataGridViewColumn clmn in dgvSlownik.Columns)
                {
                    if (clmn.Name == "id" || clmn.Name == "rezm_haslo" || clmn.Name == "rezr_kG" || clmn.Name == "rezr_kB" || clmn.Name == "DEL")
                        clmn.Visible = false;
                    if (clmn.Name == "Opis" || clmn.Name == "Wartość")
                    {
                        clmn.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                        clmn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                    }
                    if (clmn.Name == "Prow.usł." || clmn.Name == "Prow.tow." || clmn.Name == "Upr.")
                    {
                        clmn.DefaultCellStyle.Format = "n0";
                        clmn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                    }
                }

                // Simulates a click on the first cell so the editor shows the first row; any
                // exception, such as one from an empty result, is swallowed so the list still
                // appears.
                try
                {
                    dgvSlownik_CellClick(dgvSlownik, new DataGridViewCellEventArgs(0, 0));
                }
                catch
                {
                }
                // Assigned after the simulated click, so the branch field shows the
                // ProgramSymbolZlec setting whatever the click handler wrote there.
                textStanowiskoOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;
                // Passes the id captured before the reload, which is "" when there was no current
                // row.
                znajdzWiersz(id);
            }


        }

        /// <summary>
        /// Saves a SerStanowiska row in "Dodaj" or "Popraw" mode, then reloads the list that
        /// matches the current program value.
        /// </summary>
        private void btStanowiskoZapisz_Click(object sender, EventArgs e)
        {
            // As in the other save handlers, the blocked flag goes into the SQL text as the fixed
            // literal "0" or "1".
            string wsk = "0";
            if (chStanowisko.Checked)
                wsk = "1";


            // Here the connection is opened only after validation, so the early return needs no
            // close.
            if (btStanowiskoZapisz.Text == "Dodaj")
            {
                if (textStanowiskoNazwa.Text.Trim() == "" || textStanowiskoOddzial.Text.Trim() == "")
                {
                    MessageBox.Show("Podaj nazwę i symbol oddziału");
                    return;
                }

                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                try
                {
                    // The new id is MAX(zls_id)+1, or 1 when the table is empty. zls_program takes
                    // the value of the program field, so the row belongs to whichever list is
                    // currently open.
                    string addtxt = "  insert into zenvodor_wyp_SerStanowiska (zls_id,zls_nazwa,zls_oddzial,zls_przeznaczenie,zls_del,zls_program ) values ((select ISNULL(MAX(zls_id)+1,1) from zenvodor_wyp_SerStanowiska) ,@nazwa,@oddzial"
                        + ",@przeznaczenie," + wsk + ",@program) ";
                    SqlCommand dodaj = new SqlCommand(addtxt, con);
                    dodaj.Parameters.AddWithValue("@nazwa", textStanowiskoNazwa.Text.Trim());
                    dodaj.Parameters.AddWithValue("@oddzial", textStanowiskoOddzial.Text.Trim());
                    dodaj.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie);
                    dodaj.Parameters.AddWithValue("@program", program);
                    dodaj.ExecuteNonQuery();
                    con.Close();
                    // Chooses the reload from program; with any value other than the three listed,
                    // no reload happens and the grid keeps its old rows.
                    if (program == "SerwisGT")
                        btStanowiska_Click(null, null);
                    else if (program == "Optyk")
                        btStanowiskaOptyk_Click(null, null);
                    else if (program == "TimeZENVODOR")
                        btStanowiskaTimeZENVODOR_Click(null, null);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            // Evaluated separately from the "Dodaj" branch, against the button text as it stands
            // after any reload above.
            if (btStanowiskoZapisz.Text == "Popraw")
            {
                if (textStanowiskoNazwa.Text.Trim() == "" || textStanowiskoOddzial.Text.Trim() == "")
                {
                    MessageBox.Show("Podaj nazwę i symbol oddziału");
                }
                else
                {
                    SqlConnection con = new SqlConnection(polacz);
                    con.Open();
                    try
                    {
                        // The update changes name, branch, purpose and blocked flag but leaves
                        // zls_program alone, so a row stays under the program it was created with.
                        string updatetxt = " update zenvodor_wyp_SerStanowiska set zls_nazwa = @nazwa,zls_oddzial=@oddzial"
                        +",zls_przeznaczenie=@przeznaczenie, zls_del=" + wsk + " where zls_id=@id ";
                        SqlCommand poprawa = new SqlCommand(updatetxt, con);
                        poprawa.Parameters.AddWithValue("@nazwa", textStanowiskoNazwa.Text.Trim());
                        poprawa.Parameters.AddWithValue("@oddzial", textStanowiskoOddzial.Text.Trim());
                        poprawa.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie);
                        poprawa.Parameters.AddWithValue("@id", textStanowiskoId.Text);
                        poprawa.ExecuteNonQuery();
                        con.Close();
                        // Same dispatch on program as after an insert.
                        if (program == "SerwisGT")
                            btStanowiska_Click(null, null);
                        else if (program == "Optyk")
                            btStanowiskaOptyk_Click(null, null);
                        else if (program == "TimeZENVODOR")
                            btStanowiskaTimeZENVODOR_Click(null, null);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }


            }
        }

        /// <summary>
        /// Deletes the SerStanowiska row loaded in the editor, and only in "Popraw" mode, then
        /// reloads the list chosen by program.
        /// </summary>
        private void btStanowiskoUsun_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Usuń", "Usuń", MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                // In "Dodaj" mode no row id is loaded, so answering Yes does nothing.
                if (btStanowiskoZapisz.Text == "Popraw")
                {
                    SqlConnection con = new SqlConnection(polacz);
                    con.Open();
                    try
                    {
                        string deltxt = "delete from  zenvodor_wyp_SerStanowiska where zls_id=@id ";
                        SqlCommand usun = new SqlCommand(deltxt, con);
                        usun.Parameters.AddWithValue("@id", textStanowiskoId.Text);
                        usun.ExecuteNonQuery();
                        con.Close();
                        if (program == "SerwisGT")
                            btStanowiska_Click(null, null);
                        else if (program == "Optyk")
                            btStanowiskaOptyk_Click(null, null);
                        else if (program == "TimeZENVODOR")
                            btStanowiskaTimeZENVODOR_Click(null, null);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            else
                if (result == DialogResult.No)
                {
                }
        }

        /// <summary>
        /// Saves a zenvodor_wyp__sl_zlecRodzaj row; the settings check comes first, so when
        /// programStandard is set neither insert nor update runs.
        /// </summary>
        private void btZlecTypZapisz_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.programStandard)
            {
                MessageBox.Show("Opcja dostępna w wersji PRO");
                return;
            }

            // The blocked flag becomes the literal 0 or 1, taken from chZlecTyp.
            string wsk = "0";
            if (chZlecTyp.Checked)
                wsk = "1";

            // Symbol and name are checked in turn, so only the first missing field is reported.
            if (btZlecTypZapisz.Text == "Dodaj")
            {
                if (textZlecTypSymbol.Text.Trim() == "")
                {
                    MessageBox.Show("Podaj symbol");
                    return;
                }
                if (textZlecTypNazwa.Text.Trim() == "")
                {
                    MessageBox.Show("Podaj nazwę");
                    return;
                }

                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                try
                {
                    // The id comes from MAX(zlecr_id)+1, or 1 for an empty table. The colour is
                    // stored as three separate components, and the row is tagged with the selected
                    // purpose setting.
                    string addtxt = " insert into zenvodor_wyp__sl_zlecRodzaj (zlecr_id,zlecr_symbol,zlecr_nazwa,zlecr_kR,zlecr_kG,zlecr_kB,zlecr_del,zlecr_przeznaczenie,zlecr_nazwa2,zlecr_dom) values ((select ISNULL(MAX(zlecr_id)+1,1) from zenvodor_wyp__sl_zlecRodzaj) ,"
                    + "@symbol,@nazwa,"
                    + "@kR,@kG,"
                    + "@kB," + wsk + ",@przeznaczenie"
                    + ",@nazwa2,@dom) ";
                    SqlCommand dodaj = new SqlCommand(addtxt, con);
                    dodaj.Parameters.AddWithValue("@symbol", textZlecTypSymbol.Text.Trim());
                    dodaj.Parameters.AddWithValue("@nazwa", textZlecTypNazwa.Text.Trim());
                    // Each colour component is a byte written as its decimal text; Color.Red, for
                    // example, gives "255", "0" and "0".
                    dodaj.Parameters.AddWithValue("@kR", textZlecTypKolor.BackColor.R.ToString());
                    dodaj.Parameters.AddWithValue("@kG", textZlecTypKolor.BackColor.G.ToString());
                    dodaj.Parameters.AddWithValue("@kB", textZlecTypKolor.BackColor.B.ToString());
                    dodaj.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie);
                    dodaj.Parameters.AddWithValue("@nazwa2", textZlecTypNazwaWlasna.Text.Trim());
                    // The order value is rounded to a whole number away from zero, so 900.5 is
                    // stored as 901.
                    dodaj.Parameters.AddWithValue("@dom", decimal.Round(textZlecTypKolejnosc.Value, 0, MidpointRounding.AwayFromZero));
                    dodaj.ExecuteNonQuery();
                    con.Close();
                    btZlecTyp_Click(null, null);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            // Uses the same validation as "Dodaj" mode, with else-if chaining in place of returns.
            if (btZlecTypZapisz.Text == "Popraw")
            {
                if (textZlecTypSymbol.Text.Trim() == "")
                {
                    MessageBox.Show("Podaj symbol");
                }
                else if (textZlecTypNazwa.Text.Trim() == "")
                {
                    MessageBox.Show("Podaj nazwę");
                }
                else
                {
                    SqlConnection con = new SqlConnection(polacz);
                    con.Open();
                    try
                    {
                        // zlecr_id is set to the same @id it is filtered on, so the key does not
                        // change; zlecr_przeznaczenie is not part of the SET list and keeps its
                        // stored value.
                        string updatetxt = " update zenvodor_wyp__sl_zlecRodzaj set zlecr_id = @id, zlecr_symbol = @symbol, zlecr_nazwa = @nazwa" +
                            ",zlecr_kR = @kR,zlecr_kG=@kG,zlecr_kB=@kB,zlecr_del=" + wsk + ",zlecr_nazwa2=@nazwa2,zlecr_dom=@dom where zlecr_id=@id ";
                        SqlCommand poprawa = new SqlCommand(updatetxt, con);
                        poprawa.Parameters.AddWithValue("@id", textZlecTypID.Text);
                        poprawa.Parameters.AddWithValue("@symbol", textZlecTypSymbol.Text.Trim());
                        poprawa.Parameters.AddWithValue("@nazwa", textZlecTypNazwa.Text.Trim());
                        poprawa.Parameters.AddWithValue("@kR", textZlecTypKolor.BackColor.R.ToString());
                        poprawa.Parameters.AddWithValue("@kG", textZlecTypKolor.BackColor.G.ToString());
                        poprawa.Parameters.AddWithValue("@kB", textZlecTypKolor.BackColor.B.ToString());
                        poprawa.Parameters.AddWithValue("@nazwa2", textZlecTypNazwaWlasna.Text.Trim());
                        poprawa.Parameters.AddWithValue("@dom", decimal.Round(textZlecTypKolejnosc.Value, 0, MidpointRounding.AwayFromZero));
                        poprawa.ExecuteNonQuery();
                        con.Close();
                        btZlecTyp_Click(null, null);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Each typed character is converted to upper case before the symbol textbox receives it.
        /// </summary>
        private void textZlecTypSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char.ToUpper follows the current culture; characters with no case pass through
            // unchanged.
            e.KeyChar = Char.ToUpper(e.KeyChar);
        }
        /// <summary>
        /// Loads the zenvodor_wyp__sl_zlecRodzajPod list for the selected purpose into dgvSlownik,
        /// hiding the key and colour columns. It follows the same sequence as btStanowiska_Click
        /// but leaves the program field unchanged.
        /// </summary>
        private void btZlecTypPod_Click(object sender, EventArgs e)
        {

            string id = "";
            try
            {
                id = dgvSlownik.CurrentRow.Cells[0].Value.ToString();
            }
            catch { }

            ukryj();

            if (Properties.Settings.Default.programUzytkownikUpr < 8)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                gbZlecTypPod.Dock = DockStyle.Fill;
                gbZlecTypPod.BringToFront();
                gbZlecTypPod.Visible = true;
                dgvSlownik.Visible = true;

                SqlConnection con = new SqlConnection(polacz);
                con.Open();

                // Rows are ordered by the order column and then by name; the colour components are
                // selected so the editor can read them even though the grid hides them.
                string selecttxt = " select "
                    + " zlecrp_id id, "
                    + " zlecrp_symbol Symbol, "
                    + " zlecrp_nazwa Nazwa, "
                    + " zlecrp_nazwa2 [Nazwa własna],"
                    + " zlecrp_dom Kolejność,"
                    + " zlecrp_kR,"
                    + " zlecrp_kG,"
                    + " zlecrp_kB,"
                    + " zlecrp_del Zablokowany "
                    + " from zenvodor_wyp__sl_zlecRodzajPod "
                    + " where zlecrp_przeznaczenie =@przeznaczenie  "
                    + " order by zlecrp_dom, zlecrp_nazwa ";

                SqlDataAdapter da0 = new SqlDataAdapter(selecttxt, con);
                // Only rows whose purpose equals the programWybranyPrzeznaczenie setting are
                // listed.
                da0.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie);
                System.Data.DataTable dt = new System.Data.DataTable();
                da0.Fill(dt);
                con.Close();

                dgvSlownik.RowHeadersVisible = false;
                dgvSlownik.DataSource = dt;
                // Hides the id column and the three colour component columns; the others stay
                // visible under their aliases.
                foreach (DataGridViewColumn clmn in dgvSlownik.Columns)
                {
                    if (clmn.Name == "id" || clmn.Name == "zlecrp_kR" || clmn.Name == "zlecrp_kG" || clmn.Name == "zlecrp_kB" || clmn.Name == "DEL")
                        clmn.Visible = false;
                    if (clmn.Name == "Opis" || clmn.Name == "Wartość")
                    {
                        clmn.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                        clmn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                    }
                    if (clmn.Name == "Stan")
                    {
                        clmn.DefaultCellStyle.Format = "n3";
                        clmn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                    }
                }
                // Fills the editor from the first row; any exception, for example with no rows, is
                // swallowed.
                try
                {
                    dgvSlownik_CellClick(dgvSlownik, new DataGridViewCellEventArgs(0, 0));
                }
                catch
                {
                }
                znajdzWiersz(id);
            }
        }

        /// <summary>
        /// Deletes the zenvodor_wyp__sl_zlecRodzajPod row loaded in the editor, but refuses when
        /// any row in zenvodor_wyp_SerZlecenia still refers to it.
        /// </summary>
        private void btZlecTypPodUsun_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Usuń", "Usuń", MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                // The delete is tried only when a row is loaded, that is, when the save button
                // reads "Popraw".
                if (btZlecTypPodZapisz.Text == "Popraw")
                {
                    SqlConnection con = new SqlConnection(polacz);
                    con.Open();
                    try
                    {
                        // Any row in zenvodor_wyp_SerZlecenia whose zl_podtyp equals this id
                        // counts as a use of the subtype.
                        string selecttxt = "select zl_podtyp from zenvodor_wyp_SerZlecenia r where zl_podtyp=@id ";
                        SqlDataAdapter da0 = new SqlDataAdapter(selecttxt, con);
                        da0.SelectCommand.Parameters.AddWithValue("@id", textZlecTypPodID.Text);
                        System.Data.DataTable dt = new System.Data.DataTable();
                        da0.Fill(dt);
                        // One referring row is enough to block the delete; the connection is
                        // closed before returning.
                        if (dt.Rows.Count > 0)
                        {
                            MessageBox.Show("Podtyp używany w: zleceniach nie może być usunięty");
                            con.Close();
                            return;
                        }

                        // Runs on the same open connection only after the usage check found no
                        // rows, and the list is reloaded afterwards.
                        string deltxt = "delete from  zenvodor_wyp__sl_zlecRodzajPod where zlecrp_id=@id ";
                        SqlCommand usun = new SqlCommand(deltxt, con);
                        usun.Parameters.AddWithValue("@id", textZlecTypPodID.Text);
                        usun.ExecuteNonQuery();
                        con.Close();
                        btZlecTypPod_Click(null, null);

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            else
                if (result == DialogResult.No)
                {
                }
        }
    }
}
