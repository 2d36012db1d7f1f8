/*
 * Stores files as binary data in a database table, each row tied to an owner id and a record type,
 * and reads them back. dodajPlik reads a file from disk and inserts it as a new row, while
 * odczytajPlik writes a stored row's bytes to the temp folder and opens them. Each call opens its
 * own connection from the connection string field, and errors are shown in a message box and
 * turned into a false or empty result instead of being thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Program
{
    // pliki kartotek (zdjęcia, wydruki, dokumenty) w tabeli zenvodor_wyp_pojazdyFoto
    class biblioteka
    {
        /// <summary>
        /// Connection string taken from the application settings when the instance is created.
        /// </summary>
        string polacz = Properties.Settings.Default.connectString;

        /// <summary>
        /// dodaje plik do kartoteki; x = "1": plik z dlg.FileName bez pytania, inaczej okno wyboru pliku
        /// </summary>
        public bool dodajPlik(string id, string typKartoteki, OpenFileDialog dlg, string rodzaj, string opis, string nazwaPliku, string x)
        {
            try
            {
                // With x equal to "1" the caller has already set dlg.FileName and no dialog
                // appears; any other value shows the dialog, and cancelling it returns false.
                if (x != "1")
                {
                    if (dlg.ShowDialog() != DialogResult.OK) return false;
                }
                if (!File.Exists(dlg.FileName))
                {
                    MessageBox.Show("Nie znaleziono pliku: " + dlg.FileName);
                    return false;
                }
                if (nazwaPliku == "") nazwaPliku = Path.GetFileName(dlg.FileName);
                byte[] dane = File.ReadAllBytes(dlg.FileName);

                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                // The new id is computed inside the insert as the current maximum plus one, or 1
                // on an empty table, and the row starts with the deleted flag 0.
                SqlCommand cmd = new SqlCommand(@"insert into zenvodor_wyp_pojazdyFoto (pojf_id, pojf_idpoj, pojf_rodzaj, pojf_nazwa, pojf_opis, pojf_plik, pojf_image, pojf_dodano, pojf_del)
 values ((select isnull(max(pojf_id),0)+1 from zenvodor_wyp_pojazdyFoto), @idpoj, @rodzaj, @nazwa, @opis, @plik, @image, @dodano, 0)", conn);
                cmd.Parameters.AddWithValue("@idpoj", id);
                cmd.Parameters.AddWithValue("@rodzaj", typKartoteki);
                // The rodzaj argument goes into the name column, while typKartoteki fills the type
                // column.
                cmd.Parameters.AddWithValue("@nazwa", rodzaj);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@plik", nazwaPliku);
                // Size -1 declares varbinary(max), so the whole file is sent whatever its length.
                cmd.Parameters.Add("@image", SqlDbType.VarBinary, -1).Value = dane;
                cmd.Parameters.AddWithValue("@dodano", DateTime.Now);
                cmd.ExecuteNonQuery();
                conn.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd dodania pliku: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// zapisuje plik o pojf_id do katalogu tymczasowego i otwiera go
        /// </summary>
        public void odczytajPlik(string id)
        {
            try
            {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                SqlDataAdapter da = new SqlDataAdapter("select pojf_plik, pojf_image from zenvodor_wyp_pojazdyFoto where pojf_id=@id", conn);
                da.SelectCommand.Parameters.AddWithValue("@id", id);
                DataTable dt = new DataTable();
                da.Fill(dt);
                conn.Close();
                // A missing row and a null blob both end with the same message, and nothing is
                // written to disk.
                if (dt.Rows.Count == 0 || dt.Rows[0]["pojf_image"] == DBNull.Value)
                {
                    MessageBox.Show("Brak pliku.");
                    return;
                }
                // The id prefix keeps rows with equal stored names apart, and GetFileName drops
                // any folder part of the stored name; id 7 with name a.pdf gives 7_a.pdf in the
                // temp folder.
                string plik = Path.Combine(Path.GetTempPath(), id + "_" + Path.GetFileName(dt.Rows[0]["pojf_plik"].ToString()));
                File.WriteAllBytes(plik, (byte[])dt.Rows[0]["pojf_image"]);
                // Opens the written file with the program associated with its extension.
                Process.Start(plik);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd odczytu pliku: " + ex.Message);
            }
        }
    }
}
