/*
 * Runs the AutoData_ValraNex.exe window in-process, by reflection, against an AutodataApi server
 * started on a free loopback port. The class fixture starts that server once for all tests of
 * AutoDataTests and writes its address into the application's in-memory settings, so every Form1
 * the tests create queries it. Each test builds Form1 with one pipe-separated argument: a mode
 * number, a ten-digit number and, for modes 2 and 3, a vehicle code. It then runs the Load handler
 * by hand, selects list entries or invokes button handlers, and checks files in the temp folder or
 * the form's controls. One test instead copies the executable and its config to a fresh folder,
 * points the config at a bare listener and runs it under mono to see the first HTTP request.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// xUnit creates this once before the first test of AutoDataTests and disposes it after the
    /// last, so every test shares one server and one port.
    /// </summary>
    public class SerwerApiAutodata : IDisposable
    {
        object serwer;

        public SerwerApiAutodata()
        {
            // Binding to port 0 makes the system pick a free port; the listener is read and
            // stopped at once so the server can bind that same port next.
            TcpListener wolny = new TcpListener(IPAddress.Loopback, 0);
            wolny.Start();
            int port = ((IPEndPoint)wolny.LocalEndpoint).Port;
            wolny.Stop();
            Type typ = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AutodataApi.exe")).GetType("AutodataApi.Serwer");
            // The server is given the port and the path of autodata.json next to the test
            // assembly; Start is called through reflection because the type is known only by name.
            serwer = Activator.CreateInstance(typ, port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "autodata.json"));
            typ.GetMethod("Start").Invoke(serwer, null);
            // Touching AutoDataTests.Form1 loads the application assembly. adresApi is set on its
            // Settings.Default in memory and never saved, so it reaches only forms created in this
            // process, which is why the config-file test needs its own listener.
            ApplicationSettingsBase ustawienia = (ApplicationSettingsBase)AutoDataTests.Form1.Assembly
                .GetType("AutoData_ValraNex.Properties.Settings").GetProperty("Default").GetValue(null);
            ustawienia["adresApi"] = "http://127.0.0.1:" + port + "/";
        }

        public void Dispose()
        {
            // Stop is looked up on the runtime type, as the server's type is not referenced at
            // compile time.
            serwer.GetType().GetMethod("Stop").Invoke(serwer, null);
        }
    }

    public class AutoDataTests : IClassFixture<SerwerApiAutodata>
    {
        /// <summary>
        /// Loaded once per test process; the fixture reads Assembly from this type, so the settings
        /// it changes belong to the same loaded assembly that creates the forms.
        /// </summary>
        public static readonly Type Form1 = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AutoData_ValraNex.exe")).GetType("AutoData_ValraNex.Form1");

        /// <summary>
        /// Reads a private instance field declared on Form1; a wrong name makes GetField return
        /// null and the call throw NullReferenceException.
        /// </summary>
        static T Pole<T>(Form form, string nazwa)
        {
            return (T)Form1.GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Invokes a private handler with the form itself as sender and EventArgs.Empty, so it fits
        /// only handlers taking (object, EventArgs).
        /// </summary>
        static void Wywolaj(Form form, string metoda)
        {
            Form1.GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        static Form Otworz(string argument)
        {
            // The inner new[] makes one string[], passed as the constructor's single argument.
            // Load is run by hand because the form is never shown, so its Load event never fires.
            Form form = (Form)Activator.CreateInstance(Form1, new object[] { new[] { argument } });
            Wywolaj(form, "Form1_Load");
            return form;
        }

        static void Wybierz(ListBox lista, string tekst)
        {
            // FindString matches the first item that begins with the text, ignoring case; with no
            // match it returns -1, and the selection is cleared.
            lista.SelectedIndex = lista.FindString(tekst);
        }

        [Fact]
        public void Tryb1_WyborPojazduZapisujeObaPliki()
        {
            // Old outputs are removed so the assertions below can only read what this run writes.
            File.Delete(Path.GetTempPath() + "auto.aad");
            File.Delete(Path.GetTempPath() + "auto_dane.aad");
            using (Form form = Otworz("1|1234567890"))
            {
                Wybierz(Pole<ListBox>(form, "lbMarki"), "Volkswagen");
                Wybierz(Pole<ListBox>(form, "lbModele"), "Golf V");
                Wybierz(Pole<ListBox>(form, "lbWersje"), "1.6 FSI");
                Wywolaj(form, "btWybierz_Click");
            }
            // auto.aad holds only the chosen vehicle's code, and auto_dane.aad holds one line per
            // field of that vehicle.
            Assert.Equal("VWA00102", File.ReadAllText(Path.GetTempPath() + "auto.aad"));
            Assert.Equal(new[] { "Volkswagen", "Golf V", "1.6", "115", "85", "FSI", "BAG", "Benzyna" },
                File.ReadAllLines(Path.GetTempPath() + "auto_dane.aad"));
        }

        [Fact]
        public void Tryb3_ZaznaczaPojazdPodanegoMid()
        {
            File.Delete(Path.GetTempPath() + "auto.aad");
            // Mode 3 preselects the vehicle named by the third part, so the button writes that
            // code without any list being touched.
            using (Form form = Otworz("3|1234567890|FOR00101"))
            {
                Assert.Equal("Ford", Pole<ListBox>(form, "lbMarki").SelectedItem);
                Wywolaj(form, "btWybierz_Click");
            }
            Assert.Equal("FOR00101", File.ReadAllText(Path.GetTempPath() + "auto.aad"));
        }

        [Fact]
        public void Tryb2_PokazujeModulyDanychTechnicznych()
        {
            // Mode 2 fills tvDane with the data groups of the given vehicle and names the vehicle
            // in lbPojazd.
            using (Form form = Otworz("2|1234567890|VWA00201"))
            {
                TreeView drzewo = Pole<TreeView>(form, "tvDane");
                Assert.Equal(new[] { "Oleje i płyny", "Rozrząd", "Hamulce" },
                    new[] { drzewo.Nodes[0].Text, drzewo.Nodes[1].Text, drzewo.Nodes[2].Text });
                Assert.Equal("Pasek rozrządu: wymiana co 150 000 km", drzewo.Nodes[1].Nodes[0].Text);
                Assert.Contains("Passat B6", Pole<Label>(form, "lbPojazd").Text);
            }
        }

        // adres API zmieniony w AutoData_ValraNex.exe.config, jak mówi README: 001 uruchomiony od startu pyta o marki pod tym adresem
        [Fact]
        public void AdresApiZPlikuKonfiguracji()
        {
            // A fresh folder per run keeps the copied config apart from any earlier run; the first
            // eight hex digits of a GUID name it.
            string katalog = Path.Combine(Path.GetTempPath(), "autodata" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(katalog);
            // The pattern matches both the executable and AutoData_ValraNex.exe.config, which the
            // next lines rewrite.
            foreach (string plik in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "AutoData_ValraNex.exe*"))
                File.Copy(plik, Path.Combine(katalog, Path.GetFileName(plik)));
            TcpListener api = new TcpListener(IPAddress.Loopback, 0);
            api.Start();
            string konfiguracja = Path.Combine(katalog, "AutoData_ValraNex.exe.config");
            File.WriteAllText(konfiguracja, File.ReadAllText(konfiguracja).Replace("http://127.0.0.1:8090/", "http://127.0.0.1:" + ((IPEndPoint)api.LocalEndpoint).Port + "/"));
            Process proces = Process.Start(new ProcessStartInfo("mono", "AutoData_ValraNex.exe \"1|1234567890\"") { WorkingDirectory = katalog, UseShellExecute = false });
            try
            {
                // The bare listener only accepts the connection; the test reads the first request
                // line and never answers.
                var polaczenie = api.AcceptTcpClientAsync();
                Assert.True(polaczenie.Wait(30000), "001 nie zapytał pod adresem z pliku konfiguracji");
                Assert.Equal("GET /manufacturers?nip=1234567890 HTTP/1.1", new StreamReader(polaczenie.Result.GetStream()).ReadLine());
            }
            finally
            {
                // Killed in finally because the application keeps its window open and would
                // otherwise outlive the test, whether or not the assertions pass.
                proces.Kill();
                api.Stop();
            }
        }

        [Fact]
        public void Tryb2_NieznanyMidPokazujeBlad()
        {
            using (Form form = Otworz("2|1234567890|NIEMA00000"))
            {
                // An unknown vehicle code leaves the tree without nodes and puts the error text in
                // lbInfo.
                Assert.Empty(Pole<TreeView>(form, "tvDane").Nodes);
                Assert.StartsWith("Błąd pobierania danych z AutoData: ", Pole<Label>(form, "lbInfo").Text);
            }
        }
    }
}
