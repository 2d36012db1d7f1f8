using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    // Goods: the list, the goods card, production of an order position and the supplier file imports of a purchase invoice.
    [Collection("Program")]
    public class TowaryTests
    {
        static readonly BindingFlags Wszystkie = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly string Znacznik = DateTime.Now.ToString("HHmmssff");

        // The program is written for a Polish Windows: decimal comma in its prices and VAT rates.
        static void PoPolsku()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
        }

        static void Klik(object okno, string przycisk)
        {
            ProgramFixture.Wywolaj(okno, przycisk + "_Click", null, EventArgs.Empty);
        }

        // Answers the program's OpenFileDialog (Mono's dialog form) with the given file.
        static bool WybierzPlik(Form f, string plik)
        {
            FieldInfo wlasciciel = f.GetType().GetField("owner", Wszystkie);
            var dialog = wlasciciel == null ? null : wlasciciel.GetValue(f) as FileDialog;
            if (dialog == null) return false;
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Wszystkie).GetValue(dialog)).Text = plik;
            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Wszystkie).Invoke(dialog, new object[] { null, EventArgs.Empty });
            return true;
        }

        static Program.TowarAdd KartaTowaru(string symbol, string nazwa, decimal netto)
        {
            var karta = new Program.TowarAdd();
            karta.Show();
            Application.DoEvents();
            karta.symbol.Text = symbol;
            karta.nazwa.Text = nazwa;
            ProgramFixture.Pole<NumericUpDown>(karta, "nrCenaNetto").Value = netto;
            return karta;
        }

        [Fact]
        public void TowarDodanyNaKarcieJestNaLiscieTowarow()
        {
            string symbol = "TW" + Znacznik;
            int wierszy = -1;
            string brutto = null;
            bool wypelniona = false;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                PoPolsku();
                var towary = new Program.Towary();
                towary.tryb = "towary";
                towary.Show();
                Application.DoEvents();
                Klik(towary, "tBtDodajT");
                var lista = ProgramFixture.Pole<DataGridView>(towary, "dgvKH");
                brutto = lista.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells["Symbol"].Value) == symbol).Select(r => r.Cells["Brutto"].FormattedValue.ToString()).FirstOrDefault();
                ProgramFixture.Pole<TextBox>(towary, "symbol").Text = symbol;
                ProgramFixture.Wywolaj(towary, "tabela", "");
                wierszy = lista.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
                towary.Close();
            }, f =>
            {
                var karta = f as Program.TowarAdd;
                if (karta == null) return false;
                if (!wypelniona)
                {
                    wypelniona = true;
                    karta.symbol.Text = symbol;
                    karta.nazwa.Text = "Rękawice robocze";
                    ProgramFixture.Pole<NumericUpDown>(karta, "nrCenaNetto").Value = 12.50m;
                    Klik(karta, "button1");
                }
                return true;
            });
            Assert.Empty(komunikaty);
            DataTable dt = ProgramFixture.Zapytanie("select tw_nazwa, tw_cenaNetto, tw_cenaBrutto, tw_rodzaj from zenvodor_wyp__towary where tw_symbol='" + symbol + "'");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal(12.50m, Convert.ToDecimal(dt.Rows[0]["tw_cenaNetto"]));
            Assert.Equal(15.38m, Convert.ToDecimal(dt.Rows[0]["tw_cenaBrutto"]));
            Assert.Equal(1, wierszy);
            Assert.Equal("15,38", brutto);
        }

        [Fact]
        public void TowarBezSymboluNieJestZapisany()
        {
            string nazwa = "Bez symbolu " + Znacznik;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                PoPolsku();
                var karta = KartaTowaru("", nazwa, 5);
                Klik(karta, "button1");
                karta.Close();
            });
            Assert.Contains("Wypełnij poprawnie pola: Symbol i Nazwa", komunikaty);
            Assert.Equal(0, ProgramFixture.Zapytanie("select tw_id from zenvodor_wyp__towary where tw_nazwa='" + nazwa + "'").Rows.Count);
        }

        [Fact]
        public void DrugiTowarOTymSamymSymboluJestOdrzucony()
        {
            string symbol = "DUP" + Znacznik;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                PoPolsku();
                Klik(KartaTowaru(symbol, "Pierwszy", 1), "button1");
                var druga = KartaTowaru(symbol, "Drugi", 2);
                Klik(druga, "button1");
                druga.Close();
            });
            Assert.Contains("Istnieje towar z takim symbolem", komunikaty);
            DataTable dt = ProgramFixture.Zapytanie("select tw_nazwa from zenvodor_wyp__towary where tw_symbol='" + symbol + "'");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("Pierwszy", dt.Rows[0]["tw_nazwa"]);
        }

        // A purchase invoice reads a supplier's file: the goods it doesn't know are added, each line becomes a position.
        // The imports are of the PRO edition (programStandard false, as the licence sets it).
        static DataGridView Import(string rodzaj, string plik, Encoding kodowanie, string tresc, bool standard = false)
        {
            string sciezka = Path.Combine(Path.GetTempPath(), Znacznik + plik);
            File.WriteAllText(sciezka, tresc, kodowanie);
            DataGridView pozycje = null;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                PoPolsku();
                var fv = new Program.fv();
                fv.dok_typ = "1010";
                fv.Text = "Faktura zakupu";
                fv.lbDokument.Text = "Faktura zakupu";
                fv.Show();
                Application.DoEvents();
                ProgramFixture.Ustaw("programStandard", standard);
                try { ProgramFixture.Pole<ComboBox>(fv, "cbWczytajDane").SelectedItem = rodzaj; }
                finally { ProgramFixture.Ustaw("programStandard", true); }
                Application.DoEvents();
                pozycje = ProgramFixture.Pole<DataGridView>(fv, "dgvTowary");
            }, f => WybierzPlik(f, sciezka));
            File.Delete(sciezka);
            ostatnieKomunikaty = komunikaty;
            return pozycje;
        }

        static System.Collections.Generic.List<string> ostatnieKomunikaty;

        static void SprawdzTowar(string symbol, string nazwa, decimal netto)
        {
            DataTable dt = ProgramFixture.Zapytanie("select tw_nazwa, tw_cenaNetto from zenvodor_wyp__towary where tw_symbol='" + symbol + "'");
            Assert.True(dt.Rows.Count == 1, symbol + ": " + string.Join(" | ", ostatnieKomunikaty));
            Assert.Equal(nazwa, dt.Rows[0]["tw_nazwa"]);
            Assert.Equal(netto, Convert.ToDecimal(dt.Rows[0]["tw_cenaNetto"]));
        }

        static string Pozycja(DataGridView dgv, string symbol, string kolumna)
        {
            foreach (DataGridViewRow r in dgv.Rows)
                foreach (DataGridViewCell c in r.Cells)
                    if (Convert.ToString(c.Value) == symbol) return Convert.ToString(r.Cells[kolumna].Value);
            return null;
        }

        [Fact]
        public void ImportHart()
        {
            string symbol = "H" + Znacznik;
            var dgv = Import("Hart - plik txt", "hart.txt", Encoding.Default,
                "Dokument: FV/7/2024 z dnia: 2024-03-01\r\n" +
                symbol + "\tFiltr oleju\tOX 123\t2\t23\t10,00\t12,30\r\n");
            SprawdzTowar(symbol, "Filtr oleju", 10m);
            Assert.NotNull(Pozycja(dgv, symbol, "Symbol"));
        }

        [Fact]
        public void ImportInterParts()
        {
            string symbol = "IP" + Znacznik;
            var dgv = Import("Interparts / Autoland - plik csv", "interparts.csv", Encoding.Default,
                "Indeks;Nazwa;Ilosc;JM;Cena netto;Cena brutto;VAT;Wartosc brutto\r\n" +
                symbol + ";\"Klocki hamulcowe\";2;szt.;50,00;61,50;23;123,00\r\n");
            SprawdzTowar(symbol, "Klocki hamulcowe", 50m);
            Assert.NotNull(Pozycja(dgv, symbol, "Symbol"));
        }

        [Fact]
        public void ImportGordonWZ()
        {
            string symbol = "GW" + Znacznik;
            var dgv = Import("Gordon WZ - plik csv", "gordon.csv", Encoding.UTF8,
                "Lp;Dokument;Data;Indeks;Nazwa;Cena netto;Cena brutto;Ilosc\r\n" +
                "1;WZ 5/2024;2024-03-01;" + symbol + ";Pasek klinowy.;20,00;24,60;3\r\n");
            SprawdzTowar(symbol, "Pasek klinowy", 20m);
            Assert.NotNull(Pozycja(dgv, symbol, "Symbol"));
        }

        [Fact]
        public void ImportAdPolska()
        {
            string symbol = "AD" + Znacznik;
            var dgv = Import("AD Polska - plik csv", "adpolska.csv", Encoding.GetEncoding(1250),
                "Indeks;Nazwa;Ilość;JM;Cena netto;VAT\r\n" +
                symbol + ";Amortyzator przedni;1;szt.;150,00;23\r\n");
            SprawdzTowar(symbol, "Amortyzator przedni", 150m);
            Assert.NotNull(Pozycja(dgv, symbol, "Symbol"));
        }

        // An EPP file (Subiekt GT's exchange format): a purchase invoice header, its lines, and the goods it names.
        static string Epp(string symbol, string nazwa)
        {
            return "[INFO]\r\n\"1.05\",3,1250,\"Subiekt GT\",\"GT\",\"GT\",\"Dostawca\"\r\n\r\n" +
                "[NAGLOWEK]\r\n\"FZ\",1,0,1,\"FZ 1/2024\",,\"FV/1/2024\"\r\n\r\n" +
                "[ZAWARTOSC]\r\n1,1,\"" + symbol + "\",1,0,1,0.0000,0.0000,0.0000,\"szt.\",2.0000,0.0000,0.0000,40.0000,49.2000,23.0000,80.0000,18.4000,98.4000,0.0000,,\r\n\r\n" +
                "[NAGLOWEK]\r\n\"TOWARY\"\r\n\r\n" +
                "[ZAWARTOSC]\r\n1,\"" + symbol + "\",\"\",\"\",\"" + nazwa + "\",\"Opis towaru\"\r\n\r\n\r\n";
        }

        [Fact]
        public void ImportEpp()
        {
            string symbol = "EP" + Znacznik;
            var dgv = Import("SubiektGT - plik epp", "subiekt.epp", Encoding.GetEncoding(1250), Epp(symbol, "Tarcza hamulcowa"));
            SprawdzTowar(symbol, "Tarcza hamulcowa", 40m);
            Assert.NotNull(Pozycja(dgv, symbol, "Symbol"));
        }

        [Fact]
        public void ImportGordon()
        {
            string symbol = "GF" + Znacznik;
            var dgv = Import("Gordon FV - plik epp", "gordon.epp", Encoding.GetEncoding(1250), Epp(symbol, "Tarcza hamulcowa tylna"));
            SprawdzTowar(symbol, "Tarcza hamulcowa tylna", 40m);
            Assert.NotNull(Pozycja(dgv, symbol, "Symbol"));
        }

        [Fact]
        public void ImportWWersjiStandardJestNiedostepny()
        {
            string symbol = "HS" + Znacznik;
            Import("Hart - plik txt", "hart.txt", Encoding.Default, "Dokument: FV/8/2024 z dnia: 2024-03-01\r\n" + symbol + "\tFiltr\tX\t1\t23\t1,00\t1,23\r\n", true);
            Assert.Contains("Opcja dostępna tylko w wersji PRO.", ostatnieKomunikaty);
            Assert.Equal(0, ProgramFixture.Zapytanie("select tw_id from zenvodor_wyp__towary where tw_symbol='" + symbol + "'").Rows.Count);
        }

        // Production: a position of an order in the Produkcja program opens its components window on double click.
        [Fact]
        public void PozycjaZleceniaProdukcjiOtwieraSkladniki()
        {
            string symbol = "PR" + Znacznik;
            string otwarty = null;
            int skladnikow = -1;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                PoPolsku();
                ProgramFixture.Ustaw("programWybrany", "Produkcja");
                try
                {
                    var zlecenie = new Program.Zlecenie();
                    zlecenie.Show();
                    Application.DoEvents();
                    var towary = ProgramFixture.Pole<DataTable>(zlecenie, "towary");
                    var materialy = ProgramFixture.Pole<DataTable>(zlecenie, "materialy");
                    DataRow r = towary.NewRow();
                    r["Lp"] = 1; r["id"] = "P1" + Znacznik; r["tw_id"] = 1; r["R"] = "T"; r["Symbol"] = symbol; r["Nazwa"] = "Regał"; r["Ilość"] = 2;
                    r["Status"] = ""; r["zlp_materialMag"] = "";
                    towary.Rows.Add(r);
                    foreach (string dla in new[] { "P1" + Znacznik, "P2" + Znacznik })
                    {
                        DataRow m = materialy.NewRow();
                        m["Lp"] = 1; m["id"] = "M" + dla; m["tw_id"] = 2; m["R"] = "T"; m["Symbol"] = "DESKA"; m["Nazwa"] = "Deska"; m["Ilość"] = 4;
                        m["Koszt szt."] = 1; m["Wartość Netto"] = 4; m["Wartość Brutto"] = 5; m["MaterialDlaZlpId"] = dla;
                        materialy.Rows.Add(m);
                    }
                    Application.DoEvents();
                    ProgramFixture.Wywolaj(zlecenie, "dgvTowary_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
                    zlecenie.Close();
                }
                finally { ProgramFixture.Ustaw("programWybrany", ""); }
            }, f =>
            {
                var okno = f as Program.towarProdukcja;
                if (okno == null) return false;
                otwarty = okno.textTwSymbol.Text;
                skladnikow = okno.dgvMaterialy.Rows.Cast<DataGridViewRow>().Count(w => !w.IsNewRow);
                Klik(okno, "btZapisz");
                return true;
            });
            Assert.Equal(symbol, otwarty);
            Assert.Equal(1, skladnikow);
        }
    }
}
