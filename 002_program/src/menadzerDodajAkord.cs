/*
 * Records a piecework commission line for a worker against one document position in SQL Server,
 * reporting every failure in a message box. The method first checks that the worker id is a
 * positive number. It then looks up that worker's attendance row for the given day. Only when
 * exactly one such row exists does it replace, in one transaction, the commission rows already
 * tied to that position with a new row. With no attendance row it only deletes those rows.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace Program
{
    class menadzerDodajAkord
    {
        /// <summary>
        /// Connection string from application settings; each call builds, opens and closes its own
        /// connection from it.
        /// </summary>
        string polacz = Properties.Settings.Default.connectString;
        public bool dodajAkord(string akId, string mechanikId, string  data, string  nazwa, string   opis, string  stawka, string   ilosc,string  dokId,string dokTyp, string dokPozId, string dokPozTyp)
        {
            SqlConnection MyConnection = new SqlConnection(polacz);
            try
            {
                // Convert.ToInt64 returns 0 for null and throws on non-numeric text, so empty,
                // invalid, zero and negative ids all end in the same message and false.
                if (Convert.ToInt64(mechanikId) < 1)
                {
                    MessageBox.Show("Nie podano pracownika"); return false;
                }
            }
            catch
            { MessageBox.Show("Nie podano pracownika"); return false; }
            try
            {
                MyConnection.Open();
                // The attendance key is plain string concatenation: worker "12" and day text
                // "0305" give "120305", and the insert stores the same key in ak_czid.
                string tsql = "SELECT * FROM  [zenvodor_wyp_MenCzas] where cz_id=@cz_id";
                SqlDataAdapter adapter = new SqlDataAdapter(tsql, MyConnection);
                adapter.SelectCommand.Parameters.AddWithValue("@cz_id", mechanikId + data);
                DataTable activities = new DataTable();
                adapter.Fill(activities);
                MyConnection.Close();
                // One row leaves the switch and continues to the insert; zero or several rows
                // return false first.
                switch (activities.Rows.Count)
                {
                    case 1:
                        break;
                    case 0:
                        MyConnection.Open();
                        // The first column is the worker's surname and first name, used in the
                        // message below; if no worker row matches, Rows[0] throws and the outer
                        // catch reports it.
                        tsql = "select rezm_nazwisko+' '+rezm_imie pracownik, * from zenvodor_wyp__sl_mechnik where rezm_id=@rezm_id";
                        adapter = new SqlDataAdapter(tsql, MyConnection);
                        adapter.SelectCommand.Parameters.AddWithValue("@rezm_id", mechanikId);
                        activities = new DataTable();
                        adapter.Fill(activities);

                        // Without attendance, the commission rows for this document position are
                        // still deleted; a SQL error here is rolled back and the batch just
                        // returns, so no exception reaches the client.
                        string sql = " begin transaction begin try ";
                        sql += "\r\n";
                        sql += " delete from [zenvodor_wyp_MenCzasAkord] where " +
                            "\r\n            [ak_dokId]=@ak_dokId" +
                            "\r\n            and [ak_dokTyp]=@ak_dokTyp\r\n            and [ak_dokPozId]=@ak_dokPozId\r\n" +
                            "            and [ak_dokPozTyp]=@ak_dokPozTyp" +
                            "\r\n            --and [ak_czid]=@ak_czid\r\n ";
                        sql += " end try     begin catch     rollback transaction    return     end catch  commit transaction ";
                        SqlCommand command = new SqlCommand(sql, MyConnection);
                        command.Parameters.AddWithValue("@ak_dokId", dokId);
                        command.Parameters.AddWithValue("@ak_dokTyp", dokTyp);
                        command.Parameters.AddWithValue("@ak_dokPozId", dokPozId);
                        command.Parameters.AddWithValue("@ak_dokPozTyp", dokPozTyp);
                        command.ExecuteNonQuery();
                        MyConnection.Close();
                        // Worker id "1" gets no message, though the call still returns false.
                        if (mechanikId != "1")
                        {
                            MessageBox.Show("Nie naniesiono prowizji.\r\nWypełnij w programie Menadżer, obecność pracownika: \r\n" + activities.Rows[0][0].ToString() + " \r\nw wybranym dniu: " + data);
                        }
                        return false;
                    default:
                        MessageBox.Show("Błąd bazy danych, wiele obecności w jednym dniu");
                        return false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Nie naniesiono prowizji.\r\n" + e.Message);
                MyConnection.Close();
                return false;
            }

            try
            {
                MyConnection.Open();
                // Delete and insert share one transaction, so the position either ends with only
                // the new row or is left unchanged.
                string sql = " begin transaction begin try ";
                sql += "\r\n";
                sql += " delete from [zenvodor_wyp_MenCzasAkord] where " +
                    "\r\n            [ak_dokId]=@ak_dokId" +
                    "\r\n            and [ak_dokTyp]=@ak_dokTyp\r\n            and [ak_dokPozId]=@ak_dokPozId\r\n" +
                    "            and [ak_dokPozTyp]=@ak_dokPozTyp" +
                    "\r\n            --and [ak_czid]=@ak_czid\r\n ";
                sql += "\r\n";

                // ak_id is the table's highest id plus one, or 1 when the table is empty; ak_lp is
                // always 9999.
                sql += " INSERT INTO [dbo].[zenvodor_wyp_MenCzasAkord]\r\n           "
                    + "([ak_id]\r\n           ,[ak_czid]\r\n           ,[ak_lp]\r\n           ,[ak_nazwa]"
                    + "\r\n           ,[ak_opis]\r\n           ,[ak_stawka]\r\n           ,[ak_ilosc]"
                    + "\r\n           ,[ak_dokId]\r\n           ,[ak_dokTyp]\r\n           ,[ak_dokPozId]"
                    + "\r\n           ,[ak_dokPozTyp]\r\n)\r\n     VALUES\r\n          "
                    + " ((select isnull(max([ak_id])+1,1)  from [zenvodor_wyp_MenCzasAkord])\r\n"
                    + "           ,@ak_czid\r\n           ,9999\r\n           ,@ak_nazwa\r\n"
                    + "           ,@ak_opis\r\n           ,@ak_stawka\r\n           ,@ak_ilosc\r\n"
                    + "           ,@ak_dokId\r\n           ,@ak_dokTyp\r\n           ,@ak_dokPozId\r\n"
                    + "           ,@ak_dokPozTyp)";

                // After rollback this catch re-raises the error at severity 16, so ExecuteNonQuery
                // throws and the message below shows the server's text.
                sql += " end try     begin catch     declare @msg nvarchar(4000)  set @msg = ERROR_MESSAGE()  rollback transaction  raiserror('%s', 16, 1, @msg)    return     end catch  commit transaction ";
                SqlCommand command = new SqlCommand(sql, MyConnection);
                command.Parameters.AddWithValue("@ak_czid", mechanikId + data);
                command.Parameters.AddWithValue("@ak_nazwa", nazwa);
                command.Parameters.AddWithValue("@ak_opis", opis);
                // Commas become dots and non-breaking spaces are removed, so "1 234,50" with a
                // non-breaking space is sent as "1234.50".
                command.Parameters.AddWithValue("@ak_stawka", stawka.Replace(",", ".").Replace("\u00A0", ""));
                command.Parameters.AddWithValue("@ak_ilosc", ilosc.Replace(",", ".").Replace("\u00A0", ""));
                command.Parameters.AddWithValue("@ak_dokId", dokId);
                command.Parameters.AddWithValue("@ak_dokTyp", dokTyp);
                command.Parameters.AddWithValue("@ak_dokPozId", dokPozId);
                command.Parameters.AddWithValue("@ak_dokPozTyp", dokPozTyp);
                command.ExecuteNonQuery();
                MyConnection.Close();
                return true;
            }
            catch (Exception e)
            {
                // The rollback keeps the old rows for this position when the batch fails.
                MessageBox.Show("Nie podano prowizji.\r\n" + e.Message);
                return false;
            }
        }
    }
}
