/*
 * Computes and shows invoice totals for the item grid, saves window and column layout, and
 * publishes the document's lines to a remote MySQL order table. podsumowanie chains the totals:
 * unless loading is in progress or the grid is unchanged, it runs podsumowanieMaterialy and then
 * podsumowanieOdWartosci. podsumowanieOdWartosci rewrites each line's net and gross cells, groups
 * them by VAT rate and by goods or services, fills the summary labels and builds the per-rate
 * table bound to dgvVat. Publishing first passes moznaWyslacZamowienie, which is fed the ping
 * result of czyJestInternet. It then reads the document from SQL Server through polacz and writes
 * it through the shared connwww connection. Closing the form saves column widths, checkbox states
 * and size to user settings, and in one cooperation mode deletes the document's dispositions.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Net.NetworkInformation;

namespace Program
{
    public partial class fv : Form
    {
        /// <summary>
        /// Checks connectivity by pinging the host named in programDostepDoInternetuAdres.
        /// Ping.Send(string) waits synchronously up to its default five-second timeout, so the
        /// calling thread blocks while it waits. Any exception, such as an empty or unresolvable
        /// host, yields false.
        /// </summary>
        bool czyJestInternet()
        {
            try
            {
                Ping myPing = new Ping();
                String host = Properties.Settings.Default.programDostepDoInternetuAdres;
                PingReply reply = myPing.Send(host);
                // RoundtripTime is 0 when the reply status is not Success, so failed pings return
                // false. A reply measured as 0 ms also returns false, and so does one of 5000 ms
                // or more.
                if (reply.RoundtripTime > 0 && reply.RoundtripTime < 5000)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        // przed wysłaniem zamówienia na www: internet, abonament na ulepszenia i wersja PRO, w tej kolejności, każde ze swoim
        // komunikatem; sprawdza też okno zlecenia
        internal static bool moznaWyslacZamowienie(bool internet)
        {
            // The method is static and takes connectivity as a parameter, so it makes no network
            // call itself; the caller decides how connectivity is measured.
            if(!internet)
            {
                MessageBox.Show("Nie można wysłać zamówienia, brak dostępu do internetu.");
                return false;
            }

            // programAbonamentData is compared as an eight-digit year-month-day number against
            // today's date in the same form, so numeric order matches calendar order. Because the
            // test is strictly less-than, the subscription still counts as active on its expiry
            // day.
            if (Properties.Settings.Default.programAbonamentData < Convert.ToInt64(DateTime.Now.ToString("yyyyMMdd")))  //abonament na ulepszenia
            {
                MessageBox.Show("Abonament na ulepszenia wygasł,\r\nOpcja wysyłania zamówień dostępna tylko dla posiadaczy aktywnego abonamentu.\r\n\r\nAby wyłączyć wysyłanie przejdź do zakładki opcje i ustawienia w zamówieniu i wyłącz wysyłanie zamówień lub wykup abonament na ulepszenia", "Wysyłanie zamówień na www", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            if (Properties.Settings.Default.programStandard == true)
            {
                MessageBox.Show("To jest wersja Standard programu,\r\nOpcja wysyłania zamówień dostępna w wersji PRO.\r\n\r\nAby wyłączyć wysyłanie przejdź do zakładki opcje i ustawienia w zamówieniu i wyłącz wysyłanie zamówień lub zmień wersję na PRO", "Wysyłanie zamówień na www", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Replaces the document's lines on the web order panel. After the gate check it deletes
        /// every zl_zamowienia row for this document and identifier, then inserts one row per
        /// non-material line. Publishing the same document again therefore overwrites its rows
        /// rather than duplicating them.
        /// </summary>
        private void publikujNaWwwPanelZlecen()
        {
            if (!moznaWyslacZamowienie(czyJestInternet()))
            {
                return;
            }

            // The panel identifier is wwwPanelId when that setting is non-empty, otherwise
            // SubiektNIP. The same value is used for the delete and for the inserts, so changing
            // either setting between publishes leaves the earlier rows under the previous
            // identifier.
            string nip = Properties.Settings.Default.SubiektNIP;
            if (Properties.Settings.Default.wwwPanelId != "")
            {
                nip = Properties.Settings.Default.wwwPanelId;
            }

            MySql.Data.MySqlClient.MySqlCommand mysqlCmd = new MySql.Data.MySqlClient.MySqlCommand("", connwww);
            try
            {

                System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(polacz);
                conn.Open();

                // Only lines with an empty dokp_Material are fetched, ordered by dokp_lp. The left
                // joins keep lines whose product or table has no match, with those columns null.
                System.Data.SqlClient.SqlDataAdapter SQLAdapter = new System.Data.SqlClient.SqlDataAdapter("select * from zenvodor_wyp_dokumenty inner join zenvodor_wyp_dokumentyPozycje on dok_id=dokp_dokid left join zenvodor_wyp__towary on tw_id=dokp_twid  left join zenvodor_wyp_stoliki on st_id=dok_stolik where dokp_Material='' and dok_id = @dok_id order by dokp_lp", conn);
                SQLAdapter.SelectCommand.Parameters.AddWithValue("@dok_id", dok_id);
                System.Data.DataTable orderData = new System.Data.DataTable();

                SQLAdapter.Fill(orderData);

                conn.Close();

                string mysqlQuery = "delete from zl_zamowienia where zk_dokid=@dokid and zk_nip=@nip";
                mysqlCmd = new MySql.Data.MySqlClient.MySqlCommand(mysqlQuery, connwww);
                // If the query returned no rows, Rows[0] throws before connwww is opened, so
                // nothing is deleted and the catch reports the error.
                mysqlCmd.Parameters.AddWithValue("@dokid", orderData.Rows[0]["dok_id"].ToString());
                mysqlCmd.Parameters.AddWithValue("@nip", nip);
                // connwww is a form-level connection shared by the delete and every insert. It
                // stays open across the loop and is closed both at the end of the try and in
                // finally; closing an already closed ADO.NET connection does nothing.
                connwww.Open();
                // The delete and the inserts are separate statements with no transaction. If a
                // later statement fails, the old rows are already deleted and only the lines
                // inserted before the failure are present.
                mysqlCmd.ExecuteNonQuery();
                

                string elements = "";
                // lp restarts at 1 and follows the query's dokp_lp order, so gaps in the source
                // numbering and skipped material lines do not show in zk_lp.
                int lp = 0;
                foreach (System.Data.DataRow DR in orderData.Rows)
                {
                    lp++;
                    // zk_stanowisko and zk_pojazd are written as empty strings and zk_status as 0
                    // for every row. The other values come from the form, the settings or the
                    // joined row.
                    elements = " INSERT INTO `zl_zamowienia`(`zk_program`,`zk_data`,`zk_nip`, `zk_oddzial`, `zk_dzial`, `zk_stanowisko`, `zk_pojazd`, `zk_stolik`, `zk_dokid`, `zk_dokUwagi`, `zk_dokpid`, `zk_lp`, `zk_status`,`zk_mnem`, `zk_zknrpelny`, `zk_rok`, `zk_nr`, `zk_symbol`, `zk_nazwa`, `zk_opis`, `zk_opisNasz`, `zk_ilosc`) VALUES (@program,@data,@nip,@oddzial,@dzial,'','',@stolik,@dokid,@dokUwagi,@dokpid,@lp,0,@mnem,@zknrpelny,@rok,@numer,@symbol,@nazwa,@opis,@opisNasz,@ilosc)";

                    mysqlCmd = new MySql.Data.MySqlClient.MySqlCommand(elements, connwww);
                    mysqlCmd.Parameters.AddWithValue("@program", Properties.Settings.Default.programWybrany);
                    // @data is the issue-date control's displayed text, not a DateTime, so its
                    // format follows the control's format and culture.
                    mysqlCmd.Parameters.AddWithValue("@data", this.dtFvWystawienia.Text.ToString());
                    mysqlCmd.Parameters.AddWithValue("@nip", nip);
                    mysqlCmd.Parameters.AddWithValue("@oddzial", this.textSymbolZlec.Text);
                    // ToString on a DBNull from an unmatched left join gives an empty string, so
                    // missing product or table data is sent as ''. The values bound without
                    // ToString (dok_id, dokp_id, dok_rok, dok_nr, dokp_ilosc) are passed as they
                    // come from the row.
                    mysqlCmd.Parameters.AddWithValue("@dzial", DR["tw_dzial"].ToString());
                    mysqlCmd.Parameters.AddWithValue("@stolik", DR["st_nazwa"].ToString());
                    mysqlCmd.Parameters.AddWithValue("@dokid", DR["dok_id"]);
                    mysqlCmd.Parameters.AddWithValue("@dokUwagi", DR["dok_uwagi"].ToString());
                    mysqlCmd.Parameters.AddWithValue("@dokpid", DR["dokp_id"]);
                    mysqlCmd.Parameters.AddWithValue("@lp", lp);
                    mysqlCmd.Parameters.AddWithValue("@mnem", DR["dok_mnem"].ToString());
                    mysqlCmd.Parameters.AddWithValue("@zknrpelny", DR["dok_nrpelny"].ToString());
                    mysqlCmd.Parameters.AddWithValue("@rok", DR["dok_rok"]);
                    mysqlCmd.Parameters.AddWithValue("@numer", DR["dok_nr"]);
                    mysqlCmd.Parameters.AddWithValue("@symbol", DR["tw_symbol"].ToString());
                    mysqlCmd.Parameters.AddWithValue("@nazwa", DR["dokp_nazwa"].ToString());
                    mysqlCmd.Parameters.AddWithValue("@opis", DR["dokp_opis"].ToString());
                    mysqlCmd.Parameters.AddWithValue("@opisNasz", DR["dokp_opisNasz"].ToString());
                    mysqlCmd.Parameters.AddWithValue("@ilosc", DR["dokp_ilosc"]);
                    mysqlCmd.ExecuteNonQuery();
                }
                connwww.Close();            
        }
        catch(Exception ex)
        {
            // Errors from either database are shown to the user and not rethrown, so the caller
            // cannot tell whether publishing succeeded.
            MessageBox.Show("Błąd dodania do strony www: \r\n"+ex.Message);
        }
        finally
            {
                connwww.Close(); 
            }
        }

        /// <summary>
        /// Saves the dgvTowary column widths to TabelaFVTw as a semicolon-separated list in column
        /// collection order; for example, widths 40, 200 and 75 become "40;200;75". A grid with
        /// fewer than two columns leaves the saved value unchanged. Exceptions are ignored.
        /// Zlecenie_FormClosed calls it with null arguments, which works because it reads neither
        /// argument.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            if (dgvTowary.Columns.Count < 2)
            {
                return;
            }
            try
            {
                string szer = "";
                foreach (DataGridViewColumn kol in dgvTowary.Columns)
                {
                    szer = szer + kol.Width.ToString() + ";";
                }
                // TrimEnd removes the separator left after the last width.
                szer = szer.TrimEnd(';');
                Properties.Settings.Default.TabelaFVTw = szer;
                Properties.Settings.Default.Save();
            }
            catch { }
        }

        /// <summary>
        /// ResizeEnd also fires when a move ends, so the size is saved after moves as well as
        /// resizes.
        /// </summary>
        private void Zlecenie_ResizeEnd(object sender, EventArgs e)
        {
            Properties.Settings.Default.OknoSprzedazFV = this.Size;
            Properties.Settings.Default.Save();
        }

        public void pokaz()
        {
            MessageBox.Show("ok");
        }

        /// <summary>
        /// On close it first saves column widths, then releases dgvFifo's data and, in standalone
        /// mode, deletes the document's dispositions. The settings are saved afterwards, whatever
        /// happens in that block.
        /// </summary>
        private void Zlecenie_FormClosed(object sender, FormClosedEventArgs e)
        {
            label1_Click(null, null);
            //MagazynFIFO
            try
            {
                dgvFifo.DataSource = null;
                dgvFifo.Refresh();
                // The delete runs only when programWspolpraca equals this exact string. In any
                // other mode the rows are kept.
                if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(this.polacz);
                    conn.Open();


                    System.Data.SqlClient.SqlCommand mySQL = new System.Data.SqlClient.SqlCommand();
                    // Rows are deleted by dy_dokid equal to the current dok_id, so every
                    // disposition for this document is removed, not only those that were shown in
                    // dgvFifo.
                    mySQL.CommandText = " delete from  [zenvodor_wyp_dyspozycje] where dy_dokid=@dokid";
                    mySQL.Parameters.AddWithValue("@dokid", dok_id);
                    mySQL.Connection = conn;
                    mySQL.ExecuteNonQuery();

                    conn.Close();
                }
            }
            catch
            { }

            // The delete's try swallows its exceptions, so a database failure does not stop the
            // checkbox states and size from being saved.
            Properties.Settings.Default.OknoSprzedazPublikujNaWww = chPublikujWww.Checked;
            Properties.Settings.Default.OknoSprzedazFVAutomatOdbiorca = chAutomatOdbiorca.Checked;
            Properties.Settings.Default.OknoSprzedazFV = this.Size;
            Properties.Settings.Default.Save();

            
        }

        /// <summary>
        /// Recomputes each line's values and the document totals by VAT rate. Each non-material
        /// line counts as goods (R is "T") or a service, and goes into a slot for its rate. wartosc
        /// collects net values and vatNetto collects gross values per slot. Goods slots are 23%→1,
        /// 8%→2, 5%→3, 3%→4, 0%→5, zw→7, ue→10, npo→13. Service slots are 23%→6, 8%→8, 5%→9, 3%→14,
        /// 0%→11, zw→12, ue→16, npo→19. The arrays have 100 elements, but only these indices are
        /// used.
        /// </summary>
        private void podsumowanieOdWartosci()
        {
            // razem[1]/[2] hold goods net/gross and razem[6]/[7] hold services net/gross.
            // razemKoszt[1], [2] and [3] hold goods, services and total cost. razemVat holds
            // net/gross pairs per rate at 7/8 (23%), 9/10 (8%), 11/12 (5%), 13/14 (3%), 15/16
            // (0%), 17/18 (zw), 19/20 (ue) and 21/22 (npo), with overall net at 3 and gross at 5.
            Decimal[] wartosc = new Decimal[100];  // 100 pustych elementów
            Decimal[] vatNetto = new Decimal[100];  // 100 pustych elementów
            Decimal[] razem = new Decimal[100];  // 100 pustych elementów
            Decimal[] razemVat = new Decimal[100];  // 100 pustych elementów
            Decimal[] razemKoszt = new Decimal[100];  // 100 pustych elementów



            foreach (DataGridViewRow DR in dgvTowary.Rows)
            {
                // Lines with "M" in Mat. are skipped entirely: none of their cells is rewritten
                // and they add nothing to totals or cost.
                if (DR.Cells["Mat."].Value.ToString() == "M")
                {
                    continue;
                }

                {
                    if (chLiczOdNetto.Checked)  // liczę od netto
                    {
                        // In net mode the line net is Cena Netto Po times ilość, and gross is net
                        // times the Vat cell, which is used as a multiplier rather than a
                        // percentage. For example, 12.50 × 2 = 25.00 net, and × 1.23 = 30.75
                        // gross. Values are parsed from FormattedValue, so they must parse under
                        // the current culture.
                        DR.Cells["Wartość Netto"].Value = Convert.ToDecimal(DR.Cells["Cena Netto Po"].FormattedValue.ToString()) * Convert.ToDecimal(DR.Cells["ilość"].FormattedValue.ToString());
                        DR.Cells["Wartość Brutto"].Value = Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString()) * Convert.ToDecimal(DR.Cells["Vat"].FormattedValue.ToString());
                    }
                    else  // liczę od brutto
                    {
                        DR.Cells["Wartość Brutto"].Value = Convert.ToDecimal(DR.Cells["Cena Brutto Po"].FormattedValue.ToString()) * Convert.ToDecimal(DR.Cells["ilość"].FormattedValue.ToString());
                        // For dok_typ "14", gross mode leaves the net cell unchanged, so those
                        // lines keep whatever net the grid already holds. Otherwise net is gross
                        // divided by the Vat multiplier, e.g. 30.75 / 1.23 = 25.00.
                        if (dok_typ != "14") { DR.Cells["Wartość Netto"].Value = Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString()) / Convert.ToDecimal(DR.Cells["Vat"].FormattedValue.ToString()); }
                    }
                    // Cost is added for every non-material line before the goods/services split,
                    // so razemKoszt[3] equals razemKoszt[1] + razemKoszt[2].
                    razemKoszt[3] += Convert.ToDecimal(DR.Cells["Koszt szt."].FormattedValue.ToString()) * Convert.ToDecimal(DR.Cells["ilość"].FormattedValue.ToString());
                    // stawka has its percent sign removed. The zw, ue and npo branches compare the
                    // raw cell instead, which gives the same result because those values have no
                    // sign.
                    string stawka = DR.Cells["VAT "].Value.ToString().Replace("%", ""); // "23%" programu, "23" Subiekta GT i nexo
                    if (DR.Cells["R"].Value.ToString() == "T")
                    {
                        razem[1] += Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString());
                        razem[2] += Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString());
                        razemKoszt[1] += Convert.ToDecimal(DR.Cells["Koszt szt."].FormattedValue.ToString()) * Convert.ToDecimal(DR.Cells["ilość"].FormattedValue.ToString());

                        // A rate that matches none of the branches still counts in razem and
                        // razemKoszt, but in no rate slot, so it is absent from the per-rate table
                        // and from the razemVat totals.
                        if (stawka == "23")
                        {
                            wartosc[1] += Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString());
                            vatNetto[1] += Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString());
                        }
                        else if (stawka == "8")
                        {
                            wartosc[2] += Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString());
                            vatNetto[2] += Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString());
                        }
                        else if (stawka == "5")
                        {
                            wartosc[3] += Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString());
                            vatNetto[3] += Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString());
                        }
                        else if (stawka == "3")
                        {
                            wartosc[4] += Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString());
                            vatNetto[4] += Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString());
                        }
                        else if (stawka == "0")
                        {
                            wartosc[5] += Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString());
                            vatNetto[5] += Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString());
                        }
                        else if (DR.Cells["VAT "].Value.ToString() == "zw")
                        {
                            wartosc[7] += Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString());
                            vatNetto[7] += Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString());
                        }
                        else if (DR.Cells["VAT "].Value.ToString() == "ue")
                        {
                            wartosc[10] += Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString());
                            vatNetto[10] += Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString());
                        }
                        else if (DR.Cells["VAT "].Value.ToString() == "npo")
                        {
                            wartosc[13] += Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString());
                            vatNetto[13] += Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString());
                        }
                    }
                    else
                    {
                        // Any R value other than "T" is treated as a service.
                        razem[6] += Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString());
                        razem[7] += Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString());
                        razemKoszt[2] += Convert.ToDecimal(DR.Cells["Koszt szt."].FormattedValue.ToString()) * Convert.ToDecimal(DR.Cells["ilość"].FormattedValue.ToString());


                        if (stawka == "23")
                        {
                            wartosc[6] += Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString());
                            vatNetto[6] += Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString());
                        }
                        else if (stawka == "8")
                        {
                            wartosc[8] += Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString());
                            vatNetto[8] += Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString());
                        }
                        else if (stawka == "5")
                        {
                            wartosc[9] += Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString());
                            vatNetto[9] += Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString());
                        }
                        else if (stawka == "3")
                        {
                            wartosc[14] += Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString());
                            vatNetto[14] += Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString());
                        }
                        else if (stawka == "0")
                        {
                            wartosc[11] += Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString());
                            vatNetto[11] += Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString());
                        }
                        else if (DR.Cells["VAT "].Value.ToString() == "zw")
                        {
                            wartosc[12] += Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString());
                            vatNetto[12] += Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString());
                        }
                        else if (DR.Cells["VAT "].Value.ToString() == "ue")
                        {
                            wartosc[16] += Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString());
                            vatNetto[16] += Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString());
                        }
                        else if (DR.Cells["VAT "].Value.ToString() == "npo")
                        {
                            wartosc[19] += Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString());
                            vatNetto[19] += Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString());
                        }
                    }
                }
            }

            //liczę vat
            if (chLiczOdNetto.Checked)  // liczę od netto
            {
                // In net mode each slot's gross is recomputed from its summed net and rounded once
                // to two places, replacing the summed line grosses. For example, goods at 23% with
                // nets 10.00 and 5.55 give 15.55 × 1.23 = 19.1265, stored as 19.13. The
                // "1,23"-style literals parse as decimals only under a culture whose decimal
                // separator is a comma.
                vatNetto[1] = decimal.Round(wartosc[1] * Convert.ToDecimal("1,23"), 2, MidpointRounding.AwayFromZero);
                vatNetto[2] = decimal.Round(wartosc[2] * Convert.ToDecimal("1,08"), 2, MidpointRounding.AwayFromZero);
                vatNetto[3] = decimal.Round(wartosc[3] * Convert.ToDecimal("1,05"), 2, MidpointRounding.AwayFromZero);
                vatNetto[4] = decimal.Round(wartosc[4] * Convert.ToDecimal("1,03"), 2, MidpointRounding.AwayFromZero);
                vatNetto[5] = decimal.Round(wartosc[5] * Convert.ToDecimal("1,00"), 2, MidpointRounding.AwayFromZero);
                vatNetto[7] = decimal.Round(wartosc[7] * Convert.ToDecimal("1,00"), 2, MidpointRounding.AwayFromZero);
                vatNetto[10] = decimal.Round(wartosc[10] * Convert.ToDecimal("1,00"), 2, MidpointRounding.AwayFromZero);
                vatNetto[13] = decimal.Round(wartosc[13] * Convert.ToDecimal("1,00"), 2, MidpointRounding.AwayFromZero);

                // razem[1]/[2] here, and razem[6]/[7] below, are overwritten from the slots. In
                // net mode these totals therefore follow the rounded per-rate values; in gross
                // mode they keep the line sums from the loop.
                razem[1] = wartosc[1] + wartosc[2] + wartosc[3] + wartosc[4] + wartosc[5] + wartosc[7] + wartosc[10] + wartosc[13];
                razem[2] = vatNetto[1] + vatNetto[2] + vatNetto[3] + vatNetto[4] + vatNetto[5] + vatNetto[7] + vatNetto[10] + vatNetto[13];

                vatNetto[6] = decimal.Round(wartosc[6] * Convert.ToDecimal("1,23"), 2, MidpointRounding.AwayFromZero);
                vatNetto[8] = decimal.Round(wartosc[8] * Convert.ToDecimal("1,08"), 2, MidpointRounding.AwayFromZero);
                vatNetto[9] = decimal.Round(wartosc[9] * Convert.ToDecimal("1,05"), 2, MidpointRounding.AwayFromZero);
                vatNetto[14] = decimal.Round(wartosc[14] * Convert.ToDecimal("1,03"), 2, MidpointRounding.AwayFromZero);
                vatNetto[11] = decimal.Round(wartosc[11] * Convert.ToDecimal("1,00"), 2, MidpointRounding.AwayFromZero);
                vatNetto[12] = decimal.Round(wartosc[12] * Convert.ToDecimal("1,00"), 2, MidpointRounding.AwayFromZero);
                vatNetto[16] = decimal.Round(wartosc[16] * Convert.ToDecimal("1,00"), 2, MidpointRounding.AwayFromZero);
                vatNetto[19] = decimal.Round(wartosc[19] * Convert.ToDecimal("1,00"), 2, MidpointRounding.AwayFromZero);

                razem[6] = wartosc[6] + wartosc[8] + wartosc[9] + wartosc[14] + wartosc[11] + wartosc[12] + wartosc[16] + wartosc[19];
                razem[7] = vatNetto[6] + vatNetto[8] + vatNetto[9] + vatNetto[14] + vatNetto[11] + vatNetto[12] + vatNetto[16] + vatNetto[19];
            
                // Goods and services at the same rate are merged, and gross is rounded again from
                // the combined net, so razemVat[8] need not equal vatNetto[1] + vatNetto[6]. For
                // example, goods and service nets of 0.02 each give 0.02 + 0.02 = 0.04 when
                // rounded separately, but round(0.04 × 1.23) = 0.05 when merged.
                razemVat[7] = wartosc[1] + wartosc[6];
                razemVat[8] = decimal.Round(razemVat[7] * Convert.ToDecimal("1,23"), 2, MidpointRounding.AwayFromZero);
                razemVat[9] = wartosc[2] + wartosc[8];
                razemVat[10] = decimal.Round(razemVat[9] * Convert.ToDecimal("1,08"), 2, MidpointRounding.AwayFromZero);
                razemVat[11] = wartosc[3] + wartosc[9];
                razemVat[12] = decimal.Round(razemVat[11] * Convert.ToDecimal("1,05"), 2, MidpointRounding.AwayFromZero);
                razemVat[13] = wartosc[4] + wartosc[14];
                razemVat[14] = decimal.Round(razemVat[13] * Convert.ToDecimal("1,03"), 2, MidpointRounding.AwayFromZero);
                razemVat[15] = wartosc[5] + wartosc[11];
                razemVat[16] = decimal.Round(razemVat[15] * Convert.ToDecimal("1,00"), 2, MidpointRounding.AwayFromZero);
                razemVat[17] = wartosc[7] + wartosc[12];
                razemVat[18] = decimal.Round(razemVat[17] * Convert.ToDecimal("1,00"), 2, MidpointRounding.AwayFromZero);
                razemVat[19] = wartosc[10] + wartosc[16];
                razemVat[20] = decimal.Round(razemVat[19] * Convert.ToDecimal("1,00"), 2, MidpointRounding.AwayFromZero);
                razemVat[21] = wartosc[13] + wartosc[19];
                razemVat[22] = decimal.Round(razemVat[21] * Convert.ToDecimal("1,00"), 2, MidpointRounding.AwayFromZero);
            }
                else //liczę od brutto
            {
                // For dok_typ "14", each rate's net and gross are plain sums of the line cells,
                // with no rounding and no net derived from gross.
                if (dok_typ == "14") //faktura fifo
                {
                    razemVat[7] = wartosc[1] + wartosc[6];
                    razemVat[8] = vatNetto[1] + vatNetto[6];
                    razemVat[9] = wartosc[2] + wartosc[8];
                    razemVat[10] = vatNetto[2] + vatNetto[8];
                    razemVat[11] = wartosc[3] + wartosc[9];
                    razemVat[12] = vatNetto[3] + vatNetto[9];
                    razemVat[13] = wartosc[4] + wartosc[14];
                    razemVat[14] = vatNetto[4] + vatNetto[14];
                    razemVat[15] = wartosc[5] + wartosc[11];
                    razemVat[16] = vatNetto[5] + vatNetto[11];
                    razemVat[17] = wartosc[7] + wartosc[12];
                    razemVat[18] = vatNetto[7] + vatNetto[12];
                    razemVat[19] = wartosc[10] + wartosc[16];
                    razemVat[20] = vatNetto[10] + vatNetto[16];
                    razemVat[21] = wartosc[13] + wartosc[19];
                    razemVat[22] = vatNetto[13] + vatNetto[19];
                }
                else
                {
                    // Otherwise gross is the summed line gross, and net removes the tax share as
                    // gross − gross/123 × 23, rounded to two places. For example, gross 10.00
                    // gives 10 − 1.8699… = 8.1300…, stored as 8.13. For 0%, zw, ue and npo, net
                    // equals gross.
                    razemVat[8] = vatNetto[1] + vatNetto[6];
                    razemVat[7] = decimal.Round(razemVat[8] - (razemVat[8] / (Convert.ToDecimal("123")) * 23), 2, MidpointRounding.AwayFromZero);

                    razemVat[10] = vatNetto[2] + vatNetto[8];
                    razemVat[9] = decimal.Round(razemVat[10] - (razemVat[10] / (Convert.ToDecimal("108")) * 8), 2, MidpointRounding.AwayFromZero);

                    razemVat[12] = vatNetto[3] + vatNetto[9];
                    razemVat[11] = decimal.Round(razemVat[12] - (razemVat[12] / (Convert.ToDecimal("105")) * 5), 2, MidpointRounding.AwayFromZero);

                    razemVat[14] = vatNetto[4] + vatNetto[14];
                    razemVat[13] = decimal.Round(razemVat[14] - (razemVat[14] / (Convert.ToDecimal("103")) * 3), 2, MidpointRounding.AwayFromZero);

                    razemVat[16] = vatNetto[5] + vatNetto[11];
                    razemVat[15] = razemVat[16];

                    razemVat[18] = vatNetto[7] + vatNetto[12];
                    razemVat[17] = razemVat[18];

                    razemVat[20] = vatNetto[10] + vatNetto[16];
                    razemVat[19] = razemVat[20];

                    razemVat[22] = vatNetto[13] + vatNetto[19];
                    razemVat[21] = razemVat[22];
                }
            }

            //podsumowanie

            razemVat[3] = razemVat[7] + razemVat[9] + razemVat[11] + razemVat[13] + razemVat[15] + razemVat[17] + razemVat[19] + razemVat[21];
            // Overall gross sums the eight per-rate grosses, matching how razemVat[3] sums the
            // nets. These two values, not razem, feed lRazemNetto, lRazemBrutto and the profit.
            razemVat[5] = razemVat[8] + razemVat[10] + razemVat[12] + razemVat[14] + razemVat[16] + razemVat[18] + razemVat[20] + razemVat[22];


            // The goods and services labels show razem, while the overall labels show razemVat. In
            // gross mode their sum can therefore differ from the overall figure, through rounding
            // or through lines whose rate matched no branch.
            this.lTowaryNetto.Text = razem[1].ToString("n2");
            this.lTowaryBrutto.Text = razem[2].ToString("n2");
            this.lUslugiNetto.Text = razem[6].ToString("n2");
            this.lUslugiBrutto.Text = razem[7].ToString("n2");
            this.lRazemNetto.Text = razemVat[3].ToString("n2");
            this.lRazemBrutto.Text = razemVat[5].ToString("n2");
            this.lKosztNetto.Text = razemKoszt[3].ToString("n2");
            // Profit is overall net minus total cost, where cost is Koszt szt. times ilość summed
            // over every non-material line.
            this.lZyskNetto.Text = (razemVat[3] - razemKoszt[3]).ToString("n2");

            this.lKosztNetto.Text = razemKoszt[3].ToString("n2");
            this.lKosztNettoTowar.Text = razemKoszt[1].ToString("n2");
            this.lKosztNettoUslugi.Text = razemKoszt[2].ToString("n2");
            this.lZyskNetto.Text = (razemVat[3] - razemKoszt[3]).ToString("n2");

            // The payment handler is called with null arguments, after every summary label has
            // been written.
            cbPlatnosc_SelectedIndexChanged(null, null);



            // The per-rate table is rebuilt on every call and bound to dgvVat. Netto, Vat and
            // Brutto are declared as double but receive "n2"-formatted strings, which are
            // converted to the column type when rows are added.
            System.Data.DataTable dtSzczegolyVat = new System.Data.DataTable();
            dtSzczegolyVat.Columns.Add("vatId", typeof(string));
            dtSzczegolyVat.Columns.Add("Stawka",typeof(string));
            dtSzczegolyVat.Columns.Add("Procent", typeof(double));
            dtSzczegolyVat.Columns.Add("Netto", typeof(double));
            dtSzczegolyVat.Columns.Add("Vat", typeof(double));
            dtSzczegolyVat.Columns.Add("Brutto", typeof(double));

            // A rate gets a row only when its net is nonzero. The Vat column is gross minus net,
            // e.g. net 100.00 and gross 123.00 give 23.00. Rows follow this code order (23%, 8%,
            // 0%, zw, ue, 5%, 3%, npo), not ascending rate.
            if (razemVat[7] != 0)
            {
                dtSzczegolyVat.Rows.Add("1000", "23%", "23", razemVat[7].ToString("n2"), (razemVat[8] - razemVat[7]).ToString("n2"), razemVat[8].ToString("n2"));
            }
            if (razemVat[9] != 0)
            {
                dtSzczegolyVat.Rows.Add("1001", "8%", "8", razemVat[9].ToString("n2"), (razemVat[10] - razemVat[9]).ToString("n2"), razemVat[10].ToString("n2"));
            }
            if (razemVat[15] != 0)
            {
                dtSzczegolyVat.Rows.Add("1002", "0%", "0", razemVat[15].ToString("n2"), (razemVat[16] - razemVat[15]).ToString("n2"), razemVat[16].ToString("n2"));
            }
            if (razemVat[17] != 0)
            {
                dtSzczegolyVat.Rows.Add("1003", "ZW", "0", razemVat[17].ToString("n2"), (razemVat[18] - razemVat[17]).ToString("n2"), razemVat[18].ToString("n2"));
            }
            if (razemVat[19] != 0)
            {
                dtSzczegolyVat.Rows.Add("1004", "UE", "0", razemVat[19].ToString("n2"), (razemVat[20] - razemVat[19]).ToString("n2"), razemVat[20].ToString("n2"));
            }
            if (razemVat[11] != 0)
            {
                dtSzczegolyVat.Rows.Add("1005", "5%", "5", razemVat[11].ToString("n2"), (razemVat[12] - razemVat[11]).ToString("n2"), razemVat[12].ToString("n2"));
            }
            if (razemVat[13] != 0)
            {
                dtSzczegolyVat.Rows.Add("1006", "3%", "3", razemVat[13].ToString("n2"), (razemVat[14] - razemVat[13]).ToString("n2"), razemVat[14].ToString("n2"));
            }
            if (razemVat[21] != 0)
            {
                dtSzczegolyVat.Rows.Add("1009", "npo", "0", razemVat[21].ToString("n2"), (razemVat[22] - razemVat[21]).ToString("n2"), razemVat[22].ToString("n2"));
            }

            // The Razem row is added unconditionally, with "-1" as its id and Procent, so it is
            // present even when no rate row is.
            dtSzczegolyVat.Rows.Add("-1", "Razem:", "-1", razemVat[3].ToString("n2"), (razemVat[5] - razemVat[3]).ToString("n2"), razemVat[5].ToString("n2"));
            dgvVat.DataSource = dtSzczegolyVat;

            // vatId and Procent remain in the bound table but are hidden from the user.
            dgvVat.Columns["vatId"].Visible = false;
            dgvVat.Columns["Procent"].Visible = false;

            dgvVat.Columns["Netto"].DefaultCellStyle.Format = "n2";
            dgvVat.Columns["Netto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
            dgvVat.Columns["Vat"].DefaultCellStyle.Format = "n2";
            dgvVat.Columns["Vat"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
            dgvVat.Columns["Brutto"].DefaultCellStyle.Format = "n2";
            dgvVat.Columns["Brutto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;

        }
        /// <summary>
        /// Computes totals from gross prices without a per-rate breakdown. Each non-material line's
        /// gross is Cena Brutto Po times ilość; except for dok_typ "14", net is gross divided by
        /// the Vat multiplier. Sums are split into goods and services by the R flag. Overall net
        /// here is the sum of the line nets, whereas podsumowanieOdWartosci derives it from
        /// per-rate gross in gross mode, so the two can differ by cents.
        /// </summary>
        private void podsumowanieBrutto()
        {
            Decimal towNetto = 0;
            Decimal towBrutto = 0;
            Decimal usNetto = 0;
            Decimal usBrutto = 0;
            Decimal netto = 0;
            Decimal brutto = 0;
            Decimal kosztRazem = 0;
            Decimal kosztTow = 0;
            Decimal kosztUs = 0;

            foreach (DataGridViewRow DR in dgvTowary.Rows)
            {
                if (DR.Cells["Mat."].Value.ToString() == "M")
                {
                    continue;
                }

                DR.Cells["Wartość Brutto"].Value = Convert.ToDecimal(DR.Cells["Cena Brutto Po"].FormattedValue.ToString()) * Convert.ToDecimal(DR.Cells["ilość"].FormattedValue.ToString());
                if (dok_typ != "14")
                {
                    DR.Cells["Wartość Netto"].Value = Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString()) / Convert.ToDecimal(DR.Cells["Vat"].FormattedValue.ToString());
                }
                // Cost is counted for every non-material line before the split, so kosztRazem
                // equals kosztTow + kosztUs.
                kosztRazem += Convert.ToDecimal(DR.Cells["Koszt szt."].FormattedValue.ToString()) * Convert.ToDecimal(DR.Cells["ilość"].FormattedValue.ToString());
                

                if (DR.Cells["R"].Value.ToString() == "T")
                {
                    towNetto += Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString());
                    towBrutto += Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString());
                    kosztTow += Convert.ToDecimal(DR.Cells["Koszt szt."].FormattedValue.ToString()) * Convert.ToDecimal(DR.Cells["ilość"].FormattedValue.ToString());
                }
                else
                {
                    usNetto += Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString());
                    usBrutto += Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString()); 
                    kosztUs += Convert.ToDecimal(DR.Cells["Koszt szt."].FormattedValue.ToString()) * Convert.ToDecimal(DR.Cells["ilość"].FormattedValue.ToString()); 
                }
            }

            netto = towNetto + usNetto;
            brutto = towBrutto + usBrutto;

            this.lTowaryNetto.Text = towNetto.ToString("n2");
            this.lTowaryBrutto.Text = towBrutto.ToString("n2");
            this.lUslugiNetto.Text = usNetto.ToString("n2");
            this.lUslugiBrutto.Text = usBrutto.ToString("n2");
            this.lRazemNetto.Text = netto.ToString("n2");
            this.lRazemBrutto.Text = brutto.ToString("n2");
            this.lKosztNetto.Text = kosztRazem.ToString("n2");
            this.lKosztNettoTowar.Text = kosztTow.ToString("n2");
            this.lKosztNettoUslugi.Text = kosztUs.ToString("n2");
            // Profit is the net of all counted lines minus their total cost.
            this.lZyskNetto.Text = (netto - kosztRazem).ToString("n2");
            cbPlatnosc_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Skips recalculation while wczytuje is set or when zmianyGridTowary is false. Otherwise
        /// podsumowanieMaterialy runs first and finishes before podsumowanieOdWartosci rewrites the
        /// line values and totals.
        /// </summary>
        private void podsumowanie()
        {
            if (wczytuje)
            {
                return;
            }

            if (!zmianyGridTowary)
            {
                return;
            }
            podsumowanieMaterialy();

            //liczę vat
            podsumowanieOdWartosci();

        }
    }
}
