// Stands in for "Sfera Serwis GT2 dla Optima", the add-on of Comarch Optima that the program starts as
// optima\program.exe to issue a document in Optima from a service order (FV, PA, SI, PWp) or from a rental contract's
// invoicing (FVwyp, PAwyp), with the arguments as the program passes them:
//   sqlSerwer sqlLogowanie sqlUser sqlPass sqlBaza optimaOperator optimaHaslo optimaPodmiot optimaMagazynId optimaKatalog typ id
// It writes the document into the company's CDN.TraNag, numbered per kind and year (FA/1/2025), with the id it was made
// from in TrN_NrListuPrzewozowego, where the program looks for it, and marks the order (zl_dokid '-3') or the contract's
// invoicing (umof_FVNumerPelny, umof_idfv '-3') as issued in Optima. Optima bills only its own goods (synchronised into
// the program under negative ids): an order without them, or a contract without rental days, gets no document.
using System;
using System.Data.SqlClient;

namespace Optima
{
    static class Start
    {
        static int Main(string[] a)
        {
            if (a.Length < 12) { Console.Error.WriteLine("optima: 12 arguments expected, " + a.Length + " given"); return 2; }
            string serwer = a[0], windows = a[1], user = a[2], haslo = a[3], baza = a[4], podmiot = a[7], typ = a[10], id = a[11];
            string symbol;
            switch (typ)
            {
                case "FV": case "FVwyp": symbol = "FA"; break;
                case "PA": case "PAwyp": symbol = "PA"; break;
                case "SI": symbol = "RO"; break; // rezerwacja odbiorcy: Optima's customer order
                case "PWp": symbol = "PW"; break;
                default: Console.Error.WriteLine("optima: unknown document kind " + typ); return 2;
            }
            bool umowa = typ.EndsWith("wyp");
            string polaczenie = windows == "True"
                ? "Integrated Security=SSPI;Data Source=" + serwer + ";Initial Catalog=" + baza
                : "User ID=" + user + ";Password=" + haslo + ";Data Source=" + serwer + ";Initial Catalog=" + baza;
            string traNag = "[" + podmiot.Replace("]", "]]") + "].[CDN].[TraNag]";
            using (var cn = new SqlConnection(polaczenie))
            {
                cn.Open();
                var pozycje = new SqlCommand(umowa
                    ? "select count(*) from zenvodor_wyp_umowyFv inner join zenvodor_wyp_umowy on umo_id=umof_idumo inner join zenvodor_wyp__rezerwacje on rez_id=umo_idRez where umof_id=@id and rez_dni>0"
                    : "select count(*) from zenvodor_wyp_SerZleceniaPozycje where zlp_zlid=@id and zlp_twid<0", cn);
                pozycje.Parameters.AddWithValue("@id", id);
                if (Convert.ToInt32(pozycje.ExecuteScalar()) == 0)
                {
                    Console.Error.WriteLine("optima: nothing to bill for " + typ + " " + id + ", no document");
                    return 1;
                }
                string rok = DateTime.Now.ToString("yyyy");
                var ile = new SqlCommand("select count(*) from " + traNag + " where TrN_NumerPelny like @wzor", cn);
                ile.Parameters.AddWithValue("@wzor", symbol + "/%/" + rok);
                string numer = symbol + "/" + (Convert.ToInt32(ile.ExecuteScalar()) + 1) + "/" + rok;
                var dokument = new SqlCommand("insert into " + traNag + " (TrN_NumerPelny, TrN_NrListuPrzewozowego) values (@numer, @id)", cn);
                dokument.Parameters.AddWithValue("@numer", numer);
                dokument.Parameters.AddWithValue("@id", id);
                dokument.ExecuteNonQuery();
                var wystawiono = new SqlCommand(umowa
                    ? "update zenvodor_wyp_umowyFv set umof_FVNumerPelny=@numer, umof_idfv='-3' where umof_id=@id"
                    : "update zenvodor_wyp_SerZlecenia set zl_dokid='-3' where zl_id=@id", cn);
                wystawiono.Parameters.AddWithValue("@numer", numer);
                wystawiono.Parameters.AddWithValue("@id", id);
                wystawiono.ExecuteNonQuery();
                Console.WriteLine("optima: " + numer + " for " + typ + " " + id);
            }
            return 0;
        }
    }
}
