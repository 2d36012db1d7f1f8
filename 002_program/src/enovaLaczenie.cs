/*
 * Drives the creation of a trade document in the enova database for an order or contract, and
 * records the result. wypisz starts the external wypisz.exe with positional settings and waits for
 * it to exit. sprawdz looks in enova's DokHandlowe table for a document whose opis contains the
 * order marker, and sets the wypisane field if one is found. aktualizuj finds the created document
 * by the opis marker and the NumerPelny prefix. It then writes that number back into the program's
 * own contract or order tables.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Program.Properties;

namespace Program
{
    class enovaLaczenie
    {
        /// <summary>
        /// Only sprawdz sets this, and only to true; nothing in this class sets it back, so a
        /// reused instance keeps reporting true.
        /// </summary>
        public bool wypisane = false;
        /// <summary>
        /// wypisuje prawdziwy dokument handloey na podst.zlecenia
        /// </summary>
        /// <param name="id">zl_id zlecenia</param>
        public void wypisz(string id, string typDokumentu, string typDefinicji, string bufor) //typ: PAA
        {
            // Each value is wrapped in double quotes so that values containing spaces stay one
            // argument; the order of these lines is the order in which the executable receives
            // them.
            string args = "";
            args += " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
            args += " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
            args += " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
            args += " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
            args += " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
            args += " \"" + Properties.Settings.Default.enovaOperator+ "\"";
            args += " \"" + Properties.Settings.Default.enovaHaslo + "\"";
            args += " \"" + Properties.Settings.Default.enovaBaza + "\"";
            args += " \"" + Properties.Settings.Default.enovaMagazynId + "\"";
            args += " \"" + bufor + "\"";
            args += " \"" + typDokumentu + "\"";
            args += " \"" + id + "\"";
            args += " \"" + Properties.Settings.Default.connectString + "\"";
            args += " \"" + Properties.Settings.Default.enovaMagazynSymbol + "\"";
            args += " \"" + Properties.Settings.Default.programWybrany + "\"";
            args += " \"" + typDefinicji + "\"";
            args += " \"" + Properties.Settings.Default.enovaPodmiot + "\"";
            args += " \"" + Properties.Settings.Default.enovaCenaSprzedazyNazwa + "\"";
            // The executable is looked up in the enova subfolder of the application's startup
            // folder, and that folder also becomes its working directory.
            string fileName = Application.StartupPath + "\\enova\\wypisz.exe";
            Process proc = new Process();
            proc.StartInfo.Arguments = args;
            proc.StartInfo.FileName = fileName;
            proc.StartInfo.WorkingDirectory = Path.GetDirectoryName(fileName);
            proc.Start();
            // Blocks the calling thread until the process ends; the exit code is not read, so
            // whether a document was created is learned only by querying DokHandlowe, as
            // aktualizuj does.
            proc.WaitForExit();

        }
        public void sprawdz(string zlecenie,string typDokumentu)
        {
            SqlConnection cn = new SqlConnection(Properties.Settings.Default.connectString);
            cn.Open();
            SqlDataAdapter da = new SqlDataAdapter(@"SELECT id, NumerPelny  FROM [" + Properties.Settings.Default.enovaBaza + "].[dbo].[DokHandlowe] where opis like'%Zlecenie: ' + @zlecenie + '%'", cn);
            // A null order number becomes an empty string, giving the pattern '%Zlecenie: %',
            // which matches any document carrying that marker.
            da.SelectCommand.Parameters.AddWithValue("@zlecenie", zlecenie ?? "");
            // Replacing CommandText keeps the parameter collection, so @zlecenie still binds; the
            // Wypożyczalnia check runs last, so it overrides the RWm text when both apply.
            if (typDokumentu == "RWm")
                da.SelectCommand.CommandText = @"SELECT id, NumerPelny  FROM [" + Properties.Settings.Default.enovaBaza + "].[dbo].[DokHandlowe] where opis like'%Koszty do zlecenia: ' + @zlecenie + '%'";
            if (Properties.Settings.Default.programWybrany == "Wypożyczalnia")
                da.SelectCommand.CommandText = @"SELECT id, NumerPelny  FROM [" + Properties.Settings.Default.enovaBaza + "].[dbo].[DokHandlowe] where opis like'%Umowa: ' + @zlecenie + '%'";
            DataTable dt = new DataTable();
            da.Fill(dt);
            cn.Close();

            // Several documents may match, but only the first row's NumerPelny is shown.
            if (dt.Rows.Count > 0)
            {
                wypisane = true;
                MessageBox.Show("Wystawiono już dokument handlowy: " + dt.Rows[0][1].ToString());
            }

        }

        /// <summary>
        /// sprawdza czy w enova jest dokument handlowy z podanym nr zlecenia
        /// sprawdza czy w enova jest dokument handlowy o podanym typie - PAA itd.
        /// </summary>
        /// <param name="zlecenie">nr zlecenia</param>
        /// <param name="typDefinicja">typ definicji - PAA itp.</param>
        /// <param name="zlId">id zlecenia w NEXO</param>
        public void aktualizuj(string zlecenie, string typDefinicja , string zlId , string typDokumentu) //typ: PAA
        {
            SqlConnection cn = new SqlConnection(Properties.Settings.Default.connectString);
            cn.Open();
            // Both conditions must hold: for example, zlecenie "Z15" and typDefinicja "PAA" match
            // a document whose opis contains "Zlecenie: Z15" and whose NumerPelny starts with
            // "PAA".
            SqlDataAdapter da = new SqlDataAdapter(@"SELECT id, NumerPelny  FROM [" + Properties.Settings.Default.enovaBaza + "].[dbo].[DokHandlowe] where opis like'%Zlecenie: ' + @zlecenie + '%' and NumerPelny like @typDefinicja + '%'", cn);
            da.SelectCommand.Parameters.AddWithValue("@zlecenie", zlecenie ?? "");
            da.SelectCommand.Parameters.AddWithValue("@typDefinicja", typDefinicja ?? "");
            if (typDokumentu == "RWn")
                da.SelectCommand.CommandText = @"SELECT id, NumerPelny  FROM [" + Properties.Settings.Default.enovaBaza + "].[dbo].[DokHandlowe] where opis like'%RWn do: ' + @zlecenie + '%' and NumerPelny like @typDefinicja + '%'";
            if (typDokumentu == "RWm")
                da.SelectCommand.CommandText = @"SELECT id, NumerPelny  FROM [" + Properties.Settings.Default.enovaBaza + "].[dbo].[DokHandlowe] where opis like'%Koszty do zlecenia: ' + @zlecenie + '%' and NumerPelny like @typDefinicja + '%'";
            // As in sprawdz, the later assignment wins: Wypożyczalnia overrides RWm, which
            // overrides RWn.
            if (Properties.Settings.Default.programWybrany == "Wypożyczalnia")
                da.SelectCommand.CommandText = @"SELECT id, NumerPelny  FROM [" + Properties.Settings.Default.enovaBaza + "].[dbo].[DokHandlowe] where opis like'%Umowa: ' + @zlecenie + '%'  and NumerPelny like @typDefinicja + '%'";
            DataTable dt = new DataTable();
            da.Fill(dt);
            cn.Close();
            // With zero rows nothing is written. With several rows the method warns and writes
            // nothing, except for RWn. For RWn, or when exactly one row matches, the first row's
            // number is recorded.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Nie wypisano dokumentu.");
            }
            else
            if ((dt.Rows.Count > 1) && (typDokumentu != "RWn"))
            {
                MessageBox.Show("Uwaga: znaleziono wiele dokumentów do zlecenia.");
            }
            else
            {
                MessageBox.Show("Dodano dokument: " + dt.Rows[0]["NumerPelny"].ToString());
                try
                {
                    if (Properties.Settings.Default.programWybrany == "Wypożyczalnia")
                    {
                        cn = new SqlConnection(Properties.Settings.Default.connectString);
                        // Two statements run as one batch on the contract row: store the document
                        // number, then set umof_idfv to '-3'.
                        string sql = " update zenvodor_wyp_umowyFv set umof_FVNumerPelny = @numer where umof_id=@zlId";
                        sql += " update zenvodor_wyp_umowyFv set umof_idfv = '-3' where umof_id=@zlId";
                        SqlCommand cmd = new SqlCommand(sql, cn);
                        cmd.Parameters.AddWithValue("@numer", dt.Rows[0]["NumerPelny"].ToString());
                        cmd.Parameters.AddWithValue("@zlId", zlId);
                        // A timeout of 0 lets the update wait without limit.
                        cmd.CommandTimeout = 0;
                        cn.Open();
                        var a = cmd.ExecuteNonQuery();
                        cn.Close();
                    }
                    else
                    {
                        cn = new SqlConnection(Properties.Settings.Default.connectString);
                        // This is not a verbatim literal, so \r\n becomes real CR and LF
                        // characters inside the SQL string, and the new line is prepended to the
                        // existing zl_uwagi.
                        string sql = " update zenvodor_wyp_SerZlecenia set zl_uwagi='***** Dokument: ' + @numer + '\r\n'+zl_uwagi where zl_id=@zlId";
                        sql += " update zenvodor_wyp_SerZlecenia set zl_dokid='-3' where zl_id=@zlId";
                        // The new status is the zlecStatus row with symbol 'W' whose przeznaczenie
                        // equals this order's zl_przeznaczenie, looked up through a subquery on
                        // the same order.
                        sql += " update zenvodor_wyp_SerZlecenia set zl_status=(select zlecs_id from zenvodor_wyp__sl_zlecStatus where  zlecs_symbol= 'W' and zlecs_przeznaczenie=(select zl_przeznaczenie from zenvodor_wyp_SerZlecenia where zl_id=@zlId) )  where zl_id=@zlId";
                        // For RWn and RWm the batch is replaced, not extended, so only the note is
                        // prepended and zl_dokid and zl_status keep their values.
                        if (typDokumentu == "RWn")
                            sql = " update zenvodor_wyp_SerZlecenia set zl_uwagi='***** RWn: ' + @numer + '\r\n'+zl_uwagi where zl_id=@zlId";
                        if (typDokumentu == "RWm")
                            sql = " update zenvodor_wyp_SerZlecenia set zl_uwagi='***** RW materiały: ' + @numer + '\r\n'+zl_uwagi where zl_id=@zlId";
                        SqlCommand cmd = new SqlCommand(sql, cn);
                        cmd.Parameters.AddWithValue("@numer", dt.Rows[0]["NumerPelny"].ToString());
                        cmd.Parameters.AddWithValue("@zlId", zlId);
                        cmd.CommandTimeout = 0;
                        cn.Open();
                        var a = cmd.ExecuteNonQuery();
                        cn.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Update errors are only shown and then swallowed, after the "Dodano dokument"
                    // message has already appeared.
                    MessageBox.Show("Błąd: " + ex.Message);
                }
                finally
                {
                }
            }
        }
    }
}
