// Stand-in for the InsERT Sfera interop (Subiekt GT / Navireo COM server of the host program, not available here).
// A plain stand-in: GT.Uruchom and Navireo.Zaloguj open a session on the host's database (the server, database and
// login they are given); managers hand out documents, items, customers and goods that keep what the code sets.
// Wyswietl of a document does the host's part as its user would, saving it: the document gets the next number of
// its kind and year ("FS 1/2026") and its row in dok__Dokument, its items in dok_Pozycja. Wyswietl of a customer or
// a good and Zamknij show nothing. VARIANT members are dynamic, as the compiler gives them to the code from the
// embedded interop types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace InsERT
{
    public enum AutentykacjaEnum { gtaAutentykacjaMieszana = 0, gtaAutentykacjaWindows = 1 }

    public enum ProduktEnum { gtaProduktSubiekt = 1 }

    public class GT
    {
        public ProduktEnum Produkt { get; set; }
        public string Serwer { get; set; }
        public string Baza { get; set; }
        public string Uzytkownik { get; set; }
        public string UzytkownikHaslo { get; set; }
        public string Operator { get; set; }
        public string OperatorHaslo { get; set; }
        public AutentykacjaEnum Autentykacja { get; set; }
        /// <summary>
        /// Unlike Sfera, which starts Subiekt GT and logs the operator in, this ignores Operator,
        /// OperatorHaslo, Produkt and both arguments and only builds a connection string; nothing
        /// connects until a document is saved, so a wrong server or password fails only then.
        /// </summary>
        public Aplikacja Uruchom(int TypDopasowania = 0, int TypUruchomienia = 0) { return new Subiekt { Polaczenie = Subiekt.Polacz(Serwer, Baza, Autentykacja, Uzytkownik, UzytkownikHaslo) }; }
    }

    public class Okno
    {
        public bool Widoczne { get; set; }
    }

    public class Aplikacja
    {
        public Okno Okno { get; } = new Okno();
        /// <summary>
        /// Always returns true without ending anything, whereas Sfera closes the running Subiekt.
        /// </summary>
        public bool Zakoncz() { return true; }
    }

    public class Subiekt : Aplikacja
    {
        internal string Polaczenie;
        public dynamic MagazynId { get; set; }
        public SuDokumentyManager SuDokumentyManager { get; }
        public Subiekt() { SuDokumentyManager = new SuDokumentyManager(this); }

        internal static string Polacz(string serwer, string baza, AutentykacjaEnum autentykacja, string uzytkownik, string haslo)
        {
            return "Data Source=" + serwer + ";Initial Catalog=" + baza + (autentykacja == AutentykacjaEnum.gtaAutentykacjaWindows
                ? ";Integrated Security=SSPI" : ";User ID=" + uzytkownik + ";Password=" + haslo) + ";Connect Timeout=22";
        }
        public KontrahenciManager KontrahenciManager { get; } = new KontrahenciManager();
        public TowaryManager TowaryManager { get; } = new TowaryManager();
    }

    public class Navireo : Subiekt
    {
        /// <summary>
        /// The auxiliary server and database, the operator and the second authentication argument
        /// are ignored, unlike Navireo, which signs the operator in.
        /// </summary>
        public void Zaloguj(string Serwer, AutentykacjaEnum AutentykacjaSerwera, string Uzytkownik, string UzytkownikHaslo, string Baza,
            string SerwerPomocniczy, string BazaPomocnicza, AutentykacjaEnum Autentykacja, int OperatorId, string OperatorHaslo)
        {
            Polaczenie = Polacz(Serwer, Baza, AutentykacjaSerwera, Uzytkownik, UzytkownikHaslo);
        }
    }

    // the document kinds as Subiekt GT numbers them in dok_Typ
    public class SuDokumentyManager
    {
        readonly Subiekt subiekt;
        internal SuDokumentyManager(Subiekt subiekt) { this.subiekt = subiekt; }
        public SuDokument DodajFS() { return new SuDokument(subiekt, 2, "FS"); }
        public SuDokument DodajPA() { return new SuDokument(subiekt, 21, "PA"); }
        public SuDokument DodajPAi() { return new SuDokument(subiekt, 21, "PAi"); }
        public SuDokument DodajWZv() { return new SuDokument(subiekt, 11, "WZv"); }
        public SuDokument DodajZK() { return new SuDokument(subiekt, 16, "ZK"); }
        public SuDokument DodajZD() { return new SuDokument(subiekt, 15, "ZD"); }
        public SuDokument DodajRW() { return new SuDokument(subiekt, 13, "RW"); }
        public SuDokument DodajPW() { return new SuDokument(subiekt, 12, "PW"); }
        public SuDokument DodajMM() { return new SuDokument(subiekt, 9, "MM"); }
    }

    public class SuDokument
    {
        readonly Subiekt subiekt;
        readonly int typ;
        readonly string symbol;
        internal SuDokument(Subiekt subiekt, int typ, string symbol) { this.subiekt = subiekt; this.typ = typ; this.symbol = symbol; }

        public dynamic Identyfikator { get; private set; } = 0;
        public dynamic NumerPelny { get; private set; } = "";
        public SuPozycje Pozycje { get; } = new SuPozycje();
        public dynamic KontrahentId { get; set; }
        /// <summary>
        /// Only stored: Zapisz always rounds the gross price first and derives net from it, whereas
        /// Subiekt computes a document from net or gross prices as these flags say.
        /// </summary>
        public dynamic LiczonyOdCenNetto { get; set; }
        public dynamic LiczonyOdCenBrutto { get; set; }
        public dynamic KategoriaId { get; set; }
        public dynamic Podtytul { get; set; }
        public dynamic Uwagi { get; set; }
        /// <summary>
        /// bTylkoPokaz is ignored, and once Identyfikator is set, later calls do nothing.
        /// </summary>
        public void Wyswietl(bool bTylkoPokaz = false) { if (Identyfikator == 0) Zapisz(); }
        public void Zamknij() { }

        // the host saves the document: the next id, the next number of its kind in the year, its items with their values
        void Zapisz()
        {
            using (var c = new SqlConnection(subiekt.Polaczenie))
            {
                c.Open();
                DateTime dzis = DateTime.Today;
                int id = Convert.ToInt32(new SqlCommand("select isnull(max(dok_Id), 0) + 1 from dok__Dokument", c).ExecuteScalar());
                var nr = new SqlCommand("select count(*) + 1 from dok__Dokument where dok_NrPelny like @wzor", c);
                nr.Parameters.AddWithValue("@wzor", symbol + " %/" + dzis.Year);
                string numer = symbol + " " + nr.ExecuteScalar() + "/" + dzis.Year;
                int obId = Convert.ToInt32(new SqlCommand("select isnull(max(ob_Id), 0) from dok_Pozycja", c).ExecuteScalar());
                decimal netto = 0, brutto = 0;
                foreach (SuPozycja p in Pozycje)
                {
                    var vat = new SqlCommand("select vat_Id, vat_Stawka from sl_StawkaVAT where vat_Id = isnull(@vat, (select tw_IdVatSp from tw__Towar where tw_Id = @tw))", c);
                    vat.Parameters.AddWithValue("@vat", (object)p.VatId ?? DBNull.Value);
                    vat.Parameters.AddWithValue("@tw", (object)p.TowarId ?? DBNull.Value);
                    object vatId = DBNull.Value;
                    decimal stawka = 0;
                    using (var r = vat.ExecuteReader())
                        if (r.Read()) { vatId = r[0]; stawka = Convert.ToDecimal(r[1]); }
                    decimal ilosc = Convert.ToDecimal(p.IloscJm ?? 1), rabat = Convert.ToDecimal(p.RabatProcent ?? 0);
                    decimal cenaBrutto = p.CenaBruttoPoRabacie != null ? Convert.ToDecimal(p.CenaBruttoPoRabacie)
                        : p.CenaBruttoPrzedRabatem != null ? Convert.ToDecimal(p.CenaBruttoPrzedRabatem) * (100 - rabat) / 100
                        : Convert.ToDecimal(p.CenaNettoPrzedRabatem ?? 0) * (100 - rabat) / 100 * (100 + stawka) / 100;
                    cenaBrutto = Math.Round(cenaBrutto, 2);
                    decimal wartBrutto = Math.Round(cenaBrutto * ilosc, 2), wartNetto = Math.Round(wartBrutto * 100 / (100 + stawka), 2);
                    var poz = new SqlCommand("insert into dok_Pozycja (ob_Id, ob_DokHanId, ob_TowId, ob_Ilosc, ob_CenaNetto, ob_CenaBrutto, ob_WartNetto, ob_WartBrutto, ob_VatId) "
                        + "values (@ob, @dok, @tw, @ilosc, @cenaNetto, @cenaBrutto, @wartNetto, @wartBrutto, @vat)", c);
                    poz.Parameters.AddWithValue("@ob", ++obId);
                    poz.Parameters.AddWithValue("@dok", id);
                    poz.Parameters.AddWithValue("@tw", (object)p.TowarId ?? DBNull.Value);
                    poz.Parameters.AddWithValue("@ilosc", ilosc);
                    poz.Parameters.AddWithValue("@cenaNetto", Math.Round(cenaBrutto * 100 / (100 + stawka), 2));
                    poz.Parameters.AddWithValue("@cenaBrutto", cenaBrutto);
                    poz.Parameters.AddWithValue("@wartNetto", wartNetto);
                    poz.Parameters.AddWithValue("@wartBrutto", wartBrutto);
                    poz.Parameters.AddWithValue("@vat", vatId);
                    poz.ExecuteNonQuery();
                    netto += wartNetto;
                    brutto += wartBrutto;
                }
                var dok = new SqlCommand("insert into dok__Dokument (dok_Id, dok_Typ, dok_NrPelny, dok_Podtytul, dok_DataWyst, dok_PlatnikId, dok_OdbiorcaId, dok_MagId, dok_WartNetto, dok_WartBrutto) "
                    + "values (@id, @typ, @nr, @podtytul, @data, @kh, @kh, @mag, @netto, @brutto)", c);
                dok.Parameters.AddWithValue("@id", id);
                dok.Parameters.AddWithValue("@typ", typ);
                dok.Parameters.AddWithValue("@nr", numer);
                dok.Parameters.AddWithValue("@podtytul", (object)Podtytul ?? "");
                dok.Parameters.AddWithValue("@data", dzis);
                dok.Parameters.AddWithValue("@kh", KontrahentId == null ? (object)DBNull.Value : Convert.ToInt32(KontrahentId));
                dok.Parameters.AddWithValue("@mag", subiekt.MagazynId == null ? (object)DBNull.Value : Convert.ToInt32(subiekt.MagazynId));
                dok.Parameters.AddWithValue("@netto", netto);
                dok.Parameters.AddWithValue("@brutto", brutto);
                dok.ExecuteNonQuery();
                Identyfikator = id;
                NumerPelny = numer;
            }
        }
    }

    public class SuPozycje : IEnumerable
    {
        readonly List<SuPozycja> pozycje = new List<SuPozycja>();
        public dynamic Dodaj(object Val = null) { var p = new SuPozycja { TowarId = Val }; pozycje.Add(p); return p; }
        public dynamic DodajUslugeJednorazowa() { var p = new SuPozycja(); pozycje.Add(p); return p; }
        public IEnumerator GetEnumerator() { return pozycje.GetEnumerator(); }
    }

    public class SuPozycja
    {
        internal object TowarId;
        public dynamic UslJednNazwa { get; set; }
        public dynamic Opis { get; set; }
        public dynamic Jm { get; set; }
        public dynamic VatId { get; set; }
        public dynamic IloscJm { get; set; }
        public dynamic CenaNettoPrzedRabatem { get; set; }
        public dynamic CenaBruttoPrzedRabatem { get; set; }
        public dynamic CenaBruttoPoRabacie { get; set; }
        public dynamic RabatProcent { get; set; }
    }

    public class KontrahenciManager
    {
        /// <summary>
        /// Sfera reads the customer from the database; this stub reads nothing and returns a
        /// customer with only Symbol set to the given id.
        /// </summary>
        public Kontrahent WczytajKontrahenta(object Id) { return new Kontrahent { Symbol = Id }; }
        public Kontrahent DodajKontrahenta() { return new Kontrahent(); }
    }

    public class Kontrahent
    {
        public dynamic Symbol { get; set; }
        public dynamic Typ { get; set; }
        public dynamic Nazwa { get; set; }
        public dynamic NazwaPelna { get; set; }
        public dynamic Ulica { get; set; }
        public dynamic KodPocztowy { get; set; }
        public dynamic Miejscowosc { get; set; }
        public dynamic NIP { get; set; }
        public dynamic Email { get; set; }
        public void Wyswietl(bool bTylkoPokaz = false) { }
        public void WyswietlInformatorOKontrahencie() { }
        public void Zamknij() { }
    }

    public class TowaryManager
    {
        /// <summary>
        /// As with customers, nothing is read: only Symbol is set.
        /// </summary>
        public Towar WczytajTowar(object Id) { return new Towar { Symbol = Id }; }
        public Towar DodajTowar() { return new Towar(); }
        public Towar DodajUsluge() { return new Towar(); }
    }

    public class Towar
    {
        public dynamic Symbol { get; set; }
        public void Wyswietl(bool bTylkoPokaz = false) { }
        public void WyswietlInformatorOTowarze() { }
        public void Zamknij() { }
    }
}
