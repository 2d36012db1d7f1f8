// Stands in for the LiczbyNaSlowa library (amounts written out in Polish words on printouts).
namespace LiczbyNaSlowa
{
    public static class Formatowanie
    {
        static readonly string[] jednosci = { "", "jeden", "dwa", "trzy", "cztery", "pięć", "sześć", "siedem", "osiem", "dziewięć" };
        static readonly string[] nastki = { "dziesięć", "jedenaście", "dwanaście", "trzynaście", "czternaście", "piętnaście", "szesnaście", "siedemnaście", "osiemnaście", "dziewiętnaście" };
        static readonly string[] dziesiatki = { "", "", "dwadzieścia", "trzydzieści", "czterdzieści", "pięćdziesiąt", "sześćdziesiąt", "siedemdziesiąt", "osiemdziesiąt", "dziewięćdziesiąt" };
        static readonly string[] setki = { "", "sto", "dwieście", "trzysta", "czterysta", "pięćset", "sześćset", "siedemset", "osiemset", "dziewięćset" };
        static readonly string[,] rzedy = { { "", "", "" }, { "tysiąc", "tysiące", "tysięcy" }, { "milion", "miliony", "milionów" }, { "miliard", "miliardy", "miliardów" } };

        // 0: jeden, 1: dwa-cztery (bez 12-14), 2: pozostałe
        static int Odmiana(long n)
        {
            if (n == 1) return 0;
            long j = n % 10, d = n % 100;
            if (j >= 2 && j <= 4 && (d < 12 || d > 14)) return 1;
            return 2;
        }

        static string Trojka(int n)
        {
            string s = setki[n / 100];
            int d = n % 100;
            if (d >= 10 && d < 20) s += " " + nastki[d - 10];
            else s += " " + dziesiatki[d / 10] + " " + jednosci[d % 10];
            return System.Text.RegularExpressions.Regex.Replace(s, " +", " ").Trim();
        }

        public static string LiczbaSlownie(long liczba)
        {
            if (liczba == 0) return "zero";
            if (liczba < 0) return "minus " + LiczbaSlownie(-liczba);
            string wynik = "";
            for (int rzad = 0; liczba > 0 && rzad < 4; rzad++, liczba /= 1000)
            {
                int t = (int)(liczba % 1000);
                if (t == 0) continue;
                string slowo = rzad == 0 ? Trojka(t) : (t == 1 ? rzedy[rzad, 0] : Trojka(t) + " " + rzedy[rzad, Odmiana(t)]);
                wynik = slowo + " " + wynik;
            }
            return wynik.Trim();
        }

        // "PLN": złoty/złote/złotych, ".PLN": grosz/grosze/groszy
        public static string WalutaSlownie(long liczba, string waluta)
        {
            int o = Odmiana(System.Math.Abs(liczba));
            if (waluta == ".PLN") return new[] { "grosz", "grosze", "groszy" }[o];
            if (waluta == "PLN") return new[] { "złoty", "złote", "złotych" }[o];
            return waluta;
        }
    }
}
