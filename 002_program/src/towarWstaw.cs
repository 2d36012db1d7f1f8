/*
 * Dialog for adding one goods or service line, with quantity, gross and net price, discount, VAT
 * rate and a responsible person. Load fills the VAT and person combos from the SQL database,
 * picking the table by the programWspolpraca setting. It then applies permission checks and loads
 * the price and custom-field grids for the id the caller put in textTwId. The price fields update
 * each other through their ValueChanged handlers, and wartosc recomputes value, profit and margin
 * after each change. The save buttons close the form with DialogResult OK or Yes. FormClosed
 * stores the selected tab and the chosen person in user settings.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using System.Data.SqlClient;

namespace Program
{
    public partial class TowarWstaw : Form
    {
        /// <summary>
        /// Set by the caller before the form loads; filtry writes it into cbmechanik.Text once the
        /// person list is bound.
        /// </summary>
        public string mechanikWybor = ".......... ..........";
        /// <summary>
        /// Line value computed by wartosc: the discounted price rounded to two decimals, times the
        /// quantity.
        /// </summary>
        private decimal wartoscpoz;
        /// <summary>
        /// One balloon shared by all validation and price warnings, so a new warning replaces the
        /// previous one.
        /// </summary>
        ToolTip toolTip1= new ToolTip();
        /// <summary>
        /// When true, Load ends by running the Zapisz path, so a valid line closes the dialog with
        /// OK without user input.
        /// </summary>
        public bool automat = false;
        /// <summary>
        /// Set in Load when the window title contains "- VAT marża"; it switches the net price and
        /// profit formulas to the margin scheme.
        /// </summary>
        private bool vatMarza = false;

        public TowarWstaw()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns false when the given id appears in any upr_id of programUprawnieniaTabela, and
        /// true otherwise; any exception, such as a missing table, also gives false. Callers test
        /// !uprawnieniaOdczt(id) to hide or disable features. For example, if "91210004" is in the
        /// table, the cost price field is hidden.
        /// </summary>
        private bool uprawnieniaOdczt(string uprawnienie)
        {
            try
            {
                foreach (DataRow row in Properties.Settings.Default.programUprawnieniaTabela.Rows)
                {
                    if (row["upr_id"].ToString() == uprawnienie)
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
        /// Order matters: filtry must bind the VAT combos before a rate is selected, and FillData2
        /// needs textTwId, which the caller fills before showing the form.
        /// </summary>
        private void TowarWstaw_Load(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.programWspolpraca != "Tryb samodzielny ValraNex")
            { liTowarEdit.Visible = false; }
            if(Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
            {
                label1.Text = "Serwisant:";
            }
            if (Properties.Settings.Default.programWybrany == "Optyk" | Properties.Settings.Default.programWybrany == "Produkcja" )
            {
                label1.Text = "Prowadzący:";
            }
           
            // Hides the cost price (Cena ewidencyjna) and marks its label when the permission row
            // is present.
            if (!uprawnieniaOdczt("91210004"))
            {
                Kalkulacyjna.Visible = false;
                label2.Text = label2.Text + " - brak uprawnień";
            }
            filtry();
            wartosc();

            FillData2();
            ilosc.Select(0,10);
            ilosc.Select();
            // Setting Checked raises CheckedChanged, which enables or disables the net price field
            // to match the saved preference.
            checkBox1.Checked = Properties.Settings.Default.oknoTowarWstawCenaNetto;
           // Margin-scheme lines cannot use a net entry price or a discount, so these controls are
           // forced off after the saved preference has been applied.
           if (this.Text.Contains("- VAT marża"))
            {
                vatMarza = true;
                checkBox1.Checked = false;
                checkBox1.Enabled = false;
                marza.Visible = false;
                marzaWart.Visible = false;
                label7.Enabled = false;
                rabat.Enabled = false;
                laCenaZR.Enabled = false;
                cenaPoRabacie.Enabled = false;

            }



            // Preselects each field's text so that typing after focusing replaces the value
            // instead of appending to it.
            ilosc.Select(0, 10);
            cenaBezRabatuNetto.Select(0, 10);
            cenaBezRabatu.Select(0, 10);
            rabat.Select(0, 10);
            cenaPoRabacie.Select(0, 10);

            ilosc.Select();
            // Without this permission the profit and margin values stay hidden; only their
            // captions remain.
            if (!uprawnieniaOdczt("91210005"))
            {
                zyskWart.Visible = false;
                marzaWart.Visible = false;
            }

            // For kind "J" the focus goes to the name instead of the quantity, and the description
            // box is disabled.
            if(textRodzaj.Text=="J")
            {
                textTwNazwa.Select();
                textTwOpis.Enabled = false;
            }
            if (Properties.Settings.Default.programWybrany == "Sprzedaż" | Properties.Settings.Default.programWybrany == "RestoZENVODOR" | Properties.Settings.Default.programWybrany == "TimeZENVODOR" | Properties.Settings.Default.programWybrany == "Optyk" | Properties.Settings.Default.programWybrany == "Wypożyczalnia" | Properties.Settings.Default.programWybrany == "Produkcja")
            {
                label10.Text = "Opis\r\nniedrukowany";
                label1.Text = "Prowadzący:";
            }
            // With no stored VAT id, a fixed default id is selected. Both combos are bound to the
            // same DataTable, so they share one position in the form's BindingContext, and
            // selecting in cbVat also moves cbVat2. The handler is then called explicitly to read
            // the rate from cbVat2.
            if ((textTwVatId.Text == "0") | (textTwVatId.Text == ""))
            {
                cbVat.SelectedValue = 100001;
                cbVat2_SelectedIndexChanged(null, null);
                // If the id matched no row, the code tries to select an item by its text, first
                // "23" and then "23%"; the second line runs only when the first selection failed.
                if (cbVat.Text == "") { cbVat.Text = "23"; }
                if (cbVat.Text == "") { cbVat.Text = "23%"; }
                cbVat2_SelectedIndexChanged(null, null);
            }
            else
                {
                // A stored id is selected directly; Convert.ToInt32 throws for non-numeric text,
                // and nothing here catches it.
                cbVat.SelectedValue=Convert.ToInt32(textTwVatId.Text);
                cbVat2_SelectedIndexChanged(null, null);
                if (cbVat.Text == "") { cbVat.Text = "23"; }
                if (cbVat.Text == "") { cbVat.Text = "23%"; }
            }
        
            if (automat)
            {
                btZapisz_Click(null, null);
            }
            // The stored tab index may be out of range for this TabControl; the resulting
            // exception is ignored and the first tab stays selected.
            try
            {
                tabDodatkowe.SelectedIndex = Properties.Settings.Default.oknoTowarWstawZakladka;
            }
            catch
            {

            }

            // The discount and price permissions are checked only for kinds other than "J".
            if(!uprawnieniaOdczt("91210011") & textRodzaj.Text!="J")
            {
                rabat.Enabled = false;
            }
            if (!uprawnieniaOdczt("91210012") & textRodzaj.Text != "J")
            {
                cenaBezRabatu.Enabled = false;
                cenaBezRabatuNetto.Enabled = false;
                cenaPoRabacie.Enabled = false;
            }
            ilosc.Select();
        }

        /// <summary>
        /// Reads the message stored for this item id and, if it is not blank, shows it as a balloon
        /// over the symbol box for 5 seconds. If no row exists, Rows[0] throws, and the empty catch
        /// hides that case along with any connection error.
        /// </summary>
        private void komunikatPoDodaniu(string idTowaruKomunikatu)
        {
            try
            {
                SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectString);
                conn.Open();
                string selectSql2 = "SELECT twp_komunikat,twp_komunikatOkno   FROM [zenvodor_wyp__towaryParametry] where twp_twid=@twId";
                SqlDataAdapter adapter = new SqlDataAdapter(selectSql2, conn);
                adapter.SelectCommand.Parameters.AddWithValue("@twId", idTowaruKomunikatu ?? string.Empty);
                DataTable tableKomunikat = new DataTable();
                adapter.Fill(tableKomunikat);
                conn.Close();
                if (tableKomunikat.Rows[0]["twp_komunikat"].ToString().Trim() != "")
                {
                    var wyskakujka = new ToolTip();
                    {
                        wyskakujka.ToolTipTitle = "Komunikat po wybraniu pozycji";
                        wyskakujka.ToolTipIcon = ToolTipIcon.Info;
                    }
                    wyskakujka.Show("\r\n" + tableKomunikat.Rows[0]["twp_komunikat"].ToString(), this.textTwSymbol, 0, 0, 5000);
                }

            }
            catch
            {
            }
        }


        /// <summary>
        /// Fills the VAT combos and the person combo. cbVat shows the symbol, and cbVat2 shows the
        /// rate as a multiplier with a comma decimal separator. For example, vat_Stawka 23 gives
        /// (100+23)/100 = "1,23", which cbVat2_SelectedIndexChanged parses into vat.Value.
        /// </summary>
        private void filtry()
        {
            SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectString);
            conn.Open();

            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                string selectSql2 = "select vat_Id,vat_Symbol,REPLACE( convert (varchar(30),(100+vat_Stawka)/100,1),'.',',')stawka from zenvodor_wyp__sl_vat where vat_CzyWidoczna=1 order by vat_PozDomyslna";
                SqlDataAdapter adapter = new SqlDataAdapter(selectSql2, conn);
                DataSet tableSet = new DataSet();
                adapter.Fill(tableSet);
                // The connection is closed before the person query, but SqlDataAdapter.Fill opens
                // a closed connection for the call and closes it again afterwards.
                conn.Close();
                cbVat.DataSource = tableSet.Tables[0];
                cbVat2.DataSource = tableSet.Tables[0];
                cbVat.DisplayMember = tableSet.Tables[0].Columns["vat_Symbol"].ToString();
                cbVat.ValueMember = tableSet.Tables[0].Columns["vat_id"].ToString();
     
                cbVat2.DisplayMember = tableSet.Tables[0].Columns["stawka"].ToString();
                cbVat2.ValueMember = tableSet.Tables[0].Columns["vat_id"].ToString();
            }
            else if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
            {
                string selectSql2 = "select vat_Id,vat_Symbol,REPLACE( convert (varchar(30),(100+vat_Stawka)/100,1),'.',',')stawka from sl_StawkaVAT where vat_CzyWidoczna=1 order by vat_PozDomyslna";
                SqlDataAdapter adapter = new SqlDataAdapter(selectSql2, conn);
                DataSet tableSet = new DataSet();
                adapter.Fill(tableSet);
                conn.Close();
                cbVat.DataSource = tableSet.Tables[0];
                cbVat2.DataSource = tableSet.Tables[0];
                cbVat.DisplayMember = tableSet.Tables[0].Columns["vat_Symbol"].ToString();
                cbVat.ValueMember = tableSet.Tables[0].Columns["vat_id"].ToString();
                cbVat2.DisplayMember = tableSet.Tables[0].Columns["stawka"].ToString();
                cbVat2.ValueMember = tableSet.Tables[0].Columns["vat_id"].ToString();
            }

            else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
            {
                // In this schema Stawka is a fraction, so it is scaled by 100 first, and
                // left(...,4) keeps a text such as "1,23". The Id is cast to int so that it fits
                // the integer ValueMember path used by the other branches.
                string selectSql2 = "SELECT Convert(int, Convert(varbinary(36), [Id])) vat_id,[Symbol] vat_Symbol,left( REPLACE( convert (varchar(30),(((100*[Stawka])+100))/100,1),'.',','),4)  stawka  FROM [ModelDanychContainer].[StawkiVat] order by [NumerPorzadkowy] ";
                SqlDataAdapter adapter = new SqlDataAdapter(selectSql2, conn);
                DataSet tableSet = new DataSet();
                adapter.Fill(tableSet);
                conn.Close();
                cbVat.DataSource = tableSet.Tables[0];
                cbVat2.DataSource = tableSet.Tables[0];
                cbVat.DisplayMember = tableSet.Tables[0].Columns["vat_Symbol"].ToString();
                cbVat.ValueMember = tableSet.Tables[0].Columns["vat_id"].ToString();
                cbVat2.DisplayMember = tableSet.Tables[0].Columns["stawka"].ToString();
                cbVat2.ValueMember = tableSet.Tables[0].Columns["vat_id"].ToString();
                // Only this configuration shows quantities with four decimals; the designer
                // default is three.
                ilosc.DecimalPlaces = 4;
            }
            else
            {
                // With no recognised configuration the VAT combos stay unbound and disabled, and
                // vat.Value keeps its designer value.
                cbVat.Enabled = false;
                cbVat2.Enabled = false;
            }
            // Lists the placeholder row, matched by its dotted name, plus the people of the branch
            // given in ProgramSymbolZlec, ordered by full name.
            string selectSql = "select rezm_id id,rezm_nazwisko+' '+rezm_imie nazwa from zenvodor_wyp__sl_mechnik where rezm_nazwisko+' '+rezm_imie =' ..........  ..........' or rezm_oddzial=@oddzial  order by rezm_nazwisko+' '+rezm_imie ";
            SqlDataAdapter adapter2 = new SqlDataAdapter(selectSql, conn);
            adapter2.SelectCommand.Parameters.AddWithValue("@oddzial", Properties.Settings.Default.ProgramSymbolZlec ?? string.Empty);
            DataTable tableMechanik = new DataTable();
            adapter2.Fill(tableMechanik);
            // ValueMember and DisplayMember are set before DataSource, so the binding uses them as
            // soon as the rows are attached.
            cbmechanik.ValueMember = "id";
            cbmechanik.DisplayMember = "nazwa";
            cbmechanik.DataSource = tableMechanik;

            cbmechanik.Text = mechanikWybor;

            conn.Close();
        }

        /// <summary>
        /// The discounted price is gross × (100 − discount) / 100; for example, 100 with 10% gives
        /// 90. In normal mode net = gross / multiplier, so 123 / 1.23 = 100. In margin mode only
        /// the margin above cost is taxed, so net = cost + (discounted − cost) / multiplier; cost
        /// 80 and discounted 123 give 80 + 43/1.23 ≈ 114.96. Each assignment raises the target's
        /// ValueChanged, but NumericUpDown raises it only when the value actually changes, which
        /// ends the chain.
        /// </summary>
        private void cenaBezRabatu_ValueChanged(object sender, EventArgs e)
        {
            if (vatMarza)
            {
                cenaPoRabacie.Value = cenaBezRabatu.Value * ((rabat.Value - 100) / -100);
                cenaBezRabatuNetto.Value = Kalkulacyjna.Value + (cenaPoRabacie.Value - Kalkulacyjna.Value) / vat.Value;
            }
            else
            {
                cenaPoRabacie.Value = cenaBezRabatu.Value * ((rabat.Value - 100) / -100);
                cenaBezRabatuNetto.Value = cenaBezRabatu.Value / vat.Value;
            }

        }

        /// <summary>
        /// Recomputes the discounted price from gross and discount, which in turn raises
        /// cenaPoRabacie_ValueChanged.
        /// </summary>
        private void rabat_ValueChanged(object sender, EventArgs e)
        {
            cenaPoRabacie.Value = cenaBezRabatu.Value * ((rabat.Value - 100) / -100);
        }

        /// <summary>
        /// Back-derives the discount from the discounted price, then refreshes the line value and
        /// the cost warning colours.
        /// </summary>
        private void cenaPoRabacie_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A discounted price above gross would mean a negative discount, so the discount
                // resets to 0 and the user is warned twice, by a message box and by a balloon.
                if (cenaBezRabatu.Value < cenaPoRabacie.Value)
                {
                    rabat.Value = 0;
                    rabat_ValueChanged(null, null);
                    MessageBox.Show("Rabat nie może być ujemny,\r\nCena po rabacie wyższa od ceny przed rabatem.");
                    toolTip1.ToolTipTitle = "Błąd";
                    toolTip1.ToolTipIcon = ToolTipIcon.Error;
                    toolTip1.Show("Rabat nie może być ujemny,\r\nCena po rabacie wyższa od ceny przed rabatem.", this.cenaPoRabacie, cenaPoRabacie.Width, 0, 5000);
                }
                else
                {
                    // When the prices are equal, the formula below gives 0, and "#.##" formats 0
                    // as an empty string, which Convert.ToDecimal rejects. Setting the discount to
                    // 0 first keeps the right value when that exception is swallowed.
                    if (cenaBezRabatu.Value == cenaPoRabacie.Value)
                    {
                        rabat.Value = 0;
                        rabat_ValueChanged(null, null);
                    }
                    // discount = (1 − discounted / gross) × 100, rounded to two decimals through
                    // text; gross 100 and discounted 90 give 10. A gross of 0 throws
                    // DivideByZeroException, and the catch ignores it.
                    rabat.Value = Convert.ToDecimal(Convert.ToDecimal(((cenaPoRabacie.Value / cenaBezRabatu.Value) - 1) * -100).ToString("#.##"));
                    rabat_ValueChanged(null, null);
                }
            }
            catch
            { }
            wartosc();
            try
            {
                // Prices turn red when the cost is at or above the net of the discounted price.
                // For example, cost 90 against 110.70 / 1.23 = 90 is red.
                if (Kalkulacyjna.Value >= cenaPoRabacie.Value / vat.Value)
                {

                    cenaBezRabatuNetto.ForeColor = Color.Red;
                    cenaBezRabatu.ForeColor = Color.Red;
                    cenaPoRabacie.ForeColor = Color.Red;
                }
                else
                {
                    cenaBezRabatuNetto.ForeColor = Color.Black;
                    cenaBezRabatu.ForeColor = Color.Black;
                    cenaPoRabacie.ForeColor = Color.Black;
                }
            }
            catch { }
           

        }

        /// <summary>
        /// Rounds the discounted price to two decimals through an "n2" text round trip before
        /// multiplying; 12.346 becomes 12.35, and with quantity 2 the value is 24.70. The result is
        /// shown as currency in liWartosc.
        /// </summary>
        private void wartosc()
        {
            wartoscpoz = Convert.ToDecimal( cenaPoRabacie.Value.ToString("n2") )* ilosc.Value;
            liWartosc.Text = string.Format("Wartość:\r\n{0:C}", wartoscpoz);
            if (vatMarza)
            {
                KalulacyjnaRazem.Value = Kalkulacyjna.Value * ilosc.Value;
                // In the margin scheme, a cost above gross gives a plain negative loss with no VAT
                // removed. Otherwise only the margin part is net of VAT: (discounted − cost) /
                // multiplier × quantity.
                if (Kalkulacyjna.Value > cenaBezRabatu.Value)
                {
                    zyskWart.Text = ((cenaBezRabatu.Value - Kalkulacyjna.Value) * ilosc.Value).ToString("n2");
                }
                else
                {
                    zyskWart.Text = (((cenaPoRabacie.Value - Kalkulacyjna.Value) / vat.Value) * ilosc.Value).ToString("n2");
                }

            }
            else
            {
                try
                {
                    KalulacyjnaRazem.Value = Kalkulacyjna.Value * ilosc.Value;
                    // Profit = (discounted / multiplier − cost) × quantity. Margin % = (discounted
                    // − cost × multiplier) / discounted × 100, so 123 and cost 80 at 1.23 gives
                    // 20.00. Zero quantity or price throws inside the try, and the labels keep
                    // their previous text.
                    zyskWart.Text = ((cenaPoRabacie.Value / vat.Value - Kalkulacyjna.Value) * ilosc.Value).ToString("n2");
                    marzaWart.Text = ((cenaPoRabacie.Value - Kalkulacyjna.Value * vat.Value) * ilosc.Value / (ilosc.Value * cenaPoRabacie.Value) * 100).ToString("n2");
                }    catch {}

                
            }

        }

        private void ilosc_ValueChanged(object sender, EventArgs e)
        {
            wartosc();
        }

        public void FillData2()
        {
            string selectSql2 = " select 1,(select twp_nazwaceny1 from tw_Parametr) as Cena,tc_cenanetto1 as Netto,tc_cenabrutto1 as Brutto,tc_zysk1 as Zysk,tc_marza1 as Marża from tw_Cena where tc_idtowar={0} and '' <> (select twp_nazwaceny1 from tw_Parametr) union select 2, (select twp_nazwaceny2 from tw_Parametr),tc_cenanetto2,tc_cenabrutto2,tc_zysk2,tc_marza2 from tw_Cena where tc_idtowar={0} and '' <> (select twp_nazwaceny2 from tw_Parametr) union select 3,(select twp_nazwaceny3 from tw_Parametr),tc_cenanetto3,tc_cenabrutto3,tc_zysk3,tc_marza3 from tw_Cena where tc_idtowar={0} and '' <> (select twp_nazwaceny3 from tw_Parametr) union select 4,(select twp_nazwaceny4 from tw_Parametr),tc_cenanetto4,tc_cenabrutto4,tc_zysk4,tc_marza4 from tw_Cena where tc_idtowar={0} and '' <> (select twp_nazwaceny4 from tw_Parametr) union select 5,(select twp_nazwaceny5 from tw_Parametr),tc_cenanetto5,tc_cenabrutto5,tc_zysk5,tc_marza5 from tw_Cena where tc_idtowar={0} and '' <> (select twp_nazwaceny5 from tw_Parametr) union select 6,(select twp_nazwaceny6 from tw_Parametr),tc_cenanetto6,tc_cenabrutto6,tc_zysk6,tc_marza6 from tw_Cena where tc_idtowar={0} and '' <> (select twp_nazwaceny6 from tw_Parametr) union select 7,(select twp_nazwaceny7 from tw_Parametr),tc_cenanetto7,tc_cenabrutto7,tc_zysk7,tc_marza7 from tw_Cena where tc_idtowar={0} and '' <> (select twp_nazwaceny7 from tw_Parametr) union select 8,(select twp_nazwaceny8 from tw_Parametr),tc_cenanetto8,tc_cenabrutto8,tc_zysk8,tc_marza8 from tw_Cena where tc_idtowar={0} and '' <> (select twp_nazwaceny8 from tw_Parametr) union select 9,(select twp_nazwaceny9 from tw_Parametr),tc_cenanetto9,tc_cenabrutto9,tc_zysk9,tc_marza9 from tw_Cena where tc_idtowar={0} and '' <> (select twp_nazwaceny9 from tw_Parametr) union select 10,(select twp_nazwaceny10 from tw_Parametr),tc_cenanetto10,tc_cenabrutto10,tc_zysk10,tc_marza10 from tw_Cena where tc_idtowar={0} and '' <> (select twp_nazwaceny10 from tw_Parametr) union select 11,'Cena Kartotekowa',tc_cenanetto0,0,0,0 from tw_Cena where tc_idtowar={0} ";
            selectSql2 = selectSql2.Replace("{0}", "@twId");
            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                // Own-database mode returns just two rows, the sales price and the record price;
                // the margin is reported as -100 when the net price is 0, which avoids division by
                // zero.
                selectSql2 = "select 1,'Cana sprzedaży' Cena, tw_cenaNetto Netto,tw_cenaBrutto Brutto,tw_cenaNetto-tw_cenaNettoEwidencyjna Zysk, case when tw_cenaNetto=0 then -100 else (((tw_cenaNetto-tw_cenaNettoEwidencyjna) /tw_cenaNetto) *(100)) end Marża from zenvodor_wyp__towary where tw_id={0}";
                selectSql2 += " union select 2,'Cena Kartotekowa' Nazwa, tw_cenaNettoEwidencyjna,0,0,0 from zenvodor_wyp__towary where tw_id={0}";

                selectSql2 = selectSql2.Replace("{0}", "@twId");
            }
            SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectString);
            try
            {
                conn.Open();
                SqlDataAdapter adapter = new SqlDataAdapter(selectSql2, conn);
                adapter.SelectCommand.Parameters.AddWithValue("@twId", textTwId.Text);
                DataTable table = new DataTable();
                adapter.Fill(table);
                conn.Close();
                dgvCeny.DataSource = table;
                // Columns are addressed by position, so any query change must keep the six columns
                // in this order: id, name, net, gross, profit, margin.
                dgvCeny.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                dgvCeny.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                dgvCeny.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                dgvCeny.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                dgvCeny.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                dgvCeny.Columns[0].Visible = false;// id cenyRodzaju

                dgvCeny.Columns[1].Width = 120;
                dgvCeny.Columns[2].Width = 97;
                dgvCeny.Columns[3].Width = 97;
                dgvCeny.Columns[4].Width = 97;
                dgvCeny.Columns[5].Width = 97;

                dgvCeny.Columns[2].DefaultCellStyle.Format = "c2";
                dgvCeny.Columns[3].DefaultCellStyle.Format = "c2";
                dgvCeny.Columns[4].DefaultCellStyle.Format = "c2";
                dgvCeny.Columns[5].DefaultCellStyle.Format = "n2";

                dgvCeny.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCeny.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCeny.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCeny.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCeny.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCeny.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;

                {
                    // Hides the last row of the result, which the query text places last as the
                    // record-price row. An empty result makes the index −1 and throws, so the
                    // catch fills only the label.
                    dgvCeny.Rows[table.Rows.Count - 1].Visible = false;
                }



                // The record-price label always shows the form's cost field, not a database value.
                lbCenakartotekowa.Text = Kalkulacyjna.Value.ToString("n2");
                wartosc();
            }
            catch (Exception)
            {
                lbCenakartotekowa.Text = Kalkulacyjna.Value.ToString("n2");

            }

            try
            {
                // TABELA zmiennych
                string selectSqlzmienne2;

                // Builds one row per defined custom field. The name comes from the settings table
                // and the value comes from the item's matching pole column. Rows with an empty
                // name are skipped.
                selectSqlzmienne2 =
                "SELECT twp_Nazwa1 Nazwa,(select tw_pole1 from tw__Towar where tw_id={0}) Wartość FROM tw_Parametr where twp_Nazwa1<>''" +
                "\r\n                                union all SELECT twp_Nazwa2 ,(select tw_pole2 from tw__Towar where tw_id={0})   FROM tw_Parametr where twp_Nazwa2<>''" +
                "\r\n                                union all SELECT twp_Nazwa3 ,(select tw_pole3 from tw__Towar where tw_id={0})   FROM tw_Parametr where twp_Nazwa3<>''" +
                "\r\n                                union all SELECT twp_Nazwa4 ,(select tw_pole4 from tw__Towar where tw_id={0})   FROM tw_Parametr where twp_Nazwa4<>''" +
                "\r\n                                union all SELECT twp_Nazwa5 ,(select tw_pole5 from tw__Towar where tw_id={0})   FROM tw_Parametr where twp_Nazwa5<>''" +
                "\r\n                                union all SELECT twp_Nazwa6 ,(select tw_pole6 from tw__Towar where tw_id={0})   FROM tw_Parametr where twp_Nazwa6<>''" +
                "\r\n                                union all SELECT twp_Nazwa7 ,(select tw_pole7 from tw__Towar where tw_id={0})   FROM tw_Parametr where twp_Nazwa7<>''" +
                "\r\n                                union all SELECT twp_Nazwa8 ,(select tw_pole8 from tw__Towar where tw_id={0})   FROM tw_Parametr where twp_Nazwa8<>''";
                selectSqlzmienne2 = selectSqlzmienne2 + "union all SELECT us_wartosc1 Nazwa,(select twp_pole1 from zenvodor_wyp__towaryParametry where twp_twid={0}) Wartość FROM zenvodor_wyp_ustawienia where us_wartosc1<>'' and us_id in (551,651) and us_przeznaczenie='_urządzenia'" +
                    "\r\n                            union all SELECT us_wartosc1 Nazwa,(select twp_pole2 from zenvodor_wyp__towaryParametry where twp_twid={0}) Wartość FROM zenvodor_wyp_ustawienia where us_wartosc1<>'' and us_id in (552,652) and us_przeznaczenie='_urządzenia'" +
                    "\r\n                            union all SELECT us_wartosc1 Nazwa,(select twp_pole3 from zenvodor_wyp__towaryParametry where twp_twid={0}) Wartość FROM zenvodor_wyp_ustawienia where us_wartosc1<>'' and us_id in (553,653) and us_przeznaczenie='_urządzenia'" +
                    "\r\n                            union all SELECT us_wartosc1 Nazwa,(select twp_pole4 from zenvodor_wyp__towaryParametry where twp_twid={0}) Wartość FROM zenvodor_wyp_ustawienia where us_wartosc1<>'' and us_id in (554,654) and us_przeznaczenie='_urządzenia'" +
                    "\r\n                            union all SELECT us_wartosc1 Nazwa,(select twp_pole5 from zenvodor_wyp__towaryParametry where twp_twid={0}) Wartość FROM zenvodor_wyp_ustawienia where us_wartosc1<>'' and us_id in (555,655) and us_przeznaczenie='_urządzenia'" +
                    "\r\n                            union all SELECT us_wartosc1 Nazwa,(select twp_pole6 from zenvodor_wyp__towaryParametry where twp_twid={0}) Wartość FROM zenvodor_wyp_ustawienia where us_wartosc1<>'' and us_id in (556,656) and us_przeznaczenie='_urządzenia' ";

   // In these two modes only the six extra parameter fields exist, so the list is rebuilt without
   // the tw__Towar part.
   if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex" | Properties.Settings.Default.programWspolpraca =="Subiekt NEXO lub Rewizor NEXO")
   {
       selectSqlzmienne2 = "SELECT us_wartosc1 Nazwa,(select twp_pole1 from zenvodor_wyp__towaryParametry where twp_twid={0}) Wartość FROM zenvodor_wyp_ustawienia where us_wartosc1<>'' and us_id in (551,651) and us_przeznaczenie='_urządzenia'" +
                                  "\r\n                            union all SELECT us_wartosc1 Nazwa,(select twp_pole2 from zenvodor_wyp__towaryParametry where twp_twid={0}) Wartość FROM zenvodor_wyp_ustawienia where us_wartosc1<>'' and us_id in (552,652) and us_przeznaczenie='_urządzenia'" +
                                  "\r\n                            union all SELECT us_wartosc1 Nazwa,(select twp_pole3 from zenvodor_wyp__towaryParametry where twp_twid={0}) Wartość FROM zenvodor_wyp_ustawienia where us_wartosc1<>'' and us_id in (553,653) and us_przeznaczenie='_urządzenia'" +
                                  "\r\n                            union all SELECT us_wartosc1 Nazwa,(select twp_pole4 from zenvodor_wyp__towaryParametry where twp_twid={0}) Wartość FROM zenvodor_wyp_ustawienia where us_wartosc1<>'' and us_id in (554,654) and us_przeznaczenie='_urządzenia'" +
                                  "\r\n                            union all SELECT us_wartosc1 Nazwa,(select twp_pole5 from zenvodor_wyp__towaryParametry where twp_twid={0}) Wartość FROM zenvodor_wyp_ustawienia where us_wartosc1<>'' and us_id in (555,655) and us_przeznaczenie='_urządzenia'" +
                                  "\r\n                            union all SELECT us_wartosc1 Nazwa,(select twp_pole6 from zenvodor_wyp__towaryParametry where twp_twid={0}) Wartość FROM zenvodor_wyp_ustawienia where us_wartosc1<>'' and us_id in (556,656) and us_przeznaczenie='_urządzenia' ";
   }

                // Both the item id and the fixed purpose literal are turned into parameters; the
                // purpose comes from programWybranyPrzeznaczenie.
                selectSqlzmienne2 = selectSqlzmienne2.Replace("{0}", "@twId").Replace("'_urządzenia'", "@przeznaczenie");

                // The connection may still be open if the price block threw before closing it, and
                // Open would then throw, so the error is ignored.
                try
                {
                    conn.Open();
                }
                catch { }

                SqlDataAdapter adapter = new SqlDataAdapter(selectSqlzmienne2, conn);
                adapter.SelectCommand.Parameters.AddWithValue("@twId", textTwId.Text);
                adapter.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? string.Empty);
                DataTable tableZmienne = new DataTable();
                adapter.Fill(tableZmienne);
                conn.Close();
                dgvPolaWlasne.DataSource = tableZmienne;
            }
            catch
            {
            }
            


        }

        /// <summary>
        /// Sets gross to cost × multiplier (100 × 1.23 = 123), which cascades into the net and
        /// discounted prices.
        /// </summary>
        private void liPrzepiszKartotekowa_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            cenaBezRabatu.Value = Kalkulacyjna.Value * vat.Value;
        }

        /// <summary>
        /// Validation order: required person, then zero price, then empty name. Only a pass through
        /// all three sets DialogResult OK and closes the dialog.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {
            // The person is required only when the enforcing setting is on and programStandard is
            // false; any text containing "....." counts as the unselected placeholder.
            if (Properties.Settings.Default.oknoZleceniePozycjaMechanikWymuszaj & (cbmechanik.Text.Contains("....."))& Properties.Settings.Default.programStandard==false)
            {
                toolTip1.ToolTipTitle = "Wybierz " + label1.Text;
                toolTip1.ToolTipIcon = ToolTipIcon.Error;
                toolTip1.Show("Pole wymagane.", this.cbmechanik, cbmechanik.Width, 0, 5000);
            }
            else
            {
               
                if (cenaBezRabatu.Value<=0 )
                {
                    // The zero-price question appears only when id 91210070 is absent from the
                    // permission table. Otherwise a zero or negative price passes without asking.
                    if (uprawnieniaOdczt("91210070"))
                    {
                        toolTip1.ToolTipTitle = "Zerowa cena";
                        toolTip1.ToolTipIcon = ToolTipIcon.Error;
                        toolTip1.Show("Podaj cene pozycji", this.cenaBezRabatu, cenaBezRabatu.Width, 0, 5000);
                        cenaBezRabatu.Select(0, 10);
                        cenaBezRabatu.Select();
                        // The default button is No, so pressing Enter keeps the dialog open. Yes
                        // falls through to the name check.
                        DialogResult dialogResult = MessageBox.Show("Dodać pozycję z zerową ceną?", "Zerowa cena", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                        if (dialogResult == DialogResult.Yes)
                        {

                        }
                        else if (dialogResult == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
                if(textTwNazwa.Text.Trim()=="")
                {
                    toolTip1.ToolTipTitle = "Brak nazwy";
                    toolTip1.ToolTipIcon = ToolTipIcon.Error;
                    toolTip1.Show("Podaj nazwę pozycji", this.textTwNazwa, textTwNazwa.Width, 0, 5000);
                    textTwNazwa.Select();
                }
                else
                {
                DialogResult = DialogResult.OK;
                Close();
                }

            }
        }

        /// <summary>
        /// Same checks as btZapisz_Click, except that the zero-price question is always asked.
        /// Success closes with DialogResult.Yes, which lets the caller tell "save and add another"
        /// apart from OK.
        /// </summary>
        private void btZapiszPlus_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.oknoZleceniePozycjaMechanikWymuszaj & (cbmechanik.Text.Contains(".....")) & Properties.Settings.Default.programStandard == false)
            {
                toolTip1.ToolTipTitle = "Wybierz " + label1.Text;
                toolTip1.ToolTipIcon = ToolTipIcon.Error;
                toolTip1.Show("Pole wymagane.", this.cbmechanik, cbmechanik.Width, 0, 5000);
            }
            else
            {
                if (cenaBezRabatu.Value<=0)
                {
                    toolTip1.ToolTipTitle = "Zerowa cena";
                    toolTip1.ToolTipIcon = ToolTipIcon.Error;
                    toolTip1.Show("Podaj cene pozycji", this.cenaBezRabatu, cenaBezRabatu.Width, 0, 5000);
                    cenaBezRabatu.Select(0, 10);
                    cenaBezRabatu.Select();
                    DialogResult dialogResult = MessageBox.Show("Dodać pozycję z zerową ceną?", "Zerowa cena", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (dialogResult == DialogResult.Yes)
                    {

                    }
                    else if (dialogResult == DialogResult.No)
                    {
                        return;
                    }

                }

                if (textTwNazwa.Text.Trim() == "")
                {
                    toolTip1.ToolTipTitle = "Brak nazwy";
                    toolTip1.ToolTipIcon = ToolTipIcon.Error;
                    toolTip1.Show("Podaj nazwę pozycji", this.textTwNazwa, textTwNazwa.Width, 0, 5000);
                    textTwNazwa.Select();
                }
                else
                {
                DialogResult = DialogResult.Yes;
                Close();
                }

            }
        }

        /// <summary>
        /// In normal mode, gross = net × multiplier. In the margin scheme, net only follows gross,
        /// so it is capped at gross instead of driving it.
        /// </summary>
        private void cenaBezRabatuNetto_ValueChanged(object sender, EventArgs e)
        {
            if(vatMarza==false)
            {
            cenaBezRabatu.Value = cenaBezRabatuNetto.Value * vat.Value;
            }
            else
            {
                if (cenaBezRabatuNetto.Value > cenaBezRabatu.Value)
                {
                    cenaBezRabatuNetto.Value = cenaBezRabatu.Value;
                }
            }

        }

        /// <summary>
        /// By the time MouseClick fires, the click has already toggled Checked and CheckedChanged
        /// has updated Enabled, so the saved preference matches the new state. Toggling with the
        /// keyboard does not reach this handler.
        /// </summary>
        private void checkBox1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {


            if (cenaBezRabatuNetto.Enabled)
            {
                Properties.Settings.Default.oknoTowarWstawCenaNetto = true;
            }
            else
            {
                Properties.Settings.Default.oknoTowarWstawCenaNetto = false;
            }
            Properties.Settings.Default.Save();

        }

        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            cenaBezRabatuNetto.Enabled = checkBox1.Checked;
        }

        /// <summary>
        /// Each of these click handlers selects the whole field text, so the next keystroke
        /// replaces the value.
        /// </summary>
        private void ilosc_MouseClick(object sender, MouseEventArgs e)
        {
            ilosc.Select(0, 10);
        }

        private void cenaBezRabatuNetto_MouseClick(object sender, MouseEventArgs e)
        {
            cenaBezRabatuNetto.Select(0, 10);
        }

        private void cenaBezRabatu_MouseClick(object sender, MouseEventArgs e)
        {
            cenaBezRabatu.Select(0, 10);
        }

        private void rabat_MouseClick(object sender, MouseEventArgs e)
        {
            rabat.Select(0, 10);
        }

        private void cenaPoRabacie_MouseClick(object sender, MouseEventArgs e)
        {
            cenaPoRabacie.Select(0, 10);
        }

        /// <summary>
        /// KeyPreview lets the form see keys before the focused control. KeyData is compared as
        /// text, where Ctrl+Enter reads "Return, Control" and Ctrl+Shift+Enter reads "Return,
        /// Shift, Control".
        /// </summary>
        private void TowarWstaw_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData.ToString() == "Return, Control")
            {
                btZapisz_Click(null, null);
            }   
            if(e.KeyData.ToString() == "Return, Shift, Control")
            {
                btZapiszPlus_Click(null,null);
            }
           
            // Escape closes without setting DialogResult, so a modal caller gets Cancel rather
            // than OK or Yes.
            if (e.KeyData.ToString() == "Escape")
            {
                Close();
            }
        }

        private void liPoprzedni_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Restores the person name that FormClosed saved the last time this dialog was closed.
            cbmechanik.Text = Properties.Settings.Default.poprzedniMechanik;
        }

        private void TowarWstaw_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the selected tab and person on every close, including cancel; Load and
            // liPoprzedni read them back.
            Properties.Settings.Default.oknoTowarWstawZakladka = tabDodatkowe.SelectedIndex;
            Properties.Settings.Default.poprzedniMechanik = cbmechanik.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// A cost change alters the margin-scheme net price and the red warning threshold, so both
        /// are recomputed along with the value.
        /// </summary>
        private void Kalkulacyjna_ValueChanged(object sender, EventArgs e)
        {
            if (vatMarza)
            {
                cenaBezRabatu_ValueChanged(null, null);
            }
            cenaPoRabacie_ValueChanged(null, null);
            wartosc();
        }

        private void liTowarEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Id "0" or empty marks a one-off line that has no stored item to edit.
                if (textTwId.Text == "0" | textTwId.Text == "")
                {
                    MessageBox.Show("Usługa jednorazowa nie podlega edycji.");
                    return;
                }
                // Opens the item editor in edit mode, with its two buttons and VAT combo locked.
                // On OK, the symbol, name and description are copied back trimmed, with single
                // quotes doubled.
                TowarAdd towarAdd = new TowarAdd();
                towarAdd.button1.Enabled = false;
                towarAdd.button2.Enabled = false;
                towarAdd.twid = textTwId.Text;
                towarAdd.edycja = true;
                towarAdd.cbVat.Enabled = false;
                towarAdd.ShowDialog();

                if (towarAdd.DialogResult == System.Windows.Forms.DialogResult.OK)
                {

                    this.textTwSymbol.Text = towarAdd.symbol.Text.Trim().Replace("'", "''");
                    this.textTwNazwa.Text = towarAdd.nazwa.Text.Trim().Replace("'", "''");
                    this.textTwOpis.Text = towarAdd.opis.Text.Trim().Replace("'", "''");
                }

            }
            catch
            {
            }
            // Reloads the grids even when editing failed or was cancelled.
            FillData2();

        }

        /// <summary>
        /// Reads the selected multiplier (for example "1,23") into vat.Value, stores the rate id,
        /// and shows cbVat's symbol in laVatSymbol. Any parse or conversion error skips the rest.
        /// </summary>
        private void cbVat2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                vat.Value = Convert.ToDecimal(cbVat2.Text.ToString());
                textTwVatId.Text = Convert.ToInt64(cbVat2.SelectedValue.ToString()).ToString();

                laVatSymbol.Text = cbVat.Text;

                if (cenaBezRabatuNetto.Enabled)
                {

                    // Raising and lowering the active price by one fires its ValueChanged twice,
                    // so the other prices are recomputed with the new rate while the entered value
                    // stays the same.
                    cenaBezRabatuNetto.Value++;
                    cenaBezRabatuNetto.Value--;
                }
                else
                {
                    cenaBezRabatu.Value++;
                    cenaBezRabatu.Value--;
                }

            }
            catch { }
        }

        private void cbVat_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }

        private void dgvPolaWlasne_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Custom fields can only be edited for stored items; kind "J" is rejected.
            if (textRodzaj.Text == "J")
            {
                MessageBox.Show("Opcja dostępna dla towarów i usług");
            }
            else
            {
                towarOpcje towarZmienne = new towarOpcje();
                towarZmienne.twId = this.textTwId.Text;
                towarZmienne.ShowDialog();

                // Reloads the grids so that values changed in towarOpcje appear.
                FillData2();
            }
        }

        /// <summary>
        /// Runs on Shown rather than Load, so the message balloon is anchored to a control that is
        /// already on screen.
        /// </summary>
        private void TowarWstaw_Shown(object sender, EventArgs e)
        {
            komunikatPoDodaniu(this.textTwId.Text.ToString());
        }
    }
}
