// Stands in for nexo\nexo004wpf.exe, "Sfera Serwis GT2 dla Subiekt NEXO", the add-on of InsERT nexo (Subiekt nexo) that
// the program starts beside itself in the cooperation mode "Subiekt NEXO lub Rewizor NEXO". Its 16 arguments: the
// program's connection string, SQL server, database, Windows login, SQL user, password, nexo operator, its password,
// program, event, id, branch, warehouse symbol, purpose, delay, keep open (0|1). It does nexo's part in nexo's tables
// ([ModelDanychContainer].*, stubs/SqlServer/Nexo.sql) through the program's connection, reading the program's own tables:
//  - a document event (zlecenieDokument..., umowaDokument...) saves the document with its items, numbered, with the
//    subtitle and links the program reads back, as nexo does once the user accepts the document it shows (an order's
//    invoice, receipt, RW or WZ marks the order as waiting for its document, which the program then links);
//  - dodajkontrahenta/poprawkontrahenta, dodajtowar/dodajusluge/poprawtowar open the client or goods card: on this
//    console each field is asked for in turn and read from the standard input (an empty line keeps the value shown);
//    at the end of the input the card is saved, a new one only with its symbol and name filled in;
//  - informator* events show nexo's information window: nothing is changed.
// With "keep open" (1) it stays open after its event, as nexo does, and takes the events the program queues for this
// computer in zenvodor_wyp_nexoZdarzenia, until the program that started it ends.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace Nexo
{
    static class Start
    {
        static int Main(string[] a)
        {
            if (a.Length < 16)
            {
                Console.Error.WriteLine("nexo004wpf \"connectString\" \"sqlSerwer\" \"sqlBaza\" \"sqlLogowanie\" \"sqlUser\" \"sqlPass\" \"subiektLogin\" \"haslo\" \"program\" \"zdarzenie\" \"id\" \"oddzial\" \"magazyn\" \"przeznaczenie\" \"opoznienie\" \"0|1\"");
                return 2;
            }
            int wynik = Zdarzenie(a[0], a[9], a[10], a[12]);
            if (a[15] == "1") Utrzymuj(a[0]);
            return wynik;
        }

        static int Zdarzenie(string polaczenie, string zdarzenie, string id, string magazyn)
        {
            try
            {
                using (var c = new SqlConnection(polaczenie))
                {
                    c.Open();
                    new Nexo(c).Zdarzenie(zdarzenie, id, magazyn);
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(zdarzenie + " " + id + ": " + e.Message);
                return 1;
            }
        }

        // nexo left open: the events the program queues for this computer, taken one by one while the program runs
        static void Utrzymuj(string polaczenie)
        {
            string komputer = Environment.MachineName.Replace("'", "") + Environment.UserName.Replace("'", "");
            int rodzic = Rodzic();
            while (rodzic == 0 || Rodzic() == rodzic)
            {
                try
                {
                    var z = new DataTable();
                    using (var c = new SqlConnection(polaczenie))
                    {
                        c.Open();
                        var da = new SqlDataAdapter("select top 1 * from zenvodor_wyp_nexoZdarzenia where nexo_user=@u", c);
                        da.SelectCommand.Parameters.AddWithValue("@u", komputer);
                        da.Fill(z);
                        var usun = new SqlCommand("delete from zenvodor_wyp_nexoZdarzenia where nexo_user=@u", c);
                        usun.Parameters.AddWithValue("@u", komputer);
                        if (z.Rows.Count > 0) usun.ExecuteNonQuery();
                    }
                    foreach (DataRow r in z.Rows)
                        Zdarzenie(r["nexo_connect"].ToString(), r["nexo_zdarzenie"].ToString(), r["nexo_idGlowne"].ToString(), r["nexo_subiektMagazyn"].ToString());
                }
                catch (Exception e) { Console.Error.WriteLine(e.Message); }
                Thread.Sleep(1000);
            }
        }

        // the process that started this one (0 where the system does not say)
        static int Rodzic()
        {
            try
            {
                string stat = File.ReadAllText("/proc/self/stat");
                return int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
            }
            catch { return 0; }
        }
    }

    class Pozycja
    {
        public object Towar;
        public decimal Ilosc, NettoPrzed, NettoPo, BruttoPo;
    }

    class Nexo
    {
        const string M = "[ModelDanychContainer].";
        readonly SqlConnection c;
        static TextReader wejscie; // the console's input, read on by every card nexo shows while open
        int dokumentId;

        public Nexo(SqlConnection polaczenie) { c = polaczenie; }

        DataTable Tabela(string sql, params object[] p)
        {
            var dt = new DataTable();
            var da = new SqlDataAdapter(Polecenie(sql, p));
            da.Fill(dt);
            return dt;
        }

        object Wartosc(string sql, params object[] p) { return Polecenie(sql, p).ExecuteScalar(); }

        void Wykonaj(string sql, params object[] p) { Polecenie(sql, p).ExecuteNonQuery(); }

        // parameters @p0, @p1 ... in the order given
        SqlCommand Polecenie(string sql, object[] p)
        {
            var cmd = new SqlCommand(sql, c);
            for (int i = 0; i < p.Length; i++) cmd.Parameters.AddWithValue("@p" + i, p[i] ?? DBNull.Value);
            return cmd;
        }

        int NoweId(string tabela) { return Convert.ToInt32(Wartosc("select isnull(max(Id), 0) + 1 from " + M + "[" + tabela + "]")); }

        static decimal D(object o) { return o == null || o == DBNull.Value ? 0 : Convert.ToDecimal(o); }

        public void Zdarzenie(string zdarzenie, string id, string magazyn)
        {
            if (zdarzenie.StartsWith("zlecenieDokument")) Zlecenie(zdarzenie.Substring("zlecenieDokument".Length), id, magazyn);
            else if (zdarzenie.StartsWith("umowaDokument")) Umowa(zdarzenie.Substring("umowaDokument".Length), id, magazyn);
            else if (zdarzenie == "dodajkontrahenta" || zdarzenie == "poprawkontrahenta") Kontrahent(zdarzenie == "dodajkontrahenta" ? null : id);
            else if (zdarzenie == "dodajtowar" || zdarzenie == "dodajusluge" || zdarzenie == "poprawtowar") Towar(zdarzenie == "poprawtowar" ? id : null, zdarzenie == "dodajusluge" ? 1 : 2);
            else if (!zdarzenie.StartsWith("informator", StringComparison.OrdinalIgnoreCase)) Console.Error.WriteLine("nieznane zdarzenie: " + zdarzenie);
        }

        int Magazyn(string symbol)
        {
            object id = Wartosc("select Id from " + M + "[Magazyny] where Symbol=@p0", symbol);
            if (id == null) throw new Exception("Brak magazynu " + symbol + " w NEXO");
            return Convert.ToInt32(id);
        }

        // ---------- documents ----------

        // an order's document: FV invoice, PA/PAi receipt, RW/RWn/RWnMat internal issue, WZv, ZKr/ZKrUsun customer order with
        // the goods reserved; RWp/PWp for a production item (id = its zlp_id)
        void Zlecenie(string rodzaj, string id, string magazyn)
        {
            int mag = Magazyn(magazyn);
            if (rodzaj == "RWp" || rodzaj == "PWp")
            {
                Produkcja(rodzaj, id, mag);
                return;
            }
            DataTable zl = Tabela("select zl_id, zl_nrpelny, zl_khid from zenvodor_wyp_SerZlecenia where zl_id=@p0", id);
            if (zl.Rows.Count == 0) throw new Exception("Brak zlecenia " + id);
            string nr = zl.Rows[0]["zl_nrpelny"].ToString();
            object kh = zl.Rows[0]["zl_khid"];
            string tabela = rodzaj == "RWnMat" ? "zenvodor_wyp_SerZleceniaPozycjeMaterial" : "zenvodor_wyp_SerZleceniaPozycje";
            var pozycje = Pozycje("select zlp_twid, zlp_rodzaj, zlp_ilosc, zlp_cenaNetto, zlp_cenaNettoPo, zlp_cenaBruttoPo from " + tabela + " where zlp_zlid=@p0 order by zlp_lp", id);
            string doZlecenia = "Do zlecenia: " + nr;
            // the order waits for the document nexo shows (0 / '0'): the program links it by its subtitle "Zlecenie: <zl_id>"
            if (rodzaj == "FV" || rodzaj == "" || rodzaj == "PA" || rodzaj == "PAi" || rodzaj == "RW" || rodzaj == "WZv")
                Wykonaj("update zenvodor_wyp_SerZlecenia set zl_dokid='0', zl_doknrpelny='0' where zl_id=@p0", id);
            switch (rodzaj)
            {
                case "FV": Dokument("FS", "Zlecenie: " + id, kh, mag, "Nr Zlec.: " + nr, pozycje); break;
                case "": case "PA": Dokument("PA", "Zlecenie: " + id, null, mag, "Nr Zlec.: " + nr, pozycje); break;
                case "PAi": Dokument("PA", "Zlecenie: " + id, kh, mag, "Nr Zlec.: " + nr, pozycje); break;
                case "RW": Dokument("RW", "Zlecenie: " + id, null, mag, "Nr Zlec.: " + nr, pozycje); break;
                case "WZv": Dokument("WZ", "Zlecenie: " + id, kh, mag, "Nr Zlec.: " + nr, pozycje); break;
                case "RWn": Uwagi(id, Dokument("RW", doZlecenia, null, mag, "Nr Zlec.: " + nr, pozycje)); break;
                case "RWnMat": Uwagi(id, "(Materiały): " + Dokument("RW", doZlecenia, null, mag, "Materiały do zlecenia: " + nr, pozycje)); break;
                case "ZKr":
                    Uwagi(id, Dokument("ZK", doZlecenia, kh, mag, "Nr Zlec.: " + nr, pozycje));
                    Rezerwuj(pozycje, mag, 1);
                    Wykonaj("update zenvodor_wyp_SerZlecenia set zl_rezerwacja='R' where zl_id=@p0", id);
                    break;
                case "ZKrUsun":
                    foreach (DataRow zk in Tabela("select Id from " + M + "[Dokumenty] where Symbol='ZK' and Podtytul=@p0", doZlecenia).Rows)
                    {
                        Wykonaj("delete from " + M + "[PozycjeDokumentu] where Dokument_Id=@p0", zk["Id"]);
                        Wykonaj("delete from " + M + "[Dokumenty] where Id=@p0", zk["Id"]);
                    }
                    Rezerwuj(pozycje, mag, -1);
                    Wykonaj("update zenvodor_wyp_SerZlecenia set zl_rezerwacja='' where zl_id=@p0", id);
                    break;
                default: throw new Exception("nieznany dokument: " + rodzaj);
            }
        }

        List<Pozycja> Pozycje(string sql, params object[] p)
        {
            var l = new List<Pozycja>();
            foreach (DataRow r in Tabela(sql, p).Rows)
                l.Add(new Pozycja
                {
                    Towar = Convert.ToString(r[1]) == "J" ? null : r[0],
                    Ilosc = D(r[2]), NettoPrzed = D(r[3]), NettoPo = D(r[4]), BruttoPo = D(r[5])
                });
            return l;
        }

        // the number written in front of the order's remarks, as the program does for documents it does not link
        void Uwagi(string zlId, string wpis)
        {
            Wykonaj("update zenvodor_wyp_SerZlecenia set zl_uwagi=@p0 + isnull(zl_uwagi, '') where zl_id=@p1", wpis + "\r\n", zlId);
        }

        // the goods of a customer order reserved in the warehouse (kierunek 1) or given back (-1)
        void Rezerwuj(List<Pozycja> pozycje, int mag, int kierunek)
        {
            foreach (var p in pozycje)
            {
                if (p.Towar == null || Convert.ToInt32(Wartosc("select count(*) from " + M + "[Asortymenty] where Id=@p0 and Rodzaj_Id<>1", p.Towar)) == 0) continue;
                if (Convert.ToInt32(Wartosc("select count(*) from " + M + "[StanyMagazynowe] where Asortyment_Id=@p0 and Magazyn_Id=@p1", p.Towar, mag)) == 0)
                    Wykonaj("insert into " + M + "[StanyMagazynowe] (Id, Asortyment_Id, Magazyn_Id, IloscDostepna, IloscZarezerwowanaIlosciowo) values (@p0, @p1, @p2, 0, 0)", NoweId("StanyMagazynowe"), p.Towar, mag);
                Wykonaj("update " + M + "[StanyMagazynowe] set IloscDostepna=IloscDostepna-@p0, IloscZarezerwowanaIlosciowo=IloscZarezerwowanaIlosciowo+@p0 where Asortyment_Id=@p1 and Magazyn_Id=@p2",
                    kierunek * p.Ilosc, p.Towar, mag);
            }
        }

        // production: RWp issues the item's materials at their delivery cost, PWp takes the made item in at the cost of its RWp
        void Produkcja(string rodzaj, string zlpId, int mag)
        {
            if (rodzaj == "RWp")
            {
                var pozycje = Pozycje("select zlp_twid, zlp_rodzaj, zlp_ilosc, zlp_cenaNetto, zlp_cenaNettoPo, zlp_cenaBruttoPo from zenvodor_wyp_SerZleceniaPozycjeMaterial where zlp_materialDlaZlpId=@p0 order by zlp_lp", zlpId);
                Dokument("RW", "Zlecenie RWp: " + zlpId, null, mag, "", pozycje);
            }
            else
            {
                decimal koszt = D(Wartosc("select KosztMagazynowyTowarowWydanych from " + M + "[Dokumenty] where Podtytul=@p0", "Zlecenie RWp: " + zlpId));
                var pozycje = Pozycje("select zlp_twid, zlp_rodzaj, zlp_ilosc, zlp_cenaNetto, zlp_cenaNettoPo, zlp_cenaBruttoPo from zenvodor_wyp_SerZleceniaPozycje where zlp_id=@p0", zlpId);
                foreach (var p in pozycje)
                    p.NettoPrzed = p.NettoPo = p.BruttoPo = p.Ilosc == 0 ? 0 : Math.Round(koszt / p.Ilosc, 2);
                Dokument("PW", "Zlecenie PWp: " + zlpId, null, mag, "", pozycje);
            }
        }

        // a rental contract's document (id = rez_id): the rental and the reservation's items, linked to the contract's first
        // invoicing without a document
        void Umowa(string rodzaj, string rezId, string magazyn)
        {
            int mag = Magazyn(magazyn);
            DataTable u = Tabela("select umo_id, umo_nrpelny, umo_idKh, rez_dni, rez_cenanetto, rez_rabat, rez_vat, poj_nrrej, poj_marka, poj_model from zenvodor_wyp_umowy"
                + " inner join zenvodor_wyp__rezerwacje on rez_id=umo_idRez left join zenvodor_wyp_pojazdy on poj_id=rez_pojazd where rez_id=@p0", rezId);
            if (u.Rows.Count == 0) throw new Exception("Brak umowy do rezerwacji " + rezId);
            DataRow r = u.Rows[0];
            decimal netto = D(r["rez_cenanetto"]), po = Math.Round(netto * (100 - D(r["rez_rabat"])) / 100, 2);
            var pozycje = new List<Pozycja> { new Pozycja { Ilosc = D(r["rez_dni"]), NettoPrzed = netto, NettoPo = po, BruttoPo = Math.Round(po * D(r["rez_vat"]), 2) } };
            pozycje.AddRange(Pozycje("select rezp_twid, rezp_rodzaj, rezp_ilosc, rezp_cenaNetto, rezp_cenaNettoPo, rezp_cenaBruttoPo from zenvodor_wyp__rezerwacjePozycje where rezp_rezid=@p0 order by rezp_lp", rezId));
            string uwagi = "do umowy nr: " + r["umo_nrpelny"] + ", wynajem " + (r["poj_nrrej"] + " " + r["poj_marka"] + " " + r["poj_model"]).Trim();
            bool fv = rodzaj == "FV";
            string numer = Dokument(fv ? "FS" : "PA", null, fv || rodzaj == "PAi" ? r["umo_idKh"] : null, mag, uwagi, pozycje);
            object umof = Wartosc("select top 1 umof_id from zenvodor_wyp_umowyFv where umof_idumo=@p0 and isnull(umof_idfv, '') in ('', '0') order by umof_FVdata, umof_id", r["umo_id"]);
            if (umof != null)
                Wykonaj("update zenvodor_wyp_umowyFv set umof_idfv=@p0, umof_fvnumerpelny=@p1 where umof_id=@p2", dokumentId.ToString(), numer, umof);
        }

        // a document numbered in its kind's yearly series ("FS 3/2024"); issues cost the goods at their oldest delivery's price
        string Dokument(string symbol, string podtytul, object podmiot, int mag, string uwagi, List<Pozycja> pozycje)
        {
            int id = dokumentId = NoweId("Dokumenty");
            DateTime teraz = DateTime.Now;
            int nr = Convert.ToInt32(Wartosc("select count(*) from " + M + "[Dokumenty] where Symbol=@p0 and year(DataWprowadzenia)=@p1", symbol, teraz.Year)) + 1;
            string numer = symbol + " " + nr + "/" + teraz.Year;
            decimal netto = 0, koszt = 0;
            foreach (var p in pozycje)
            {
                netto += Math.Round(p.Ilosc * p.NettoPo, 2);
                if (p.Towar != null && symbol != "PW" && symbol != "ZK")
                    koszt += Math.Round(p.Ilosc * D(Wartosc("select top 1 CenaNetto from " + M + "[Dostawy] where Asortyment_Id=@p0 and Magazyn_Id=@p1 and IloscPozostala>0 order by Data, Id", p.Towar, mag)), 2);
            }
            if (symbol == "PW") koszt = 0;
            Wykonaj("insert into " + M + "[Dokumenty] (Id, Symbol, NumerWewnetrzny_PelnaSygnatura, Podtytul, DataWprowadzenia, TerminRealizacji, PodmiotWybrany_Id, MagazynId, Uwagi, Wartosc_NettoPoRabacie, KosztMagazynowyTowarowWydanych)"
                + " values (@p0, @p1, @p2, @p3, @p4, @p4, @p5, @p6, @p7, @p8, @p9)", id, symbol, numer, podtytul, teraz, podmiot, mag, uwagi, netto, koszt);
            int lp = 0, pozId = NoweId("PozycjeDokumentu");
            foreach (var p in pozycje)
                Wykonaj("insert into " + M + "[PozycjeDokumentu] (Id, Dokument_Id, Lp, AsortymentAktualnyId, Ilosc, CenaNettoPrzedRabatem, CenaNettoPoRabacie, CenaBruttoPoRabacie)"
                    + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)", pozId++, id, ++lp, p.Towar, p.Ilosc, p.NettoPrzed, p.NettoPo, p.BruttoPo);
            Console.WriteLine("Zapisano " + numer);
            return numer;
        }

        // ---------- cards ----------

        // a field of the card: shown with its value, the answer read from the input (none or an empty line keeps it)
        string Pole(string etykieta, string wartosc)
        {
            if (wejscie == null) wejscie = new StreamReader(Console.OpenStandardInput(), new UTF8Encoding(false));
            Console.Write(etykieta + (wartosc != "" ? " [" + wartosc + "]" : "") + ": ");
            string l = wejscie.ReadLine();
            if (l == null) { Console.WriteLine(); wejscie = TextReader.Null; return wartosc; }
            return l.Trim() == "" ? wartosc : l.Trim();
        }

        // the client card: a new one (symbol null) or the one with the symbol; a firm with its main address, phone and e-mail
        void Kontrahent(string symbol)
        {
            DataTable dt = Tabela("select podm.Id, podm.Sygnatura_PelnaSygnatura, podm.NazwaSkrocona, firmy.Nazwa, case when isnull(podm.NIPSformatowany, '') = '' then podm.NIP else podm.NIPSformatowany end from " + M + "[Podmioty] podm"
                + " left join " + M + "[Firmy] firmy on firmy.Firma_Podmiot_Id=podm.Id where podm.Sygnatura_PelnaSygnatura=@p0", symbol ?? "");
            if (symbol != null && dt.Rows.Count == 0) throw new Exception("Brak kontrahenta " + symbol);
            int id = symbol == null ? NoweId("Podmioty") : Convert.ToInt32(dt.Rows[0]["Id"]);
            object adres = Wartosc("select top 1 lacz.Id from " + M + "[Adresy_AdresPodmiotu] lacz inner join " + M + "[Adresy] adr on adr.Id=lacz.Id where lacz.Podmiot_Id=@p0 and adr.TypAdresu_Id=1", id);
            DataTable a = Tabela("select Ulica, NrDomu, NrLokalu, KodPocztowy, Miejscowosc from " + M + "[AdresySzczegoly] where Adres_Id=@p0", adres ?? 0);
            Func<DataTable, int, string> w = (t, i) => t.Rows.Count == 0 ? "" : Convert.ToString(t.Rows[0][i]);
            Func<int, string> kontakt = rodzaj => Convert.ToString(Wartosc("select Wartosc from " + M + "[Kontakty] where Podmiot_Id=@p0 and Rodzaj_Id=@p1 and Podstawowy=1", id, rodzaj));
            Console.WriteLine(symbol == null ? "Nowy kontrahent" : "Kontrahent " + symbol);
            string sym = Pole("Symbol", w(dt, 1)), nazwa = Pole("Nazwa", w(dt, 2)), pelna = Pole("Nazwa pełna", w(dt, 3)), nip = Pole("NIP", w(dt, 4));
            string ulica = Pole("Ulica", w(a, 0)), dom = Pole("Nr domu", w(a, 1)), lokal = Pole("Nr lokalu", w(a, 2)), kod = Pole("Kod pocztowy", w(a, 3)), miasto = Pole("Miejscowość", w(a, 4));
            string telefon = Pole("Telefon", kontakt(1)), email = Pole("E-mail", kontakt(3));
            if (sym == "" || nazwa == "") { Console.WriteLine("Karta nie zapisana: podaj symbol i nazwę"); return; }
            if (pelna == "") pelna = nazwa;
            if (symbol == null)
            {
                Wykonaj("insert into " + M + "[Podmioty] (Id) values (@p0)", id);
                Wykonaj("insert into " + M + "[Firmy] (Firma_Podmiot_Id) values (@p0)", id);
            }
            Wykonaj("update " + M + "[Podmioty] set Sygnatura_PelnaSygnatura=@p0, NazwaSkrocona=@p1, NIP=@p2, NIPSformatowany=@p3 where Id=@p4", sym, nazwa, nip.Replace("-", ""), nip, id);
            Wykonaj("update " + M + "[Firmy] set Nazwa=@p0 where Firma_Podmiot_Id=@p1", pelna, id);
            if (adres == null)
            {
                adres = NoweId("Adresy");
                Wykonaj("insert into " + M + "[Adresy] (Id, TypAdresu_Id) values (@p0, 1)", adres);
                Wykonaj("insert into " + M + "[Adresy_AdresPodmiotu] (Id, Podmiot_Id) values (@p0, @p1)", adres, id);
                Wykonaj("insert into " + M + "[AdresySzczegoly] (Adres_Id) values (@p0)", adres);
            }
            Wykonaj("update " + M + "[AdresySzczegoly] set Ulica=@p0, NrDomu=@p1, NrLokalu=@p2, KodPocztowy=@p3, Miejscowosc=@p4 where Adres_Id=@p5", ulica, dom, lokal, kod, miasto, adres);
            foreach (var k in new[] { Tuple.Create(1, telefon), Tuple.Create(3, email) })
            {
                Wykonaj("delete from " + M + "[Kontakty] where Podmiot_Id=@p0 and Rodzaj_Id=@p1 and Podstawowy=1", id, k.Item1);
                if (k.Item2 != "")
                    Wykonaj("insert into " + M + "[Kontakty] (Id, Podmiot_Id, Rodzaj_Id, Wartosc, Podstawowy) values (@p0, @p1, @p2, @p3, 1)", NoweId("Kontakty"), id, k.Item1, k.Item2);
            }
            Console.WriteLine("Zapisano kontrahenta " + sym);
        }

        // the goods card: a new good (rodzaj 2) or service (1), or the one with the symbol; its unit, VAT rate and net price in
        // every price list
        void Towar(string symbol, int rodzaj)
        {
            DataTable dt = Tabela("select tw.Id, tw.Symbol, tw.Nazwa, tw.Opis, jm.Symbol, vat.Symbol, tw.Rodzaj_Id from " + M + "[Asortymenty] tw"
                + " left join " + M + "[JednostkiMiarAsortymentow] jma on jma.Asortyment_Id=tw.Id left join " + M + "[JednostkiMiar] jm on jm.Id=jma.JednostkaMiary_Id"
                + " left join " + M + "[StawkiVat] vat on vat.Id=tw.StawkaVatSprzedaz_Id where tw.Symbol=@p0", symbol ?? "");
            if (symbol != null && dt.Rows.Count == 0) throw new Exception("Brak towaru " + symbol);
            int id = symbol == null ? NoweId("Asortymenty") : Convert.ToInt32(dt.Rows[0]["Id"]);
            if (symbol != null) rodzaj = Convert.ToInt32(dt.Rows[0]["Rodzaj_Id"]);
            Func<int, string> w = i => dt.Rows.Count == 0 ? "" : Convert.ToString(dt.Rows[0][i]);
            object cena = Wartosc("select top 1 CenaNetto from " + M + "[PozycjeCennika] where Asortyment_Id=@p0 order by Cennik_Id", id);
            Console.WriteLine(symbol == null ? (rodzaj == 1 ? "Nowa usługa" : "Nowy towar") : "Towar " + symbol);
            string sym = Pole("Symbol", w(1)), nazwa = Pole("Nazwa", w(2)), opis = Pole("Opis", w(3));
            string jm = Pole("Jednostka miary", symbol == null ? "szt." : w(4)), vat = Pole("Stawka VAT", symbol == null ? "23" : w(5));
            string netto = Pole("Cena netto", cena == null ? "0" : D(cena).ToString("0.00", CultureInfo.InvariantCulture));
            if (sym == "" || nazwa == "") { Console.WriteLine("Karta nie zapisana: podaj symbol i nazwę"); return; }
            object jmId = Wartosc("select Id from " + M + "[JednostkiMiar] where Symbol=@p0", jm);
            DataTable v = Tabela("select Id, Stawka from " + M + "[StawkiVat] where Symbol=@p0", vat);
            if (jmId == null || v.Rows.Count == 0) { Console.WriteLine("Karta nie zapisana: nieznana jednostka lub stawka VAT"); return; }
            decimal cenaNetto = decimal.Parse(netto.Replace(',', '.'), CultureInfo.InvariantCulture), cenaBrutto = Math.Round(cenaNetto * (1 + D(v.Rows[0]["Stawka"])), 2);
            if (symbol == null)
            {
                Wykonaj("insert into " + M + "[Asortymenty] (Id, Rodzaj_Id) values (@p0, @p1)", id, rodzaj);
                Wykonaj("insert into " + M + "[JednostkiMiarAsortymentow] (Id, Asortyment_Id, AsortymentPodstawowej_Id, AsortymentSprzedazy_Id) values (@p0, @p1, @p1, @p1)", NoweId("JednostkiMiarAsortymentow"), id);
                foreach (DataRow cennik in Tabela("select Id from " + M + "[Cenniki]").Rows)
                    Wykonaj("insert into " + M + "[PozycjeCennika] (Id, Cennik_Id, Asortyment_Id, CenaKalkulacyjna) values (@p0, @p1, @p2, 0)", NoweId("PozycjeCennika"), cennik["Id"], id);
                if (rodzaj != 1)
                    foreach (DataRow m in Tabela("select Id from " + M + "[Magazyny]").Rows)
                        Wykonaj("insert into " + M + "[StanyMagazynowe] (Id, Asortyment_Id, Magazyn_Id, IloscDostepna, IloscZarezerwowanaIlosciowo) values (@p0, @p1, @p2, 0, 0)", NoweId("StanyMagazynowe"), id, m["Id"]);
            }
            Wykonaj("update " + M + "[Asortymenty] set Symbol=@p0, Nazwa=@p1, Opis=@p2, StawkaVatSprzedaz_Id=@p3 where Id=@p4", sym, nazwa, opis, v.Rows[0]["Id"], id);
            Wykonaj("update " + M + "[JednostkiMiarAsortymentow] set JednostkaMiary_Id=@p0 where Asortyment_Id=@p1", jmId, id);
            Wykonaj("update " + M + "[PozycjeCennika] set CenaNetto=@p0, CenaBrutto=@p1, CenaBazowa=@p0 where Asortyment_Id=@p2", cenaNetto, cenaBrutto, id);
            Console.WriteLine("Zapisano " + (rodzaj == 1 ? "usługę " : "towar ") + sym);
        }
    }
}
