/*
 * Links this form to an external desktop program. WpfZdrzenie replaces this computer's request row
 * in a SQL table with a new row of connection, login and event parameters. WpfCzyUruchomiony looks
 * in the current Windows session for a process with a fixed name and, if it finds one, restores
 * its main window. Dispose releases the designer's component container.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.Odbc;
using System.Linq;
using System.Xml.Serialization;
namespace Program
{
    public partial class Umowy : Form
    {

        /// <summary>
        /// Writes one request row keyed by nazwakomputera. It uses the connectString setting
        /// directly rather than the form's polacz field. Any failure, including a failed connection
        /// open, ends in the single "Błąd dodania zdarzenia do NEXO" message.
        /// </summary>
        private void WpfZdrzenie(string nexo_connect, string nexo_sqlSerwer, string nexo_sqlBaza, string nexo_sqlLogowanie,
            string nexo_sqlLogin, string nexo_sqlHaslo, string nexo_subiektLogin, string nexo_subiektHaslo, string nexo_program,
            string nexo_zdarzenie, string nexo_idGlowne, string nexo_subiektOddzial, string nexo_subiektMagazyn, string nexo_przeznaczenie,
            string nexo_dfOpoznienie, string nexo_utrzymujPolaczenie)
        {
            try
            {
                SqlConnection nexo_cn = new SqlConnection(global::Program.Properties.Settings.Default.connectString);
                // A single batch first deletes this computer's earlier rows, then inserts the new
                // one. As a result, each computer has at most one row after a successful call.
                string nexo_sql =
                    @"
delete from zenvodor_wyp_nexoZdarzenia where nexo_user=@nexo_user

INSERT INTO [zenvodor_wyp_nexoZdarzenia]
           ([nexo_user]
           ,[nexo_connect]
           ,[nexo_sqlSerwer]
           ,[nexo_sqlBaza]
           ,[nexo_sqlLogowanie]
           ,[nexo_sqlLogin]
           ,[nexo_sqlHaslo]
           ,[nexo_subiektLogin]
           ,[nexo_subiektHaslo]
           ,[nexo_program]
           ,[nexo_zdarzenie]
           ,[nexo_idGlowne]
           ,[nexo_subiektOddzial]
           ,[nexo_subiektMagazyn]
           ,[nexo_przeznaczenie]
           ,[nexo_dfOpoznienie]
           ,[nexo_utrzymujPolaczenie])
     VALUES
           (@nexo_user
           ,@nexo_connect
           ,@nexo_sqlSerwer
           ,@nexo_sqlBaza
           ,@nexo_sqlLogowanie
           ,@nexo_sqlLogin
           ,@nexo_sqlHaslo
           ,@nexo_subiektLogin
           ,@nexo_subiektHaslo
           ,@nexo_program
           ,@nexo_zdarzenie
           ,@nexo_idGlowne
           ,@nexo_subiektOddzial
           ,@nexo_subiektMagazyn
           ,@nexo_przeznaczenie
           ,@nexo_dfOpoznienie
           ,@nexo_utrzymujPolaczenie)";

                SqlCommand nexo_comm = new SqlCommand(nexo_sql, nexo_cn);
                // Every null argument is sent as an empty string, so the INSERT never receives a
                // DBNull value.
                nexo_comm.Parameters.AddWithValue("@nexo_user", nazwakomputera ?? "");
                nexo_comm.Parameters.AddWithValue("@nexo_connect", nexo_connect ?? "");
                nexo_comm.Parameters.AddWithValue("@nexo_sqlSerwer", nexo_sqlSerwer ?? "");
                nexo_comm.Parameters.AddWithValue("@nexo_sqlBaza", nexo_sqlBaza ?? "");
                nexo_comm.Parameters.AddWithValue("@nexo_sqlLogowanie", nexo_sqlLogowanie ?? "");
                nexo_comm.Parameters.AddWithValue("@nexo_sqlLogin", nexo_sqlLogin ?? "");
                nexo_comm.Parameters.AddWithValue("@nexo_sqlHaslo", nexo_sqlHaslo ?? "");
                nexo_comm.Parameters.AddWithValue("@nexo_subiektLogin", nexo_subiektLogin ?? "");
                nexo_comm.Parameters.AddWithValue("@nexo_subiektHaslo", nexo_subiektHaslo ?? "");
                nexo_comm.Parameters.AddWithValue("@nexo_program", nexo_program ?? "");
                nexo_comm.Parameters.AddWithValue("@nexo_zdarzenie", nexo_zdarzenie ?? "");
                nexo_comm.Parameters.AddWithValue("@nexo_idGlowne", nexo_idGlowne ?? "");
                nexo_comm.Parameters.AddWithValue("@nexo_subiektOddzial", nexo_subiektOddzial ?? "");
                nexo_comm.Parameters.AddWithValue("@nexo_subiektMagazyn", nexo_subiektMagazyn ?? "");
                nexo_comm.Parameters.AddWithValue("@nexo_przeznaczenie", nexo_przeznaczenie ?? "");
                // The delay column is always written as the literal "0".
                nexo_comm.Parameters.AddWithValue("@nexo_dfOpoznienie", "0");
                nexo_comm.Parameters.AddWithValue("@nexo_utrzymujPolaczenie", nexo_utrzymujPolaczenie ?? "");

                // An Open failure is swallowed here. ExecuteNonQuery then throws on the closed
                // connection, and the outer catch shows the error message.
                try
                {
                    nexo_cn.Open();
                }
                catch { }

                nexo_comm.ExecuteNonQuery();

                try
                {
                    nexo_cn.Close();
                }
                catch { }
            }
            catch
            {
                MessageBox.Show("Błąd dodania zdarzenia do NEXO");
            }

        }

        /// <summary>
        /// Compares each process name in the caller's session exactly and case-sensitively with
        /// "nexo004wpf". On the first match it restores that process's main window through
        /// ShowWindow with SW_SHOWNORMAL and returns true.
        /// </summary>
        private bool WpfCzyUruchomiony()
        {
            string dd = "";
            try
            {
                var processes = from p in Process.GetProcesses()

                                where p.SessionId == Process.GetCurrentProcess().SessionId

                                select p;

                foreach (var process in processes)
                {

                    dd += process.ProcessName + "\r\n";

                    if (process.ProcessName == "nexo004wpf")
                    {

                        ShowWindow(process.MainWindowHandle, SW_SHOWNORMAL); // Normalize

                        return true;
                    }

                }

                // Reached when no process in the session matches.
                return false;
            }
            catch (Exception ex)
            {
                // Any exception while listing or reading processes is treated as the program not
                // running.
                return false;
            }

        }

 

        /// <summary>
        /// When disposing is true, also disposes the designer's components container (if it exists)
        /// before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
