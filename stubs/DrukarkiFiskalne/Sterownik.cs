// Stands in for the drivers of the fiscal printers on line (devices) that the print window starts by DfDrukarka:
// drElzab\elzab.exe, drThermal\thermal.exe, drNovitus\novitus.exe, drPosnet\Posnet.exe, one program built under the
// four names. Arguments: "<connection string>" "<document id>" "1" "<operator>". No printer is attached here: the
// document and its lines are read from the program's database and the receipt is written line by line, with its
// totals, to <name>_paragony.txt in the temp folder (posnet_paragony.txt for Posnet, as stubs/Posnet writes); then the
// document is marked fiscalised (dok_DF = 1) as the program's own Posnet path marks it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DrukarkiFiskalne
{
    static class Sterownik
    {
        static string Kwota(decimal x) { return x.ToString("0.00", CultureInfo.InvariantCulture); }

        static void Main(string[] args)
        {
            string polacz = args[0], id = args[1], kasjer = args.Length > 3 ? args[3] : "";
            string nazwa = Path.GetFileNameWithoutExtension(Environment.GetCommandLineArgs()[0].Split('/', '\\').Last()).ToLower();
            string plik = Path.Combine(Path.GetTempPath(), nazwa + "_paragony.txt");

            var naglowek = new DataTable();
            var pozycje = new DataTable();
            var da = new SqlDataAdapter("select dok_nrpelny from zenvodor_wyp_dokumenty where dok_id=@id", polacz);
            da.SelectCommand.Parameters.AddWithValue("@id", id);
            da.Fill(naglowek);
            da = new SqlDataAdapter("select case when dokp_rodzaj='J' then dokp_nazwa else tw_Nazwa end nazwa, dokp_ilosc, isnull(tw_jm,'szt.') jm, dokp_cenaBruttoPo, vat_symbol, dokp_wartoscBrutto "
                + "from zenvodor_wyp_dokumentyPozycje left join zenvodor_wyp__towary on tw_Id=dokp_twid left join zenvodor_wyp__sl_vat on isnull(dokp_vatid,1000)=vat_id where dokp_dokid=@id order by dokp_lp", polacz);
            da.SelectCommand.Parameters.AddWithValue("@id", id);
            da.Fill(pozycje);

            var paragon = new List<string> { "paragon " + naglowek.Rows[0]["dok_nrpelny"] + ", pozycji: " + pozycje.Rows.Count + ", kasjer: " + kasjer };
            var sumy = new SortedDictionary<string, decimal>();
            int nr = 0;
            foreach (DataRow p in pozycje.Rows)
            {
                string vat = p["vat_symbol"].ToString();
                decimal wartosc = Convert.ToDecimal(p["dokp_wartoscBrutto"]);
                paragon.Add(++nr + ". " + p["nazwa"] + " " + Convert.ToDecimal(p["dokp_ilosc"]).ToString("0.###", CultureInfo.InvariantCulture) + " " + p["jm"]
                    + " x " + Kwota(Convert.ToDecimal(p["dokp_cenaBruttoPo"])) + " " + vat + " = " + Kwota(wartosc));
                sumy[vat] = (sumy.ContainsKey(vat) ? sumy[vat] : 0) + wartosc;
            }
            foreach (var s in sumy) paragon.Add("suma " + s.Key + ": " + Kwota(s.Value));
            paragon.Add("razem: " + Kwota(sumy.Values.Sum()));
            paragon.Add("koniec paragonu, kasjer: " + kasjer);
            string czas = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            File.AppendAllLines(plik, paragon.Select(l => czas + " " + nazwa + " " + l));

            using (var c = new SqlConnection(polacz))
            {
                var cmd = new SqlCommand("update zenvodor_wyp_dokumenty set dok_DF = 1 where dok_id= @id", c);
                cmd.Parameters.AddWithValue("@id", id);
                c.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
