/*
 * Sets up the order window when it loads and fills it with the order's data. It first copies
 * options from application settings into checkboxes and hides or relabels controls according to
 * the cooperation mode, program variant and purpose settings. It then creates the 26-column towary
 * table, copies its schema into materialy, binds both grids and applies formats, editability and
 * saved column widths. An existing order (dodawanie false) is read into the form: its header from
 * one query and its items and materials from two position queries. A new order gets fresh number
 * labels and may open the customer and vehicle pickers. Permissions, duplication (powiel) and
 * status-based options are applied last.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;
using DevComponents.DotNetBar.Schedule;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MySql.Data.MySqlClient;
using System.Drawing.Printing;

namespace Program
{
    public partial class Zlecenie : Form
    {
        #region Zdarzenia formularza

        /// <summary>
        /// Most of the work runs inside one try block, so the first failure skips everything after
        /// it in that block. The window-size, vip, permission and duplication steps run afterwards
        /// whether or not that block succeeded.
        /// </summary>
        private void Zlecenie_Load(object sender, EventArgs e)
        {
            chDniPlusPytaj.Checked = Properties.Settings.Default.oknoZlecenieDniPlusPytaj;
            chInstynktIlosc.Checked = Properties.Settings.Default.OknoSprzedazFVInstynktIlosc;
            chInstynktIloscInnaSzt.Checked = Properties.Settings.Default.OknoSprzedazFVInstynktIloscInnaSzt;
            chLiczOdNettoZawsze.Checked = Properties.Settings.Default.oknoZlecenieLiczOdNetto;
            // The net/gross mode starts from the "always net" default; when an existing order is
            // loaded, its own stored flag replaces this value further down.
            chLiczOdNetto.Checked = chLiczOdNettoZawsze.Checked;

            // The eight transfer options are restored only in the first cooperation mode. In every
            // other mode they stay hidden and keep their designer state.
            if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
            {
                chPrzenosUwagi.Checked = Properties.Settings.Default.oknoZleceniePrzenosUwagi;
                chPrzenosUwagiUkryte.Checked = Properties.Settings.Default.oknoZleceniePrzenosUwagiUkryte;
                chPrzenosZlPw1.Checked = Properties.Settings.Default.oknoZleceniePrzenosZlPw1;
                chPrzenosZlPw2.Checked = Properties.Settings.Default.oknoZleceniePrzenosZlPw2;
                chPrzenosZlPw3.Checked = Properties.Settings.Default.oknoZleceniePrzenosZlPw3;
                chPrzenosZlPw4.Checked = Properties.Settings.Default.oknoZleceniePrzenosZlPw4;
                chPrzenosZlPw5.Checked = Properties.Settings.Default.oknoZleceniePrzenosZlPw5;
                chPrzenosZlPw6.Checked = Properties.Settings.Default.oknoZleceniePrzenosZlPw6;
            }
            else
            {
                chPrzenosUwagi.Visible = false;
                chPrzenosUwagiUkryte.Visible = false;
                chPrzenosZlPw1.Visible = false;
                chPrzenosZlPw2.Visible = false;
                chPrzenosZlPw3.Visible = false;
                chPrzenosZlPw4.Visible = false;
                chPrzenosZlPw5.Visible = false;
                chPrzenosZlPw6.Visible = false;
            }

            // tabControl2 is placed at a fixed size and position. In the Optyk and Produkcja
            // variants it is hidden, and tabControl5, or tabControl6 for Produkcja, takes the same
            // spot.
            tabControl2.Size = new System.Drawing.Size(562, 174);
            tabControl2.Location = new System.Drawing.Point(406, 5);
            if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja")
            {
                tabControl2.Visible = false;
                // Removing the sixth page shifts later tabControl3 pages down by one, so in these
                // variants the fixed index 7 used further down refers to a different page.
                tabControl3.TabPages.RemoveAt(5);

                tabControl5.Size = new System.Drawing.Size(562, 174);
                tabControl5.Location = new System.Drawing.Point(406, 5);
                tabControl5.Visible = true;

                if (Properties.Settings.Default.programWybrany == "Produkcja")
                {
                    tabControl5.Visible = false;

                    // The width follows the form, for example a form 1200 wide gives 767.
                    tabControl6.Size = new System.Drawing.Size(this.Width - 433, 174);
                    tabControl6.Location = new System.Drawing.Point(406, 5);
                    tabControl6.Visible = true;

                    pcAddKalendarz.Visible = false;
                    cbStanowiska.Width = 137;
                }

                label6.Text = "Uwagi klienta"; //Uwagi serwisu
                label10.Text= "Opis zlecenia"; //Opis naprawy
                chAutomatPojazd.Visible = false; 
                chDrukujSerwis.Text = "Drukuj po zapisie dla produkcji";
            }

            try
            {
                // The connection object is only created here and is not opened in this method; its
                // connect timeout is 5 seconds.
                connwww = new MySqlConnection("server=db.example;database=serwis_zlecenia;uid=serwis_user;password=<password>; connectiontimeout = 5");

                nrDniPlus.Value = Properties.Settings.Default.oknoZlecenieDniPlus;
                // The planned closing date is today plus the configured number of days, for
                // example 7 gives a date one week ahead; a loaded order overwrites it.
                dtZlecZamkniecie.Value = DateTime.Now.AddDays((int)nrDniPlus.Value);
                chKolorujBraki.Checked = Properties.Settings.Default.oknoZlecenieKolorujBraki;
                if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")  //dla subiekta NEXO nie dziala wyszarzanie braków w oknie zlecenia - nie akceptuje kolorów
                {
                    chKolorujBraki.Checked = false;
                    chKolorujBraki.Visible = false;
                }

                if (Properties.Settings.Default.optimaPodmiot != "")
                {
                    //Optima nie może prowadzić dokumentów bez kontrahenta
                    btJednorazowa.Enabled = false;
                    btMaterialJednorazowa.Enabled = false;
                    btMaterialDoTowarow.Enabled = false;
                    if (Properties.Settings.Default.programWybrany == "SerwisGT" || Properties.Settings.Default.programWybrany == "Optyk")
                    {
                        btProdukcja.Visible = false;
                    }
                }
                // Any positive wfmagPodmiot value counts as set.
                if (Properties.Settings.Default.wfmagPodmiot > 0)
                {
                    //Wfmag nie może prowadzić stanowisk dokumentów bez kontrahenta
                    btJednorazowa.Enabled = false;
                    btMaterialJednorazowa.Enabled = false;
                    btMaterialDoTowarow.Enabled = false;
                    //Wfmag nie ma produkcji
                    if (Properties.Settings.Default.programWybrany == "SerwisGT" || Properties.Settings.Default.programWybrany == "Optyk")
                    {
                        btProdukcja.Visible = false;
                    }
                }
                chZadatekAutomat.Checked = Properties.Settings.Default.oknoZlecenieZadatekAutomat;
                chPrzenosKosztZeZlecenia.Checked = Properties.Settings.Default.oknoZleceniePrzenosKoszPominFifo;
                // Automatic deposits, the info button and the cost transfer option exist only in
                // the standalone mode; other modes force the deposit option off.
                if (Properties.Settings.Default.programWspolpraca != "Tryb samodzielny ValraNex")
                {
                    chZadatekAutomat.Checked = false;
                    chZadatekAutomat.Enabled = false;
                    btInfo.Visible = false;
                    chPrzenosKosztZeZlecenia.Visible = false;
                }

                chDrukujKlient.Checked = Properties.Settings.Default.oknoZlecenieDrukujKlient;
                chDrukujSerwis.Checked = Properties.Settings.Default.oknoZlecenieDrukujSerwis;
                chPrzepiszNrZostatniejSerwis.Checked = Properties.Settings.Default.oknoZlecenieSerwisPrzepiszNrZostatniego;
                chPrzepiszEmailZostatniejSerwis.Checked = Properties.Settings.Default.oknoZlecenieSerwisPrzepiszEmailZostatniego;
                chZlecenieWww.Checked = Properties.Settings.Default.oknoZlecenieSerwisZlecenieWww;
                chZlecenieWwwPanel.Checked = Properties.Settings.Default.oknoZlecenieSerwisZlecenieWwwPanel;
                chZlecenieKomunikaty.Checked = Properties.Settings.Default.oknoZlecenieSerwisZlecenieKomunikaty;
                textZlecWwwDoStopka.Text = Properties.Settings.Default.ProgramPodmiotNaglowekStopkaWwwDopisek;

                cbRabatNanies.Text = "Udziel rabatu";
                chAutomatOdbiorca.Checked = Properties.Settings.Default.oknoZlecenieSerwisAutomatOdbiorca;
                chAutomatPojazd.Checked = Properties.Settings.Default.oknoZlecenieSerwisAutomatPojazd;
                chKatalogDomyslny.Checked = Properties.Settings.Default.oknoZlecenieKatalogDomyslnyWczytaj;
                // A default catalog address that is not a valid absolute URI makes the Uri
                // constructor throw. The empty catch then leaves the text filled in but navigates
                // nowhere.
                if (chKatalogDomyslny.Checked)
                {
                    try
                    {
                        textKatalog.Text = Properties.Settings.Default.oknoZlecenieKatalogDomyslny;
                        webKatalog.Navigate(new Uri(Properties.Settings.Default.oknoZlecenieKatalogDomyslny));
                    }
                    catch { }
                }

                // For the device purpose, the vehicle field labels are renamed and the third page
                // of tabControl2 is removed, shifting its later pages down by one.
                if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                {
                    btAutodata.Visible = false;

                    tpRodzajPaliwa.Text = "Zasilanie:";
                    tpPojemnosc.Text = "Dodatkowe:";
                    tpPrzebieg.Text = "Licznik:";
                    btPojazd.Text = "Urządzenie";
                    tpVin.Text = "Nr fabryczny:";
                    tpMoc.Text = "Nr plomby:";
                    chAutomatPojazd.Text = chAutomatPojazd.Text.Replace("pojazdy", "urządzenia");
                    tabControl2.TabPages.RemoveAt(2);

                    label79.Text = "Grupa";
                    label80.Text = "Rodzaj";
                    try
                    {
                        laZastepczeDostepne.Text = "Dostępne urządzenia zastępcze";
                        tabPage23.Text = "Urządzenie zastępcze";
                    }
                    catch { }
                }
                filtry();

                textSymbolZlec.Text = Properties.Settings.Default.ProgramSymbolZlec;

                // The column order here is a contract: the Rows.Add calls below and in
                // zestawTowarowy pass their values by position, so a column inserted or moved here
                // shifts every value after it.
                towary.Columns.Add("Lp", typeof(int));
                towary.Columns.Add("id", typeof(string));
                towary.Columns.Add("zl_id", typeof(string));
                towary.Columns.Add("tw_id", typeof(int));
                towary.Columns.Add("R", typeof(string));
                towary.Columns.Add("Symbol", typeof(string));
                towary.Columns.Add("Nazwa", typeof(string));
                towary.Columns.Add("Ilość", typeof(double));
                towary.Columns.Add("Cena Netto", typeof(double));
                towary.Columns.Add("Vat", typeof(double));
                towary.Columns.Add("Cena Brutto", typeof(double));
                towary.Columns.Add("Rabat", typeof(double));
                towary.Columns.Add("Cena Netto Po", typeof(double));
                towary.Columns.Add("Cena Brutto Po", typeof(double));
                towary.Columns.Add("Mechanik", typeof(string));
                towary.Columns.Add("Opis nasz", typeof(string));
                towary.Columns.Add("Opis ukryty", typeof(string));
                towary.Columns.Add("Opis towaru", typeof(string));
                towary.Columns.Add("Wartość Netto", typeof(double));
                towary.Columns.Add("Wartość Brutto", typeof(double));
                towary.Columns.Add("Koszt szt.", typeof(double));
                towary.Columns.Add("vatid", typeof(int));
                towary.Columns.Add("MaterialDlaZlpId", typeof(string));
                towary.Columns.Add("Status", typeof(string));
                towary.Columns.Add("Termin", typeof(string));
                towary.Columns.Add("zlp_materialMag", typeof(string));

                // Copy takes the schema while the table is still empty, so materials get the same
                // columns in a separate table, and edits to one grid do not reach the other.
                materialy = towary.Copy();

                dgvTowary.DataSource = towary;
                dgvMaterialy.DataSource = materialy;

                try
                {
                    // An unusable saved font is ignored, and the grids keep their designer font.
                    dgvTowary.DefaultCellStyle.Font = Properties.Settings.Default.TabelaZlecenieTwCzcionka;
                    dgvMaterialy.DefaultCellStyle.Font = Properties.Settings.Default.TabelaZlecenieTwCzcionka;
                    dgvListaZadan.DefaultCellStyle.Font = Properties.Settings.Default.TabelaZlecenieTwCzcionka;
                    dgvZastepcze.DefaultCellStyle.Font = Properties.Settings.Default.TabelaZlecenieTwCzcionka;
                    dgvZastepczeTerminy.DefaultCellStyle.Font = Properties.Settings.Default.TabelaZlecenieTwCzcionka;
                }
                catch { }

                if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                {
                    // Only the header text changes; the column name stays "Mechanik", so lookups
                    // by name elsewhere still work.
                    dgvTowary.Columns["Mechanik"].HeaderText = "Serwisant";
                    dgvMaterialy.Columns["Mechanik"].HeaderText = "Serwisant";
                }
                if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja")
                {
                    dgvTowary.Columns["Mechanik"].HeaderText = "Prowadzący";
                    dgvMaterialy.Columns["Mechanik"].HeaderText = "Prowadzący";
                }

                // Internal key and helper columns are hidden, and money columns get two decimals
                // and right alignment, for example 12.5 shows as "12.50" with the separator of the
                // current culture.
                foreach (System.Windows.Forms.DataGridViewColumn c in dgvTowary.Columns)
                {
                    c.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;

                    if (c.Name == "id" || c.Name == "zl_id" || c.Name == "tw_id" || c.Name == "Vat" || c.Name == "vatid" || c.Name == "Koszt szt." || c.Name == "MaterialDlaZlpId" || c.Name == "zlp_materialMag")
                    {
                        c.Visible = false;
                    }

                    if (c.Name == "Opis nasz" || c.Name == "Opis ukryty" || c.Name == "Opis towaruNIE" || c.Name == "Mechanik")
                    {
                        c.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    }

                    if (c.Name == "Ilość" || c.Name == "Rabat" || c.Name == "Cena Brutto Po" || c.Name == "Wartość Brutto")
                    {
                        c.DefaultCellStyle.BackColor = Color.GhostWhite;
                    }

                    if (c.Name == "Lp")
                    {
                        c.DefaultCellStyle.Format = "n0";
                        c.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
                    }
                    if (c.Name == "Vat" || c.Name == "Rabat" || c.Name == "Cena Netto" || c.Name == "Cena Brutto" || c.Name == "Cena Netto Po" || c.Name == "Cena Brutto Po" || c.Name == "Wartość Netto" || c.Name == "Wartość Brutto" || c.Name == "Koszt szt." || c.Name == "Cena Netto")
                    {
                        c.DefaultCellStyle.Format = "n2";
                        c.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
                    }
                    else if (c.Name == "Ilość")
                    {
                        c.DefaultCellStyle.Format = "n3";
                        c.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
                    }
                    // Only quantity, the four price columns, discount and the two own descriptions
                    // stay editable. The permission checks after the main block can make the price
                    // and discount columns read-only again.
                    if (c.Name == "Ilość" || c.Name == "Cena Netto" || c.Name == "Cena Brutto" || c.Name == "Rabat" || c.Name == "Cena Netto Po" || c.Name == "Cena Brutto Po" || c.Name == "Opis nasz" || c.Name == "Opis ukryty")
                    {
                        c.ReadOnly = false;
                    }
                    else
                    {
                        c.ReadOnly = true;
                    }


                }
                // The materials grid is display-only: every column ends up read-only. Its quantity
                // shows four decimals in the second cooperation mode and three otherwise.
                foreach (System.Windows.Forms.DataGridViewColumn c in dgvMaterialy.Columns)
                {
                    c.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;

                    if (c.Name == "id" || c.Name == "zl_id" || c.Name == "tw_id" || c.Name == "Vat" || c.Name == "vatid" || c.Name == "Koszt szt." || c.Name == "MaterialDlaZlpId" || c.Name == "zlp_materialMag")
                    {
                        c.Visible = false;
                    }

                    if (c.Name == "Opis nasz" || c.Name == "Opis ukryty" || c.Name == "Opis towaruNIE" || c.Name == "Mechanik")
                    {
                        c.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    }

                    if (c.Name == "Ilość" || c.Name == "Rabat" || c.Name == "Cena Brutto Po" || c.Name == "Wartość Brutto")
                    {
                        c.DefaultCellStyle.BackColor = Color.GhostWhite;
                    }

                    if (c.Name == "Lp")
                    {
                        c.DefaultCellStyle.Format = "n0";
                        c.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
                    }
                    if (c.Name == "Vat" || c.Name == "Rabat" || c.Name == "Cena Netto" || c.Name == "Cena Brutto" || c.Name == "Cena Netto Po" || c.Name == "Cena Brutto Po" || c.Name == "Wartość Netto" || c.Name == "Wartość Brutto" || c.Name == "Koszt szt." || c.Name == "Cena Netto")
                    {
                        c.DefaultCellStyle.Format = "n2";
                        c.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
                    }
                    else if (c.Name == "Ilość")
                    {
                        if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                        {
                            c.DefaultCellStyle.Format = "n4";
                        }
                        else
                        {
                            c.DefaultCellStyle.Format = "n3";
                        }
                        c.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
                    }

                    c.ReadOnly = true;
                }

                // Saved widths are a semicolon-separated list indexed by column position; a width
                // the grid accepts but below 10 hides the column.
                string[] szer = Properties.Settings.Default.TabelaZlecenieTw.Split(';');
                foreach (System.Windows.Forms.DataGridViewColumn c in dgvTowary.Columns)
                {
                    try
                    {
                        // In the item grid, the first entry that is missing, not a number or
                        // rejected by the grid stops the loop, so every later column keeps its
                        // designer width.
                        c.Width = Convert.ToInt16(szer[c.Index]);
                        if (c.Width < 10) // w przypadku 0 wyskakuje wyjątek
                        {
                            c.Visible = false;
                        }
                    }
                    catch { break; }
                }
                foreach (System.Windows.Forms.DataGridViewColumn c in dgvMaterialy.Columns)
                {
                    try
                    {
                        // In the materials grid, a bad entry only skips that column, and the loop
                        // continues with the next one.
                        c.Width = Convert.ToInt16(szer[c.Index]);
                        if (c.Width < 10) // w przypadku 0 wyskakuje wyjątek
                        {
                            c.Visible = false;
                        }
                    }
                    catch { }
                }
                dgvTowary.ClearSelection();
                dgvMaterialy.ClearSelection();
                dgvTowary.Refresh();
                dgvMaterialy.Refresh();

                // Loading an existing order: wczytuje stays true while the data is read and is
                // cleared only near the end of this branch, after the items and materials have
                // been loaded.
                if (!dodawanie)
                {
                    wczytuje = true;
                    if (!powiel)
                    {
                        // The invoice check runs only when the order is opened for editing, not
                        // when it is opened for duplication.
                        czyFvWystawiono(zl_id);
                    }

                    SqlConnection conn = new SqlConnection(polacz);
                    conn.Open();

                    // Each query text is held in a text control and gets a zl_id filter appended.
                    // The first text is the default, and it stays when no later condition matches.
                    string txt = rNaglowekWczytajGT.Text + " where zl_id=@zl_id";
                    if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                    {
                        txt = rNaglowekWczytajGT.Text + " where zl_id=@zl_id";
                    }
                    else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                    {
                        txt = rNaglowekWczytajNEXO.Text + " where zl_id=@zl_id";
                    }
                    else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                    {
                        txt = rNaglowekWczytajValraNex.Text + " where zl_id=@zl_id";
                    }
                    else if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
                    {
                        txt = rNaglowekWczytajValraNex.Text + " where zl_id=@zl_id";
                    }

                    SqlDataAdapter da = new SqlDataAdapter(txt, conn);
                    da.SelectCommand.Parameters.AddWithValue("@zl_id", zl_id);
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    // The result is bound to the hidden dgvNaglowek grid and every field is read
                    // from its row 0. An id that matches no row makes Rows[0] throw, which ends
                    // the whole load in the outer catch.
                    dgvNaglowek.DataSource = dt;

                    // Dates are parsed back from the grid's formatted text with
                    // Convert.ToDateTime, so they depend on the current culture.
                    dtZlecOtwarcie.Value = Convert.ToDateTime(dgvNaglowek.Rows[0].Cells["zl_dataotwarcia"].FormattedValue.ToString());
                    dtZlecZamkniecie.Value = Convert.ToDateTime(dgvNaglowek.Rows[0].Cells["zl_datazamkniecia"].FormattedValue.ToString());
                    try
                    {
                        dtZlecPanelZlecen.Text = dgvNaglowek.Rows[0].Cells["zl_dataRozpoczecia"].FormattedValue.ToString();
                    }
                    catch { }
                    // "(AUTO)" is removed from the label and the stored full number is appended
                    // after it.
                    lbZlecNrPelny.Text = lbZlecNrPelny.Text.Replace("(AUTO)", "") + dgvNaglowek.Rows[0].Cells["zl_nrpelny"].FormattedValue.ToString();
                    lbZlecenie.Text = dgvNaglowek.Rows[0].Cells["zl_nr"].FormattedValue.ToString();
                    textSymbolZlec.Text = dgvNaglowek.Rows[0].Cells["zl_nrroz"].FormattedValue.ToString();
                    lbMc.Text = dgvNaglowek.Rows[0].Cells["zl_mc"].FormattedValue.ToString();
                    lbRok.Text = dgvNaglowek.Rows[0].Cells["zl_rok"].FormattedValue.ToString();
                    textPrzebieg.Text = dgvNaglowek.Rows[0].Cells["zl_przebieg"].FormattedValue.ToString();
                    rZgloszenieKlienta.Text = dgvNaglowek.Rows[0].Cells["zl_zgloszenieklienta"].FormattedValue.ToString();
                    rOpisSerwisu.Text = dgvNaglowek.Rows[0].Cells["zl_opisserwisu"].FormattedValue.ToString();
                    textUwagi.Text = dgvNaglowek.Rows[0].Cells["zl_uwagi"].FormattedValue.ToString();
                    textUwagiUkryte.Text = dgvNaglowek.Rows[0].Cells["zl_uwagiukryte"].FormattedValue.ToString();
                    textZlPw1.Text = dgvNaglowek.Rows[0].Cells["zl_wlasne1"].FormattedValue.ToString();
                    textZlPw2.Text = dgvNaglowek.Rows[0].Cells["zl_wlasne2"].FormattedValue.ToString();
                    textZlPw3.Text = dgvNaglowek.Rows[0].Cells["zl_wlasne3"].FormattedValue.ToString();
                    textZlPw4.Text = dgvNaglowek.Rows[0].Cells["zl_wlasne4"].FormattedValue.ToString();
                    textZlPw5.Text = dgvNaglowek.Rows[0].Cells["zl_wlasne5"].FormattedValue.ToString();
                    textZlPw6.Text = dgvNaglowek.Rows[0].Cells["zl_wlasne6"].FormattedValue.ToString();
                    cbUzytkownik.Text = dgvNaglowek.Rows[0].Cells["zl_handlowiec"].FormattedValue.ToString();
                    cbMechanik.Text = dgvNaglowek.Rows[0].Cells["zl_mechanik"].FormattedValue.ToString();
                    textZlTelefon.Text = dgvNaglowek.Rows[0].Cells["zl_telefon"].FormattedValue.ToString().Trim();
                    // The combo boxes are matched on the raw stored values, not on the formatted
                    // text.
                    cbStatus.SelectedValue = dgvNaglowek.Rows[0].Cells["zl_status"].Value;
                    cbZlecRodzaj.SelectedValue = dgvNaglowek.Rows[0].Cells["zl_rodzaj"].Value;
                    cbZlecPodTyp.SelectedValue = dgvNaglowek.Rows[0].Cells["zl_podtyp"].Value;
                    try
                    {
                        // The stored flag is compared with the text "True". A missing column or
                        // any other failure falls back to gross mode.
                        if (dgvNaglowek.Rows[0].Cells["zl_odNetto"].FormattedValue.ToString() == "True")
                        {
                            chLiczOdNetto.Checked = true;
                        }
                        else
                        {
                            chLiczOdNetto.Checked = false;
                        }
                    }
                    catch
                    {
                        chLiczOdNetto.Checked = false;
                    }
                    try
                    {
                        // Category 1 is used both when the stored value is not in the list
                        // (SelectedValue ends up null) and when reading it throws.
                        cbKategoria.SelectedValue = dgvNaglowek.Rows[0].Cells["zl_katid"].Value;
                        if(cbKategoria.SelectedValue==null) cbKategoria.SelectedValue = 1;
                    }
                    catch
                    {
                        cbKategoria.SelectedValue = 1;
                    }
                    try
                    {
                        cbStanowiska.SelectedValue = dgvNaglowek.Rows[0].Cells["zl_stanowiskoid"].Value;
                    }
                    catch { }

                    // A line break is added after the stored text, so the string always ends with
                    // a new line.
                    szpieg = dgvNaglowek.Rows[0].Cells["zl_szpieg"].FormattedValue.ToString() + "\r\n";
                    textKhId.Text = dgvNaglowek.Rows[0].Cells["zl_khid"].FormattedValue.ToString();
                    cbOdebral.Text = dgvNaglowek.Rows[0].Cells["zl_odebral"].FormattedValue.ToString().Trim();
                    lbSymbol.Text = dgvNaglowek.Rows[0].Cells["kh_symbol"].FormattedValue.ToString();
                    lbNazwa.Text = dgvNaglowek.Rows[0].Cells["adr_nazwa"].FormattedValue.ToString();
                    lbMiasto.Text = dgvNaglowek.Rows[0].Cells["miejscowosc"].FormattedValue.ToString();
                    lbUlica.Text = dgvNaglowek.Rows[0].Cells["ulica"].FormattedValue.ToString();
                    lbNip.Text = dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString();
                    textEmail.Text = dgvNaglowek.Rows[0].Cells["zl_email"].FormattedValue.ToString();
                    textTelefon.Text = dgvNaglowek.Rows[0].Cells["adr_Telefon"].FormattedValue.ToString().Trim();

                    try
                    {
                        // The tab is switched to index 2 while the five mechanics' names, shares,
                        // hours and rates are filled in, then back to 0. If any value fails to
                        // convert, the remaining fields keep their previous values and the tab
                        // still returns to 0.
                        tabControl3.SelectedIndex = 2;
                        cbmechanik1.Text = dgvNaglowek.Rows[0].Cells["zl_mech1"].FormattedValue.ToString();
                        cbmechanik2.Text = dgvNaglowek.Rows[0].Cells["zl_mech2"].FormattedValue.ToString();
                        cbmechanik3.Text = dgvNaglowek.Rows[0].Cells["zl_mech3"].FormattedValue.ToString();
                        cbmechanik4.Text = dgvNaglowek.Rows[0].Cells["zl_mech4"].FormattedValue.ToString();
                        cbmechanik5.Text = dgvNaglowek.Rows[0].Cells["zl_mech5"].FormattedValue.ToString();

                        nrmech1.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["zl_mech1proc"].FormattedValue.ToString());
                        nrmech2.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["zl_mech2proc"].FormattedValue.ToString());
                        nrmech3.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["zl_mech3proc"].FormattedValue.ToString());
                        nrmech4.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["zl_mech4proc"].FormattedValue.ToString());
                        nrmech5.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["zl_mech5proc"].FormattedValue.ToString());

                        nrMech1GP.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["zl_mech1GodzP"].FormattedValue.ToString());
                        nrMech2GP.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["zl_mech2GodzP"].FormattedValue.ToString());
                        nrMech3GP.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["zl_mech3GodzP"].FormattedValue.ToString());
                        nrMech4GP.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["zl_mech4GodzP"].FormattedValue.ToString());
                        nrMech5GP.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["zl_mech5GodzP"].FormattedValue.ToString());

                        nrMech1GB.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["zl_mech1GodzB"].FormattedValue.ToString());
                        nrMech2GB.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["zl_mech2GodzB"].FormattedValue.ToString());
                        nrMech3GB.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["zl_mech3GodzB"].FormattedValue.ToString());
                        nrMech4GB.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["zl_mech4GodzB"].FormattedValue.ToString());
                        nrMech5GB.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["zl_mech5GodzB"].FormattedValue.ToString());

                        nrMech1Stawka.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["zl_mech1Stawka"].FormattedValue.ToString());
                        nrMech2Stawka.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["zl_mech2Stawka"].FormattedValue.ToString());
                        nrMech3Stawka.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["zl_mech3Stawka"].FormattedValue.ToString());
                        nrMech4Stawka.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["zl_mech4Stawka"].FormattedValue.ToString());
                        nrMech5Stawka.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["zl_mech5Stawka"].FormattedValue.ToString());
                        tabControl3.SelectedIndex = 0;

                    }
                    catch { tabControl3.SelectedIndex = 0; }

                    try
                    {
                        // An empty or unparsable follow-up date falls back to the order's opening
                        // date; the same rule applies to the second follow-up date and the two
                        // delivery dates below.
                        kolejnaDt1.Value = Convert.ToDateTime(dgvNaglowek.Rows[0].Cells["zl_kolejna1data"].FormattedValue.ToString());
                    }
                    catch
                    {
                        kolejnaDt1.Value = dtZlecOtwarcie.Value;
                    }
                    kolejnaText1.Text = dgvNaglowek.Rows[0].Cells["zl_kolejna1tresc"].FormattedValue.ToString();

                    try
                    {
                        kolejnaDt2.Value = Convert.ToDateTime(dgvNaglowek.Rows[0].Cells["zl_kolejna2data"].FormattedValue.ToString());
                    }
                    catch
                    {
                        kolejnaDt2.Value = dtZlecOtwarcie.Value;
                    }
                    kolejnaText2.Text = dgvNaglowek.Rows[0].Cells["zl_kolejna2tresc"].FormattedValue.ToString();

                    try
                    {
                        // The catalog page is opened only when a non-empty address is stored; a
                        // bad address is ignored.
                        if (dgvNaglowek.Rows[0].Cells["zl_katalog"].FormattedValue.ToString() != "")
                        {
                            textKatalog.Text = dgvNaglowek.Rows[0].Cells["zl_katalog"].FormattedValue.ToString();
                            webKatalog.Navigate(new Uri(textKatalog.Text));
                        }
                    }
                    catch { }

                    // These two flags can only switch the checkboxes on and enable their date
                    // pickers; a false value leaves the designer state as it was.
                    if (dgvNaglowek.Rows[0].Cells["zl_dostZamowione"].FormattedValue.ToString() == "True")
                    {
                        chTwZamowiony.Checked = true;
                        dtZamowienia.Enabled = true;
                    }
                    if (dgvNaglowek.Rows[0].Cells["zl_dostPrzyjete"].FormattedValue.ToString() == "True")
                    {
                        chTwPrzyjety.Checked = true;
                        dtPrzyjeciaFZ.Enabled = true;
                    }
                    textHistoriaZlecenia.Text = dgvNaglowek.Rows[0].Cells["zl_notatka"].FormattedValue.ToString();

                    try
                    {
                        dtZamowienia.Value = Convert.ToDateTime(dgvNaglowek.Rows[0].Cells["zl_dostZamowioneDt"].FormattedValue.ToString());
                    }
                    catch
                    {
                        dtZamowienia.Value = dtZlecOtwarcie.Value;
                    }
                    try
                    {
                        dtPrzyjeciaFZ.Value = Convert.ToDateTime(dgvNaglowek.Rows[0].Cells["zl_dostPrzyjeteDt"].FormattedValue.ToString());
                    }
                    catch
                    {
                        dtPrzyjeciaFZ.Value = dtZlecOtwarcie.Value;
                    }
                    textZamowienieUwagi.Text = dgvNaglowek.Rows[0].Cells["zl_zamowienieUwagi"].FormattedValue.ToString();

                    try
                    {
                        // The route fields are filled with tabControl1 switched to index 7. The
                        // first field that fails to convert, for example a non-numeric order for
                        // Int16, stops the rest of the route fields and still brings the tab back
                        // to 0.
                        tabControl1.SelectedIndex = 7;
                        if (dgvNaglowek.Rows[0].Cells["zl_trasa"].FormattedValue.ToString() == "True")
                        {
                            chTrasa.Checked = true;
                        }
                        else
                        {
                            chTrasa.Checked = false;
                        }
                        dtTrasa.Value = Convert.ToDateTime(dgvNaglowek.Rows[0].Cells["zl_trasaData"].FormattedValue.ToString());
                        nrTrasa.Value = Convert.ToInt16(dgvNaglowek.Rows[0].Cells["zl_trasaKolejnosc"].FormattedValue.ToString());
                        textTrasaKlient.Text = dgvNaglowek.Rows[0].Cells["zl_trasaNazwa"].FormattedValue.ToString();
                        textTrasaMiasto.Text = dgvNaglowek.Rows[0].Cells["zl_trasaMiasto"].FormattedValue.ToString();
                        textTrasaUlica.Text = dgvNaglowek.Rows[0].Cells["zl_trasaUlica"].FormattedValue.ToString();
                        cbTrasaPracownik.Text = dgvNaglowek.Rows[0].Cells["zl_trasaPracownik"].FormattedValue.ToString();
                        textTrasaUwagi.Text = dgvNaglowek.Rows[0].Cells["zl_trasaUwagi"].FormattedValue.ToString();
                        textTrasaWspolrzedne.Text = dgvNaglowek.Rows[0].Cells["zl_trasaWspolrzedne"].FormattedValue.ToString();
                        zlecenieIdOnline = dgvNaglowek.Rows[0].Cells["zl_onlineZlId"].FormattedValue.ToString();
                        tabControl1.SelectedIndex = 0;
                    }
                    catch { tabControl1.SelectedIndex = 0; }

                    // A vehicle id of "-1" means the order has no vehicle, and the vehicle fields
                    // stay empty.
                    if (dgvNaglowek.Rows[0].Cells["zl_pojid"].FormattedValue.ToString() != "-1")
                    {
                        textPojID.Text = dgvNaglowek.Rows[0].Cells["zl_pojid"].FormattedValue.ToString();
                        textPojNrRej.Text = dgvNaglowek.Rows[0].Cells["poj_nrrej"].FormattedValue.ToString();
                        textPojMarka.Text = dgvNaglowek.Rows[0].Cells["poj_marka"].FormattedValue.ToString();
                        textPojModel.Text = dgvNaglowek.Rows[0].Cells["poj_model"].FormattedValue.ToString();
                        textPojVin.Text = dgvNaglowek.Rows[0].Cells["poj_vin"].FormattedValue.ToString();
                        textPojPojemnosc.Text = dgvNaglowek.Rows[0].Cells["poj_pojemnosc"].FormattedValue.ToString();
                        textPojRokprod.Text = dgvNaglowek.Rows[0].Cells["poj_dtprodukcja"].FormattedValue.ToString();
                        textPojPaliwo.Text = dgvNaglowek.Rows[0].Cells["poj_paliwo"].FormattedValue.ToString();
                        textPojW1.Text = dgvNaglowek.Rows[0].Cells["poj_w1"].FormattedValue.ToString();
                        textPojW2.Text = dgvNaglowek.Rows[0].Cells["poj_w2"].FormattedValue.ToString();
                        textPojW3.Text = dgvNaglowek.Rows[0].Cells["poj_w3"].FormattedValue.ToString();
                        textPojW4.Text = dgvNaglowek.Rows[0].Cells["poj_w4"].FormattedValue.ToString();
                        textMoc.Text = dgvNaglowek.Rows[0].Cells["poj_Moc"].FormattedValue.ToString();
                        textOpis.Text = dgvNaglowek.Rows[0].Cells["poj_opis"].FormattedValue.ToString();
                        textOpisWww.Text = dgvNaglowek.Rows[0].Cells["poj_opiswww"].FormattedValue.ToString();
                        textPojRodzaj.Text = dgvNaglowek.Rows[0].Cells["poj_rodzaj"].FormattedValue.ToString();
                        textPojNadwozie.Text = dgvNaglowek.Rows[0].Cells["poj_nadwozie"].FormattedValue.ToString();
                    }

                    // Four groups of ten stored fields (dop, dol, bop, bol, numbered 01 to 10)
                    // fill four matching groups of text boxes in the same order.
                    dopsfera.Text = dgvNaglowek.Rows[0].Cells["zl_dop01"].FormattedValue.ToString();
                    dopcyl.Text = dgvNaglowek.Rows[0].Cells["zl_dop02"].FormattedValue.ToString();
                    dopos.Text = dgvNaglowek.Rows[0].Cells["zl_dop03"].FormattedValue.ToString();
                    dopadd.Text = dgvNaglowek.Rows[0].Cells["zl_dop04"].FormattedValue.ToString();
                    doppd.Text = dgvNaglowek.Rows[0].Cells["zl_dop05"].FormattedValue.ToString();
                    doppryzma.Text = dgvNaglowek.Rows[0].Cells["zl_dop06"].FormattedValue.ToString();
                    dopbaza.Text = dgvNaglowek.Rows[0].Cells["zl_dop07"].FormattedValue.ToString();
                    dopwm.Text = dgvNaglowek.Rows[0].Cells["zl_dop08"].FormattedValue.ToString();
                    dopkrzyw.Text = dgvNaglowek.Rows[0].Cells["zl_dop09"].FormattedValue.ToString();
                    dopsrednica.Text = dgvNaglowek.Rows[0].Cells["zl_dop10"].FormattedValue.ToString();

                    dolsfera.Text = dgvNaglowek.Rows[0].Cells["zl_dol01"].FormattedValue.ToString();
                    dolcyl.Text = dgvNaglowek.Rows[0].Cells["zl_dol02"].FormattedValue.ToString();
                    dolos.Text = dgvNaglowek.Rows[0].Cells["zl_dol03"].FormattedValue.ToString();
                    doladd.Text = dgvNaglowek.Rows[0].Cells["zl_dol04"].FormattedValue.ToString();
                    dolpd.Text = dgvNaglowek.Rows[0].Cells["zl_dol05"].FormattedValue.ToString();
                    dolpryzma.Text = dgvNaglowek.Rows[0].Cells["zl_dol06"].FormattedValue.ToString();
                    dolbaza.Text = dgvNaglowek.Rows[0].Cells["zl_dol07"].FormattedValue.ToString();
                    dolwm.Text = dgvNaglowek.Rows[0].Cells["zl_dol08"].FormattedValue.ToString();
                    dolkrzyw.Text = dgvNaglowek.Rows[0].Cells["zl_dol09"].FormattedValue.ToString();
                    dolsrednica.Text = dgvNaglowek.Rows[0].Cells["zl_dol10"].FormattedValue.ToString();

                    bopsfera.Text = dgvNaglowek.Rows[0].Cells["zl_bop01"].FormattedValue.ToString();
                    bopcyl.Text = dgvNaglowek.Rows[0].Cells["zl_bop02"].FormattedValue.ToString();
                    bopos.Text = dgvNaglowek.Rows[0].Cells["zl_bop03"].FormattedValue.ToString();
                    bopadd.Text = dgvNaglowek.Rows[0].Cells["zl_bop04"].FormattedValue.ToString();
                    boppd.Text = dgvNaglowek.Rows[0].Cells["zl_bop05"].FormattedValue.ToString();
                    boppryzma.Text = dgvNaglowek.Rows[0].Cells["zl_bop06"].FormattedValue.ToString();
                    bopbaza.Text = dgvNaglowek.Rows[0].Cells["zl_bop07"].FormattedValue.ToString();
                    bopwm.Text = dgvNaglowek.Rows[0].Cells["zl_bop08"].FormattedValue.ToString();
                    bopkrzyw.Text = dgvNaglowek.Rows[0].Cells["zl_bop09"].FormattedValue.ToString();
                    bopsrednica.Text = dgvNaglowek.Rows[0].Cells["zl_bop10"].FormattedValue.ToString();

                    bolsfera.Text = dgvNaglowek.Rows[0].Cells["zl_bol01"].FormattedValue.ToString();
                    bolcyl.Text = dgvNaglowek.Rows[0].Cells["zl_bol02"].FormattedValue.ToString();
                    bolos.Text = dgvNaglowek.Rows[0].Cells["zl_bol03"].FormattedValue.ToString();
                    boladd.Text = dgvNaglowek.Rows[0].Cells["zl_bol04"].FormattedValue.ToString();
                    bolpd.Text = dgvNaglowek.Rows[0].Cells["zl_bol05"].FormattedValue.ToString();
                    bolpryzma.Text = dgvNaglowek.Rows[0].Cells["zl_bol06"].FormattedValue.ToString();
                    bolbaza.Text = dgvNaglowek.Rows[0].Cells["zl_bol07"].FormattedValue.ToString();
                    bolwm.Text = dgvNaglowek.Rows[0].Cells["zl_bol08"].FormattedValue.ToString();
                    bolkrzyw.Text = dgvNaglowek.Rows[0].Cells["zl_bol09"].FormattedValue.ToString();
                    bolsrednica.Text = dgvNaglowek.Rows[0].Cells["zl_bol10"].FormattedValue.ToString();


                    // The position query marks its filter spot with "<where>", which is replaced
                    // by the zl_id filter; the mode is chosen the same way as for the header.
                    string txts = rPozycjeWczytajGT.Text.Replace("<where>", " where zlp_zlid=@zl_id ");
                    if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                    {
                        txts = rPozycjeWczytajGT.Text.Replace("<where>", " where  zlp_zlid=@zl_id ");
                    }
                    else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                    {
                        txts = rPozycjeWczytajNEXO.Text.Replace("<where>", " where zlp_zlid=@zl_id ");
                    }
                    else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                    {

                        txts = rPozycjeWczytajValraNex.Text.Replace("<where>", " where zlp_zlid=@zl_id ");
                    }
                    else if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
                    {

                        txts = rPozycjeWczytajValraNex.Text.Replace("<where>", " where zlp_zlid=@zl_id ");
                    }


                    SqlDataAdapter da1 = new SqlDataAdapter(txts, conn);
                    da1.SelectCommand.Parameters.AddWithValue("@zl_id", zl_id);
                    DataTable dt1 = new DataTable();
                    da1.Fill(dt1);

                    foreach (DataRow dr in dt1.Rows)
                    {
                        // The line number is recalculated from the grid, not read from the
                        // database: because towary is bound to dgvTowary, each added row raises
                        // the count, so the rows get 1, 2, 3 and so on.
                        string lp = (dgvTowary.Rows.Count + 1).ToString();
                        string id = dr["zlp_id"].ToString();
                        string zlpZlId = dr["zlp_zlid"].ToString();
                        string tw_id = dr["tw_Id"].ToString();
                        string r = dr["zlp_rodzaj"].ToString();
                        string symbol = dr["tw_Symbol"].ToString();
                        string nazwa = dr["tw_Nazwa"].ToString();
                        string ilosc = dr["zlp_ilosc"].ToString();
                        string cenaNetto = dr["zlp_cenaNetto"].ToString();
                        string vat = dr["zlp_vat"].ToString();
                        string cenaBrutto = dr["zlp_cenaBrutto"].ToString();
                        string rabat = dr["zlp_rabat"].ToString();
                        string cenaNettoPo = dr["zlp_cenaNettoPo"].ToString();
                        string cenaBruttoPo = dr["zlp_cenaBruttoPo"].ToString();
                        string mechanik = dr["zlp_mechanik"].ToString();
                        string opisNasz = dr["zlp_opisNasz"].ToString();
                        string opisUkryty = dr["zlp_opisUkryty"].ToString();
                        string opisTowaru = dr["tw_Opis"].ToString();
                        string wartoscN = dr["zlp_wartoscNetto"].ToString();
                        string wartoscB = dr["zlp_wartoscBrutto"].ToString();
                        string kosztNetto = dr["zlp_kosztNetto"].ToString();
                        string vatid = dr["zlp_vatid"].ToString();
                        string zlp_materialDlaZlpId = dr["zlp_materialDlaZlpId"].ToString();
                        string status = dr["zlp_status"].ToString();
                        // The sentinel date text is removed from the term, so an unset term does
                        // not show that date.
                        string termin = dr["zlp_termin"].ToString().Replace("1900-01-01", "");
                        string zlp_materialMag = dr["zlp_materialMag"].ToString();
                        // All 26 values are passed in the same order as the columns defined above.
                        towary.Rows.Add(lp, id, zlpZlId, tw_id, r, symbol, nazwa, ilosc, cenaNetto, vat, cenaBrutto, rabat, cenaNettoPo, cenaBruttoPo, mechanik, opisNasz, opisUkryty, opisTowaru, wartoscN, wartoscB, kosztNetto, vatid, zlp_materialDlaZlpId, status, termin, zlp_materialMag);
                    }

                    //Materialy
                    string txtm = rPozycjeWczytajGT.Text.Replace("<where>", " where zlp_zlid=@zl_id ");
                    if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                    {
                        txtm = rPozycjeWczytajGT.Text.Replace("<where>", " where  zlp_zlid=@zl_id ");
                    }
                    else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                    {
                        txtm = rPozycjeWczytajNEXO.Text.Replace("<where>", " where zlp_zlid=@zl_id ");
                    }
                    else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                    {
                        txtm = rPozycjeWczytajValraNex.Text.Replace("<where>", " where zlp_zlid=@zl_id ");
                    }
                    else if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
                    {
                        txtm = rPozycjeWczytajValraNex.Text.Replace("<where>", " where zlp_zlid=@zl_id ");
                    }
                    // Materials reuse the chosen position query, with its table name swapped for
                    // the materials table; this works only if the query text names that table
                    // literally.
                    txtm = txtm.Replace("zenvodor_wyp_SerZleceniaPozycje","zenvodor_wyp_SerZleceniaPozycjeMaterial");

                    SqlDataAdapter dam = new SqlDataAdapter(txtm, conn);
                    dam.SelectCommand.Parameters.AddWithValue("@zl_id", zl_id);
                    DataTable dtm = new DataTable();
                    dam.Fill(dtm);

                    foreach (DataRow dr in dtm.Rows)
                    {
                        string lp = (dgvMaterialy.Rows.Count + 1).ToString();
                        string id = dr["zlp_id"].ToString();
                        string zlpZlId = dr["zlp_zlid"].ToString();
                        string tw_id = dr["tw_Id"].ToString();
                        string r = dr["zlp_rodzaj"].ToString();
                        string symbol = dr["tw_Symbol"].ToString();
                        string nazwa = dr["tw_Nazwa"].ToString();
                        string ilosc = dr["zlp_ilosc"].ToString();
                        string cenaNetto = dr["zlp_cenaNetto"].ToString();
                        string vat = dr["zlp_vat"].ToString();
                        string cenaBrutto = dr["zlp_cenaBrutto"].ToString();
                        string rabat = dr["zlp_rabat"].ToString();
                        string cenaNettoPo = dr["zlp_cenaNettoPo"].ToString();
                        string cenaBruttoPo = dr["zlp_cenaBruttoPo"].ToString();
                        string mechanik = dr["zlp_mechanik"].ToString();
                        string opisNasz = dr["zlp_opisNasz"].ToString();
                        string opisUkryty = dr["zlp_opisUkryty"].ToString();
                        string opisTowaru = dr["tw_Opis"].ToString();
                        string wartoscN = dr["zlp_wartoscNetto"].ToString();
                        string wartoscB = dr["zlp_wartoscBrutto"].ToString();
                        string kosztNetto = dr["zlp_kosztNetto"].ToString();
                        string vatid = dr["zlp_vatid"].ToString();
                        string zlp_materialDlaZlpId = dr["zlp_materialDlaZlpId"].ToString();
                        string status = dr["zlp_status"].ToString();
                        string termin = dr["zlp_termin"].ToString().Replace("1900-01-01", "");
                        string zlp_materialMag = dr["zlp_materialMag"].ToString();
                        materialy.Rows.Add(lp, id, zlpZlId, tw_id, r, symbol, nazwa, ilosc, cenaNetto, vat, cenaBrutto, rabat, cenaNettoPo, cenaBruttoPo, mechanik, opisNasz, opisUkryty, opisTowaru, wartoscN, wartoscB, kosztNetto, vatid, zlp_materialDlaZlpId, status, termin, zlp_materialMag);
                    }

                    //ZAZNACZ OSTATNI WIERSZ
                    if (dgvTowary.Rows.Count > 0)
                    {
                        dgvTowary.Select();
                        dgvTowary.CurrentCell = null;
                        if (!dgvTowary.Columns["Ilość"].Visible)
                        {
                            dgvTowary.Columns["Ilość"].Visible = true;
                            dgvTowary.Columns["Ilość"].Width = 50;
                        }
                        dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["ilość"];
                        dgvTowary_CellClick(dgvTowary, new DataGridViewCellEventArgs(dgvTowary.CurrentCell.ColumnIndex, dgvTowary.CurrentRow.Index));
                    }
                    conn.Close();
                    wczytuje = false;
                    button8.Select();
                    // Customer discounts are loaded for the customer id that was just read from
                    // the header.
                    wczytajRabaty(textKhId.Text);
                }

                // A new order gets the current month and year and the default symbol. If
                // lbZlecenie still reads "(AUTO)", the full label becomes "Zlecenie nr:
                // (AUTO)/SYM/MM/yyyy" for a symbol SYM.
                if (dodawanie == true)
                {
                    lbMc.Text = DateTime.Now.ToString("MM");
                    lbRok.Text = DateTime.Now.ToString("yyyy");
                    textSymbolZlec.Text = Properties.Settings.Default.ProgramSymbolZlec;

                    lbZlecNrPelny.Text = lbZlecNrPelny.Text.Replace("(AUTO)", lbZlecenie.Text + "/" + textSymbolZlec.Text + "/" + lbMc.Text + "/" + lbRok.Text);
                    cbUzytkownik.SelectedValue = Properties.Settings.Default.programUzytkownikId;
                    btOdbiorca.Select();
                    // With no online customer, the customer and vehicle pickers open only when
                    // their auto options are on and the fields are still empty. With an online
                    // customer, the customer picker always opens, and the vehicle picker opens
                    // when an online vehicle is set. The Optyk and Produkcja variants never open
                    // the vehicle picker.
                    if (kontrahentOnline == "")
                    {
                        if (chAutomatOdbiorca.Checked && textKhId.Text == "")
                        {
                            btOdbiorca_Click(null, null);
                            if (Properties.Settings.Default.programWybrany != "Optyk" && Properties.Settings.Default.programWybrany != "Produkcja")
                            {
                                btPojazd.Select();
                            }
                        }
                        if (chAutomatPojazd.Checked && textPojID.Text == "" && (Properties.Settings.Default.programWybrany != "Optyk" && Properties.Settings.Default.programWybrany != "Produkcja"))
                        {
                            btPojazd_Click(null, null);
                            rZgloszenieKlienta.Select();
                        }
                    }
                    else
                    {
                        btOdbiorca_Click(null, null);
                        if (pojazdOnline != "")
                        {
                            btPojazd_Click(null, null);
                        }
                        rZgloszenieKlienta.Select();
                    }
                    // Discounts and unpaid balances are checked for whichever customer id the
                    // pickers left in textKhId, which may be empty.
                    wczytajRabaty(textKhId.Text);
                    sprawdzNaleznosci(textKhId.Text);
                }


                TabelaFoto(zl_id);
                // The changed flag is set before the summary is computed, so podsumowanie runs
                // with the grid marked as changed.
                zmianyGridTowary = true;
                podsumowanie();

                // The standard edition disables mechanics 2 to 5 and the ordering and delivery
                // tracking controls.
                if (Properties.Settings.Default.programStandard)
                {
                    cbmechanik2.Enabled = false;
                    cbmechanik3.Enabled = false;
                    cbmechanik4.Enabled = false;
                    cbmechanik5.Enabled = false;

                    nrmech2.Enabled = false;
                    nrmech3.Enabled = false;
                    nrmech4.Enabled = false;
                    nrmech5.Enabled = false;

                    chTwPrzyjety.Enabled = false;
                    chTwZamowiony.Enabled = false;
                    textZamowienieUwagi.Enabled = false;
                    dtZamowienia.Enabled = false;
                    dtPrzyjeciaFZ.Enabled = false;
                }


                // Each uprawnieniaOdczt code gates one feature; when the check returns false, the
                // matching control is disabled or hidden.
                if (!uprawnieniaOdczt("91210007"))
                {
                    cbUzytkownik.Enabled = false;
                }
                if (!uprawnieniaOdczt("91210008"))
                {
                    lZyskNetto.Visible = false;
                    lKosztNetto.Visible = false;
                    lKosztNettoTowar.Visible = false;
                    lKosztNettoUslugi.Visible = false;
                }
                if (!uprawnieniaOdczt("91210015"))
                {
                    gbMenadzer.Enabled = false;
                }
                if (!uprawnieniaOdczt("91210050"))
                {
                    btProdukcja.Visible = false;
                }
                if (!uprawnieniaOdczt("91210055"))
                {
                    btPlikiPozycja.Visible = false;
                }
                if (!uprawnieniaOdczt("91210060"))
                {
                    cbZestawyTowarowe.Visible = false;
                }


                // The tooltip on the save button shows whether web publishing is on or off for
                // this session.
                if (chZlecenieWww.Checked)
                {
                    toolTip1.ToolTipTitle = "Publikacja zleceń na www";
                    toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip1.Show("Włączona ON", btZapisz, btZapisz.Width, 0, 5000);
                }
                else
                {
                    toolTip1.ToolTipTitle = "Publikacja zleceń na www";
                    toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip1.Show("Wyłączona OFF", btZapisz, btZapisz.Width, 0, 5000);
                }

            }
            catch (Exception blad)
            {
                MessageBox.Show("Błąd odczytu zlecenia: " + blad.Message);
                // After a load error, saving is disabled for every user except one user name
                // compared as fixed text.
                if (Properties.Settings.Default.programUzytkownikNazwiskoImie != "Nowak Jan")
                {
                    btZapisz.Enabled = false;
                    btZapiszKopia.Enabled = false;
                }                
            }

            //wszystkie okna
            szerokieOkno();

            vip();

            if (!uprawnieniaOdczt("91210001"))
            {
                cbRabatNanies.Enabled = false;
            }
            if (!uprawnieniaOdczt("91210011"))
            {
                // These read-only settings override the editability set on the grid columns during
                // setup.
                dgvTowary.Columns["Rabat"].ReadOnly = true;
            }
            if (!uprawnieniaOdczt("91210012"))
            {
                dgvTowary.Columns["Cena Netto Po"].ReadOnly = true;
                dgvTowary.Columns["Cena Netto"].ReadOnly = true;
                dgvTowary.Columns["Cena Brutto"].ReadOnly = true;
                dgvTowary.Columns["Cena Brutto Po"].ReadOnly = true;
            }
            if (!uprawnieniaOdczt("91210013"))
            {
                dtZlecOtwarcie.Enabled = false;
            }
            if (!uprawnieniaOdczt("91210014"))
            {
                dtZlecZamkniecie.Enabled = false;
            }

            //Wyboru pracownika z nazwy hasła
            try
            {
                if (WybranyOdebral != "")
                {
                    // A name chosen earlier (from the password-based employee choice) is used once
                    // and then cleared, so it does not carry over to the next window.
                    cbOdebral.Text = WybranyOdebral;
                    WybranyOdebral = "";
                }
            }
            catch { }

            //Blokuje zakładkę serwis dla wybranych uprawnień
            if (!uprawnieniaOdczt("91210017") && dodawanie == true)
            {
                // The serwis tab is blocked by switching to page index 7, depending on the
                // permission and on whether the order is new or existing.
                tabControl3.SelectedIndex = 7;
            }
            if (!uprawnieniaOdczt("91210018") && dodawanie == false)
            {
                tabControl3.SelectedIndex = 7;
            }

            #region Powielenie zlecenia
            //powielenie zlecenia.
            if (powiel == true)
            {
                // An order whose materials table has rows is not duplicated: the message is shown
                // and the window closes.
                if (dgvMaterialy.Rows.Count > 0)
                {
                    MessageBox.Show("Nie można powielać zleceń z wypełnioną tabelą materiały");
                    this.Close();
                    return;
                }

                try
                {
                    //odblokuj daną zlecenie - bez func_UnlockDocument 
                    SqlConnection conn = new SqlConnection(polacz);

                    // The lock row is deleted while zl_id still holds the source order's id; after
                    // the reassignment below, this lock could no longer be matched.
                    string qu = "delete from  [zenvodor_wyp_zdok] where zd_dokid=@zd_dokid and zd_program = @zd_program ";
                    SqlCommand da = new SqlCommand(qu, conn);
                    da.Parameters.AddWithValue("@zd_dokid", zl_id);
                    da.Parameters.AddWithValue("@zd_program", Properties.Settings.Default.programWybrany);
                    conn.Open();
                    da.ExecuteNonQuery();
                    conn.Close();
                }
                catch { MessageBox.Show("Błąd odblokowania dokumentu"); }

                szpieg = "";
                lbZlecNrPelny.Text = "Zlecenie nr: (AUTO)";
                lbZlecenie.Text = "(AUTO)";
                lbMc.Text = DateTime.Now.ToString("MM");
                lbRok.Text = DateTime.Now.ToString("yyyy");
                textSymbolZlec.Text = Properties.Settings.Default.ProgramSymbolZlec;
                lbZlecNrPelny.Text = lbZlecNrPelny.Text.Replace("(AUTO)", lbZlecenie.Text + "/" + textSymbolZlec.Text + "/" + lbMc.Text + "/" + lbRok.Text);
                cbUzytkownik.SelectedValue = Properties.Settings.Default.programUzytkownikId;
                // The copy gets a new 15-digit clock-based id, and its dates, follow-ups, mileage
                // and history are reset to now or to empty.
                zl_id = DateTime.Now.ToString("yyMMddHHmmssfff");
                dtZlecOtwarcie.Value = DateTime.Now;
                dtZlecZamkniecie.Value = DateTime.Now.AddDays(Properties.Settings.Default.oknoZlecenieDniPlus);
                dtZlecPanelZlecen.Value = DateTime.Now;
                kolejnaDt1.Value = DateTime.Now;
                kolejnaDt2.Value = DateTime.Now;
                kolejnaText1.Text = "";
                kolejnaText2.Text = "";
                textPrzebieg.Text = "";
                dtTrasa.Value = DateTime.Now;
                // Each checkbox is unchecked in code and its mouse-click handler is then called
                // directly, so whatever the handler does after a user click also runs here.
                if (chTrasa.Checked)
                {
                    chTrasa.Checked = false;
                    chTrasa_MouseClick(null, null);
                }
                chTwZamowiony.Checked = false;
                chTwZamowiony_MouseClick(null, null);
                chTwPrzyjety.Checked = false;
                chTwPrzyjety_MouseClick(null, null);
                textHistoriaZlecenia.Text = "";

                // Every copied line gets the new order id and a new clock-based line id. The 200
                // ms pause keeps consecutive ids from repeating within one millisecond; for
                // example, 5 lines add about one second.
                foreach (DataGridViewRow dgvRow in dgvTowary.Rows)
                {
                    dgvRow.Cells["zl_id"].Value = zl_id;
                    dgvRow.Cells["id"].Value = DateTime.Now.ToString("yyMMddHHmmssfff");
                    dgvRow.Cells["Mechanik"].Value = ".......... ..........";
                    Thread.Sleep(200);
                }
                // The task list keeps its tasks, but their results, dates, descriptions and
                // remarks are cleared.
                foreach (DataGridViewRow dgvRow in dgvListaZadan.Rows)
                {
                    dgvRow.Cells["Wynik"].Value = "";
                    dgvRow.Cells["Data"].Value = "";
                    dgvRow.Cells["Opis"].Value = "";
                    dgvRow.Cells["Uwagi"].Value = "";
                }

                cbStatus.Text = "Otwarte";
                cbStanowiska.Text = " Wybierz";
                cbmechanik1.Text = ".......... ..........";
                cbmechanik2.Text = ".......... ..........";
                cbmechanik3.Text = ".......... ..........";
                cbmechanik4.Text = ".......... ..........";
                cbmechanik5.Text = ".......... ..........";
                nrmech1.Value = 0;
                nrMech1GB.Value = 0;
                nrMech1GP.Value = 0;
                nrmech2.Value = 0;
                nrMech2GB.Value = 0;
                nrMech2GP.Value = 0;
                nrmech3.Value = 0;
                nrMech3GB.Value = 0;
                nrMech3GP.Value = 0;
                nrmech4.Value = 0;
                nrMech4GB.Value = 0;
                nrMech4GP.Value = 0;
                nrmech5.Value = 0;
                nrMech5GB.Value = 0;
                nrMech5GP.Value = 0;

                // From here on the form treats the copy as a new order, and the photo table and
                // replacement search run for the new id.
                dodawanie = true;
                TabelaFoto(zl_id);

                zastepczeZnajdz();

            }
            #endregion

            if (cbStatus.Text == "Wykonane" || !Properties.Settings.Default.oknoZlecenieECPWymuszaj)      //do wykonane nie wczytuje z ECP
            {
                chWczytajEcp.Checked = false;
            }

            // Rows are coloured as done only for the two open statuses, and only when the web
            // panel option is on.
            if ((cbStatus.Text == "Otwarte na serwisie" || cbStatus.Text == "Otwarte PRIORYTET" ) && chZlecenieWwwPanel.Checked)
            {
                kolorowanieWierszyWykonane(dgvTowary, zl_id);
            }
        }
        #endregion
    }
}
