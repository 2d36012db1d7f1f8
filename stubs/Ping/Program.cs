// Stands in for an outside host answering 002's ping (czyJestInternet(), the address of the setting
// programDostepDoInternetuAdres): this machine's own kernel answers a ping at once (0 ms), which the program reads as no
// answer, as an outside host never answers in 0 ms. While it runs, the kernel's own echo is switched off and each ICMP
// echo request reaching this machine is answered after the round trip to an outside host (a few milliseconds).
// Needs root (raw socket). Usage: Ping [milliseconds, default 3]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;

namespace PingStandIn
{
    static class Start
    {
        const string Echo = "/proc/sys/net/ipv4/icmp_echo_ignore_all";

        static void Main(string[] args)
        {
            int zwloka = args.Length > 0 ? int.Parse(args[0]) : 3;
            string bylo = File.ReadAllText(Echo).Trim();
            using var koniec = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { File.WriteAllText(Echo, bylo); Environment.Exit(0); });
            using var przerwij = PosixSignalRegistration.Create(PosixSignal.SIGINT, c => { File.WriteAllText(Echo, bylo); Environment.Exit(0); });
            File.WriteAllText(Echo, "1");
            var s = new Socket(AddressFamily.InterNetwork, SocketType.Raw, ProtocolType.Icmp);
            s.Bind(new IPEndPoint(IPAddress.Any, 0));
            var bufor = new byte[65536];
            while (true)
            {
                EndPoint od = new IPEndPoint(IPAddress.Any, 0);
                int n = s.ReceiveFrom(bufor, ref od);
                int ip = (bufor[0] & 0x0f) * 4; // the IP header comes first
                if (n < ip + 8 || bufor[ip] != 8) continue; // only echo requests (type 8) are answered
                var odpowiedz = new byte[n - ip];
                Array.Copy(bufor, ip, odpowiedz, 0, odpowiedz.Length);
                odpowiedz[0] = 0; // echo reply: same identifier, sequence and data
                odpowiedz[2] = odpowiedz[3] = 0;
                ushort suma = Suma(odpowiedz);
                odpowiedz[2] = (byte)(suma >> 8);
                odpowiedz[3] = (byte)suma;
                Thread.Sleep(zwloka);
                s.SendTo(odpowiedz, od);
            }
        }

        static ushort Suma(byte[] b)
        {
            uint s = 0;
            for (int i = 0; i < b.Length; i += 2)
                s += (uint)(b[i] << 8 | (i + 1 < b.Length ? b[i + 1] : 0));
            while (s >> 16 != 0) s = (s & 0xffff) + (s >> 16);
            return (ushort)~s;
        }
    }
}
