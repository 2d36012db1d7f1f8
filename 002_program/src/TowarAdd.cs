/*
 * Edits or creates a goods or service card in one of three database layouts, chosen by the
 * programWspolpraca setting. mikrododaj writes straight into tw__ewid and tw_ceny, and
 * subiektdodaj fills one of three version-specific SQL templates. The standalone path
 * (valraNexDodaj, valraNexPopraw) fills templates for the zenvodor_wyp__ tables and also handles
 * editing, copying, custom fields and a list of materials. The templates sit in hidden rich text
 * boxes whose text comes from the form's resources; their placeholders are replaced with trimmed,
 * quote-doubled control values and dot-decimal numbers. A caller sets edycja, powiel and twid
 * before the form loads, because TowarAdd_Load reads them once to decide which fields to fill and
 * which buttons to show. Chained ValueChanged and Leave handlers keep the four price boxes, the
 * multiplier VatWybrany and the profit, margin and markup boxes consistent, and the licz flag
 * stops a derived value from feeding back into the one the user typed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;

namespace Program
{
    public partial class TowarAdd : Form
    {
        /// <summary>
        /// Connection string taken from settings; each method here opens its own SqlConnection with
        /// it and closes it after its queries.
        /// </summary>
        public string polacz = Properties.Settings.Default.connectString;
        /// <summary>
        /// Set by the caller before Load to open the existing card twid for editing; Load then
        /// fills the controls and shows only button3. The copy path clears it again, and the
        /// materials button refuses to work while it is false, since a card must be saved before
        /// components can be linked to it.
        /// </summary>
        public bool edycja = false;
        /// <summary>
        /// Copy mode. It takes effect only together with edycja in the standalone branch of Load,
        /// where the loaded card becomes a new one with a "_k" suffix on its symbol. While it is
        /// set, materialy returns without loading anything.
        /// </summary>
        public bool powiel = false;
        /// <summary>
        /// Id of the card being edited, kept as text because it is concatenated straight into SQL.
        /// A new card keeps the default "-1", which valraNexDodaj compares against "0" before its
        /// post-insert synchronization.
        /// </summary>
        public string twid = "-1";
        /// <summary>
        /// Kind code of the card. The radio buttons set it to "0" or "1" for mikrododaj, and edit
        /// mode loads it from tw_rodzaj. The materials button and the copy path treat "2" as a
        /// service.
        /// </summary>
        string czyTowar = "0";
        /// <summary>
        /// Version number of the external database, read in Load from its 'wer' extended property;
        /// subiektdodaj picks its SQL template using the thresholds 12700, 12800 and 13000. It
        /// stays 0 in the other modes.
        /// </summary>
        decimal wersjaGT = 0;
        /// <summary>
        /// Only builds the controls. The public fields must be set between construction and
        /// showing, since nothing reads them until the Load event.
        /// </summary>
        public TowarAdd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false when the given id appears in the upr_id column of the settings permission
        /// table, and true when it is absent. It also returns false if the table cannot be read,
        /// for example when it is null and accessing Rows throws. Callers disable controls on
        /// false, so an id listed in the table acts as a restriction.
        /// </summary>
        private bool uprawnieniaOdczt(string uprawnienie)
        {
            try
            {
                foreach (DataRow dr in Properties.Settings.Default.programUprawnieniaTabela.Rows)
                {
                    if (dr["upr_id"].ToString() == uprawnienie)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Three independent if blocks keyed on programWspolpraca configure the form; only the
        /// standalone block handles edit, copy, custom fields, permissions and materials. In every
        /// mode, the final lines select the text of each price box so typing replaces it, then give
        /// focus to the symbol box.
        /// </summary>
        private void TowarAdd_Load(object sender, EventArgs e)
        {
            // This mode saves through mikrododaj, which takes VAT, unit and group from its
            // defaults row and writes a zero purchase price, so those controls are hidden. The
            // goods/service choice moves to the radio buttons that feed czyTowar; rTowar starts
            // checked and czyTowar starts as "0", so the two agree before any click.
            if (Properties.Settings.Default.programWspolpraca == "mikro")
            {
                label5.Visible = false;
                nrCenaZakup.Visible = false;
                button1.Text = "Dodaj";
                button2.Visible = false;

                rTowar.Visible = true;
                rUsluga.Visible = true;
                label6.Visible = false;
                cbVat.Visible = false;
                cbVat2.Visible = false;
                nrCenaZakupBrutto.Visible = false;
                label7.Visible = false;
                pkwiu.Visible = false;
            }

            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                symbol.MaxLength = 100;
                // Without braces this condition guards only the next statement. The name may grow
                // to 200 characters only when both the external database name and the warehouse id
                // are configured; the barcode lines after it run in every standalone case.
                if(Properties.Settings.Default.enovaBaza!="" && Properties.Settings.Default.enovaMagazynId>0)
                nazwa.MaxLength = 200;

                label12.Visible = true;
                kodKreskowy1.Visible = true;

                cbBazar.Text = "Nie";

                SqlConnection cn1 = new SqlConnection(polacz);
                // The third column turns a rate into a gross multiplier, (100 + rate) / 100, as
                // text with dots replaced by commas, so a rate of 23 gives text starting "1,23"
                // that Convert.ToDecimal reads under a comma-decimal culture. Only visible rates
                // are listed, in their default order.
                string sq1 = "select vat_Id,vat_Symbol,REPLACE( convert (varchar(30),(100+vat_Stawka)/100,1),'.',',')stawka from zenvodor_wyp__sl_vat where vat_CzyWidoczna=1 order by vat_PozDomyslna";

                cn1.Open();
                SqlDataAdapter vatAdapt1 = new SqlDataAdapter(sq1, cn1);
                DataSet vatDane1 = new DataSet();
                vatAdapt1.Fill(vatDane1);
                cn1.Close();

                // Both combo boxes are bound to the same DataTable on the same form, so WinForms
                // gives them one shared binding position. Picking a symbol in cbVat therefore
                // moves cbVat2 too, which raises cbVat2_SelectedIndexChanged and recomputes
                // VatWybrany; cbVat's own handler is empty.
                cbVat.DataSource = vatDane1.Tables[0];
                cbVat2.DataSource = vatDane1.Tables[0];

                cbVat.DisplayMember = vatDane1.Tables[0].Columns["vat_Symbol"].ToString();
                cbVat.ValueMember = vatDane1.Tables[0].Columns["vat_id"].ToString();

                cbVat2.DisplayMember = vatDane1.Tables[0].Columns["stawka"].ToString();
                cbVat2.ValueMember = vatDane1.Tables[0].Columns["vat_id"].ToString();
                // Seeds the multiplier from the first listed rate before any price is touched.
                // Removing ".00" or ",00" turns a text such as "1,00" into "1".
                VatWybrany = Convert.ToDecimal(cbVat2.Text.ToString().Replace(".00", "").Replace(",00", ""));

                // Fills the group and department lists first, so both the default texts set next
                // and the stored texts set in edit mode are applied to loaded lists.
                filtry();
                cbGrupa.Text = "Podstawowa";
                cbDzial.Text = "Brak";
                // All three save buttons share button2's spot; the edit and copy code below
                // decides which of them is visible.
                button1.Location=button2.Location;
                button3.Location = button2.Location;

                // Edit mode enables the fields the designer marks as available only after saving,
                // hides the add buttons and shows button3, then copies one stored row into the
                // controls. All reads sit inside one try, so an error shows "Odczyt towaru" with
                // the message and leaves the later fields at their defaults. Columns that may be
                // missing or null get their own inner try.
                if (edycja)
                {
                    try
                    {
                        chWymuszajOpis.Enabled = true;
                        chWymuszajOpisUkryty.Enabled = true;
                        chMechanikProwizja.Enabled = true;
                        chHaldlowiecProwizja.Enabled = true;
                        gbPolaWlasne.Text = "Pola własne";
                        gbOpcje.Text = "Pola własne i opcje";
                        gbInne.Text = "Inne opcje";

                        textTwPole1.Enabled = true;
                        textTwPole2.Enabled = true;
                        textTwPole3.Enabled = true;
                        textTwPole4.Enabled = true;
                        textTwPole5.Enabled = true;
                        textTwPole6.Enabled = true;

                        textKodyInne.Enabled = true;
                        textKomunikat.Enabled = true;
                        chKomunikatOkno.Enabled = true;
                        textUwagi.Enabled = true;

                        nrMin.Enabled = true;
                        nrMax.Enabled = true;
                         
                        button1.Visible = false;
                        button2.Visible = false;
                        button3.Visible = true;
                        cbBazar.Enabled = true;

                        cn1.Open();
                        // Reads the card with its optional parameter row and its stock row for the
                        // current ProgramSymbolZlec. The warehouse filter sits in the ON clause,
                        // so a card without such a row still comes back, with nulls in those
                        // columns, instead of being dropped.
                        SqlDataAdapter towarAdapt = new SqlDataAdapter("select * from [zenvodor_wyp__towary] left join [zenvodor_wyp__towaryParametry] on tw_id=twp_twid left join zenvodor_wyp__towaryParametryMag on twpm_twid=tw_id and isnull(twpm_magSymb,'')='" + Properties.Settings.Default.ProgramSymbolZlec + "' where tw_id=" + twid, cn1);
                        DataTable towarDane = new DataTable();

                        towarAdapt.Fill(towarDane);
                        cn1.Close();

                        // The table is bound to the hidden dataGridView1 and read back through
                        // Rows[0]. FormattedValue gives display text, and Value.ToString() of a
                        // database null gives an empty string.
                        dataGridView1.DataSource = towarDane;

                        symbol.Text = dataGridView1.Rows[0].Cells["tw_symbol"].FormattedValue.ToString();
                        nazwa.Text = dataGridView1.Rows[0].Cells["tw_nazwa"].FormattedValue.ToString();
                        opis.Text = dataGridView1.Rows[0].Cells["tw_opis"].FormattedValue.ToString();
                        textJm.Text = dataGridView1.Rows[0].Cells["tw_jm"].FormattedValue.ToString();
                        cbGrupa.Text = dataGridView1.Rows[0].Cells["tw_grupa"].FormattedValue.ToString();

                        try
                        {
                            cbDzial.Text = dataGridView1.Rows[0].Cells["tw_dzial"].FormattedValue.ToString();
                        }
                        catch
                        {
                            //do nothing
                        }

                        try
                        {
                            // A bit column's value prints as "True", so that is the text compared
                            // here and for tw_MPP, twp_komunikatOkno and twp_liczCzas.
                            if ( dataGridView1.Rows[0].Cells["tw_marza"].Value.ToString() == "True")
                            {
                                chMarza.Checked = true;
                            }
                        }
                        catch
                        {
                            //do nothing
                        }

                        pkwiu.Text = dataGridView1.Rows[0].Cells["tw_pkwiu"].FormattedValue.ToString();
                        czyTowar = dataGridView1.Rows[0].Cells["tw_rodzaj"].FormattedValue.ToString();
                        // The VAT id is applied before any price. Through the shared binding it
                        // also moves cbVat2 and sets VatWybrany, so the gross/net conversions
                        // fired by the price assignments below use this card's rate.
                        cbVat.SelectedValue = dataGridView1.Rows[0].Cells["tw_vatid"].Value;

                        // Only the net purchase price and the gross sale price are stored;
                        // assigning them fires the handlers that derive the gross purchase and net
                        // sale prices. The purchase price is set first so that, when the sale
                        // price arrives, profit, margin and markup are computed against it.
                        nrCenaZakup.Value = Convert.ToDecimal(dataGridView1.Rows[0].Cells["tw_cenanettoewidencyjna"].FormattedValue.ToString());
                        nrKlient.Value = Convert.ToDecimal(dataGridView1.Rows[0].Cells["tw_pktKlient"].FormattedValue.ToString());
                        nrMechanik.Value = Convert.ToDecimal(dataGridView1.Rows[0].Cells["tw_pktMechanik"].FormattedValue.ToString());
                        nrHandlowiec.Value = Convert.ToDecimal(dataGridView1.Rows[0].Cells["tw_pktHandlowiec"].FormattedValue.ToString());

                        kodKreskowy1.Text = dataGridView1.Rows[0].Cells["tw_kodKreskowy1"].FormattedValue.ToString();
                        nrCena.Value = Convert.ToDecimal(dataGridView1.Rows[0].Cells["tw_cenabrutto"].FormattedValue.ToString());

                        try
                        {
                            // The previous markup is shown with two decimals in the current
                            // culture; pcPrzeniesMechanika can copy it back into nrNarzut.
                            laNarzutPoprzedni.Text = Convert.ToDecimal(dataGridView1.Rows[0].Cells["tw_narzut"].FormattedValue.ToString()).ToString("n2");
                        }
                        catch
                        {
                            laNarzutPoprzedni.Text = "0,00";
                        }

                        try
                        {   
                        // The colour is rebuilt from three stored components. A null, non-numeric
                        // or out-of-range component throws, and the catch falls back to the
                        // designer's default (255, 192, 192).
                        towarKolor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt16(dataGridView1.Rows[0].Cells["tw_kR"].Value.ToString())
                                                                            ,Convert.ToInt16(dataGridView1.Rows[0].Cells["tw_kG"].Value.ToString())
                                                                            ,Convert.ToInt16(dataGridView1.Rows[0].Cells["tw_kB"].Value.ToString()));
                        }
                        catch
                        {
                            towarKolor.BackColor = System.Drawing.Color.FromArgb(255,192,192);
                        }

                        try
                        {
                            // Express counts as set only when the stored text is exactly "1"; any
                            // other value, or a read error, clears the box.
                            if (dataGridView1.Rows[0].Cells["tw_express"].Value.ToString()== "1")
                            {
                                chExpress.Checked = true;
                            }
                            else
                            {
                                chExpress.Checked = false;
                            }
                        }
                        catch
                        {
                            chExpress.Checked = false;
                        }

                        // This read is outside any inner try. A null gives an empty string and
                        // unchecks the box, but a missing column would end the whole edit load in
                        // the outer catch.
                        if (dataGridView1.Rows[0].Cells["tw_MPP"].Value.ToString() == "True")
                        {
                            chMpp.Checked = true;
                        }
                        else
                        {
                            chMpp.Checked = false;
                        }

                        try
                        {
                            // nrExpress accepts -10 to 10, so a stored priority outside that range
                            // throws and becomes 0, as does a null, which converts from an empty
                            // string.
                            nrExpress.Value= Convert.ToDecimal(dataGridView1.Rows[0].Cells["tw_expressPriorytet"].Value.ToString());
                        }
                        catch
                        {
                            nrExpress.Value = 0;
                        }

                        //cechy parametrów

                        try
                        {
                            // The four parameter flags are stored as 1/0 and compared to "1"; a
                            // card without a parameter row has nulls here, so all four end
                            // unchecked.
                            if (dataGridView1.Rows[0].Cells["twp_opis"].Value.ToString() == "1")
                            {
                                chWymuszajOpis.Checked = true;
                            }
                            else
                            {
                                chWymuszajOpis.Checked = false;
                            }
                        }
                        catch
                        {
                            chWymuszajOpis.Checked = false;
                        }

                        try
                        {
                            if (dataGridView1.Rows[0].Cells["twp_opisukryty"].Value.ToString() == "1")
                            {
                                chWymuszajOpisUkryty.Checked = true;
                            }
                            else
                            {
                                chWymuszajOpisUkryty.Checked = false;
                            }
                        }
                        catch
                        {
                            chWymuszajOpisUkryty.Checked = false;
                        }

                        try
                        {
                            if (dataGridView1.Rows[0].Cells["twp_prowMechanik"].Value.ToString() == "1")
                            {
                                chMechanikProwizja.Checked = true;
                            }
                            else
                            {
                                chMechanikProwizja.Checked = false;
                            }
                        }
                        catch
                        {
                            chMechanikProwizja.Checked = false;
                        }

                        try
                        {
                            if (dataGridView1.Rows[0].Cells["twp_prowHandlowiec"].Value.ToString() == "1")
                            {
                                chHaldlowiecProwizja.Checked = true;
                            }
                            else
                            {
                                chHaldlowiecProwizja.Checked = false;
                            }
                        }
                        catch
                        {
                            chHaldlowiecProwizja.Checked = false;
                        }

                        // Custom fields, related codes and notes come from the left-joined
                        // parameter row; when that row is missing, each cell is null and its box
                        // is simply cleared.
                        textTwPole1.Text = dataGridView1.Rows[0].Cells["twp_pole1"].Value.ToString();
                        textTwPole2.Text = dataGridView1.Rows[0].Cells["twp_pole2"].Value.ToString();
                        textTwPole3.Text = dataGridView1.Rows[0].Cells["twp_pole3"].Value.ToString();
                        textTwPole4.Text = dataGridView1.Rows[0].Cells["twp_pole4"].Value.ToString();
                        textTwPole5.Text = dataGridView1.Rows[0].Cells["twp_pole5"].Value.ToString();
                        textTwPole6.Text = dataGridView1.Rows[0].Cells["twp_pole6"].Value.ToString();
                        textKodyInne.Text = dataGridView1.Rows[0].Cells["twp_kodyInne"].Value.ToString();
                        textUwagi.Text = dataGridView1.Rows[0].Cells["twp_uwagi"].Value.ToString();

                        try
                        {
                            // An empty stored value falls back to "Nie", the first choice of the
                            // drop-down list.
                            cbBazar.Text = dataGridView1.Rows[0].Cells["twp_bazar"].Value.ToString();
                            if(cbBazar.Text=="")
                            {
                                cbBazar.Text="Nie";
                            }
                        }
                        catch
                        {
                            cbBazar.Text = "Nie";
                        }

                        try
                        {
                        textKomunikat.Text = dataGridView1.Rows[0].Cells["twp_komunikat"].Value.ToString();
                        }
                        catch
                        {
                            //do nothing
                        }

                        try
                        {
                            if (dataGridView1.Rows[0].Cells["twp_komunikatOkno"].Value.ToString() == "True")
                            {
                                chKomunikatOkno.Checked = true;
                            }
                            else
                            {
                                chKomunikatOkno.Checked = false;
                            }
                        }
                        catch
                        {
                            //do nothing
                        }

                        try
                        {
                            if (dataGridView1.Rows[0].Cells["twp_liczCzas"].Value.ToString() == "True")
                            {
                                chLiczCzasRezerwacji.Checked = true;
                            }
                            else
                            {
                                chLiczCzasRezerwacji.Checked = false;
                            }
                        }
                        catch
                        {
                            //do nothing
                        }

                        //magazyn 

                        try
                        {
                            // Minimum and maximum stock come from the row for the current
                            // ProgramSymbolZlec; when there is no such row, or a value is out of
                            // range, each falls back to 0.
                            nrMin.Value = Convert.ToDecimal(dataGridView1.Rows[0].Cells["twpm_min"].FormattedValue.ToString());
                        }
                        catch
                        {
                            nrMin.Value = 0;
                        }

                        try
                        {
                            nrMax.Value = Convert.ToDecimal(dataGridView1.Rows[0].Cells["twpm_max"].FormattedValue.ToString());
                        }
                        catch
                        {
                            nrMax.Value = 0;
                        }

                        // When either external warehouse id is configured, the card can only be
                        // viewed here: button3 is disabled, relabelled and loses its image.
                        if (Properties.Settings.Default.enovaMagazynId > 0 || Properties.Settings.Default.optimaMagazynId>0)
                        {
                            button3.Enabled = false;
                            button3.Text = "Podgląd pozycji\r\nEdycja z programu magazynowego";
                            button3.Image = null;
                        }
                    }
                    catch (Exception ev)
                    {
                        MessageBox.Show("Odczyt towaru: " + ev.Message);
                    }

                    // Copy mode turns the loaded card into a new one. Custom fields and options
                    // are disabled, the symbol gets a "_k" suffix and the barcode is cleared,
                    // because the add buttons reject any symbol or barcode already in use. edycja
                    // is reset so the materials button refuses; button1 is always shown, and
                    // button2 is added when czyTowar is "2".
                    if (powiel)
                    {
                        gbPolaWlasne.Enabled = false;
                        gbOpcje.Enabled = false;

                        symbol.Text= symbol.Text = symbol.Text + "_k";
                        kodKreskowy1.Text = "";
                        edycja = false;

                        button1.Visible = false;
                        button2.Visible = false;
                        button3.Visible = false;
                        if (czyTowar == "1")
                        {
                            button1.Visible = false;
                        }

                        button1.Visible = true;
                        button1.Enabled = true;
                        if (czyTowar == "2")
                        {
                            button2.Visible = true;
                            button2.Enabled = true;
                        }
                    }
                }

                // Runs after the edit block, so in the standard edition it disables the PRO-only
                // controls even on a card opened for editing. It also shows the red PRO notice on
                // the second tab.
                if (Properties.Settings.Default.programStandard)
                {
                    nrKlient.Enabled = false;
                    nrMechanik.Enabled = false;
                    nrHandlowiec.Enabled = false;

                    chWymuszajOpis.Enabled = false;
                    chWymuszajOpisUkryty.Enabled = false;
                    chMechanikProwizja.Enabled = false;
                    chHaldlowiecProwizja.Enabled = false;

                    textTwPole1.Enabled = false;
                    textTwPole2.Enabled = false;
                    textTwPole3.Enabled = false;
                    textTwPole4.Enabled = false;
                    textTwPole5.Enabled = false;
                    textTwPole6.Enabled = false;

                    textKodyInne.Enabled = false;
                    textKomunikat.Enabled = false;
                    chKomunikatOkno.Enabled = false;
                    textUwagi.Enabled = false;

                    nrMin.Enabled = false;
                    nrMax.Enabled = false;

                    gbPolaWlasne.Text = "Pola własne - dostępne w wersji PRO";
                    gbInne.Text = "Inne opcje - dostępne w wersji PRO";
                    label15.Visible = true;
                }
                else
                {
                    // Custom field captions come from settings; an empty caption disables its text
                    // box and labels the field as unused. This also runs after the edit block, so
                    // unused fields stay disabled while editing.
                    laTwPole1.Text=Properties.Settings.Default.twPole1;
                    if (laTwPole1.Text == "")
                    {
                        textTwPole1.Enabled = false;
                        laTwPole1.Text = "Pole 1 nieużywane";
                    }

                    laTwPole2.Text = Properties.Settings.Default.twPole2;
                    if (laTwPole2.Text == "")
                    {
                        textTwPole2.Enabled = false;
                        laTwPole2.Text = "Pole 2 nieużywane";
                    }

                    laTwPole3.Text = Properties.Settings.Default.twPole3;
                    if (laTwPole3.Text == "")
                    {
                        textTwPole3.Enabled = false;
                        laTwPole3.Text = "Pole 3 nieużywane";
                    }

                    laTwPole4.Text = Properties.Settings.Default.twPole4;
                    if (laTwPole4.Text == "")
                    {
                        textTwPole4.Enabled = false;
                        laTwPole4.Text = "Pole 4 nieużywane";
                    }

                    laTwPole5.Text = Properties.Settings.Default.twPole5;
                    if (laTwPole5.Text == "")
                    {
                        textTwPole5.Enabled = false;
                        laTwPole5.Text = "Pole 5 nieużywane";
                    }

                    laTwPole6.Text = Properties.Settings.Default.twPole6;
                    if (laTwPole6.Text == "")
                    {
                        textTwPole6.Enabled = false;
                        laTwPole6.Text = "Pole 6 nieużywane";
                    }

                }

                // The per-unit point labels take the card's unit: with a loaded unit "kg", "Punkty
                // dla klienta za 1 szt.:" becomes "... za 1 kg:". The replace is case-sensitive
                // and runs after edit loading, so a new card shows the default "Szt.".
                laKlient.Text = laKlient.Text.Replace("szt.", textJm.Text);
                laMechanik.Text = laMechanik.Text.Replace("szt.", textJm.Text);
                laHandlowiec.Text = laHandlowiec.Text.Replace("szt.", textJm.Text);

                // Depending on the selected program and its purpose setting, the mechanic wording
                // in one label and one check box is replaced with one of two alternatives.
                if (Properties.Settings.Default.programWybrany == "SerwisGT" && Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                {
                    laMechanik.Text = laMechanik.Text.Replace("mechanika", "serwisanta");
                    chMechanikProwizja.Text = chMechanikProwizja.Text.Replace("mechanikowi", "serwisantowi");
                }
                else if (Properties.Settings.Default.programWybrany != "SerwisGT" && Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                {
                    laMechanik.Text = laMechanik.Text.Replace("mechanika", "prowadzącego");
                    chMechanikProwizja.Text = chMechanikProwizja.Text.Replace("mechanikowi", "prowadzącemu");
                }

                // For a new card twid is still "-1" and the list is filled for that id; in copy
                // mode materialy returns at once.
                materialy();

                // Each of these ids, when present in the permission table, locks something. The
                // first disables saving edits; the second locks the sale price, net price, margin,
                // markup and profit boxes.
                if (!uprawnieniaOdczt("10200003"))
                {button3.Enabled = false;}

                if (!uprawnieniaOdczt("10200005"))
                {
                nrCenaNetto.Enabled = false;
                nrCena.Enabled = false;
                nrMarza.Enabled = false;
                nrNarzut.Enabled = false;
                nrZysk.Enabled = false;
}
            }

            // External-program mode disables the extra and materials groups, since subiektdodaj
            // reads none of their controls. It binds the VAT lists as the standalone branch does,
            // but from that program's rate table, and reads the database version used to select a
            // template.
            if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
            {
                gbDodatkowe.Enabled = false;
                gbMaterialy.Enabled = false;
                SqlConnection cn1 = new SqlConnection(polacz);
                string sq1 = "select vat_Id,vat_Symbol,REPLACE( convert (varchar(30),(100+vat_Stawka)/100,1),'.',',')stawka from sl_StawkaVAT where vat_CzyWidoczna=1 order by vat_PozDomyslna";

                cn1.Open();
                SqlDataAdapter vatAdapt1 = new SqlDataAdapter(sq1, cn1);
                DataSet vatDane1 = new DataSet();
                vatAdapt1.Fill(vatDane1);
                cn1.Close();

                cbVat.DataSource = vatDane1.Tables[0];
                cbVat2.DataSource = vatDane1.Tables[0];

                cbVat.DisplayMember = vatDane1.Tables[0].Columns["vat_Symbol"].ToString();
                cbVat.ValueMember = vatDane1.Tables[0].Columns["vat_id"].ToString();

                cbVat2.DisplayMember = vatDane1.Tables[0].Columns["stawka"].ToString();
                cbVat2.ValueMember = vatDane1.Tables[0].Columns["vat_id"].ToString();
                VatWybrany = Convert.ToDecimal(cbVat2.Text.ToString().Replace(".00", "").Replace(",00", ""));

                // Reads the 'wer' extended property, strips its dots and keeps the first five
                // characters as a number. A stored value whose digits begin with 12805 gives
                // 12805, which subiektdodaj maps to its middle template; the version is also
                // appended to the window title.
                string wer1 = "SELECT CAST( left(REPLACE( cast (value as varchar(88)),'.',''),5) as numeric) wersja, value FROM fn_listextendedproperty(default, default, default, default, default, default, default) where name='wer'";
                cn1.Open();
                SqlDataAdapter wer1Adapt = new SqlDataAdapter(wer1, cn1);
                DataTable wer1Dane = new DataTable();
                wer1Adapt.Fill(wer1Dane);
                cn1.Close();

                wersjaGT = Convert.ToDecimal(wer1Dane.Rows[0][0].ToString());

                this.Text = this.Text + " - wersja Subiekta: " + wersjaGT.ToString(); 
            }
            // Select(0, 10) highlights the first ten characters of each number box, so typing
            // replaces the shown value; focus then goes to the symbol box.
            nrCena.Select(0, 10);
            nrCenaNetto.Select(0, 10);
            nrCenaZakup.Select(0, 10);
            nrCenaZakupBrutto.Select(0, 10);
            nrZysk.Select(0, 10);
            nrNarzut.Select(0, 10);
            nrMarza.Select(0, 10);
            symbol.Select();
        }

        /// <summary>
        /// Reloads the component list for twid from zenvodor_wyp__towaryMaterialy joined to the
        /// component cards. It is called after Load, after each material change and on every tab
        /// switch; any error leaves the grid as it was, without a message.
        /// </summary>
        private void materialy()
        {

            if (powiel)
            {
                return;
            }
            try
            {
                SqlConnection cn = new SqlConnection(polacz);
                // Each symbol gets a kind prefix: a service (tw_rodzaj 2) with symbol ABC shows as
                // "(U) ABC", and any other kind as "(T) ...". The column aliases become the grid
                // headers, which are matched by name below and by the material buttons.
                string sq = "select [mat_id], tw_id,'('+ case when tw_rodzaj =2 then 'U' else 'T' end + ') ' +tw_symbol Symbol, tw_nazwa Nazwa,mat_ilosc Ilość,tw_jm JM, tw_cenaNetto Netto,tw_cenaBrutto Brutto from zenvodor_wyp__towaryMaterialy "+
                    " inner join zenvodor_wyp__towary on tw_id=mat_idMat where mat_idTw=" + twid+ " order by tw_symbol";

                cn.Open();
                SqlDataAdapter matAdapt = new SqlDataAdapter(sq, cn);
                DataTable matDane = new DataTable();
                matAdapt.Fill(matDane);
                cn.Close();

                dgvMaterialy.DataSource = matDane;

                foreach (DataGridViewColumn column in dgvMaterialy.Columns)
                {
                    // The id columns are hidden but stay in the grid, because btMaterialUsun and
                    // btMaterialPopraw read mat_id from the current row.
                    if (column.Name == "mat_id" || column.Name == "tw_id")
                    {
                        column.Visible = false;
                    }

                    if (column.Name == "Netto" || column.Name == "Brutto")
                    {
                        // Prices get two decimals and quantities three, both right-aligned;
                        // btMaterialPopraw reads Ilość back as text.
                        column.DefaultCellStyle.Format = "n2";
                        column.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    }

                    if (column.Name == "Ilość")
                    {
                        column.DefaultCellStyle.Format = "n3";
                        column.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    }

                    if (column.Name == "Symbol")
                    {column.Width = 100;}
                    if (column.Name == "Nazwa")
                    { column.Width = 200; }
                    if (column.Name == "Ilość")
                    { column.Width = 70; }
                    if (column.Name == "JM")
                    { column.Width = 30; }


                }

       }
            catch{
                return;
            }
        }
        /// <summary>
        /// Fills the group and department lists from the distinct values already used on cards. One
        /// connection is opened before both queries and closed after them. Each query has its own
        /// try, so a failure shows a "filtry" message and the other list still loads.
        /// </summary>
        private void filtry()
        {
            
            SqlConnection cn1 = new SqlConnection(polacz);
            cn1.Open();
            try
            {
                string sq1 = "";
                // The query is chosen from AppSettingManager's sqlProgram value, not from
                // Properties.Settings. If that value does not match, sq1 stays empty, Fill throws
                // for lack of command text, and the catch shows the message.
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                {
                    // Null and empty groups both become "Brak". GROUP BY still returns them as two
                    // rows, but both read (1, Brak), so DISTINCT folds them into one. Every row
                    // has id 1, so only the display name matters, and Load picks entries by Text.
                    sq1 = "SELECT  distinct 1 id , case when tw_grupa='' then 'Brak' else isnull(tw_grupa,'Brak') end  nazwa FROM zenvodor_wyp__towary group by tw_grupa order by nazwa  ";
                }
                SqlDataAdapter filtrAdapt = new SqlDataAdapter(sq1, cn1);
                DataTable filtrDane = new DataTable();
                filtrAdapt.Fill(filtrDane);

                cbGrupa.ValueMember = "id";
                cbGrupa.DisplayMember = "nazwa";
                cbGrupa.DataSource = filtrDane;
            }
            catch (Exception ev)
            {

                MessageBox.Show("filtry: " + ev.Message.ToString());
            }

            try
            {
                string sq1 = "";
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                {
                    sq1 = "SELECT distinct 1 id , case when tw_dzial='' then 'Brak' else isnull(tw_dzial,'Brak') end nazwa FROM zenvodor_wyp__towary group by tw_dzial order by nazwa  ";
                }
                SqlDataAdapter filtrAdapt = new SqlDataAdapter(sq1, cn1);
                DataTable filtrDane = new DataTable();
                filtrAdapt.Fill(filtrDane);

                cbDzial.ValueMember = "id";
                cbDzial.DisplayMember = "nazwa";
                cbDzial.DataSource = filtrDane;
            }
            catch (Exception ev)
            {
                MessageBox.Show("filtry: " + ev.Message.ToString());
            }

            cn1.Close();

        }

        /// <summary>
        /// Adds a card in the tw__ewid/tw_ceny layout. The user enters the gross price, and the net
        /// price is derived from the default VAT rate of the pd__ewid row with pd_id 1; unit, VAT
        /// and group for the new card come from that same row.
        /// </summary>
        private void mikrododaj()
        {
            SqlConnection cn = new SqlConnection(polacz);
            string sq = " declare @twvat int " +
                         " set @twvat = (select pd_tu_idstawkivat from pd__ewid where pd_id=1) " +
                         "SELECT [vat_Stawka]+100 FROM [sl_StawkiVAT] where [vat_Id]=@twvat";
            cn.Open();
            SqlDataAdapter vatdane = new SqlDataAdapter(sq, cn);
            DataSet areavat = new DataSet();
            vatdane.Fill(areavat);
            cn.Close();
            // Turns the rate-plus-100 value into an integer divisor by deleting every "0" and ","
            // from its text; for example, "123,0000" becomes 123.
            int areastawka = Convert.ToInt32(areavat.Tables[0].Rows[0][0].ToString().Replace("0", "").Replace(",", ""));

            // Runs as one batch. It reads the defaults, takes the next ids as max+1 of tw__ewid
            // and tw_ceny, inserts the card with kind czyTowar, and inserts price rows for levels
            // 1 to 3 with only level 1 priced. It then moves the identyfikator counters past the
            // ids used: card id plus 1, price id plus 3. The level 1 net price is gross / divisor
            // × 100, so gross 123.00 with divisor 123 gives 100.00.
            string sq1 = " declare @twjm varchar(10) " +
               " set @twjm = (select pd_tu_JednMiary from pd__ewid where pd_id=1) " +
               " declare @twvat int " +
               " set @twvat = (select pd_tu_idstawkivat from pd__ewid where pd_id=1) " +
               " declare @twgr int " +
               " set @twgr = (select pd_tu_IdGrupy from pd__ewid where pd_id=1) " +
               " declare @twid int " +
               " set @twid= (select max(tw_id)+1 from tw__ewid) " +
               " declare @tcid int " +
               " set @tcid = (select max (tc_id)+1 from tw_ceny) " +
               "insert into tw__ewid (tw_id,tw_rodzaj,tw_symbol,tw_nazwa,tw_opis, tw_idstawkivat,tw_jednmiary,tw_idgrupy,tw_cenazakupu,tw_usuniety) " +
               "values(@twid," + czyTowar + ",@symbol,@nazwa,@opis,@twvat,@twjm,@twgr,0,0) " +
               "insert into tw_ceny (tc_id,tc_idtowaru,tc_idpoziomu,tc_cenanetto,tc_cenabrutto,tc_narzut,tc_marza,tc_zysk) " +
               "values (@tcid,@twid,1," + ((Convert.ToDecimal(nrCena.Value) / (decimal)areastawka) * 100).ToString("0.00").Replace(",", ".").Replace(" ", "") + "," + nrCena.Value.ToString("0.00").Replace(",", ".").Replace(" ", "") + ",0,100,100) " +
               "insert into tw_ceny (tc_id,tc_idtowaru,tc_idpoziomu,tc_cenanetto,tc_cenabrutto,tc_narzut,tc_marza,tc_zysk) " +
               "values (@tcid+1,@twid,2,0,0,0,0,0) " +
               "insert into tw_ceny (tc_id,tc_idtowaru,tc_idpoziomu,tc_cenanetto,tc_cenabrutto,tc_narzut,tc_marza,tc_zysk) " +
               "values (@tcid+2,@twid,3,0,0,0,0,0) " +
               "update identyfikator set [tw__ewid]=@twid+1 where idid=1" +
               " update identyfikator set [tw_ceny]=@tcid+3 where idid=1 ";

            try
            {
                SqlCommand cm1 = new SqlCommand(sq1, cn);
                // Symbol, name and description go in as parameters; the numeric values above are
                // inlined as dot-decimal literals with spaces removed.
                cm1.Parameters.AddWithValue("@symbol", symbol.Text);
                cm1.Parameters.AddWithValue("@nazwa", nazwa.Text);
                cm1.Parameters.AddWithValue("@opis", opis.Text);
                cn.Open();
                int i = cm1.ExecuteNonQuery();
                cn.Close();
                // On success the form closes; any error shows the full exception text and leaves
                // the form open.
                Close();
            }
            catch (Exception ev)
            {

                MessageBox.Show(ev.ToString());
            }
        }

        /// <summary>
        /// Saves an edited standalone card in one T-SQL batch wrapped in BEGIN TRANSACTION and TRY.
        /// The parameter rows are replaced, the card row is updated from the hidden rValraNexPopraw
        /// template, and symbol, name and description are copied into the tables that keep their
        /// own copies of them.
        /// </summary>
        private void valraNexPopraw()
        {

            // woda carries the MPP check box into the <tw_MPP> placeholder as 0 or 1.
            string woda="0";
            if (chMpp.Checked)
            { woda= "1"; }
            SqlConnection cn = new SqlConnection(polacz);

            string sq = " begin transaction begin try  ";
            // The parameter row and this warehouse's stock row are deleted and reinserted rather
            // than updated, so a card that had no such rows gets them on its first edit save.
            sq = sq + " delete from zenvodor_wyp__towaryParametry where twp_twid =" + twid;
            sq = sq + " delete from zenvodor_wyp__towaryParametryMag where twpm_magSymb='" + Properties.Settings.Default.ProgramSymbolZlec + "' and twpm_twid =" + twid;
            // Booleans become 1 or 0 by text replacement ("True" to "1"), and free text is trimmed
            // with single quotes doubled. Min and max are formatted "0.00" and given a dot decimal
            // separator, so 2,5 becomes "2.50".
            sq = sq + " insert into zenvodor_wyp__towaryParametry (twp_twid,twp_opis,twp_opisukryty,twp_prowMechanik,twp_prowHandlowiec, twp_pole1, twp_pole2, twp_pole3, twp_pole4, twp_pole5,twp_pole6,twp_kodyInne,twp_uwagi,twp_bazar,twp_komunikat,twp_komunikatOkno,twp_liczCzas) " +
                     "values (" + twid + "," + chWymuszajOpis.Checked.ToString().Replace("True", "1").Replace("False", "0") + "," + chWymuszajOpisUkryty.Checked.ToString().Replace("True", "1").Replace("False", "0") + "," + chMechanikProwizja.Checked.ToString().Replace("True", "1").Replace("False", "0") + ","
                     + chHaldlowiecProwizja.Checked.ToString().Replace("True", "1").Replace("False", "0") + ",'" + textTwPole1.Text.Trim().Replace("'", "''") + "','" + textTwPole2.Text.Trim().Replace("'", "''") + "','"
                     + textTwPole3.Text.Trim().Replace("'", "''") + "','" + textTwPole4.Text.Trim().Replace("'", "''") + "','" + textTwPole5.Text.Trim().Replace("'", "''") + "','" + textTwPole6.Text.Trim().Replace("'", "''") + "','"
                     + textKodyInne.Text.Trim().Replace("'", "''") + "','" + textUwagi.Text.Trim().Replace("'", "''") + "','" + cbBazar.Text + "','" + textKomunikat.Text.Trim().Replace("'", "''") + "'," + chKomunikatOkno.Checked.ToString().Replace("True", "1").Replace("False", "0") + "," + chLiczCzasRezerwacji.Checked.ToString().Replace("True", "1").Replace("False", "0") + ")   "
                     + " insert into zenvodor_wyp__towaryParametryMag (twpm_twid,twpm_magSymb,twpm_min,twpm_max) values (" + twid + ",'" + Properties.Settings.Default.ProgramSymbolZlec + "'," + nrMin.Value.ToString("0.00").Replace(",", ".").Replace(" ", "") + "," + nrMax.Value.ToString("0.00").Replace(",", ".").Replace(" ", "") + ")";

         

            // Placeholders are filled the same way as in valraNexDodaj, except <tw_rodzaj>, which
            // becomes empty here. Colour components are quoted, the express priority is formatted
            // without decimals, and chMarza becomes 0 or 1.
            sq = sq + rValraNexPopraw.Text.Replace("<tw_id>", "(select MAX(isnull(tw_id,0))+1 from [zenvodor_wyp__towary])").Replace("<tw_rodzaj>", "").Replace("<tw_symbol>", symbol.Text.Trim().Replace("'", "''")).Replace("<tw_nazwa>", nazwa.Text.Trim().Replace("'", "''"))
                   .Replace("<tw_opis>", opis.Text.Trim().Replace("'", "''")).Replace("<tw_grupa>", cbGrupa.Text.Trim().Replace("'", "''")).Replace("<tw_vatid>", cbVat.SelectedValue.ToString()).Replace("<tw_jm>", textJm.Text.Trim().Replace("'", "''"))
                   .Replace("<tw_pkwiu>", pkwiu.Text.Trim().Replace("'", "''")).Replace("<tw_cenaNetto>", nrCenaNetto.Value.ToString("0.00").Replace(",", ".").Replace(" ", "")).Replace("<tw_cenaBrutto>", nrCena.Value.ToString("0.00").Replace(",", ".").Replace(" ", ""))
                   .Replace("<tw_cenaNettoEwidencyjna>", nrCenaZakup.Value.ToString("0.00").Replace(",", ".").Replace(" ", "")).Replace("<tw_aktywny>", "1").Replace("<tw_del>", "0").Replace("<tw_pktKlient>", nrKlient.Value.ToString("0.00").Replace(",", ".").Replace(" ", ""))
                   .Replace("<tw_pktMechanik>", nrMechanik.Value.ToString("0.00").Replace(",", ".").Replace(" ", "")).Replace("<tw_pktHandlowiec>", nrHandlowiec.Value.ToString("0.00").Replace(",", ".").Replace(" ", ""))
                   .Replace("<tw_kodKreskowy1>", kodKreskowy1.Text.Trim().Replace("'", "''")).Replace("<tw_kR>", "'" + this.towarKolor.BackColor.R.ToString() + "'").Replace("<tw_kG>", "'" + this.towarKolor.BackColor.G.ToString() + "'").Replace("<tw_kB>", "'" + this.towarKolor.BackColor.B.ToString() + "'")
                   .Replace("<tw_express>", chExpress.Checked.ToString().Replace("True", "1").Replace("False", "0")).Replace("<tw_expressPriorytet>", nrExpress.Value.ToString("n0")).Replace("<tw_dzial>", "'" + cbDzial.Text.Trim().Replace("'", "''") + "'").
                   Replace("<tw_marza>", Convert.ToInt16(chMarza.Checked).ToString()).Replace("<tw_narzut>", nrNarzut.Value.ToString("0.00").Replace(",", ".").Replace(" ", "")).Replace("<tw_MPP>",woda);
            // The template supplies the UPDATE statement and this line appends its WHERE clause,
            // so the template text must end exactly where the filter belongs.
            sq = sq + " where tw_id=" + twid;
            // The copies of symbol, name and description held by sets, set positions, order
            // positions and order material positions are refreshed in the same transaction.
            // Document positions get only name and description.
            sq = sq + " update [zenvodor_wyp__towaryZestawy] set [twz_symbol]='" + symbol.Text.Trim().Replace("'", "''") + "', [twz_nazwa] ='" + nazwa.Text.Trim().Replace("'", "''") + "', [twz_opis]='" + opis.Text.Trim().Replace("'", "''") + "' where [twz_id]=" + twid;
            sq = sq + " update [zenvodor_wyp__towaryZestawyPozycje] set [twzp_symbol]='" + symbol.Text.Trim().Replace("'", "''") + "', [twzp_nazwa] ='" + nazwa.Text.Trim().Replace("'", "''") + "', [twzp_opis]='" + opis.Text.Trim().Replace("'", "''") + "' where [twzp_twid]=" + twid;
            sq = sq + " update [zenvodor_wyp_SerZleceniaPozycje] set [zlp_symbol]='" + symbol.Text.Trim().Replace("'", "''") + "', [zlp_nazwa] ='" + nazwa.Text.Trim().Replace("'", "''") + "', [zlp_opis]='" + opis.Text.Trim().Replace("'", "''") + "' where [zlp_twid]=" + twid;
            sq = sq + " update [zenvodor_wyp_SerZleceniaPozycjeMaterial] set [zlp_symbol]='" + symbol.Text.Trim().Replace("'", "''") + "', [zlp_nazwa] ='" + nazwa.Text.Trim().Replace("'", "''") + "', [zlp_opis]='" + opis.Text.Trim().Replace("'", "''") + "' where [zlp_twid]=" + twid;
            sq = sq + " update [zenvodor_wyp_dokumentyPozycje] set [dokp_nazwa] ='" + nazwa.Text.Trim().Replace("'", "''") + "', [dokp_opis]='" + opis.Text.Trim().Replace("'", "''") + "' where [dokp_twid]=" + twid;
            // On any error the batch rolls back and re-raises the message with severity 16, which
            // makes ExecuteNonQuery throw and the catch below show it. The commit is reached only
            // when the TRY block completes.
            sq = sq + " end try " +
           "    begin catch " +
           "    rollback transaction " +
           "   declare @blad nvarchar(4000) set @blad = ERROR_MESSAGE() raiserror('%s', 16, 1, @blad) " +
           "   return " +
           "    end catch " +
"commit transaction ";

            try
            {
                SqlCommand cm = new SqlCommand(sq, cn);
                cn.Open();
                int i = cm.ExecuteNonQuery();
                cn.Close();
                // OK is set only after the batch runs without error, so the caller can tell a
                // saved edit from a cancelled one.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ev)
            {

                MessageBox.Show(ev.ToString());
            }

        }

        /// <summary>
        /// Inserts a new standalone card from the hidden rValraNexDodaj template, with towarTO1
        /// ("1" for goods, "2" for a service) as the kind. When the external database and warehouse
        /// are configured, it then runs the synchronization and keeps only the synchronized copy of
        /// the card.
        /// </summary>
        private void valraNexDodaj(string towarTO1)
        {
            
            string woda = "0";
            if (chMpp.Checked)
            { woda = "1"; }
            SqlConnection cn = new SqlConnection(polacz);

            string sq = "";
            // The new id is max+1, computed inside the statement; the outer isnull gives the first
            // card in an empty table the id 1.
            sq = rValraNexDodaj.Text.Replace("<tw_id>", "(select isnull(MAX(isnull(tw_id,0)),0)+1 from [zenvodor_wyp__towary])").Replace("<tw_rodzaj>", towarTO1).Replace("<tw_symbol>", symbol.Text.Trim().Replace("'", "''")).Replace("<tw_nazwa>", nazwa.Text.Trim().Replace("'", "''"))
                .Replace("<tw_opis>", opis.Text.Trim().Replace("'", "''")).Replace("<tw_grupa>", cbGrupa.Text.Trim().Replace("'", "''")).Replace("<tw_vatid>", cbVat.SelectedValue.ToString()).Replace("<tw_jm>", textJm.Text.Trim().Replace("'", "''"))
                .Replace("<tw_pkwiu>", pkwiu.Text.Trim().Replace("'", "''")).Replace("<tw_cenaNetto>", nrCenaNetto.Value.ToString("0.00").Replace(",", ".").Replace(" ", "")).Replace("<tw_cenaBrutto>", nrCena.Value.ToString("0.00").Replace(",", ".").Replace(" ", ""))
                .Replace("<tw_cenaNettoEwidencyjna>", nrCenaZakup.Value.ToString("0.00").Replace(",", ".").Replace(" ", "")).Replace("<tw_aktywny>", "1").Replace("<tw_del>", "0").Replace("<tw_pktKlient>", nrKlient.Value.ToString("0.00").Replace(",", ".").Replace(" ", ""))
                .Replace("<tw_pktMechanik>", nrMechanik.Value.ToString("0.00").Replace(",", ".").Replace(" ", "")).Replace("<tw_pktHandlowiec>", nrHandlowiec.Value.ToString("0.00").Replace(",", ".").Replace(" ", ""))
                .Replace("<tw_kodKreskowy1>", kodKreskowy1.Text.Trim().Replace("'", "''")).Replace("<tw_kR>", "'" + this.towarKolor.BackColor.R.ToString() + "'").Replace("<tw_kG>", "'" + this.towarKolor.BackColor.G.ToString() + "'").Replace("<tw_kB>", "'" + this.towarKolor.BackColor.B.ToString() + "'")
                .Replace("<tw_express>", chExpress.Checked.ToString().Replace("True", "1").Replace("False", "0")).Replace("<tw_expressPriorytet>", nrExpress.Value.ToString("n0")).Replace("<tw_dzial>", "'" + cbDzial.Text.Trim().Replace("'", "''") + "'").
                Replace("<tw_marza>", Convert.ToInt16(chMarza.Checked).ToString()).Replace("<tw_narzut>", nrNarzut.Value.ToString("0.00").Replace(",", ".").Replace(" ", "")).Replace("<tw_MPP>", woda);


            try
            {
                SqlCommand cm = new SqlCommand(sq, cn);
                cn.Open();
                int i = cm.ExecuteNonQuery();
                cn.Close();

                //Enova

                if (Properties.Settings.Default.enovaBaza != "" && Properties.Settings.Default.enovaMagazynId > 0 && twid != "0" )
                {

                    // An empty operator setting stops here with a message; the card is already
                    // inserted, and the form stays open without OK.
                    if (Properties.Settings.Default.enovaOperator == "")
                    {
                        MessageBox.Show("Wypełnij operatora enova w ustawieniach.");
                        return;
                    }

                    try
                    {
                        string typTowaru = "TW";                       
                        string typUslugi="TW";//enova wymusza typ towaru na wszystko

                        enovaLaczenie enovaLacz = new enovaLaczenie();

                        // Passes the symbol and type codes to the integration helper's wypisz,
                        // then shows the synchronization dialog. The query below expects these
                        // steps to leave a card with the same symbol and a negative tw_id.
                        enovaLacz.wypisz(symbol.Text.Trim().Replace("'", "''"), typTowaru, typUslugi, "1");
                        enovaSynchronizacja enovaSynchro = new enovaSynchronizacja();
                        enovaSynchro.ShowDialog();

                        //sprawdzanie ujemnego ustawienia twid

                        SqlConnection enovaSql = new SqlConnection(polacz);
                        enovaSql.Open();

                        SqlDataAdapter enovaTowarAdapt = new SqlDataAdapter("select * from [zenvodor_wyp__towary] where tw_symbol='" + symbol.Text.Trim().Replace("'", "''") + "' and tw_id<0 ", enovaSql);
                        DataTable enovaTowarDane = new DataTable();

                        enovaTowarAdapt.Fill(enovaTowarDane);
                        enovaSql.Close();

                        // Exactly one negative-id match counts as success: the locally inserted
                        // positive-id row with that symbol is deleted, leaving the synchronized
                        // row. Zero or several matches show an error and return without OK.
                        if (enovaTowarDane.Rows.Count == 1)
                        {
                            string zmienIdTowaru = "delete from [zenvodor_wyp__towary] where tw_symbol='" + symbol.Text.Trim().Replace("'", "''") + "' and tw_id>0 ";
                            cn.Open();
                            cm = new SqlCommand(zmienIdTowaru, cn);
                            i = cm.ExecuteNonQuery();
                            cn.Close();
                        }
                        else
                        {
                            MessageBox.Show("Błąd dodania towaru do enova");
                            return;
                        }
                    }
                    catch
                    {
                        // Any exception from the integration step shows the add-on message;
                        // execution then continues to set OK and close, because the card itself
                        // was already saved.
                        MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla enova \r\ndostępny na stronie www produktu ");
                    }
                }

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ev)
            {

                MessageBox.Show(ev.ToString());
            }

        }

        /// <summary>
        /// Adds a card to the external program's database by filling the SQL template that matches
        /// wersjaGT.
        /// </summary>
        private void subiektdodaj(string towarTO1)
        {
            // Versions below 12700 only get a warning; the first template is still used below.
            if (wersjaGT < 12700)
            {
                MessageBox.Show("Dodawanie kontrahentów od wersji SubiektGT: 1.27 \r\nZaktualizuj Subiekta");
            }

            SqlConnection cn = new SqlConnection(polacz);
            string sq = "";

            // Template choice: below 12800 uses wer00000n12700, 12800 to 12999 uses
            // wer12800n13000, and 13000 or above uses wer13100n. For example, 12900 takes the
            // middle one.
            if (wersjaGT < 12800)
            {
                sq = wer00000n12700.Text;
            }
            else
                if (wersjaGT >= 12800 && wersjaGT < 13000)
                {
                    sq = wer12800n13000.Text;
                }
                else
                    if (wersjaGT >= 13000)
                    {
                        sq = wer13100n.Text;
                    }
            // These placeholders use #name@ markers. The unit is always "szt.", and the purchase
            // and gross prices are written as dot-decimal literals.
            sq = sq.Replace("#rodzaj@", towarTO1).Replace("#symbol@", symbol.Text.Trim().Replace("'", "''")).Replace("#nazwa@", nazwa.Text.Trim().Replace("'", "''")).Replace("#opis@", opis.Text.Trim().Replace("'", "''")).Replace("#vat@", cbVat.SelectedValue.ToString()).Replace("#jm@", "szt.").Replace("#pkwiu@", pkwiu.Text.Trim().Replace("'", "''")).Replace("#zakup@", nrCenaZakup.Value.ToString("0.00").Replace(",", ".").Replace(" ", "")).Replace("#brutto@", nrCena.Value.ToString("0.00").Replace(",", ".").Replace(" ", ""));


            try
            {
                SqlCommand cm = new SqlCommand(sq, cn);
                cn.Open();
                int i = cm.ExecuteNonQuery();
                cn.Close();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ev)
            {

                MessageBox.Show(ev.ToString());
            }

        }

        /// <summary>
        /// Saves an edited card after checking that symbol and name are filled. No other card (one
        /// whose tw_id differs from twid) may already use the symbol or, when it is filled, the
        /// barcode.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {


            if (symbol.Text.Trim() == "" || nazwa.Text.Trim() == "")
            {
                MessageBox.Show("Wypełnij poprawnie pola: Symbol i Nazwa");
            }
            else
            {

                SqlConnection cn = new SqlConnection(polacz);
                string sq = "";

                // Only the standalone mode sets a query here; in this form's code, button3 is made
                // visible only in standalone edit mode.
                if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    sq = "select tw_symbol from [zenvodor_wyp__towary] where tw_symbol='" + symbol.Text.Trim().Replace("'", "''") + "' and tw_id<> " + twid;
                }

                cn.Open();
                SqlDataAdapter da = new SqlDataAdapter(sq, cn);
                DataSet ds = new DataSet();
                da.Fill(ds);

                cn.Close();

                //sprawdzenie kodu kreskowego dla  VALRANEX
                if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex" && kodKreskowy1.Text.Trim() != "")
                {
                    // Excluding the card's own id lets it keep its current barcode when saved
                    // again.
                    sq = "select tw_kodKreskowy1 from [zenvodor_wyp__towary] where tw_kodKreskowy1='" + kodKreskowy1.Text.Trim().Replace("'", "''") + "' and tw_id<> " + twid;

                    cn.Open();
                    SqlDataAdapter daa = new SqlDataAdapter(sq, cn);
                    DataSet dss = new DataSet();
                    daa.Fill(dss);

                    cn.Close();
                    if (dss.Tables[0].Rows.Count > 0)
                    {
                        MessageBox.Show("Istnieje towar z takim kodem kreskowym");
                        kodKreskowy1.Select();
                        return;
                    }

                }

                // When no other card has the symbol, the standalone mode saves through
                // valraNexPopraw and any other mode through mikrododaj.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                    {
                        valraNexPopraw();
                    }
                    else
                    {
                        mikrododaj();
                    }

                }
                else
                {
                    MessageBox.Show("Istnieje towar z takim symbolem");
                }
            }
        }

        /// <summary>
        /// Adds the form's content as goods. If the external database and warehouse are configured,
        /// the synchronization dialog runs first. The symbol and, in standalone mode, the barcode
        /// must then be unused before the mode-specific insert is called.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            if (symbol.Text.Trim() == "" || nazwa.Text.Trim() == "")
            {
                MessageBox.Show("Wypełnij poprawnie pola: Symbol i Nazwa");
            }
            else
            {
                if (Properties.Settings.Default.enovaBaza != "" && Properties.Settings.Default.enovaMagazynId > 0)
                {
                    enovaSynchronizacja enovaSynchro = new enovaSynchronizacja();
                    enovaSynchro.ShowDialog();
                }

                SqlConnection cn = new SqlConnection(polacz);
                // The default layout checks only non-deleted cards; the external and standalone
                // layouts override the query with their own tables. Unlike button3, the standalone
                // check covers all cards, including the one a copy was made from.
                string sq = "select tw_symbol from tw__ewid where tw_symbol='" + symbol.Text.Trim().Replace("'", "''") + "'  and tw_usuniety=0 ";
                if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    sq = "select tw_symbol from tw__towar where tw_symbol='" + symbol.Text.Trim().Replace("'", "''") + "'  ";
                }

                if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    sq = "select tw_symbol from [zenvodor_wyp__towary] where tw_symbol='" + symbol.Text.Trim().Replace("'", "''") + "'";
                }

                cn.Open();
                SqlDataAdapter da = new SqlDataAdapter(sq, cn);
                DataSet ds = new DataSet();
                da.Fill(ds);
                cn.Close();
                //sprawdzenie kodu kreskowego dla  VALRANEX
                if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex" && kodKreskowy1.Text.Trim() != "")
                {
                    sq = "select tw_kodKreskowy1 from [zenvodor_wyp__towary] where tw_kodKreskowy1='" + kodKreskowy1.Text.Trim().Replace("'", "''") + "'";

                    cn.Open();
                    SqlDataAdapter daa = new SqlDataAdapter(sq, cn);
                    DataSet dss = new DataSet();
                    daa.Fill(dss);

                    cn.Close();
                    if (dss.Tables[0].Rows.Count > 0)
                    {
                        MessageBox.Show("Istnieje towar z takim kodem kreskowym");
                        kodKreskowy1.Select();
                        return;
                    }

                }

                if (ds.Tables[0].Rows.Count == 0)
                {
                    if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                    {
                        // The external program must already hold at least one goods card
                        // (tw_rodzaj 1); otherwise the user is told to add the first one in that
                        // program.
                        sq = "select tw_symbol from tw__towar where tw_rodzaj =1 ";
                        cn.Open();
                        da = new SqlDataAdapter(sq, cn);
                        ds = new DataSet();
                        da.Fill(ds);

                        cn.Close();

                        if (ds.Tables[0].Rows.Count == 0)
                        {
                            MessageBox.Show("Pierwszy towar należy dodać z poziomu programu Subiekt");
                        }
                        else
                        {
                            subiektdodaj("1");
                        }
                    }
                    else
                        if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                        {
                            valraNexDodaj("1");
                        }
                        else
                        {
                            // mikrododaj takes the kind from czyTowar, as set by the radio
                            // buttons, not "1".
                            mikrododaj();
                        }

                }
                else
                {
                    MessageBox.Show("Istnieje towar z takim symbolem");
                }
            }

        }

        /// <summary>
        /// Both radio buttons route here; in this mode the kind passed to mikrododaj is "0" for
        /// goods and "1" for a service.
        /// </summary>
        private void rTowar_CheckedChanged(object sender, EventArgs e)
        {
            if (rTowar.Checked)
            {
                czyTowar = "0";
            }
            else
            {
                czyTowar = "1";
            }
        }

        private void rUsluga_CheckedChanged(object sender, EventArgs e)
        {
            // Delegates to rTowar's handler, which reads rTowar.Checked, so the result depends
            // only on which button ends up checked.
            rTowar_CheckedChanged(null, null);
        }

        private void nrCena_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking selects the value so the next keystrokes replace it; the other MouseClick
            // handlers do the same for their own boxes.
            nrCena.Select(0, 10);
        }

        /// <summary>
        /// Adds the form's content as a service (kind "2"), with the same checks as button1.
        /// Outside standalone mode the purchase prices are zeroed first, so subiektdodaj writes a
        /// zero purchase price. There is no mikrododaj branch, since that mode hides this button.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

            if (symbol.Text.Trim() == "" || nazwa.Text.Trim() == "")
            {
                MessageBox.Show("Wypełnij poprawnie pola: Symbol i Nazwa");
            }
            else
            {

                if (Properties.Settings.Default.enovaBaza != "" && Properties.Settings.Default.enovaMagazynId > 0)
                {
                    enovaSynchronizacja enovaSynchro = new enovaSynchronizacja();
                    enovaSynchro.ShowDialog();
                }

                if (Properties.Settings.Default.programWspolpraca != "Tryb samodzielny ValraNex")
                {
                    nrCenaZakup.Value = 0;
                    nrCenaZakupBrutto.Value = 0;
                }

                SqlConnection cn = new SqlConnection(polacz);
                // Outside standalone mode the symbol is checked in tw__towar.
                string sq = "select tw_symbol from tw__towar where tw_symbol='" + symbol.Text.Trim().Replace("'", "''") + "'  ";
                if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    sq = "select tw_symbol from [zenvodor_wyp__towary] where tw_symbol='" + symbol.Text.Trim().Replace("'", "''") + "' ";
                }

                cn.Open();
                SqlDataAdapter da = new SqlDataAdapter(sq, cn);
                DataSet ds = new DataSet();
                da.Fill(ds);
                cn.Close();
                //sprawdzenie kodu kreskowego dla  VALRANEX
                if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex" && kodKreskowy1.Text.Trim() != "")
                {
                    sq = "select tw_kodKreskowy1 from [zenvodor_wyp__towary] where tw_kodKreskowy1='" + kodKreskowy1.Text.Trim().Replace("'", "''") + "'";

                    cn.Open();
                    SqlDataAdapter daa = new SqlDataAdapter(sq, cn);
                    DataSet dss = new DataSet();
                    daa.Fill(dss);

                    cn.Close();
                    if (dss.Tables[0].Rows.Count > 0)
                    {
                        MessageBox.Show("Istnieje towar z takim kodem kreskowym");
                        kodKreskowy1.Select();
                        return;
                    }

                }

                if (ds.Tables[0].Rows.Count == 0)
                {
                    if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                    {
                        // As with goods, at least one service (tw_rodzaj 2) must already exist in
                        // the external program.
                        sq = "select tw_symbol from tw__towar where tw_rodzaj =2 ";
                        cn.Open();
                        da = new SqlDataAdapter(sq, cn);
                        ds = new DataSet();
                        da.Fill(ds);

                        cn.Close();

                        if (ds.Tables[0].Rows.Count == 0)
                        {
                            MessageBox.Show("Pierwszą usługę należy dodać z poziomu programu Subiekt");
                        }
                        else
                        {
                            subiektdodaj("2");
                        }
                    }
                    else
                        if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                        {
                            valraNexDodaj("2");
                        }
                }
                else
                {
                    MessageBox.Show("Istnieje towar z takim symbolem");
                    symbol.Select();
                }
            }
        }

        /// <summary>
        /// Gross-to-net multiplier shared by all price handlers. The initial "1,23" is parsed with
        /// the current culture, and Load replaces it with the first listed rate.
        /// </summary>
        decimal VatWybrany = Convert.ToDecimal("1,23");
        private void cbVat_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Recomputes the multiplier from the shown text whenever the rate changes, whether
        /// directly or through cbVat's shared binding; text that will not parse gives 1, meaning
        /// net equals gross.
        /// </summary>
        private void cbVat2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                VatWybrany = Convert.ToDecimal(cbVat2.Text.ToString().Replace(".00", "").Replace(",00", ""));
            }
            catch
            {
                VatWybrany = 1;

            }
            // Keeps both gross prices and rederives both net prices, so gross 123 at 1.23 gives
            // net 100. These assignments fire the net handlers, which recompute the gross purchase
            // price and the profit figures.
            nrCenaNetto.Value = nrCena.Value / VatWybrany;
            nrCenaZakup.Value = nrCenaZakupBrutto.Value / VatWybrany;
        }

        /// <summary>
        /// Guard cleared by the gross-to-net handlers while they write the net value, so the net
        /// handler does not convert that rounded value back and overwrite the gross the user typed.
        /// For example, gross 0.03 / 1.23 rounds to net 0.02, and 0.02 × 1.23 rounds back to 0.02,
        /// not 0.03.
        /// </summary>
        bool licz = true;
        private void nrCena_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                licz = false;
                // Net = gross / multiplier, rounded to two places by formatting with "n2" and
                // parsing back; an error such as a zero multiplier sets net to 0.
                nrCenaNetto.Value = Convert.ToDecimal((nrCena.Value / VatWybrany).ToString("n2"));
                licz = true;
            }
            catch
            {
                nrCenaNetto.Value = 0;
            }
            nrCena.Select(0, 10);
            nrCenaNetto.Select(0, 10);
            nrCenaZakup.Select(0, 10);
            nrCenaZakupBrutto.Select(0, 10);
        }

        /// <summary>
        /// Runs when the net sale price changes, whether typed or derived. With licz true it first
        /// rederives the gross price; it then always refreshes profit, margin and markup.
        /// </summary>
        private void nrCenaNetto_ValueChanged(object sender, EventArgs e)
        {
            try
            {if(licz)
                {
                nrCena.Value = Convert.ToDecimal((nrCenaNetto.Value * VatWybrany).ToString("n2"));
                }
            }
            catch
            {
                nrCena.Value = 0;
            }
            nrCena.Select(0, 10);
            nrCenaNetto.Select(0, 10);
            nrCenaZakup.Select(0, 10);
            nrCenaZakupBrutto.Select(0, 10);

            //narzut od ceny ewidencyjnej
            nrZysk.Value = nrCenaNetto.Value - nrCenaZakup.Value;
            // Worked figures: net purchase 100 (gross 123) and net sale 150 (gross 184.50) give
            // profit 50 and margin (184.50 − 123) / 184.50 × 100 ≈ 33.33. Markup is 184.50 / 123 ×
            // 100 − 100 = 50.
            try
            {
                nrMarza.Value = (nrCena.Value - nrCenaZakupBrutto.Value) / nrCena.Value * 100;
            }
            catch
            {
                // A zero gross sale price divides by zero, and the margin shows -100.
                nrMarza.Value = -100;
            }

            try
            {
                nrNarzut.Value = nrCena.Value / nrCenaZakupBrutto.Value * 100 - 100;
            }
            catch
            {
                // A zero gross purchase price divides by zero, and the markup shows 100.
                nrNarzut.Value = 100;
            }
        }

        /// <summary>
        /// Runs when the net purchase price changes. With licz true it derives the gross purchase
        /// price, then refreshes the sale figures through nrCenaNetto_ValueChanged.
        /// </summary>
        private void nrCenaZakup_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (licz)
                {
                    nrCenaZakupBrutto.Value = Convert.ToDecimal((nrCenaZakup.Value * VatWybrany).ToString("n2"));
                }
            }
            catch
            {
                nrCenaZakupBrutto.Value = 0;
            }
            nrCena.Select(0, 10);
            nrCenaNetto.Select(0, 10);
            nrCenaZakup.Select(0, 10);
            nrCenaZakupBrutto.Select(0, 10);
            // Profit is net sale minus net purchase, and net sale cannot go below 0, so profit
            // cannot fall below minus the purchase price. Setting that as nrZysk's minimum keeps
            // the assignment in range; a purchase price of 100 allows profit down to -100.
            nrZysk.Minimum = nrCenaZakup.Value * -1;
            // Called directly because a change in purchase price alone raises no event on
            // nrCenaNetto. When licz is false, because the change came from the gross purchase
            // box, the gross sale price is left alone.
            nrCenaNetto_ValueChanged(null, null);
        }

        /// <summary>
        /// Handler of the gross purchase box, despite its name. Net purchase = gross purchase /
        /// multiplier, rounded to two places, with licz cleared so nrCenaZakup_ValueChanged does
        /// not recompute the gross value it came from.
        /// </summary>
        private void nrCenaZakupNetto_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                licz = false;
                nrCenaZakup.Value = Convert.ToDecimal((nrCenaZakupBrutto.Value / VatWybrany).ToString("n2"));
                licz = true;
            }
            catch
            {
                nrCenaZakup.Value = 0;
            }
            nrCena.Select(0, 10);
            nrCenaNetto.Select(0, 10);
            nrCenaZakup.Select(0, 10);
            nrCenaZakupBrutto.Select(0, 10);

        }

        private void symbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed characters are upper-cased as they arrive; text inserted by paste is not
            // changed by this handler.
            e.KeyChar = Char.ToUpper(e.KeyChar);
        }

        private void nrCenaNetto_MouseClick(object sender, MouseEventArgs e)
        {
            nrCenaNetto.Select(0, 10);
        }

        private void nrCenaZakup_MouseClick(object sender, MouseEventArgs e)
        {
            nrCenaZakup.Select(0, 10);
        }

        private void nrCenaZakupBrutto_MouseClick(object sender, MouseEventArgs e)
        {
            nrCenaZakupBrutto.Select(0, 10);
        }

        private void nazwa_TextChanged(object sender, EventArgs e)
        {
            // Live character count beside the name, to compare against its limit of 50 or, when
            // raised in Load, 200.
            lbLicznik.Text = nazwa.Text.Length.ToString();
        }

        /// <summary>
        /// Clicking empty space on the first tab puts focus in the name box.
        /// </summary>
        private void tabPage1_Click(object sender, EventArgs e)
        {
            nazwa.Select();
        }

        private void TowarAdd_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so this handler sees keys from any control first. KeyData prints
            // as "Escape" only without modifiers, so Shift+Escape does not close the form.
            if (e.KeyData.ToString() == "Escape")
            {
                Close();
            }
        }

        private void towarKolor_MouseClick(object sender, MouseEventArgs e)
        {
            // Opens the full colour dialog preset to the current colour; only OK changes it. The
            // save templates store this panel's R, G and B values.
            ColorDialog MyDialog = new ColorDialog();
            MyDialog.FullOpen = true;

            MyDialog.Color = towarKolor.BackColor;

            if (MyDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                 towarKolor.BackColor= MyDialog.Color;
            }
        }

        /// <summary>
        /// Links another card as a component of this one. It needs a saved card (edycja) of kind
        /// "2"; otherwise a warning tooltip beside the button explains which condition failed.
        /// </summary>
        private void btMaterialTowarDodaj_Click(object sender, EventArgs e)
        {
            if (!edycja)
            {
                ToolTip tt = new System.Windows.Forms.ToolTip();
                tt.ToolTipTitle = "Uwaga";
                tt.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
                tt.Show("Najpierw zapisz kartotekę, a następnie dodaj materiały.\r\nMateriały można podłączać do kartoteki USŁUG.", btMaterialTowarDodaj, this.btMaterialTowarDodaj.Width, 0, 4000);
            }
            else
                if(czyTowar != "2")
            {
                ToolTip tt = new System.Windows.Forms.ToolTip();
                tt.ToolTipTitle = "Uwaga";
                tt.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
                tt.Show("Materiały można podłączać do kartoteki USŁUG.", btMaterialTowarDodaj, this.btMaterialTowarDodaj.Width, 0, 3000);
            }

            else
            {
                Towary towary1 = new Towary();
                towary1.Size = Properties.Settings.Default.OknoTowary;
                towary1.ShowDialog();

                if (towary1.DialogResult == DialogResult.OK)
                {
                    // A card cannot be made of itself.
                    if (towary1.dgvKH.CurrentRow.Cells["tw_id"].Value.ToString()==twid)
                    {
                        MessageBox.Show(nazwa.Text + " nie może składać się z: " +towary1.dgvKH.CurrentRow.Cells["Nazwa"].Value.ToString());
                        return;
                    }

                    fvIlosc fvIlosc1 = new fvIlosc();
                    fvIlosc1.ShowDialog();

                    try
                    {
                        SqlConnection cn = new SqlConnection(polacz);

                        // The new mat_id is max+1, or 1 for an empty table. The quantity is
                        // formatted with three decimals, then non-breaking group spaces are
                        // removed and the comma becomes a dot, so 1234.5 shown as "1 234,500"
                        // becomes "1234.500".
                        SqlCommand cm = new SqlCommand("INSERT INTO [zenvodor_wyp__towaryMaterialy] ([mat_id],[mat_idTw],[mat_idMat],[mat_ilosc])"+
                                                       "VALUES ( (select isnull(max(mat_id)+1,1) from [zenvodor_wyp__towaryMaterialy])," + twid + "," +  
                                                            towary1.dgvKH.CurrentRow.Cells["tw_id"].Value.ToString()+ "," +  fvIlosc1.nrIlosc.Value.ToString("n3").Replace("\u00A0", "").Replace(",", ".") +
                                                            ") ", cn);
                        cn.Open();
                        int i = cm.ExecuteNonQuery();
                        cn.Close();

                        ToolTip tt = new System.Windows.Forms.ToolTip();
                        tt.ToolTipTitle = "Materiały";
                        tt.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
                        tt.Show("Zapisano zmiany w materiałach", btMaterialTowarDodaj, this.btMaterialTowarDodaj.Width, 0, 2000);

                    }
                    catch (Exception ev)
                    {
                        MessageBox.Show("błąd dodaj materiał: " + ev.Message);
                    }

                }
                // Refreshes the list even when the picker was cancelled or the insert failed.
                materialy();
            }
        }

        /// <summary>
        /// Deletes the selected component link after a Yes/No prompt that defaults to No, taking
        /// the id from the hidden mat_id cell. Errors, including having no current row, are
        /// ignored, and the list is reloaded.
        /// </summary>
        private void btMaterialUsun_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Usuń składnik", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {

                try
                {
                    SqlConnection cn = new SqlConnection(polacz);

                    SqlCommand cm = new SqlCommand("delete from  [zenvodor_wyp__towaryMaterialy] where mat_id =" + dgvMaterialy.CurrentRow.Cells["mat_id"].Value.ToString(), cn);
                    cn.Open();
                    int i = cm.ExecuteNonQuery();
                    cn.Close();

                    ToolTip tt = new System.Windows.Forms.ToolTip();
                    tt.ToolTipTitle = "Materiały";
                    tt.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
                    tt.Show("Zapisano zmiany w materiałach", btMaterialUsun, this.btMaterialUsun.Width, 0, 2000);
                }
                catch (Exception)
                {
                }
                materialy();
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every tab switch reloads the components from the database.
            materialy();
        }

        /// <summary>
        /// Opens the quantity dialog preset from the selected row's Ilość text, and writes the new
        /// quantity only on OK, in the same dot-decimal form used when adding. The confirmation
        /// tooltip is anchored to the delete button; errors are ignored, and the list is reloaded
        /// either way.
        /// </summary>
        private void btMaterialPopraw_Click(object sender, EventArgs e)
        {
            try
            {
                fvIlosc fvIlosc1 = new fvIlosc();
                fvIlosc1.nrIlosc.Value = Convert.ToDecimal(dgvMaterialy.CurrentRow.Cells["Ilość"].Value.ToString());
                fvIlosc1.ShowDialog();

                if (fvIlosc1.DialogResult == DialogResult.OK)
                {
                    SqlConnection cn = new SqlConnection(polacz);

                    SqlCommand cm = new SqlCommand("update [zenvodor_wyp__towaryMaterialy] set mat_ilosc ="+ fvIlosc1.nrIlosc.Value.ToString("n3").Replace("\u00A0", "").Replace(",", ".") +
                                                    " where mat_id=" + dgvMaterialy.CurrentRow.Cells["mat_id"].Value.ToString(), cn);
              cn.Open();
                    int i = cm.ExecuteNonQuery();
                    cn.Close();

                    ToolTip tt = new System.Windows.Forms.ToolTip();
                    tt.ToolTipTitle = "Materiały";
                    tt.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
                    tt.Show("Zapisano zmiany w materiałach", btMaterialUsun, this.btMaterialUsun.Width, 0, 2000);
                }
            }
            catch (Exception)
            {
            }
            materialy();
        }

  
        private void nrZysk_Leave(object sender, EventArgs e)
        {
            // Net sale = net purchase + profit, so 100 + 50 gives 150.00. The assignment fires
            // nrCenaNetto_ValueChanged, which rederives the gross price, margin and markup.
            nrCenaNetto.Value = Convert.ToDecimal((nrCenaZakup.Value + nrZysk.Value).ToString("n2"));
        }



        /// <summary>
        /// Applies the markup to the gross purchase price: 123 with a markup of 50 gives 123 × 1.5
        /// = 184.50. Nothing happens while the net purchase price is 0.
        /// </summary>
        private void nrNarzut_Leave(object sender, EventArgs e)
        {
            try
            {
                if (nrCenaZakup.Value > 0)
                {
                    nrCena.Value = Convert.ToDecimal((nrCenaZakupBrutto.Value * ((nrNarzut.Value + 100) / 100)).ToString("n2"));
                }
            }
            catch
            {
                nrCenaNetto.Value = 0;
            }
        }

        /// <summary>
        /// Enter (key value 13) selects the text, then selects the tab page and the box again. When
        /// that takes focus off the box, its Leave handler applies the typed markup while the user
        /// stays in the field; nrZysk and nrMarza use the same sequence.
        /// </summary>
        private void nrNarzut_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.ToString() == "13")
            {
                nrNarzut.Select(0, 10);
                tabPage1.Select();
                nrNarzut.Select();
            }
        }

        private void nrZysk_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.ToString() == "13")
            {
                nrZysk.Select(0, 10);
                tabPage1.Select();
                nrZysk.Select();

            }
        }

        private void nrNarzut_MouseClick(object sender, MouseEventArgs e)
        {
            nrNarzut.Select(0, 10);
        }

        private void nrZysk_MouseClick(object sender, MouseEventArgs e)
        {
            nrZysk.Select(0, 10);
        }

        /// <summary>
        /// Computes the gross sale price from a margin on the sale price: purchase gross × m / (100
        /// − m) + purchase gross, which equals purchase gross × 100 / (100 − m). For example, 123
        /// with a margin of 50 gives 246.00. A margin of 100 divides by zero, so the price is left
        /// as it was.
        /// </summary>
        private void nrMarza_Leave(object sender, EventArgs e)
        {
            try
            {
                nrCena.Value = Convert.ToDecimal((nrMarza.Value *nrCenaZakupBrutto.Value / (100 - nrMarza.Value) + nrCenaZakupBrutto.Value).ToString("n2"));
            }
            catch
            {
            }
        }

        private void nrZysk_ValueChanged(object sender, EventArgs e)
        {
            // A profit of 0 or less is shown in red, any positive profit in green.
            if (nrZysk.Value <= 0)
            {
                nrZysk.ForeColor = Color.Red;
            }
            else
            {
                nrZysk.ForeColor = Color.Green;
            }

        }

        private void nrMarza_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.ToString() == "13")
            {
                nrMarza.Select(0, 10);
                tabPage1.Select();
                nrMarza.Select();

            }
        }

        private void nrMarza_MouseClick(object sender, MouseEventArgs e)
        {
            nrMarza.Select(0, 10);
        }

        private void btGoogle_Click(object sender, EventArgs e)
        {
            // Opens a web search through the default handler, with symbol and name joined by "+"
            // and their spaces turned into "+"; other characters are passed as typed.
            System.Diagnostics.Process.Start("https://www.google.pl/?gws_rd=ssl#q=" + symbol.Text.ToString().Replace(" ", "+") + "+" + nazwa.Text.ToString().Replace(" ", "+"));

        }
        private void nrNarzut_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the previous markup shown in laNarzutPoprzedni into nrNarzut, using 0 if the text
        /// will not parse. It applies the markup at once through nrNarzut_Leave, which changes the
        /// sale price only when a purchase price is set.
        /// </summary>
        private void pcPrzeniesMechanika_Click(object sender, EventArgs e)
        {
            try
            {
                nrNarzut.Value = Convert.ToDecimal(laNarzutPoprzedni.Text);
            }
            catch
            {
                nrNarzut.Value = 0;
            }
            nrNarzut_Leave(null, null);
        }
        }
}
