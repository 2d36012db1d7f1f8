using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Enterprise.Tests
{
    // starts stubs/SqlServer on 127.0.0.1:1433 unless it already runs (MariaDB must be running)
    public class SqlServerStandInFixture : IDisposable
    {
        Process server;

        public SqlServerStandInFixture()
        {
            if (Listening()) return;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "Enterprise.sln"))) dir = Path.GetDirectoryName(dir);
            string project = Path.Combine(dir, "stubs", "SqlServer");
            string dll = Path.Combine(project, "bin", "Debug", "net10.0", "SqlServer.dll");
            if (!File.Exists(dll)) Run("build \"" + project + "\"", true);
            server = Run("\"" + dll + "\"", false);
            for (int i = 0; i < 100 && !Listening(); i++) Thread.Sleep(300);
        }

        static Process Run(string args, bool wait)
        {
            var p = Process.Start(new ProcessStartInfo("dotnet", args) { UseShellExecute = false, RedirectStandardOutput = wait });
            if (wait) { p.StandardOutput.ReadToEnd(); p.WaitForExit(); }
            return p;
        }

        static bool Listening()
        {
            try { using (var c = new TcpClient()) { c.Connect("127.0.0.1", 1433); return true; } }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            if (server != null && !server.HasExited) server.Kill();
        }
    }
}
