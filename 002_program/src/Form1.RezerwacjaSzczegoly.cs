/*
 * Opens the new-reservation dialog prefilled from the user's selection, reads the id of the
 * selected reservation, and fills the details panel from the database. Each method branches on the
 * same three view modes: the list grid (the tabelaRezerwacjeTypLista setting contains "Lista"),
 * the calendar (calendarView1 visible), or otherwise the dgvZlecenia time table.
 * szczegolyRezerwacja gets its id from wybraneID, picks a SQL query by the sqlProgram setting, and
 * then refreshes grids that depend on the active tab. The ribbon handlers check a permission code
 * before opening their modal dialogs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Net.Sockets;
using System.Security.Cryptography;
using DevComponents.DotNetBar;
using System.Globalization;
using DevComponents.DotNetBar.Controls;
using Pechkin;
using System.IO.Ports;


namespace Program
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Gives the connection text boxes and the Windows-login checkbox of this form to the
        /// server search dialog, so that dialog works on these same controls. The dialog is modal,
        /// so this handler waits until it closes.
        /// </summary>
        private void liWyszukajSerwer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var fServer = new wyszukiwarkaSerwer()
            {
                boxserwer = textserver,
                boxlogin = textuser,
                boxhaslo = textpass,
                boxbaza = textbaza,
                logowanie = chkwindows
            };

            fServer.ShowDialog();
        }



        /// <summary>
        /// Returns the id of the calendar's selected owner. It takes the text after the last '[' in
        /// the owner's display text and strips the brackets. For example, "abc [12]" splits into
        /// "abc " and "12]" and gives "12". If there is no selected owner, the exception gives
        /// "-99". The argument is not read; the result comes only from the return value.
        /// </summary>
        string idSanowiskoKalendarz(string idStanowiskaKal) //id sanowiska kalendarz
        {
            // "-99" is the value for no selection, and callers compare it or parse it as negative.
            string idSanowiskoKalendarz = "-99";
            try
            {
                string SelectedOwner = calendarView1.SelectedOwner.ToString();
                string[] ownID = SelectedOwner.Split(new Char[] { '[' });
                // Overwrites the result on each pass, so only the last segment counts. An owner
                // text with no '[' is returned whole and will not parse as a number.
                foreach (string ownsID in ownID) { idSanowiskoKalendarz = ownsID.Replace("[", "").Replace("]", ""); }
            }
            catch
            {
                idSanowiskoKalendarz = "-99";
            }

            return idStanowiskaKal = idSanowiskoKalendarz;
        }
        /// <summary>
        /// Opens the new-reservation dialog. It first checks that the current view has a usable
        /// selection, then prefills the start, end and pickup date and hour from that selection,
        /// and reloads the reservation table only if the dialog returns OK.
        /// </summary>
        private void cmdNew1_Click(object sender, EventArgs e)
        {
            // The timer is started before any validation, so it runs even when one of the early
            // returns below cancels the action.
            timer1.Start();

            //WYBÓR SAMOCHODU W LIŚCIE

            string idpojazdu = "-99";

            // In the list modes the item id comes from the grid row or from a picker dialog.
            // Otherwise the calendar selection or the table cell decides it.
            if (Properties.Settings.Default.tabelaRezerwacjeTypLista.Contains("Lista"))
            {
                // For the device and vehicle lists the current row already is the item. A negative
                // poj_id exits silently, while a missing row or cell throws and shows the message.
                if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista urządzeń" || Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista pojazdów")
                {
                    try
                    {
                        if (Convert.ToInt64(dgvZleceniaLista.CurrentRow.Cells["poj_id"].Value.ToString()) < 0)
                        {

                            return;
                        }
                        idpojazdu = dgvZleceniaLista.CurrentRow.Cells["poj_id"].Value.ToString();
                    }
                    catch
                    {
                        // The message adapts to the configured item type by replacing "Samochody"
                        // or "Urządzenia" from programWybranyPrzeznaczenie. The same text is
                        // repeated in the other catch blocks.
                        MessageBox.Show("Nie wybrano " + Properties.Settings.Default.programWybranyPrzeznaczenie.Replace("Samochody", "pojazdu").Replace("Urządzenia", "urządzenia") + " do rezerwacji. Dodaj kartotekę " + Properties.Settings.Default.programWybranyPrzeznaczenie.Replace("Samochody", "pojazdu").Replace("Urządzenia", "urządzenia") + ".");
                        return;
                    }
                }


                // The reservation list has no item per row, so the user picks one in the pojazdy
                // dialog opened in selection mode.
                if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista rezerwacji")
                {
                    //wybor pojazdu
                    pojazdy pojazdy = new pojazdy();
                    pojazdy.Text = "Wybierz " + Properties.Settings.Default.programWybranyPrzeznaczenie.Replace("Samochody", "pojazd").Replace("Urządzenia", "urządzenie") + " do rezerwacji.";
                    pojazdy.Size = Properties.Settings.Default.OknoPojazdy;
                    pojazdy.wybraneDoRezerwacji = "0";
                    pojazdy.ShowDialog();
                    // Only an OK result copies the chosen poj_id. Cancelling leaves "-99", which
                    // the check below turns into an error and an exit.
                    if (pojazdy.DialogResult == DialogResult.OK)
                    {
                        idpojazdu = pojazdy.dgvPojazdy.CurrentRow.Cells["poj_id"].Value.ToString();
                    }


                    if (idpojazdu == "-99")
                    {
                        MessageBox.Show("Brak wyboru " + Properties.Settings.Default.programWybranyPrzeznaczenie.Replace("Samochody", "pojazdu").Replace("Urządzenia", "urządzenia") + ".\r\n Muszę opuścić rezerwację.", "Brak wyboru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            else
            {
                if (calendarView1.Visible)
                {
                    try
                    {
                        // Converting a non-numeric owner id throws into the outer catch. A
                        // negative one, such as the "-99" for no owner, returns without a message.
                        if (Convert.ToInt32(idSanowiskoKalendarz("")) < 0)
                        {

                            return;
                        }
                        // Reading Value on an empty nullable selection throws, so this detects a
                        // missing time range and asks the user to mark one.
                        try
                        {
                            calendarView1.DateSelectionStart.Value.ToString();
                            calendarView1.DateSelectionEnd.Value.ToString();
                        }
                        catch
                        {
                            MessageBox.Show("Jeżeli dodajesz rezerwację - zaznacz okres wynajmu.\r\nJeżeli poprawiasz - zaznacz rezerwację.", "Brak zaznaczenia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Nie wybrano " + Properties.Settings.Default.programWybranyPrzeznaczenie.Replace("Samochody", "pojazdu").Replace("Urządzenia", "urządzenia") + " do rezerwacji. Dodaj kartotekę " + Properties.Settings.Default.programWybranyPrzeznaczenie.Replace("Samochody", "pojazdu").Replace("Urządzenia", "urządzenia") + ".");
                        return;
                    }
                }
                else
                {
                    try
                    {
                        // Only checks that a row is current. A null CurrentRow throws and shows
                        // the message. Whether the cell is free is checked later.
                        if (dgvZlecenia.CurrentRow.Index < 0)
                        {

                            return;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Nie wybrano " + Properties.Settings.Default.programWybranyPrzeznaczenie.Replace("Samochody", "pojazdu").Replace("Urządzenia", "urządzenia") + " do rezerwacji. Dodaj kartotekę " + Properties.Settings.Default.programWybranyPrzeznaczenie.Replace("Samochody", "pojazdu").Replace("Urządzenia", "urządzenia") + ".");
                        return;
                    }
                }
            }



            //OTWARCIE REZERWACJA

            Rezerwacja rezerwacja = new Rezerwacja();
            // The dialog size is restored from settings, as it is for the other windows opened
            // here.
            rezerwacja.Size = Properties.Settings.Default.OknoRezerwacje;

            //ustawienie okna rezerwacja, wprowadzanie daty
            if (Properties.Settings.Default.tabelaRezerwacjeTypLista.Contains("Lista"))
            {
                try
                {
                    // In list modes the start date is the main form's date picker, and the end
                    // defaults to one day later.
                    rezerwacja.dtRezOd.Value = dtRezOd.Value;
                    try
                    {
                        rezerwacja.rez_pojID = idpojazdu;
                    }
                    catch
                    {
                        rezerwacja.rez_pojID = "0";
                    }
                    try
                    {
                        // The device and vehicle lists take the hour from the main form's
                        // dtWypGodzOd for both the start and the end.
                        if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista urządzeń" || Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista pojazdów")
                        {
                            rezerwacja.dtKalOdG.Text = dtWypGodzOd.Text;
                            rezerwacja.dtKalDoG.Text = dtWypGodzOd.Text;
                        }
                        else if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista rezerwacji")
                        {
                            // Builds a two-digit "HH.00" from the opening hour by padding and
                            // keeping the last five characters. For hour 8, "08.00" stays "08.00".
                            // For hour 14, "014.00" becomes "14.00".
                            string godzinaOd = "0" + Properties.Settings.Default.oknoWypozyczalniaCzynneOd.ToString() + ".00";
                            rezerwacja.dtKalOdG.Text = godzinaOd.Substring(godzinaOd.Length - 5);
                            rezerwacja.dtKalDoG.Text = godzinaOd.Substring(godzinaOd.Length - 5);
                        }


                        // The default reservation is one day long, and the pickup date and hour
                        // start equal to the end date and hour.
                        rezerwacja.dtRezDo.Value = rezerwacja.dtRezOd.Value.AddDays(1);
                        rezerwacja.dtRezOdbior.Value = rezerwacja.dtRezDo.Value;
                        rezerwacja.dtKalDoGOdbior.Text = rezerwacja.dtKalDoG.Text;
                    }
                    catch
                    {
                        // If anything above fails, the dialog falls back to 08.00 and the same
                        // one-day span, so it still opens with consistent values.
                        rezerwacja.dtKalOdG.Text = "08.00";
                        rezerwacja.dtKalDoG.Text = "08.00";
                        rezerwacja.dtRezDo.Value = rezerwacja.dtRezOd.Value.AddDays(1);
                        rezerwacja.dtRezOdbior.Value = rezerwacja.dtRezDo.Value;
                        rezerwacja.dtKalDoGOdbior.Text = rezerwacja.dtKalDoG.Text;
                    }
                }
                catch
                {
                    MessageBox.Show("Nie wybrano " + Properties.Settings.Default.programWybranyPrzeznaczenie.Replace("Samochody", "pojazdu").Replace("Urządzenia", "urządzenia") + " do rezerwacji. Dodaj kartotekę " + Properties.Settings.Default.programWybranyPrzeznaczenie.Replace("Samochody", "pojazdu").Replace("Urządzenia", "urządzenia") + ".");
                    return;
                }
            }
            else
            {
                // Calendar mode: the owner column gives the item, and the selected time range
                // gives the dates.
                if (calendarView1.Visible)
                {
                    try
                    {
                        // An owner id that is not numeric passes through as text here. Only the
                        // check above requires it to be a number.
                        rezerwacja.rez_pojID = idSanowiskoKalendarz("");
                    }
                    catch
                    {
                        rezerwacja.rez_pojID = "-99";
                    }


                    try
                    {
                        rezerwacja.dtRezOd.Value = (DateTime)calendarView1.DateSelectionStart.Value;
                        // A selection of exactly one hour is treated as a single click. It becomes
                        // a one-day reservation with the same hour at both ends. For example,
                        // 10:00 to 11:00 gives 10.00 to 10.00 on the next day.
                        if ((DateTime)calendarView1.DateSelectionStart.Value.AddHours(1) == (DateTime)calendarView1.DateSelectionEnd.Value)
                        {
                            rezerwacja.dtKalOdG.Text = calendarView1.DateSelectionStart.Value.ToString("HH") + ".00";
                            rezerwacja.dtKalDoG.Text = calendarView1.DateSelectionStart.Value.ToString("HH") + ".00";
                            rezerwacja.dtRezDo.Value = rezerwacja.dtRezOd.Value.AddDays(1);
                        }
                        else
                        {
                            // A longer drag uses its own start and end, keeping only the whole
                            // hour of each. Minutes are dropped because of the "HH" plus ".00"
                            // format.
                            rezerwacja.dtKalOdG.Text = calendarView1.DateSelectionStart.Value.ToString("HH") + ".00";
                            rezerwacja.dtKalDoG.Text = calendarView1.DateSelectionEnd.Value.ToString("HH") + ".00";
                            rezerwacja.dtRezDo.Value = calendarView1.DateSelectionEnd.Value;
                        }

                        rezerwacja.dtRezOdbior.Value = rezerwacja.dtRezDo.Value;
                        rezerwacja.dtKalDoGOdbior.Text = rezerwacja.dtKalDoG.Text;
                    }
                    catch
                    {

                        rezerwacja.dtKalOdG.Text = "08.00";
                        rezerwacja.dtKalDoG.Text = "08.00";
                        rezerwacja.dtRezDo.Value = rezerwacja.dtRezOd.Value.AddDays(1);
                        rezerwacja.dtRezOdbior.Value = rezerwacja.dtRezDo.Value;
                        rezerwacja.dtKalDoGOdbior.Text = rezerwacja.dtKalDoG.Text;

                    }
                }
                else
                {
                    //sprawdzam czy zaznaczony wolny termin do rezerwacji
                    try
                    {
                        // A non-empty cell holds an existing reservation, so the slot is refused.
                        // A null cell value throws, is swallowed, and counts as free.
                        if (dgvZlecenia.CurrentCell.Value.ToString() != "")
                        {
                            MessageBox.Show("Termin zajęty\r\nProsze zaznaczyć wolny termin");
                            return;
                        }
                    }
                    catch { }

                    // The column header carries the date. With '-', '.' and spaces removed, its
                    // first eight characters must be digits in yyyyMMdd form, or ParseExact
                    // throws, and nothing here catches that.
                    rezerwacja.dtRezOd.Value = DateTime.ParseExact(dgvZlecenia.Columns[dgvZlecenia.CurrentCell.ColumnIndex].HeaderText.ToString().Replace("-", "").Replace(".", "").Replace(" ", "").Remove(8), "yyyyMMdd", CultureInfo.InvariantCulture);

                    try
                    {
                        // In table mode the item id comes from the row's "pojazdy" cell. If it
                        // cannot be read, "0" is used.
                        rezerwacja.rez_pojID = dgvZlecenia.CurrentRow.Cells["pojazdy"].Value.ToString();
                    }

                    catch
                    {
                        rezerwacja.rez_pojID = "0";
                    }

                    try
                    {

                        // Removes '-' and spaces but keeps '.', drops the eight date characters,
                        // keeps the next five (the "HH.mm" hour), and removes the four characters
                        // after them. A header too short for this throws into the 08.00 fallback.
                        rezerwacja.dtKalOdG.Text = dgvZlecenia.Columns[dgvZlecenia.CurrentCell.ColumnIndex].HeaderText.ToString().Replace("-", "").Replace(" ", "").Remove(0, 8).Remove(5, 4);
                        rezerwacja.dtKalDoG.Text = dgvZlecenia.Columns[dgvZlecenia.CurrentCell.ColumnIndex].HeaderText.ToString().Replace("-", "").Replace(" ", "").Remove(0, 8).Remove(5, 4);
                        rezerwacja.dtRezDo.Value = rezerwacja.dtRezOd.Value.AddDays(1);
                        rezerwacja.dtRezOdbior.Value = rezerwacja.dtRezDo.Value;
                        rezerwacja.dtKalDoGOdbior.Text = rezerwacja.dtKalDoG.Text;

                    }
                    catch
                    {

                        rezerwacja.dtKalOdG.Text = "08.00";
                        rezerwacja.dtKalDoG.Text = "08.00";
                        rezerwacja.dtRezDo.Value = rezerwacja.dtRezOd.Value.AddDays(1);
                        rezerwacja.dtRezOdbior.Value = rezerwacja.dtRezDo.Value;
                        rezerwacja.dtKalDoGOdbior.Text = rezerwacja.dtKalDoG.Text;

                    }
                }
            }
            //otwórz okno rezerwacja

            rezerwacja.ShowDialog();



            //jeżeli zapisał rezerwację, odswież 
            if (rezerwacja.DialogResult == DialogResult.OK)
            {
                // Reloads the reservation view only after a save. A cancelled dialog leaves the
                // screen unchanged.
                tabela_rezerwacje(false);
            }
        }


        private void ribbonButton12_Click(object sender, EventArgs e)
        {
            // Each ribbon action checks its own permission code through uprawnieniaOdczt and stops
            // with an information message if the check fails.
            if (!uprawnieniaOdczt("91200006")) { MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); return; };
            // Opens the contractor window in the "klient" mode.
            var fFormKontrahenci = new kontrahenci()
            {
                tryb = "klient"
            };

            fFormKontrahenci.ShowDialog();
        }

        private void ribbonButton13_Click(object sender, EventArgs e)
        {



            if (!uprawnieniaOdczt("91200007")) { MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); return; };


            // Opens the goods window in the "towary" mode, sized from the saved setting.
            var fFormTowary = new Towary()
            {
                Size = Properties.Settings.Default.OknoTowary,
                tryb = "towary"

            };
            fFormTowary.ShowDialog();
        }

        private void ribbonButton14_Click(object sender, EventArgs e)
        {

            // The settings window has its own permission code, checked in the same way.
            if (!uprawnieniaOdczt("10000100")) { MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); return; };


            var fFormUstawienia = new Ustawienia()
            {
                Size = Properties.Settings.Default.OknoUstawienia
            };

            fFormUstawienia.ShowDialog();
        }

        private void dgvZlecenia_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a table cell runs the same handler as ribbonButton8 with a null
            // sender and null args, so that handler must work without them.
            ribbonButton8_Click(null, null);
        }

        private void dgvZlecenia_Scroll(object sender, ScrollEventArgs e)
        {

        }

        /// <summary>
        /// Returns the selected reservation id as a string, or "0" when nothing valid is selected.
        /// The argument is overwritten at once, so callers pass "0" only as a placeholder. It reads
        /// the UI on each call, so szczegolyRezerwacja calls it again for each use.
        /// </summary>
        private string wybraneID(string id)
        {

            id = "0";




            if (calendarView1.Visible)
            {
                try
                {
                    // First() throws when no appointment is selected, and the catch turns that
                    // into "0".
                    var appointmentView = calendarView1.SelectedAppointments.First();
                    if (appointmentView != null)
                    {
                        var appointment = appointmentView.Appointment;
                        id = appointment.Id.ToString();
                    }
                    else
                    {
                        id = "0";
                    }

                }
                catch
                {
                    id = "0";
                }
            }
            else
            {


                try
                {
                    string IdRezerwacji = "";
                    // List mode reads the rez_id column. Table mode reads the current cell's text,
                    // which starts with the id.
                    if (Properties.Settings.Default.tabelaRezerwacjeTypLista.Contains("Lista"))
                    {
                        IdRezerwacji = dgvZleceniaLista.CurrentRow.Cells["rez_id"].Value.ToString();
                    }
                    else
                    {
                        IdRezerwacji = dgvZlecenia.CurrentCell.Value.ToString();
                    }
                    // Only the first space-separated token is used, because of the break below.
                    // For example, "(125) abc" gives "(125)", which becomes "125" once the
                    // parentheses are removed.
                    string[] rezID = IdRezerwacji.Split(new Char[] { ' ' });
                    foreach (string rezervID in rezID)

                    {
                        // Parsing to int acts as a check. Non-numeric text throws and gives "0",
                        // as does an empty cell, whose empty token fails to parse.
                        id = rezervID.Replace("(", "").Replace(")", "");

                        //sprawdzian czy liczba
                        var helpVal2 = Convert.ToInt32(id);
                        // Zero or negative ids are normalised to "0", the value callers test for
                        // "no reservation".
                        if (helpVal2 < 1) { id = "0"; }
                        break;
                    }
                }
                catch
                {
                    id = "0";
                }

            }

            return string.Format("{0}", id);
        }


        /// <summary>
        /// Fills the reservation details panel for the id from wybraneID, or clears it when that id
        /// is "0". It then reloads the future or finished list for tabs 2 and 3 and the item grid.
        /// Any exception is swallowed by the outer catch, which can leave the panel partly filled.
        /// </summary>
        private void szczegolyRezerwacja()
        {

            // Default reference point for the tab lists: the main date picker's day at 00:00 as 12
            // digits in yyyyMMddHHmm form. A loaded reservation replaces it with its rez_start.
            string dataTabStart = dtRezOd.Value.ToString("yyyyMMdd") + "0000";

            try
            {

                // With no reservation selected, the else branch blanks the fields instead of
                // querying.
                if (wybraneID("0") != "0") //brak dodawania jak nie wybrano!
                {
                    SqlConnection polaczenie = new SqlConnection(polacz);
                    polaczenie.Open();

                    if (tabZlecenia.SelectedIndex !=999)
                    {
                        // rez_start, rez_stop and rez_stopOdbior are stored as 12-digit
                        // yyyyMMddHHmm numbers. The substrings rebuild "yyyyMMdd HH:mm", which
                        // convert style 102 turns into datetime. "dni" is the whole-day DATEDIFF
                        // between start and stop. This variant joins the contractor with its
                        // address record and builds the Miasto and Ulica columns, adding "/lokal"
                        // only when a flat number exists.
                        string sql1 = "select\r\n" +
                        "convert(datetime, substring(convert(varchar(12),rez_start),1,4) + substring(convert(varchar(12),rez_start),5,2) + substring(convert(varchar(12),rez_start),7,2)+' '+substring(convert(varchar(12),rez_start),9,2)+':'+ substring(convert(varchar(12),rez_start),11,2),102) [start]\r\n" +
                        ",convert(datetime, substring(convert(varchar(12),rez_stop),1,4) + substring(convert(varchar(12),rez_stop),5,2) + substring(convert(varchar(12),rez_stop),7,2)+' '+substring(convert(varchar(12),rez_stop),9,2)+':'+ substring(convert(varchar(12),rez_stop),11,2),102) [stop]\r\n" +
                        ",convert(datetime, substring(convert(varchar(12),rez_stopOdbior),1,4) + substring(convert(varchar(12),rez_stopOdbior),5,2) + substring(convert(varchar(12),rez_stopOdbior),7,2)+' '+substring(convert(varchar(12),rez_stopOdbior),9,2)+':'+ substring(convert(varchar(12),rez_stopOdbior),11,2),102) [odbior]\r\n" +
                        ",DATEDIFF(DAY,\r\n" +
                        "convert(datetime, substring(convert(varchar(12),rez_start),1,4) + substring(convert(varchar(12),rez_start),5,2) + substring(convert(varchar(12),rez_start),7,2)+' '+substring(convert(varchar(12),rez_start),9,2)+':'+ substring(convert(varchar(12),rez_start),11,2),102)\r\n" +
                        ",convert(datetime, substring(convert(varchar(12),rez_stop),1,4) + substring(convert(varchar(12),rez_stop),5,2) + substring(convert(varchar(12),rez_stop),7,2)+' '+substring(convert(varchar(12),rez_stop),9,2)+':'+ substring(convert(varchar(12),rez_stop),11,2),102) \r\n" +
                        ") dni\r\n" +
                        ", *,rezs_nazwa, adr_kod+' '+adr_Miejscowosc Miasto,adr_Ulica +' '+ adr_NrDomu + case when adr_NrLokalu <>'' then '/'+adr_NrLokalu else '' end Ulica " +
                        "from zenvodor_wyp__rezerwacje left join zenvodor_wyp_umowy on rez_id=umo_idRez left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id  left join kh__Kontrahent on kh_Id=rez_platnikid inner join adr__Ewid on adr_IdObiektu=kh_id and kh_zablokowany<>1 and adr_TypAdresu=1 and kh_symbol not like '********************' " +
                        " left join zenvodor_wyp__sl_rezstatus on rezs_id =rez_status where rez_id=@rezId";
                        // The sqlProgram setting chooses the query. This variant takes the payer
                        // from the Podmioty tables, aliases its columns to the names read below,
                        // and keeps only main addresses or rows without an address type.
                        if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                        {
                            sql1 = "select\r\n" +
                            "convert(datetime, substring(convert(varchar(12),rez_start),1,4) + substring(convert(varchar(12),rez_start),5,2) + substring(convert(varchar(12),rez_start),7,2)+' '+substring(convert(varchar(12),rez_start),9,2)+':'+ substring(convert(varchar(12),rez_start),11,2),102) [start]\r\n" +
                            ",convert(datetime, substring(convert(varchar(12),rez_stop),1,4) + substring(convert(varchar(12),rez_stop),5,2) + substring(convert(varchar(12),rez_stop),7,2)+' '+substring(convert(varchar(12),rez_stop),9,2)+':'+ substring(convert(varchar(12),rez_stop),11,2),102) [stop]\r\n" +
                            ",convert(datetime, substring(convert(varchar(12),rez_stopOdbior),1,4) + substring(convert(varchar(12),rez_stopOdbior),5,2) + substring(convert(varchar(12),rez_stopOdbior),7,2)+' '+substring(convert(varchar(12),rez_stopOdbior),9,2)+':'+ substring(convert(varchar(12),rez_stopOdbior),11,2),102) [odbior]\r\n" +
                            ",DATEDIFF(DAY,\r\n" +
                            "convert(datetime, substring(convert(varchar(12),rez_start),1,4) + substring(convert(varchar(12),rez_start),5,2) + substring(convert(varchar(12),rez_start),7,2)+' '+substring(convert(varchar(12),rez_start),9,2)+':'+ substring(convert(varchar(12),rez_start),11,2),102)\r\n" +
                            ",convert(datetime, substring(convert(varchar(12),rez_stop),1,4) + substring(convert(varchar(12),rez_stop),5,2) + substring(convert(varchar(12),rez_stop),7,2)+' '+substring(convert(varchar(12),rez_stop),9,2)+':'+ substring(convert(varchar(12),rez_stop),11,2),102) \r\n" +
                            ") dni\r\n" +

                            ",*,rezs_nazwa, podm.id kh_id,podm.NazwaSkrocona adr_nazwa,podm.NIP adr_nip, podm.Sygnatura_PelnaSygnatura kh_symbol, KodPocztowy+' '+Miejscowosc Miasto,Ulica +' '+ NrDomu + case when NrLokalu <>'' then '/'+NrLokalu else '' end Ulica " +

                            "from zenvodor_wyp__rezerwacje left join zenvodor_wyp_umowy on rez_id=umo_idRez left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id inner join [ModelDanychContainer].[Podmioty] podm on rez_platnikid=podm.id left join [ModelDanychContainer].[Firmy] firmy on firmy.Firma_Podmiot_Id=podm.Id left join ModelDanychContainer.Osoby osoby on osoby.Podmiot_Id=podm.Id  " +
                            " left join [ModelDanychContainer].[Adresy_AdresPodmiotu] lacz on podm.Id=lacz.Podmiot_Id " +
                            " left join [ModelDanychContainer].[Adresy] adr on adr.Id=lacz.Id " +
                            " left join [ModelDanychContainer].[AdresySzczegoly] szczegoly on adr.Id=szczegoly.Adres_Id " +
                            " left join [ModelDanychContainer].[TypyAdresow] typadresu on adr.TypAdresu_Id=typadresu.Id " +
                            " left join [ModelDanychContainer].[PodmiotGrupa] grlacz on grlacz.Podmioty_Id=podm.Id " +
                            " left join  [ModelDanychContainer].[Grupy] gr on gr.Id=grlacz.Grupy_Id  " +
                            " left join [ModelDanychContainer].[Kontakty] email on email.Podstawowy=1 and email.Rodzaj_Id=3 and email.Podmiot_Id=podm.id " +
                            "" +
                            " left join zenvodor_wyp__sl_rezstatus on rezs_id =rez_status where (typadresu.Nazwa='główny' or typadresu.Nazwa is null) and rez_id=@rezId";

                        }
                        // This variant reads the payer from the program's own kontrahenci table,
                        // again aliasing the columns to adr_nazwa, adr_nip, Miasto and Ulica.
                        if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                        {
                            sql1 = "select\r\n" +
                            "convert(datetime, substring(convert(varchar(12),rez_start),1,4) + substring(convert(varchar(12),rez_start),5,2) + substring(convert(varchar(12),rez_start),7,2)+' '+substring(convert(varchar(12),rez_start),9,2)+':'+ substring(convert(varchar(12),rez_start),11,2),102) [start]\r\n" +
                            ",convert(datetime, substring(convert(varchar(12),rez_stop),1,4) + substring(convert(varchar(12),rez_stop),5,2) + substring(convert(varchar(12),rez_stop),7,2)+' '+substring(convert(varchar(12),rez_stop),9,2)+':'+ substring(convert(varchar(12),rez_stop),11,2),102) [stop]\r\n" +
                            ",convert(datetime, substring(convert(varchar(12),rez_stopOdbior),1,4) + substring(convert(varchar(12),rez_stopOdbior),5,2) + substring(convert(varchar(12),rez_stopOdbior),7,2)+' '+substring(convert(varchar(12),rez_stopOdbior),9,2)+':'+ substring(convert(varchar(12),rez_stopOdbior),11,2),102) [odbior]\r\n" +
                            ",DATEDIFF(DAY,\r\n" +
                            "convert(datetime, substring(convert(varchar(12),rez_start),1,4) + substring(convert(varchar(12),rez_start),5,2) + substring(convert(varchar(12),rez_start),7,2)+' '+substring(convert(varchar(12),rez_start),9,2)+':'+ substring(convert(varchar(12),rez_start),11,2),102)\r\n" +
                            ",convert(datetime, substring(convert(varchar(12),rez_stop),1,4) + substring(convert(varchar(12),rez_stop),5,2) + substring(convert(varchar(12),rez_stop),7,2)+' '+substring(convert(varchar(12),rez_stop),9,2)+':'+ substring(convert(varchar(12),rez_stop),11,2),102) \r\n" +
                            ") dni\r\n" +

                            ",*,rezs_nazwa, kh_nazwa adr_nazwa,kh_nip adr_nip ,kh_kod+' '+kh_miasto Miasto,kh_Ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end Ulica " +
                            "from zenvodor_wyp__rezerwacje left join zenvodor_wyp_umowy on rez_id=umo_idRez left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id  left join zenvodor_wyp__kontrahenci on kh_Id=rez_platnikid " +
                            " left join zenvodor_wyp__sl_rezstatus on rezs_id =rez_status where rez_id=@rezId";
                        }

                        // This setting replaces the whole query with a single NIP lookup by
                        // company, parameterised by @firma.
                        if(AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
                        {
                            sql1 = "SELECT [NIP]  FROM FIRMA where [ID_FIRMY]=@firma";
                        }

                        // Both parameters are always added. Each query uses only the ones it
                        // names, and @firma falls back to an empty string when the WfMagFirma
                        // setting is null.
                        SqlDataAdapter dr01 = new SqlDataAdapter(sql1, polaczenie);
                        dr01.SelectCommand.Parameters.AddWithValue("@rezId", wybraneID("0"));
                        dr01.SelectCommand.Parameters.AddWithValue("@firma", AppSettingManager.GetApplicationSettingActual("WfMagFirma") ?? "");

                        DataTable dbWczytaj = new DataTable();
                        // The connection is closed before Fill. SqlDataAdapter.Fill opens a closed
                        // connection itself and closes it again afterwards.
                        polaczenie.Close();

                        dr01.Fill(dbWczytaj);

                        // No matching row leaves the panel as it was. Every column read below must
                        // exist in the chosen query, or the first missing one throws into the
                        // outer catch.
                        if (dbWczytaj.Rows.Count > 0)
                        {
                            wypSzczWypRezSymbol.Text = dbWczytaj.Rows[0]["rez_nrroz"].ToString();
                            wypSzczKhNazwa.Text = dbWczytaj.Rows[0]["adr_nazwa"].ToString();
                            wypSzczKhNazwa.Text += "\r\n" + dbWczytaj.Rows[0]["ulica"].ToString();
                            wypSzczKhNazwa.Text += "\r\n" + dbWczytaj.Rows[0]["miasto"].ToString();
                            wypSzczKhNip.Text = dbWczytaj.Rows[0]["adr_nip"].ToString();
                            wypSzczKhSymbol.Text = dbWczytaj.Rows[0]["kh_symbol"].ToString();
                            wypSzczKhTel1.Text = dbWczytaj.Rows[0]["rez_tel"].ToString();
                            wypSzczKhEmail1.Text = dbWczytaj.Rows[0]["rez_email"].ToString();
                            wypSzczKhId.Text = dbWczytaj.Rows[0]["rez_platnikid"].ToString();
                            wypSzczWypId.Text = dbWczytaj.Rows[0]["rez_id"].ToString();
                            wypSzczWypPojId.Text = dbWczytaj.Rows[0]["poj_id"].ToString();

                            // The status label combines the id, the status name from the
                            // dictionary join, and the day count "dni".
                            laWypSzczRezStatus.Text = "Rezerwacja nr: " + dbWczytaj.Rows[0]["rez_id"].ToString() + " \r\nStatus: " + dbWczytaj.Rows[0]["rezs_nazwa"].ToString() + " \r\nIlość czas: " + dbWczytaj.Rows[0]["dni"].ToString();
                            // Only the first 16 characters of each DateTime's text are shown, so
                            // the exact cut depends on the current culture's date format.
                            laWypSzczRezOd.Text = "Od:         " + dbWczytaj.Rows[0]["start"].ToString().Substring(0, 16);
                            laWypSzczRezDo.Text = "Do:         " + dbWczytaj.Rows[0]["stop"].ToString().Substring(0, 16);
                            laWypSzczRezDoOdbior.Text = "Odbiór: " + dbWczytaj.Rows[0]["odbior"].ToString().Substring(0, 16);
                            // The reservation's own start, still in its 12-digit numeric form,
                            // becomes the reference for the future and finished lists below.
                            dataTabStart = dbWczytaj.Rows[0]["rez_start"].ToString();
                            // The Tag keeps the item's poj_wwwGps value for the GPS button.
                            btWypWwwGps.Tag = dbWczytaj.Rows[0]["poj_wwwGps"].ToString();
                            // The item label comes from the grid row in list mode, from the
                            // calendar owner text in calendar view, or from the row header in
                            // table view. Each is optional and is skipped silently if it fails.
                            if (Properties.Settings.Default.tabelaRezerwacjeTypLista.Contains("Lista"))
                            {
                                try
                                {
                                    laWypSzczRezPojazd.Text = dgvZleceniaLista.CurrentRow.Cells["Marka"].Value.ToString() + " " + dgvZleceniaLista.CurrentRow.Cells["Model"].Value.ToString() + "\r\n" + dgvZleceniaLista.CurrentRow.Cells["Nr rej."].Value.ToString();
                                }
                                catch { }
                            }
                            else
                            {
                                if (Properties.Settings.Default.tabelaRezerwacjeTypListaWidok != "Tabela")
                                {
                                    try
                                    {

                                        laWypSzczRezPojazd.Text = calendarView1.SelectedOwner.ToString().TrimStart();
                                    }
                                    catch
                                    { }
                                }
                                else
                                {
                                    try
                                    {
                                        laWypSzczRezPojazd.Text = dgvZlecenia.CurrentRow.HeaderCell.Value.ToString();
                                    }
                                    catch { }
                                }
                            }



                        }

                    }

                }
                else
                {
                    // Clears every details field and resets the labels to their bare captions, so
                    // a previous reservation is not left on screen.
                    wypSzczWypRezSymbol.Text = "";
                    wypSzczKhNazwa.Text = "";
                    wypSzczKhNazwa.Text += "" ?? "";
                    wypSzczKhNazwa.Text += "" ?? "";
                    wypSzczKhNip.Text = "";
                    wypSzczKhSymbol.Text = "";
                    wypSzczKhTel1.Text = "";
                    wypSzczKhEmail1.Text = "";
                    wypSzczKhId.Text = "";
                    wypSzczWypId.Text = "";
                    wypSzczWypPojId.Text = "";

                    laWypSzczRezStatus.Text = "Rezerwacja";
                    laWypSzczRezOd.Text = "Od: ";
                    laWypSzczRezDo.Text = "Do: ";
                    laWypSzczRezDoOdbior.Text = "Odbiór: ";
                    btWypWwwGps.Tag = "";

                    try
                    {
                        // Shows the configured item type in the singular form as a placeholder
                        // title.
                        laWypSzczRezPojazd.Text = Properties.Settings.Default.programWybranyPrzeznaczenie.Replace("Urządzenia", "Urządzenie").Replace("Samochody", "Pojazd");
                    }
                    catch { }
                }
                // Tab 2 lists reservations after dataTabStart in ascending order, and tab 3 lists
                // those before it in descending order, both into their own grids.
                if (tabZlecenia.SelectedIndex == 2)
                {
                    rezerwacjePrzyszleZakonczone(">", dgvZleceniaPrzyszle, "", dataTabStart);
                }
                if (tabZlecenia.SelectedIndex == 3)
                {
                    rezerwacjePrzyszleZakonczone("<", dgvZleceniaZakonczone, " desc", dataTabStart);
                }
                // Reloads the item grid for the id read again from wybraneID. This happens even
                // when that id is "0".
                if (tabZlecenia.SelectedIndex != 99)
                {
                    rezerwacjePozycje(wybraneID("0"), dgvWypPozycje);
                }
            }
            catch { }

        }









    }
}
