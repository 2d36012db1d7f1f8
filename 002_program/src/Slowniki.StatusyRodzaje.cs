/*
 * Fills and saves the edit controls for the dictionaries shown in the shared grid. A double-click
 * copies the current row into the controls of whichever dictionary group box is visible and sets
 * that group's save button text to "Popraw", which the save and delete handlers use as their mode
 * flag. Saving a reservation status inserts in "Dodaj" mode and updates in "Popraw" mode, and the
 * deletes for order types, reservation statuses and rental kinds run only in "Popraw" mode. After
 * each successful write the matching list button handler reloads the grid and reselects the
 * record.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Media;
using DevComponents.DotNetBar;
using System.Xml.XPath;
using Program;
using DevComponents.DotNetBar.Schedule;
using DevComponents.Schedule.Model;
using System.Data.SqlTypes;
using System.Linq;

namespace Program
{
    public partial class Slowniki : Form
    {
        /// <summary>
        /// Copies the current grid row into the edit controls of the visible group box, looking
        /// cells up by the column aliases of the loading queries, so renaming an alias breaks the
        /// matching branch. The whole body sits in one try with an empty catch: a missing column, a
        /// null cell or a failed conversion stops the copy, leaving fields filled up to that point
        /// and the save button text as it was.
        /// </summary>
        private void dgvSlownik_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // ukryj hides the other group boxes before one is shown, so normally just one of
                // these branches runs.
                if (gbStatusRez.Visible == true)
                {
                    btStatusRezUsun.Enabled = true;
                    textStatusRezID.Text = dgvSlownik.CurrentRow.Cells["id"].Value.ToString();
                    textStatusRezNazwa.Text = dgvSlownik.CurrentRow.Cells["Nazwa"].Value.ToString();

                    // Rebuilds the swatch colour from the hidden rezs_kR, rezs_kG and rezs_kB
                    // cells; a component outside 0 to 255 makes Color.FromArgb throw, which ends
                    // the copy through the outer catch, so the blocked flag, order and main status
                    // below keep their old values.
                    textStatusRezKolor.BackColor = Color.FromArgb(Convert.ToInt16(dgvSlownik.CurrentRow.Cells["rezs_kR"].Value.ToString()), Convert.ToInt16(dgvSlownik.CurrentRow.Cells["rezs_kG"].Value.ToString()), Convert.ToInt16(dgvSlownik.CurrentRow.Cells["rezs_kB"].Value.ToString()));
                    // Bit columns arrive as booleans whose text is "True" or "False"; anything
                    // else, including a database null that gives empty text, unchecks the box.
                    if (dgvSlownik.CurrentRow.Cells["Zablokowany"].Value.ToString() == "True")
                        chStatusRez.Checked = true;
                    else
                        chStatusRez.Checked = false;
                    // The inner catch keeps a bad or out-of-range order value from aborting the
                    // rest, since NumericUpDown throws for a value outside its Minimum and
                    // Maximum; the control then keeps its previous value.
                    try { nrStatusRezKolejnosc.Value = Convert.ToInt16(dgvSlownik.CurrentRow.Cells["Kolejność"].Value.ToString()); }
                    catch { }
                    cbStatusRezGlowny.Text = dgvSlownik.CurrentRow.Cells["Status główny"].Value.ToString();

                    // Switches the save handler from insert to update mode for this record.
                    btStatusRezZapisz.Text = "Popraw";
                }

                // Order status branch; it enables the save button, and no delete button is touched
                // here.
                if (gbZlecStatus.Visible == true)
                {
                    btZlecStatusZapisz.Enabled = true;
                    textZlecStatusID.Text = dgvSlownik.CurrentRow.Cells["id"].Value.ToString();
                    textZlecStatusSymbol.Text = dgvSlownik.CurrentRow.Cells["Symbol"].Value.ToString();
                    textZlecStatusNazwa.Text = dgvSlownik.CurrentRow.Cells["Nazwa"].Value.ToString();
                    textZlecStatusNazwaWlasna.Text = dgvSlownik.CurrentRow.Cells["Nazwa własna"].Value.ToString();

                    if (dgvSlownik.CurrentRow.Cells["Ukryty"].Value.ToString() == "True")
                        chZlecStatusUkryj.Checked = true;
                    else
                        chZlecStatusUkryj.Checked = false;
                    try { nrZlecStatusKolejnosc.Value = Convert.ToInt16(dgvSlownik.CurrentRow.Cells["Kolejność"].Value.ToString()); }
                    catch { }

                    // Symbols O, O-S and W lock the hide checkbox, so those statuses cannot have
                    // their hidden flag changed here; every other symbol unlocks it again, because
                    // the checkbox keeps its Enabled state from the previously double-clicked row.
                    if (dgvSlownik.CurrentRow.Cells["Symbol"].Value.ToString() == "O" ||
                        dgvSlownik.CurrentRow.Cells["Symbol"].Value.ToString() == "O-S" || 
                        dgvSlownik.CurrentRow.Cells["Symbol"].Value.ToString() == "W")
                        chZlecStatusUkryj.Enabled = false;
                    else
                        chZlecStatusUkryj.Enabled = true;
                    btZlecStatusZapisz.Text = "Popraw";
                }

                if (gbKategorie.Visible == true)
                {
                    btKatUsun.Enabled = true;
                    textKatId.Text = dgvSlownik.CurrentRow.Cells["id"].Value.ToString();
                    textKatOpis.Text = dgvSlownik.CurrentRow.Cells["Opis"].Value.ToString();
                    textKatNazwa.Text = dgvSlownik.CurrentRow.Cells["Nazwa"].Value.ToString();
                    if (dgvSlownik.CurrentRow.Cells["Sprzedaż"].Value.ToString() == "True")
                        chKatSprzedaz.Checked = true;
                    else
                        chKatSprzedaz.Checked = false;
                    if (dgvSlownik.CurrentRow.Cells["Zakup"].Value.ToString() == "True")
                        chKatZakup.Checked = true;
                    else
                        chKatZakup.Checked = false;
                    if (dgvSlownik.CurrentRow.Cells["Rozliczenia"].Value.ToString() == "True")
                        chKatRozliczenia.Checked = true;
                    else
                        chKatRozliczenia.Checked = false;
                    if (dgvSlownik.CurrentRow.Cells["Zlecenia"].Value.ToString() == "True")
                        chKatZlecenia.Checked = true;
                    else
                        chKatZlecenia.Checked = false;
                    btKatZapisz.Text = "Popraw";
                    // The category with id 1 always has all four usage flags ticked and locked,
                    // overriding the values just read; any other id unlocks the checkboxes because
                    // they keep the state left by the previous row.
                    if (textKatId.Text == "1")
                    {
                        chKatSprzedaz.Checked = true;
                        chKatSprzedaz.Enabled = false;

                        chKatZakup.Checked = true;
                        chKatZakup.Enabled = false;

                        chKatRozliczenia.Checked = true;
                        chKatRozliczenia.Enabled = false;

                        chKatZlecenia.Checked = true;
                        chKatZlecenia.Enabled = false;
                    }
                    else
                    {
                        chKatSprzedaz.Enabled = true;
                        chKatZakup.Enabled = true;
                        chKatRozliczenia.Enabled = true;
                        chKatZlecenia.Enabled = true;
                    }
                }

                if (gbZlecTyp.Visible == true)
                {
                    // The delete button is enabled for every row first; the protected row below
                    // turns it off again.
                    btZlecTypUsun.Enabled = true;
                    textZlecTypID.Text = dgvSlownik.CurrentRow.Cells["id"].Value.ToString();
                    textZlecTypSymbol.Text = dgvSlownik.CurrentRow.Cells["Symbol"].Value.ToString();
                    textZlecTypNazwa.Text = dgvSlownik.CurrentRow.Cells["Nazwa"].Value.ToString();
                    textZlecTypNazwaWlasna.Text = dgvSlownik.CurrentRow.Cells["Nazwa własna"].Value.ToString();
                    textZlecTypKolor.BackColor = Color.FromArgb(Convert.ToInt16(dgvSlownik.CurrentRow.Cells["zlecr_kR"].Value.ToString()), Convert.ToInt16(dgvSlownik.CurrentRow.Cells["zlecr_kG"].Value.ToString()), Convert.ToInt16(dgvSlownik.CurrentRow.Cells["zlecr_kB"].Value.ToString()));
                    if (dgvSlownik.CurrentRow.Cells["Zablokowany"].Value.ToString() == "True")
                        chZlecTyp.Checked = true;
                    else
                        chZlecTyp.Checked = false;
                    try { textZlecTypKolejnosc.Value = Convert.ToInt16(dgvSlownik.CurrentRow.Cells["Kolejność"].Value.ToString()); }
                    catch { }
                    btZlecTypZapisz.Text = "Popraw";

                    // The row with symbol P and name Płatne cannot be deleted and keeps its symbol
                    // and name; both values must match exactly, so the same symbol with another
                    // name stays editable.
                    if (dgvSlownik.CurrentRow.Cells["Symbol"].Value.ToString() == "P" && dgvSlownik.CurrentRow.Cells["Nazwa"].Value.ToString() == "Płatne")
                    {
                        btZlecTypUsun.Enabled = false;
                        textZlecTypSymbol.Enabled = false;
                        textZlecTypNazwa.Enabled = false;
                    }
                    else
                    {
                        btZlecTyp.Enabled = true;
                        textZlecTypSymbol.Enabled = true;
                        textZlecTypNazwa.Enabled = true;
                    }
                }

                if (gbZlecTypPod.Visible == true)
                {
                    btZlecTypPodUsun.Enabled = true;
                    textZlecTypPodID.Text = dgvSlownik.CurrentRow.Cells["id"].Value.ToString();
                    textZlecTypPodSymbol.Text = dgvSlownik.CurrentRow.Cells["Symbol"].Value.ToString();
                    textZlecTypPodNazwa.Text = dgvSlownik.CurrentRow.Cells["Nazwa"].Value.ToString();
                    textZlecTypPodNazwaWlasna.Text = dgvSlownik.CurrentRow.Cells["Nazwa własna"].Value.ToString();
                    textZlecTypPodKolor.BackColor = Color.FromArgb(Convert.ToInt16(dgvSlownik.CurrentRow.Cells["zlecrp_kR"].Value.ToString()), Convert.ToInt16(dgvSlownik.CurrentRow.Cells["zlecrp_kG"].Value.ToString()), Convert.ToInt16(dgvSlownik.CurrentRow.Cells["zlecrp_kB"].Value.ToString()));
                    if (dgvSlownik.CurrentRow.Cells["Zablokowany"].Value.ToString() == "True")
                        chZlecTypPod.Checked = true;
                    else
                        chZlecTypPod.Checked = false;
                    try { textZlecTypPodKolejnosc.Value = Convert.ToInt16(dgvSlownik.CurrentRow.Cells["Kolejność"].Value.ToString()); }
                    catch { }
                    btZlecTypPodZapisz.Text = "Popraw";

                    // Same protection for the sub-type row with symbol B and name Brak: its delete
                    // button and its symbol and name fields are disabled.
                    if (dgvSlownik.CurrentRow.Cells["Symbol"].Value.ToString() == "B" && dgvSlownik.CurrentRow.Cells["Nazwa"].Value.ToString() == "Brak")
                    {
                        btZlecTypPodUsun.Enabled = false;
                        textZlecTypPodSymbol.Enabled = false;
                        textZlecTypPodNazwa.Enabled = false;
                    }
                    else
                    {
                        btZlecTypPod.Enabled = true;
                        textZlecTypPodSymbol.Enabled = true;
                        textZlecTypPodNazwa.Enabled = true;
                    }
                }

                if (gbRodzWyp.Visible == true)
                {
                    btRodzWypUsun.Enabled = true;
                    textRodzWypID.Text = dgvSlownik.CurrentRow.Cells["id"].Value.ToString();
                    textRodzWypNazwa.Text = dgvSlownik.CurrentRow.Cells["Nazwa"].Value.ToString();
                    textRodzWypKolor.BackColor = Color.FromArgb(Convert.ToInt16(dgvSlownik.CurrentRow.Cells["rezr_kR"].Value.ToString()), Convert.ToInt16(dgvSlownik.CurrentRow.Cells["rezr_kG"].Value.ToString()), Convert.ToInt16(dgvSlownik.CurrentRow.Cells["rezr_kB"].Value.ToString()));
                    if (dgvSlownik.CurrentRow.Cells["Zablokowany"].Value.ToString() == "True")
                        chRodzWyp.Checked = true;
                    else
                        chRodzWyp.Checked = false;
                    cbRodzajWypFakturowanie.Text = dgvSlownik.CurrentRow.Cells["Fakturowanie"].Value.ToString();
                    btRodzWypZapisz.Text = "Popraw";
                }

                if (gbHandlowcy.Visible == true)
                {
                    btHandlowcyUsun.Enabled = true;
                    textHandlowcyId.Text = dgvSlownik.CurrentRow.Cells["id"].Value.ToString();
                    textNazwisko.Text = dgvSlownik.CurrentRow.Cells["Nazwisko"].Value.ToString();
                    textEmail.Text = dgvSlownik.CurrentRow.Cells["e-mail"].Value.ToString();
                    textTelefon.Text = dgvSlownik.CurrentRow.Cells["telefon"].Value.ToString();
                    textImie.Text = dgvSlownik.CurrentRow.Cells["Imię"].Value.ToString();
                    textHaslo.Text = dgvSlownik.CurrentRow.Cells["rezh_haslo"].Value.ToString();
                    textHandlowcyLoginInne.Text = dgvSlownik.CurrentRow.Cells["rezh_inneLogin"].Value.ToString();
                    textHandlowcyHasloInne.Text = dgvSlownik.CurrentRow.Cells["rezh_inneHaslo"].Value.ToString();
                    // Convert.ToDecimal parses with the current culture, and a value outside the
                    // range of nrUpr throws and ends the copy at this point.
                    nrUpr.Value = Convert.ToDecimal(dgvSlownik.CurrentRow.Cells["Upr."].Value.ToString());
                    // User id 1 is always shown with permission level 10 and the control locked,
                    // so its level cannot be lowered in this form.
                    if (textHandlowcyId.Text == "1")
                    {
                        nrUpr.Value = 10;
                        nrUpr.Enabled = false;
                    }
                    else
                    {
                        nrUpr.Enabled = true;
                    }
                    nrProwUs.Value = Convert.ToDecimal(dgvSlownik.CurrentRow.Cells["Prow.usł."].Value.ToString());
                    nrProwTw.Value = Convert.ToDecimal(dgvSlownik.CurrentRow.Cells["Prow.tow."].Value.ToString());
                    // This lookup, like those in the mechanic and workstation branches, uses a
                    // column name ending in a space, which must match the alias in the loading
                    // query exactly.
                    if (dgvSlownik.CurrentRow.Cells["Zablokowany "].Value.ToString() == "True")
                        chHandlowiec.Checked = true;
                    else
                        chHandlowiec.Checked = false;

                    if (dgvSlownik.CurrentRow.Cells["Stany magazynowe"].Value.ToString() == "True")
                        chHandlowiecPilnuj.Checked = true;
                    else
                        chHandlowiecPilnuj.Checked = false;
                    btHandlowcyZapisz.Text = "Popraw";
                }

                if (gbMechanicy.Visible == true)
                {
                    btMechUsun.Enabled = true;
                    textMechId.Text = dgvSlownik.CurrentRow.Cells["id"].Value.ToString();
                    textMechImie.Text = dgvSlownik.CurrentRow.Cells["Imię"].Value.ToString();
                    textMechNazwisko.Text = dgvSlownik.CurrentRow.Cells["Nazwisko"].Value.ToString();
                    textMechHaslo.Text = dgvSlownik.CurrentRow.Cells["rezm_haslo"].Value.ToString();
                    textMechAkronim.Text = dgvSlownik.CurrentRow.Cells["rezm_akronim"].Value.ToString();
                    textMechOddzial.Text = dgvSlownik.CurrentRow.Cells["oddział"].Value.ToString();
                    nrMechTowar.Value = Convert.ToDecimal(dgvSlownik.CurrentRow.Cells["Prow.tow."].Value.ToString());
                    nrMechUslugi.Value = Convert.ToDecimal(dgvSlownik.CurrentRow.Cells["Prow.usł."].Value.ToString());
                    textMechTel.Text = dgvSlownik.CurrentRow.Cells["rezm_tel"].Value.ToString();
                    textMechEmail.Text = dgvSlownik.CurrentRow.Cells["rezm_email"].Value.ToString();
                    if (dgvSlownik.CurrentRow.Cells["Zablokowany "].Value.ToString() == "True")
                        chMechBlokada.Checked = true;
                    else
                        chMechBlokada.Checked = false;
                    btMechZapisz.Text = "Popraw";
                }

                if (gbAkord.Visible == true)
                {
                    btAkUsun.Enabled = true;
                    textAkId.Text = dgvSlownik.CurrentRow.Cells["id"].Value.ToString();
                    textAkNazwa.Text = dgvSlownik.CurrentRow.Cells["Nazwa"].Value.ToString();
                    textAkOpis.Text = dgvSlownik.CurrentRow.Cells["Opis"].Value.ToString();
                    // Ilość and Stawka are read through FormattedValue, the text the grid
                    // displays, so any column format applied to them must still parse as a decimal
                    // in the current culture.
                    nrAkIlosc.Value = Convert.ToDecimal(dgvSlownik.CurrentRow.Cells["Ilość"].FormattedValue.ToString());
                    nrAkStawka.Value = Convert.ToDecimal(dgvSlownik.CurrentRow.Cells["Stawka"].FormattedValue.ToString());
                    btAkZapisz.Text = "Popraw";
                }

                if (gbStanowiska.Visible == true)
                {
                    btStanowiskoUsun.Enabled = true;
                    textStanowiskoId.Text = dgvSlownik.CurrentRow.Cells["id"].Value.ToString();
                    textStanowiskoNazwa.Text = dgvSlownik.CurrentRow.Cells["Nazwa"].Value.ToString();
                    textStanowiskoOddzial.Text = dgvSlownik.CurrentRow.Cells["oddział"].Value.ToString();
                    if (dgvSlownik.CurrentRow.Cells["Zablokowany "].Value.ToString() == "True")
                        chStanowisko.Checked = true;
                    else
                        chStanowisko.Checked = false;
                    btStanowiskoZapisz.Text = "Popraw";
                }

                if (gbWzorceWydrukow.Visible == true)
                {
                    // Print template branch; besides filling the fields it enables the delete and
                    // both template edit buttons.
                    textWzorceWydrukowId.Text = dgvSlownik.CurrentRow.Cells["id"].Value.ToString();
                    textWzorceWydrukowNazwa.Text = dgvSlownik.CurrentRow.Cells["Nazwa"].Value.ToString();
                    textWzorceWydrukowNazwaEmail.Text = dgvSlownik.CurrentRow.Cells["rezw_nazwaEmail"].Value.ToString();
                    textWzorceWydrukowNazwaEmailTresc.Text = dgvSlownik.CurrentRow.Cells["rezw_nazwaEmailTresc"].Value.ToString();

                    cbWzorceWydrukowRodzaj.Text = dgvSlownik.CurrentRow.Cells["Rodzaj wydruku"].Value.ToString();

                    if (dgvSlownik.CurrentRow.Cells["Domyślny"].Value.ToString() == "True")
                        chWzorceWydrukow.Checked = true;
                    else
                        chWzorceWydrukow.Checked = false;

                    if (dgvSlownik.CurrentRow.Cells["TwPw1"].Value.ToString() == "True")
                        chWzorceTwPw1.Checked = true;
                    else
                        chWzorceTwPw1.Checked = false;

                    if (dgvSlownik.CurrentRow.Cells["TwPw2"].Value.ToString() == "True")
                        chWzorceTwPw2.Checked = true;
                    else
                        chWzorceTwPw2.Checked = false;

                    btWzorceWydrukowZapisz.Text = "Popraw";
                    btWzorceWydrukowUsun.Enabled = true;
                    btWzorceWydrukowEdytuj.Enabled = true;
                    btWzorceWydrukowEdytujHtml.Enabled = true;

                    // Templates whose name contains "(standard)" keep their name, print kind,
                    // printer choice and margins locked; other templates unlock them, because
                    // Enabled persists from the previous row.
                    if (dgvSlownik.CurrentRow.Cells["Nazwa"].Value.ToString().Contains("(standard)"))
                    {
                        textWzorceWydrukowNazwa.Enabled = false;
                        cbWzorceWydrukowRodzaj.Enabled = false;
                        // The printer combo is reset to the Windows default first and only
                        // replaced below when the template has its own printer set.
                        cbWzorceWydrukowDrukarkaInna.Text = "Domyślna Windows";
                        chWzorceWydrukowDrukarkaInna.Enabled = false;
                        nrWzorceWydrukowMl.Enabled = false;
                        nrWzorceWydrukowMp.Enabled = false;
                        nrWzorceWydrukowMg.Enabled = false;
                        nrWzorceWydrukowMd.Enabled = false;
                    }
                    else
                    {
                        textWzorceWydrukowNazwa.Enabled = true;
                        cbWzorceWydrukowRodzaj.Enabled = true;
                        cbWzorceWydrukowDrukarkaInna.Text = "Domyślna Windows";
                        chWzorceWydrukowDrukarkaInna.Enabled = true;
                        nrWzorceWydrukowMl.Enabled = true;
                        nrWzorceWydrukowMp.Enabled = true;
                        nrWzorceWydrukowMg.Enabled = true;
                        nrWzorceWydrukowMd.Enabled = true;
                    }

                    try
                    {
                        // An empty or unparsable copy count falls back to 0 instead of aborting
                        // the copy.
                        nrWzorceKopii.Value = Convert.ToDecimal(dgvSlownik.CurrentRow.Cells["Kopii"].Value.ToString());
                    }
                    catch
                    {
                        nrWzorceKopii.Value = 0;
                    }

                    if (dgvSlownik.CurrentRow.Cells["rezw_innaDrukarka"].Value.ToString() == "True")
                    {
                        chWzorceWydrukowDrukarkaInna.Checked = true;
                        // An empty printer name is shown as the Windows default, the same text
                        // used when no own printer is set.
                        if (dgvSlownik.CurrentRow.Cells["rezw_innaDrukarkaNazwa"].Value.ToString()=="" || dgvSlownik.CurrentRow.Cells["rezw_innaDrukarkaNazwa"].Value.ToString() == "Domyślna Windows")
                            cbWzorceWydrukowDrukarkaInna.Text = "Domyślna Windows";
                        else
                        cbWzorceWydrukowDrukarkaInna.Text = dgvSlownik.CurrentRow.Cells["rezw_innaDrukarkaNazwa"].Value.ToString();
                    }
                    else
                    {
                        chWzorceWydrukowDrukarkaInna.Checked = false;
                    }

                    try
                    {
                        // The stored margin is multiplied by 0.254 for display in millimetres, so
                        // a stored 100 shows as 25.4; each margin has its own try, so one bad or
                        // out-of-range value resets only that control to 0.
                        nrWzorceWydrukowMl.Value = Convert.ToDecimal(dgvSlownik.CurrentRow.Cells["rezw_marginesL"].FormattedValue.ToString()) * (decimal)0.254; // milimetry
                    }
                    catch
                    {
                        nrWzorceWydrukowMl.Value = 0;
                    }

                    try
                    {
                        nrWzorceWydrukowMp.Value = Convert.ToDecimal(dgvSlownik.CurrentRow.Cells["rezw_marginesP"].FormattedValue.ToString()) * (decimal)0.254; // milimetry
                    }
                    catch
                    {
                        nrWzorceWydrukowMp.Value = 0;
                    }

                    try
                    {
                        nrWzorceWydrukowMg.Value = Convert.ToDecimal(dgvSlownik.CurrentRow.Cells["rezw_marginesG"].FormattedValue.ToString()) * (decimal)0.254; 
                    }
                    catch
                    {
                        nrWzorceWydrukowMg.Value = 0;
                    }

                    try
                    {
                        nrWzorceWydrukowMd.Value = Convert.ToDecimal(dgvSlownik.CurrentRow.Cells["rezw_marginesD"].FormattedValue.ToString()) * (decimal)0.254; 
                    }
                    catch
                    {
                        nrWzorceWydrukowMd.Value = 0;
                    }
                    
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Writes the reservation status form to the database, choosing insert or update from the
        /// save button text; both modes require a name and a main status and report a missing one
        /// in a message box without writing.
        /// </summary>
        private void btStatusRezZapisz_Click(object sender, EventArgs e)
        {
            String d;
            // The blocked checkbox becomes 0 or 1 for the rezs_del bit column.
            if (chStatusRez.Checked == false) d = "0"; else d = "1";

            if (btStatusRezZapisz.Text == "Dodaj")
            {
                if (textStatusRezNazwa.Text.Trim() == "")
                {
                    MessageBox.Show("Podaj nazwę Statusu rezerwacji");
                }
                else if (cbStatusRezGlowny.Text.Trim() == "")
                {
                    MessageBox.Show("Wybierz główny status rezerwacji");
                }
                else
                {
                    SqlConnection cn = new SqlConnection(polacz);
                    cn.Open();
                    try
                    {
                        // The new id is computed in the same statement as one more than the
                        // current maximum, or 1 when the table is empty: with ids 1, 2 and 7
                        // present the new row gets 8.
                        String s = " insert into zenvodor_wyp__sl_rezstatus (rezs_id,rezs_nazwa,rezs_kR,rezs_kG,rezs_kB,rezs_del,rezs_statusglowny,rezs_przeznaczenie,rezs_kolejnosc) values ((select ISNULL(MAX(rezs_id)+1,1) from zenvodor_wyp__sl_rezstatus) ,@nazwa,@kR,@kG,@kB,@del,@glowny,@przeznaczenie,@kolejnosc) ";
                        SqlCommand cmd = new SqlCommand(s, cn);
                        cmd.Parameters.AddWithValue("@nazwa", textStatusRezNazwa.Text.Trim());
                        // Colour is stored as separate red, green and blue components taken from
                        // the swatch background.
                        cmd.Parameters.AddWithValue("@kR", textStatusRezKolor.BackColor.R.ToString());
                        cmd.Parameters.AddWithValue("@kG", textStatusRezKolor.BackColor.G.ToString());
                        cmd.Parameters.AddWithValue("@kB", textStatusRezKolor.BackColor.B.ToString());
                        cmd.Parameters.AddWithValue("@del", Convert.ToInt32(d));
                        cmd.Parameters.AddWithValue("@glowny", cbStatusRezGlowny.Text.Trim());
                        // The new row is tagged with the currently selected purpose, so it appears
                        // in the list that btStatRez_Click loads with the same filter.
                        cmd.Parameters.AddWithValue("@przeznaczenie", global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie);
                        cmd.Parameters.AddWithValue("@kolejnosc", Convert.ToInt32(nrStatusRezKolejnosc.Value));
                        cmd.ExecuteNonQuery();
                        cn.Close();
                        // Reloading through the list handler repeats the permission check and
                        // reselects the row that was current before the reload.
                        btStatRez_Click(null, null);
                    }
                    catch (Exception s) { MessageBox.Show(s.Message); }
                }
            }

            // Update mode, set by the double-click handler once a row has been loaded into the
            // controls.
            if (btStatusRezZapisz.Text == "Popraw")
            {
                if (textStatusRezNazwa.Text.Trim() == "")
                {
                    MessageBox.Show("Podaj nazwę Statusu rezerwacji");
                }
                else if (cbStatusRezGlowny.Text.Trim() == "")
                {
                    MessageBox.Show("Wybierz główny status rezerwacji");
                }
                else
                {
                    SqlConnection cn = new SqlConnection(polacz);
                    cn.Open();
                    try
                    {
                        // The id is both set and matched with the same value, so the key does not
                        // change; the purpose column is not updated, so the record stays in its
                        // list.
                        String s = " update zenvodor_wyp__sl_rezstatus set rezs_id = @id,rezs_nazwa = @nazwa,rezs_kR = @kR,rezs_kG=@kG,rezs_kB=@kB,rezs_del=@del, rezs_statusglowny = @glowny, rezs_kolejnosc =@kolejnosc where rezs_id=@id ";
                        SqlCommand cmd = new SqlCommand(s, cn);
                        cmd.Parameters.AddWithValue("@id", textStatusRezID.Text);
                        cmd.Parameters.AddWithValue("@nazwa", textStatusRezNazwa.Text.Trim());
                        cmd.Parameters.AddWithValue("@kR", textStatusRezKolor.BackColor.R.ToString());
                        cmd.Parameters.AddWithValue("@kG", textStatusRezKolor.BackColor.G.ToString());
                        cmd.Parameters.AddWithValue("@kB", textStatusRezKolor.BackColor.B.ToString());
                        cmd.Parameters.AddWithValue("@del", Convert.ToInt32(d));
                        cmd.Parameters.AddWithValue("@glowny", cbStatusRezGlowny.Text.Trim());
                        cmd.Parameters.AddWithValue("@kolejnosc", Convert.ToInt32(nrStatusRezKolejnosc.Value));
                        cmd.ExecuteNonQuery();
                        cn.Close();
                        btStatRez_Click(null, null);
                    }
                    catch (Exception s) { MessageBox.Show(s.Message); }
                }
            }
        }

        private void btZlecTypKolor_Click(object sender, EventArgs e)
        {
            // The dialog starts at the current swatch colour; cancelling leaves the swatch
            // unchanged, and Refresh repaints it at once after a choice.
            colorDialog1.Color = textZlecTypKolor.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                textZlecTypKolor.BackColor = colorDialog1.Color;
                textZlecTypKolor.Refresh();
            }
        }

        private void btStatusRezKolor_Click(object sender, EventArgs e)
        {
            // Same colour picking as for the order-type swatch, applied to the reservation status
            // colour.
            colorDialog1.Color = textStatusRezKolor.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                textStatusRezKolor.BackColor = colorDialog1.Color;
                textStatusRezKolor.Refresh();
            }
        }

        private void btZlecTypUsun_Click(object sender, EventArgs e)
        {

            // Confirms before deleting; any answer other than Yes does nothing.
            DialogResult odp = MessageBox.Show("Usuń", "Usuń", MessageBoxButtons.YesNo);
            if (odp == DialogResult.Yes)
            {
                // Deletion needs a loaded record, which the "Popraw" text on the save button
                // indicates; in add mode a confirmed click has no effect.
                if (btZlecTypZapisz.Text == "Popraw")
                {
                    SqlConnection cn4 = new SqlConnection(polacz);
                    cn4.Open();

                    try
                    {
                        // Looks for orders that use this type; any such row blocks the delete and
                        // returns before the delete statement runs.
                        String s4 = "select zl_rodzaj from zenvodor_wyp_SerZlecenia r where zl_rodzaj=@id ";
                        SqlDataAdapter adapter = new SqlDataAdapter(s4, cn4);
                        adapter.SelectCommand.Parameters.AddWithValue("@id", textZlecTypID.Text);
                        DataTable DtS4 = new DataTable();
                        adapter.Fill(DtS4);
                        if (DtS4.Rows.Count > 0)
                        {
                            MessageBox.Show("Typ używany w: zleceniach nie może być usunięty");
                            return;
                        }

                        // Deletes by id only after the usage check found no orders, then reloads
                        // the type list.
                        String s = "delete from  zenvodor_wyp__sl_zlecRodzaj where zlecr_id=@id ";
                        SqlCommand cmd = new SqlCommand(s, cn4);
                        cmd.Parameters.AddWithValue("@id", textZlecTypID.Text);
                        cmd.ExecuteNonQuery();
                        cn4.Close();
                        btZlecTyp_Click(null, null);
                    }
                    catch (Exception s) { MessageBox.Show(s.Message); }
                }
            }
        }

       

        private void btStatusRezUsun_Click(object sender, EventArgs e)
        {

            DialogResult odp = MessageBox.Show("Usuń", "Usuń", MessageBoxButtons.YesNo);
            if (odp == DialogResult.Yes)
            {
                // Only a loaded reservation status can be deleted, and the name field must not be
                // empty even though the delete matches on the id alone.
                if (btStatusRezZapisz.Text == "Popraw")
                {
                    if (textStatusRezNazwa.Text.Trim() == "")
                    {
                        MessageBox.Show("Podaj nazwę Statusu rezerwacji");
                    }
                    else
                    {
                        SqlConnection cn4 = new SqlConnection(polacz);
                        cn4.Open();
                        try
                        {

                            // No usage lookup runs before this delete; any database error, such as
                            // a constraint violation, is caught and its message shown.
                            String s = "delete from  zenvodor_wyp__sl_rezstatus where rezs_id=@id ";
                            SqlCommand cmd = new SqlCommand(s, cn4);
                            cmd.Parameters.AddWithValue("@id", textStatusRezID.Text);
                            cmd.ExecuteNonQuery();
                            cn4.Close();
                            btStatRez_Click(null, null);
                        }
                        catch (Exception s) { MessageBox.Show(s.Message); }
                    }
                }



            }
        }

        private void btRodzWypKolor_Click(object sender, EventArgs e)
        {
            // Same colour picking as the other swatches, applied to the rental kind colour.
            colorDialog1.Color = textRodzWypKolor.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                textRodzWypKolor.BackColor = colorDialog1.Color;
                textRodzWypKolor.Refresh();
            }
        }

        private void btRodzWypUsun_Click(object sender, EventArgs e)
        {

            DialogResult odp = MessageBox.Show("Usuń", "Usuń", MessageBoxButtons.YesNo);
            if (odp == DialogResult.Yes)
            {
                // As with statuses, a rental kind is deleted only in "Popraw" mode and only when
                // its name field is filled.
                if (btRodzWypZapisz.Text == "Popraw")
                {
                    if (textRodzWypNazwa.Text.Trim() == "")
                    {
                        MessageBox.Show("Podaj nazwę Rodzaju wypożyczenia");
                    }
                    else
                    {
                        SqlConnection cn4 = new SqlConnection(polacz);
                        cn4.Open();
                        try
                        {

                            // Deletes the rental kind by id and reloads its list through
                            // btRodzWyp_Click, which reselects the current row if it still exists.
                            String s = "delete from  zenvodor_wyp__sl_rezrodzaj where rezr_id=@id ";
                            SqlCommand cmd = new SqlCommand(s, cn4);
                            cmd.Parameters.AddWithValue("@id", textRodzWypID.Text);
                            cmd.ExecuteNonQuery();
                            cn4.Close();
                            btRodzWyp_Click(null, null);
                        }
                        catch (Exception s) { MessageBox.Show(s.Message); }
                    }
                }
            }
        }




    }
}
