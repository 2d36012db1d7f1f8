// Stands in for archiwizator.exe, the maker's database backup and restore tool that 002 starts beside itself:
// "<connection string>" "auto" for the backup when the main window closes ("Archiwizuj przy wyjściu z programu"),
// "<connection string>" alone for the restore (Dearchiwizacja).
// It records the request, with the database it names, in archiwizator.txt in the temp folder and exits; the program
// reads nothing back.
using System;
using System.Data.SqlClient;
using System.IO;

namespace Archiwizator
{
    static class Program
    {
        static void Main(string[] args)
        {
            string baza = new SqlConnectionStringBuilder(args[0]).InitialCatalog;
            string zadanie = args.Length > 1 && args[1] == "auto" ? "archiwizacja automatyczna" : "dearchiwizacja";
            File.AppendAllText(Path.Combine(Path.GetTempPath(), "archiwizator.txt"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + zadanie + " bazy " + baza + Environment.NewLine);
        }
    }
}
