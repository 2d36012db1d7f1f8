/*
 * Prepares the document form when it opens: restores option ticks from settings, defines the
 * position table shared by the products and materials grids, and then fills the document in one of
 * several ways. With dodawanie false it loads a stored header and its positions; when the
 * PowielaniePozycji setting is on, it turns that copy into a new document with a fresh dok_id, new
 * position ids and moved dates. With dodawanie true, which includes that duplicate, it derives the
 * mnemonic and ro_kierunek from dok_typ and can prefill from an order record, another stored
 * document or a reservation with its agreement. Permission checks run last and may disable, hide
 * or lock controls.
 */
using System;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Xml.Linq;
using System.ComponentModel;
using System.Linq;
using MySql.Data.MySqlClient;
using System.Net.Mail;
using System.Media;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Data.SqlClient;

using System.Xml.Serialization;
using System.Xml.XPath;
using Microsoft.Win32;


namespace Program
{
    public partial class fv : System.Windows.Forms.Form
    {
        /// <summary>
        /// The fields dok_typ, dok_rodzaj, dodawanie, zl_id, dok_id and the source flags must be
        /// set before the form loads, since every branch here reads them. The header rows are shown
        /// through dgvNaglowek, and all fields are copied from its first row, so every header query
        /// must return at least one row.
        /// </summary>
        private void fv_Load(object sender, EventArgs e)
        {
            if (Program.Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia") { btPojazd.Text = "Urządzenie"; }
            
            textPojId.Text = pojId;

            cbCykliczna.Text="Nigdy";

            gbNarzut.Location = new System.Drawing.Point(731, 83);
            cbWczytajDane.Text = "Wczytaj z pliku wymiany";

            // zl_idy falls back to the single zl_id when it is "0"; the standalone-variant import
            // from other documents later places it into an IN list as comma-separated ids.
            if (zl_idy == "0") { zl_idy = zl_id; }
            // connwww is only created here with a 5-second connect timeout; this method never
            // opens it.
            connwww = new MySqlConnection("server=db.example;database=service_orders;uid=service_user;password=<password>; connectiontimeout = 5");
            chPublikujWww.Checked = Program.Properties.Settings.Default.OknoSprzedazPublikujNaWww;
            // These ticks come straight from user settings; the matching save code is not in this
            // method.
            chKolejnyParagon.Checked = Program.Properties.Settings.Default.OknoSprzedazFVKolejnyParagon;
            chResztaMala.Checked = Program.Properties.Settings.Default.OknoSprzedazFVResztaMala;
            chPlatnoscWybor.Checked = Program.Properties.Settings.Default.OknoSprzedazFVPlatnoscWybor;
            chDrukuj.Checked = Program.Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie;
            chInstynktIlosc.Checked = Program.Properties.Settings.Default.OknoSprzedazFVInstynktIlosc;
            chInstynktIloscInnaSzt.Checked = Program.Properties.Settings.Default.OknoSprzedazFVInstynktIloscInnaSzt;
            cbRabatNanies.Text = "Udziel rabatu";
            cbPlatnosc.Text = "Gotówka";
            chAutomatOdbiorca.Checked = Program.Properties.Settings.Default.OknoSprzedazFVAutomatOdbiorca;

            filtry();

            textSymbolZlec.Text = Program.Properties.Settings.Default.ProgramSymbolZlec;
            // The column order must match the argument order of dodajTowarRowsAdd, which adds rows
            // by position, and the names are looked up elsewhere, for example "Ilość", "Koszt
            // szt.", "tw_id" and "zl_id".
            towary.Columns.Add("Lp", typeof(int));
            towary.Columns.Add("id", typeof(string));
            towary.Columns.Add("zl_id", typeof(string));
            towary.Columns.Add("tw_id", typeof(int));
            towary.Columns.Add("R", typeof(string));
            towary.Columns.Add("Mat.", typeof(string));
            towary.Columns.Add("Symbol", typeof(string));
            towary.Columns.Add("Nazwa", typeof(string));
            towary.Columns.Add("Ilość", typeof(Double));
            towary.Columns.Add("Cena Netto", typeof(Double));
            towary.Columns.Add("Vat", typeof(Double));
            // "VAT " with a trailing space is a separate column from "Vat": rows put the rate
            // symbol text here and the numeric rate in "Vat".
            towary.Columns.Add("VAT ", typeof(string));
            towary.Columns.Add("Cena Brutto", typeof(Double));
            towary.Columns.Add("Rabat", typeof(Double));
            towary.Columns.Add("Cena Netto Po", typeof(Double));
            towary.Columns.Add("Cena Brutto Po", typeof(Double));
            towary.Columns.Add("Mechanik", typeof(string));
            towary.Columns.Add("Opis nasz", typeof(string));
            towary.Columns.Add("Opis ukryty", typeof(string));
            towary.Columns.Add("Opis towaru", typeof(string));
            towary.Columns.Add("Wartość Netto", typeof(Double));
            towary.Columns.Add("Wartość Brutto", typeof(Double));
            towary.Columns.Add("Koszt szt.", typeof(Double));
            towary.Columns.Add("vatid", typeof(Int32));
            towary.Columns.Add("dokp_materialDlaZlpId", typeof(string));

            // materialy is copied while towary is still empty, so both tables share the column
            // layout but never share rows.
            materialy = towary.Copy();
            dgvTowary.DataSource = towary;
            dgvMaterialy.DataSource = materialy;
            // A font setting that cannot be applied is ignored and both grids keep their default
            // font.
            try { dgvTowary.DefaultCellStyle.Font = Program.Properties.Settings.Default.TabelaSprzedazTwCzcionka; dgvMaterialy.DefaultCellStyle.Font = Program.Properties.Settings.Default.TabelaSprzedazTwCzcionka; }
            catch { }


            // Formatting is keyed by column name: ids, the numeric VAT, the cost, the material
            // flag and dokp_materialDlaZlpId are hidden; descriptions wrap; money columns get two
            // decimals and quantity three, both right-aligned. In the products grid only quantity,
            // the four prices, the discount and the two descriptions stay editable.
            foreach (DataGridViewColumn c in dgvTowary.Columns)
            {
                c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                if (c.Name == "id" || c.Name == "zl_id" || c.Name == "tw_id" || c.Name == "Vat" || c.Name == "vatid" || c.Name == "Koszt szt." || c.Name == "Mat." || c.Name == "dokp_materialDlaZlpId")
                {
                    c.Visible = false;
                };
                if (c.Name == "Opis nasz" || c.Name == "Opis ukryty" || c.Name == "Opis towaruNIE" || c.Name == "Mechanik")
                {
                    c.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                };
                // The tinted columns are the ones the products grid keeps visible even with a
                // saved width under 7.
                if (c.Name == "Ilość" || c.Name == "Rabat" || c.Name == "Cena Brutto Po" || c.Name == "Wartość Brutto")
                {
                    c.DefaultCellStyle.BackColor = Color.GhostWhite;
                };
                if (c.Name == "Lp")
                {
                    c.DefaultCellStyle.Format = "n0";
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                };
                if (c.Name == "Vat" || c.Name == "Rabat" || c.Name == "Cena Netto" || c.Name == "Cena Brutto" || c.Name == "Cena Netto Po" || c.Name == "Cena Brutto Po" || c.Name == "Wartość Netto" || c.Name == "Wartość Brutto" || c.Name == "Koszt szt." || c.Name == "Cena Netto")
                {
                    c.DefaultCellStyle.Format = "n2";
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                } else if (c.Name == "Ilość")
                {
                    c.DefaultCellStyle.Format = "n3";
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                }
                else
                {

                };

                if (c.Name == "Ilość" || c.Name == "Cena Netto" || c.Name == "Cena Brutto" || c.Name == "Rabat" || c.Name == "Cena Netto Po" || c.Name == "Cena Brutto Po" || c.Name == "Opis nasz" || c.Name == "Opis ukryty")
                {
                    c.ReadOnly = false;
                } else
                {
                    c.ReadOnly = true;
                };
            };
            // The materials grid gets the same formatting but is read-only in every column, and
            // dokp_materialDlaZlpId is not in its hidden list, so it stays visible there.
            foreach (DataGridViewColumn c in dgvMaterialy.Columns)
            {
                c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                if (c.Name == "id" || c.Name == "zl_id" || c.Name == "tw_id" || c.Name == "Vat" || c.Name == "vatid" || c.Name == "Koszt szt." || c.Name == "Mat.")
                {
                    c.Visible = false;
                };
                if (c.Name == "Opis nasz" || c.Name == "Opis ukryty" || c.Name == "Opis towaruNIE" || c.Name == "Mechanik")
                {
                    c.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                };
                if (c.Name == "Ilość" || c.Name == "Rabat" || c.Name == "Cena Brutto Po" || c.Name == "Wartość Brutto")
                {
                    c.DefaultCellStyle.BackColor = Color.GhostWhite;
                };
                if (c.Name == "Lp")
                {
                    c.DefaultCellStyle.Format = "n0";
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                };
                if (c.Name == "Vat" || c.Name == "Rabat" || c.Name == "Cena Netto" || c.Name == "Cena Brutto" || c.Name == "Cena Netto Po" || c.Name == "Cena Brutto Po" || c.Name == "Wartość Netto" || c.Name == "Wartość Brutto" || c.Name == "Koszt szt." || c.Name == "Cena Netto")
                {
                    c.DefaultCellStyle.Format = "n2";
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                }
                else if (c.Name == "Ilość")
                {
                    c.DefaultCellStyle.Format = "n3";
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                }
                else
                {

                };
                c.ReadOnly = true;
            };
            // Saved widths are a semicolon-separated list indexed by column position and shared by
            // both grids. Example: "40;0;..." gives Lp a width of 40 and hides id, because a width
            // under 7 hides any column except Nazwa, Symbol, Ilość, Rabat, Cena Brutto Po and
            // Wartość Brutto.
            string[] TabelaTw = Program.Properties.Settings.Default.TabelaFVTw.Split(char.Parse(";"));
            foreach (DataGridViewColumn c in dgvTowary.Columns)
            {
                try
                {
                    c.Width = Convert.ToInt16(TabelaTw[c.Index]);
                    // In the products grid a missing or unparsable entry ends the loop, so later
                    // columns keep their defaults; the materials loop below skips only the failing
                    // column.
                    if (Convert.ToInt16(TabelaTw[c.Index]) < 7 && c.Name != "Nazwa" && c.Name != "Symbol" && c.Name != "Ilość" && c.Name != "Rabat" && c.Name != "Cena Brutto Po" && c.Name != "Wartość Brutto") { c.Visible = false; }
                }
                catch { break; }
            }

            foreach (DataGridViewColumn c in dgvMaterialy.Columns)
            {
                try
                {
                    c.Width = Convert.ToInt16(TabelaTw[c.Index]);
                    if (Convert.ToInt16(TabelaTw[c.Index]) < 7 && c.Name != "Nazwa" && c.Name != "Symbol" && c.Name != "Ilość" && c.Name != "Rabat" && c.Name != "Cena Brutto Po" && c.Name != "Wartość Brutto") { c.Visible = false; }
                }
                catch { }
            }
            dgvMaterialy.ClearSelection();
            dgvMaterialy.Refresh();
            dgvTowary.ClearSelection();
            dgvTowary.Refresh();
            // The net-pricing ticks start from the setting of the document family. Code 14 clears
            // the per-document box and disables both boxes; codes 501, 1501, 502 and 1502 always
            // start from net, and every other code clears both.
            if (dok_typ == "10" || dok_typ == "2010" || dok_typ == "20")
            {
                chLiczOdNettoZawsze.Checked = Program.Properties.Settings.Default.OknoSprzedazLiczOdNetto10;
                chLiczOdNetto.Checked = Program.Properties.Settings.Default.OknoSprzedazLiczOdNetto10;
            }
            else if (dok_typ == "14")
            {
                chLiczOdNettoZawsze.Checked = Program.Properties.Settings.Default.OknoSprzedazLiczOdNetto10;
                chLiczOdNettoZawsze.Enabled = false ;
                chLiczOdNetto.Checked = false;
                chLiczOdNetto.Enabled = false;
            }
            else if (dok_typ == "15")
            {
                chLiczOdNettoZawsze.Checked = Program.Properties.Settings.Default.OknoSprzedazLiczOdNetto15;
                chLiczOdNetto.Checked = Program.Properties.Settings.Default.OknoSprzedazLiczOdNetto15;
            }
            else if (dok_typ == "19")
            {
                chLiczOdNettoZawsze.Checked = Program.Properties.Settings.Default.OknoSprzedazLiczOdNetto19;
                chLiczOdNetto.Checked = Program.Properties.Settings.Default.OknoSprzedazLiczOdNetto19;
            }
            else if (dok_typ == "1010" || dok_typ == "2510" || dok_typ == "1020")
            {
                chLiczOdNettoZawsze.Checked = Program.Properties.Settings.Default.OknoSprzedazLiczOdNetto1010;
                chLiczOdNetto.Checked = Program.Properties.Settings.Default.OknoSprzedazLiczOdNetto1010;
            }
            else if (dok_typ == "501" || dok_typ == "1501" || dok_typ == "502" || dok_typ == "1502")
            {
                chLiczOdNetto.Checked = true;
                chLiczOdNettoZawsze.Checked = true;
            }
            else
            {
                chLiczOdNetto.Checked = false;
                chLiczOdNettoZawsze.Checked = false;
            }
            // Discounts are loaded here only for the listed sales codes, using whatever customer
            // textKhId holds at this point; editing and the prefill branches call wczytajRabaty
            // again after loading the stored customer.
            if (dok_typ == "10" || dok_typ == "2010"|| dok_typ == "15" || dok_typ == "19" || dok_typ == "20")
            {
                wczytajRabaty(textKhId.Text);          
            }
            statusyLista();
            // Editing: the stored header is loaded first, then the positions, and both are pushed
            // through the same row helper used for new documents.
            if (dodawanie == false)                                     //<edytowanie
            {
                // Unless positions are being duplicated, FIFO is suspended and wczytuje raised
                // while the stored rows are added; liczFifo is turned back on after the positions
                // are loaded.
                if (Program.Properties.Settings.Default.PowielaniePozycji == false) { liczFifo = false; wczytuje = true; }
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                // The header query text is held in hidden controls and chosen by the
                // programWspolpraca setting, with the first variant as fallback. Only the
                // standalone-mode variant filters by dok_id; the others filter by zl_id.
                string wyb = rNaglowekWczytajGT.Text + " where zl_id=@zl_id";
                if (Program.Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT"){ wyb = rNaglowekWczytajGT.Text + " where zl_id=@zl_id"; }
                 else if (Program.Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO") { wyb = rNaglowekWczytajNEXO.Text + " where zl_id=@zl_id"; }
                 else if (Program.Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")  { wyb = rNaglowekFvWczytajValraNex.Text + " where dok_id=@dok_id"; }
                else if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG") { wyb = rNaglowekWczytajGT.Text + " where zl_id=@zl_id"; }

                // Both @zl_id and @dok_id are always added, so whichever one the chosen query text
                // uses is bound.
                SqlDataAdapter daA = new SqlDataAdapter(wyb, conn); DataTable ds = new DataTable();
                daA.SelectCommand.Parameters.AddWithValue("@zl_id", zl_id);
                daA.SelectCommand.Parameters.AddWithValue("@dok_id", dok_id);
                daA.Fill(ds);
                dgvNaglowek.DataSource = ds;

                // The stored document type, not the dok_typ passed in, decides which "always from
                // net" setting the box shows; dok_odNetto below then decides the per-document box.
                if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "10" || dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "2010" || dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "20") { chLiczOdNettoZawsze.Checked = Program.Properties.Settings.Default.OknoSprzedazLiczOdNetto10;}
                else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "14")
                {
                    chLiczOdNettoZawsze.Checked = Program.Properties.Settings.Default.OknoSprzedazLiczOdNetto10;
                    chLiczOdNettoZawsze.Enabled = false;
                    chLiczOdNetto.Checked = false;
                    chLiczOdNetto.Enabled = false;
                }
                else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "15" || dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "2015") { chLiczOdNettoZawsze.Checked = Program.Properties.Settings.Default.OknoSprzedazLiczOdNetto15; }
                else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "19") { chLiczOdNettoZawsze.Checked = Program.Properties.Settings.Default.OknoSprzedazLiczOdNetto19; }
                else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "1010" || dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "2510" || dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "1020") { chLiczOdNettoZawsze.Checked = Program.Properties.Settings.Default.OknoSprzedazLiczOdNetto1010; }
                else { chLiczOdNettoZawsze.Checked = false; }
                // dok_rodzaj "-1" is treated as a correction throughout: mnemonics gain the suffix
                // "kr" and the label gets the prefix "Korekta ".
                dok_rodzaj = dgvNaglowek.Rows[0].Cells["dok_rodzaj"].FormattedValue.ToString();
                // Bit columns arrive as True or False, so they are compared as text.
                if (dgvNaglowek.Rows[0].Cells["dok_odNetto"].Value.ToString() == "True")
                {
                    chLiczOdNetto.Checked = true;
                }
                else
                {
                    chLiczOdNetto.Checked = false;
                }

                if (dgvNaglowek.Rows[0].Cells["dok_MPP"].Value.ToString() == "True")
                {
                    chMpp.Checked = true;
                }
                else
                {
                    chMpp.Checked = false;
                }

                // Each stored type sets the window title, the label, dok_typ and typMnemonik. The
                // checks for 10 and 14 are separate ifs, while the chain starting with 20 and the
                // 1020 chain below are tested independently of them.
                if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "10") { this.Text = "Faktura VAT"; lbDokument.Text = "Faktura VAT"; dok_typ = "10"; typMnemonik = "FV";
                    gbMenadzer.Visible = true;
                    if (dok_rodzaj == "-1")
                    {
                        typMnemonik += "kr";
                        lbDokument.Text = "Korekta " + lbDokument.Text;
                    }
                }
                if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "14") { this.Text = "Faktura VAT Marża"; lbDokument.Text = "Faktura VAT Marża"; dok_typ = "14"; typMnemonik = "FVM";
                    gbMenadzer.Visible = true;
                    if (dok_rodzaj == "-1")
                    {
                        typMnemonik += "kr";
                        lbDokument.Text = "Korekta " + lbDokument.Text;
                    }
                    // Type 14 disables panel10 and panel3 and makes every product column
                    // read-only, so its positions cannot be changed in this form.
                    panel10.Enabled = false;
                    panel3.Enabled = false;
                    foreach (DataGridViewColumn c in dgvTowary.Columns)
                    {                        
                        c.ReadOnly = true;                        
                    }
                }
                if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "20") { this.Text = "Wydanie zewnętrzne z VAT"; lbDokument.Text = "Wydanie zewnętrzne z VAT"; dok_typ = "20"; typMnemonik = "WZv"; } 
                else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "15") { this.Text = "Paragon"; lbDokument.Text = "Paragon"; dok_typ = "15"; typMnemonik = "PA";
                    gbMenadzer.Visible = true;
                    if (dok_rodzaj == "-1")
                    {
                        typMnemonik += "kr";
                        lbDokument.Text = "Korekta " + lbDokument.Text;
                    }
                }
                else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "19") { this.Text = "Inny"; lbDokument.Text = "Inny"; dok_typ = "19"; typMnemonik = "SI" ;
                    gbMenadzer.Visible = true;
                    if (dok_rodzaj == "-1")
                    {
                        typMnemonik += "kr";
                        lbDokument.Text = "Korekta " + lbDokument.Text;
                    }
                }
                else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "2015") { this.Text = "Faktura VAT do paragonu"; lbDokument.Text = "Faktura VAT (p)"; dok_typ = "2015"; typMnemonik = "FVp";
                    if (dok_rodzaj == "-1")
                    {
                        typMnemonik += "kr";
                        lbDokument.Text = "Korekta " + lbDokument.Text;
                    }
                }
                else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "1501") { this.Text = "PW - Przychód wewnętrzny"; lbDokument.Text = "PW"; lbWystawieniaOtrzymania.Text = "Data otrzymania"; lbZakonczeniaWystawienia.Text = "Data wystawienia"; dok_typ ="1501"; typMnemonik = "PW"; }
                else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "501") { this.Text = "RW - Rozchód wewnętrzny"; lbDokument.Text = "RW"; dok_typ = "501"; typMnemonik = "RW"; }
                else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "502")
                {
                    // For 502 the source branch is the document's dok_nrroz and the target is
                    // shown from dok_dodoknrpelny; for 1502 the two are swapped.
                    this.Text = "MMw Wydanie międzymagazynowe"; lbDokument.Text = "MMw"; dok_typ = "502"; typMnemonik = "MMw"; laMmZoddzialu.Visible = true; cbMmDoOdzialu.Visible = true;
                    laMmZoddzialu.Text="Przesunięcie z oddziału: " + dgvNaglowek.Rows[0].Cells["dok_nrroz"].FormattedValue.ToString() + " do: ";
                    try
                    {
                        cbMmDoOdzialu.Text = dgvNaglowek.Rows[0].Cells["dok_dodoknrpelny"].FormattedValue.ToString();
                    }
                    catch { }
                }
                else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "1502")
                {
                    this.Text = "MMp Przyjęcie międzymagazynowe"; lbDokument.Text = "MMp"; dok_typ = "1502"; typMnemonik = "MMp";
                    // A stored 1502 cannot be saved: the save button is disabled and relabelled
                    // for preview, and at the end of the method this also disables gbMenadzer.
                    btZapisz.Enabled = false;
                    btZapisz.Text="Podgląd";
                    laMmZoddzialu.Visible = true; cbMmDoOdzialu.Visible = true;
                    cbMmDoOdzialu.Enabled = false;
                    laMmZoddzialu.Text = "Przesunięcie z oddziału: " + dgvNaglowek.Rows[0].Cells["dok_dodoknrpelny"].FormattedValue.ToString() + " do: ";
                    try
                    {
                        cbMmDoOdzialu.Text = dgvNaglowek.Rows[0].Cells["dok_nrroz"].FormattedValue.ToString();
                    }
                    catch { }
                }
                else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "1010")
                {
                    this.Text = "Faktura zakupu";

                    lbDokument.Text = "Faktura zakupu"; dok_typ = "1010"; typMnemonik = "FZ";
                    lbWystawieniaOtrzymania.Text = "Data otrzymania"; lbZakonczeniaWystawienia.Text = "Data wystawienia";
                    lbNrOryginalu.Visible = true; textNrOryginalu.Visible = true;
                    gbNarzut.Visible = true;
                    chFZk.Visible = true;
                    // Only 1010 and 1020 set ro_kierunek while editing; for other stored types it
                    // keeps its earlier value.
                    ro_kierunek = "-1";
                    if (dok_rodzaj == "-1")
                    {
                        typMnemonik += "kr";
                        lbDokument.Text = "Korekta " + lbDokument.Text;
                    }
                } 
                if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "1020")
                {
                    this.Text = "Przyjęcie zewnętrzne z VAT";
                    lbDokument.Text = "Przyjęcie zewnętrzne z VAT"; dok_typ = "1020"; typMnemonik = "PZv";
                    lbWystawieniaOtrzymania.Text = "Data otrzymania"; lbZakonczeniaWystawienia.Text = "Data wystawienia";
                    lbNrOryginalu.Visible = true; textNrOryginalu.Visible = true;
                    gbNarzut.Visible = true;
                    ro_kierunek = "-1";
                }
                else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "2010")
                {
                    this.Text = "Zamówienie od klienta";
                    lbDokument.Text = "Zamówienie od klienta"; dok_typ = "2010"; typMnemonik = "ZK";
                    cbCykliczna.Visible = true;
                    laCykliczna.Visible = true;
                }
                else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "2510")
                {
                    this.Text = "Zamówienie do dostawcy";
                    lbDokument.Text = "Zamówienie do dostawcy"; dok_typ = "2510"; typMnemonik = "ZD";
                }
                // statusyLista runs again now that dok_typ reflects the stored document, and
                // before the stored status is selected.
                statusyLista();
                try
                {
                    // Stored statuses -10 and -20 set the source prefix zDokumentuTyp to "WZv " or
                    // "PZv "; status -10 also makes fifo skip its calculation. Errors while
                    // selecting the status are ignored.
                    if (dgvNaglowek.Rows[0].Cells["dok_status"].FormattedValue.ToString() == "-10")
                    {
                        zDokumentuTyp = "WZv "; 
                    }
                    else if (dgvNaglowek.Rows[0].Cells["dok_status"].FormattedValue.ToString() == "-20")
                    {
                        zDokumentuTyp = "PZv "; 
                    }
                    cbStatus.SelectedValue = dgvNaglowek.Rows[0].Cells["dok_status"].FormattedValue.ToString();
                }
                catch { }
                try
                {
                    // A category id missing from the list leaves SelectedValue null, so category 1
                    // is selected instead; any error does the same.
                    cbKategoria.SelectedValue = dgvNaglowek.Rows[0].Cells["dok_katid"].FormattedValue.ToString();
                    if (cbKategoria.SelectedValue == null)
                    {
                        cbKategoria.SelectedValue = 1;
                    }
                }
                catch {
                    cbKategoria.SelectedValue = 1;
                }
                // dok_podtyp "1" shows and ticks chFZk whatever the document type.
                if (dgvNaglowek.Rows[0].Cells["dok_podtyp"].FormattedValue.ToString() == "1") { chFZk.Visible = true; chFZk.Checked = true; }

                // Dates are parsed from the grid's formatted text, so they follow the current
                // culture.
                dtFvWystawienia.Value = Convert.ToDateTime(dgvNaglowek.Rows[0].Cells["dok_dataWystawienia"].FormattedValue.ToString());
                dtFvZakonczenia.Value = Convert.ToDateTime(dgvNaglowek.Rows[0].Cells["dok_dataOtrzymania"].FormattedValue.ToString());
                // The "(AUTO)" placeholder is removed and the stored full number appended, so "Nr:
                // (AUTO)" becomes "Nr: " followed by dok_nrpelny.
                lbZlecNrPelny.Text = (lbZlecNrPelny.Text).Replace("(AUTO)", "") + dgvNaglowek.Rows[0].Cells["dok_nrpelny"].FormattedValue.ToString();
                lbZlecenie.Text = dgvNaglowek.Rows[0].Cells["dok_nr"].FormattedValue.ToString();
                textSymbolZlec.Text = dgvNaglowek.Rows[0].Cells["dok_nrroz"].FormattedValue.ToString();
                lbMc.Text = dgvNaglowek.Rows[0].Cells["dok_mc"].FormattedValue.ToString();
                lbRok.Text = dgvNaglowek.Rows[0].Cells["dok_rok"].FormattedValue.ToString();
                textUwagi.Text = dgvNaglowek.Rows[0].Cells["dok_uwagi"].FormattedValue.ToString();
                textUwagiUkryte.Text = dgvNaglowek.Rows[0].Cells["dok_uwagiukryte"].FormattedValue.ToString();
                textZlPw1.Text = dgvNaglowek.Rows[0].Cells["dok_wlasne1"].FormattedValue.ToString();
                textZlPw2.Text = dgvNaglowek.Rows[0].Cells["dok_wlasne2"].FormattedValue.ToString();
                textZlPw3.Text = dgvNaglowek.Rows[0].Cells["dok_wlasne3"].FormattedValue.ToString();
                textZlPw4.Text = dgvNaglowek.Rows[0].Cells["dok_wlasne4"].FormattedValue.ToString();
                textZlPw5.Text = dgvNaglowek.Rows[0].Cells["dok_wlasne5"].FormattedValue.ToString();
                textZlPw6.Text = dgvNaglowek.Rows[0].Cells["dok_wlasne6"].FormattedValue.ToString();


                cbUzytkownik.Text = dgvNaglowek.Rows[0].Cells["dok_handlowiec"].FormattedValue.ToString();
                cbMechanik.Text = dgvNaglowek.Rows[0].Cells["dok_mechanik"].FormattedValue.ToString();
                textZlTelefon.Text = dgvNaglowek.Rows[0].Cells["dok_telefon"].FormattedValue.ToString();
                textUwagiZlecenie.Text = dgvNaglowek.Rows[0].Cells["dok_uwagiZlecenie"].FormattedValue.ToString();
                textPojId.Text = dgvNaglowek.Rows[0].Cells["dok_pojid"].FormattedValue.ToString();
                textNrOryginalu.Text = dgvNaglowek.Rows[0].Cells["dok_nrOryginalu"].FormattedValue.ToString();
                // An empty dok_stolik is kept as "0" in stolik.
                if (dgvNaglowek.Rows[0].Cells["dok_stolik"].FormattedValue.ToString() == "") { stolik = "0"; } else { stolik = dgvNaglowek.Rows[0].Cells["dok_stolik"].FormattedValue.ToString(); }
                textKhId.Text = dgvNaglowek.Rows[0].Cells["dok_khid"].FormattedValue.ToString();
                cbOdebral.Text = dgvNaglowek.Rows[0].Cells["dok_odebral"].FormattedValue.ToString();
                lbSymbol.Text = dgvNaglowek.Rows[0].Cells["kh_symbol"].FormattedValue.ToString();
                lbNazwa.Text = dgvNaglowek.Rows[0].Cells["adr_nazwa"].FormattedValue.ToString();
                lbMiasto.Text = dgvNaglowek.Rows[0].Cells["miejscowosc"].FormattedValue.ToString();
                lbUlica.Text = dgvNaglowek.Rows[0].Cells["ulica"].FormattedValue.ToString();
                lbNip.Text = dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString();
                textEmail.Text = dgvNaglowek.Rows[0].Cells["dok_email"].FormattedValue.ToString();
                textTelefon.Text = dgvNaglowek.Rows[0].Cells["adr_Telefon"].FormattedValue.ToString();
                
                cbPlatnosc.Text = dgvNaglowek.Rows[0].Cells["dok_zaplaconoForma"].FormattedValue.ToString();
                // Paid amounts are parsed from the formatted cell text; an empty cell here would
                // make Convert.ToDecimal throw, and this branch has no handler.
                nrPlatnoscZaplacono.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["dok_zaplaconoGotowka"].FormattedValue.ToString());
                nrPlatnoscZaplaconoKarta.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["dok_zaplaconoKarta"].FormattedValue.ToString());
                nrPlatnoscZaplaconoKartaPo.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["dok_zaplaconoKartaPo"].FormattedValue.ToString());
                nrPlatnoscZaplaconoGotowkaPo.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["dok_zaplaconoGotowkaPo"].FormattedValue.ToString());
                nrPlatnoscZaplaconoPrzelew.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["dok_zaplaconoPrzelew"].FormattedValue.ToString());
                nrPlatnoscZaplaconoZadatek.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["zadatek"].FormattedValue.ToString());
                
                dtPlatnoscTermin.Value = Convert.ToDateTime(dgvNaglowek.Rows[0].Cells["dok_zaplaconoPrzelewTermin"].FormattedValue.ToString());
                // terminWczytany keeps the loaded due date apart from the picker, which the
                // duplicate path below may move.
                terminWczytany = Convert.ToDateTime(dgvNaglowek.Rows[0].Cells["dok_zaplaconoPrzelewTermin"].FormattedValue.ToString());
                cbCykliczna.Text = dgvNaglowek.Rows[0].Cells["dok_cykliczna"].FormattedValue.ToString();

                // A missing recipient id is written as the text "null" into textKhId2.
                if (dgvNaglowek.Rows[0].Cells["dok_OdbiorcaKhId"].FormattedValue.ToString() != "") { textKhId2.Text = dgvNaglowek.Rows[0].Cells["dok_OdbiorcaKhId"].FormattedValue.ToString(); } else { textKhId2.Text = "null"; }
                textOdbiorca2.Text = dgvNaglowek.Rows[0].Cells["dok_OdbiorcaNazwa"].FormattedValue.ToString();

                // Position queries contain a <where> token that is replaced per variant; the
                // standalone-mode variant filters dokp_dokid by dok_id, the others zlp_zlid by
                // zl_id.
                string wyb2 = rPozycjeWczytajGT.Text.Replace("<where>", " where zlp_zlid=@zl_id ");
                if (Program.Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT"){ wyb2 = rPozycjeWczytajGT.Text.Replace("<where>", " where zlp_zlid=@zl_id "); }
                 else if (Program.Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO") { wyb2 = rPozycjeWczytajNEXO.Text.Replace("<where>", " where zlp_zlid=@zl_id "); }
                 else if (Program.Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")  { wyb2 = rPozycjeFvWczytajValraNex.Text.Replace("<where>", " where dokp_dokid=@dok_id "); }
                else if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG") { wyb2 = rPozycjeWczytajGT.Text.Replace("<where>", " where zlp_zlid=@zl_id "); }

                SqlDataAdapter da = new SqlDataAdapter(wyb2, conn); DataTable dt = new DataTable();
                da.SelectCommand.Parameters.AddWithValue("@zl_id", zl_id);
                da.SelectCommand.Parameters.AddWithValue("@dok_id", dok_id);
                da.Fill(dt);

                // Each stored position goes through dodajTowarRowsAdd, which routes it to the
                // products or materials table by dokp_material.
                foreach (DataRow p in dt.Rows)
                {

                    string lp = (dgvTowary.Rows.Count + 1).ToString();
                    string id = p["dokp_id"].ToString();
                    // This local zl_id hides the field inside the loop and carries the position's
                    // own document id.
                    string zl_id = p["dokp_dokid"].ToString();
                    string tw_id = p["tw_Id"].ToString();
                    string rodzaj = p["dokp_rodzaj"].ToString();
                    string material = p["dokp_material"].ToString();
                    string symbol = p["tw_Symbol"].ToString();
                    string nazwa = p["tw_Nazwa"].ToString();
                    string ilosc = p["dokp_ilosc"].ToString();
                    string cnetto = p["dokp_cenaNetto"].ToString();
                    string vat = p["dokp_vat"].ToString();
                    string vatsymbol = p["vat_symbol"].ToString();                    
                    string cbrutto = p["dokp_cenaBrutto"].ToString();
                    string rabat = p["dokp_rabat"].ToString();
                    string cnettopo = p["dokp_cenaNettoPo"].ToString();
                    string cbruttopo = p["dokp_cenaBruttoPo"].ToString();
                    string mechanik = p["dokp_mechanik"].ToString();
                    string opisnasz = p["dokp_opisNasz"].ToString();
                    string opisukryty = p["dokp_opisUkryty"].ToString();
                    string opisoffer = p["tw_Opis"].ToString();
                    string wartnetto = p["dokp_wartoscNetto"].ToString();
                    string wartbrutto = p["dokp_wartoscBrutto"].ToString();
                    string koszt = p["dokp_kosztNetto"].ToString();
                    string vatid = p["dokp_vatid"].ToString();
                    string dokp_materialDlaZlpId = p["dokp_materialDlaZlpId"].ToString();
                    dodajTowarRowsAdd(lp, id, zl_id, tw_id, rodzaj, material, symbol, nazwa, ilosc, cnetto, vat, vatsymbol, cbrutto, rabat, cnettopo, cbruttopo, mechanik, opisnasz, opisukryty, opisoffer, wartnetto, wartbrutto, koszt, vatid, dokp_materialDlaZlpId);

                }

                if (dgvTowary.Rows.Count > 0)
                {
                    dgvTowary.Select();
                    dgvTowary.CurrentCell = null;
                    // Cells["ilość"] finds the "Ilość" column because lookup by column name
                    // ignores case.
                    dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["ilość"];
                    dgvTowary_CellClick(dgvTowary, new DataGridViewCellEventArgs(dgvTowary.CurrentCell.ColumnIndex, dgvTowary.CurrentRow.Index));
                }
                conn.Close();
                
                button8.Select();
                

                podsumowanie();
                // The amount still due is the gross total minus the transfer, card, card-later,
                // cash and cash-later payments; the deposit is not subtracted. Example: total 500,
                // transfer 200 and cash 100 give 200. Any parse error leaves the field unchanged.
                try { nrPlatnoscPozostaje.Value = Convert.ToDecimal(lRazemBrutto.Text) - (Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["dok_zaplaconoPrzelew"].FormattedValue.ToString()) + Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["dok_zaplaconoKarta"].FormattedValue.ToString()) + Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["dok_zaplaconoKartaPo"].FormattedValue.ToString()) + Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["dok_zaplaconoGotowka"].FormattedValue.ToString()) + Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["dok_zaplaconoGotowkaPo"].FormattedValue.ToString())); } catch { }
                
                
                // FIFO is turned back on once the stored positions are in both grids.
                liczFifo = true;
                // With PowielaniePozycji set, the loaded document becomes the template of a new
                // one: the old dispositions are deleted, dok_id and all position ids are
                // regenerated, costs are refreshed, and the setting is cleared so the next edit
                // loads normally.
                if (Program.Properties.Settings.Default.PowielaniePozycji == true)
                {
                    try
                    {
                        dgvFifo.DataSource = null; dgvFifo.Refresh();
                        // Only in standalone mode, dy_ rows tied to the current dok_id are
                        // deleted; a failure here is ignored and the copy continues.
                        if (Program.Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex") { conn = new SqlConnection(polacz); conn.Open(); SqlCommand cmd = new SqlCommand(" delete from  [zenvodor_wyp_dyspozycje] where dy_dokid=@dok_id", conn); cmd.Parameters.AddWithValue("@dok_id", dok_id); cmd.ExecuteNonQuery(); conn.Close(); }


                    }
                    catch { }
                    // The new dok_id is the current time as 15 digits: two-digit year, month, day,
                    // hour, minute, second and milliseconds.
                    dok_id = DateTime.Now.ToString("yyMMddHHmmssfff");
                    // dodawanie becomes true here, so the adding block further down also runs for
                    // the copy and assigns mnemonic, direction and the provisional number.
                    dodawanie = true;

                    // A recurring document moves its issue and completion dates forward by the
                    // period (1, 3, 6 or 12 months), and its payment due date as well when the
                    // payment form text contains "Przelew".
                    if (cbCykliczna.Text == "co miesiąc")
                    {
                        dtFvWystawienia.Value = dtFvWystawienia.Value.AddMonths(1);
                        dtFvZakonczenia.Value = dtFvZakonczenia.Value.AddMonths(1);
                        if (cbPlatnosc.Text.Contains("Przelew")) {dtPlatnoscTermin.Value= dtPlatnoscTermin.Value.AddMonths(1);}
                    }
                    else if (cbCykliczna.Text == "co kwartał")
                    {
                        dtFvWystawienia.Value = dtFvWystawienia.Value.AddMonths(3);
                        dtFvZakonczenia.Value = dtFvZakonczenia.Value.AddMonths(3);
                        if (cbPlatnosc.Text.Contains("Przelew")) { dtPlatnoscTermin.Value = dtPlatnoscTermin.Value.AddMonths(3); }
                    }
                    else if (cbCykliczna.Text == "co pół roku")
                    {
                        dtFvWystawienia.Value = dtFvWystawienia.Value.AddMonths(6);
                        dtFvZakonczenia.Value = dtFvZakonczenia.Value.AddMonths(6);
                        if (cbPlatnosc.Text.Contains("Przelew")) { dtPlatnoscTermin.Value = dtPlatnoscTermin.Value.AddMonths(6); }
                    }
                    else if (cbCykliczna.Text == "co rok")
                    {
                        dtFvWystawienia.Value = dtFvWystawienia.Value.AddMonths(12);
                        dtFvZakonczenia.Value = dtFvZakonczenia.Value.AddMonths(12);
                        if (cbPlatnosc.Text.Contains("Przelew")) { dtPlatnoscTermin.Value = dtPlatnoscTermin.Value.AddMonths(12); }
                    }
                    else 
                    {
                        // A non-recurring copy is dated now and keeps the loaded payment due date.
                        dtFvWystawienia.Value = DateTime.Now;
                        dtFvZakonczenia.Value = DateTime.Now;
                    }

                    

                   
                    // The number returns to the (AUTO) placeholder that the adding block later
                    // expands.
                    lbZlecenie.Text = "(AUTO)";
                    lbZlecNrPelny.Text = "Nr: (AUTO)";
                    // The deposit is zeroed for the copy; the other paid amounts keep their loaded
                    // values.
                    nrPlatnoscZaplaconoZadatek.Value = 0;
                    foreach (DataGridViewRow r in dgvTowary.Rows)
                    {
                        // Each position's unit cost is refreshed from tw_cenaNettoEwidencyjna,
                        // with "." turned into "," for a comma-decimal culture; a product with no
                        // row gets cost 0. conn is closed at this point, and Fill opens and closes
                        // a closed connection by itself.
                        SqlDataAdapter dab = new SqlDataAdapter("select tw_cenaNettoEwidencyjna from zenvodor_wyp__towary where tw_id=@tw_id", conn); DataTable dtb = new DataTable();
                        dab.SelectCommand.Parameters.AddWithValue("@tw_id", r.Cells["tw_id"].Value.ToString());
                        dab.Fill(dtb);
                        try { r.Cells["Koszt szt."].Value = dtb.Rows[0][0].ToString().Replace(".", ","); } catch { r.Cells["Koszt szt."].Value = "0"; }

                        // Position ids are a fresh time stamp plus the row index. Materials add
                        // the product count plus one on top, e.g. with 3 products the materials
                        // start at stamp + 4, so within one stamp the two grids never collide.
                        Int64 i = Convert.ToInt64(DateTime.Now.ToString("yyMMddHHmmssfff")) + r.Index; r.Cells["id"].Value = i.ToString();
                        r.Cells["zl_id"].Value = dok_id;
                        DataGridViewRowsAddedEventArgs ddg = new DataGridViewRowsAddedEventArgs(r.Index, dgvTowary.Rows.Count);
                        // dgvTowary_RowsAdded is called directly for each existing row, passing
                        // that row's index, as if the row had just been added.
                        dgvTowary_RowsAdded(dgvTowary, ddg);
                    }
                    foreach (DataGridViewRow r in dgvMaterialy.Rows)
                    {
                        SqlDataAdapter dab = new SqlDataAdapter("select tw_cenaNettoEwidencyjna from zenvodor_wyp__towary where tw_id=@tw_id", conn); DataTable dtb = new DataTable();
                        dab.SelectCommand.Parameters.AddWithValue("@tw_id", r.Cells["tw_id"].Value.ToString());
                        dab.Fill(dtb);
                        try { r.Cells["Koszt szt."].Value = dtb.Rows[0][0].ToString().Replace(".", ","); } catch { r.Cells["Koszt szt."].Value = "0"; }
                        

                        Int64 i = Convert.ToInt64(DateTime.Now.ToString("yyMMddHHmmssfff")) + r.Index + dgvTowary.Rows.Count + 1; r.Cells["id"].Value = i.ToString();
                        r.Cells["zl_id"].Value = dok_id;
                        DataGridViewRowsAddedEventArgs ddg = new DataGridViewRowsAddedEventArgs(r.Index, dgvMaterialy.Rows.Count);
                        dgvMaterialy_RowsAdded(dgvMaterialy, ddg);
                    }
                    sprawdzNaleznosci(textKhId.Text);
                    // The duplicate setting is cleared and saved, so it affects one opening only.
                    Program.Properties.Settings.Default.PowielaniePozycji = false;
                    Program.Properties.Settings.Default.Save();
                }
                // Discounts are loaded again for every edited document, now with the stored
                // customer in textKhId.
                wczytajRabaty(textKhId.Text);
            }

            // Adding, which also covers the duplicate copy made above: dok_typ decides the
            // mnemonic and ro_kierunek, 1 for the listed sales-side codes and -1 for 501, 502,
            // 1010, 1020 and 2510, and corrections gain "kr" where handled.
            if (dodawanie == true)                                      //<dodawanie
            {
                if (dok_typ == "10") { typMnemonik = "FV"; ro_kierunek = "1";
                    gbMenadzer.Visible = true;
                    if (dok_rodzaj == "-1")
                    {
                        typMnemonik += "kr";
                        lbDokument.Text = "Korekta " + lbDokument.Text;
                    }
                }
                // Type 14 gets the same lock as in editing: panels disabled and every product
                // column read-only.
                if (dok_typ == "14") { typMnemonik = "FVM"; ro_kierunek = "1";
                    gbMenadzer.Visible = true;
                    if (dok_rodzaj == "-1")
                    {
                        typMnemonik += "kr";
                        lbDokument.Text = "Korekta " + lbDokument.Text;
                    }
                    panel10.Enabled = false;
                    panel3.Enabled = false;
                    foreach (DataGridViewColumn c in dgvTowary.Columns)
                    {
                        c.ReadOnly = true;
                    }
                }
                if (dok_typ == "20") { typMnemonik = "WZv"; ro_kierunek = "1"; }
                else if (dok_typ == "15") { typMnemonik = "PA"; ro_kierunek = "1";
                    gbMenadzer.Visible = true;
                    if (dok_rodzaj == "-1")
                    {
                        typMnemonik += "kr";
                        lbDokument.Text = "Korekta " + lbDokument.Text;
                    }
                }
                else if (dok_typ == "19") { typMnemonik = "SI"; ro_kierunek = "1";
                    gbMenadzer.Visible = true;
                    if (dok_rodzaj == "-1")
                    {
                        typMnemonik += "kr";
                        lbDokument.Text = "Korekta " + lbDokument.Text;
                    }
                }
                else if (dok_typ == "2015") { typMnemonik = "FVp"; ro_kierunek = "1";
                    if (dok_rodzaj == "-1")
                    {
                        // A correction to a 2015 document is created as type 10 with the mnemonic
                        // FVkr.
                        dok_typ = "10";
                        typMnemonik = "FVkr";
                        lbDokument.Text = "Korekta " + lbDokument.Text;
                    }
                }
                else if (dok_typ == "1501") { typMnemonik = "PW"; ro_kierunek = "1"; }
                else if (dok_typ == "501") { typMnemonik = "RW"; ro_kierunek = "-1"; }
                else if (dok_typ == "1502") { typMnemonik = "MMp"; ro_kierunek = "1"; }
                else if (dok_typ == "502") { typMnemonik = "MMw"; ro_kierunek = "-1"; }
                else if (dok_typ == "1010") { typMnemonik = "FZ"; ro_kierunek = "-1";
                    if (dok_rodzaj == "-1")
                    {
                        typMnemonik += "kr";
                        lbDokument.Text = "Korekta " + lbDokument.Text;
                    }
                }
                else if (dok_typ == "1020") { typMnemonik = "PZv"; ro_kierunek = "-1"; }
                else if (dok_typ == "2010") { typMnemonik = "ZK"; ro_kierunek = "1";
                    cbCykliczna.Visible = true;
                    laCykliczna.Visible = true;
                }
                else if (dok_typ == "2510") { typMnemonik = "ZD"; ro_kierunek = "-1"; }
                // Month and year come from the issue date picker and feed the provisional number.
                lbMc.Text = dtFvWystawienia.Value.ToString("MM");
                lbRok.Text = dtFvWystawienia.Value.ToString("yyyy");
                textSymbolZlec.Text = Program.Properties.Settings.Default.ProgramSymbolZlec;
                
                // Only a label still containing "(AUTO)" changes. Example: "Nr: (AUTO)" with
                // lbZlecenie "(AUTO)", symbol "A" and month 03 becomes "Nr: (AUTO)/A/03/" followed
                // by the four-digit year.
                lbZlecNrPelny.Text = lbZlecNrPelny.Text.Replace("(AUTO)",  lbZlecenie.Text +"/"+textSymbolZlec.Text+ "/" + lbMc.Text + "/" + lbRok.Text);


                cbUzytkownik.SelectedValue = Program.Properties.Settings.Default.programUzytkownikId;

                btOdbiorca.Select();
                if (typMnemonik == "PA") { textSzukaj.Select(); }
                // The recipient picker opens by itself only for a document with no customer and no
                // prefill source, and only when chAutomatOdbiorca is ticked.
                if (chAutomatOdbiorca.Checked && textKhId.Text == "" && zeZlecenia == false && zUmowy == false && zZamowienia == false) { btOdbiorca_Click(null, null); }

                // Prefill from an order record (zl_ columns): header fields and the customer come
                // from the order, and its positions are added with the current dok_id as their
                // document id.
                if (zeZlecenia == true)
                {
                    wczytuje = true;
                    SqlConnection conn = new SqlConnection(polacz);
                    conn.Open();

                    string wyb = rNaglowekWczytajGT.Text + " where zl_id=@zl_id";
                    // In standalone mode only the header query switches here; the position query
                    // is chosen separately below.
                    if (Program.Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex") { wyb = rNaglowekWczytajValraNex.Text + " where zl_id=@zl_id"; }
                    SqlDataAdapter daA = new SqlDataAdapter(wyb, conn); DataTable ds = new DataTable();
                    daA.SelectCommand.Parameters.AddWithValue("@zl_id", zl_id);
                    daA.Fill(ds);
                    dgvNaglowek.DataSource = ds;
                    // zl_numer records the source as "Zlec.: " plus the order's full number.
                    zl_numer = "Zlec.: " + dgvNaglowek.Rows[0].Cells["zl_nrpelny"].FormattedValue.ToString();
                    textUwagi.Text = dgvNaglowek.Rows[0].Cells["zl_uwagi"].FormattedValue.ToString();
                    textUwagiUkryte.Text = dgvNaglowek.Rows[0].Cells["zl_uwagiukryte"].FormattedValue.ToString();
                    textZlPw1.Text = dgvNaglowek.Rows[0].Cells["zl_wlasne1"].FormattedValue.ToString();
                    textZlPw2.Text = dgvNaglowek.Rows[0].Cells["zl_wlasne2"].FormattedValue.ToString();
                    textZlPw3.Text = dgvNaglowek.Rows[0].Cells["zl_wlasne3"].FormattedValue.ToString();
                    textZlPw4.Text = dgvNaglowek.Rows[0].Cells["zl_wlasne4"].FormattedValue.ToString();
                    textZlPw5.Text = dgvNaglowek.Rows[0].Cells["zl_wlasne5"].FormattedValue.ToString();
                    textZlPw6.Text = dgvNaglowek.Rows[0].Cells["zl_wlasne6"].FormattedValue.ToString();
                    cbMechanik.Text = dgvNaglowek.Rows[0].Cells["zl_mechanik"].FormattedValue.ToString();
                    textZlTelefon.Text = dgvNaglowek.Rows[0].Cells["zl_telefon"].FormattedValue.ToString();
                    textKhId.Text = dgvNaglowek.Rows[0].Cells["zl_khid"].FormattedValue.ToString();
                    cbOdebral.Text = dgvNaglowek.Rows[0].Cells["zl_odebral"].FormattedValue.ToString();
                    lbSymbol.Text = dgvNaglowek.Rows[0].Cells["kh_symbol"].FormattedValue.ToString();
                    lbNazwa.Text = dgvNaglowek.Rows[0].Cells["adr_nazwa"].FormattedValue.ToString();
                    lbMiasto.Text = dgvNaglowek.Rows[0].Cells["miejscowosc"].FormattedValue.ToString();
                    lbUlica.Text = dgvNaglowek.Rows[0].Cells["ulica"].FormattedValue.ToString();
                    lbNip.Text = dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString();
                    textEmail.Text = dgvNaglowek.Rows[0].Cells["zl_email"].FormattedValue.ToString();
                    textTelefon.Text = dgvNaglowek.Rows[0].Cells["adr_Telefon"].FormattedValue.ToString();

                    // The note joins poj_nrrej, poj_marka, poj_model, poj_vin, zl_przebieg and
                    // zl_nrpelny with double quotes doubled, then appends uwagi_budowa with "::"
                    // collapsed to ":". The two Replace calls below remove labels left behind by
                    // empty vehicle fields.
                    textUwagiZlecenie.Text = (("Dot.: " + dgvNaglowek.Rows[0].Cells["poj_nrrej"].Value.ToString().Replace("\"", "\"\"")) + " " + dgvNaglowek.Rows[0].Cells["poj_marka"].Value.ToString().Replace("\"", "\"\"") + " " + dgvNaglowek.Rows[0].Cells["poj_model"].Value.ToString().Replace("\"", "\"\"") + " " + dgvNaglowek.Rows[0].Cells["poj_vin"].Value.ToString().Replace("\"", "\"\"") + ", " + " licznik:".ToString() + " " + dgvNaglowek.Rows[0].Cells["zl_przebieg"].Value.ToString().Replace("\"", "\"\"") + ", Nr Zlec.: " + dgvNaglowek.Rows[0].Cells["zl_nrpelny"].Value.ToString().Replace("\"", "\"\"") + uwagi_budowa().Replace("::", ":"));
                    // Example: with every vehicle field and the odometer empty, the text starts
                    // "Dot.:    ,  licznik: , Nr Zlec.: " and this call leaves it starting at "Nr
                    // Zlec.:".
                    textUwagiZlecenie.Text = textUwagiZlecenie.Text.Replace("Dot.:    ,  licznik: , ", "");
                    // Example: with poj_vin and zl_przebieg empty, "Dot.: X1 Make Model ,
                    // licznik: , Nr Zlec.: 5" becomes "Dot.: X1 Make Model, Nr Zlec.: 5".
                    textUwagiZlecenie.Text = textUwagiZlecenie.Text.Replace(" ,  licznik: , ", ", ");
                    try
                    {
                        cbKategoria.SelectedValue = dgvNaglowek.Rows[0].Cells["zl_katid"].FormattedValue.ToString();
                        if (cbKategoria.SelectedValue == null)
                        {
                            cbKategoria.SelectedValue = 1;
                        }
                    }
                    catch
                    {
                        cbKategoria.SelectedValue = 1;
                    }

                    string wyb2 = rPozycjeWczytajGT.Text.Replace("<where>", " where zlp_zlid=@zl_id ");
                    if (Program.Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT"){ wyb2 = rPozycjeWczytajGT.Text.Replace("<where>", " where zlp_zlid=@zl_id "); }
                     else if (Program.Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO") { wyb2 = rPozycjeWczytajNEXO.Text.Replace("<where>", " where zlp_zlid=@zl_id "); }
                     else if (Program.Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex") { wyb2 = rPozycjeWczytajValraNex.Text.Replace("<where>", " where zlp_zlid=@zl_id "); }
                    else if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG") { wyb2 = rPozycjeWczytajGT.Text.Replace("<where>", " where zlp_zlid=@zl_id "); }

                    SqlDataAdapter da = new SqlDataAdapter(wyb2, conn); DataTable dt = new DataTable();
                    da.SelectCommand.Parameters.AddWithValue("@zl_id", zl_id);
                    da.Fill(dt);
                    // wczytuje is already lowered before the order positions are added, unlike the
                    // editing path.
                    wczytuje = false;
                    foreach (DataRow p in dt.Rows)
                    {

                        string lp = (dgvTowary.Rows.Count + 1).ToString();
                        string id = p["zlp_id"].ToString();
                        // Positions take the current dok_id, not the order's id.
                        string zl_id = dok_id;
                        string tw_id = p["tw_Id"].ToString();
                        string rodzaj = p["zlp_rodzaj"].ToString();
                        string material = p["material"].ToString();
                        string symbol = p["tw_Symbol"].ToString();
                        string nazwa = p["tw_Nazwa"].ToString();
                        string ilosc = p["zlp_ilosc"].ToString();
                        string cnetto = p["zlp_cenaNetto"].ToString();
                        string vat = p["zlp_vat"].ToString();
                        string vatid = p["zlp_vatid"].ToString();
                        string vatsymbol = p["vat_symbol"].ToString(); 
                        string cbrutto = p["zlp_cenaBrutto"].ToString();
                        string rabat = p["zlp_rabat"].ToString();
                        string cnettopo = p["zlp_cenaNettoPo"].ToString();
                        string cbruttopo = p["zlp_cenaBruttoPo"].ToString();
                        string mechanik = p["zlp_mechanik"].ToString();
                        string opisnasz = p["zlp_opisNasz"].ToString();
                        string opisukryty = p["zlp_opisUkryty"].ToString();
                        string opisoffer = p["tw_Opis"].ToString();
                        string wartnetto = p["zlp_wartoscNetto"].ToString();
                        string wartbrutto = p["zlp_wartoscBrutto"].ToString();
                        string koszt = p["zlp_kosztNetto"].ToString();
                        // When oknoZleceniePrzenosKoszPominFifo is off, the cost comes from the
                        // query's koszt column instead of zlp_kosztNetto.
                        if (Program.Properties.Settings.Default.oknoZleceniePrzenosKoszPominFifo == false) { koszt = p["koszt"].ToString(); }

                       
                        string dokp_materialDlaZlpId = p["zlp_materialDlaZlpId"].ToString();

                        dodajTowarRowsAdd(lp, id, zl_id, tw_id, rodzaj, material, symbol, nazwa, ilosc, cnetto, vat, vatsymbol, cbrutto, rabat, cnettopo, cbruttopo, mechanik, opisnasz, opisukryty, opisoffer, wartnetto, wartbrutto, koszt, vatid, dokp_materialDlaZlpId);

                    }

                    if (dgvTowary.Rows.Count > 0)
                    {
                        dgvTowary.Select();
                        dgvTowary.CurrentCell = null;
                        dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["ilość"];
                        dgvTowary_CellClick(dgvTowary, new DataGridViewCellEventArgs(dgvTowary.CurrentCell.ColumnIndex, dgvTowary.CurrentRow.Index));
                    }
                    conn.Close();
                    wczytuje = false; 
                    
                    // Discounts and sprawdzNaleznosci run once the order's customer is in
                    // textKhId.
                    wczytajRabaty(textKhId.Text);
                    
                    sprawdzNaleznosci(textKhId.Text);

                }

                // Prefill from another stored document (dok_ columns). Its type sets the prefix
                // zDokumentuTyp for zl_numer, and a WZv or PZv source also preselects status -10
                // or -20. After the positions are copied, the document gets new ids the same way
                // as a duplicate.
                if (zZamowienia == true)
                {
                    wczytuje = true;
                    SqlConnection conn = new SqlConnection(polacz);
                    conn.Open();

                    string wyb = rNaglowekWczytajGT.Text + " where zl_id=@zl_id";
                    // In standalone mode @zl_id is matched against the source document's dok_id.
                    if (Program.Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex") { wyb = rNaglowekFvWczytajValraNex.Text + " where dok_id =@zl_id"; }
                    SqlDataAdapter daA = new SqlDataAdapter(wyb, conn); DataTable ds = new DataTable();
                    daA.SelectCommand.Parameters.AddWithValue("@zl_id", zl_id);
                    daA.Fill(ds);
                    dgvNaglowek.DataSource = ds;
                    // Each prefix ends with a space, so it joins the number directly, e.g. type 10
                    // with number "12/A" gives zl_numer "FV 12/A".
                    if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "10") { zDokumentuTyp = "FV "; }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "15") { zDokumentuTyp = "PA "; }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "19") { zDokumentuTyp = "SI "; }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "1010") { zDokumentuTyp = "FZ "; }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "2010") { zDokumentuTyp = "ZK "; }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "2510") { zDokumentuTyp = "ZD "; }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "2015") { zDokumentuTyp = "FVp "; }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "1501") { zDokumentuTyp = "PW "; }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "501") { zDokumentuTyp = "RW "; }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "502") { zDokumentuTyp = "MMw "; }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "1502") { zDokumentuTyp = "MMp "; }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "20") { zDokumentuTyp = "WZv "; cbStatus.SelectedValue = "-10"; }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "1020") { zDokumentuTyp = "PZv "; cbStatus.SelectedValue = "-20"; }
                    try
                    {
                        cbKategoria.SelectedValue = dgvNaglowek.Rows[0].Cells["dok_katid"].FormattedValue.ToString();
                        if (cbKategoria.SelectedValue == null)
                        {
                            cbKategoria.SelectedValue = 1;
                        }
                    }
                    catch
                    {
                        cbKategoria.SelectedValue = 1;
                    }
                    zl_numer = zDokumentuTyp + dgvNaglowek.Rows[0].Cells["dok_nrpelny"].FormattedValue.ToString();
                    textUwagi.Text = dgvNaglowek.Rows[0].Cells["dok_uwagi"].FormattedValue.ToString();
                    textUwagiUkryte.Text = dgvNaglowek.Rows[0].Cells["dok_uwagiukryte"].FormattedValue.ToString();
                    textZlPw1.Text = dgvNaglowek.Rows[0].Cells["dok_wlasne1"].FormattedValue.ToString();
                    textZlPw2.Text = dgvNaglowek.Rows[0].Cells["dok_wlasne2"].FormattedValue.ToString();
                    textZlPw3.Text = dgvNaglowek.Rows[0].Cells["dok_wlasne3"].FormattedValue.ToString();
                    textZlPw4.Text = dgvNaglowek.Rows[0].Cells["dok_wlasne4"].FormattedValue.ToString();
                    textZlPw5.Text = dgvNaglowek.Rows[0].Cells["dok_wlasne5"].FormattedValue.ToString();
                    textZlPw6.Text = dgvNaglowek.Rows[0].Cells["dok_wlasne6"].FormattedValue.ToString();
                    cbMechanik.Text = dgvNaglowek.Rows[0].Cells["dok_mechanik"].FormattedValue.ToString();
                    textZlTelefon.Text = dgvNaglowek.Rows[0].Cells["dok_telefon"].FormattedValue.ToString();
                    if (dgvNaglowek.Rows[0].Cells["dok_podtyp"].FormattedValue.ToString() == "1") { chFZk.Visible = true; chFZk.Checked = true; }
                    textKhId.Text = dgvNaglowek.Rows[0].Cells["dok_khid"].FormattedValue.ToString();
                    cbOdebral.Text = dgvNaglowek.Rows[0].Cells["dok_odebral"].FormattedValue.ToString();
                    lbSymbol.Text = dgvNaglowek.Rows[0].Cells["kh_symbol"].FormattedValue.ToString();
                    lbNazwa.Text = dgvNaglowek.Rows[0].Cells["adr_nazwa"].FormattedValue.ToString();
                    lbMiasto.Text = dgvNaglowek.Rows[0].Cells["miejscowosc"].FormattedValue.ToString();
                    lbUlica.Text = dgvNaglowek.Rows[0].Cells["ulica"].FormattedValue.ToString();
                    lbNip.Text = dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString();
                    textEmail.Text = dgvNaglowek.Rows[0].Cells["dok_email"].FormattedValue.ToString();
                    textTelefon.Text = dgvNaglowek.Rows[0].Cells["adr_Telefon"].FormattedValue.ToString();
                    cbPlatnosc.Text = dgvNaglowek.Rows[0].Cells["dok_zaplaconoForma"].FormattedValue.ToString();
                    dtPlatnoscTermin.Value = Convert.ToDateTime(dgvNaglowek.Rows[0].Cells["dok_zaplaconoPrzelewTermin"].FormattedValue.ToString());
                    terminWczytany = Convert.ToDateTime(dgvNaglowek.Rows[0].Cells["dok_zaplaconoPrzelewTermin"].FormattedValue.ToString());
                    if (dgvNaglowek.Rows[0].Cells["dok_odNetto"].Value.ToString() == "True")
                    {
                        chLiczOdNetto.Checked = true;
                    }
                    else
                    {
                        chLiczOdNetto.Checked = false;
                    }
                    // In standalone mode the positions of several documents can be pulled at once:
                    // zl_idy is reduced to digits and commas and written into the IN list, e.g.
                    // "12, 15" becomes "12,15".
                    string wyb2 = rPozycjeWczytajGT.Text.Replace("<where>", " where zlp_zlid=@zl_id ");
                    if (Program.Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT"){ wyb2 = rPozycjeWczytajGT.Text.Replace("<where>", " where zlp_zlid=@zl_id "); }
                     else if (Program.Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO") { wyb2 = rPozycjeWczytajNEXO.Text.Replace("<where>", " where zlp_zlid=@zl_id "); }
                     else if (Program.Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex") { wyb2 = rPozycjeFvWczytajValraNex.Text.Replace("<where>", " where dokp_dokid in (" + new string(zl_idy.Where(z => char.IsDigit(z) || z == ',').ToArray()) + ") "); }
                    else if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG") { wyb2 = rPozycjeWczytajGT.Text.Replace("<where>", " where zlp_zlid=@zl_id "); }

                    SqlDataAdapter da = new SqlDataAdapter(wyb2, conn); DataTable dt = new DataTable();
                    da.SelectCommand.Parameters.AddWithValue("@zl_id", zl_id);
                    da.Fill(dt);

                    foreach (DataRow p in dt.Rows)
                    {

                        string lp = (dgvTowary.Rows.Count + 1).ToString();
                        string id = p["dokp_id"].ToString();
                        // Copied positions take the current dok_id; it is replaced with the new
                        // one after the loop.
                        string zl_id = dok_id;
                        string tw_id = p["tw_Id"].ToString();
                        string rodzaj = p["dokp_rodzaj"].ToString();
                        string material = p["dokp_material"].ToString();
                        string symbol = p["tw_Symbol"].ToString();
                        string nazwa = p["tw_Nazwa"].ToString();
                        string ilosc = p["dokp_ilosc"].ToString();
                        // For a correction each quantity is negated as text by prefixing a minus
                        // sign, e.g. "2" becomes "-2".
                        if (dok_rodzaj == "-1") { ilosc = "-" + ilosc; }
                        string cnetto = p["dokp_cenaNetto"].ToString();
                        string vat = p["dokp_vat"].ToString();
                        string vatsymbol = p["vat_symbol"].ToString(); 
                        string cbrutto = p["dokp_cenaBrutto"].ToString();
                        string rabat = p["dokp_rabat"].ToString();
                        string cnettopo = p["dokp_cenaNettoPo"].ToString();
                        string cbruttopo = p["dokp_cenaBruttoPo"].ToString();
                        string mechanik = p["dokp_mechanik"].ToString();
                        string opisnasz = p["dokp_opisNasz"].ToString();
                        string opisukryty = p["dokp_opisUkryty"].ToString();
                        string opisoffer = p["tw_Opis"].ToString();
                        string wartnetto = p["dokp_wartoscNetto"].ToString();
                        string wartbrutto = p["dokp_wartoscBrutto"].ToString();
                        string koszt = p["dokp_kosztNetto"].ToString();
                        string vatid = p["dokp_vatid"].ToString();
                        string dokp_materialDlaZlpId = p["dokp_materialDlaZlpId"].ToString();
                        dodajTowarRowsAdd(lp, id, zl_id, tw_id, rodzaj, material, symbol, nazwa, ilosc, cnetto, vat, vatsymbol, cbrutto, rabat, cnettopo, cbruttopo, mechanik, opisnasz, opisukryty, opisoffer, wartnetto, wartbrutto, koszt, vatid, dokp_materialDlaZlpId);

                    }

                    if (dgvTowary.Rows.Count > 0)
                    {
                        dgvTowary.Select();
                        dgvTowary.CurrentCell = null;
                        dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["ilość"];
                        dgvTowary_CellClick(dgvTowary, new DataGridViewCellEventArgs(dgvTowary.CurrentCell.ColumnIndex, dgvTowary.CurrentRow.Index));
                    }
                    conn.Close();
                    wczytuje = false;
                    try
                    {
                        dgvFifo.DataSource = null; dgvFifo.Refresh();
                        // In standalone mode, dy_ rows tied to the current dok_id are deleted
                        // before the new id is made; failures are ignored.
                        if (Program.Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex") { conn = new SqlConnection(polacz); conn.Open(); SqlCommand cmd = new SqlCommand(" delete from  [zenvodor_wyp_dyspozycje] where dy_dokid=@dok_id", conn); cmd.Parameters.AddWithValue("@dok_id", dok_id); cmd.ExecuteNonQuery(); conn.Close(); }
                    }
                    catch { }
                    // The new time-based dok_id replaces the one written into each position's
                    // zl_id, so every row in both grids is updated below.
                    dok_id = DateTime.Now.ToString("yyMMddHHmmssfff");
                    dodawanie = true;
                    foreach (DataGridViewRow r in dgvTowary.Rows)
                    {
                        Int64 i = Convert.ToInt64(DateTime.Now.ToString("yyMMddHHmmssfff")) + r.Index; r.Cells["id"].Value = i.ToString();
                        r.Cells["zl_id"].Value = dok_id;
                        DataGridViewRowsAddedEventArgs ddg = new DataGridViewRowsAddedEventArgs(r.Index, dgvTowary.Rows.Count);
                        dgvTowary_RowsAdded(dgvTowary, ddg);
                    }
                    foreach (DataGridViewRow r in dgvMaterialy.Rows)
                    {
                        // Material ids sit above the product ids by the product count plus one, as
                        // in the duplicate path.
                        Int64 i = Convert.ToInt64(DateTime.Now.ToString("yyMMddHHmmssfff")) + r.Index + dgvTowary.Rows.Count + 1; r.Cells["id"].Value = i.ToString();
                        r.Cells["zl_id"].Value = dok_id;
                        DataGridViewRowsAddedEventArgs ddg = new DataGridViewRowsAddedEventArgs(r.Index, dgvMaterialy.Rows.Count);
                        dgvMaterialy_RowsAdded(dgvMaterialy, ddg);
                    }

                    wczytajRabaty(textKhId.Text);
                    // sprawdzNaleznosci runs only for types 10, 15, 19, 20 and 2010 when
                    // dok_rodzaj is "0".
                    if ((dok_typ == "10" || dok_typ == "15" || dok_typ == "19" || dok_typ == "20" || dok_typ == "2010") && dok_rodzaj == "0")
                    {
                        sprawdzNaleznosci(textKhId.Text);

                    }
                }

                // Prefill from a reservation and its agreement (rez_ and umo_ columns). Positions
                // are added in this order: the main rental line, the equipment lines when billed
                // separately, the reservation's own positions, an over-limit line and a fuel line.
                // Any error shows a message and keeps the positions added so far; discounts and
                // sprawdzNaleznosci still run afterwards.
                if (zUmowy == true)
                {
                    try
                    {
                        wczytuje = true;
                        // Net pricing is switched off before any position is added.
                        chLiczOdNetto.Checked = false;
                        SqlConnection conn = new SqlConnection(polacz);
                        conn.Open();
                        string wyb;
                        // Only standalone mode has this query. Derived columns: the net fuel price
                        // rez_paliwoCena / rez_vat, limit = rez_limit * rez_dni, licznikRoznica =
                        // stop - start and nadLimit = difference - limit. Example: limit 200 per
                        // day for 3 days, start 10000, stop 10800 give limit 600, difference 800
                        // and nadLimit 200. Jednostka reads 0 as Doba, 2 as m-c and anything else
                        // as Godz.
                        if (Program.Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex") { wyb = "select *,rez_paliwoCena/rez_vat rez_paliwoCenaNetto,rez_limit*rez_dni limit, rez_licznikStop-rez_licznikStart licznikRoznica,(rez_licznikStop-rez_licznikStart)-(rez_limit*rez_dni) nadLimit, case when rez_godziny=0 then 'Doba'  when rez_godziny=2 then 'm-c' else 'Godz.' end Jednostka,isnull( vat_symbol,'23%')vatSymbol,poj_nrrej+' '+poj_marka+' '+poj_model pojazd ,kh_nazwa adr_nazwa,kh_nip adr_nip ,kh_kod+' '+kh_miasto Miasto,kh_Ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end Ulica from zenvodor_wyp__rezerwacje left join zenvodor_wyp_umowy on rez_id=umo_idRez left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id left join zenvodor_wyp__kontrahenci on kh_Id=rez_platnikid left join zenvodor_wyp__sl_vat on vat_id=rez_vatid where rez_nr=@zl_id"; }
                        else {wyb = rNaglowekWczytajGT.Text + " where zl_id=@zl_id"; }

                        SqlDataAdapter daA = new SqlDataAdapter(wyb, conn); DataTable ds = new DataTable();
                        daA.SelectCommand.Parameters.AddWithValue("@zl_id", zl_id);
                        daA.Fill(ds);
                        dgvNaglowek.DataSource = ds;
                        zl_numer = "Umowa: " + dgvNaglowek.Rows[0].Cells["umo_nrpelny"].Value.ToString();
                        textKhId.Text = dgvNaglowek.Rows[0].Cells["kh_id"].Value.ToString();
                        lbSymbol.Text = dgvNaglowek.Rows[0].Cells["kh_symbol"].Value.ToString();
                        lbNazwa.Text = dgvNaglowek.Rows[0].Cells["adr_nazwa"].Value.ToString();
                        lbMiasto.Text = dgvNaglowek.Rows[0].Cells["miasto"].Value.ToString();
                        lbUlica.Text = dgvNaglowek.Rows[0].Cells["ulica"].Value.ToString();
                        lbNip.Text = dgvNaglowek.Rows[0].Cells["adr_nip"].Value.ToString();

                        cbOdebral.Text = dgvNaglowek.Rows[0].Cells["rez_odebral"].Value.ToString();
                        textTelefon.Text = dgvNaglowek.Rows[0].Cells["rez_tel"].Value.ToString();
                        textZlTelefon.Text = dgvNaglowek.Rows[0].Cells["rez_tel"].Value.ToString();
                        textEmail.Text = dgvNaglowek.Rows[0].Cells["rez_email"].Value.ToString();
                        textUwagi.Text = dgvNaglowek.Rows[0].Cells["rez_opis"].Value.ToString();
                        textUwagiUkryte.Text = dgvNaglowek.Rows[0].Cells["rez_uwagiUkryte"].Value.ToString();

                        
                        string rep = "";
                        // A non-empty rez_reprezentant is added on new lines under a
                        // "Reprezentant:" heading.
                        if (dgvNaglowek.Rows[0].Cells["rez_reprezentant"].Value.ToString() != "") { rep = "\r\nReprezentant:\r\n" + dgvNaglowek.Rows[0].Cells["rez_reprezentant"].Value.ToString(); }
                        textUwagiZlecenie.Text = "Dot. umowowy Nr: " + dgvNaglowek.Rows[0].Cells["umo_nrpelny"].Value.ToString() + rep;

                        textZlPw1.Text = dgvNaglowek.Rows[0].Cells["rez_wlasne1"].Value.ToString();
                        textZlPw2.Text = dgvNaglowek.Rows[0].Cells["rez_wlasne2"].Value.ToString();
                        textZlPw3.Text = dgvNaglowek.Rows[0].Cells["rez_wlasne3"].Value.ToString();
                        textZlPw4.Text = dgvNaglowek.Rows[0].Cells["rez_wlasne4"].Value.ToString();
                        textZlPw5.Text = dgvNaglowek.Rows[0].Cells["rez_wlasne5"].Value.ToString();
                        textZlPw6.Text = dgvNaglowek.Rows[0].Cells["rez_wlasne6"].Value.ToString();

                        textPojId.Text = dgvNaglowek.Rows[0].Cells["rez_pojazd"].Value.ToString();

                        string lp = (dgvTowary.Rows.Count + 1).ToString();
                        // The main line's id is the 15-digit time stamp; later lines use a
                        // 14-digit stamp followed by their lp, so two lines made within the same
                        // hundredth of a second still differ.
                        string id = DateTime.Now.ToString("yyMMddHHmmssfff");
                        string dokIdPoz = dok_id;
                        string nazwa = "Wynajem " + dgvNaglowek.Rows[0].Cells["pojazd"].Value.ToString();
                        // Numbers are formatted with n2, so the text has two decimals and the
                        // current culture's separators.
                        string ilosc = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_dni"].FormattedValue.ToString()).ToString("n2");
                        string cnetto = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_cenanetto"].FormattedValue.ToString()).ToString("n2");
                        string vat = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_vat"].FormattedValue.ToString()).ToString("n2");
                        // A missing or non-positive rez_vatid falls back to VAT id 1000; the same
                        // fallback is used for every line below.
                        string vatid = "1000";
                        try
                        {
                            if (Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_vatid"].FormattedValue.ToString()) > 0) { vatid = dgvNaglowek.Rows[0].Cells["rez_vatid"].Value.ToString(); } else { vatid = "1000"; }
                        }
                        catch
                        {
                            vatid = "1000";
                        }
                        string vatsymbol = dgvNaglowek.Rows[0].Cells["vatSymbol"].Value.ToString(); 

                        string rabat = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_rabat"].FormattedValue.ToString()).ToString("n2");
                        string cbrutto = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_cenabrutto"].FormattedValue.ToString()).ToString("n2");
                        string cnettopo = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_cenanettopo"].FormattedValue.ToString()).ToString("n2");
                        string cbruttopo = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_cenabruttopo"].FormattedValue.ToString()).ToString("n2");
                        string mechanik = ".......... ..........";
                       
                        string opisnasz = "jednostka rozliczeniowa: "+ dgvNaglowek.Rows[0].Cells["Jednostka"].FormattedValue.ToString();
                        string opisukryty = "";
                        string opisoffer = "";
                        string wartnetto = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_wartoscnettopo"].FormattedValue.ToString()).ToString("n2");
                        string wartbrutto = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_wartoscbruttopo"].FormattedValue.ToString()).ToString("n2");
                        string koszt = "0";

                        // The rental line is a one-off service: product id 0, kind "J", symbol
                        // "Usługa jednorazowa" and no material flag, so it lands in the products
                        // grid.
                        dodajTowarRowsAdd(lp, id, dokIdPoz, "0", "J", "", "Usługa jednorazowa", nazwa, ilosc, cnetto, vat,vatsymbol, cbrutto, rabat, cnettopo, cbruttopo, mechanik, opisnasz, opisukryty, opisoffer, wartnetto, wartbrutto, koszt, vatid, "0");


                        // When rez_wyposazenieDolicz is "osobno", each child reservation
                        // (rez_idOjca equal to this one) becomes its own line. The unit price is
                        // the current day, month or hour gross rate chosen by rez_godziny, the net
                        // price divides it by rez_vat, and the line values start at 0.
                        if (dgvNaglowek.Rows[0].Cells["rez_wyposazenieDolicz"].FormattedValue.ToString()== "osobno")
                        {
                            string wyb2 = "select *,case when rez_godziny=0 then 'Doba'  when rez_godziny=2 then 'm-c'  else 'Godz.' end Jednostka,"
                                + "case when rez_godziny=0 then rez_cenaBruttoDzienNow when rez_godziny=2 then rez_cenaBruttoMiesiacNow else rez_cenaBruttoGodzinaNow end cenaJednostkiBrutto,"
                                + "case when rez_godziny=0 then rez_cenaBruttoDzienNow  when rez_godziny=2 then rez_cenaBruttoMiesiacNow else rez_cenaBruttoGodzinaNow end /rez_vat cenaJednostkiNetto,"
                                + "isnull( vat_symbol,'23%')vatSymbol,poj_nrrej+' '+poj_marka+' '+poj_model pojazd ,kh_nazwa adr_nazwa,kh_nip adr_nip ,"
                                + "kh_kod+' '+kh_miasto Miasto,kh_Ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end Ulica "
                                + "from zenvodor_wyp__rezerwacje "
                                + "left join zenvodor_wyp_umowy on rez_id=umo_idRez "
                                + "left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id "
                                + "left join zenvodor_wyp__kontrahenci on kh_Id=rez_platnikid "
                                + "left join zenvodor_wyp__sl_vat on vat_id=rez_vatid "
                        + "where rez_idOjca=@zl_id order by rez_id"; ;
                            SqlDataAdapter da = new SqlDataAdapter(wyb2,

                            conn); DataTable dt = new DataTable();
                            da.SelectCommand.Parameters.AddWithValue("@zl_id", zl_id);
                            da.Fill(dt);
                            dgvNaglowekWyposazenie.DataSource = dt;
                            foreach (DataGridViewRow r in dgvNaglowekWyposazenie.Rows)
                            {

                                lp = (dgvTowary.Rows.Count + 1).ToString();
                                id = DateTime.Now.ToString("yyMMddHHmmssff") + lp;
                                dokIdPoz = dok_id;
                                nazwa = "Wynajem " + r.Cells["pojazd"].Value.ToString();
                                ilosc = Convert.ToDecimal(r.Cells["rez_dni"].FormattedValue.ToString()).ToString("n2");
                                cnetto = Convert.ToDecimal(r.Cells["cenaJednostkiNetto"].FormattedValue.ToString()).ToString("n2");
                                // VAT rate, id and symbol come from the main reservation, not from
                                // the child row.
                                vat = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_vat"].FormattedValue.ToString()).ToString("n2");
                                vatid = "1000";
                                try
                                {
                                    if (Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_vatid"].FormattedValue.ToString()) > 0) { vatid = dgvNaglowek.Rows[0].Cells["rez_vatid"].Value.ToString(); } else { vatid = "1000"; }
                                }
                                catch
                                {
                                    vatid = "1000";
                                }
                                vatsymbol = dgvNaglowek.Rows[0].Cells["vatSymbol"].Value.ToString(); 

                                rabat = Convert.ToDecimal("0").ToString("n2");
                                cbrutto = Convert.ToDecimal(r.Cells["cenaJednostkiBrutto"].FormattedValue.ToString()).ToString("n2");
                                cnettopo = Convert.ToDecimal(r.Cells["cenaJednostkiNetto"].FormattedValue.ToString()).ToString("n2");
                                cbruttopo = Convert.ToDecimal(r.Cells["cenaJednostkiBrutto"].FormattedValue.ToString()).ToString("n2");
                                mechanik = ".......... ..........";
                                
                                opisnasz = "jednostka rozliczeniowa: " + r.Cells["Jednostka"].FormattedValue.ToString();
                                opisukryty = "";
                                opisoffer = "";
                                wartnetto = Convert.ToDecimal("0").ToString("n2"); ;
                                wartbrutto = Convert.ToDecimal("0").ToString("n2"); ;
                                koszt = "0";

                                dodajTowarRowsAdd(lp, id, dokIdPoz, "0", "J", "", "Usługa jednorazowa", nazwa, ilosc, cnetto, vat, vatsymbol, cbrutto, rabat, cnettopo, cbruttopo, mechanik, opisnasz, opisukryty, opisoffer, wartnetto, wartbrutto, koszt, vatid, "0");
                            }
                        }

                        // Reservation positions. When rezp_licz is 1 the line is billed by time:
                        // quantity is rezp_czas and the unit price is rezp_ilosc times the gross
                        // price, with a "cena za" note added; otherwise quantity is rezp_ilosc at
                        // the plain price. Net prices divide by rezp_vat. Example: rezp_ilosc 2,
                        // rezp_czas 3 and gross 10 give quantity 3, unit gross 20 and line gross
                        // 60. Here rez_godziny 1 means Godzina and any other value but 2 means
                        // Doba.
                        string wyb22 = "select  case when rezp_licz=1 then 0 else isnull(tw_id,0) end tw_id\r\n"
                            +",case when rezp_licz=1 then 'J' else isnull(rezp_rodzaj,'J') end rezp_rodzaj\r\n"
                            +", case when rezp_licz=1 then 'Usługa jednorazowa' else isnull(tw_symbol,'Usługa jednorazowa') end symbol, isnull(tw_nazwa,rezp_nazwa) nazwa\r\n"
                            +",case when rezp_licz=1 then rezp_czas else rezp_ilosc end Ilosc \r\n"
                            +",rezp_opisnasz + case when rezp_licz=1 then CHAR(13) + CHAR(10)+'cena za ' +convert(varchar(30), CONVERT(decimal(18,3),rezp_ilosc)) +' '+isnull(tw_jm,'Szt.')+'/'+ case when rez_godziny=1 then 'Godzina' when rez_godziny=2 then 'm-c' else 'Doba' end  else '' end  opisNasz\r\n"
                            +",case when rezp_licz=1 then rezp_ilosc*rezp_cenaBrutto else rezp_cenaBrutto end /rezp_vat cenaNetto\r\n"
                            +",case when rezp_licz=1 then rezp_ilosc*rezp_cenaBrutto else rezp_cenaBrutto end cenaBrutto\r\n"
                            +",rezp_rabat\r\n"
                            +",case when rezp_licz=1 then rezp_ilosc*rezp_cenaBruttoPo else rezp_cenaBruttoPo end /rezp_vat cenaNettoPo\r\n"
                            +",case when rezp_licz=1 then rezp_ilosc*rezp_cenaBruttoPo else rezp_cenaBruttoPo end cenaBruttoPo\r\n"

                            +",(case when rezp_licz=1 then rezp_czas else rezp_ilosc end * case when rezp_licz=1 then rezp_ilosc*rezp_cenaBruttoPo else rezp_cenaBruttoPo end) /rezp_vat wartoscNetto\r\n"
                            +",case when rezp_licz=1 then rezp_czas else rezp_ilosc end * case when rezp_licz=1 then rezp_ilosc*rezp_cenaBruttoPo else rezp_cenaBruttoPo end wartoscBrutto\r\n"

                            +",rezp_vat, vat_id, vat_symbol\r\n"
                            +",tw_opis\r\n"
                            +",rezp_opisUkryty\r\n"
                            +",rezp_mechanik\r\n"
                            +",rezp_kosztNetto\r\n"
                            +"from zenvodor_wyp__rezerwacjePozycje left join zenvodor_wyp__towary on rezp_twid=tw_id\r\n"
                            +"inner join zenvodor_wyp__sl_vat on vat_id=rezp_vatid\r\n"
                            +"inner join zenvodor_wyp__rezerwacje on rez_id = rezp_rezid\r\n"
                          + " where rezp_rezid=@zl_id order by rezp_lp";
                        SqlDataAdapter da22 = new SqlDataAdapter(wyb22, conn); DataTable dt22 = new DataTable();
                        da22.SelectCommand.Parameters.AddWithValue("@zl_id", zl_id);
                        da22.Fill(dt22);
                        foreach (DataRow p in dt22.Rows)
                        {

                             lp = (dgvTowary.Rows.Count + 1).ToString();
                            id = DateTime.Now.ToString("yyMMddHHmmssff") + lp;
                            dokIdPoz = dok_id;
                            string tw_id = p["tw_id"].ToString();
                            string rodzaj = p["rezp_rodzaj"].ToString();
                            string symbol = p["Symbol"].ToString();
                            nazwa = p["Nazwa"].ToString();
                            ilosc = Convert.ToDecimal(p["Ilosc"].ToString()).ToString("n2");
                            cnetto = Convert.ToDecimal(p["cenaNetto"].ToString()).ToString("n2");
                            vat = Convert.ToDecimal(p["rezp_vat"].ToString()).ToString("n2");
                            vatid = "1000";
                            try
                            {
                                if (Convert.ToDecimal(p["vat_id"].ToString()) > 0) { vatid = p["vat_id"].ToString(); } else { vatid = "1000"; }
                            }
                            catch
                            {
                                vatid = "1000";
                            }
                            vatsymbol = p["vat_symbol"].ToString();
                            rabat = Convert.ToDecimal(p["rezp_rabat"].ToString()).ToString("n2");
                            cbrutto = Convert.ToDecimal(p["cenaBrutto"].ToString()).ToString("n2");
                            cnettopo = Convert.ToDecimal(p["cenaNettoPo"].ToString()).ToString("n2");
                            cbruttopo = Convert.ToDecimal(p["cenaBruttoPo"].ToString()).ToString("n2");
                            mechanik = p["rezp_mechanik"].ToString();
                            
                            opisnasz = p["opisNasz"].ToString();
                            opisukryty = p["rezp_opisUkryty"].ToString();
                            opisoffer = p["tw_opis"].ToString();
                            wartnetto = Convert.ToDecimal("0").ToString("n2");
                            wartbrutto = Convert.ToDecimal("0").ToString("n2");
                            koszt = Convert.ToDecimal(p["rezp_kosztNetto"].ToString()).ToString("n2");

                            // An empty material flag sends every reservation position to the
                            // products grid.
                            dodajTowarRowsAdd(lp, id, dokIdPoz, tw_id, rodzaj, "", symbol, nazwa, ilosc, cnetto, vat, vatsymbol, cbrutto, rabat, cnettopo, cbruttopo, mechanik, opisnasz, opisukryty, opisoffer, wartnetto, wartbrutto, koszt, vatid, "0");
                            try
                            {
                                // Each added row is made current through its quantity cell and
                                // fvCenaBruttoPoZmiana runs on it, since its line values were
                                // entered as 0; any failure is ignored.
                                dgvTowary.CurrentCell = dgvTowary["Ilość", (dgvTowary.Rows.Count - 1)];
                                fvCenaBruttoPoZmiana();
                                dgvTowary.CurrentCell = dgvTowary["Ilość", (dgvTowary.Rows.Count - 1)];
                            }
                            catch
                            {
                            }
                        }

                        // An over-limit line is added only when nadLimit is positive, priced with
                        // rez_limitcenanetto and rez_limitcenabrutto; its description lists the
                        // start, stop, difference and limit readings.
                        if (Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["nadLimit"].FormattedValue.ToString()) > 0)
                        {
                            lp = (dgvTowary.Rows.Count + 1).ToString();
                            id = DateTime.Now.ToString("yyMMddHHmmssff") + lp;
                            dokIdPoz = dok_id;
                            nazwa = "Nadlimit licznika";
                            ilosc = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["nadLimit"].FormattedValue.ToString()).ToString("n2");
                            cnetto = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_limitcenanetto"].FormattedValue.ToString()).ToString("n2");
                            vat = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_vat"].FormattedValue.ToString()).ToString("n2");
                            vatid = "1000";
                            try
                            {
                                if (Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_vatid"].FormattedValue.ToString()) > 0) { vatid = dgvNaglowek.Rows[0].Cells["rez_vatid"].Value.ToString(); } else { vatid = "1000"; }
                            }
                            catch
                            {
                                vatid = "1000";
                            }
                            vatsymbol = dgvNaglowek.Rows[0].Cells["vatSymbol"].Value.ToString(); 
                            rabat = Convert.ToDecimal("0").ToString("n2");
                            cbrutto = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_limitcenabrutto"].FormattedValue.ToString()).ToString("n2");
                            cnettopo = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_limitcenanetto"].FormattedValue.ToString()).ToString("n2");
                            cbruttopo = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_limitcenabrutto"].FormattedValue.ToString()).ToString("n2");
                            mechanik = ".......... ..........";
                           
                            opisnasz = "Licznik od: " + Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_licznikStart"].FormattedValue.ToString()).ToString("n0") + " do: " + Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_licznikStop"].FormattedValue.ToString()).ToString("n0")+ " różnica: "+ Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["licznikRoznica"].FormattedValue.ToString()).ToString("n0") + " limit: " + Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["limit"].FormattedValue.ToString()).ToString("n0");
                            opisukryty = "";
                            opisoffer = "";
                            wartnetto = Convert.ToDecimal("0").ToString("n2");
                            wartbrutto = Convert.ToDecimal("0").ToString("n2");
                            koszt = "0";

                            dodajTowarRowsAdd(lp, id, dokIdPoz, "0", "J", "", "Usługa jednorazowa", nazwa, ilosc, cnetto, vat, vatsymbol, cbrutto, rabat, cnettopo, cbruttopo, mechanik, opisnasz, opisukryty, opisoffer, wartnetto, wartbrutto, koszt, vatid, "0");

                        }

                       
                        // A fuel line follows when rez_paliwoZuzyte is positive, with gross price
                        // rez_paliwoCena and the net price taken from the header query.
                        if (Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_paliwoZuzyte"].FormattedValue.ToString()) > 0)
                        {
                            lp = (dgvTowary.Rows.Count + 1).ToString();
                            id = DateTime.Now.ToString("yyMMddHHmmssff") + lp;
                            dokIdPoz = dok_id;
                            nazwa = "Paliwo zużyte";
                            ilosc = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_paliwoZuzyte"].FormattedValue.ToString()).ToString("n2");
                            cnetto = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_paliwoCenaNetto"].FormattedValue.ToString()).ToString("n2");
                            vat = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_vat"].FormattedValue.ToString()).ToString("n2");
                            vatid = "1000";
                            try
                            {
                                if (Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_vatid"].FormattedValue.ToString()) > 0) { vatid = dgvNaglowek.Rows[0].Cells["rez_vatid"].Value.ToString(); } else { vatid = "1000"; }
                            }
                            catch
                            {
                                vatid = "1000";
                            }
                            vatsymbol = dgvNaglowek.Rows[0].Cells["vatSymbol"].Value.ToString(); 
                            rabat = Convert.ToDecimal("0").ToString("n2");
                            cbrutto = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_paliwoCena"].FormattedValue.ToString()).ToString("n2");
                            cnettopo = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_paliwoCenaNetto"].FormattedValue.ToString()).ToString("n2");
                            cbruttopo = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_paliwoCena"].FormattedValue.ToString()).ToString("n2");
                            mechanik = ".......... ..........";
                           
                            opisnasz = "jednostka rozliczeniowa: Litr";
                            opisukryty = "";
                            opisoffer = "";
                            wartnetto = Convert.ToDecimal("0").ToString("n2");
                            wartbrutto = Convert.ToDecimal("0").ToString("n2");
                            koszt = "0";

                            dodajTowarRowsAdd(lp, id, dokIdPoz, "0", "J", "", "Usługa jednorazowa", nazwa, ilosc, cnetto, vat, vatsymbol, cbrutto, rabat, cnettopo, cbruttopo, mechanik, opisnasz, opisukryty, opisoffer, wartnetto, wartbrutto, koszt, vatid, "0");

                        }

                        if (dgvTowary.Rows.Count > 0)
                        {
                            dgvTowary.Select();
                            dgvTowary.CurrentCell = null;
                            dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["ilość"];
                            dgvTowary_CellClick(dgvTowary, new DataGridViewCellEventArgs(dgvTowary.CurrentCell.ColumnIndex, dgvTowary.CurrentRow.Index));
                        }
                        conn.Close();
                        wczytuje = false;
                    }
                    catch (Exception ex) { MessageBox.Show("Błąd wczytywania danych umowy: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    // These run even when reading the agreement failed, with whatever customer
                    // textKhId holds.
                    wczytajRabaty(textKhId.Text);
                    sprawdzNaleznosci(textKhId.Text);
                }
                
            }
            // The number label is placed just right of the document label, whose width depends on
            // the title text set above.
            lbZlecNrPelny.Location = new Point(lbDokument.Location.X + lbDokument.Size.Width, lbDokument.Location.Y);
            // From here on the form counts as loaded: wczytuje is cleared and zmianyGridTowary
            // raised before the final totals.
            wczytuje = false;
            zmianyGridTowary = true;
            podsumowanie();
            // Each uprawnieniaOdczt check that returns false disables, hides or locks the controls
            // tied to that permission code.
            if (uprawnieniaOdczt("91300261") == false) { cbUzytkownik.Enabled = false; }
            if (uprawnieniaOdczt("91300260") == false) { lZyskNetto.Visible = false; lKosztNetto.Visible = false; lKosztNettoTowar.Visible = false; lKosztNettoUslugi.Visible = false; }

            // For 1010, 1501 and 1020 the recipient button is relabelled to Dostawca.
            if (dok_typ == "1010" || dok_typ == "1501" || dok_typ == "1020") {btOdbiorca.Text = "Dostawca"; }
            // Corrections disable panel3 whatever their type.
            if (dok_rodzaj == "-1") { panel3.Enabled = false; }
            // For the two listed programWybrany values, the Mechanik column is relabelled
            // Prowadzący in both grids.
            if (Program.Properties.Settings.Default.programWybrany == "Sprzedaż" || Program.Properties.Settings.Default.programWybrany == "TimeZENVODOR") { dgvTowary.Columns["Mechanik"].HeaderText = "Prowadzący"; dgvMaterialy.Columns["Mechanik"].HeaderText = "Prowadzący"; }
            vip();
            if (uprawnieniaOdczt("91210001") == false) { cbRabatNanies.Enabled = false; }
            if (uprawnieniaOdczt("91210011") == false) { dgvTowary.Columns["Rabat"].ReadOnly = true; }
            // Column lookups by name ignore case, so the lower-case names here match the price
            // columns created in this method.
            if (uprawnieniaOdczt("91210012") == false) { dgvTowary.Columns["cena netto po"].ReadOnly = true; dgvTowary.Columns["cena netto"].ReadOnly = true; dgvTowary.Columns["cena brutto"].ReadOnly = true; dgvTowary.Columns["cena brutto po"].ReadOnly = true;}

            if (uprawnieniaOdczt("91210015") == false) { gbMenadzer.Enabled = false;}

            if (uprawnieniaOdczt("91300262") == false) { cbStatus.Enabled = false; }

            // A disabled save button, as for a stored 1502, also disables gbMenadzer.
            if (btZapisz.Enabled == false) { gbMenadzer.Enabled = false; }
            try
            {
                // WybranyOdebral is applied once to cbOdebral and then cleared, so a later opening
                // does not reuse it.
                if (WybranyOdebral != "") { cbOdebral.Text = WybranyOdebral; WybranyOdebral = ""; }
            }
            catch { }

        }
    }
}
