/*
 * Lets the user look up a vehicle in a remote vehicle-data JSON API, either by browsing
 * manufacturer, model and version lists or by viewing one vehicle's technical modules, and hands
 * the chosen version back through temp files. The command line sets the mode, the nip sent with
 * every request and a vehicle mid. The three lists are filled in cascade: picking a manufacturer
 * loads its models, and picking a model loads its versions. The lists `marki`, `modele` and
 * `wersje` hold the downloaded items in the same order as the list box rows, so a row index
 * doubles as a list index.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;

namespace AutoData_ValraNex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Mode: "2" shows one vehicle's details, "3" browses with that vehicle preselected, and
        /// any other value, including this default when no argument is given, browses with nothing
        /// preselected.
        /// </summary>
        string tryb = "1";
        string nip = "";
        string mid = "";
        List<marka_pojazdu_poziom_0> marki = new List<marka_pojazdu_poziom_0>();
        List<dane_pojazdu_poziom_0> modele = new List<dane_pojazdu_poziom_0>();
        List<dane_pojazdu_poziom_3> wersje = new List<dane_pojazdu_poziom_3>();

        public Form1()
        {
            InitializeComponent();
        }

        public Form1(string[] arg)
        {
            InitializeComponent();
            // The single argument packs up to three fields separated by '|', e.g.
            // "3|1234567890|12345" gives tryb "3", nip "1234567890" and mid "12345"; missing
            // trailing fields keep their empty defaults.
            string[] dane = arg[0].Split('|');
            tryb = dane[0];
            if (dane.Length > 1)
            {
                nip = dane[1];
            }
            if (dane.Length > 2)
            {
                mid = dane[2];
            }
        }

        private T pobierz<T>(string adres)
        {
            using (WebClient klient = new WebClient())
            {
                // The request URL is the configured base address plus the resource path plus the
                // escaped nip as a query parameter; the whole response body is read before
                // deserializing into T.
                byte[] odpowiedz = klient.DownloadData(Properties.Settings.Default.adresApi + adres + "?nip=" + Uri.EscapeDataString(nip));
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
                return (T)serializer.ReadObject(new MemoryStream(odpowiedz));
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                if (tryb == "2")
                {
                    panelWybor.Visible = false;
                    // Details mode hides the selection panel and builds a tree with one node per
                    // technical module and a child node per variant.
                    dane_pojazdu_poziom_5 pojazd = pobierz<dane_pojazdu_poziom_6>("vehicles/" + mid).data;
                    lbPojazd.Text = pojazd.manufacturer + " " + pojazd.model + " " + pojazd.subbody + " " + opisWersji(pojazd.litres, pojazd.extra_info, pojazd.enginecode, pojazd.kw, pojazd.din_hp, pojazd.fuel, pojazd.start_year, pojazd.end_year) + " (MID " + pojazd.mid + ")";
                    foreach (module_info modul in pojazd.technical_info.module_info)
                    {
                        TreeNode wezel = tvDane.Nodes.Add(modul.module_description);
                        foreach (type typ in modul.type)
                        {
                            wezel.Nodes.Add(typ.variant_description);
                        }
                    }
                    tvDane.ExpandAll();
                    return;
                }
                panelDane.Visible = false;
                marki = pobierz<marka_pojazdu_poziom_1>("manufacturers").data;
                foreach (marka_pojazdu_poziom_0 marka in marki)
                {
                    lbMarki.Items.Add(marka.manufacturer);
                }
                // Setting each SelectedIndex raises that list's SelectedIndexChanged handler at
                // once, which downloads and fills the next list, so these three lines must stay in
                // this order. A FindIndex miss gives -1, which clears the selection and leaves the
                // following lists empty.
                if (tryb == "3" && mid.Length > 3)
                {
                    dane_pojazdu_poziom_5 pojazd = pobierz<dane_pojazdu_poziom_6>("vehicles/" + mid).data;
                    lbMarki.SelectedIndex = marki.FindIndex(m => m.manufacturer_id == pojazd.manufacturer_id);
                    // The ids are compared as text because the vehicle record holds model_id as a
                    // string.
                    lbModele.SelectedIndex = modele.FindIndex(m => m.model_id.ToString() == pojazd.model_id);
                    lbWersje.SelectedIndex = wersje.FindIndex(w => w.mid == pojazd.mid);
                }
            }
            catch (Exception ex)
            {
                // Any failure here also skips the remaining steps, such as preselection.
                lbInfo.Text = "Błąd pobierania danych z AutoData: " + ex.Message;
            }
        }

        private string opisWersji(string litres, string extra_info, string enginecode, string kw, string din_hp, string fuel, string start_year, string end_year)
        {
            // Example: "2.0", "TDI", "ABC", "103", "140", "Diesel", "2010", "2015" give "2.0 TDI
            // [ABC] 103 kW / 140 KM, Diesel, 2010-2015".
            return litres + " " + extra_info + " [" + enginecode + "] " + kw + " kW / " + din_hp + " KM, " + fuel + ", " + start_year + "-" + end_year;
        }

        private void lbMarki_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the models list raises lbModele's handler, which empties the versions list,
            // so a stale model's versions never stay visible.
            lbModele.Items.Clear();
            if (lbMarki.SelectedIndex < 0)
            {
                return;
            }
            try
            {
                modele = pobierz<dane_pojazdu_poziom_2>("manufacturers/" + marki[lbMarki.SelectedIndex].manufacturer_id).data.models;
                foreach (dane_pojazdu_poziom_0 model in modele)
                {
                    lbModele.Items.Add(model.model + " " + model.subbody);
                }
            }
            catch (Exception ex)
            {
                lbInfo.Text = "Błąd pobierania danych z AutoData: " + ex.Message;
            }
        }

        private void lbModele_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbWersje.Items.Clear();
            if (lbModele.SelectedIndex < 0)
            {
                return;
            }
            try
            {
                wersje = pobierz<dane_pojazdu_poziom_4>("models/" + modele[lbModele.SelectedIndex].model_id + "/vehicles").data;
                foreach (dane_pojazdu_poziom_3 w in wersje)
                {
                    lbWersje.Items.Add(opisWersji(w.litres, w.extra_info, w.enginecode, w.kw, w.din_hp, w.fuel, w.start_year, w.end_year));
                }
            }
            catch (Exception ex)
            {
                lbInfo.Text = "Błąd pobierania danych z AutoData: " + ex.Message;
            }
        }

        private void btWybierz_Click(object sender, EventArgs e)
        {
            if (lbWersje.SelectedIndex < 0)
            {
                return;
            }
            dane_pojazdu_poziom_3 w = wersje[lbWersje.SelectedIndex];
            // The chosen mid goes to one temp file and the descriptive fields to another, one per
            // line in this fixed order, so readers of auto_dane.aad depend on that line order.
            File.WriteAllText(Path.GetTempPath() + "auto.aad", w.mid);
            File.WriteAllLines(Path.GetTempPath() + "auto_dane.aad", new string[] { w.manufacturer, w.model, w.litres, w.din_hp, w.kw, w.extra_info, w.enginecode, w.fuel });
            this.Close();
        }
    }
}
