using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Enterprise.Tests
{
    // zaślepka ze stubs/ zbudowana, jeśli jej jeszcze nie ma, i uruchomiona z argumentami; katalog repozytorium; port, na który się czeka
    static class Zaslepka
    {
        public static readonly string Repozytorium = KatalogRepozytorium();

        static string KatalogRepozytorium()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "Enterprise.sln"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        public static Process Uruchom(string nazwa, string argumenty = "")
        {
            string projekt = Path.Combine(Repozytorium, "stubs", nazwa);
            string dll = Path.Combine(projekt, "bin", "Debug", "net10.0", nazwa + ".dll");
            if (!File.Exists(dll)) Process.Start(new ProcessStartInfo("dotnet", "build \"" + projekt + "\"") { UseShellExecute = false }).WaitForExit();
            return Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" " + argumenty) { UseShellExecute = false });
        }

        public static bool Nasluchuje(int port)
        {
            try { using (var c = new TcpClient()) { c.Connect("127.0.0.1", port); return true; } }
            catch (SocketException) { return false; }
        }

        // czeka, aż zaślepka przyjmie połączenie na `port` (najwyżej 30 s)
        public static void CzekajNaPort(int port)
        {
            for (int i = 0; i < 100 && !Nasluchuje(port); i++) Thread.Sleep(300);
        }
    }

    // uruchamia stubs/SqlServer na 127.0.0.1:1433, chyba że już działa (MariaDB musi działać)
    public class SqlServerStandInFixture : IDisposable
    {
        Process serwer;

        public SqlServerStandInFixture()
        {
            if (Zaslepka.Nasluchuje(1433)) return;
            serwer = Zaslepka.Uruchom("SqlServer");
            Zaslepka.CzekajNaPort(1433);
        }

        public void Dispose()
        {
            if (serwer != null && !serwer.HasExited) serwer.Kill();
        }
    }
}
