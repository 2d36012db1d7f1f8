/*
 * Reads a dBASE table chosen by the user and turns its rows into a single text import file for a
 * sales and stock program, with one header, one line per item and one product-catalogue entry per
 * item. btDBF_Click records the source directory, file name, document number and output path in
 * shared fields. Each conversion button then calls DBF_Load to bind the table to the hidden
 * dgvImport grid, and one of eppFV, eppFVInterTeam or eppWZ to read that grid and write the output
 * file. Optionally the configured program is started afterwards. Three checkbox and path settings
 * are kept in application settings and restored on load.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using System.Data.OleDb;
using System.IO.Ports;

namespace SerwisKonwersja
{
    public partial class Form1 : Form
    {
        string nazwakomputera = SystemInformation.ComputerName.ToString();
        string userkomputera = SystemInformation.UserName.ToString();
        Int64 idsesji = Convert.ToInt64(System.DateTime.Now.ToString("yyyyMMddHHmmssms"));
        public string demo = "tak";
        public string blokada = "nie";
        public string blokadaopony = "nie";
        public string demoopony = "tak";
        public string mikro = "nie";
        public string CDN = "nie";
        public string PS = "nie";
        public string WFMAG = "nie";
        public string log = "nie";
        public string logName = "";
        public int logUpr = 10;
        public string odswiez = "nie";

        public string komunikat = "";
        public string abonament = "";
        public string abonament_status = "ok";


        //tooltip
        ToolTip balUwaga = new ToolTip();
        ToolTip balInfo = new ToolTip();
        ToolTip balWersja = new ToolTip();
        ToolTip balReklama = new ToolTip();
        ToolTip balAbonament = new ToolTip();
        ToolTip balNip = new ToolTip();



        string temppath = Path.GetTempPath();
        public string kalendarz = "nie";
        public string kalendarzOpis = "";
        public string kalendarzOpisSerwis = "";
        public string kalendarzKlient = "";
        public string kalendarzSamochod = "";
        public string kalendarzTel = "";
        public DateTime kalendarzData = DateTime.Now;
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Restores the three persisted settings; each is written back by its own handler below, so
        /// the form reopens with the last chosen values.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            chSubiekt.Checked = Properties.Settings.Default.subiekturuchom;
            textSubiekt.Text = Properties.Settings.Default.sciezkasubiekt;
            checkBox1.Checked = Properties.Settings.Default.spacje;
        }

        /// <summary>
        /// Shared state set by btDBF_Click: odczytkatalog and odczytplik feed DBF_Load's connection
        /// and query, nrFVinter becomes the document number in the header, and zapis is the output
        /// path every writer deletes and recreates.
        /// </summary>
        string odczytkatalog = "";
        string odczytplik = "";
        string zapis = "";
        string nrFVinter = "";

        /// <summary>
        /// Only a file that still exists when the dialog closes updates the fields; cancelling
        /// leaves the previous selection in place.
        /// </summary>
        private void btDBF_Click(object sender, EventArgs e)
        {
            string plik;
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "Pliki kodów (*.dbf)|*.dbf";   // Filter files by extension 
            if (open.ShowDialog(this) == DialogResult.OK)
            {
                string sourcePath = open.FileName;
                if (File.Exists(sourcePath))
                {

                    // The trailing backslash makes this a directory path, which the Jet dBASE
                    // provider needs as its Data Source, with the file itself used as the table
                    // name.
                    odczytkatalog = Path.GetDirectoryName(open.FileName) + "\\";
                    odczytplik = Path.GetFileName(open.FileName);
                    plik = sourcePath;
                    // For example "C:\dane\FV123.DBF" gives nrFVinter "FV123" and wynik
                    // "C:\dane\FV123.epp"; only the exact ".dbf" and ".DBF" spellings are
                    // replaced.
                    nrFVinter = open.SafeFileName.ToString().Replace(".dbf", "").Replace(".DBF", "");
                    zrodlo.Text = plik;
                    wynik.Text = plik.Replace(".dbf", ".epp").Replace(".DBF", ".epp");
                    zapis = wynik.Text;

                }
            }

        }

        /// <summary>
        /// Same flow as the other conversion handlers, using eppFV, but it always shows the
        /// saved-path message and never starts the external program.
        /// </summary>
        private void btKonwersja_Click(object sender, EventArgs e)
        {
            if (zrodlo.Text == "" || wynik.Text == "")
            {
                MessageBox.Show("Podaj plik dbf i epp");
                return;
            }


            // DBF_Load sits outside the try and handles its own errors, so a failed load still
            // lets the conversion run on whatever the grid already holds.
            DBF_Load();
            try
            {
                eppFV();
                MessageBox.Show("Plik epp zapisanow w: " + wynik.Text);
            }
            catch
            {
                MessageBox.Show("Błąd wykonania pliku");
            }
        }



        /// <summary>
        /// Binds the whole first table of the chosen file to dgvImport, which every writer then
        /// walks row by row; any failure is reported in two message boxes rather than thrown.
        /// </summary>
        private void DBF_Load() {

            try
            {
                string fileToRead = odczytplik;
                // Uses the Jet 4.0 OLE DB provider in dBASE IV mode with an empty user and
                // password, so the directory acts as the database and each .dbf file as a table.
                OleDbConnection oleDbConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + odczytkatalog + ";Extended Properties=dBASE IV;User ID=;Password=;");
                if (oleDbConnection.State == ConnectionState.Closed)
                {
                    oleDbConnection.Open();
                }

                // Doubling "]" keeps a file name containing that character inside the bracketed
                // table identifier.
                OleDbDataAdapter myCommand = new OleDbDataAdapter("select * from [" + odczytplik.Replace("]", "]]") + "]", oleDbConnection);
                DataSet ds = new DataSet();
                myCommand.Fill(ds);
                oleDbConnection.Close();
                int row = ds.Tables[0].Rows.Count;
                dgvImport.DataSource = ds.Tables[0];

            }
            catch (Exception ex)
            {
                // The second message is shown after any exception, not only one caused by a long
                // file name.
                MessageBox.Show(ex.Message);
                MessageBox.Show("Uwaga nazwa pliku nie powinna przekraczać 8 znaków");
            }

        }

        /// <summary>
        /// Builds the import text from rows with the NRKAT, NAZWA, PRODUCENT, NRKATPROD, ILOSC, JM,
        /// CENA and VAT columns, taking the unit from each row instead of a fixed one.
        /// </summary>
        private void eppFVInterTeam()
        {
            // Today's short date in the current culture with separators and spaces removed, so the
            // digit order follows the culture's date pattern; it fills all three date fields of
            // the header.
            string termin = DateTime.Now.ToShortDateString().Replace("/", "").Replace(".", "").Replace("-", "").Replace(@"\", "").Replace(" ", "");

            string pozycje = "";
            String eppPoz = "";
            string poz2 = "";

            // AllowUserToAddRows is false on the grid, so Rows.Count is exactly the number of data
            // rows and no empty new-row placeholder is read.
            for (int i = 0; i < dgvImport.Rows.Count; i++)
            {

                // Padding with 43 spaces guarantees at least 20 characters for Remove(20); e.g.
                // "AB 12" keeps its first 20 characters and loses every space, giving "AB12", and
                // a longer code is cut to 20. Quotes are doubled last to stay valid inside the
                // quoted field.
                string symbol = Convert.ToString(dgvImport.Rows[i].Cells["NRKAT"].Value.ToString() + "                                           ").Remove(20).Replace(" ", "").Replace("\"", "\"\"");
                if (checkBox1.Checked == false)
                {
                    // With the option unchecked, "$" padding is used so inner spaces survive: "AB
                    // 12" stays "AB 12". Any "$" in the code itself is removed as well.
                    symbol = Convert.ToString(dgvImport.Rows[i].Cells["NRKAT"].Value.ToString() + "$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$").Remove(20).Replace("$", "").Replace("\"", "\"\"");

                }

                // Cut to 50 characters before quotes are doubled, so a name with quotes can end up
                // longer than 50 in the output.
                string nazwa = Convert.ToString(dgvImport.Rows[i].Cells["NAZWA"].Value.ToString() + "$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$").Remove(50).Replace("\"", "\"\"").Replace("$", "");
                string nrKatHH = Convert.ToString(dgvImport.Rows[i].Cells["PRODUCENT"].Value.ToString()).Replace("\"", "\"\"");


                // The description is the producer and its catalogue number joined by one space,
                // e.g. "X" and "123" give "X 123".
                nrKatHH = nrKatHH + " " + Convert.ToString(dgvImport.Rows[i].Cells["NRKATPROD"].Value.ToString()).Replace("\"", "\"\"");

                // Convert.ToDecimal parses with the current culture; an empty or non-numeric cell
                // throws, which the calling handler's catch turns into the generic error message.
                decimal ilosc = Convert.ToDecimal(dgvImport.Rows[i].Cells["ILOSC"].Value.ToString());

                string jm = Convert.ToString(dgvImport.Rows[i].Cells["JM"].Value.ToString());

                decimal cenaNet = Convert.ToDecimal(dgvImport.Rows[i].Cells["CENA"].Value.ToString());
                // decimal.ToString follows the current culture, so a decimal comma is swapped for
                // the dot the output format expects; every numeric field below gets the same
                // treatment.
                string cenaNetStr = cenaNet.ToString().Replace(",", ".");

                // Gross unit price is net times (VAT + 100) / 100; CENA 10 and VAT 23 give 10 ×
                // 1.23 = 12.30.
                decimal cenaBru = (Convert.ToDecimal(dgvImport.Rows[i].Cells["CENA"].Value.ToString()) * (((Convert.ToDecimal(dgvImport.Rows[i].Cells["VAT"].Value.ToString()) + 100) / 100)));

                string cenaBruStr = cenaBru.ToString().Replace(",", ".");

                decimal vatInt = Convert.ToDecimal(dgvImport.Rows[i].Cells["VAT"].Value.ToString());
                string vatStr = vatInt.ToString().Replace(",", ".");

                // With ILOSC 2, CENA 10 and VAT 23: net value 20, gross 2 × 10 × 1.23 = 24.60, and
                // VAT 24.60 − 20 = 4.60. VAT is taken as the difference, so net plus VAT always
                // equals gross exactly.
                decimal wartNet = ilosc * cenaNet;
                string wartNetStr = wartNet.ToString().Replace(",", ".");

                decimal wartBru = (ilosc) * cenaNet * (((Convert.ToDecimal(dgvImport.Rows[i].Cells["VAT"].Value.ToString()) + 100) / 100));
                string wartBruStr = wartBru.ToString().Replace(",", ".");

                decimal wartVat = wartBru - wartNet;
                string wartVatStr = wartVat.ToString().Replace(",", ".");

                // One item line per row, numbered from 1; the net value is written twice, in the
                // last two numeric fields before the trailing empty ones.
                eppPoz = eppPoz + (i + 1) + ",1,\"" + symbol + "\",1,0,0,0,0.0000,0.0000,\"" + jm + "\"," + ilosc.ToString().Replace(",", ".") + "," + ilosc.ToString().Replace(",", ".") + "," + cenaNetStr + "," + cenaNetStr + "," + cenaBruStr + "," + vatStr + "," + wartNetStr + "," + wartVatStr + "," + wartBruStr + "," + wartNetStr + ",,\r\n";

                //TOWARY
                poz2 = poz2 + "1,\"" + symbol + "\",,,\"" + nazwa + "\",\"" + nrKatHH + "\",,,,\"" + jm + "\",\"" + vatStr.Replace(".00", "") + "\"," + vatStr + ",\"" + vatStr.Replace(".00", "") + "\"," + vatStr + ",0.0000,0.0000,,0,,,,0.0000,0,,,0,\"" + jm + "\",0.0000,0.0000,,0,,0,0,,,,\"" + cenaNetStr + "\",,\"" + cenaNetStr + "\",\"" + cenaNetStr + "\",\"" + cenaNetStr + "\"\r\n";




            }//pozycję pobrane

            // Assembles the document from fixed sections: a header marked FZ with nrFVinter as the
            // number and the hidden textIntercars text as the counterparty, the item lines, that
            // counterparty under KONTRAHENCI and GRUPYKONTRAHENTOW, the catalogue entries under
            // TOWARY, and empty trailing sections.
            string eppTresc = "[INFO]\r\n\"1.05\",3,1250,\"Subiekt GT\",\" \",\" \",\" \",\" \",\" \",\" \",\" \",\" \",\" \",,\"002\",1,20111111111419,20111111111419,\"zenvodor\",20111111111419,\"Polska\",\"PL\",,1\r\n\r\n[NAGLOWEK]\r\n\"FZ\",1,0,872,\"\",,\"" + nrFVinter + "\",,,,,\"" + textIntercars.Text + "\",\"abc\",\"abc\",,,,,\"ValraNex\",\"ValraNex\",," + termin + "," + termin + "," + termin + ",2,1,\"Cena ostatniej dost.\",0.0000,0.0000,0.0000,0.0000,,0.0000,,20171125000000,0.0000,0.0000,0,0,1,3,,\"zenvodor\",,0.0000,0.0000,\"PLN\",1.0000,,,,,0,0,0,,0.0000,,0.0000,\"Polska\",\"PL\",0\r\n\r\n[ZAWARTOSC]\r\n" + eppPoz +
                                    "[NAGLOWEK]\r\n\"KONTRAHENCI\"\r\n\r\n[ZAWARTOSC]\r\n0,\"" + textIntercars.Text + "\",\"abc\",\"abc\",,,,,,,,,,,,,,,,,,,,,,,,\"Polska\",\"PL\",0\r\n\r\n[NAGLOWEK]\r\n\"GRUPYKONTRAHENTOW\"\r\n\r\n[ZAWARTOSC]\r\n\"" + textIntercars.Text + "\",\"Podstawowa\"\r\n\r\n[NAGLOWEK]\r\n\"CECHYKONTRAHENTOW\"\r\n\r\n[ZAWARTOSC]\r\n\r\n[NAGLOWEK]\r\n\"TOWARY\"\r\n\r\n[ZAWARTOSC]\r\n" + poz2 + "[NAGLOWEK]\r\n\"CENNIK\"\r\n\r\n[ZAWARTOSC]\r\n\r\n[NAGLOWEK]\r\n\"GRUPYTOWAROW\"\r\n\r\n[ZAWARTOSC]\r\n\r\n[NAGLOWEK]\r\n\"CECHYTOWAROW\"\r\n\r\n[ZAWARTOSC]\r\n";

            // The text passes through the hidden textImport box and is written from there, so the
            // file holds exactly what the box contains.
            textImport.Text = eppTresc;
            // Deleting first means the appending writer below always starts an empty file instead
            // of extending an old one.
            if (File.Exists(zapis))
            {
                File.Delete(zapis);
            }
            // The file is written in Windows-1250, so characters outside that code page cannot be
            // kept as they are.
            StreamWriter w2 = new StreamWriter(zapis, true, System.Text.Encoding.GetEncoding("Windows-1250"));
            w2.WriteLine(textImport.Text.ToString());
            w2.Flush();
            w2.Close();

        }


        /// <summary>
        /// Same layout as eppFVInterTeam, but reading the EINDEks, Enazwa, EOPIS, EILOSC, ECENAZAK
        /// and Evat columns and writing the fixed unit "szt.".
        /// </summary>
        private void eppFV()
        {
            string termin = DateTime.Now.ToShortDateString().Replace("/", "").Replace(".", "").Replace("-", "").Replace(@"\", "").Replace(" ", "");
            string pozycje = "";
            String eppPoz = "";
            string poz2 = "";

            for (int i = 0; i < dgvImport.Rows.Count; i++)
            {

                // Identical symbol rules to eppFVInterTeam: 20 characters at most, spaces removed
                // only when checkBox1 is checked.
                string symbol = Convert.ToString(dgvImport.Rows[i].Cells["EINDEks"].Value.ToString() + "                                           ").Remove(20).Replace(" ", "").Replace("\"", "\"\"");
                if (checkBox1.Checked == false)
                {
                    symbol = Convert.ToString(dgvImport.Rows[i].Cells["EINDEks"].Value.ToString() + "$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$").Remove(20).Replace("$", "").Replace("\"", "\"\"");

                }
                string nazwa = Convert.ToString(dgvImport.Rows[i].Cells["Enazwa"].Value.ToString() + "$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$").Remove(50).Replace("\"", "\"\"").Replace("$", "");
                // The EOPIS column becomes the catalogue description on its own, with quotes
                // doubled.
                string nrKatHH = Convert.ToString(dgvImport.Rows[i].Cells["EOPIS"].Value.ToString()).Replace("\"", "\"\"");


                decimal ilosc = Convert.ToDecimal(dgvImport.Rows[i].Cells["EILOSC"].Value.ToString());

                decimal cenaNet = Convert.ToDecimal(dgvImport.Rows[i].Cells["ECENAZAK"].Value.ToString());
                string cenaNetStr = cenaNet.ToString().Replace(",", ".");

                // Gross is ECENAZAK × (Evat + 100) / 100, so ECENAZAK 50 and Evat 8 give 54.00.
                decimal cenaBru = (Convert.ToDecimal(dgvImport.Rows[i].Cells["ECENAZAK"].Value.ToString()) * (((Convert.ToDecimal(dgvImport.Rows[i].Cells["Evat"].Value.ToString()) + 100) / 100)));

                string cenaBruStr = cenaBru.ToString().Replace(",", ".");

                decimal vatInt = Convert.ToDecimal(dgvImport.Rows[i].Cells["Evat"].Value.ToString());
                string vatStr = vatInt.ToString().Replace(",", ".");

                decimal wartNet = ilosc * cenaNet;
                string wartNetStr = wartNet.ToString().Replace(",", ".");

                decimal wartBru = (ilosc) * cenaNet * (((Convert.ToDecimal(dgvImport.Rows[i].Cells["Evat"].Value.ToString()) + 100) / 100));
                string wartBruStr = wartBru.ToString().Replace(",", ".");

                decimal wartVat = wartBru - wartNet;
                string wartVatStr = wartVat.ToString().Replace(",", ".");

                // The same item line as in eppFVInterTeam, except the unit is always "szt.".
                eppPoz = eppPoz + (i + 1) + ",1,\"" + symbol + "\",1,0,0,0,0.0000,0.0000,\"szt.\"," + ilosc.ToString().Replace(",", ".") + "," + ilosc.ToString().Replace(",", ".") + "," + cenaNetStr + "," + cenaNetStr + "," + cenaBruStr + "," + vatStr + "," + wartNetStr + "," + wartVatStr + "," + wartBruStr + "," + wartNetStr + ",,\r\n";


                //TOWARY
                poz2 = poz2 + "1,\"" + symbol + "\",,,\"" + nazwa + "\",\"" + nrKatHH + "\",,,,\"szt.\",\"" + vatStr.Replace(".00", "") + "\"," + vatStr + ",\"" + vatStr.Replace(".00", "") + "\"," + vatStr + ",0.0000,0.0000,,0,,,,0.0000,0,,,0,\"szt.\",0.0000,0.0000,,0,,0,0,,,,\"" + cenaNetStr + "\",,\"" + cenaNetStr + "\",\"" + cenaNetStr + "\",\"" + cenaNetStr + "\"\r\n";


            }//pozycję pobrane

            // The same fixed header and sections as the other writers, so edits to this template
            // must be copied into all three methods.
            string eppTresc = "[INFO]\r\n\"1.05\",3,1250,\"Subiekt GT\",\" \",\" \",\" \",\" \",\" \",\" \",\" \",\" \",\" \",,\"002\",1,20111111111419,20111111111419,\"zenvodor\",20111111111419,\"Polska\",\"PL\",,1\r\n\r\n[NAGLOWEK]\r\n\"FZ\",1,0,872,\"\",,\"" + nrFVinter + "\",,,,,\"" + textIntercars.Text + "\",\"abc\",\"abc\",,,,,\"ValraNex\",\"ValraNex\",," + termin + "," + termin + "," + termin + ",2,1,\"Cena ostatniej dost.\",0.0000,0.0000,0.0000,0.0000,,0.0000,,20171125000000,0.0000,0.0000,0,0,1,3,,\"zenvodor\",,0.0000,0.0000,\"PLN\",1.0000,,,,,0,0,0,,0.0000,,0.0000,\"Polska\",\"PL\",0\r\n\r\n[ZAWARTOSC]\r\n" + eppPoz +
                                    "[NAGLOWEK]\r\n\"KONTRAHENCI\"\r\n\r\n[ZAWARTOSC]\r\n0,\"" + textIntercars.Text + "\",\"abc\",\"abc\",,,,,,,,,,,,,,,,,,,,,,,,\"Polska\",\"PL\",0\r\n\r\n[NAGLOWEK]\r\n\"GRUPYKONTRAHENTOW\"\r\n\r\n[ZAWARTOSC]\r\n\"" + textIntercars.Text + "\",\"Podstawowa\"\r\n\r\n[NAGLOWEK]\r\n\"CECHYKONTRAHENTOW\"\r\n\r\n[ZAWARTOSC]\r\n\r\n[NAGLOWEK]\r\n\"TOWARY\"\r\n\r\n[ZAWARTOSC]\r\n" + poz2 + "[NAGLOWEK]\r\n\"CENNIK\"\r\n\r\n[ZAWARTOSC]\r\n\r\n[NAGLOWEK]\r\n\"GRUPYTOWAROW\"\r\n\r\n[ZAWARTOSC]\r\n\r\n[NAGLOWEK]\r\n\"CECHYTOWAROW\"\r\n\r\n[ZAWARTOSC]\r\n";

            textImport.Text = eppTresc;
            if (File.Exists(zapis))
            {
                File.Delete(zapis);
            }
            StreamWriter w2 = new StreamWriter(zapis, true, System.Text.Encoding.GetEncoding("Windows-1250"));
            w2.WriteLine(textImport.Text.ToString());
            w2.Flush();
            w2.Close();

        }


        /// <summary>
        /// Delivery-note variant: reads EINDEks, Enazwa, EILOSC and ECENA, uses a fixed 23 percent
        /// rate and leaves the description empty.
        /// </summary>
        private void eppWZ()
        {
            string termin = DateTime.Now.ToShortDateString().Replace("/", "").Replace(".", "").Replace("-", "").Replace(@"\", "").Replace(" ", "");
            string pozycje = "";
            String eppPoz = "";
            string poz2 = "";

            for (int i = 0; i < dgvImport.Rows.Count; i++)
            {


                string symbol = Convert.ToString(dgvImport.Rows[i].Cells["EINDEks"].Value.ToString() + "                                           ").Remove(20).Replace(" ", "").Replace("\"", "\"\"");

                if (checkBox1.Checked == false)
                {
                    symbol = Convert.ToString(dgvImport.Rows[i].Cells["EINDEks"].Value.ToString() + "$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$").Remove(20).Replace("$", "").Replace("\"", "\"\"");

                }
                // After cutting and quoting, a fixed chain of character replacements turns certain
                // characters into Polish letters; each Replace works on the result of the previous
                // one, so reordering the chain changes the output.
                string nazwa = Convert.ToString(dgvImport.Rows[i].Cells["Enazwa"].Value.ToString() + "$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$").Remove(50).Replace("\"", "\"\"").Replace("$", "").Replace("ą", "Ą").Replace("╣", "ą").Replace("Ă", "Ć").Replace("Š", "ć").Replace("╩", "Ę").Replace("ŕ", "ę").Replace("ú", "Ł").Replace("│", "ł").Replace("Đ", "Ń").Replace("˝", "ń").Replace("ËË", "Ó").Replace("ˇ", "ó").Replace("î", "Ś").Replace("ť", "ś").Replace("Ć", "Ź").Replace("č", "ź").Replace("»", "Ż").Replace("┐", "ż");

                // No description column is read here, so every catalogue entry gets an empty
                // quoted description.
                string nrKatHH = "";


                decimal ilosc = Convert.ToDecimal(dgvImport.Rows[i].Cells["EILOSC"].Value.ToString());

                decimal cenaNet = Convert.ToDecimal(dgvImport.Rows[i].Cells["ECENA"].Value.ToString());
                string cenaNetStr = cenaNet.ToString().Replace(",", ".");

                // With the rate fixed at 23, ECENA 10 always gives a gross unit price of 12.30,
                // whatever the file holds.
                decimal cenaBru = (Convert.ToDecimal(dgvImport.Rows[i].Cells["ECENA"].Value.ToString()) * (((Convert.ToDecimal("23") + 100) / 100)));

                string cenaBruStr = cenaBru.ToString().Replace(",", ".");

                // vatStr is "23", so the ".00" removal in the catalogue line leaves it unchanged.
                decimal vatInt = Convert.ToDecimal("23");
                string vatStr = vatInt.ToString().Replace(",", ".");

                decimal wartNet = ilosc * cenaNet;
                string wartNetStr = wartNet.ToString().Replace(",", ".");

                decimal wartBru = (ilosc) * cenaNet * (((Convert.ToDecimal("23") + 100) / 100));
                string wartBruStr = wartBru.ToString().Replace(",", ".");

                decimal wartVat = wartBru - wartNet;
                string wartVatStr = wartVat.ToString().Replace(",", ".");



                // Item lines match eppFV, with the fixed rate in the VAT field.
                eppPoz = eppPoz + (i + 1) + ",1,\"" + symbol + "\",1,0,0,0,0.0000,0.0000,\"szt.\"," + ilosc.ToString().Replace(",", ".") + "," + ilosc.ToString().Replace(",", ".") + "," + cenaNetStr + "," + cenaNetStr + "," + cenaBruStr + "," + vatStr + "," + wartNetStr + "," + wartVatStr + "," + wartBruStr + "," + wartNetStr + ",,\r\n";

                //TOWARY
                poz2 = poz2 + "1,\"" + symbol + "\",,,\"" + nazwa + "\",\"" + nrKatHH + "\",,,,\"szt.\",\"" + vatStr.Replace(".00", "") + "\"," + vatStr + ",\"" + vatStr.Replace(".00", "") + "\"," + vatStr + ",0.0000,0.0000,,0,,,,0.0000,0,,,0,\"szt.\",0.0000,0.0000,,0,,0,0,,,,\"" + cenaNetStr + "\",,\"" + cenaNetStr + "\",\"" + cenaNetStr + "\",\"" + cenaNetStr + "\"\r\n";


            }//pozycję pobrane

            // The header still carries the FZ marker and the same fixed sections as the invoice
            // writers.
            string eppTresc = "[INFO]\r\n\"1.05\",3,1250,\"Subiekt GT\",\" \",\" \",\" \",\" \",\" \",\" \",\" \",\" \",\" \",,\"002\",1,20111111111419,20111111111419,\"zenvodor\",20111111111419,\"Polska\",\"PL\",,1\r\n\r\n[NAGLOWEK]\r\n\"FZ\",1,0,872,\"\",,\"" + nrFVinter + "\",,,,,\"" + textIntercars.Text + "\",\"abc\",\"abc\",,,,,\"ValraNex\",\"ValraNex\",," + termin + "," + termin + "," + termin + ",2,1,\"Cena ostatniej dost.\",0.0000,0.0000,0.0000,0.0000,,0.0000,,20171125000000,0.0000,0.0000,0,0,1,3,,\"zenvodor\",,0.0000,0.0000,\"PLN\",1.0000,,,,,0,0,0,,0.0000,,0.0000,\"Polska\",\"PL\",0\r\n\r\n[ZAWARTOSC]\r\n" + eppPoz +
                                    "[NAGLOWEK]\r\n\"KONTRAHENCI\"\r\n\r\n[ZAWARTOSC]\r\n0,\"" + textIntercars.Text + "\",\"abc\",\"abc\",,,,,,,,,,,,,,,,,,,,,,,,\"Polska\",\"PL\",0\r\n\r\n[NAGLOWEK]\r\n\"GRUPYKONTRAHENTOW\"\r\n\r\n[ZAWARTOSC]\r\n\"" + textIntercars.Text + "\",\"Podstawowa\"\r\n\r\n[NAGLOWEK]\r\n\"CECHYKONTRAHENTOW\"\r\n\r\n[ZAWARTOSC]\r\n\r\n[NAGLOWEK]\r\n\"TOWARY\"\r\n\r\n[ZAWARTOSC]\r\n" + poz2 + "[NAGLOWEK]\r\n\"CENNIK\"\r\n\r\n[ZAWARTOSC]\r\n\r\n[NAGLOWEK]\r\n\"GRUPYTOWAROW\"\r\n\r\n[ZAWARTOSC]\r\n\r\n[NAGLOWEK]\r\n\"CECHYTOWAROW\"\r\n\r\n[ZAWARTOSC]\r\n";

            textImport.Text = eppTresc;
            if (File.Exists(zapis))
            {
                File.Delete(zapis);
            }
            StreamWriter w2 = new StreamWriter(zapis, true, System.Text.Encoding.GetEncoding("Windows-1250"));
            w2.WriteLine(textImport.Text.ToString());
            w2.Flush();
            w2.Close();
        }

        /// <summary>
        /// Requires both path boxes to be filled, which only btDBF_Click does, since both are
        /// read-only.
        /// </summary>
        private void btKonwersjaWZ_Click(object sender, EventArgs e)
        {
            if (zrodlo.Text == "" || wynik.Text == "")
            {
                MessageBox.Show("Podaj plik dbf i epp");
                return;
            }


            // Load first so the grid holds the chosen file's rows before eppWZ reads it.
            DBF_Load();
            try
            {

                eppWZ();
                if(chSubiekt.Checked == true)
                {
                    // Starts the program path from settings in place of the confirmation message;
                    // if starting fails, the catch shows the generic error even though the file
                    // was already written.
                    Process.Start(textSubiekt.Text);
                }
                else
                {
                    MessageBox.Show("Plik epp zapisanow w: " + wynik.Text);
                }
                
            }
            catch
            {

                MessageBox.Show("Błąd wykonania pliku");
            }
        }

        /// <summary>
        /// Invoice conversion for the E-prefixed column layout; otherwise the same flow as
        /// btKonwersjaWZ_Click.
        /// </summary>
        private void btKonwersjaFV_Click(object sender, EventArgs e)
        {


            if (zrodlo.Text == "" || wynik.Text == "")
            {
                MessageBox.Show("Podaj plik dbf i epp");
                return;
            }
            DBF_Load();
            try
            {

                eppFV();
                if (chSubiekt.Checked == true)
                {
                    Process.Start(textSubiekt.Text);
                }
                else
                {
                    MessageBox.Show("Plik epp zapisanow w: " + wynik.Text);
                }
                
            }
            catch
            {

                MessageBox.Show("Błąd wykonania pliku");
            }
        }

        /// <summary>
        /// Lets the user pick the program to start after conversion and saves its path at once.
        /// </summary>
        private void liSubiektSciezka_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string plik;
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "Pliki kodów (*.exe)|*.exe";   // Filter files by extension 
            if (open.ShowDialog(this) == DialogResult.OK)
            {
                string sourcePath = open.FileName;
                if (File.Exists(sourcePath))
                {

                    odczytkatalog = Path.GetDirectoryName(open.FileName) + "\\";
                    odczytplik = Path.GetFileName(open.FileName);
                    plik = sourcePath;
                    nrFVinter = open.SafeFileName.ToString().Replace(".dbf", "").Replace(".DBF", "");
                    textSubiekt.Text = plik;

                    // Saved immediately so Form1_Load restores it at the next start.
                    Properties.Settings.Default.sciezkasubiekt = textSubiekt.Text;
                    Properties.Settings.Default.Save();

                }
            }
        }

        /// <summary>
        /// Persists the run-after-conversion choice; by the time MouseClick fires, Checked already
        /// holds the new state.
        /// </summary>
        private void chSubiekt_MouseClick(object sender, MouseEventArgs e)
        {
            Properties.Settings.Default.subiekturuchom = chSubiekt.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Shows or hides the settings group, which the designer sets hidden at startup.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if(groupBox1.Visible == false)
            {
                groupBox1.Visible = true;
            }
            else
            {
                groupBox1.Visible = false;
            }
        }

        /// <summary>
        /// Same flow as the other conversion handlers, but the rows must use the NRKAT, NAZWA and
        /// JM column layout read by eppFVInterTeam.
        /// </summary>
        private void btKonwersjaFVinterteam_Click(object sender, EventArgs e)
        {
            if (zrodlo.Text == "" || wynik.Text == "")
            {
                MessageBox.Show("Podaj plik dbf i epp");
                return;
            }


            // If the file lacks those columns, the cell lookups throw inside eppFVInterTeam and
            // the generic error message is shown.
            DBF_Load();
            try
            {
                eppFVInterTeam();
                if (chSubiekt.Checked == true)
                {
                    Process.Start(textSubiekt.Text);
                }
                else
                {
                    MessageBox.Show("Plik epp zapisanow w: " + wynik.Text);
                }
                

            }
            catch
            {
                MessageBox.Show("Błąd wykonania pliku");
            }
        }

        /// <summary>
        /// Persists the remove-spaces choice read by all three writers when building symbols.
        /// </summary>
        private void checkBox1_MouseClick(object sender, MouseEventArgs e)
        {
            Properties.Settings.Default.spacje = checkBox1.Checked;
            Properties.Settings.Default.Save();
        }
    }
}
