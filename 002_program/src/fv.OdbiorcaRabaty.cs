/*
 * Handles the customer and line-item side of a document form: choosing a customer, loading that
 * customer's discounts, individual prices and default payment form, flagging VIP status and
 * overdue receivables, and adding product lines. btOdbiorca_Click drives the customer path. After
 * a selection it calls wczytajRabaty, which first calls formaPlatnosci, and then
 * sprawdzNaleznosci, which may disable btZapisz depending on dok_typ and the permission list read
 * by uprawnieniaOdczt. btTowarDodaj_Click later reads the discounts in nrTowary and nrUslugi and
 * the price grid dgvCenyKh filled here when a product is added to a document of types 10, 15, 19,
 * 20 or 2010. It chains the product picker and the entry dialog, may adjust the cost from dgvFifo,
 * appends the line through dodajTowarRowsAdd and recalculates totals with podsumowanie.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Windows.Forms;

namespace Program
{
    public partial class fv : Form
    {
        /// <summary>
        /// Returns false when the given id appears in the upr_id column of the permission table
        /// held in settings, true when it does not, and false if reading the table throws (for
        /// example when the table is null). Callers negate the result, so each block below applies
        /// when the id is listed or when the table cannot be read.
        /// </summary>
        private bool uprawnieniaOdczt(string uprawnienie)
        {
            try
            {
                foreach (DataRow item in Properties.Settings.Default.programUprawnieniaTabela.Rows)
                {
                    if (item["upr_id"].ToString() == uprawnienie)
                    {
                        return false;
                    }
                }
                // Reached only after every row was checked without a match.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a note from the first header row's cells poj_w1 to poj_w4. Each non-empty value
        /// gets its label from settings and a trailing ", ", and the result always starts with ",
        /// ". With only poj_w1 = "A" and poj_w3 = "B" it gives ", L1: A, L3: B, ", where L1 and L3
        /// are the configured labels. With all four empty it is just ", ".
        /// </summary>
        private string uwagi_budowa()
        {
            string pr1 = "";
            string pr2 = "";
            string pr3 = "";
            string pr4 = "";
            string pr5 = "";
            string pr6 = "";
            string pr7 = "";
            string pr8 = "";
            string ret = "";
            if (dgvNaglowek.Rows[0].Cells["poj_w1"].Value.ToString() != "") { pr1 = Properties.Settings.Default.pojPW1 + ": " + dgvNaglowek.Rows[0].Cells["poj_w1"].Value.ToString() + ", "; }
            if (dgvNaglowek.Rows[0].Cells["poj_w2"].Value.ToString() != "") { pr2 = Properties.Settings.Default.pojPW2 + ": " + dgvNaglowek.Rows[0].Cells["poj_w2"].Value.ToString() + ", "; }
            if (dgvNaglowek.Rows[0].Cells["poj_w3"].Value.ToString() != "") { pr3 = Properties.Settings.Default.pojPW3 + ": " + dgvNaglowek.Rows[0].Cells["poj_w3"].Value.ToString() + ", "; }
            if (dgvNaglowek.Rows[0].Cells["poj_w4"].Value.ToString() != "") { pr4 = Properties.Settings.Default.pojPW4 + ": " + dgvNaglowek.Rows[0].Cells["poj_w4"].Value.ToString() + ", "; }
            // pr5 to pr8 are never assigned, so only the four checks above contribute.
            ret = pr1 + pr2 + pr3 + pr4 + pr5 + pr6 + pr7 + pr8;
            return string.Format(", " + ret);
        }

        /// <summary>
        /// Lets the user pick a customer in the oknoKh dialog. On OK it copies the selected row
        /// into the form, loads that customer's discounts and prices, and checks overdue
        /// receivables.
        /// </summary>
        private void btOdbiorca_Click(object sender, EventArgs e)
        {

            oknoKh.ShowDialog();

            if (oknoKh.DialogResult == DialogResult.OK)
            {
                textKhId.Text = oknoKh.dgvKH["kh_id", oknoKh.dgvKH.CurrentRow.Index].Value.ToString();
                lbSymbol.Text = oknoKh.dgvKH["Symbol", oknoKh.dgvKH.CurrentRow.Index].Value.ToString();
                lbNazwa.Text = oknoKh.dgvKH["Nazwa", oknoKh.dgvKH.CurrentRow.Index].Value.ToString();
                lbMiasto.Text = oknoKh.dgvKH["Miejscowosc", oknoKh.dgvKH.CurrentRow.Index].Value.ToString();
                lbUlica.Text = oknoKh.dgvKH["Ulica", oknoKh.dgvKH.CurrentRow.Index].Value.ToString();
                textTelefon.Text = oknoKh.dgvKH["Telefon", oknoKh.dgvKH.CurrentRow.Index].Value.ToString();
                // Multi-line e-mail values become one line: surrounding whitespace is trimmed,
                // each line break becomes "; " and trailing semicolons are removed, so "a@x" and
                // "b@y" on two lines give "a@x; b@y".
                textEmail.Text = oknoKh.dgvKH["E-mail", oknoKh.dgvKH.CurrentRow.Index].Value.ToString().Trim().Replace(Environment.NewLine, "; ").TrimEnd(';');
                lbNip.Text = oknoKh.dgvKH["NIP", oknoKh.dgvKH.CurrentRow.Index].Value.ToString();

                // wczytajRabaty has to run before any product is added, because btTowarDodaj_Click
                // reads the discounts and dgvCenyKh it fills. sprawdzNaleznosci runs after it and
                // may disable saving.
                wczytajRabaty(textKhId.Text);
                sprawdzNaleznosci(textKhId.Text);
            }
            // The dialog is replaced with a new instance whether or not a customer was chosen, so
            // the next click opens a fresh picker.
            oknoKh = new kontrahenci();
            // vip runs even after Cancel and re-evaluates whatever customer id is already in
            // textKhId.
            vip();
            textSzukaj.Select();
        }
        /// <summary>
        /// Marks the customer label red as VIP when the customer's documents with type below 1000
        /// from the last VipDni days reach both VipDokumentow in count and VipWartosc in gross sum.
        /// Otherwise it shows the plain "Symbol:" label. Any exception leaves the label as it was.
        /// </summary>
        private void vip()
        {
            try
            {
                // Customer ids 5000 and 4900 are always shown as non-VIP, without querying.
                if (textKhId.Text == "5000" || textKhId.Text == "4900")
                {
                    label7.ForeColor = Color.Navy;
                    label7.Text = "Symbol:";
                    return;
                }
                // A combined threshold below 1, such as all three settings at 0, turns the check
                // off and shows the plain label.
                if (Properties.Settings.Default.VipDni + Properties.Settings.Default.VipDokumentow + Properties.Settings.Default.VipWartosc < 1)
                {
                    label7.ForeColor = System.Drawing.Color.Navy;
                    label7.Text = "Symbol:";
                    return;
                }
                // In standard mode the method returns without touching the label, so an earlier
                // VIP marking stays.
                if (Properties.Settings.Default.programStandard)
                    return;
                SqlConnection sqlPolaczenie = new SqlConnection(polacz);
                sqlPolaczenie.Open();
                // The aggregate has no GROUP BY, so HAVING yields one row or none. With VipDni 30,
                // VipDokumentow 5 and VipWartosc 1000, a customer with 6 documents worth 1200 in
                // the last 30 days gets a row, and one with 6 documents worth 900 gets none.
                // GETDATE() minus a number subtracts that many days.
                string sqlTytul = "select (select '" + Properties.Settings.Default.VipDni.ToString() + "') dni, COUNT(dok_id)zlecen, CONVERT(DECIMAL(10,2),SUM(dok_wartoscBrutto)) wartosc from zenvodor_wyp_dokumenty where  dok_typ<1000 and dok_khid=@khid and dok_dataWystawienia >= GETDATE()-" + Properties.Settings.Default.VipDni.ToString() + " having COUNT(dok_id)>=" + Properties.Settings.Default.VipDokumentow.ToString() + " and SUM(dok_wartoscBrutto)>=" + Properties.Settings.Default.VipWartosc.ToString();
                SqlDataAdapter sdaTytul = new SqlDataAdapter(sqlTytul, sqlPolaczenie);
                sdaTytul.SelectCommand.Parameters.AddWithValue("@khid", textKhId.Text);
                DataSet dstyul = new DataSet();
                sdaTytul.Fill(dstyul);
                sqlPolaczenie.Close();
                if (dstyul.Tables[0].Rows.Count > 0)
                {
                    // The tooltip is anchored at the customer button and disappears after 5000 ms.
                    toolTip2.Show("Uwaga klient VIP" + "\r\n\r\nW ciągu ostatnich " + Properties.Settings.Default.VipDni + " dni" + "\r\ndokumentów: " + dstyul.Tables[0].Rows[0]["zlecen"].ToString() + "\r\no wartości: " + dstyul.Tables[0].Rows[0]["wartosc"].ToString() + " pln", btOdbiorca, 0, 0, 5000);
                    label7.ForeColor = System.Drawing.Color.Red;
                    label7.Text = "--VIP--";
                }
                else
                {
                    label7.ForeColor = System.Drawing.Color.Navy;
                    label7.Text = "Symbol:";
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Looks up the customer's overdue documents. When any exist it shows a warning tooltip
        /// and, depending on the permission list and the current dok_typ, disables saving. With no
        /// overdue documents, or on any error, the save button is enabled.
        /// </summary>
        private void sprawdzNaleznosci(string kontrahent)
        {
            try
            {
                SqlConnection sqlPolaczenie = new SqlConnection(Properties.Settings.Default.connectString);
                sqlPolaczenie.Open();
                // The inner query takes documents of type 10, 15 or 19 whose gross goods plus
                // services differ from the sum of all payments, only for customers with
                // kh_spoznienie above zero. The outer filter keeps documents whose days past the
                // transfer due date lie between kh_spoznienie and 99999. A missing due date counts
                // as 0 days and is therefore always dropped. With kh_spoznienie 14, a document due
                // 20 days ago is kept and one due 10 days ago is not. The result is one row per
                // customer.
                string sql = @"
Select count(dok_nrpelny) ile,''pusta,  id ,CONVERT(bit, 0) AS Wybrane,kh_symbol Symbol, Nazwa,NIP,SUM([Wartość z dokumentu])[Wartość z dokumentu],SUM([Pozostało do zapłaty]) [Pozostało do zapłaty],
MAX([Dni spóźnienia])[MAX dni] 
 from 
(
select
kh_id id,kh_symbol, kh_kod+' ' +kh_miasto miasto, kh_ulica+kh_nrdomu+'/'+kh_nrlokalu ulica, dok_dataWystawienia [Data wystawienia],dok_nrpelny,DATEDIFF(day,(ISNULL( dok_zaplaconoPrzelewTermin,GETDATE())),GETDATE())[Dni spóźnienia],dok_zaplaconoPrzelewTermin [Termin płatności],
39 'nzf_typ', dok_wartoscTowaryB+dok_wartoscUslugiB [Wartość z dokumentu],
(dok_wartoscTowaryB+dok_wartoscUslugiB)-(dok_zaplaconoGotowka+dok_zaplaconoGotowkaPo+dok_zaplaconoKarta+dok_zaplaconoKartaPo+dok_zaplaconoPrzelew) [Pozostało do zapłaty] 
,kh_nazwapelna Nazwa,kh_nip NIP,kh_email email,kh_telefon Telefon


 from
(
select 
 
kh_Nazwa Klient   
,poj_nrrej + CHAR(13) + CHAR(10)+ poj_marka+' '+poj_model Pojazd


,kh_NazwaPelna+ CHAR(13)+CHAR(10) +kh_kod+' '+kh_miasto+ ', ' +kh_Ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end + CHAR(13)+CHAR(10) +kh_Telefon as [Nazwa Pełna]
,kh_kod+' '+kh_miasto Miejscowosc
,kh_Ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end Ulica
,*
from zenvodor_wyp_dokumenty 
inner join  zenvodor_wyp__kontrahenci on kh_Id=dok_khid
left join zenvodor_wyp_pojazdy on dok_pojid = poj_id

where dok_id >0  
 and [dok_dataWystawienia] between '19990101' and '22221231'  and [dok_typ] in (10,15,19)  and (dok_wartoscTowaryB+dok_wartoscUslugiB) <> (dok_zaplaconoGotowka+dok_zaplaconoKarta+dok_zaplaconoKartaPo+dok_zaplaconoPrzelew+dok_zaplaconoGotowkaPo) 
and kh_spoznienie>0
and kh_id=@kh_id
)  as zlecenia  

where dok_id >0 
and DATEDIFF(day,(ISNULL( dok_zaplaconoPrzelewTermin,GETDATE())),GETDATE())  between kh_spoznienie and '99999'


) as naglowki 
group by  id ,kh_symbol, Nazwa,NIP,email ,Telefon, miasto , ulica 
";

                SqlDataAdapter sdaNaglowek = new SqlDataAdapter(sql, sqlPolaczenie);
                sdaNaglowek.SelectCommand.Parameters.AddWithValue("@kh_id", kontrahent);
                DataTable dtNaglowek = new DataTable();
                sdaNaglowek.Fill(dtNaglowek);
                sqlPolaczenie.Close();
                // Columns are read by position, matching the outer SELECT: 0 is the document
                // count, 8 the sum left to pay and 9 the maximum number of days late.
                if (dtNaglowek.Rows.Count > 0)
                {
                    ToolTip toolTip = new ToolTip()
                    {
                        ToolTipTitle = "Należności",
                        ToolTipIcon = ToolTipIcon.Warning
                    };
                    toolTip.Show("Przekroczone należności: " + "\r\ndokumentów: " + dtNaglowek.Rows[0][0].ToString() + "\r\nwartość: " + Convert.ToDecimal(dtNaglowek.Rows[0][8].ToString()).ToString("n2") + "\r\ndni po terminie: " + dtNaglowek.Rows[0][9].ToString(), lbDokument, lbDokument.Width, 0, 8000);
                    // Types 10, 15, 19 and 20 and type 2010 each need their own permission id to
                    // be listed before the block applies. When neither block applies, btZapisz
                    // keeps its current state and is not re-enabled.
                    if (!uprawnieniaOdczt("91300263") && (dok_typ == "10" || dok_typ == "15" || dok_typ == "19" || dok_typ == "20"))
                    {
                        MessageBox.Show("Nie masz uprawnień do wystawienia sprzedaży klientowi z przeterminowanymi należnościami." + "\r\n\r\n" + "Przekroczone należności: " + "\r\ndokumentów: " + dtNaglowek.Rows[0][0].ToString() + "\r\nwartość: " + Convert.ToDecimal(dtNaglowek.Rows[0][8].ToString()).ToString("n2") + "\r\ndni po terminie: " + dtNaglowek.Rows[0][9].ToString(), "Blokada dokumentów", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        btZapisz.Enabled = false;
                    }
                    else if (!uprawnieniaOdczt("91300264") && dok_typ == "2010")
                    {
                        MessageBox.Show("Nie masz uprawnień do wystawienia zamówienia klientowi z przeterminowanymi należnościami." + "\r\n\r\n" + "Przekroczone należności: " + "\r\ndokumentów: " + dtNaglowek.Rows[0][0].ToString() + "\r\nwartość: " + Convert.ToDecimal(dtNaglowek.Rows[0][8].ToString()).ToString("n2") + "\r\ndni po terminie: " + dtNaglowek.Rows[0][9].ToString(), "Blokada dokumentów", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        btZapisz.Enabled = false;
                    }
                }
                else
                {
                    btZapisz.Enabled = true;
                }
            }
            catch
            {
                // Any failure, including a connection error, leaves saving allowed.
                btZapisz.Enabled = true;
            }
        }
        /// <summary>
        /// Sets cbPlatnosc from the customer's stored payment form, but only when dodawanie is true
        /// and zZamowienia is false. An empty stored value leaves the combo unchanged.
        /// </summary>
        private void formaPlatnosci(string kontrahent)
        {
            try
            {
                SqlConnection sqlPolaczenie = new SqlConnection(Properties.Settings.Default.connectString);
                sqlPolaczenie.Open();


                SqlDataAdapter sdaNaglowek = new SqlDataAdapter("select * from zenvodor_wyp__kontrahenci where kh_id=@kh_id", sqlPolaczenie);
                sdaNaglowek.SelectCommand.Parameters.AddWithValue("@kh_id", kontrahent);
                DataTable dtNaglowek = new DataTable();
                sdaNaglowek.Fill(dtNaglowek);
                sqlPolaczenie.Close();
                // An unknown customer id yields no rows, so Rows[0] throws and the outer catch
                // silently skips the update.
                if (dtNaglowek.Rows[0]["kh_formaPlatnosci"].ToString() != "" && dodawanie && !zZamowienia)
                {
                    try
                    {
                        cbPlatnosc.Text = dtNaglowek.Rows[0]["kh_formaPlatnosci"].ToString();
                    }
                    catch
                    {
                        // Fallback text used when assigning the stored value throws.
                        cbPlatnosc.Text = "Gotówka";
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Loads the customer's discounts into nrTowary and nrUslugi and the customer's individual
        /// prices into dgvCenyKh. The payment form is set first through formaPlatnosci.
        /// </summary>
        private void wczytajRabaty(string kontrahent)
        {
            formaPlatnosci(kontrahent);
            try
            {
                SqlConnection sqlPolaczenie = new SqlConnection(Properties.Settings.Default.connectString);
                sqlPolaczenie.Open();

                SqlDataAdapter sdaRabaty = new SqlDataAdapter("select * from [zenvodor_wyp_rabaty] where rab_khid=@kh_id order by rab_ogolny, rab_grupa ", sqlPolaczenie);
                sdaRabaty.SelectCommand.Parameters.AddWithValue("@kh_id", kontrahent);
                DataTable dtRabaty = new DataTable();
                sdaRabaty.Fill(dtRabaty);
                if (dtRabaty.Rows.Count > 0)
                {
                    // The row order from rab_ogolny, rab_grupa decides the meaning: the first row
                    // feeds nrTowary, the second nrUslugi, and any further rows are ignored. A
                    // single row gives nrUslugi 0. A value outside a NumericUpDown's range throws,
                    // and the empty catch then also skips loading the price grid.
                    nrTowary.Value = Convert.ToDecimal(dtRabaty.Rows[0]["rab_wartosc"].ToString());
                    nrUslugi.Value = dtRabaty.Rows.Count > 1 ? Convert.ToDecimal(dtRabaty.Rows[1]["rab_wartosc"].ToString()) : 0;
                    ToolTip toolTip = new ToolTip()
                    {
                        ToolTipTitle = "Rabaty",
                        ToolTipIcon = ToolTipIcon.Warning
                    };
                    toolTip.Show("Ustawiono rabaty." + "\r\n" + "Towary -" + nrTowary.Value.ToString("n2") + "\r\n" + "Usługi -" + nrUslugi.Value.ToString("n2"), btOdbiorca, btOdbiorca.Width, 0, 5000);
                }
                else
                {
                    nrTowary.Value = 0;
                    nrUslugi.Value = 0;
                }

                // Each customer price row carries the product id used for matching in
                // btTowarDodaj_Click, the gross price, and the Rab. flag that decides whether the
                // customer discount still applies on top.
                SqlDataAdapter sdaCenyKh = new SqlDataAdapter("SELECT tw_id, tw_symbol Symbol, tw_nazwa Nazwa,khc_cenaB [Cena brutto] ,khc_rabat [Rab.] FROM zenvodor_wyp__KantrahenciCena inner join zenvodor_wyp__towary on khc_twid=tw_id where khc_khid =@kh_id  order by tw_symbol", sqlPolaczenie);
                sdaCenyKh.SelectCommand.Parameters.AddWithValue("@kh_id", kontrahent);
                DataTable dtCenyKh = new DataTable();
                sdaCenyKh.Fill(dtCenyKh);
                dgvCenyKh.DataSource = dtCenyKh;
                // tw_id stays in the grid, only hidden, because the matching loop in
                // btTowarDodaj_Click reads it.
                dgvCenyKh.Columns["tw_id"].Visible = false;
                dgvCenyKh.Columns["Symbol"].Width = 80;
                dgvCenyKh.Columns["Nazwa"].Width = 195;
                dgvCenyKh.Columns["Cena brutto"].Width = 60;
                dgvCenyKh.Columns["Cena brutto"].DefaultCellStyle.Format = "n2";
                dgvCenyKh.Columns["Cena brutto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                dgvCenyKh.Columns["Rab."].Width = 30;


                sqlPolaczenie.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a product line. It picks a product and prefills the entry dialog with its data, the
        /// customer price and discount, and possibly the FIFO cost. It then appends the confirmed
        /// line and recalculates totals.
        /// </summary>
        private void btTowarDodaj_Click(object sender, EventArgs e)
        {
            // Guard for calls that do not come from a click, such as the recursive call at the
            // end.
            if (btTowarDodaj.Enabled == false)
                return;
            // Sets the form-level liczFifo flag checked in the FIFO condition below. The later
            // local liczFifo string is a separate variable.
            liczFifo = true;
            Towary okTowary = new Towary();
            okTowary.Size = Properties.Settings.Default.OknoTowary;
            if (dok_typ == "14")
            {
                okTowary.Text += " - towary VAT Marża";
            }
            if (dok_typ == "1010" || dok_typ == "1501" || dok_typ == "1020")
            {
                okTowary.Text += " - Dostawa";
            }
            okTowary.ShowDialog();
            if (okTowary.DialogResult == DialogResult.OK)
            {
                TowarWstaw wstawTowar = new TowarWstaw();
                if (dok_typ == "14")
                {
                    wstawTowar.Text += " - VAT marża";
                }
                wstawTowar.textTwId.Text = okTowary.dgvKH["tw_id", okTowary.dgvKH.CurrentRow.Index].Value.ToString();
                wstawTowar.textRodzaj.Text = okTowary.dgvKH["R", okTowary.dgvKH.CurrentRow.Index].Value.ToString();
                wstawTowar.textTwSymbol.Text = okTowary.dgvKH["Symbol", okTowary.dgvKH.CurrentRow.Index].Value.ToString();
                wstawTowar.textTwNazwa.Text = okTowary.dgvKH["Nazwa", okTowary.dgvKH.CurrentRow.Index].Value.ToString();
                wstawTowar.textTwOpis.Text = okTowary.dgvKH["Opis", okTowary.dgvKH.CurrentRow.Index].Value.ToString();                
                wstawTowar.vat.Value = Convert.ToDecimal(okTowary.dgvKH["vat", okTowary.dgvKH.CurrentRow.Index].FormattedValue.ToString());
                wstawTowar.textTwVatId.Text = okTowary.dgvKH["tw_vatid", okTowary.dgvKH.CurrentRow.Index].FormattedValue.ToString();
                wstawTowar.laVatSymbol.Text = okTowary.dgvKH["VAT ", okTowary.dgvKH.CurrentRow.Index].FormattedValue.ToString();
                
                // For types 1010, 1501 and 1020, a product flagged VAT marża gets a vat factor of
                // 1. Net prices are derived as gross divided by this factor, so net then equals
                // gross.
                if (okTowary.dgvKH["VAT marża", okTowary.dgvKH.CurrentRow.Index].FormattedValue.ToString() == "True" && (dok_typ == "1010" || dok_typ == "1501" || dok_typ == "1020"))
                {
                    wstawTowar.vat.Value = 1;
                    wstawTowar.textTwVatId.Text = "1009";
                    wstawTowar.laVatSymbol.Text = "npo";
                }
                wstawTowar.cenaBezRabatu.Value = Convert.ToDecimal(okTowary.dgvKH["Brutto", okTowary.dgvKH.CurrentRow.Index].FormattedValue.ToString());                
                wstawTowar.Kalkulacyjna.Value = Convert.ToDecimal(okTowary.dgvKH["kalkulacyjna", okTowary.dgvKH.CurrentRow.Index].FormattedValue.ToString());

                // For these types, a matching row in dgvCenyKh replaces the list price. cenaIndy
                // ends as 0 for no match, 1 for an individual price without discount, and 2 when
                // Rab. also allows the customer discount. Goods (R = "T") take nrTowary and
                // anything else takes nrUslugi. The loop does not stop at a match, so with
                // duplicate rows the last one wins.
                if (dok_typ == "10" || dok_typ == "15" || dok_typ == "19" || dok_typ == "2010" || dok_typ == "20")
                {
                    int cenaIndy = 0;
                    if (dgvCenyKh.Rows.Count > 0)
                    {
                        foreach (DataGridViewRow item in dgvCenyKh.Rows)
                        {
                            if (item.Cells["tw_id"].Value.ToString() == wstawTowar.textTwId.Text)
                            {
                                wstawTowar.cenaBezRabatu.Value = Convert.ToDecimal(item.Cells["Cena brutto"].FormattedValue.ToString());
                                cenaIndy = 1;
                                wstawTowar.groupBox1.Text = "Ilość i cena INDYWIDUALNA";
                                if (item.Cells["Rab."].FormattedValue.ToString() == "True")
                                {
                                    if (okTowary.dgvKH["R", okTowary.dgvKH.CurrentRow.Index].Value.ToString() == "T")
                                    {
                                        wstawTowar.rabat.Value = nrTowary.Value;
                                    }
                                    else
                                    {
                                        wstawTowar.rabat.Value = nrUslugi.Value;
                                    }
                                    cenaIndy = 2;
                                }
                            }
                        }
                    }
                    // Without an individual price the customer discount always applies. With
                    // cenaIndy 1 the dialog's own discount value is kept.
                    if (cenaIndy == 0)
                    {
                        if (okTowary.dgvKH["R", okTowary.dgvKH.CurrentRow.Index].Value.ToString() == "T")
                        {
                            wstawTowar.rabat.Value = nrTowary.Value;
                        }
                        else
                        {
                            wstawTowar.rabat.Value = nrUslugi.Value;
                        }
                    }
                }


                // Clearing dgvFifo first ensures the Rows[0] read below cannot pick up an earlier
                // product's data.
                dgvFifo.DataSource = null;
                dgvFifo.Refresh();
                // FIFO costing runs only outside standard mode, only for goods, only for types
                // other than 1010, 1020 and 1501, and only with one specific cooperation-mode
                // setting.
                if (!Properties.Settings.Default.programStandard && liczFifo && okTowary.dgvKH["R", okTowary.dgvKH.CurrentRow.Index].Value.ToString() == "T" && dok_typ != "1010" && dok_typ != "1020" && dok_typ != "1501" &&  Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    try
                    {
                        fifo(1, Convert.ToDecimal(okTowary.dgvKH["kalkulacyjna", okTowary.dgvKH.CurrentRow.Index].FormattedValue.ToString()), wstawTowar.textTwId.Text);
                        try
                        {
                            // When the first FIFO row's cena differs from its ewidencyjna, the
                            // calculation price is replaced by cena. An empty dgvFifo makes
                            // Rows[0] throw, and that is reported as no deliveries existing.
                            if (Convert.ToDecimal(dgvFifo.Rows[0].Cells["cena"].FormattedValue.ToString()) != Convert.ToDecimal(dgvFifo.Rows[0].Cells["ewidencyjna"].FormattedValue.ToString()))
                            {
                                toolTip1.ToolTipTitle = "Zmiana kosztu";
                                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                                toolTip1.Show("Zmieniono koszt pozycji na koszt z najstarszej istniejącej dostawy" + "\r\n" + "Było (ewidencyjna): " + dgvFifo.Rows[0].Cells["ewidencyjna"].FormattedValue.ToString() + "\r\n" + "Zmieniono na: " + dgvFifo.Rows[0].Cells["cena"].FormattedValue.ToString(), btTowarDodaj, btTowarDodaj.Width, 0, 5000);
                                wstawTowar.Kalkulacyjna.Value = Convert.ToDecimal(dgvFifo.Rows[0].Cells["cena"].FormattedValue.ToString());
                                wstawTowar.label2.Text = "Cena z FIFO:";
                            }
                        }
                        catch (Exception)
                        {
                            toolTip1.ToolTipTitle = "Błąd kolejki FIFO";
                            toolTip1.ToolTipIcon = ToolTipIcon.Error;
                            toolTip1.Show("Nie istnieją dostawy", btTowarDodaj, btTowarDodaj.Width, 0, 5000);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors from the fifo call itself are shown to the user, and the line can
                        // still be added with the unchanged price.
                        MessageBox.Show("Błąd fifo: " + ex.Message);
                    }
                }
                wstawTowar.textTwSymbol.Text = okTowary.dgvKH["Symbol", okTowary.dgvKH.CurrentRow.Index].Value.ToString();
                // For these types the net price before discount is preset to the calculation
                // price, and the calculation price field is locked.
                if (dok_typ == "1010" || dok_typ == "1020" || dok_typ == "1501" || dok_typ == "501" || dok_typ == "1502" || dok_typ == "502" || dok_typ == "2510")
                {
                    wstawTowar.cenaBezRabatuNetto.Value = wstawTowar.Kalkulacyjna.Value;
                    wstawTowar.Kalkulacyjna.Enabled = false;
                }
                wstawTowar.ShowDialog();
                // Yes adds the line the same way as OK and afterwards reopens the picker for
                // another product.
                if (wstawTowar.DialogResult == DialogResult.OK || wstawTowar.DialogResult == DialogResult.Yes)
                {

                    // lp is the next ordinal after the existing rows. data is a 15-digit timestamp
                    // to the millisecond in yyMMddHHmmssfff form.
                    string lp = (dgvTowary.Rows.Count+1).ToString();
                    string data = DateTime.Now.ToString("yyMMddHHmmssfff");
                    string dPrzyjKwotowo = dok_id;
                    string twId = wstawTowar.textTwId.Text;
                    string rodzaj = wstawTowar.textRodzaj.Text;
                    string mechanik = "";
                    string symbol = wstawTowar.textTwSymbol.Text;
                    string nazwa = wstawTowar.textTwNazwa.Text;                    
                    string vat = wstawTowar.vat.Value.ToString("n2");
                    string vatId_ten = wstawTowar.textTwVatId.Text;
                    string laVatSymbol = wstawTowar.laVatSymbol.Text;
                    string ilosc = wstawTowar.ilosc.Value.ToString("n3");
                    // Net values divide gross by the vat factor, so gross 123.00 with factor 1.23
                    // gives 100.00. All values are kept as n2 or n3 formatted strings.
                    string cena = (wstawTowar.cenaBezRabatu.Value / wstawTowar.vat.Value).ToString("n2");
                    string cenaBrutto = wstawTowar.cenaBezRabatu.Value.ToString("n2");
                    string rabat = wstawTowar.rabat.Value.ToString("n2");
                    string cenaPoRabacie = (wstawTowar.cenaPoRabacie.Value / wstawTowar.vat.Value).ToString("n2");
                    string cenaPoRabacieBrutto = wstawTowar.cenaPoRabacie.Value.ToString("n2");
                    string kto = wstawTowar.cbmechanik.Text;
                    string opisNasz = wstawTowar.textTwOpisNasz.Text;
                    string opisUkryty = wstawTowar.textOpisUkryty.Text;
                    string opis = wstawTowar.textTwOpis.Text;
                    // Line values start from the already rounded discounted gross price: 123.00
                    // for 2 units with factor 1.23 gives net 200.00 and gross 246.00.
                    string wartosc = (Convert.ToDecimal(cenaPoRabacieBrutto) * wstawTowar.ilosc.Value / wstawTowar.vat.Value).ToString("n2");
                    string wartoscBrutto = (Convert.ToDecimal(cenaPoRabacieBrutto) * wstawTowar.ilosc.Value).ToString("n2");
                    string kalkulacyjna = wstawTowar.Kalkulacyjna.Value.ToString("n2");
                    string liczFifo = "0";
                    // Type 14 takes the net price and net value straight from cenaBezRabatuNetto
                    // instead of dividing gross by the factor.
                    if (dok_typ == "14")
                    {
                        cena = wstawTowar.cenaBezRabatuNetto.Value.ToString("n2");
                        cenaPoRabacie = wstawTowar.cenaBezRabatuNetto.Value.ToString("n2");
                        wartosc = (wstawTowar.cenaBezRabatuNetto.Value * wstawTowar.ilosc.Value).ToString("n2");
                    }

                    // Each existing row with the same symbol prompts once, unless the new line's
                    // rodzaj is "J". A single No cancels the add even if another prompt got Yes.
                    bool czyDodac = true;
                    foreach (DataGridViewRow item in dgvTowary.Rows)
                    {
                        if (item.Cells["Symbol"].Value.ToString() == symbol && rodzaj != "J")
                        {
                            DialogResult dialogResult = MessageBox.Show("Towar istnieje w dokumencie, czy dodać?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (dialogResult == DialogResult.No)
                            {
                                czyDodac = false;
                            }
                        }
                    }
                    if (czyDodac)
                    {
                        dodajTowarRowsAdd(
                            lp, data, dPrzyjKwotowo, twId, rodzaj, mechanik, symbol, nazwa, ilosc, cena, vat, laVatSymbol, cenaBrutto,
                            rabat, cenaPoRabacie, cenaPoRabacieBrutto, kto, opisNasz, opisUkryty, opis, wartosc, wartoscBrutto, kalkulacyjna, vatId_ten, liczFifo);
                        dgvTowary.Select();
                        // Resetting CurrentCell first makes the grid move to the new last row.
                        // There the quantity cell enters edit mode and the click handler runs as
                        // if the user had clicked it.
                        dgvTowary.CurrentCell = null;
                        if (dgvTowary.Rows.Count > 0)
                        {
                            dgvTowary.CurrentCell = dgvTowary.Rows[(dgvTowary.Rows.Count - 1)].Cells["ilość"];
                            dgvTowary.BeginEdit(true);
                            dgvTowary_CellClick(dgvTowary, new DataGridViewCellEventArgs(dgvTowary.CurrentCell.ColumnIndex, dgvTowary.CurrentRow.Index));
                        }
                    }
                    if (wstawTowar.DialogResult == DialogResult.Yes)
                    {
                        // Recursion for the next product. Each level ends with its own
                        // podsumowanie call.
                        btTowarDodaj_Click(null, null);
                    }
                }
            }
            // Totals are recalculated even when one of the dialogs was cancelled.
            podsumowanie();
        }
    }
}
