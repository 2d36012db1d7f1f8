/*
 * Launches an external executable from the application's autodata folder for one vehicle, passing
 * a mode, a tax identifier and, when known, the vehicle's mid code as one quoted argument split by
 * pipes. If no mid code is given, it is first looked up by vehicle id in the database. Edition and
 * subscription settings can stop the launch, and any error is swallowed without a message.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace Program
{
    class AutoData
    {
        /// <summary>
        /// Blocks until the launched program exits, because it waits on the process from the
        /// calling thread.
        /// </summary>
        public void otworzAutodata(string tryb, string idPojazdu, string midPojazdu)
        {
            try
            {
                // Only an empty string triggers the lookup; a null mid code throws at the length
                // check below and ends in the outer silent catch.
                if (midPojazdu == "")
                {
                    try
                    {
                        using (SqlConnection polaczenie2 = new SqlConnection(Program.Properties.Settings.Default.connectString))
                        {
                            polaczenie2.Open();
                            SqlDataAdapter adapter = new SqlDataAdapter("select * from zenvodor_wyp_pojazdy where poj_id=@poj_id", polaczenie2);
                            adapter.SelectCommand.Parameters.AddWithValue("@poj_id", idPojazdu);
                            DataTable table = new DataTable();
                            adapter.Fill(table);
                            // If no row matches, Rows[0] throws, the inner catch swallows it and
                            // the mid code stays empty, so the program still launches without a
                            // vehicle code.
                            midPojazdu = table.Rows[0]["poj_mid"].ToString();
                        }
                    }
                    catch
                    {

                    }
                }
                if (Program.Properties.Settings.Default.programStandard == true)
                {
                    MessageBox.Show("Opcja dostępna tylko w wersji PRO.");
                    return;
                }
                // Today's date formatted as yyyyMMdd is read as a number, so the stored expiry
                // setting must use the same eight-digit form to compare correctly.
                if (Program.Properties.Settings.Default.programAbonamentData < Convert.ToInt64(DateTime.Now.ToString("yyyyMMdd")))
                {
                    MessageBox.Show("Abonament na ulepszenia wygasł,\r\nopcja dostępna tylko dla posiadaczy aktywnego abonamentu.");
                    return;
                }

                string argumenty = "";
                // A mid code of exactly three characters matches neither branch, so nothing is
                // launched and no message is shown.
                if (midPojazdu.Length < 3)
                {
                    if (Program.Properties.Settings.Default.programUzytkownikHaslo == "<SERVICE_PASSWORD>")
                    {
                        // When the stored user password equals this fixed value, ten zeros are
                        // sent instead of the configured tax identifier.
                        argumenty = argumenty + " \"" + tryb + "|0000000000\"";
                    }
                    else
                    {
                        argumenty = argumenty + " \"" + tryb + "|" + Program.Properties.Settings.Default.SubiektNIP + "\"";
                    }
                    string programName = Application.StartupPath + "\\autodata\\AutoData_ValraNex.exe";
                    Process Pr = new Process();
                    Pr.StartInfo.Arguments = argumenty;
                    Pr.StartInfo.FileName = programName;
                    Pr.StartInfo.WorkingDirectory = Path.GetDirectoryName(programName);
                    Pr.Start();
                    Pr.WaitForExit();
                }
                else if (midPojazdu.Length > 3)
                {
                    if (Program.Properties.Settings.Default.programUzytkownikHaslo == "<SERVICE_PASSWORD>")
                    {
                        argumenty = argumenty + " \"" + tryb + "|0000000000|" + midPojazdu + "\"";
                    }
                    else
                    {
                        // For mode X and mid 12345 the argument becomes a leading space followed
                        // by "X|<tax id>|12345" in quotes.
                        argumenty = argumenty + " \"" + tryb + "|" + Program.Properties.Settings.Default.SubiektNIP + "|" + midPojazdu + "\"";
                    }
                    string programName = Application.StartupPath + "\\autodata\\AutoData_ValraNex.exe";
                    Process Pr = new Process();
                    Pr.StartInfo.Arguments = argumenty;
                    Pr.StartInfo.FileName = programName;
                    Pr.StartInfo.WorkingDirectory = Path.GetDirectoryName(programName);
                    Pr.Start();
                    Pr.WaitForExit();
                }
            }
            catch
            {
            }
        }
    }
}
