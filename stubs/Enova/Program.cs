// Stands in for "Sfera Serwis GT2 dla enova", the add-on of enova that the program starts as enova\wypisz.exe
// (enovaLaczenie.wypisz) to issue a trade document in enova from a service order or from a rental contract's invoicing,
// with the arguments as the program passes them:
//   sqlSerwer sqlLogowanie sqlUser sqlPass sqlBaza enovaOperator enovaHaslo enovaBaza enovaMagazynId bufor typDokumentu id
//   connectString enovaMagazynSymbol programWybrany typDefinicji enovaPodmiot enovaCenaSprzedazyNazwa
// It writes the document into [enovaBaza].[dbo].[DokHandlowe]: NumerPelny numbered per definition and year (FV/1/2025),
// Opis naming what it was made from as the program looks for it ("Zlecenie: nr", "Koszty do zlecenia: nr" for RWm,
// "RWn do: nr" for RWn, "Umowa: nr" in Wypożyczalnia). enova bills only its own goods (synchronised into the program
// under negative ids): an order without them, or a contract without rental days, gets no document.
using System;
using System.Data.SqlClient;

namespace Enova
{
    static class Start
    {
        static int Main(string[] a)
        {
            if (a.Length < 18) { Console.Error.WriteLine("enova: 18 arguments expected, " + a.Length + " given"); return 2; }
            string baza = a[7], typ = a[10], id = a[11], polaczenie = a[12], program = a[14], definicja = a[15];
            bool umowa = program == "Wypożyczalnia";
            string dokHandlowe = "[" + baza.Replace("]", "]]") + "].[dbo].[DokHandlowe]";
            using (var cn = new SqlConnection(polaczenie))
            {
                cn.Open();
                var zrodlo = new SqlCommand(umowa
                    ? "select umo_nrpelny, (select count(*) from zenvodor_wyp__rezerwacje where rez_id=umo_idRez and rez_dni>0) from zenvodor_wyp_umowyFv inner join zenvodor_wyp_umowy on umo_id=umof_idumo where umof_id=@id"
                    : "select zl_nrpelny, (select count(*) from zenvodor_wyp_SerZleceniaPozycje where zlp_zlid=zl_id and zlp_twid<0)"
                      + " + (select count(*) from zenvodor_wyp_SerZleceniaPozycjeMaterial where zlp_zlid=zl_id and zlp_twid<0) from zenvodor_wyp_SerZlecenia where zl_id=@id", cn);
                zrodlo.Parameters.AddWithValue("@id", id);
                string nr = null;
                int pozycje = 0;
                using (var r = zrodlo.ExecuteReader())
                    if (r.Read()) { nr = r.GetValue(0).ToString(); pozycje = Convert.ToInt32(r.GetValue(1)); }
                if (pozycje == 0)
                {
                    Console.Error.WriteLine("enova: nothing to bill for " + typ + " " + id + ", no document");
                    return 1;
                }
                string opis = umowa ? "Umowa: " : typ == "RWm" ? "Koszty do zlecenia: " : typ == "RWn" ? "RWn do: " : "Zlecenie: ";
                string rok = DateTime.Now.ToString("yyyy");
                var numerowanie = new SqlCommand("select (select count(*) from " + dokHandlowe + " where NumerPelny like @wzor), (select isnull(max(ID), 0) from " + dokHandlowe + ")", cn);
                numerowanie.Parameters.AddWithValue("@wzor", definicja + "/%/" + rok);
                string numer;
                int nowe;
                using (var r = numerowanie.ExecuteReader())
                {
                    r.Read();
                    numer = definicja + "/" + (Convert.ToInt32(r.GetValue(0)) + 1) + "/" + rok;
                    nowe = Convert.ToInt32(r.GetValue(1)) + 1;
                }
                var dokument = new SqlCommand("insert into " + dokHandlowe + " (ID, NumerPelny, Opis) values (@id, @numer, @opis)", cn);
                dokument.Parameters.AddWithValue("@id", nowe);
                dokument.Parameters.AddWithValue("@numer", numer);
                dokument.Parameters.AddWithValue("@opis", opis + nr);
                dokument.ExecuteNonQuery();
                Console.WriteLine("enova: " + numer + " for " + opis + nr);
            }
            return 0;
        }
    }
}
