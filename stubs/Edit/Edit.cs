// Stands in for edit.exe, the maker's HTML print-template editor that Słowniki and the print window start beside
// Program.exe: "<connection string>" "Edycja" "<template id>" "email". The template (zenvodor_wyp__sl_wzorceWydrukow)
// is edited and written back, and the program reads it again afterwards. With EDITOR set, the template goes to
// wzorzec_<id>.html in the temp folder, that editor is run on it (as a shell runs $EDITOR) and the file is written
// back; without it, the program's own HTML editor window (slownikiEdytorHtml in Program.exe beside this one) opens.
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Edit
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string polacz = args[0], id = args[2];
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("EDITOR")))
            {
                Type edytor = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(Environment.GetCommandLineArgs()[0].Replace('\\', '/')), "Program.exe")).GetType("Program.slownikiEdytorHtml");
                Form okno = (Form)Activator.CreateInstance(edytor);
                edytor.GetField("idWzorca").SetValue(okno, id);
                edytor.GetField("polacz", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(okno, polacz);
                Application.Run(okno);
                return;
            }
            string plik = Path.Combine(Path.GetTempPath(), "wzorzec_" + id + ".html");
            using (var c = new SqlConnection(polacz))
            {
                c.Open();
                var cmd = new SqlCommand("select rezw_tresc from zenvodor_wyp__sl_wzorceWydrukow where rezw_id=@id", c);
                cmd.Parameters.AddWithValue("@id", id);
                File.WriteAllText(plik, cmd.ExecuteScalar().ToString());
                Process.Start(new ProcessStartInfo("/bin/sh", "-c \"$EDITOR \\\"$0\\\"\" \"" + plik + "\"") { UseShellExecute = false }).WaitForExit();
                cmd = new SqlCommand("update zenvodor_wyp__sl_wzorceWydrukow set rezw_tresc=@tresc where rezw_id=@id", c);
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@tresc", File.ReadAllText(plik));
                cmd.ExecuteNonQuery();
            }
        }
    }
}
