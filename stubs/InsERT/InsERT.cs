// Stand-in for the InsERT Sfera interop (Subiekt GT / Navireo COM server of the host program, not available here).
// A plain stand-in: GT.Uruchom and Navireo.Zaloguj open a session object without a host; managers hand out
// documents, items, customers and goods that keep what the code sets; Wyswietl/Drukuj/Zamknij show nothing,
// so a document is never saved (NumerPelny stays "", Identyfikator 0). VARIANT members are dynamic, as the
// compiler gives them to the code from the embedded interop types.
using System;
using System.Collections;
using System.Collections.Generic;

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
        public Aplikacja Uruchom(int TypDopasowania = 0, int TypUruchomienia = 0) { return new Subiekt(); }
    }

    public class Okno
    {
        public bool Widoczne { get; set; }
    }

    public class Aplikacja
    {
        public Okno Okno { get; } = new Okno();
        public bool Zakoncz() { return true; }
    }

    public class Subiekt : Aplikacja
    {
        public dynamic MagazynId { get; set; }
        public SuDokumentyManager SuDokumentyManager { get; } = new SuDokumentyManager();
        public KontrahenciManager KontrahenciManager { get; } = new KontrahenciManager();
        public TowaryManager TowaryManager { get; } = new TowaryManager();
    }

    public class Navireo : Subiekt
    {
        public void Zaloguj(string Serwer, AutentykacjaEnum AutentykacjaSerwera, string Uzytkownik, string UzytkownikHaslo, string Baza,
            string SerwerPomocniczy, string BazaPomocnicza, AutentykacjaEnum Autentykacja, int OperatorId, string OperatorHaslo) { }
    }

    public class SuDokumentyManager
    {
        public SuDokument DodajFS() { return new SuDokument(); }
        public SuDokument DodajPA() { return new SuDokument(); }
        public SuDokument DodajPAi() { return new SuDokument(); }
        public SuDokument DodajWZv() { return new SuDokument(); }
        public SuDokument DodajZK() { return new SuDokument(); }
        public SuDokument DodajZD() { return new SuDokument(); }
        public SuDokument DodajRW() { return new SuDokument(); }
        public SuDokument DodajPW() { return new SuDokument(); }
        public SuDokument DodajMM() { return new SuDokument(); }
    }

    public class SuDokument
    {
        public dynamic Identyfikator { get; } = 0;
        public dynamic NumerPelny { get; } = "";
        public SuPozycje Pozycje { get; } = new SuPozycje();
        public dynamic KontrahentId { get; set; }
        public dynamic LiczonyOdCenNetto { get; set; }
        public dynamic LiczonyOdCenBrutto { get; set; }
        public dynamic KategoriaId { get; set; }
        public dynamic Podtytul { get; set; }
        public dynamic Uwagi { get; set; }
        public void Wyswietl(bool bTylkoPokaz = false) { }
        public void Zamknij() { }
    }

    public class SuPozycje : IEnumerable
    {
        readonly List<SuPozycja> pozycje = new List<SuPozycja>();
        public dynamic Dodaj(object Val = null) { var p = new SuPozycja(); pozycje.Add(p); return p; }
        public dynamic DodajUslugeJednorazowa() { var p = new SuPozycja(); pozycje.Add(p); return p; }
        public IEnumerator GetEnumerator() { return pozycje.GetEnumerator(); }
    }

    public class SuPozycja
    {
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
