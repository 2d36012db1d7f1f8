// Stands in for the Autodata REST API that AutoData_ValraNex reads: a small HTTP server on 127.0.0.1
// serving makes, models, engine variants and vehicle details from its own data file (autodata.json).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace AutodataApi
{
    public class Serwer
    {
        static readonly string[] polaWersji = { "manufacturer", "manufacturer_id", "model_id", "model", "subbody", "litres", "fuel", "extra_info", "enginecode", "kw", "tuning", "rpm", "din_hp", "start_year", "end_year", "mid", "veh_type", "type_abbr", "sort_order", "warnings" };

        readonly List<Dictionary<string, object>> pojazdy = new List<Dictionary<string, object>>();
        readonly HttpListener listener = new HttpListener();
        readonly JavaScriptSerializer json = new JavaScriptSerializer();

        public Serwer(int port, string plikDanych)
        {
            foreach (object p in (IEnumerable)json.DeserializeObject(File.ReadAllText(plikDanych, Encoding.UTF8)))
            {
                pojazdy.Add((Dictionary<string, object>)p);
            }
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
            string plik = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "autodata.json");
            Serwer serwer = new Serwer(port, plik);
            serwer.Start();
            Console.WriteLine("Autodata API stand-in: http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            Thread watek = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext kontekst;
                    try { kontekst = listener.GetContext(); }
                    catch { break; }
                    Obsluz(kontekst);
                }
            });
            watek.IsBackground = true;
            watek.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        /// <summary>
        /// Requests are answered whatever their HTTP method and without any key or token, unlike
        /// the Autodata API, which needs credentials.
        /// </summary>
        void Obsluz(HttpListenerContext kontekst)
        {
            object odpowiedz = Odpowiedz(kontekst.Request.Url.AbsolutePath.Trim('/').Split('/'));
            byte[] tresc = Encoding.UTF8.GetBytes(odpowiedz == null ? "{\"error\":\"not found\"}" : json.Serialize(odpowiedz));
            kontekst.Response.StatusCode = odpowiedz == null ? 404 : 200;
            kontekst.Response.ContentType = "application/json; charset=utf-8";
            kontekst.Response.ContentLength64 = tresc.Length;
            kontekst.Response.OutputStream.Write(tresc, 0, tresc.Length);
            kontekst.Response.Close();
        }

        static string Pole(Dictionary<string, object> p, string nazwa)
        {
            object wartosc;
            return p.TryGetValue(nazwa, out wartosc) && wartosc != null ? wartosc.ToString() : null;
        }

        static Dictionary<string, object> Wynik(object dane)
        {
            return new Dictionary<string, object> { { "data", dane }, { "metadata", new Dictionary<string, object>() } };
        }

        Dictionary<string, object> Wersja(Dictionary<string, object> p)
        {
            Dictionary<string, object> w = new Dictionary<string, object>();
            foreach (string pole in polaWersji)
            {
                w[pole] = Pole(p, pole);
            }
            w["href"] = "/vehicles/" + Pole(p, "mid");
            return w;
        }

        // GET /manufacturers, /manufacturers/{id}, /models/{model_id}/vehicles, /vehicles/{mid}
        object Odpowiedz(string[] sciezka)
        {
            if (sciezka.Length == 1 && sciezka[0] == "manufacturers")
            {
                return Wynik(pojazdy.GroupBy(p => Pole(p, "manufacturer_id")).Select(g => new Dictionary<string, object> {
                    { "manufacturer", Pole(g.First(), "manufacturer") }, { "manufacturer_id", g.Key }, { "href", "/manufacturers/" + g.Key } }).ToList());
            }
            if (sciezka.Length == 2 && sciezka[0] == "manufacturers")
            {
                List<Dictionary<string, object>> marka = pojazdy.Where(p => Pole(p, "manufacturer_id") == sciezka[1]).ToList();
                if (marka.Count == 0)
                {
                    return null;
                }
                return Wynik(new Dictionary<string, object> {
                    { "manufacturer", Pole(marka[0], "manufacturer") }, { "manufacturer_id", sciezka[1] },
                    { "models", marka.GroupBy(p => Pole(p, "model_id")).Select(g => new Dictionary<string, object> {
                        { "model_id", int.Parse(g.Key) }, { "model", Pole(g.First(), "model") }, { "subbody", Pole(g.First(), "subbody") }, { "href", "/models/" + g.Key + "/vehicles" } }).ToList() } });
            }
            if (sciezka.Length == 3 && sciezka[0] == "models" && sciezka[2] == "vehicles")
            {
                List<Dictionary<string, object>> wersje = pojazdy.Where(p => Pole(p, "model_id") == sciezka[1]).Select(Wersja).ToList();
                return wersje.Count == 0 ? null : Wynik(wersje);
            }
            if (sciezka.Length == 2 && sciezka[0] == "vehicles")
            {
                Dictionary<string, object> pojazd = pojazdy.FirstOrDefault(p => Pole(p, "mid") == sciezka[1]);
                if (pojazd == null)
                {
                    return null;
                }
                Dictionary<string, object> dane = Wersja(pojazd);
                dane["technical_info"] = pojazd["technical_info"];
                return Wynik(dane);
            }
            return null;
        }
    }
}
