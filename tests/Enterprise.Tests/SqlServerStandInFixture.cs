using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Enterprise.Tests
{
    // uruchamia stubs/SqlServer na 127.0.0.1:1433, chyba że już działa (MariaDB musi działać)
    public class SqlServerStandInFixture : IDisposable
    {
        Process serwer;

        public SqlServerStandInFixture()
        {
            if (Nasluchuje()) return;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "Enterprise.sln"))) dir = Path.GetDirectoryName(dir);
            string projekt = Path.Combine(dir, "stubs", "SqlServer");
            string dll = Path.Combine(projekt, "bin", "Debug", "net10.0", "SqlServer.dll");
            if (!File.Exists(dll)) Uruchom("build \"" + projekt + "\"", true);
            serwer = Uruchom("\"" + dll + "\"", false);
            for (int i = 0; i < 100 && !Nasluchuje(); i++) Thread.Sleep(300);
        }

        static Process Uruchom(string argumenty, bool czekaj)
        {
            var p = Process.Start(new ProcessStartInfo("dotnet", argumenty) { UseShellExecute = false, RedirectStandardOutput = czekaj });
            if (czekaj) { p.StandardOutput.ReadToEnd(); p.WaitForExit(); }
            return p;
        }

        static bool Nasluchuje()
        {
            try { using (var c = new TcpClient()) { c.Connect("127.0.0.1", 1433); return true; } }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            if (serwer != null && !serwer.HasExited) serwer.Kill();
        }
    }
}
