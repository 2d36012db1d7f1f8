// Stand-in for the Posnet Thermal fiscal printer library (pl.certech.PosnetThermalLibrary, a serial-port device).
// No printer is attached here: the port opens as a connected, on-line printer and every receipt the code sends
// is written line by line to posnet_paragony.txt in the temp folder.
using System;
using System.Globalization;
using System.IO;
using System.IO.Ports;

namespace pl.certech.PosnetThermalLibrary
{
    public class PosnetThermal
    {
        public enum KodowanieZnakow { ISO_8859_2, MAZOVIA, CP1250 }
        public enum TrybDzialania { fiskalny, PARAGON_FISKALNY }

        static readonly string plikLog = Path.Combine(Path.GetTempPath(), "posnet_paragony.txt");
        readonly KodowanieZnakow kodowanie;
        string port;

        public bool locCzyPortOtwarty;
        public bool dle_OnLine, dle_BrakPapieru, dle_BladMechanizmuSterownika;
        public bool enq_RozkazPoprawny = true;
        public string bladRozkazu = "";
        public bool _transakcjaOk;

        public PosnetThermal(KodowanieZnakow kodowanie, bool trybDiagnostyczny) { this.kodowanie = kodowanie; }

        void Zapisz(string linia)
        {
            File.AppendAllText(plikLog, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + port + " " + linia + Environment.NewLine);
        }

        static string Kwota(double x) { return x.ToString("0.00", CultureInfo.InvariantCulture); }

        public void podlaczDoPortu(string nazwaPortu, int predkosc, Parity parzystosc, int bityDanych, StopBits bityStopu)
        {
            port = nazwaPortu;
            locCzyPortOtwarty = true;
            dle_OnLine = true;
            Zapisz("port otwarty " + predkosc + ", " + kodowanie);
        }

        public void zamknijPort() { Zapisz("port zamkniety"); locCzyPortOtwarty = false; dle_OnLine = false; }
        public void ustawObslugeBledowInnova() { Zapisz("obsluga bledow Innova"); }
        public void ustawObslugeBledow2() { Zapisz("obsluga bledow 2"); }
        public void OtworzSzuflade() { Zapisz("szuflada otwarta"); }
        public void ustawNipOdbiorcy(string nip) { Zapisz("NIP nabywcy: " + nip); }

        public void rozpocznijParagon(TrybDzialania tryb, int liczbaPozycji, string opis)
        {
            _transakcjaOk = false;
            Zapisz("paragon " + tryb + ", pozycji: " + liczbaPozycji + ", " + opis);
        }

        public void sprzedajTowar(int nr, string nazwa, string jm, double ilosc, string vat, double cena, double rabat)
        {
            Zapisz(nr + ". " + nazwa + " " + ilosc.ToString(CultureInfo.InvariantCulture) + " " + jm + " x " + Kwota(cena) + " " + vat + (rabat != 0 ? " rabat " + Kwota(rabat) : "") + " = " + Kwota(ilosc * cena));
        }

        public void sprzedajTowarBezRabatu(int nr, string nazwa, double ilosc, string vat, double cena) { sprzedajTowar(nr, nazwa, "", ilosc, vat, cena, 0); }

        public void zakonczParagon(string kasjer, string numer) { Zapisz("koniec paragonu, kasjer: " + kasjer + ", " + numer); _transakcjaOk = true; }

        public void zakonczParagon(double rabat, double wplata, string kasjer, double kwota1, double kwota2, double kwota3, double kwota4, string numer, string tekst)
        {
            zakonczParagon(kasjer, numer + (tekst != "" ? " " + tekst : ""));
        }

        public void anulujParagon() { Zapisz("paragon anulowany"); _transakcjaOk = false; }
    }
}

// Namespaces the code imports from the printer libraries; no type of them is called.
