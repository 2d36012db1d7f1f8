using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    // 002 cooperating with InsERT nexo ("Subiekt NEXO lub Rewizor NEXO"): nexo's tables as a first start of nexo leaves them
    // (stubs/SqlServer/Nexo.sql in the database ModelDanychContainer) and nexo's add-on nexo\nexo004wpf.exe (stubs/Nexo),
    // which the program starts beside itself
    [Collection("Program")]
    public class NexoTests : IDisposable
    {
        const string Nexo = "Subiekt NEXO lub Rewizor NEXO";
        static readonly string katalog = Katalog();
        static bool zaladowano;
        static int licznik = Environment.TickCount % 100000 * 10;

        readonly string[] argumenty = Environment.GetCommandLineArgs();
        readonly Dictionary<System.Reflection.PropertyInfo, object> przed = new Dictionary<System.Reflection.PropertyInfo, object>();
        static readonly Type ustawienia = typeof(Program.Form1).Assembly.GetType("Program.Properties.Settings");

        static string Katalog()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Enterprise.sln"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        [DllImport("__Internal")] static extern int mono_runtime_set_main_args(int argc, string[] argv);

        public NexoTests()
        {
            if (!zaladowano)
            {
                using (var c = new System.Data.SqlClient.SqlConnection(ProgramFixture.Polaczenie.Replace("Initial Catalog=" + ProgramFixture.Baza, "Initial Catalog=ModelDanychContainer")))
                {
                    c.Open();
                    new System.Data.SqlClient.SqlCommand("drop database ModelDanychContainer; create database ModelDanychContainer; use ModelDanychContainer; "
                        + File.ReadAllText(Path.Combine(katalog, "stubs", "SqlServer", "Nexo.sql")), c).ExecuteNonQuery();
                }
                zaladowano = true;
            }
            var domyslne = ustawienia.GetProperty("Default").GetValue(null);
            foreach (var p in ustawienia.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly))
                if (p.CanWrite) przed[p] = p.GetValue(domyslne);
            // the program as set up for nexo on its Ustawienia tab: nexo's branch, warehouse and price list
            Program.AppSettingManager.SetApplicattionSettingActual("sqlProgram", Nexo);
            ProgramFixture.Ustaw("programWspolpraca", Nexo);
            ProgramFixture.Ustaw("SubiektOddzial", "1");
            ProgramFixture.Ustaw("SubiektOdzialSymbol", "CENTRALA");
            ProgramFixture.Ustaw("SubiektMagazyn", "1");
            ProgramFixture.Ustaw("SubiektMagazynSymbol", "MAG");
            ProgramFixture.Ustaw("SubiektCeny", "1");
            ProgramFixture.Ustaw("programWybranyPrzeznaczenie", "Samochody");
            ProgramFixture.Ustaw("ProgramSymbolZlec", "");
            // the program started from its own folder, where its build put nexo\nexo004wpf.exe
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            mono_runtime_set_main_args(1, new[] { Path.Combine(katalog, "002_program", "bin", Path.GetFileName(Path.GetDirectoryName(bin)), Path.GetFileName(bin), "Program.exe") });
        }

        public void Dispose()
        {
            var domyslne = ustawienia.GetProperty("Default").GetValue(null);
            foreach (var p in przed) p.Key.SetValue(domyslne, p.Value);
            Program.AppSettingManager.SetApplicattionSettingActual("sqlProgram", "Tryb samodzielny ValraNex");
            mono_runtime_set_main_args(argumenty.Length, argumenty);
        }

        static void W(string sql) { ProgramFixture.Wykonaj(sql); }

        static DataTable Z(string sql) { return ProgramFixture.Zapytanie(sql); }

        // a client of nexo: a firm with its main address (as nexo's add-on saves one)
        static int Klient(string nazwa)
        {
            int id = ++licznik;
            W("insert into [ModelDanychContainer].[Podmioty] (Id, Sygnatura_PelnaSygnatura, NazwaSkrocona, NIP) values (" + id + ", 'K" + id + "', '" + nazwa + "', '5260001246')");
            W("insert into [ModelDanychContainer].[Firmy] (Firma_Podmiot_Id, Nazwa) values (" + id + ", '" + nazwa + " sp. z o.o.')");
            W("insert into [ModelDanychContainer].[Adresy] (Id, TypAdresu_Id) values (" + id + ", 1)");
            W("insert into [ModelDanychContainer].[Adresy_AdresPodmiotu] (Id, Podmiot_Id) values (" + id + ", " + id + ")");
            W("insert into [ModelDanychContainer].[AdresySzczegoly] (Adres_Id, Ulica, NrDomu, NrLokalu, KodPocztowy, Miejscowosc) values (" + id + ", 'Długa', '1', '', '30-001', 'Kraków')");
            return id;
        }

        // a good of nexo in the main warehouse and the price list, VAT 23%
        static int Towar(string nazwa, decimal netto, decimal stan)
        {
            int id = ++licznik;
            W("insert into [ModelDanychContainer].[Asortymenty] (Id, Symbol, Nazwa, Opis, Rodzaj_Id, StawkaVatSprzedaz_Id) values (" + id + ", 'T" + id + "', '" + nazwa + "', '', 2, 1)");
            W("insert into [ModelDanychContainer].[JednostkiMiarAsortymentow] (Id, Asortyment_Id, JednostkaMiary_Id, AsortymentPodstawowej_Id, AsortymentSprzedazy_Id) values (" + id + ", " + id + ", 1, " + id + ", " + id + ")");
            W("insert into [ModelDanychContainer].[PozycjeCennika] (Id, Cennik_Id, Asortyment_Id, CenaNetto, CenaBrutto, CenaBazowa) values (" + id + ", 1, " + id + ", " + netto + ", " + netto * 1.23m + ", " + netto + ")");
            W("insert into [ModelDanychContainer].[StanyMagazynowe] (Id, Asortyment_Id, Magazyn_Id, IloscDostepna, IloscZarezerwowanaIlosciowo) values (" + id + ", " + id + ", 1, " + stan + ", 0)");
            return id;
        }

        [Fact]
        public void ProgramStartujeLogujeSieIDzialaJakoDemo()
        {
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            string tytul = null;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var form = ProgramFixture.Pokaz(new Program.Form1());
                tytul = form.Text;
                form.Close();
            }, ProgramFixture.Obsluz<Program.logowanie>(okno => ProgramFixture.Klik(okno, "btZaloguj")));
            Console.WriteLine(string.Join("\n", komunikaty));
            Assert.Contains(" - DEMO", tytul);
            Assert.Equal("9991478523", ProgramFixture.Ustawienie("SubiektNIP"));
        }

        // a row of the list window T (client or goods list) whose cell `kolumna` holds `wartosc` picked and confirmed
        static Func<Form, bool> Wybierz<T>(string kolumna, string wartosc) where T : Form
        {
            return f =>
            {
                if (!(f is T)) return false;
                var dgv = ProgramFixture.Pole<DataGridView>(f, "dgvKH");
                var r = ProgramFixture.Wiersz(dgv, kolumna, wartosc);
                if (r == null) return false;
                dgv.CurrentCell = r.Cells[kolumna];
                f.DialogResult = DialogResult.OK;
                return true;
            };
        }

        // a new service order as the SerwisGT tab opens it, its client and goods picked from nexo's lists; returns its id
        static string Zlecenie(int klient, params int[] towary)
        {
            string zlId = null;
            var wstaw = new Queue<int>(towary);
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var z = ProgramFixture.Pokaz(new Program.Zlecenie());
                ProgramFixture.Klik(z, "btOdbiorca");
                foreach (int t in towary) ProgramFixture.Klik(z, "btTowarDodaj");
                ProgramFixture.Klik(z, "btZapisz");
                zlId = z.DialogResult == DialogResult.OK ? z.zl_id : null;
                z.Dispose();
            }, f => Wybierz<Program.kontrahenci>("Symbol", "K" + klient)(f)
                || wstaw.Count > 0 && Wybierz<Program.Towary>("tw_id", wstaw.Peek().ToString())(f)
                || f is Program.TowarWstaw w && wstaw.Dequeue() > 0 && Zatwierdz(w));
            Console.WriteLine(string.Join("\n", komunikaty));
            return zlId;
        }

        static bool Zatwierdz(Program.TowarWstaw w)
        {
            w.BeginInvoke(new Action(() =>
            {
                w.ilosc.Value = 2;
                ProgramFixture.Klik(w, "btZapisz");
            }));
            return true;
        }

        // the order list of the SerwisGT (or Optyk) tab at the order, the tab's `przycisk` pressed; returns the row the
        // refreshed list shows
        static DataRow ZListy(string zlId, string przycisk, bool optyk = false)
        {
            DataRow wiersz = null;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var f = new Program.Form1();
                typeof(Program.Form1).GetField("polacz", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(f, ProgramFixture.Polaczenie);
                ProgramFixture.Wywolaj(f, optyk ? "filtryOptyk" : "filtryZlec");
                ProgramFixture.Klik(f, optyk ? "btOptCzysc" : "btSzukajZlecCzysc");
                foreach (string n in optyk ? new[] { "dtOptOd", "dtOptDo" } : new[] { "dtZlecOd", "dtZlecDo" }) { IntPtr uchwyt = ProgramFixture.Pole<DateTimePicker>(f, n).Handle; }
                string tabela = optyk ? "TabelaOptykZlecenia" : "TabelaSerwisZlecenia";
                ProgramFixture.Wywolaj(f, tabela, zlId);
                var dgv = ProgramFixture.Pole<DataGridView>(f, optyk ? "dgvOptyk" : "dgvSerwisGt");
                dgv.CurrentCell = ProgramFixture.Wiersz(dgv, "zl_id", zlId).Cells["Numer"];
                ProgramFixture.Wywolaj(f, przycisk, null, EventArgs.Empty);
                ProgramFixture.Wywolaj(f, tabela, zlId);
                wiersz = ((DataRowView)ProgramFixture.Wiersz(dgv, "zl_id", zlId).DataBoundItem).Row;
                f.Dispose();
            });
            Console.WriteLine(string.Join("\n", komunikaty));
            return wiersz;
        }

        // nexo's document saved by its add-on for the order's event: "Symbol|number|subtitle|items (good×quantity)"
        static string Dokument(string podtytul)
        {
            var d = Z("select Id, Symbol, NumerWewnetrzny_PelnaSygnatura from [ModelDanychContainer].[Dokumenty] where Podtytul='" + podtytul + "'");
            if (d.Rows.Count != 1) return d.Rows.Count + " dokumentów";
            var poz = Z("select AsortymentAktualnyId, Ilosc from [ModelDanychContainer].[PozycjeDokumentu] where Dokument_Id=" + d.Rows[0]["Id"] + " order by Lp");
            return d.Rows[0]["Symbol"] + "|" + d.Rows[0]["NumerWewnetrzny_PelnaSygnatura"] + "|" + string.Join(",", poz.Rows.Cast<DataRow>().Select(r => r[0] + "×" + Convert.ToDecimal(r[1]).ToString("0")));
        }

        [Fact]
        public void FakturaZeZleceniaSerwisowegoWystawionaWNexo()
        {
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            int towar = Towar("Klocki hamulcowe", 100m, 10);
            string zlId = Zlecenie(Klient("Auto Nowak"), towar);
            DataRow wiersz = ZListy(zlId, "ribbonButton33_Click");
            string dokument = Dokument("Zlecenie: " + zlId);
            Assert.Matches("^FS\\|FS \\d+/\\d{4}\\|" + towar + "×2$", dokument);
            string numer = dokument.Split('|')[1];
            Assert.Equal(numer, wiersz["Dokument"].ToString());
            Assert.Equal(numer, Z("select zl_doknrpelny from zenvodor_wyp_SerZlecenia where zl_id=" + zlId).Rows[0][0].ToString());
        }

        [Fact]
        public void ParagonZeZleceniaOptykaWystawionyWNexo()
        {
            ProgramFixture.Ustaw("programWybrany", "Optyk");
            int towar = Towar("Soczewka", 80m, 4);
            string zlId = Zlecenie(Klient("Jan Optyk"), towar);
            DataRow wiersz = ZListy(zlId, "ribbonButton86_Click", true);
            string dokument = Dokument("Zlecenie: " + zlId);
            Assert.Matches("^PA\\|PA \\d+/\\d{4}\\|" + towar + "×2$", dokument);
            Assert.Equal(dokument.Split('|')[1], wiersz["Dokument"].ToString());
        }

        // "Wypisz RW" and "Wypisz WZv" of the order's menu: the warehouse document nexo saves becomes the order's document
        [Theory]
        [InlineData("wypiszRWZeZleceniaToolStripMenuItem_Click", "RW")]
        [InlineData("wypiszWZvZeZleceniaToolStripMenuItem_Click", "WZ")]
        public void DokumentMagazynowyZeZleceniaPowiazanyZeZleceniem(string menu, string symbol)
        {
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            int towar = Towar("Olej 5W30", 30m, 20);
            string zlId = Zlecenie(Klient("Firma " + symbol), towar);
            DataRow wiersz = ZListy(zlId, menu);
            string dokument = Dokument("Zlecenie: " + zlId);
            Assert.Matches("^" + symbol + "\\|" + symbol + " \\d+/\\d{4}\\|" + towar + "×2$", dokument);
            Assert.Equal(dokument.Split('|')[1], wiersz["Dokument"].ToString());
        }

        // "RW niepowiązane" issues the order's goods without closing the order: its number goes in front of the order's remarks
        [Fact]
        public void RwNiepowiazaneZapisaneWUwagachZlecenia()
        {
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            int towar = Towar("Żarówka H7", 12m, 50);
            string zlId = Zlecenie(Klient("Auto Serwis"), towar);
            DataRow wiersz = ZListy(zlId, "wypiszRWNiepowiazaneToolStripMenuItem_Click");
            string nr = Z("select zl_nrpelny from zenvodor_wyp_SerZlecenia where zl_id=" + zlId).Rows[0][0].ToString();
            string dokument = Dokument("Do zlecenia: " + nr);
            Assert.Matches("^RW\\|RW \\d+/\\d{4}\\|" + towar + "×2$", dokument);
            Assert.StartsWith(dokument.Split('|')[1] + "\r\n", wiersz["Uwagi"].ToString());
            Assert.Equal("", wiersz["Dokument"].ToString());
        }

        // a material the order uses (for its item `dla` in production), as the order window saves it, VAT 23%
        static void Material(string zlId, int towar, decimal ilosc, decimal netto, string dla)
        {
            string n = netto.ToString(System.Globalization.CultureInfo.InvariantCulture), b = (netto * 1.23m).ToString(System.Globalization.CultureInfo.InvariantCulture);
            string wn = (netto * ilosc).ToString(System.Globalization.CultureInfo.InvariantCulture), wb = (netto * 1.23m * ilosc).ToString(System.Globalization.CultureInfo.InvariantCulture);
            W("insert into zenvodor_wyp_SerZleceniaPozycjeMaterial (zlp_id, zlp_zlid, zlp_lp, zlp_twid, zlp_rodzaj, zlp_ilosc, zlp_cenaNetto, zlp_vat, zlp_cenaBrutto, zlp_rabat, zlp_cenaNettoPo, zlp_cenaBruttoPo,"
                + " zlp_wartoscNetto, zlp_wartoscBrutto, zlp_kosztNetto, zlp_vatid, zlp_materialDlaZlpId, zlp_status, zlp_materialMag) values (" + (++licznik) + ", " + zlId + ", 1, " + towar + ", 'T', "
                + ilosc + ", " + n + ", 1.23, " + b + ", 0, " + n + ", " + b + ", " + wn + ", " + wb + ", " + n + ", 1000, " + dla + ", '', '')");
        }

        // "RW na materiały" issues the materials the order used (not its goods for sale)
        [Fact]
        public void RwNaMaterialyZMaterialowZlecenia()
        {
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            int towar = Towar("Usługa lakiernicza", 300m, 0), material = Towar("Lakier", 55m, 10);
            string zlId = Zlecenie(Klient("Lakiernia"), towar);
            Material(zlId, material, 3, 55m, "null");
            DataRow wiersz = ZListy(zlId, "wypiszRWNaMateriałyToolStripMenuItem_Click");
            string nr = Z("select zl_nrpelny from zenvodor_wyp_SerZlecenia where zl_id=" + zlId).Rows[0][0].ToString();
            string dokument = Dokument("Do zlecenia: " + nr);
            Assert.Matches("^RW\\|RW \\d+/\\d{4}\\|" + material + "×3$", dokument);
            Assert.StartsWith("(Materiały): " + dokument.Split('|')[1] + "\r\n", wiersz["Uwagi"].ToString());
        }

        // the goods list (nexo's goods) searched for the symbol: the cell `kolumna` of its row
        static string ZListyTowarow(string symbol, string kolumna)
        {
            string wartosc = null;
            ProgramFixture.NaWatkuOkien(() =>
            {
                var towary = ProgramFixture.Pokaz(new Program.Towary { tryb = "towary" });
                ProgramFixture.Pole<TextBox>(towary, "symbol").Text = symbol;
                ProgramFixture.Wywolaj(towary, "tabela", "");
                wartosc = ProgramFixture.Wiersz(ProgramFixture.Pole<DataGridView>(towary, "dgvKH"), "Symbol", symbol)?.Cells[kolumna].Value.ToString();
                towary.Close();
            });
            return wartosc;
        }

        // "Rezerwuj towar" of the SerwisGT tab: nexo's customer order (ZK) reserves the order's goods; pressed again it gives them back
        [Fact]
        public void RezerwacjaTowaruZamowieniemWNexoIJejUsuniecie()
        {
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            int towar = Towar("Opona zimowa", 250m, 5);
            string zlId = Zlecenie(Klient("Opony Kraków"), towar);
            string nr = Z("select zl_nrpelny from zenvodor_wyp_SerZlecenia where zl_id=" + zlId).Rows[0][0].ToString();

            DataRow wiersz = ZListy(zlId, "ribbonButton163_Click");
            string zk = Dokument("Do zlecenia: " + nr);
            Assert.Matches("^ZK\\|ZK \\d+/\\d{4}\\|" + towar + "×2$", zk);
            Assert.Equal("R", Z("select zl_rezerwacja from zenvodor_wyp_SerZlecenia where zl_id=" + zlId).Rows[0][0].ToString());
            Assert.StartsWith(zk.Split('|')[1] + "\r\n", wiersz["Uwagi"].ToString());
            Assert.Equal("5.000/(3.000)", ZListyTowarow("T" + towar, "Stan/(Dostępne)"));

            ZListy(zlId, "ribbonButton163_Click");
            Assert.Equal("0 dokumentów", Dokument("Do zlecenia: " + nr));
            Assert.Equal("", Z("select zl_rezerwacja from zenvodor_wyp_SerZlecenia where zl_id=" + zlId).Rows[0][0].ToString());
            Assert.Equal("5.000/(5.000)", ZListyTowarow("T" + towar, "Stan/(Dostępne)"));
        }

        // the components window of a production order's item in its panel mode (no window of the program opens it so): RW
        // issues the materials from the chosen warehouse at their delivery cost, PW takes the made item in at that cost
        [Fact]
        public void ProdukcjaRwIPwZOknaSkladnikow()
        {
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            int wyrob = Towar("Regał", 200m, 0), deska = Towar("Deska", 15m, 40);
            W("insert into [ModelDanychContainer].[Dostawy] (Id, Asortyment_Id, Magazyn_Id, Data, IloscPozostala, CenaNetto) values (" + deska + ", " + deska + ", 1, '2024-01-02', 40, 12.5)");
            string zlId = Zlecenie(Klient("Meble Sp"), wyrob);
            string zlpId = Z("select zlp_id from zenvodor_wyp_SerZleceniaPozycje where zlp_zlid=" + zlId).Rows[0][0].ToString();
            Material(zlId, deska, 4, 15m, zlpId);
            string rw = null, pw = null;
            ProgramFixture.Ustaw("programWybrany", "Produkcja");
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var okno = ProgramFixture.Pokaz(new Program.towarProdukcja { zlp_id = zlpId, panel = true });
                ProgramFixture.Pole<ComboBox>(okno, "cbMagazyn").Text = "MAG";
                ProgramFixture.Klik(okno, "btRw");
                rw = ProgramFixture.Pole<Label>(okno, "laRw").Text;
                ProgramFixture.Klik(okno, "btPw");
                pw = ProgramFixture.Pole<Label>(okno, "laPw").Text;
                okno.Dispose();
            });
            Assert.Empty(komunikaty);
            Assert.Matches("^RW\\|RW \\d+/\\d{4}\\|" + deska + "×4$", Dokument("Zlecenie RWp: " + zlpId));
            Assert.Matches("^PW\\|PW \\d+/\\d{4}\\|" + wyrob + "×2$", Dokument("Zlecenie PWp: " + zlpId));
            Assert.Matches("^RW \\d+/\\d{4} koszt: 50,00$", rw);
            Assert.Matches("^PW \\d+/\\d{4} wartość: 50,00$", pw);
        }

        [Fact]
        public void ZlecenieBierzeKlientaITowarZList()
        {
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            int klient = Klient("Warsztat Kowalski"), towar = Towar("Filtr oleju", 40m, 5);
            string zlId = Zlecenie(klient, towar);
            Assert.NotNull(zlId);
            Assert.Equal(klient.ToString(), Z("select zl_khid from zenvodor_wyp_SerZlecenia where zl_id=" + zlId).Rows[0][0].ToString());
            var poz = Z("select zlp_twid, zlp_ilosc, zlp_cenaNetto, zlp_Symbol from zenvodor_wyp_SerZleceniaPozycje where zlp_zlid=" + zlId).Rows.Cast<DataRow>()
                .Select(r => r[0] + "|" + Convert.ToDecimal(r[1]).ToString("0") + "|" + Convert.ToDecimal(r[2]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + "|" + r[3]);
            Assert.Equal(new[] { towar + "|2|40.00|T" + towar }, poz);
        }
    }
}
