/*
 * Saves the service order shown in the form. btZapisz_Click first runs checks on margin, labour
 * rate, item status, forced item descriptions, the mechanic on each row and the header fields;
 * each can stop the save, and the header checks form one else-if chain, so only the first failing
 * one is reported. It then builds one SQL batch that deletes and reinserts every goods, material
 * and task row for zl_id, runs it in a transaction, and compares the stored row counts with the
 * grids. The header comes from the template in rNaglowekDodaj or rNaglowekPopraw and is written
 * before the commit. After the commit it recalculates the vehicle mileage, sets DialogResult to
 * OK, may publish to the web panel and closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Data.SqlClient;



using MySql.Data.MySqlClient; //MySQL




using System.IO.Ports;
using System.Security;
// na potrzeby Fiskalne
using System.ServiceModel;

using System.Linq;









namespace Program
{
    public partial class Zlecenie : Form
    {
        /// <summary>
        /// The checks run in a fixed order, and the first one that stops returns without touching
        /// the database. Data is written only in the final else branch, after the whole chain has
        /// passed.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {
            // komunikatCzyZapisac is cleared before any check, so it stays false even when a check
            // below cancels. wczytanieCzasuPracy runs before the labour-rate check, which reads
            // the nrMech*GP hour fields.
            komunikatCzyZapisac = false;
            wczytanieCzasuPracy();

            // 20211103 marża z towarów
            try
            {
                // Margin checks apply only with a positive minimalnaMarza and a positive net
                // total. If lRazemNetto does not parse, the outer catch skips both checks and the
                // save goes on.
                if (Properties.Settings.Default.minimalnaMarza > 0 && Convert.ToDecimal(lRazemNetto.Text)>0)
                {
                    
                  
                 
                    // Holders of this permission get a Yes/No warning below the minimum margin. A
                    // user who also lacks the permission tested next is warned here and then
                    // blocked there.
                    if (uprawnieniaOdczt("91210020"))
                    {

                        decimal tmpMarza = 0;
                        // Margin in percent is 100 minus cost as a share of net: (cost / net × 100
                        // − 100) × (−1). Example: cost 600, net 1000 → 60 − 100 = −40, times −1 =
                        // 40. If either label fails to parse the margin is taken as 0, which is
                        // below any positive minimum.
                        try { tmpMarza = (Convert.ToDecimal(lKosztNetto.Text) / Convert.ToDecimal(lRazemNetto.Text) * 100 - 100) * (-1); } catch { tmpMarza = 0; }

                        if (tmpMarza < (decimal)Properties.Settings.Default.minimalnaMarza)
                        {
                           
                             // No is the default button; answering No cancels the save, Yes goes
                             // on to the next check.
                             if ( MessageBox.Show("Marża wynosi: " + tmpMarza.ToString("n2") + "% \r\n" +
                                                 "Wartość poniżej zakładanej: " + Properties.Settings.Default.minimalnaMarza + ",00 %" + 
                                                 "\r\nZapisać?", "Niska marża", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                            { return; }
                        }
                    }

                    // Without this permission a margin below the minimum blocks the save outright,
                    // with no choice offered.
                    if (!uprawnieniaOdczt("91210021"))
                    {

                        decimal tmpMarza = 0;
                        try { tmpMarza = (Convert.ToDecimal(lKosztNetto.Text) / Convert.ToDecimal(lRazemNetto.Text) * 100 - 100) * (-1); } catch { tmpMarza = 0; }

                        if (tmpMarza < (decimal)Properties.Settings.Default.minimalnaMarza)
                        {

                            MessageBox.Show("Marża wynosi: " + tmpMarza.ToString("n2") + "% \r\n" +
                                                "Wartość poniżej zakładanej: " + Properties.Settings.Default.minimalnaMarza + ",00 %" +
                                                "\r\nNie masz uprawnień do zapisu dokumentu", "Niska marża", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                }
            } catch { }
            // koniec 20211103 marża z towarów

            /* 20211119 Uprawnienie Mniejsze RBG */
            try
            {
                // The labour-rate check needs a positive minimalnaRbg, the permission and a
                // positive net total. Any exception inside is swallowed and the save continues.
                if (Properties.Settings.Default.minimalnaRbg > 0 && uprawnieniaOdczt("91210019") && Convert.ToDecimal(lRazemNetto.Text)>0)
                {

                    // Only with some hours booked; this also keeps the division below away from
                    // zero.
                    if (nrMech1GP.Value + nrMech2GP.Value + nrMech3GP.Value + nrMech4GP.Value + nrMech5GP.Value > 0)
                    {
                        decimal RbgTmp = 0;
                        decimal tmpBrakuje = 0;
                        decimal tmpJakaCena = 0;
                        decimal tmpOsiagniecie = 0;

                        // Total working time is the sum of the five mechanics' hour fields, e.g.
                        // 2.5 + 3.5 = 6 h.
                        decimal tmpCzasPracy = nrMech1GP.Value + nrMech2GP.Value + nrMech3GP.Value + nrMech4GP.Value + nrMech5GP.Value;

                        try {
                            // The amount spread over the hours is the profit label, or with
                            // minimalnaRbgTylkoUslugi only services net minus services cost.
                            tmpJakaCena = Convert.ToDecimal(lZyskNetto.Text);

                            if (Properties.Settings.Default.minimalnaRbgTylkoUslugi)
                            {
                                tmpJakaCena = Convert.ToDecimal(lUslugiNetto.Text) - Convert.ToDecimal(lKosztNettoUslugi.Text);
                            }

                            
                            
                            // Example: profit 900 over 6 h gives 150 per hour.
                            RbgTmp = tmpJakaCena / tmpCzasPracy; // czyli osiagnięcie jest cena/ile czasu pracy


                            tmpOsiagniecie = (decimal)Properties.Settings.Default.minimalnaRbg * tmpCzasPracy; // czyli cel to Załozona RBG * czas pracy

                            // With a minimum of 200 per hour and 6 h the target is 1200, so 300 is
                            // shown as missing.
                            tmpBrakuje = tmpOsiagniecie - tmpJakaCena; // czyli to co brakuje do osiagnięcia załozonego celu

                        }
                        catch 
                        {
                            // A parse failure zeroes all figures; the rate 0 is below any positive
                            // minimum, so the user is still asked.
                            RbgTmp = 0;
                            tmpBrakuje = 0;
                            tmpJakaCena = 0;
                            tmpOsiagniecie = 0;
                        }

                       

                        

                        // Default button No; No cancels the save, Yes continues.
                        if (RbgTmp < (decimal)Properties.Settings.Default.minimalnaRbg)
                        {
                            
                            if (MessageBox.Show("RBG wynosi: " + RbgTmp.ToString("n2") + " zł/RBG (czas pracy: " + tmpCzasPracy.ToString("n2") + " h) \r\n" +
                                                "Wartość poniżej zakładanej: " + Properties.Settings.Default.minimalnaRbg + " zł/RBG" +
                                                "\r\n\r\nDo osiągnięcia celu brakuje: " + tmpBrakuje.ToString("n2") + " zł" +
                                                "\r\n\r\nZapisać", "Niska RBG z wykonali zlecenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                            { return; }
                        }

                       
                        // The message for a reached target appears only when the NIP setting
                        // equals one of three listed values; for every other value a reached
                        // target passes silently.
                        if (RbgTmp >= (decimal)Properties.Settings.Default.minimalnaRbg)
                        {
                            if(Properties.Settings.Default.SubiektNIP == "1111111111" ||
                                          Properties.Settings.Default.SubiektNIP == "2222222222" || Properties.Settings.Default.SubiektNIP == "3333333333")
                                MessageBox.Show("Cel RBG osiągnięty\r\n\r\nWynik: " + RbgTmp.ToString("n2") + 
                                                                    " zł/RBG (czas pracy: " + tmpCzasPracy.ToString("n2") + " h)", "Cel RBG osiągnięty");
                        }
                    }

                }
            }

            catch { }

            // Saving with status "Wykonane" first checks that the items agree with it.
            if (cbStatus.Text == "Wykonane") // 20211213 kontorola przed wykonaniem czy wszystkie pozycje sa wykonane
            {
                // With chMenNalProw ticked, btAkordZaznaczAll_Click runs before the status scan,
                // and focus then returns to the save button.
                if(chMenNalProw.Checked)
                {
                    btAkordZaznaczAll_Click(null, null);
                    btZapisz.Select();

                }
               

                foreach (DataGridViewRow row in dgvTowary.Rows)
                {
                   

                    // Rows with an empty status pass. The first row with any other status asks
                    // once; Yes breaks out of the loop, so later mismatching rows are not asked
                    // about.
                    if (row.Cells["Status"].Value.ToString() != "Wykonane" && row.Cells["Status"].Value.ToString() != "")
                    {
                        if (MessageBox.Show("Pozycja nr "+(row.Index+1).ToString()+ " posiada inny status niż Wykonane.\r\n"+
                            "Czy zapisać zlecenie ze statusem Wykonane?",
                            "Status zlecenia Wykonane", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                              MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return;
                        }
                        break;
                    }
                }
            }


 
                       
            // Commits a cell still being edited, so its value is in the grid before the checks and
            // the SQL below read it.
            dgvTowary.EndEdit();


            // 20211119 Kontrola na parametr towary pododkty Opis nasz i opis ukryty
            if (dgvTowary.Rows.Count>0)
            {
                // Product parameters may require "Opis nasz" or "Opis ukryty" on each row of that
                // product. Any exception in this block is swallowed and the save goes on without
                // the check.
                try
                {
                    String ProduktyWZapisie = "";
                    foreach (DataGridViewRow row in dgvTowary.Rows)
                    {
                        // Only rows of kind "T" or "U" are collected; their tw_id values are
                        // joined with commas, e.g. "12,40,12,".
                        if (row.Cells["R"].Value.ToString() == "T" || row.Cells["R"].Value.ToString() == "U")
                        {
                            ProduktyWZapisie = ProduktyWZapisie + row.Cells["tw_id"].Value.ToString() + ",";
                        }

                    }
                    // With no such rows the list trims to empty and no query is sent.
                    if (ProduktyWZapisie.TrimEnd(',') !="")
                    {
                        SqlConnection cn = new SqlConnection(polacz);
                        cn.Open();

                        // The trimmed id list goes into IN (...) as text, so each tw_id must be
                        // numeric for the query to run.
                        SqlDataAdapter ad = new SqlDataAdapter("select * from [zenvodor_wyp__towaryParametry] where twp_twid in (" + ProduktyWZapisie.TrimEnd(',') + ")", cn);
                        DataTable odczyt = new DataTable();
                        ad.Fill(odczyt);
                        cn.Close();

                        if(odczyt.Rows.Count>0)
                        {
                            foreach(DataRow r in odczyt.Rows)
                            {
                                foreach (DataGridViewRow row in dgvTowary.Rows)
                                {
                                    // Every parameter row is matched against every grid row of the
                                    // same product, so a product used on several rows is checked
                                    // on each of them.
                                    if(r["twp_twid"].ToString() == row.Cells["tw_id"].Value.ToString())
                                    {
                                        /* 20211207 Opisy wymuszane na pozycji w zleceniu jezeli material posiada te parametry */

                                        if(r["twp_opis"].ToString() == "1" && row.Cells["Opis nasz"].Value.ToString().Trim()=="")
                                        {
                                            // The first row missing a required "Opis nasz" stops
                                            // the save with a message giving its position, symbol
                                            // and name; the "Opis ukryty" check below works the
                                            // same way.
                                            MessageBox.Show("Wymuszony \"Opis nasz\" do pozycji:\r\n\r\n" +
                                                            "Poz.: " + (row.Index + 1).ToString() + ". " + row.Cells["Symbol"].Value.ToString() + " | " + row.Cells["Nazwa"].Value.ToString() +"" +
                                                            "\r\n\r\nUzupełnij pole - Opis nasz."
                                                            , "Pole: Opis nasz - wymuszone", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            return;
                                        }

                                        if (r["twp_opisukryty"].ToString() == "1" && row.Cells["Opis ukryty"].Value.ToString().Trim() == "")
                                        {

                     
                                            MessageBox.Show("Wymuszony \"Opis ukryty\" do pozycji:\r\n\r\n" +
                                                            "Poz.: " + (row.Index + 1).ToString() + ". " + row.Cells["Symbol"].Value.ToString() + " | " + row.Cells["Nazwa"].Value.ToString() + "" +
                                                            "\r\n\r\nUzupełnij pole - Opis ukryty."
                                                            , "Pole: Opis ukryty - wymuszone", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            return;
                                        }
                                        /*          koniec modyfikacji            */
                                    }
                                }

                            }

                        }

                    }
                      
                }
                catch { }

            
            }
            // 20211119 Kontrola na parametr towary pododkty Opis nasz i opis ukryty

            foreach (DataGridViewRow rows in dgvTowary.Rows)
            {
                // A mechanic value that is blank or still contains the dotted placeholder counts
                // as missing. The check runs only when the setting is on and programStandard is
                // off, and it stops at the first such row.
                if(Properties.Settings.Default.oknoZleceniePozycjaMechanikWymuszaj && (rows.Cells["Mechanik"].Value.ToString().Contains(".....") || rows.Cells["Mechanik"].Value.ToString().Trim()=="") && !Properties.Settings.Default.programStandard)
                {

                    toolTip1.ToolTipTitle = "Wymagane pole";
                    toolTip1.ToolTipIcon = ToolTipIcon.Error;
                    // trybProsty picks where the tooltip points: the main save button or its copy
                    // in the simple layout. The same choice repeats in the checks below.
                    if (!trybProsty)
                    {
                        toolTip1.Show("Wypełnij pole " + dgvTowary.Columns["Mechanik"].HeaderText + " na pozycji: " + rows.Cells["LP"].Value.ToString(), btZapisz, btZapisz.Width, 0, 5000);
                    }
                    else
                    {
                        toolTip1.Show("Wypełnij pole " + dgvTowary.Columns["Mechanik"].HeaderText + " na pozycji: " + rows.Cells["LP"].Value.ToString(), btZapiszKopia, btZapiszKopia.Width, 0, 5000);
                    }
                     
                    return;

                }

  


            }

            // 20211022 licznik i telefon
            if (Properties.Settings.Default.oknoZlecenieLicznikWymuszaj && textPrzebieg.Text.Trim() == "" && Properties.Settings.Default.programWybrany == "SerwisGT")
            {

                // Mileage is required only when the setting is on and programWybrany has the one
                // listed value. This branch and the ones after it do not return; being in one
                // else-if chain is what keeps the save branch from running.
                toolTip1.ToolTipTitle = "Pole wymagane";
                toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                toolTip1.Show("Podaj stan licznika", textPrzebieg, 0, textPrzebieg.Height, 5000);
                textPrzebieg.SelectAll();
                textPrzebieg.Select();
            }
            else if(Properties.Settings.Default.oknoZlecenieSerwisZlecenieWwwFtp && textZlTelefon.Text.Trim()=="")
            {
                // Web publishing needs a phone number, so this check applies even when
                // programStandard is on.
                toolTip1.ToolTipTitle = "Wymagane pole telefon";
                toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                if (!trybProsty)
                {
                    toolTip1.Show("Zaznaczono opcję publikuj na www.\r\nDo tej funkcji konieczne jest podanie nr telefonu", textZlTelefon, textZlTelefon.Width, 0, 5000);
                    textZlTelefon.SelectAll();
                    textZlTelefon.Select();
                }
                else
                {
                    toolTip1.Show("Zaznaczono opcję publikuj na www.\r\nDo tej funkcji konieczne jest podanie nr telefonu", textZlTelefonKopia, textZlTelefonKopia.Width, 0, 5000);
                    textZlTelefonKopia.SelectAll();
                    textZlTelefonKopia.Select();
                }
                


            }
            // 20211022 koniec
            else if (Properties.Settings.Default.oknoZlecenieTelefonWymuszaj && textZlTelefon.Text.Trim() == "" && !Properties.Settings.Default.programStandard)
            {

                // The general phone requirement, skipped under programStandard; in simple mode the
                // tooltip and selection go to the copy field.
                toolTip1.ToolTipTitle = "Wypełnij pole telefon";
                toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                if (!trybProsty)
                {
                    toolTip1.Show("Pole wymagane.", textZlTelefon, textZlTelefon.Width, 0, 5000);
                    textZlTelefon.SelectAll();
                    textZlTelefon.Select();
                }
                else
                {
                    toolTip1.Show("Pole wymagane.", textZlTelefonKopia, textZlTelefonKopia.Width, 0, 5000);
                    textZlTelefonKopia.SelectAll();
                    textZlTelefonKopia.Select();
                }
                

            }
            else if (Properties.Settings.Default.oknoZlecenieEmailWymuszaj && textEmail.Text.Trim()=="" && !Properties.Settings.Default.programStandard)
            {
                // Same rule for e-mail: skipped under programStandard, copy field used in simple
                // mode.
                toolTip1.ToolTipTitle = "Wypełnij pole e-mail";
                toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                if (!trybProsty)
                {
                    toolTip1.Show("Pole wymagane.", textEmail, textEmail.Width, 0, 5000);
                    textEmail.SelectAll();
                    textEmail.Select();
                }
                else
                {
                    toolTip1.Show("Pole wymagane.", textEmailKopia, textEmailKopia.Width, 0, 5000);
                    textEmailKopia.SelectAll();
                    textEmailKopia.Select();
                }
                

            }
            else if (Properties.Settings.Default.oknoZlecenieProwadzacyWymuszaj && cbMechanik.Text.Trim() == ".......... .........." && !Properties.Settings.Default.programStandard && !trybProsty)
            {
                // The mechanic counts as unset only when the combo text equals exactly the dotted
                // placeholder; this check is skipped in simple mode.
                toolTip1.ToolTipTitle = "Wypełnij pole prowadzący";
                toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                toolTip1.Show("Pole wymagane.", cbMechanik, cbMechanik.Width, 0, 5000);
                cbMechanik.Select();
            }
            else if (sumProc != 100 && sumProc !=0)
            {
                
                // Share percentages on the "Wykonali zlecenie" tab must total 100 or 0. Example:
                // 60 + 30 = 90 blocks the save, while 0 means no split at all.
                toolTip1.ToolTipTitle = "Błąd:";
                toolTip1.ToolTipIcon = ToolTipIcon.Error;
                if (!trybProsty)
                {
                    toolTip1.Show("Suma procentów w zakładce \"Wykonali zlecenie\" " +
                              "\r\nmusi równać się 100% lub 0%\r\nWypełnij poprawnie zakładkę \"Wykonali zlecenie\"", btZapisz, btZapisz.Width, 0, 5000);
                }
                else
                {
                    toolTip1.Show("Suma procentów w zakładce \"Wykonali zlecenie\" " +
                             "\r\nmusi równać się 100% lub 0%\r\nWypełnij poprawnie zakładkę \"Wykonali zlecenie\"", btZapiszKopia, btZapiszKopia.Width, 0, 5000);
                }
               
            }
             else if (Properties.Settings.Default.oknoZlecenieUdzialWymuszaj && sumProc != 100 &&
             lRazemBrutto.Text != "0,00" && !Properties.Settings.Default.programStandard)
            {

                // When shares are forced, 0 is rejected too, unless the gross total shows exactly
                // "0,00".
                toolTip1.ToolTipTitle = "Błąd:";
                toolTip1.ToolTipIcon = ToolTipIcon.Error;
                if (!trybProsty)
                {
                    toolTip1.Show("Włączono wymuszanie udziałów\r\nWypełnij poprawnie zakładkę \"Wykonali zlecenie\"", btZapisz, btZapisz.Width, 0, 5000);
                }
                else
                {
                    toolTip1.Show("Włączono wymuszanie udziałów\r\nWypełnij poprawnie zakładkę \"Wykonali zlecenie\"", btZapiszKopia, btZapiszKopia.Width, 0, 5000);
                }


            }
            else if (lbSymbol.Text.Trim() == "")
            {
                // An empty customer symbol opens the customer selection right after the message;
                // the save is not retried afterwards.
                MessageBox.Show("Wybierz Klienta");
                btOdbiorca_Click(null, null);
            }
            else if (cbStatus.Text == "")
            {
                MessageBox.Show("Wybierz status zlecenia");
                
            }
            else
            {

                // zapisM gathers a readable list of the saved rows for the change log. z is the
                // SQL batch, wrapped in TRY...CATCH so that any failed statement rolls back and
                // raises the error to the client.
                string zapisM = "";
                string z = "begin try ";


                    // The connection is opened before the try, so the final catch can close it;
                    // closing with an uncommitted transaction discards that transaction.
                    SqlConnection cn = new SqlConnection(polacz);
                    cn.Open();
                    // Any exception from here on, including the error raised by the batch's CATCH,
                    // lands in the final catch, which closes the connection and shows the message.
                    try
                    {
                        // usuwanie pozycji
                        z += " delete from [zenvodor_wyp_SerZleceniaPozycje] where [zlp_zlid]=" + zl_id;
                        // Delete-and-reinsert: all rows of this order are removed from both
                        // position tables and every grid row is inserted again. The stored rows
                        // therefore match the grids exactly, deletions included.
                        z += " delete from [zenvodor_wyp_SerZleceniaPozycjeMaterial] where [zlp_zlid]=" + zl_id;
                        zapisM = "Pozycje zlecenia Towary i usługi:\r\n";
                        foreach (DataGridViewRow rows in dgvTowary.Rows)
                        {
                            // rPozycjeDodaj.Text is a SQL template with <name> placeholders filled
                            // by text replacement. Text values are quoted with ' doubled; numbers
                            // have the decimal comma turned into a dot and non-breaking spaces
                            // removed, e.g. "1 234,50" becomes "1234.50". zlp_lp is the row index
                            // plus one, and Termin loses its dashes, so a yyyy-MM-dd value becomes
                            // yyyyMMdd.
                            z += " " + rPozycjeDodaj.Text
                            .Replace("<zlp_lp>", (rows.Index + 1).ToString())
                            .Replace("<zlp_id>", rows.Cells["id"].Value.ToString())
                            .Replace("<zlp_zlid>", zl_id)
                            .Replace("<zlp_twid>", rows.Cells["tw_id"].Value.ToString())
                            .Replace("<zlp_rodzaj>", "'" + rows.Cells["R"].Value.ToString().Replace("'", "''") + "'")
                            .Replace("<zlp_ilosc>", rows.Cells["Ilość"].Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                            .Replace("<zlp_cenaNetto>", rows.Cells["Cena Netto"].Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                            .Replace("<zlp_vat>", rows.Cells["Vat"].Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                            .Replace("<zlp_cenaBrutto>", rows.Cells["Cena Brutto"].Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                            .Replace("<zlp_rabat>", rows.Cells["Rabat"].Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                            .Replace("<zlp_cenaNettoPo>", rows.Cells["Cena Netto Po"].Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                            .Replace("<zlp_cenaBruttoPo>", rows.Cells["Cena Brutto Po"].Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                            .Replace("<zlp_mechanik>", "'" + rows.Cells["Mechanik"].Value.ToString().Replace("'", "''") + "'")
                            .Replace("<zlp_opisNasz>", "'" + rows.Cells["Opis nasz"].Value.ToString().Replace("'", "''") + "'")
                            .Replace("<zlp_opisUkryty>", "'" + rows.Cells["Opis ukryty"].Value.ToString().Replace("'", "''") + "'")
                            .Replace("<zlp_wartoscNetto>", rows.Cells["Wartość Netto"].Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                            .Replace("<zlp_wartoscBrutto>", rows.Cells["Wartość Brutto"].Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                            .Replace("<zlp_kosztNetto>", rows.Cells["Koszt szt."].Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                            .Replace("<zlp_Nazwa>", "'" + rows.Cells["Nazwa"].Value.ToString().Replace("'", "''") + "'")
                            .Replace("<zlp_Opis>", "'" + rows.Cells["Opis towaru"].Value.ToString().Replace("'", "''") + "'")
                            .Replace("<zlp_Symbol>", "'" + rows.Cells["Symbol"].Value.ToString().Replace("'", "''") + "'")
                            .Replace("<zlp_vatid>", "'" + rows.Cells["vatid"].Value.ToString().Replace("'", "''") + "'")
                            .Replace("<zlp_tabela>", "'Towar'")
                            .Replace("<zlp_materialDlaZlpId>", rows.Cells["MaterialDlaZlpId"].Value.ToString().Replace("'", "''"))
                            .Replace("<zlp_status>", "'" + rows.Cells["Status"].Value.ToString().Replace("'", "''") + "'")
                            .Replace("<zlp_termin>", "'" + rows.Cells["Termin"].Value.ToString().Replace("-", "") + "'")
                            .Replace("<zlp_materialMag>", "'" + rows.Cells["zlp_materialMag"].Value.ToString().Replace("'", "''") + "'")

                             ;
                            // One log line per row: Lp, kind, symbol, name, quantity, net price,
                            // discount and mechanic, separated by " | ".
                            zapisM += rows.Cells["Lp"].Value.ToString().Replace("'", "''") + " | " +
                            rows.Cells["R"].Value.ToString().Replace("'", "''") + " | " +
                            rows.Cells["Symbol"].Value.ToString().Replace("'", "''") + " | " +
                            rows.Cells["Nazwa"].Value.ToString().Replace("'", "''") + " | " +
                            rows.Cells["Ilość"].Value.ToString().Replace(",", ".").Replace("\u00A0", "") + " | " +
                            rows.Cells["Cena Netto"].Value.ToString().Replace(",", ".").Replace("\u00A0", "") + " | " +
                            rows.Cells["Rabat"].Value.ToString().Replace(",", ".").Replace("\u00A0", "") + " | " +
                            rows.Cells["Mechanik"].Value.ToString().Replace("'", "''") + "\r\n";
                        }
                        zapisM += "\r\nPozycje zlecenia Materiały:\r\n";
                        foreach (DataGridViewRow rows in dgvMaterialy.Rows)
                        {
                            // The same template serves the materials grid: zlp_tabela becomes
                            // 'Materiał', and the last Replace retargets the table name to the
                            // material table.
                            z += " " + rPozycjeDodaj.Text
                                   .Replace("<zlp_lp>", (rows.Index + 1).ToString())
                                   .Replace("<zlp_id>", rows.Cells["id"].Value.ToString())
                                   .Replace("<zlp_zlid>", zl_id)
                                   .Replace("<zlp_twid>", rows.Cells["tw_id"].Value.ToString())
                                   .Replace("<zlp_rodzaj>", "'" + rows.Cells["R"].Value.ToString().Replace("'", "''") + "'")
                                   .Replace("<zlp_ilosc>", rows.Cells["Ilość"].Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                   .Replace("<zlp_cenaNetto>", rows.Cells["Cena Netto"].Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                   .Replace("<zlp_vat>", rows.Cells["Vat"].Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                   .Replace("<zlp_cenaBrutto>", rows.Cells["Cena Brutto"].Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                   .Replace("<zlp_rabat>", rows.Cells["Rabat"].Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                   .Replace("<zlp_cenaNettoPo>", rows.Cells["Cena Netto Po"].Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                   .Replace("<zlp_cenaBruttoPo>", rows.Cells["Cena Brutto Po"].Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                   .Replace("<zlp_mechanik>", "'" + rows.Cells["Mechanik"].Value.ToString().Replace("'", "''") + "'")
                                   .Replace("<zlp_opisNasz>", "'" + rows.Cells["Opis nasz"].Value.ToString().Replace("'", "''") + "'")
                                    .Replace("<zlp_opisUkryty>", "'" + rows.Cells["Opis ukryty"].Value.ToString().Replace("'", "''") + "'")
                                   .Replace("<zlp_wartoscNetto>", rows.Cells["Wartość Netto"].Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                   .Replace("<zlp_wartoscBrutto>", rows.Cells["Wartość Brutto"].Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                   .Replace("<zlp_kosztNetto>", rows.Cells["Koszt szt."].Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                   .Replace("<zlp_Nazwa>", "'" + rows.Cells["Nazwa"].Value.ToString().Replace("'", "''") + "'")
                                   .Replace("<zlp_Opis>", "'" + rows.Cells["Opis towaru"].Value.ToString().Replace("'", "''") + "'")
                                   .Replace("<zlp_Symbol>", "'" + rows.Cells["Symbol"].Value.ToString().Replace("'", "''") + "'")
                                   .Replace("<zlp_vatid>", "'" + rows.Cells["vatid"].Value.ToString().Replace("'", "''") + "'")
                                   .Replace("<zlp_tabela>", "'Materiał'")
                                   .Replace("<zlp_materialDlaZlpId>", rows.Cells["MaterialDlaZlpId"].Value.ToString().Replace("'", "''"))
                            .Replace("<zlp_status>", "'" + rows.Cells["Status"].Value.ToString().Replace("'", "''") + "'")
                            .Replace("<zlp_termin>", "'" + rows.Cells["Termin"].Value.ToString().Replace("-", "") + "'")
                                   .Replace("<zlp_materialMag>", "'" + rows.Cells["zlp_materialMag"].Value.ToString().Replace("'", "''") + "'")
                                   .Replace("zenvodor_wyp_SerZleceniaPozycje", "zenvodor_wyp_SerZleceniaPozycjeMaterial");
                            zapisM += rows.Cells["Lp"].Value.ToString().Replace("'", "''") + " | " +
                            rows.Cells["R"].Value.ToString().Replace("'", "''") + " | " +
                            rows.Cells["Symbol"].Value.ToString().Replace("'", "''") + " | " +
                            rows.Cells["Nazwa"].Value.ToString().Replace("'", "''") + " | " +
                            rows.Cells["Ilość"].Value.ToString().Replace(",", ".").Replace("\u00A0", "") + " | " +
                            rows.Cells["Cena Netto"].Value.ToString().Replace(",", ".").Replace("\u00A0", "") + " | " +
                            rows.Cells["Rabat"].Value.ToString().Replace(",", ".").Replace("\u00A0", "") + " | " +
                            rows.Cells["Mechanik"].Value.ToString().Replace("'", "''") + "\r\n";
                        }
                        // koniec usuwania pozycji
                        // usuwanie listy zadań
                        z += " delete from [zenvodor_wyp_SerZleceniaCzynnosci] where [zlczy_idZl]=" + zl_id;
                        foreach (DataGridViewRow rows in dgvListaZadan.Rows)
                        {
                            // The task list is rebuilt in the same delete-and-reinsert way from
                            // dgvListaZadan; zlczy_idCzysD is always written as null and the text
                            // values are quoted inline with ' doubled.
                            z += " INSERT INTO [zenvodor_wyp_SerZleceniaCzynnosci]\r\n           ([zlczy_idZl]\r\n           ,[zlczy_idCzys]\r\n           ,[zlczy_idCzysD]\r\n           ,[zlczy_opis]\r\n           ,[zlczy_uwagi]\r\n           ,[zlczy_wynik]\r\n           ,[zlczy_data])\r\n     VALUES\r\n           (<zlczy_idZl>\r\n           ,<zlczy_idCzys>\r\n           ,<zlczy_idCzysD>\r\n           ,'<zlczy_opis>'\r\n           ,'<zlczy_uwagi>'\r\n           ,'<zlczy_wynik>'\r\n           ,'<zlczy_data>')"
                            .Replace("<zlczy_idZl>", zl_id)
                            .Replace("<zlczy_idCzys>", rows.Cells["czys_id"].Value.ToString())
                            .Replace("<zlczy_idCzysD>", "null")
                            .Replace("<zlczy_opis>", rows.Cells["opis"].Value.ToString().Replace("'", "''"))
                            .Replace("<zlczy_uwagi>", rows.Cells["uwagi"].Value.ToString().Replace("'", "''"))
                            .Replace("<zlczy_wynik>", rows.Cells["wynik"].Value.ToString().Replace("'", "''"))
                            .Replace("<zlczy_data>", rows.Cells["data"].Value.ToString().Replace("'", "''"))
                             ;
                        }
                        // koniec usuwania listy zadań
                        // transakcję zatwierdza dopiero zapis nagłówka
                        z += " end try     begin catch   declare @zBlad nvarchar(4000)  set @zBlad = ERROR_MESSAGE()   rollback transaction   raiserror('%s', 16, 1, @zBlad)   return     end catch ";



                        // The transaction starts only after the batch text is complete; the batch
                        // runs inside it, so nothing is kept until the header is written and
                        // Commit is called.
                        SqlTransaction transakcja = cn.BeginTransaction();
                        SqlCommand cmm = new SqlCommand(z, cn, transakcja);
                        // If any DELETE or INSERT fails, the batch's CATCH rolls back and
                        // re-raises the original message, so ExecuteNonQuery throws and the final
                        // catch reports it.
                        cmm.ExecuteNonQuery();

                        // szpieg
                        szpieg += System.DateTime.Now.ToString() + " / " + lbZlecNrPelny.Text.ToString() + ", zalogowany: " + global::Program.Properties.Settings.Default.programUzytkownikNazwiskoImie + "\r\n\r\n";
                        // Audit text is appended to szpieg rather than replacing it. Each save
                        // adds a block with time, order number, user, dates, status, type, people,
                        // customer, vehicle, the rows from zapisM and the totals, and the whole
                        // text is stored through <zl_szpieg>.
                        szpieg += "Data otwarcia: " + dtZlecOtwarcie.Value.ToString("yyyy.MM.dd") +
                            ", data zamknięcia: " + dtZlecZamkniecie.Value.ToString("yyyy.MM.dd") +
                             ", status: " + cbStatus.Text.ToString() +
                             ", typ: " + cbZlecRodzaj.Text.ToString() +
                             ", podtyp: " + cbZlecPodTyp.Text.ToString() +
                             ", wystawił: " + cbUzytkownik.Text.Replace("'", "''") + 
                             ", prowadzący: " + cbMechanik.Text.Replace("'", "''") + 
                             "\r\n";
                        szpieg += "Klient: " + lbSymbol.Text + " / " + lbNazwa.Text.Trim().Replace("'", "''") + 
                            ", telefon: " + textZlTelefon.Text + "\r\n";
                        // The label before the vehicle data is the programWybranyPrzeznaczenie
                        // value, so the log uses the same vehicle or device wording as the form.
                        szpieg += global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie + ": " + textPojNrRej.Text + " "
                           + textPojMarka.Text + " " + textPojModel.Text + "\r\n";
                        szpieg += zapisM;
                        szpieg += "Podsumowanie towary i usługi: usługi: " + lUslugiBrutto.Text + ", towary: " + lTowaryBrutto.Text + ", razem: " + lRazemBrutto.Text + "\r\n";
                        szpieg += "------------------------------------------------------------------";

                        //9April2021 gdy nowy seriwsant nie ma jeszcze sprzetu w bazie i jest zapis zlecenia bez podania pojazdu TO!
                        string poj = "-1";
                        // Without a chosen vehicle the header is saved with vehicle id -1.
                        if (textPojID.Text != "")
                        {
                            poj = textPojID.Text;
                        }




                        // zapis naglowka zlecenia
                        string z2 = rNaglowekDodaj.Text;
                        // A new order uses the insert template, an existing one the update
                        // template; both go through the same replacements.
                        if (!dodawanie)
                        { z2 = rNaglowekPopraw.Text; }
                        // zl_nr is not computed here but by a subquery run at save time: one more
                        // than the highest number for the same year, program and order symbol,
                        // e.g. highest 41 gives 42. zl_nrpelny builds the same number as text and
                        // appends lbZlecNrPelny with the "(AUTO)" caption removed. Some checkboxes
                        // become 1/0, the delivery flags 'True'/'False' text, and zl_dokid and
                        // zl_doknrpelny empty strings.
                        z2 = z2
                                .Replace("<zl_id>", zl_id)
                               .Replace("<zl_przeznaczenie>", "'" + global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie + "'")
                               .Replace("<zl_status>", cbStatus.SelectedValue.ToString())
                               .Replace("<zl_rodzaj>", cbZlecRodzaj.SelectedValue.ToString())
                               .Replace("<zl_podtyp>", cbZlecPodTyp.SelectedValue.ToString())
                               .Replace("<zl_dataOtwarcia>", "'" + dtZlecOtwarcie.Value.ToString("yyyyMMdd") + "'")
                               .Replace("<zl_dataZamkniecia>", "'" + dtZlecZamkniecie.Value.ToString("yyyyMMdd") + "'")
                               .Replace("<zl_nr>", "(select ISNULL( MAX(zl_nr),0)+1 from [zenvodor_wyp_SerZlecenia] where zl_rok='" + lbRok.Text + "' and zl_program='" + global::Program.Properties.Settings.Default.programWybrany + "' and zl_nrroz='" + textSymbolZlec.Text.Replace("'", "''") + "')")
                               .Replace("<zl_nrroz>", "'" + textSymbolZlec.Text.Replace("'", "''") + "'")
                               .Replace("<zl_mc>", "'" + lbMc.Text + "'")
                               .Replace("<zl_rok>", "'" + lbRok.Text + "'")

                               .Replace("<zl_nrpelny>", "(select CONVERT(varchar(10), (select ISNULL( MAX(zl_nr),0)+1 from [zenvodor_wyp_SerZlecenia] where zl_rok='" + lbRok.Text + "' and zl_program='" + global::Program.Properties.Settings.Default.programWybrany + "'  and zl_nrroz='" + textSymbolZlec.Text.Replace("'", "''") + "')) +'" + lbZlecNrPelny.Text.Replace("Zlecenie nr: (AUTO)", "").Replace("'", "''") + "')")
                               .Replace("<zl_khid>", "'" + textKhId.Text.Replace("'", "''") + "'")
                               .Replace("<zl_pojid>", "'" + poj + "'")
                               .Replace("<zl_zgloszenieklienta>", "'" + rZgloszenieKlienta.Text.Replace("'", "''") + "'")
                               .Replace("<zl_opisserwisu>", "'" + rOpisSerwisu.Text.Replace("'", "''") + "'")
                               .Replace("<zl_uwagi>", "'" + textUwagi.Text.Replace("'", "''") + "'")
                               .Replace("<zl_uwagiukryte>", "'" + textUwagiUkryte.Text.Replace("'", "''") + "'")
                               .Replace("<zl_handlowiec>", "'" + cbUzytkownik.Text.Replace("'", "''") + "'")
                               .Replace("<zl_mechanik>", "'" + cbMechanik.Text.Replace("'", "''").Replace(" ..........  ..........", ".......... ..........") + "'")
                               .Replace("<zl_telefon>", "'" + textZlTelefon.Text.Replace("'", "''") + "'")
                               .Replace("<zl_wlasne1>", "'" + textZlPw1.Text.Replace("'", "''") + "'")
                               .Replace("<zl_wlasne2>", "'" + textZlPw2.Text.Replace("'", "''") + "'")
                               .Replace("<zl_wlasne3>", "'" + textZlPw3.Text.Replace("'", "''") + "'")
                               .Replace("<zl_wlasne4>", "'" + textZlPw4.Text.Replace("'", "''") + "'")
                               .Replace("<zl_wlasne5>", "'" + textZlPw5.Text.Replace("'", "''") + "'")
                               .Replace("<zl_wlasne6>", "'" + textZlPw6.Text.Replace("'", "''") + "'")
                               .Replace("<zl_dokid>", "''")
                               .Replace("<zl_doknrpelny>", "''")
                               .Replace("<zl_wartoscUslugiN>", lUslugiNetto.Text.Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_wartoscUslugiB>", lUslugiBrutto.Text.Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_wartoscTowaryN>", lTowaryNetto.Text.Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_wartoscTowaryB>", lTowaryBrutto.Text.Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_wartoscKosztN>", lKosztNetto.Text.Replace(",", ".").Replace("\u00A0", ""))

                               .Replace("<zl_wartoscKosztNtowary>", lKosztNettoTowar.Text.Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_wartoscKosztNuslugi>", lKosztNettoUslugi.Text.Replace(",", ".").Replace("\u00A0", ""))

                               .Replace("<zl_przebieg>", "'" + textPrzebieg.Text.Replace("'", "''") + "'")
                               .Replace("<zl_mech1>", "'" + cbmechanik1.Text.Replace("'", "''").Replace(",", ".").Replace("\u00A0", "") + "'")
                               .Replace("<zl_mech2>", "'" + cbmechanik2.Text.Replace("'", "''").Replace(",", ".").Replace("\u00A0", "") + "'")
                               .Replace("<zl_mech3>", "'" + cbmechanik3.Text.Replace("'", "''").Replace(",", ".").Replace("\u00A0", "") + "'")
                               .Replace("<zl_mech4>", "'" + cbmechanik4.Text.Replace("'", "''").Replace(",", ".").Replace("\u00A0", "") + "'")
                               .Replace("<zl_mech5>", "'" + cbmechanik5.Text.Replace("'", "''").Replace(",", ".").Replace("\u00A0", "") + "'")
                               .Replace("<zl_mech1proc>", nrmech1.Value.ToString().Replace("'", "''").Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_mech2proc>", nrmech2.Value.ToString().Replace("'", "''").Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_mech3proc>", nrmech3.Value.ToString().Replace("'", "''").Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_mech4proc>", nrmech4.Value.ToString().Replace("'", "''").Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_mech5proc>", nrmech5.Value.ToString().Replace("'", "''").Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_mech1GodzP>", nrMech1GP.Value.ToString().Replace("'", "''").Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_mech2GodzP>", nrMech2GP.Value.ToString().Replace("'", "''").Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_mech3GodzP>", nrMech3GP.Value.ToString().Replace("'", "''").Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_mech4GodzP>", nrMech4GP.Value.ToString().Replace("'", "''").Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_mech5GodzP>", nrMech5GP.Value.ToString().Replace("'", "''").Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_mech1GodzB>", nrMech1GB.Value.ToString().Replace("'", "''").Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_mech2GodzB>", nrMech2GB.Value.ToString().Replace("'", "''").Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_mech3GodzB>", nrMech3GB.Value.ToString().Replace("'", "''").Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_mech4GodzB>", nrMech4GB.Value.ToString().Replace("'", "''").Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_mech5GodzB>", nrMech5GB.Value.ToString().Replace("'", "''").Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_mech1Stawka>", nrMech1Stawka.Value.ToString().Replace("'", "''").Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_mech2Stawka>", nrMech2Stawka.Value.ToString().Replace("'", "''").Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_mech3Stawka>", nrMech3Stawka.Value.ToString().Replace("'", "''").Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_mech4Stawka>", nrMech4Stawka.Value.ToString().Replace("'", "''").Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_mech5Stawka>", nrMech5Stawka.Value.ToString().Replace("'", "''").Replace(",", ".").Replace("\u00A0", ""))

                               .Replace("<zl_kolejna1data>", "'" + kolejnaDt1.Value.ToString("yyyyMMdd") + "'")
                               .Replace("<zl_kolejna1tresc>", "'" + kolejnaText1.Text.Trim().Replace("'", "''") + "'")
                               .Replace("<zl_kolejna2data>", "'" + kolejnaDt2.Value.ToString("yyyyMMdd") + "'")
                               .Replace("<zl_kolejna2tresc>", "'" + kolejnaText2.Text.Trim().Replace("'", "''") + "'")
                               .Replace("<zl_katalog>", "'" + textKatalog.Text.Trim().Replace("'", "''") + "'")
                               .Replace("<zl_kontrahentNazwa>", "'" + lbNazwa.Text.Trim().Replace("'", "''") + "'")
                               .Replace("<zl_kontrahentSymbol>", "'" + lbSymbol.Text.Trim().Replace("'", "''") + "'")
                               .Replace("<zl_email>", "'" + textEmail.Text.Trim().Replace("'", "''") + "'")
                               .Replace("<zl_stanowiskoid>", cbStanowiska.SelectedValue.ToString())
                               .Replace("<zl_dostZamowione>", "'" + chTwZamowiony.Checked.ToString() + "'")
                               .Replace("<zl_dostPrzyjete>", "'" + chTwPrzyjety.Checked.ToString() + "'")
                               .Replace("<zl_dostZamowioneDt>", "'" + dtZamowienia.Value.ToString("yyyyMMdd") + "'")
                               .Replace("<zl_dostPrzyjeteDt>", "'" + dtPrzyjeciaFZ.Value.ToString("yyyyMMdd") + "'")
                               .Replace("<zl_szpieg>", "'" + szpieg.Replace("'", "''") + "'")
                               .Replace("<zl_zamowienieUwagi>", "'" + textZamowienieUwagi.Text.Replace("'", "''") + "'")
                               .Replace("<zl_notatka>", "'" + textHistoriaZlecenia.Text.Replace("'", "''") + "'")
                               .Replace("<zl_program>", "'" + global::Program.Properties.Settings.Default.programWybrany + "'")
                                .Replace("<zl_dop01>", "'" + dopsfera.Text.Replace("'", "''") + "'")
                                .Replace("<zl_dop02>", "'" + dopcyl.Text.Replace("'", "''") + "'")
                                .Replace("<zl_dop03>", "'" + dopos.Text.Replace("'", "''") + "'")
                                .Replace("<zl_dop04>", "'" + dopadd.Text.Replace("'", "''") + "'")
                                .Replace("<zl_dop05>", "'" + doppd.Text.Replace("'", "''") + "'")
                                .Replace("<zl_dop06>", "'" + doppryzma.Text.Replace("'", "''") + "'")
                                .Replace("<zl_dop07>", "'" + dopbaza.Text.Replace("'", "''") + "'")
                                .Replace("<zl_dop08>", "'" + dopwm.Text.Replace("'", "''") + "'")
                                .Replace("<zl_dop09>", "'" + dopkrzyw.Text.Replace("'", "''") + "'")
                                .Replace("<zl_dop10>", "'" + dopsrednica.Text.Replace("'", "''") + "'")
                                .Replace("<zl_dol01>", "'" + dolsfera.Text.Replace("'", "''") + "'")
                                .Replace("<zl_dol02>", "'" + dolcyl.Text.Replace("'", "''") + "'")
                                .Replace("<zl_dol03>", "'" + dolos.Text.Replace("'", "''") + "'")
                                .Replace("<zl_dol04>", "'" + doladd.Text.Replace("'", "''") + "'")
                                .Replace("<zl_dol05>", "'" + dolpd.Text.Replace("'", "''") + "'")
                                .Replace("<zl_dol06>", "'" + dolpryzma.Text.Replace("'", "''") + "'")
                                .Replace("<zl_dol07>", "'" + dolbaza.Text.Replace("'", "''") + "'")
                                .Replace("<zl_dol08>", "'" + dolwm.Text.Replace("'", "''") + "'")
                                .Replace("<zl_dol09>", "'" + dolkrzyw.Text.Replace("'", "''") + "'")
                                .Replace("<zl_dol10>", "'" + dolsrednica.Text.Replace("'", "''") + "'")
                                .Replace("<zl_bop01>", "'" + bopsfera.Text.Replace("'", "''") + "'")
                                .Replace("<zl_bop02>", "'" + bopcyl.Text.Replace("'", "''") + "'")
                                .Replace("<zl_bop03>", "'" + bopos.Text.Replace("'", "''") + "'")
                                .Replace("<zl_bop04>", "'" + bopadd.Text.Replace("'", "''") + "'")
                                .Replace("<zl_bop05>", "'" + boppd.Text.Replace("'", "''") + "'")
                                .Replace("<zl_bop06>", "'" + boppryzma.Text.Replace("'", "''") + "'")
                                .Replace("<zl_bop07>", "'" + bopbaza.Text.Replace("'", "''") + "'")
                                .Replace("<zl_bop08>", "'" + bopwm.Text.Replace("'", "''") + "'")
                                .Replace("<zl_bop09>", "'" + bopkrzyw.Text.Replace("'", "''") + "'")
                                .Replace("<zl_bop10>", "'" + bopsrednica.Text.Replace("'", "''") + "'")
                                .Replace("<zl_bol01>", "'" + bolsfera.Text.Replace("'", "''") + "'")
                                .Replace("<zl_bol02>", "'" + bolcyl.Text.Replace("'", "''") + "'")
                                .Replace("<zl_bol03>", "'" + bolos.Text.Replace("'", "''") + "'")
                                .Replace("<zl_bol04>", "'" + boladd.Text.Replace("'", "''") + "'")
                                .Replace("<zl_bol05>", "'" + bolpd.Text.Replace("'", "''") + "'")
                                .Replace("<zl_bol06>", "'" + bolpryzma.Text.Replace("'", "''") + "'")
                                .Replace("<zl_bol07>", "'" + bolbaza.Text.Replace("'", "''") + "'")
                                .Replace("<zl_bol08>", "'" + bolwm.Text.Replace("'", "''") + "'")
                                .Replace("<zl_bol09>", "'" + bolkrzyw.Text.Replace("'", "''") + "'")
                                .Replace("<zl_bol10>", "'" + bolsrednica.Text.Replace("'", "''") + "'")

                                .Replace("<zl_katid>", cbKategoria.SelectedValue.ToString())
                                .Replace("<zl_odNetto>", chLiczOdNetto.Checked.ToString().Replace("True","1").Replace("False", "0"))
                                .Replace("<zl_wartoscNetto>", lRazemNetto.Text.Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_wartoscBrutto>", lRazemBrutto.Text.Replace(",", ".").Replace("\u00A0", ""))
                               .Replace("<zl_odebral>", "'" + cbOdebral.Text.Replace("'", "''") + "'")
                                .Replace("<zl_trasa>", chTrasa.Checked.ToString().Replace("True", "1").Replace("False", "0"))
                                .Replace("<zl_trasaData>", "'" + dtTrasa.Value.ToString("yyyyMMdd") + "'")
                                .Replace("<zl_trasaKolejnosc>", nrTrasa.Value.ToString("n0").Replace("\u00A0", ""))
                                .Replace("<zl_trasaNazwa>", "'" + textTrasaKlient.Text.Replace("'", "''") + "'")
                                .Replace("<zl_trasaMiasto>", "'" + textTrasaMiasto.Text.Replace("'", "''") + "'")
                                .Replace("<zl_trasaUlica>", "'" + textTrasaUlica.Text.Replace("'", "''") + "'")
                                .Replace("<zl_trasaPracownik>", "'" + cbTrasaPracownik.Text.Replace("'", "''") + "'")
                                .Replace("<zl_trasaUwagi>", "'" + textTrasaUwagi.Text.Replace("'", "''") + "'")
                                .Replace("<zl_trasaWspolrzedne>", "'" + textTrasaWspolrzedne.Text.Replace("'", "''") + "'")
                .Replace("<zl_onlineZlId>", "'" + zlecenieIdOnline.Replace("'", "''") + "'")
                .Replace("<zl_dataRozpoczecia>", "'" + dtZlecPanelZlecen.Text.Replace("'", "''") + "'") ;

                        // Inside the open transaction, counts the rows now stored for this order
                        // in both position tables, goods first and then materials, and compares
                        // them with the grids before the header is written. Any exception in this
                        // check is swallowed and the save proceeds.
                        try
                        {
                            SqlDataAdapter adppp = new SqlDataAdapter("select COUNT(zlp_id) ile from zenvodor_wyp_SerZleceniaPozycje where zlp_zlid=" + zl_id + " union all " +
                                "select COUNT(zlp_id) ile from zenvodor_wyp_SerZleceniaPozycjeMaterial where zlp_zlid=" + zl_id , cn);
                            // A command on a connection with a pending local transaction has to be
                            // enlisted in it, or ADO.NET refuses to execute it.
                            adppp.SelectCommand.Transaction = transakcja;
                            DataTable tbppp = new DataTable();
                            adppp.Fill(tbppp);
                            // A mismatch means the batch stored a different number of rows than
                            // the grid holds, e.g. 5 rows in dgvTowary but 4 in the table.
                            if (Convert.ToInt64(tbppp.Rows[0][0].ToString()) != dgvTowary.Rows.Count)
                            {
                                cn.Close(); // wycofuje pozycje
                                MessageBox.Show("Uwaga!!!\r\nPonów zapis dokumentu\r\n\r\nPoważny błąd zapisu pozycji zlecenia - Towary\r\nPozycje nie zostały zapisane!!!\r\nZgłoś sytuację serwisowi programu.", "Błąd zapisu dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // After a failed count the form disables button8 and hides its
                                // control box, then returns with the transaction left uncommitted.
                                button8.Enabled = false;
                                this.ControlBox = false;
                                return;
                            }
                            // The second result row is the materials count, compared with
                            // dgvMaterialy.
                            if (Convert.ToInt64(tbppp.Rows[1][0].ToString()) != dgvMaterialy.Rows.Count)
                            {
                                cn.Close(); // wycofuje pozycje
                                MessageBox.Show("Uwaga!!!\r\nPonów zapis dokumentu\r\n\r\nPoważny błąd zapisu pozycji zlecenia - Materiały\r\nPozycje nie zostały zapisane!!!\r\nZgłoś sytuację serwisowi programu.", "Błąd zapisu dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                button8.Enabled = false;
                                this.ControlBox = false;
                                return;
                            }
                        } catch { }




                        // The header statement runs in the same transaction, and Commit follows it
                        // directly, so positions and header are kept together or not at all.
                        SqlCommand cm = new SqlCommand(z2, cn, transakcja);
                        cm.ExecuteNonQuery();
                        transakcja.Commit();

                        // 27.04.2020 aktualizacja licznika przy Pojeździe
                        try
                        {

                            // After the commit, the vehicle's mileage is set to the highest of the
                            // mileage on its orders (non-numeric values count as 0) and the start
                            // and stop meter readings on its reservations, rounded to a whole
                            // number. Example: orders 120000 and "abc", reservations 121500 →
                            // 121500. Any failure here is swallowed, since the order is already
                            // saved.
                            string tmpPliczPrzebieg =
                            ("update zenvodor_wyp_pojazdy set poj_przebieg=\r\n" +
                            "(\r\n" +
                            "select cast(round(max(przebieg),0 ) as numeric(36,0))   przebieg from \r\n" +
                            "(\r\n" +
                            "select max( case when ISNUMERIC( zl_przebieg)=0 then 0 else zl_przebieg end) przebieg  from zenvodor_wyp_SerZlecenia where zl_pojid={poj_id}\r\n" +
                            "union all\r\n" +
                            "select max( rez_licznikStop) from zenvodor_wyp__rezerwacje where rez_pojazd={poj_id}\r\n" +
                            "union all\r\n" +
                            "select max( rez_licznikStart) from zenvodor_wyp__rezerwacje where rez_pojazd={poj_id}\r\n" +
                            ") as ppp  ) where poj_id={poj_id} ").Replace("{poj_id}", textPojID.Text);

                            // The header command object is reused with new text for this update.
                            cm.CommandText = tmpPliczPrzebieg;
                            cm.ExecuteNonQuery();
                        }
                        catch { }
                        // koniec aktualizacja licznika przy pojeździe

                        

                            cn.Close();
                        // DialogResult is set before publishing and closing, so it is already OK
                        // if publikujNaWwwPanelZlecen throws and the final catch shows an error
                        // instead of closing.
                        this.DialogResult = DialogResult.OK;


                        if (chZlecenieWwwPanel.Checked)
                        {
                            // Web publishing runs only when chZlecenieWwwPanel is ticked, and only
                            // after the order is committed.
                            publikujNaWwwPanelZlecen();
                        }



                        // The form closes only after a successful commit; every earlier failure
                        // path returns or lands in the catch and leaves the form open.
                        this.Close();

                       
                    }
                    catch (Exception ex)
                    { cn.Close(); MessageBox.Show("Błąd: zlecenie zapisz: \r\n" + ex.Message); } // zamknięcie wycofuje niezatwierdzony zapis
                

            }

        }
    }
}
