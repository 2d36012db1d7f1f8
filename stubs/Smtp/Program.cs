// Stands in for the SMTP server of the user's e-mail settings (zenvodor_wyp__sl_handlowcyEmail: rezhe_smtp, rezhe_port),
// through which wyslijEmail sends: a server on 127.0.0.1 built on the SmtpServer package that takes every message
// and keeps it as it came, one .eml file each in its folder.
// Usage: dotnet Smtp.dll [--port 2525] [--katalog <folder>]   (default folder: smtp_odebrane in the temp folder)
using System;
using System.Buffers;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using SmtpServer;
using SmtpServer.ComponentModel;
using SmtpServer.Protocol;
using SmtpServer.Storage;

namespace SmtpStandIn
{
    class Skrzynka : MessageStore
    {
        readonly string katalog;
        int licznik;

        public Skrzynka(string katalog) { this.katalog = katalog; }

        public override async Task<SmtpResponse> SaveAsync(ISessionContext context, IMessageTransaction transaction, ReadOnlySequence<byte> buffer, CancellationToken cancellationToken)
        {
            string plik = Path.Combine(katalog, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Interlocked.Increment(ref licznik) + ".eml");
            await File.WriteAllBytesAsync(plik + ".tmp", buffer.ToArray(), cancellationToken);
            File.Move(plik + ".tmp", plik);
            Console.WriteLine("odebrano: " + plik);
            return SmtpResponse.Ok;
        }
    }

    static class Program
    {
        static async Task Main(string[] args)
        {
            int port = 2525;
            string katalog = Path.Combine(Path.GetTempPath(), "smtp_odebrane");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--katalog") katalog = args[i + 1];
            }
            Directory.CreateDirectory(katalog);
            var opcje = new SmtpServerOptionsBuilder().ServerName("localhost")
                .Endpoint(e => e.Endpoint(new IPEndPoint(IPAddress.Loopback, port))).Build();
            var uslugi = new ServiceProvider();
            uslugi.Add(new Skrzynka(katalog));
            Console.WriteLine("SMTP na 127.0.0.1:" + port + ", wiadomości w " + katalog);
            await new SmtpServer.SmtpServer(opcje, uslugi).StartAsync(CancellationToken.None);
        }
    }
}
