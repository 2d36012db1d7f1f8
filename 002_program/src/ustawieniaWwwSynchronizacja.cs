/*
 * Sends rental data from the local SQL Server database to a remote MySQL database. rezerwacje
 * sends reservations, and pojazdy sends vehicles along with up to ten JPEG photos each by FTP.
 * Both methods first check the subscription date and reset wykonano. They then read only the rows
 * whose change stamp is at or after the last sync time kept in zenvodor_wyp__Synchronizacja, and
 * for each row delete the remote copy and insert a fresh one. The stored sync time is moved
 * forward only when no row error (reservations) or photo error (vehicles) occurred, so unsent rows
 * are picked up again on the next run.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Net;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Program
{
    class ustawieniaWwwSynchronizacja
    {
        /// <summary>
        /// Count of rows sent by the last rezerwacje or pojazdy call. It is reset at the start of
        /// each call and set only just before returning true, so a failed call leaves it at 0.
        /// </summary>
        public int wykonano = 0;


        /// <summary>
        /// Called before any database work, so an exception later in the method leaves the counter
        /// at 0 instead of an older count.
        /// </summary>
        void zerowanie()
        {
            wykonano = 0;
        }

        /// <summary>
        /// Returns false when the subscription has expired or when an error escapes the row loop.
        /// cicho suppresses only the final count message, not the estimate or error boxes.
        /// </summary>
        public bool rezerwacje(bool cicho)
        {
            // Today is formatted as yyyyMMdd and parsed as a number, so a stored end date in the
            // same form compares by day: a smaller number is an earlier day.
            if (Properties.Settings.Default.programAbonamentData < Convert.ToInt64(DateTime.Now.ToString("yyyyMMdd")))
            {
                MessageBox.Show("Uwaga: Twój abonament na aktualizację wygasł: " + Properties.Settings.Default.programAbonamentData + ". \r\n" +
                    "Ta opcja wymaga aktywnego abonamentu.\r\n" +
                    "Wyłączono automatyczną synchronizację wypożyczalni.", "Abonament na aktualizację", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Automatic sync is switched off and the setting saved, so the change persists
                // after the program restarts.
                Properties.Settings.Default.wypozyczalniaSynchronizacjaAutomat = false;
                Properties.Settings.Default.Save();
                return false;

            }//koniec sprawdzania abonamentu

            zerowanie();
            // Open is outside the try, so a failure to connect locally propagates to the caller
            // instead of being shown by the catch below.
            SqlConnection polaczenie = new SqlConnection(Properties.Settings.Default.connectString);
            polaczenie.Open();
            try
            {
                // The remote tenant key is wwwPanelId when that is non-empty, otherwise
                // SubiektNIP. In demo mode "_demo" is appended, e.g. wwwPanelId "" and SubiektNIP
                // "123" give "123_demo", keeping demo rows apart from real ones.
                string rezNipId = Properties.Settings.Default.SubiektNIP;
                if (Properties.Settings.Default.wwwPanelId != "")
                {
                    rezNipId = Properties.Settings.Default.wwwPanelId;

                }

                if (Properties.Settings.Default.Demo) { rezNipId += "_demo"; }

                //lokalac informacji
                string mysql = @"select rez_id,rez_idOjca,@rezNipId rez_nipId , rez_nrroz rez_oddzial, rez_przeznaczenie, rez_pojazd rez_pojid, rez_start,rez_stopOdbior
from zenvodor_wyp__rezerwacje ";
                // Only rows changed at or after the stored reservation sync time are read. The
                // tenant key goes in as a parameter and comes back as a column of each row.
                mysql += "  where rez_poprawa >=(select syn_rezerwacje from zenvodor_wyp__Synchronizacja) ";

                SqlDataAdapter zapytanie = new SqlDataAdapter(mysql, polaczenie);
                zapytanie.SelectCommand.Parameters.AddWithValue("@rezNipId", rezNipId ?? "");
                DataTable wynik = new DataTable();
                zapytanie.Fill(wynik);

                int licznik = 0;
                bool bladWiersza = false;

                if (wynik.Rows.Count > 0)
                {


                    // Above 19 rows an estimate is shown at about five rows per second, using
                    // integer division: 40 rows gives 8 seconds, 24 rows gives 4.
                    if (wynik.Rows.Count > 19)
                    {
                        MessageBox.Show("Do zaktualizowania: " + wynik.Rows.Count.ToString() + ", może to potrwać ok: " + (wynik.Rows.Count / 5).ToString() + " sekund");

                    }
                    //connect to www
                    MySqlConnection polaczenieWeb = new MySqlConnection("server=db.example;database=serwis_zlecenia;uid=DB_USER;password=DB_PASSWORD; connectiontimeout = 5");

                    // If opening fails here, the failure shows up as an error on each row in the
                    // loop, which sets bladWiersza and keeps the sync time from moving.
                    try
                    {
                        polaczenieWeb.Open();
                    }
                    catch
                    {
                    }




                    //pozycje dokumentu
                    foreach (DataRow wiersz in wynik.Rows)
                    {

                        // Each row has its own try, so one failed row is reported and flagged and
                        // the loop goes on with the next.
                        try
                        {
                            // Removes the remote row with this id and also any rows whose
                            // rez_idOjca points to it, limited to this tenant. The insert below
                            // then adds back only this row, so a changed row replaces its old
                            // remote copy.
                            string usunStara = @" delete from `zl_pojazdyRezerwacja` where (rez_id=@rez_id or rez_idOjca = @rez_id) and rez_nipId=@rez_nipId ";
                            MySqlCommand polecenieWeb1 = new MySqlCommand(
                                usunStara,
                                polaczenieWeb);
                            polecenieWeb1.Parameters.AddWithValue("@rez_id", wiersz["rez_id"]);
                            polecenieWeb1.Parameters.AddWithValue("@rez_nipId", rezNipId ?? "");
                            polecenieWeb1.ExecuteNonQuery();

                            string dodajNowa = @" INSERT INTO `zl_pojazdyRezerwacja`(`rez_id`, `rez_idOjca`, `rez_nipId`, `rez_oddzial`, `rez_przeznaczenie`, `rez_pojid`, `rez_start`, `rez_stop`) 
VALUES 
(
    @rez_id, @rez_idOjca, @rez_nipId,  @rez_oddzial,  @rez_przeznaczenie,  @rez_pojid,  @rez_start,  @rez_stop
)";

                            MySqlCommand polecenieWeb = new MySqlCommand(
                               dodajNowa,
                                polaczenieWeb);
                            polecenieWeb.Parameters.AddWithValue("@rez_id", wiersz["rez_id"]);
                            polecenieWeb.Parameters.AddWithValue("@rez_idOjca", wiersz["rez_idOjca"]);
                            polecenieWeb.Parameters.AddWithValue("@rez_nipId", rezNipId ?? "");
                            polecenieWeb.Parameters.AddWithValue("@rez_oddzial", wiersz["rez_oddzial"].ToString());
                            polecenieWeb.Parameters.AddWithValue("@rez_przeznaczenie", wiersz["rez_przeznaczenie"].ToString());
                            polecenieWeb.Parameters.AddWithValue("@rez_pojid", wiersz["rez_pojid"]);
                            polecenieWeb.Parameters.AddWithValue("@rez_start", wiersz["rez_start"]);
                            // The local rez_stopOdbior value is stored in the remote rez_stop
                            // column.
                            polecenieWeb.Parameters.AddWithValue("@rez_stop", wiersz["rez_stopOdbior"]);
                            polecenieWeb.ExecuteNonQuery();

                            // Counts only rows whose delete and insert both finished without an
                            // exception.
                            licznik += 1;
                        }
                        catch (Exception x)
                        { bladWiersza = true; MessageBox.Show("Błąd 02 wysyłania na www: " + x.Message + "\r\nNr pozycji: " + wiersz["rez_id"].ToString()); }


                    }//koniec pozycji



                    try
                    {
                        polaczenieWeb.Close();
                    }
                    catch
                    {
                    }


                    // The stored time is the server's GETDATE() at the end of the run, written
                    // only when no row failed. With a failure, every row since the old stored time
                    // is sent again next time.
                    string mysqlPozDok = @"  update zenvodor_wyp__Synchronizacja set syn_rezerwacje =GETDATE() where syn_id=1 ";
                    SqlCommand polecenie1 = new SqlCommand(mysqlPozDok, polaczenie);
                    if (!bladWiersza) { polecenie1.ExecuteNonQuery(); }



                }//jak cokolwiek do synchronizacji

                // When no rows changed, the block above is skipped entirely and the method still
                // returns true with a count of 0.
                if (!cicho) { MessageBox.Show("Zaktualizowano lub dodano: " + licznik.ToString() + " rekordów"); }
                wykonano = licznik;
                return (true);

            }
            catch (Exception x)
            {
                // Errors outside the row loop, such as in the local query, are shown with code 02
                // and give false. The finally still closes the local connection.
                MessageBox.Show("Błąd 02 wysyłania na www: " + x.Message); return (false);
            }
            finally
            {
                polaczenie.Close();
            }


        }//rezerwacje




        /// <summary>
        /// Same overall shape as rezerwacje, with four differences. The start time is captured
        /// before reading, and vehicles not flagged for publishing are only deleted remotely.
        /// Photos are uploaded after each insert. An error in a row aborts the whole run.
        /// </summary>
        public bool pojazdy(bool cicho)
        {

            if (Properties.Settings.Default.programAbonamentData < Convert.ToInt64(DateTime.Now.ToString("yyyyMMdd")))
            {
                MessageBox.Show("Uwaga: Twój abonament na aktualizację wygasł: " + Properties.Settings.Default.programAbonamentData + ". \r\n" +
                    "Ta opcja wymaga aktywnego abonamentu.\r\n" +
                    "Wyłączono automatyczną synchronizację wypożyczalni.", "Abonament na aktualizację", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Properties.Settings.Default.wypozyczalniaSynchronizacjaAutomat = false;
                Properties.Settings.Default.Save();
                return false;

            }//koniec sprawdzania abonamentu

            zerowanie();
            SqlConnection polaczenie = new SqlConnection(Properties.Settings.Default.connectString);
            polaczenie.Open();
            try
            {
                string nipId = Properties.Settings.Default.SubiektNIP;
                if (Properties.Settings.Default.wwwPanelId != "")
                {
                    nipId = Properties.Settings.Default.wwwPanelId;

                }

                // Builds the same tenant key as rezerwacje: wwwPanelId if set, otherwise
                // SubiektNIP, plus "_demo" in demo mode.
                if (Properties.Settings.Default.Demo) { nipId += "_demo"; }


                //lokalac informacji
                string mysql = @"select 
poj_id,poj_symbol, @nip poj_nipId, @oddzial poj_oddzial, replace(poj_przeznaczenie,'ą','a') poj_przeznaczenie
, poj_nrrej,poj_marka,poj_model,poj_paliwo,poj_dtprodukcja,poj_pojemnosc,poj_moc,poj_osob
,poj_rodzaj,poj_nadwozie
,poj_OpisWWW
,poj_w1,poj_w2,poj_w3,poj_w4 
,poj_cenaBrutto
,poj_cenaBruttoGodz
,CAST(isnull(poj_Aktywny,0) AS INT) +CAST(isnull(poj_publikujWww,0) AS INT)  Publikuj
 from zenvodor_wyp_pojazdy ";
                // Publikuj in the query is the sum of poj_Aktywny and poj_publikujWww with nulls
                // counted as 0, so it is 2 only when both flags are set. poj_przeznaczenie has 'ą'
                // replaced by 'a' before sending.
                mysql += "  where poj_poprawa >=(select syn_pojazdy from zenvodor_wyp__Synchronizacja) ";

                SqlDataAdapter zapytanie = new SqlDataAdapter(mysql, polaczenie);
                zapytanie.SelectCommand.Parameters.AddWithValue("@nip", nipId ?? "");
                // poj_oddzial for every row comes from the ProgramSymbolZlec setting, not from the
                // vehicle table.
                zapytanie.SelectCommand.Parameters.AddWithValue("@oddzial", Properties.Settings.Default.ProgramSymbolZlec ?? "");
                // The server time is taken before the rows are read and later stored as
                // syn_pojazdy. Vehicles edited during the run therefore have a change stamp at or
                // after it and are sent again next time.
                DateTime czasStartu = (DateTime)new SqlCommand("select GETDATE()", polaczenie).ExecuteScalar();
                bool bladZdjec = false;
                DataTable wynik = new DataTable();
                zapytanie.Fill(wynik);

                int licznik = 0;

                if (wynik.Rows.Count > 0)
                {


                    // Same estimate as for reservations: about five rows per second with integer
                    // division.
                    if (wynik.Rows.Count > 19)
                    {
                        MessageBox.Show("Do zaktualizowania: " + wynik.Rows.Count.ToString() + ", może to potrwać ok: " + (wynik.Rows.Count / 5).ToString() + " sekund");

                    }
                    //connect to www
                    MySqlConnection polaczenieWeb = new MySqlConnection("server=db.example;database=serwis_zlecenia;uid=DB_USER;password=DB_PASSWORD; connectiontimeout = 5");

                    // A failed open surfaces as an exception on the first row, which aborts the
                    // method through the row catch below.
                    try
                    {
                        polaczenieWeb.Open();
                    }
                    catch
                    {
                    }




                    //pozycje dokumentu
                    foreach (DataRow wiersz in wynik.Rows)
                    {

                        try
                        {
                            // The delete runs for every changed vehicle, so a vehicle that is no
                            // longer published is removed from the remote table.
                            string usunStara = @" delete from `zl_pojazdy` where poj_id=@poj_id and poj_nipId=@poj_nipId ";
                            MySqlCommand polecenieWeb1 = new MySqlCommand(
                                usunStara,
                                polaczenieWeb);
                            polecenieWeb1.Parameters.AddWithValue("@poj_id", wiersz["poj_id"]);
                            // poj_nipId is the tenant key returned by the query as a column, so it
                            // equals nipId.
                            polecenieWeb1.Parameters.AddWithValue("@poj_nipId", wiersz["poj_nipId"].ToString());
                            polecenieWeb1.ExecuteNonQuery();

                            // Only rows with Publikuj equal to 2 are inserted and counted. Other
                            // rows stop here after their remote copy is deleted.
                            if (wiersz["Publikuj"].ToString() != "2") { continue; }

                            string dodajNowa = @" INSERT INTO `zl_pojazdy`(`poj_id`, `poj_symbol`, `poj_nipId`, `poj_oddzial`, `poj_przeznaczenie`, `poj_nrrej`, `poj_marka`, `poj_model`, `poj_paliwo`, `poj_dtprodukcja`, `poj_pojemnosc`, `poj_moc`, `poj_osob`, `poj_rodzaj`, `poj_nadwozie`, `poj_OpisWWW`, `poj_w1`, `poj_w2`, `poj_w3`, `poj_w4`, `poj_cenaBrutto`, `poj_cenaBruttoGodz`, `poj_email`) 
VALUES 
(
@poj_id, @poj_symbol, @poj_nipId, @poj_oddzial, @poj_przeznaczenie, @poj_nrrej, @poj_marka, @poj_model, @poj_paliwo, @poj_dtprodukcja, @poj_pojemnosc, @poj_moc, @poj_osob, @poj_rodzaj, @poj_nadwozie, @poj_OpisWWW, @poj_w1, @poj_w2, @poj_w3, @poj_w4, @poj_cenaBrutto, @poj_cenaBruttoGodz, @poj_email
)";

                            MySqlCommand polecenieWeb = new MySqlCommand(
                               dodajNowa,
                                polaczenieWeb);
                            polecenieWeb.Parameters.AddWithValue("@poj_id", wiersz["poj_id"]);
                            polecenieWeb.Parameters.AddWithValue("@poj_symbol", wiersz["poj_symbol"].ToString());
                            polecenieWeb.Parameters.AddWithValue("@poj_nipId", wiersz["poj_nipId"].ToString());
                            polecenieWeb.Parameters.AddWithValue("@poj_oddzial", wiersz["poj_oddzial"].ToString());
                            polecenieWeb.Parameters.AddWithValue("@poj_przeznaczenie", wiersz["poj_przeznaczenie"].ToString());
                            polecenieWeb.Parameters.AddWithValue("@poj_nrrej", wiersz["poj_nrrej"].ToString());
                            polecenieWeb.Parameters.AddWithValue("@poj_marka", wiersz["poj_marka"].ToString());
                            polecenieWeb.Parameters.AddWithValue("@poj_model", wiersz["poj_model"].ToString());
                            polecenieWeb.Parameters.AddWithValue("@poj_paliwo", wiersz["poj_paliwo"].ToString());
                            polecenieWeb.Parameters.AddWithValue("@poj_dtprodukcja", wiersz["poj_dtprodukcja"].ToString());
                            polecenieWeb.Parameters.AddWithValue("@poj_pojemnosc", wiersz["poj_pojemnosc"].ToString());
                            polecenieWeb.Parameters.AddWithValue("@poj_moc", wiersz["poj_moc"].ToString());
                            polecenieWeb.Parameters.AddWithValue("@poj_osob", wiersz["poj_osob"].ToString());
                            polecenieWeb.Parameters.AddWithValue("@poj_rodzaj", wiersz["poj_rodzaj"].ToString());
                            polecenieWeb.Parameters.AddWithValue("@poj_nadwozie", wiersz["poj_nadwozie"].ToString());
                            polecenieWeb.Parameters.AddWithValue("@poj_OpisWWW", wiersz["poj_OpisWWW"].ToString());
                            polecenieWeb.Parameters.AddWithValue("@poj_w1", wiersz["poj_w1"].ToString());
                            polecenieWeb.Parameters.AddWithValue("@poj_w2", wiersz["poj_w2"].ToString());
                            polecenieWeb.Parameters.AddWithValue("@poj_w3", wiersz["poj_w3"].ToString());
                            polecenieWeb.Parameters.AddWithValue("@poj_w4", wiersz["poj_w4"].ToString());
                            polecenieWeb.Parameters.AddWithValue("@poj_cenaBrutto", wiersz["poj_cenaBrutto"]);
                            polecenieWeb.Parameters.AddWithValue("@poj_cenaBruttoGodz", wiersz["poj_cenaBruttoGodz"]);
                            // The remote e-mail column is always sent empty.
                            polecenieWeb.Parameters.AddWithValue("@poj_email", "");
                            polecenieWeb.ExecuteNonQuery();


                            // The count grows before the photos are sent, so photo failures do not
                            // lower it.
                            licznik += 1;

                            //pliki publikacja
                            {
                                // Reads up to 10 photos of this vehicle that are not deleted, have
                                // rodzaj 'poj' and a .jpg file name, ordered by pojf_nazwa. It
                                // uses the local connection, which is still open here.
                                SqlDataAdapter zapytanieF = new SqlDataAdapter("select top 10 * from [zenvodor_wyp_pojazdyFoto] where pojf_plik like '%.jpg' and [pojf_del] =0 and pojf_rodzaj='poj' and [pojf_idpoj]=@idpoj order by [pojf_nazwa]", polaczenie);
                                zapytanieF.SelectCommand.Parameters.AddWithValue("@idpoj", wiersz["poj_id"]);
                                DataTable wynikF = new DataTable();
                                zapytanieF.Fill(wynikF);

                                // nr grows only after a successful upload, so a failed photo does
                                // not use up a number and the next photo takes its name.
                                int nr = 0;
                                foreach (DataRow wierszF in wynikF.Rows)
                                {
                                    // Photo errors are shown and set bladZdjec, which keeps
                                    // syn_pojazdy from moving forward. The loop continues with the
                                    // next photo.
                                    try
                                    {
                                        // The remote name is tenant key + "_id" + vehicle id +
                                        // "_nr" + nr + ".jpg". For example, key "ABC", vehicle 7
                                        // and first photo give "ABC_id7_nr0.jpg".
                                        string nazwaWeb = nipId + "_id" + wierszF["pojf_idpoj"].ToString().Replace("'", "''") + "_nr" + nr.ToString() + ".jpg";

                                        // The stored bytes are decoded as an image and saved again
                                        // as JPEG in the temp folder under the remote name. The
                                        // PictureBox only holds the decoded image.
                                        byte[] pdfcontents = (byte[])wierszF["pojf_image"];

                                        System.IO.MemoryStream memoir = new System.IO.MemoryStream(pdfcontents);
                                        System.Windows.Forms.PictureBox zdjecie = new PictureBox();
                                        zdjecie.Image = System.Drawing.Image.FromStream(memoir);
                                        zdjecie.Image.Save(System.IO.Path.GetTempPath() + nazwaWeb, System.Drawing.Imaging.ImageFormat.Jpeg);

                                        // The temp file is sent by FTP to the foto folder under
                                        // the same name.
                                        using (System.Net.WebClient request = new System.Net.WebClient())
                                        {
                                            request.Credentials = new System.Net.NetworkCredential("FTP_USER", "FTP_PASSWORD");
                                            byte[] fileData = request.UploadFile("ftp://files.example/foto/" + nazwaWeb, WebRequestMethods.Ftp.UploadFile, System.IO.Path.GetTempPath() + nazwaWeb);
                                        }

                                        nr += 1;
                                    }
                                    catch (Exception x)
                                    { bladZdjec = true; MessageBox.Show("Błąd 02 wysyłania na www: " + x.Message + "\r\nSymbol pozycji: " + wiersz["poj_symbol"].ToString()); }


                                }


                            }



                        }
                        catch (Exception x)
                        {
                            // Any other error in a row aborts the whole run with false.
                            // syn_pojazdy is not updated, so all changed vehicles are sent again
                            // next time.
                            MessageBox.Show("Błąd 02 wysyłania na www: " + x.Message + "\r\nSymbol pozycji: " + wiersz["poj_symbol"].ToString()); return false;
                        }

                    }//koniec pozycji



                    try
                    {
                        polaczenieWeb.Close();
                    }
                    catch
                    {
                    }



                    //ustaw czas aktualizacji
                    string mysqlPozDok = @"  update zenvodor_wyp__Synchronizacja set syn_pojazdy =@czasStartu where syn_id=1 ";
                    // The start time captured before the read becomes the new sync time, but only
                    // if no photo failed. Row errors never reach this point because they return
                    // early.
                    SqlCommand polecenie1 = new SqlCommand(mysqlPozDok, polaczenie);
                    polecenie1.Parameters.AddWithValue("@czasStartu", czasStartu);
                    if (!bladZdjec) { polecenie1.ExecuteNonQuery(); }



                }//jak cokolwiek do synchronizacji

                // The count covers inserted vehicles only, not vehicles that were just deleted
                // remotely.
                if (!cicho) { MessageBox.Show("Zaktualizowano lub dodano: " + licznik.ToString() + " rekordów"); }

                //polaczenie koniec
                try
                {
                    // Local connection is closed on the success path, and any error from Close is
                    // ignored.
                    polaczenie.Close();
                }
                catch
                {
                }

                //liczba zaktualizownaych pozycji 
                wykonano = licznik;

                return (true);

            }
            catch (Exception x)
            {
                // Code 01 marks errors outside the row loop, such as the local query or the sync
                // time update. Row and photo errors use code 02.
                MessageBox.Show("Błąd 01 wysyłania na www: " + x.Message); return (false);
            }


        }//pojazdy







    }

}
