/*
 * Helper methods on the main form, each independent and driven by the application settings. One
 * copies new notifications from a remote MySQL table into the local SQL Server table. One hides
 * ribbon tabs. One links service orders to sales documents in SQL Server, using a statement chosen
 * by the integration mode, and reports the count in a tooltip. One writes a column's sum into that
 * column's header. Each method opens and closes its own connection and shares no fields with the
 * others.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Net.Mail;

namespace Program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Takes the highest stored 'Systemowa' notification id, fetches only remote rows above it,
        /// and saves each one locally. The empty catch means an unreachable server (the connection
        /// timeout is 5 seconds) or a failing query adds nothing and shows no message.
        /// </summary>
        private void powiadomieniaOnLine()
        {
            try
            {
                SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectString);
                conn.Open();
                // isnull(max(...),0) always returns one row, so Rows[0][0] below exists; with no
                // stored notifications it yields 0 and every matching remote row passes
                // pow_id>@odId.
                SqlDataAdapter adapter = new SqlDataAdapter("select isnull(max(pow_dokId),0) idPow from zenvodor_wyp_powiadomienia where pow_doktyp='Systemowa'",conn);
                DataTable dti = new DataTable();
                adapter.Fill(dti);
                conn.Close();
                string odKtoreID = dti.Rows[0][0].ToString();

                string nip=Properties.Settings.Default.SubiektNIP;
                MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection("server=notifications.example;database=notifications_db;uid=notifications_user;password=PASSWORD_PLACEHOLDER; connectiontimeout = 5");
                myConnection.Open();
                // The validity bound is today's date in yyyyMMdd form with "0000" appended. The
                // value 'all' works as a wildcard for program, nip and tryb.
                String strRecordSelect = "SELECT * FROM `zl_powiadomienia` where pow_wazneDo >= "+DateTime.Now.ToString("yyyyMMdd")+"0000 and (pow_program=@program or pow_program = 'all') and (pow_nip=@nip or pow_nip='all') and (pow_tryb=@tryb OR pow_tryb='all') and pow_id>@odId";
                MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand(strRecordSelect, myConnection);
                myCommand.Parameters.AddWithValue("@program", Properties.Settings.Default.programWybrany);
                myCommand.Parameters.AddWithValue("@nip", nip);
                myCommand.Parameters.AddWithValue("@tryb", Properties.Settings.Default.programWybranyPrzeznaczenie);
                myCommand.Parameters.AddWithValue("@odId", odKtoreID);
                MySql.Data.MySqlClient.MySqlDataAdapter mySqlData = new MySql.Data.MySqlClient.MySqlDataAdapter(myCommand);
		        DataTable dt = new DataTable();   
		        mySqlData.Fill(dt);
                myConnection.Close();
                // One writer instance is reused for every fetched row.
                classZlecenieEdytuj twrite = new classZlecenieEdytuj();
		        foreach(DataRow dr in dt.Rows)
		        {
                    // Apostrophes are removed from the id and the message before they are passed
                    // on.
                    twrite.powiadomienieDodaj(dr["pow_data"].ToString(), "", "-1", "Systemowa", dr["pow_id"].ToString().Replace("'", ""), Properties.Settings.Default.programWybranyPrzeznaczenie, dr["pow_wiadomosc"].ToString().Replace("'", ""), "0", "ValraNex", dr["pow_link"].ToString(), "");
                }
            }
            catch { }
            
        }
        
        /// <summary>
        /// The settings tab is hidden whenever its flag is set. Every other tab is hidden only when
        /// its flag is set and it is not the selected program, so with programWybrany "Optyk" and
        /// programUkryjOptyk true, ribbonTab6 stays visible.
        /// </summary>
        private void ukryjProgram()
        {
            if(Properties.Settings.Default.programUkryjUstawienia)
            {
                ribbonTab3.Visible = false;
            }

            if(Properties.Settings.Default.programUkryjSprzedaz && Properties.Settings.Default.programWybrany!="Sprzedaż")
            {
                ribbonTab5.Visible = false;
            }

            if(Properties.Settings.Default.programUkryjSerwisGT && Properties.Settings.Default.programWybrany != "SerwisGT")
            {
                ribbonTab4.Visible = false;
            }

            if(Properties.Settings.Default.programUkryjWypozyczalnia && Properties.Settings.Default.programWybrany != "Wypożyczalnia")
            {
                ribbonTab2.Visible = false;
            }

            if(Properties.Settings.Default.programUkryjOptyk && Properties.Settings.Default.programWybrany != "Optyk")
            {
                ribbonTab6.Visible = false;
            }

			if(Properties.Settings.Default.programUkryjTimeZENVODOR && Properties.Settings.Default.programWybrany != "TimeZENVODOR")
            {
                ribbonTab7.Visible = false;
            }

			if(Properties.Settings.Default.programUkryjRestoZENVODOR && Properties.Settings.Default.programWybrany != "RestoZENVODOR")
            {
                ribbonTab8.Visible = false;
            }

            if (Properties.Settings.Default.programUkryjProdukcja && Properties.Settings.Default.programWybrany != "Produkcja")
            {
                ribbonTab1.Visible = false;
            }

            if (Properties.Settings.Default.programUkryjMenadzer && Properties.Settings.Default.programWybrany != "Menadżer")
            {
                ribbonTab9.Visible = false;
            }
            
            // Redraws the ribbon so the hidden tabs disappear at once.
            ribbon1.Refresh();
        }

        /// <summary>
        /// Fills in the document id and number for orders still marked 0/'0'. It matches each order
        /// to the document whose subtitle is 'Zlecenie: ' plus the order id, so order 57 matches
        /// 'Zlecenie: 57'. The branch that checks sqlProgram through AppSettingManager leaves sql
        /// empty, so nothing runs for it.
        /// </summary>
        private void AktualizujPowiazaniaMale()
        {
            // Open is outside the try, so a failure to connect reaches the caller instead of the
            // message box. Close after the catch runs on both the success path and the
            // handled-error path.
            SqlConnection conn = new SqlConnection(polacz);
            conn.Open();
            try
            {
                string sql = "";
                if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    sql = " update zenvodor_wyp_SerZlecenia set zl_dokid = dok_id ,zl_doknrpelny = dok_NrPelny from dok__Dokument where zl_dokid=0 and zl_doknrpelny='0' and dok_Podtytul = 'Zlecenie: '+convert(varchar(18),zl_id) ";
                }
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    sql = " update zenvodor_wyp_SerZlecenia set zl_dokid = id ,zl_doknrpelny = NumerWewnetrzny_PelnaSygnatura from [ModelDanychContainer].[Dokumenty] where zl_dokid=0 and zl_doknrpelny='0' and Podtytul = 'Zlecenie: '+convert(varchar(18),zl_id) ";
                }
                else if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
                {

                }
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    sql = " update zenvodor_wyp_SerZlecenia set zl_dokid ='' where zl_id=-5000";
                }

                if (sql != "")
                {
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    int k = cmd.ExecuteNonQuery();
                    // The tooltip appears only when at least one row changed. It is placed 50,50
                    // from label20 and shown for 3000 ms.
                    if (k > 0)
                    {
                        toolTip11.ToolTipTitle = "Powiązania";
                        toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                        toolTip11.Show("\r\nPowiązano "+k.ToString()+" zleceń z dokumentami sprzedaży", label20, 50, 50, 3000);   
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            conn.Close();
        }


        /// <summary>
        /// Sums the formatted values of column c over the selected rows (header shown blue) or over
        /// all rows (header shown black). Convert.ToDecimal uses the current culture. Any cell that
        /// fails to parse, such as an empty one, resets the sum to 0 and stops the loop.
        /// </summary>
        private void suma(bool odPrawej,DataGridViewColumn c, DataGridView d, bool multiselect, bool wNowejLini)
        {
            decimal suma = 0;
            if (multiselect)
            {
                foreach (DataGridViewRow dr in d.SelectedRows)
                {
                    try
                    {
                        suma = suma + Convert.ToDecimal(dr.Cells[c.Name].FormattedValue.ToString());
                    }
                    catch
                    {
                        suma = 0;
                        break;
                    }
                }
                d.EnableHeadersVisualStyles = false;
                c.HeaderCell.Style.ForeColor = Color.Blue;
            }
            else
            {
                foreach (DataGridViewRow dr in d.Rows)
                {
                    try
                    {
                        suma = suma + Convert.ToDecimal(dr.Cells[c.Name].FormattedValue.ToString());
                    }
                    catch
                    {
                        suma = 0;
                        break;
                    }
                }
                d.EnableHeadersVisualStyles = false;
                c.HeaderCell.Style.ForeColor = Color.Black;
            }
            // Keeps only the text before the first line break. In the new-line layout this drops a
            // sum added earlier, so repeated calls replace it: "Kwota\r\n3.50" becomes "Kwota\r\n"
            // plus the new sum.
            var pierwsy = c.HeaderText.Split(new Char[] { '\n', '\r' }).FirstOrDefault();
            if (wNowejLini)
            {
                c.HeaderText = pierwsy + "\r\n" + suma.ToString("n2");
            }
            else
            {
                c.HeaderText = pierwsy + " " + suma.ToString("n2");
            }
            // The tooltip repeats the whole header, so the sum can still be read when the header
            // is cut off.
            c.ToolTipText = c.HeaderText;
            // When odPrawej is false, the header's existing alignment is left unchanged.
            if (odPrawej)
            {
                c.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            }
            
        }
        

        
        

    }
       
}
