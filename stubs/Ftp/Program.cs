// Stands in for the maker's FTP servers that 002 uploads to: files.example (a rental fleet's photos, /foto/, from the web
// synchronisation) and publikacja.example (an order's print page published on the web), both pointed at this machine.
// An FTP server (FubarDev.FtpServer) keeping the uploaded files in a folder, with the accounts 002 signs in with.
// Usage: Ftp folder [port, default 21]
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using FubarDev.FtpServer;
using FubarDev.FtpServer.AccountManagement;
using FubarDev.FtpServer.FileSystem.DotNet;
using Microsoft.Extensions.DependencyInjection;

namespace FtpStandIn
{
    // the accounts of 002's uploads: ustawieniaWwwSynchronizacja (photos) and drukuj (print publishing)
    class Konta : IMembershipProvider
    {
        static readonly Dictionary<string, string> hasla = new Dictionary<string, string> { ["FTP_USER"] = "FTP_PASSWORD", ["zlecenia"] = "FTP_PASSWORD" };

        public Task<MemberValidationResult> ValidateUserAsync(string uzytkownik, string haslo)
        {
            if (!hasla.TryGetValue(uzytkownik, out string h) || h != haslo)
                return Task.FromResult(new MemberValidationResult(MemberValidationStatus.InvalidLogin));
            var tozsamosc = new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, uzytkownik) }, "ftp");
            return Task.FromResult(new MemberValidationResult(MemberValidationStatus.AuthenticatedUser, new ClaimsPrincipal(tozsamosc)));
        }
    }

    static class Start
    {
        static void Main(string[] args)
        {
            string katalog = Path.GetFullPath(args.Length > 0 ? args[0] : "ftp");
            Directory.CreateDirectory(Path.Combine(katalog, "foto"));
            var uslugi = new ServiceCollection();
            uslugi.Configure<DotNetFileSystemOptions>(o => o.RootPath = katalog);
            uslugi.Configure<FtpServerOptions>(o => { o.ServerAddress = "127.0.0.1"; o.Port = args.Length > 1 ? int.Parse(args[1]) : 21; });
            uslugi.AddFtpServer(b => b.UseDotNetFileSystem());
            uslugi.AddSingleton<IMembershipProvider, Konta>();
            using var dostawca = uslugi.BuildServiceProvider();
            var serwer = dostawca.GetRequiredService<IFtpServerHost>();
            serwer.StartAsync(CancellationToken.None).Wait();
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
