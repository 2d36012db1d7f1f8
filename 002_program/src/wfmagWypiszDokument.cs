/*
 * Turns a service job into an order header and order items in the ZAMOWIENIE and
 * POZYCJA_ZAMOWIENIA tables, and checks whether such an order already exists. wypiszDokument
 * writes the job's number into the order remarks as 'Zlecenie: ' plus the number. czyWystawiono
 * searches the remarks for that same text, so the two methods must keep the format in step.
 * wypiszDokument does all of its reads and writes on one connection and transaction, in this
 * order: next order id, header, items, then the job's remarks and status. It commits at the end or
 * rolls everything back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    // wypisuje w WF-Mag (ta sama baza, tabele ZAMOWIENIE, POZYCJA_ZAMOWIENIA) zamówienie od odbiorcy do zlecenia;
    // towary i kontrahenci WF-Mag są w programie pod ujemnym id (wfmagSynchronizacja)
    class wfmagWypiszDokument
    {
        string polacz = Properties.Settings.Default.connectString;

        /// <summary>
        /// Returns the job's full number, or an empty string when the job is missing or its number
        /// is a database null. Passing a transaction runs the read inside the caller's transaction;
        /// passing null runs it outside one.
        /// </summary>
        string numerZlecenia(SqlConnection cn, SqlTransaction tr, string zlId)
        {
            SqlCommand cmd = new SqlCommand("select zl_nrpelny from zenvodor_wyp_SerZlecenia where zl_id=@zlId", cn, tr);
            cmd.Parameters.AddWithValue("@zlId", zlId);
            object o = cmd.ExecuteScalar();
            return o == null ? "" : o.ToString();
        }

        /// <summary>
        /// sprawdza czy w WF-Mag jest już zamówienie z numerem zlecenia w uwagach
        /// </summary>
        public bool czyWystawiono(string zlId)
        {
            try
            {
                SqlConnection cn = new SqlConnection(polacz);
                cn.Open();
                string nr = numerZlecenia(cn, null, zlId);
                // Finds orders of the configured company whose remarks contain 'Zlecenie: '
                // followed by the number. With an empty number the pattern reduces to '%Zlecenie:
                // %', which matches any order carrying that prefix.
                SqlDataAdapter da = new SqlDataAdapter("select NUMER from ZAMOWIENIE where ID_FIRMY=@firma and UWAGI like '%Zlecenie: ' + @nr + '%'", cn);
                da.SelectCommand.Parameters.AddWithValue("@firma", Properties.Settings.Default.wfmagPodmiot);
                da.SelectCommand.Parameters.AddWithValue("@nr", nr);
                DataTable dt = new DataTable();
                da.Fill(dt);
                cn.Close();
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show("Wystawiono już dokument WF-Mag: " + dt.Rows[0][0].ToString());
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("WF-Mag: " + ex.Message);
                // An error returns true, so a caller that proceeds only on false writes nothing
                // when the check could not run.
                return true;
            }
        }

        /// <summary>
        /// wypisuje dokument typu typDokumentu (ZO) z pozycji zlecenia
        /// </summary>
        public void wypiszDokument(string zlId, string typDokumentu)
        {
            SqlConnection cn = new SqlConnection(polacz);
            cn.Open();
            SqlTransaction tr = cn.BeginTransaction();
            try
            {
                string nr = numerZlecenia(cn, tr, zlId);
                // The next order id is the current maximum plus one, or 1 when the table is empty.
                // For example, a maximum of 41 with type ZO gives the number 'ZO 42/' followed by
                // the four-digit current year.
                SqlCommand cmd = new SqlCommand(@"select isnull(max(ID_ZAMOWIENIA),0)+1 from ZAMOWIENIE", cn, tr);
                long idZam = Convert.ToInt64(cmd.ExecuteScalar());
                string numer = typDokumentu + " " + idZam.ToString() + "/" + DateTime.Now.ToString("yyyy");

                // The header is inserted by selecting from the job row, so an unknown zlId inserts
                // nothing and raises no error. The customer id is the negated zl_khid. The
                // warehouse is the first one with the configured symbol, or null if none matches.
                cmd = new SqlCommand(@"insert into ZAMOWIENIE (ID_ZAMOWIENIA, ID_FIRMY, ID_MAGAZYNU, ID_KONTRAHENTA, TYP, NUMER, DATA, UWAGI, NR_ZAMOWIENIA_KLIENTA)
 select @idZam, @firma, (select top 1 ID_MAGAZYNU from MAGAZYN where ID_FIRMY=@firma and SYMBOL=@mag), -zl_khid, @typ, @numer, @data, 'Zlecenie: ' + zl_nrpelny, @zlId
 from zenvodor_wyp_SerZlecenia where zl_id=@zlId", cn, tr);
                cmd.Parameters.AddWithValue("@idZam", idZam);
                cmd.Parameters.AddWithValue("@firma", Properties.Settings.Default.wfmagPodmiot);
                // The ?? "" keeps the parameter supplied when the setting is null; a null value
                // would leave the parameter unsent and the command would fail.
                cmd.Parameters.AddWithValue("@mag", Properties.Settings.Default.wfmagMagazyn ?? "");
                cmd.Parameters.AddWithValue("@typ", typDokumentu);
                cmd.Parameters.AddWithValue("@numer", numer);
                cmd.Parameters.AddWithValue("@data", DateTime.Now.Date);
                cmd.Parameters.AddWithValue("@zlId", zlId);
                cmd.ExecuteNonQuery();

                // Item ids continue from the table's current maximum, numbered in zlp_id order.
                // For example, with a maximum of 100 and three qualifying items, the new ids are
                // 101, 102 and 103. Only items with a negative zlp_twid are copied, and their
                // article id is negated back to a positive value.
                cmd = new SqlCommand(@"insert into POZYCJA_ZAMOWIENIA (ID_POZYCJI_ZAMOWIENIA, ID_ZAMOWIENIA, ID_ARTYKULU, ZAMOWIONO, CENA_NETTO, CENA_BRUTTO)
 select (select isnull(max(ID_POZYCJI_ZAMOWIENIA),0) from POZYCJA_ZAMOWIENIA) + row_number() over (order by zlp_id), @idZam, -zlp_twid, zlp_ilosc, zlp_cenaNettoPo, zlp_cenaBruttoPo
 from zenvodor_wyp_SerZleceniaPozycje where zlp_zlid=@zlId and zlp_twid<0", cn, tr);
                cmd.Parameters.AddWithValue("@idZam", idZam);
                cmd.Parameters.AddWithValue("@zlId", zlId);
                cmd.ExecuteNonQuery();

                // One batch first adds a '***** Dokument: ' line with the order number in front of
                // the job's remarks and sets zl_dokid. It then sets the job's status to the entry
                // with symbol 'W' for the job's own przeznaczenie; if no such entry exists, the
                // status becomes null.
                cmd = new SqlCommand(@" update zenvodor_wyp_SerZlecenia set zl_uwagi='***** Dokument: ' + @numer + '
'+zl_uwagi, zl_dokid='-3' where zl_id=@zlId
 update zenvodor_wyp_SerZlecenia set zl_status=(select zlecs_id from zenvodor_wyp__sl_zlecStatus where zlecs_symbol= 'W' and zlecs_przeznaczenie=(select zl_przeznaczenie from zenvodor_wyp_SerZlecenia where zl_id=@zlId)) where zl_id=@zlId", cn, tr);
                cmd.Parameters.AddWithValue("@numer", numer);
                cmd.Parameters.AddWithValue("@zlId", zlId);
                cmd.ExecuteNonQuery();
                tr.Commit();
                MessageBox.Show("Dodano dokument WF-Mag: " + numer + " do zlecenia " + nr);
            }
            catch (Exception ex)
            {
                // Rollback undoes the header, the items and the job update together.
                tr.Rollback();
                MessageBox.Show("Nie wypisano dokumentu WF-Mag: " + ex.Message);
            }
            // This runs on both the success and the error path. An exception from Open or
            // BeginTransaction happens before the try block, so it reaches the caller instead.
            cn.Close();
        }
    }
}
