/*
 * Builds an accounting export of warehouse documents from SQL Server tables as sectioned text and
 * lets the user save it to a file. On load, filtry fills the warehouse list and the date-range
 * choice sets the two pickers. tabele then reads one header row per document, filtered by date
 * range, warehouse, ticked document types and the cost flag. btWylicz_Click turns those rows into
 * [INFO], [NAGLOWEK] and [ZAWARTOSC] sections, calling vat for each document's per-rate totals,
 * and only then enables saving. Any filter change calls czysc, which clears the text and disables
 * saving again; wyslijemail separately mails a file over SMTP and switches the saved port when
 * sending fails.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
namespace Program
{
    /// <summary>
    /// Form holding the export filters, three hidden grids used only as holders for query results,
    /// and the text box with the generated output.
    /// </summary>
    public class exportRach : System.Windows.Forms.Form
    {
        // określone składowe
        private System.Windows.Forms.Label laZakresyDatSprzedaz;
        /// <summary>
        /// Both pickers use the custom format yyyy-MM-dd, so their Text with hyphens removed gives
        /// the yyyyMMdd strings spliced into the SQL and the [INFO] line.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtSprzedazDo;
        private System.Windows.Forms.DateTimePicker dtSprzedazOd;
        /// <summary>
        /// Items are matched by exact text in cbZakresyDat_SelectedIndexChanged; the dashed
        /// separator item matches no branch, so choosing it leaves the dates unchanged.
        /// </summary>
        private System.Windows.Forms.ComboBox cbZakresyDat;
        private System.Windows.Forms.ComboBox cbMagazyn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chWZ;
        private System.Windows.Forms.CheckBox chRozliczenia;
        private System.Windows.Forms.CheckBox chZakup;
        private System.Windows.Forms.CheckBox chFV;
        private System.Windows.Forms.CheckBox chPZ;
        private System.Windows.Forms.CheckBox chRW;
        private System.Windows.Forms.CheckBox chPW;
        private System.Windows.Forms.CheckBox chMM;
        private System.Windows.Forms.CheckBox chSi;
        private System.Windows.Forms.CheckBox chZakupKoszty;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button button8;
        /// <summary>
        /// Hidden; the column order of its bound table decides the field order of each [NAGLOWEK]
        /// line.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvDokumenty;
        /// <summary>
        /// Hidden; rebound by vat for every document while the export text is built.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvVat;
        private System.Windows.Forms.DataGridView dgvKh;
        /// <summary>
        /// Holds the generated export; btZapisz_Click writes its Text exactly as shown, so manual
        /// edits are saved too.
        /// </summary>
        private System.Windows.Forms.TextBox textDokumenty;
        public System.Windows.Forms.Button btWylicz;
        private System.Windows.Forms.CheckBox chPa;
        private System.Windows.Forms.Label laDokument;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label laZapis;
        private System.Windows.Forms.PictureBox pictureBox1;


        /// <summary>
        /// Connection string from settings with the timeout raised tenfold, for example
        /// "Timeout=22" becomes "Timeout=220"; if that exact substring is absent the string is used
        /// unchanged.
        /// </summary>
        public String polacz = Properties.Settings.Default.connectString.Replace("Timeout=22", "Timeout=220");
        /// <summary>
        /// Counts SMTP send attempts over the form's lifetime; wyslijemail retries only while it is
        /// below 3.
        /// </summary>
        private int proba = 0;
        private System.ComponentModel.IContainer components = null;
        public exportRach()
        {

            // Creates and lays out the controls; data is loaded later in exportRach_Load.
            InitializeComponent();
        }
        /// <summary>
        /// Fills cbMagazyn with the distinct warehouse symbols found on documents, using its own
        /// connection that it closes at the end.
        /// </summary>
        private void filtry()
        {

            SqlConnection polaczenie;
                // otwórz połączenie
                polaczenie = new SqlConnection(polacz);
                polaczenie.Open();

            string Komenda = string.Empty;

            // magazyn -----------------------------------------------------------------
            Komenda = "select distinct 1 id, dok_nrroz Symbol from zenvodor_wyp_dokumenty order by dok_nrroz";
            SqlDataAdapter adapter = new SqlDataAdapter(Komenda, polaczenie);
            DataTable dt = new DataTable();
            adapter.Fill(dt);

            // Members are set before DataSource so the binding picks them up; id is the constant
            // 1, so items differ only by Symbol.
            cbMagazyn.ValueMember = "id";
            cbMagazyn.DisplayMember = "Symbol";
            cbMagazyn.DataSource = dt;

            polaczenie.Close();
        }

        /// <summary>
        /// Runs at form load: filtry must fill the list before a saved symbol can be selected, and
        /// the date range must be set before tabele reads the pickers.
        /// </summary>
        private void exportRach_Load(object sender, EventArgs e)
        {
            filtry();
            // On a drop-down list, setting Text selects the matching item only if that symbol
            // exists among the loaded ones.
            cbMagazyn.Text = Properties.Settings.Default.ProgramSymbolZlec;
            // Setting this text raises SelectedIndexChanged, which fills the date pickers before
            // tabele runs.
            cbZakresyDat.Text="Bieżący miesiąc";
            tabele();           

        }

        /// <summary>
        /// Resets the output so a stale export cannot be saved after a filter change; saving is
        /// allowed again only after btWylicz_Click.
        /// </summary>
        private void czysc()
        {
            textDokumenty.Text = "";
            btZapisz.Enabled = false;
            laDokument.Text = "Ilość dokumentów: 0";
            laZapis.Text = "Ostatni zapis: Brak";
        }

        /// <summary>
        /// Translates the chosen range name into the two picker dates; setting the pickers also
        /// fires their ValueChanged handlers, which call czysc again.
        /// </summary>
        private void cbZakresyDat_SelectedIndexChanged(object sender, EventArgs e)
        {
            czysc();

            // The open range starts at a fixed early year and ends on the last day of the current
            // year.
            if (cbZakresyDat.Text == "Dowolny")
            {
                dtSprzedazOd.Value = new DateTime(1999, 1, 1);
                dtSprzedazDo.Value = new DateTime(DateTime.Now.Year, 12, 31);

            }
            if (cbZakresyDat.Text == "Bieżący miesiąc")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                // The first day of the month plus one month minus one day gives the month's last
                // day; for month 2 it yields day 28 or 29 depending on the year.
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }
            if (cbZakresyDat.Text == "Bieżący rok")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 1, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddYears(1).AddDays(-1);

            }
            // Each month entry uses the current year and the same first-day plus one month minus
            // one day rule as the current-month case.
            if (cbZakresyDat.Text == "Styczeń br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 1, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }
            if (cbZakresyDat.Text == "Luty br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 2, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }
            if (cbZakresyDat.Text == "Marzec br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 3, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }
            if (cbZakresyDat.Text == "Kwiecień br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 4, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }
            if (cbZakresyDat.Text == "Maj br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 5, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }
            if (cbZakresyDat.Text == "Czerwiec br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 6, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }
            if (cbZakresyDat.Text == "Lipiec br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 7, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }
            if (cbZakresyDat.Text == "Sierpień br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 8, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }
            if (cbZakresyDat.Text == "Wrzesień br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 9, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }
            if (cbZakresyDat.Text == "Październik br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 10, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }
            if (cbZakresyDat.Text == "Listopad br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 11, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }
            if (cbZakresyDat.Text == "Grudzień br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 12, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }
        }
        /// <summary>
        /// Queries one header row per document matching the filters and binds it to dgvDokumenty;
        /// the column list and aliases define the [NAGLOWEK] format used by btWylicz_Click.
        /// </summary>
        private void tabele()
        {
            // Collects a comma-prefixed list of type codes; with FV and PA ticked it becomes
            // ",10,15", which later yields "dok_typ in (0,10,15)".
            string filtrTyp = "";
            if (chFV.Checked)
            {
                filtrTyp += ",10";
            }

            if (chPa.Checked)
            {
                filtrTyp += ",15";
            }

            if (chSi.Checked)
            {
                filtrTyp += ",19";
            }

            if (chZakup.Checked)
            {
                filtrTyp += ",1010";
            }

            if (chWZ.Checked)
            {
                filtrTyp += ",20";
            }

            if (chPZ.Checked)
            {
                filtrTyp += ",1020";
            }

            if (chRW.Checked)
            {
                filtrTyp += ",501";
            }

            if (chPW.Checked)
            {
                filtrTyp += ",1501";
            }

            if (chMM.Checked)
            {
                filtrTyp += ",502";
            }


            string filtrKoszty = "";

            // Unless purchase costs are ticked, documents whose type minus subtype equals 1009 are
            // excluded; the same difference marks category names with "(K) " in the query.
            if (!chZakupKoszty.Checked)
            {
                filtrKoszty = " and dok_typ-dok_podtyp <> 1009 ";
            }


            SqlConnection polaczenie;
            // otwórz połączenie
            polaczenie = new SqlConnection(polacz);
            polaczenie.Open();

            // The query carries literal placeholders that the Replace chain swaps for real
            // filters: the two boundary dates, the commented type filter, the {koszty} marker and
            // the warehouse test. Aliases ending in @ mark text columns that are quoted in the
            // export, and the marker literal stands in for empty text and is stripped after the
            // text is built.
            string Komenda =
                @"
select
dok_id
,case when dok_mnem='FV' then 'FS' 
when dok_mnem='FVkr' then 'KFS' 
when dok_mnem='FZkr' then 'KFZ' 
when dok_mnem='PZv' then 'VPZ' 
when dok_mnem='WZv' then 'VWZ' 
when dok_mnem='MMw' then 'MMW' 
when dok_mnem='SI' then 'RS' 
when dok_mnem='SIkr' then 'KRS' 
when dok_mnem='PAkr' then 'ZD'  
when dok_mnem='FZk' then 'FZ' 
else dok_mnem end mnemonik@
,dok_status
,CAST(dok_DF AS INT) dok_DF
,dok_nr
,case when dok_nrOryginalu='' then 'dupa' else left(dok_nrOryginalu,20) end  oryginal@
,'' rozUz
,dok_mnem+' '+dok_nrpelny nrpelny@
,case when dok_rodzaj=-1 then (select dok_nrpelny from zenvodor_wyp_dokumenty where dok_id=dok.dok_doDokId) else 'dupa' end  doDokumentu@
,case when dok_rodzaj=-1 then (select REPLACE(CONVERT(VARCHAR(11),dok_dataWystawienia,102),'.','') +'000000' from zenvodor_wyp_dokumenty where dok_id=dok.dok_doDokId) else null end  doDokumentuData
,'dupa' zamowienie@
,case when dok_typ=502 then dok_doDokNrPelny else 'dupa' end MMpSymbol@
--kontrahent
,kh_symbol kh_symbol@
,kh_nazwa kh_nazwa@
,kh_nazwapelna kh_nazwapelna@
,kh_miasto kh_miasto@
,kh_kod kh_kod@
,kh_ulica + kh_nrdomu + case when isnull(kh_nrlokalu,'') <>'' then '/'+kh_nrlokalu else '' end adres@
,kh_nip kh_nip@ --18
--katrgoria
,case when dok_typ-dok_podtyp = 1009 then '(K) '+kat_nazwa else kat_nazwa end kat_nazwa@
,case when dok_typ-dok_podtyp = 1009 then '(K) '+kat_nazwa else kat_nazwa end Podtytuł@
,(select kh_miasto from zenvodor_wyp__kontrahenci where kh_id=0) Miejsce@
,REPLACE(CONVERT(VARCHAR(11),dok_dataWystawienia,102),'.','') +'000000' wystawienia
,REPLACE(CONVERT(VARCHAR(11),dok_dataOtrzymania,102),'.','') +'000000' sprzedazy 
,case when dok_typ in (1010,1020) then REPLACE(CONVERT(VARCHAR(11),dok_dataOtrzymania,102),'.','') +'000000' else null end otrzymania
,1 pozycje
,CAST(dok_odNetto AS INT) dok_odNetto
,'Cena' cenaNazwa@
, [dok_wartoscNetto] netto
,[dok_wartoscBrutto]-[dok_wartoscNetto] vat
,[dok_wartoscBrutto] brutto
,dok_wartoscKosztNtowary+dok_wartoscKosztNuslugi koszt
,'dupa' rabatNazwa@
,0 rabat
,'dupa' FormaPlatnosci@
--Kwoty na dokumencie 
,REPLACE(CONVERT(VARCHAR(11),dok_zaplaconoPrzelewTermin,102),'.','') +'000000' termin --36
,dok_zaplaconoGotowka
,(dok_wartoscBrutto) doZaplaty
,0 Zaokrąglenie
,0 ZaokrąglenieVat
,1 automat
,0 starRoz
, case when dok_handlowiec='' then 'dupa' else dok_handlowiec end  dok_handlowiec@
, case when dok_odebral='' then 'dupa' else dok_odebral end   dok_odebral@
,'dupa' Podstawa@
--Opakowania 
,0 opk0
,0 opk1
--waluta
,'PLN' waluta@
,1 kurs
,case when dok_uwagi='' then 'dupa' else dok_uwagi end  dok_uwagi@
,case when dok_uwagiukryte='' then 'dupa' else dok_uwagiukryte end   dok_uwagiukryte@
,'dupa' Podtytuł@
,'dupa' nu2
,0 import --53
,0 eksportowy
,0 krajowa
,case when dok_zaplaconoKarta>0 then 'Karta płatnicza' else 'dupa' end kartaNazwa@
,dok_zaplaconoKarta
,'dupa' kartaNazwa@
,0 kartaKwota
--inne dane
,'Polska' Państwo@
,'PL' Prefiks@
,0 unijny
 from zenvodor_wyp_dokumenty dok inner join zenvodor_wyp__kontrahenci on kh_id=dok.dok_khid left join zenvodor_wyp__sl_kategorie on dok_katId=kat_id


where dok_typ not in (1502) and dok_mnem not in ('fvp') and dok_status not in (0)

and dok_dataWystawienia between '19900101'and '21991231'
--and dok_typ in (0) 
{koszty}
and dok_nrroz='MAG'

"
                .Replace("19900101", dtSprzedazOd.Text.Replace("-", ""))
                .Replace("21991231", dtSprzedazDo.Text.Replace("-", ""))

                .Replace("--and dok_typ in (0) ", "and dok_typ in (0" + filtrTyp + ")")

                .Replace("{koszty}", filtrKoszty)
                .Replace("and dok_nrroz='MAG'", "and dok_nrroz=@magazyn");
            
            // Only the warehouse goes through a parameter; the dates and type codes are already
            // spliced into the SQL text.
            SqlDataAdapter adapter = new SqlDataAdapter(Komenda, polaczenie);
            adapter.SelectCommand.Parameters.AddWithValue("@magazyn", cbMagazyn.Text);
            DataTable dt = new DataTable();
            adapter.Fill(dt);

            // Rebinding replaces the previous result, so the grid holds exactly the rows for the
            // current filters.
            dgvDokumenty.DataSource = dt;

            polaczenie.Close();

        }

        /// <summary>
        /// Asks for a target file, writes the export text, shows where it went and closes the form;
        /// a cancelled dialog leaves the form open with nothing written.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {

            try
            {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = "Pliki EPP";
            saveFileDialog1.Filter = "EPP(*.epp)|*.epp";
                if (DialogResult.OK == saveFileDialog1.ShowDialog())
                {
                string filePath = saveFileDialog1.FileName;

                // Windows-1250 encoding keeps Polish characters as single bytes in the file,
                // overwriting any existing file at that path.
                File.WriteAllText(filePath, textDokumenty.Text, Encoding.GetEncoding("Windows-1250"));

                bool fileExists = File.Exists(filePath);

                this.toolTip1.ToolTipTitle = "Export";
                this.toolTip1.ToolTipIcon = ToolTipIcon.Info;
                // Shows the path beside the save button for 5000 ms before the confirmation box.
                this.toolTip1.Show("Zapisano w: "+filePath, this.btZapisz, this.btZapisz.Width, 0, 5000);

                laZapis.Text = "Ostatni zapis: "+filePath;

                MessageBox.Show("Zapisano w:\r\n" + filePath);

                // The form closes only after a successful write; an exception skips this and is
                // reported below.
                Close();
                }
            }

            catch (Exception ex)
            {

                // Any failure, such as a denied path or an encoding error, is shown as a message
                // and the form stays open.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the per-VAT-rate sums of one document's positions, plus a final total row, into
        /// dgvVat on the caller's open connection.
        /// </summary>
        private void vat(SqlConnection polaczenie, string dokId)
        {
            // Rates are grouped with a missing rate falling back to id 1000 and a default name.
            // The symbol loses its percent sign, the rate becomes -1 for zw and -3 for ue, and the
            // union adds a 'Razem:' row with empty symbol, rate -100 and order 9999 so it sorts
            // last.
            string Komenda = @"--- vat
declare @dokId numeric(18) set @dokId=@dokIdParam
select 
replace(vat_symbol,'%','') symbol
,case when vat_symbol='zw'then -1 when vat_symbol='ue'then -3 else vat_stawka end stawka
,isnull(vat_id,1000)kolejnosc, isnull(vat_nazwa,'Podstawowy podatek VAT 23%')[wg stawki vat]
, sum(dokp_wartoscNetto) [netto],sum(dokp_wartoscBrutto-dokp_wartoscNetto)vat
,sum(dokp_wartoscBrutto) brutto 
from zenvodor_wyp_dokumentyPozycje 
left join zenvodor_wyp__towary on tw_id=dokp_twid left join zenvodor_wyp__sl_vat on dokp_vatid=vat_id
 where dokp_Material='' and  dokp_dokid = @dokId group by isnull(vat_nazwa,'Podstawowy podatek VAT 23%'),isnull(vat_id,1000),vat_symbol,vat_stawka
 union all 
 select '',-100,
max(9999)kolejnosc
 ,'Razem:'nazwa, sum(dokp_wartoscNetto) [netto]
 ,sum(dokp_wartoscBrutto-dokp_wartoscNetto)vat
 ,sum(dokp_wartoscBrutto) brutto 
 from zenvodor_wyp_dokumentyPozycje left join zenvodor_wyp__towary on tw_id=dokp_twid left join zenvodor_wyp__sl_vat on dokp_vatid=vat_id 
 where dokp_Material='' and  dokp_dokid = @dokId order by kolejnosc";

            SqlDataAdapter adapter = new SqlDataAdapter(Komenda, polaczenie);
            // The id is passed as a string and assigned by the server to the numeric(18) variable
            // @dokId.
            adapter.SelectCommand.Parameters.AddWithValue("@dokIdParam", dokId);
            DataTable dt = new DataTable();
            adapter.Fill(dt);

            dgvVat.DataSource = dt;
        }

        /// <summary>
        /// Rebuilds the whole export text from fresh query results, then enables saving.
        /// </summary>
        private void btWylicz_Click(object sender, EventArgs e)
        {
            // The grid is re-queried first so the export always matches the current filters.
            tabele();

            // User row adding is disabled on this grid, so Rows.Count is exactly the number of
            // documents.
            laDokument.Text = "Ilość dokumentów: " + dgvDokumenty.Rows.Count.ToString();

            string txt = "";

            // The [INFO] block is one line of fixed literal fields plus the warehouse, the
            // yyyyMMdd date range, the user name from settings and the generation time as
            // yyyyMMddHHmmss.
            txt += "[INFO]\r\n";
                txt += "\"1.05\",0,1250,\"Subiekt GT\",\"zenvodor\",\"Sprzedaż\",\"Sprzedaż\",\"Szczecin\",\"10-100\",\"Kukułeczki\",\"1111111111\",\""
                    +cbMagazyn.Text+"\",\"Magazyn\",\"Magazyn\","
                    + ",1," + dtSprzedazOd.Text.Replace("-", "") + "," + dtSprzedazDo.Text.Replace("-", "")
                    + ",\"" + Properties.Settings.Default.programUzytkownikNazwiskoImie + "\"," + DateTime.Now.ToString("yyyyMMddHHmmss") + ",\"Polska\",\"PL\",,0\r\n\r\n";

            // Each document row produces a [NAGLOWEK] header line followed by a [ZAWARTOSC] block
            // of VAT lines.
            foreach (DataGridViewRow row in dgvDokumenty.Rows)
            {

                txt += "[NAGLOWEK]\r\n";

                foreach (DataGridViewColumn col in dgvDokumenty.Columns)
                {
                    // Column 0 is dok_id, used only to fetch the VAT rows and never written.
                    if (col.Index == 0)
                    { }
                    else
                    {
                        // Column 1 starts the line without a comma; every later column is
                        // comma-prefixed.
                        if(col.Index != 0 && col.Index != 1)
                            txt += ",";


                        // Text columns are quoted with inner quotes doubled and CR LF turned into
                        // spaces, so a"b becomes "a""b"; numeric columns have their decimal comma
                        // turned into a dot, so 12,50 becomes 12.50.
                        if (col.HeaderText.Contains("@"))
                            txt += ("\""+row.Cells[col.Index].FormattedValue.ToString().Replace("\"", "\"\"") + "\"").Replace("\r\n", " "); else
                        txt += row.Cells[col.Index].FormattedValue.ToString().Replace(",",".");


                    }
                }

                txt += "\r\n\r\n";

                txt += "[ZAWARTOSC]\r\n";

                // A new connection is opened per document and closed after its VAT lines are
                // written.
                SqlConnection polaczenie;
                polaczenie = new SqlConnection(polacz);
                polaczenie.Open();

                vat(polaczenie, row.Cells["dok_id"].Value.ToString());
                // dgvVat has just been rebound, so its rows are read straight after.
                dgvVat.Refresh();

                foreach (DataGridViewRow r in dgvVat.Rows)
                {
                    // The total row has an empty symbol and is skipped, so only real rate rows
                    // reach the output.
                    if (r.Cells["symbol"].Value.ToString() != "")
                    {
                        // The symbol is quoted, then rate, net, VAT and gross are written twice
                        // with dots as decimal separators, followed by ten fixed zero fields.
                        txt += "\"" + r.Cells["symbol"].Value.ToString() + "\",";
                        txt += "" + r.Cells["stawka"].Value.ToString().Replace(",", ".") + ",";
                        txt += "" + r.Cells["netto"].Value.ToString().Replace(",", ".") + ",";
                        txt += "" + r.Cells["vat"].Value.ToString().Replace(",", ".") + ",";
                        txt += "" + r.Cells["brutto"].Value.ToString().Replace(",", ".") + ",";
                        txt += "" + r.Cells["netto"].Value.ToString().Replace(",", ".") + ",";
                        txt += "" + r.Cells["vat"].Value.ToString().Replace(",", ".") + ",";
                        txt += "" + r.Cells["brutto"].Value.ToString().Replace(",", ".") + ",";
                        txt+="0.0000,0.0000,0.0000,0.0000,0.0000,0.0000,0.0000,0.0000,0.0000,0.0000";
                        txt += "\r\n";
                    }
                }

                polaczenie.Close();



                txt += "\r\n\r\n";
            }


            // Turns an empty quoted field between commas into an empty field, so ,"", becomes ,,.
            txt = txt.Replace(",\"\",", ",,");

            // The quoted marker is removed before the bare one so that its quotes go too, leaving
            // an empty field.
            txt = txt.Replace("\"dupa\"","");
            // Removes the marker anywhere else in the text, for example inside a longer unquoted
            // value.
            txt = txt.Replace("dupa", "");
            textDokumenty.Text = txt;
            // Saving becomes possible only here, once a complete export text exists.
            btZapisz.Enabled = true;
        }

        /// <summary>
        /// Hooked to the Validated event of both pickers, so leaving either one clears the output.
        /// </summary>
        private void dtSprzedazOd_Validated(object sender, EventArgs e)
        {

            czysc();
        }

        private void cbMagazyn_SelectedIndexChanged(object sender, EventArgs e)
        {
            czysc();
        }

        private void dtSprzedazOd_ValueChanged(object sender, EventArgs e)
        {
            czysc();
        }

        private void dtSprzedazDo_ValueChanged(object sender, EventArgs e)
        {
            czysc();
        }

        /// <summary>
        /// Shared MouseClick handler for most document-type checkboxes; any click clears the output
        /// so the export is rebuilt with the new filter.
        /// </summary>
        private void chZakupKoszty_MouseClick(object sender, MouseEventArgs e)
        {
            czysc();
        }

        /// <summary>
        /// Opens the link through the shell's default handler for the address.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Process.Start("http://biuro-rachunkowe.example/");
        }

        /// <summary>
        /// Pings the address from settings with a 5500 ms timeout; it returns true only for a reply
        /// time strictly between 0 and 5000 ms, and any exception returns false.
        /// </summary>
        private bool czyJestInternet()
        {
            try
            {
                Ping ping = new Ping();
                PingReply pingReply = ping.Send(Properties.Settings.Default.programDostepDoInternetuAdres, 5500); // Google Public DNS server
                // A failed ping reports a round trip of 0, so it counts as no connection here.
                if ((pingReply.RoundtripTime > 0) && (pingReply.RoundtripTime < 5000))
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                return false;
            }
        }
        /// <summary>
        /// Sends the given file as an attachment with a body describing the company, database and
        /// program version; nothing is sent when czyJestInternet returns false.
        /// </summary>
        private void wyslijemail(string czynnosc, string emailWspolpraca, string emailProgram, string emailPrzeznaczenie, string plik)
        {

            if (czyJestInternet())
            {
                try

                {
                    // The port starts from the saved setting, which the retry logic below switches
                    // between 587 and 25.
                    int mailPort = Properties.Settings.Default.programSMTP;

                    // Information about account
                    String EmailTo = "support@mail.example";
                    String EmailHost = "smtp.mail.example";
                    String EmailAccount = "support@mail.example";
                    String accountPassword = "<SMTP_PASSWORD>";
                    int SmtpPort = mailPort;
                    Boolean AuthNeed = true;

                    MailAddress from = new MailAddress(EmailTo);
                    MailMessage message = new MailMessage();
                    message.From = from;
                    message.Bcc.Add("support@mail.example");

                    // The To recipient is added only when the NIP setting differs from the
                    // all-zero value; otherwise the message goes to the Bcc address alone.
                    if (Properties.Settings.Default.SubiektNIP != "0000000000")
                        message.To.Add("owner@vendor.example");


                    message.Subject = czynnosc + this.Text.ToString(); // Тема письма
                    message.IsBodyHtml = false;  // Если нужно отправить в формате HTML
                    // The attachment is opened from the given path; a missing file throws into the
                    // outer catch, which triggers the retry logic.
                    System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(plik, "application/octet-stream");
                    message.Attachments.Add(attachment);

                    //zaakceptowane licencje------------------------------------------

                    System.Data.DataSet dGWspolpracownicy = new DataSet();

                    // Lookup failures are swallowed here, leaving the DataSet without tables, so
                    // the body line below then throws into the outer catch.
                    try
                    {
                        SqlConnection polaczenie;
                        // otwórz połączenie
                        polaczenie = new SqlConnection(polacz);
                        polaczenie.Open();

                        SqlDataAdapter adapter;

                        // The default query is replaced when emailWspolpraca matches one of three
                        // mode texts; each variant returns a firm string from two settings rows
                        // and a base string joined with slashes.
                        adapter = new SqlDataAdapter(" SELECT (select zlw_1wartosc from zenvodor_zl_wydruk where zlw_id=1)+' '+(select zlw_1wartosc from zenvodor_zl_wydruk where zlw_id=2) firma,'nie subiekt' baza FROM zenvodor_zl_wydruk where zlw_id=1 ", polaczenie);

                        if (emailWspolpraca == "Subiekt GT lub Rewizor GT")
                            adapter = new SqlDataAdapter(" SELECT(select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=1)+' '+(select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=2) firma , (select adr_NIP +'/'+adr_nazwapelna+'/'+adr_telefon+'/'+adr_miejscowosc+'/'+adr_adres adres from adr__Ewid where adr_TypAdresu =8)baza FROM zenvodor_wyp_ustawienia where us_id=1  ", polaczenie);

                        if (emailWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                            adapter = new SqlDataAdapter("SELECT(select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=1)+' '+(select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=2) firma , (select NIP +'/'+NazwaSkrocona adres from [ModelDanychContainer].[Podmioty] adr__Ewid where __MdmDiscriminator__='PodmiotMojaFirma')baza FROM zenvodor_wyp_ustawienia where us_id=1  ", polaczenie);

                        if (emailWspolpraca == "Tryb samodzielny ValraNex")
                            adapter = new SqlDataAdapter("SELECT(select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=1)+' '+(select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=2) firma , (select kh_NIP +'/'+kh_nazwapelna+'/'+kh_telefon+'/'+kh_miasto+'/'+kh_ulica adres from zenvodor_wyp__kontrahenci where kh_id =0)baza FROM zenvodor_wyp_ustawienia where us_id=1   ", polaczenie);

                        adapter.Fill(dGWspolpracownicy);
                        polaczenie.Close();
                    }
                    catch { }
                    DataSet dG = new DataSet();
                    try
                    {
                        SqlConnection polaczenie;
                        // otwórz połączenie
                        polaczenie = new SqlConnection(polacz);
                        polaczenie.Open();
                        SqlDataAdapter adapter;
                        // Fetches the highest order number, or 0 when there are none, for the
                        // body.
                        adapter = new SqlDataAdapter(" SELECT  isnull(max(zl_nr),0)  FROM zenvodor_wyp_SerZlecenia ", polaczenie);
                        adapter.Fill(dG);
                        polaczenie.Close();
                    }

                    catch { }

                    // Reads the first cell of each lookup result, so both lookups must have
                    // returned at least one row.
                    message.Body = emailWspolpraca + "\r\n" + emailProgram + "\r\n" + emailPrzeznaczenie
                        + "\r\nAkceptacja licencji:Firma: " + dGWspolpracownicy.Tables[0].Rows[0][0]
                        + "\r\nBaza: " + dGWspolpracownicy.Tables[0].Rows[0][1]
                        + "\r\nIlosc rezerwacji zlecen:\r\n" + dG.Tables[0].Rows[0][0].ToString()

                        + "\r\n\r\nwysłane z portu: " + mailPort.ToString()
                        + "\r\nWersja nr : " + Properties.Settings.Default.programVersja
                        + " z dnia: " + Properties.Settings.Default.programVersjaData
                        + "\r\nAktualizacja:???\r\nStandard: " + Properties.Settings.Default.programStandard
                        + "\r\n\r\nNazwa komp.: ";


                    // Credentials are always attached because AuthNeed is fixed to true.
                    SmtpClient smtp = new SmtpClient(EmailHost, SmtpPort);
                    if (AuthNeed)
                    {
                        NetworkCredential credential = new NetworkCredential(EmailAccount, accountPassword);
                        smtp.UseDefaultCredentials = false;
                        smtp.Credentials = credential;
                    }
                    // The attempt counter rises just before Send, so attempts that fail earlier do
                    // not count toward the limit.
                    proba++;
                    smtp.Timeout = 1;
                    smtp.Send(message);

                    // After a successful send the port in use is saved, so the next call starts
                    // with it.
                    Properties.Settings.Default.programSMTP = smtp.Port;
                    Properties.Settings.Default.Save();
                }
                catch (Exception ex)
                {
                            // Retries run only while fewer than three attempts have been counted;
                            // each retry takes its three description arguments from settings
                            // rather than from this call.
                            if (proba < 3)
                            {

                                try
                                {

                                    // A failure on 587 saves 25 and retries through a recursive
                                    // call.
                                    if (Properties.Settings.Default.programSMTP == 587)
                                    {
                                        Properties.Settings.Default.programSMTP = 25;
                                        Properties.Settings.Default.Save();
                                        wyslijemail(czynnosc, Properties.Settings.Default.programWspolpraca, Properties.Settings.Default.programWybrany, Properties.Settings.Default.programWybranyPrzeznaczenie, plik);
                                    }
                                    // This test runs after the branch above as well, so when the
                                    // saved port is 25 at this point it is switched back to 587
                                    // and sent again.
                                    if (Properties.Settings.Default.programSMTP == 25)
                                    {
                                        Properties.Settings.Default.programSMTP = 587;
                                        Properties.Settings.Default.Save();
                                        wyslijemail(czynnosc, Properties.Settings.Default.programWspolpraca, Properties.Settings.Default.programWybrany, Properties.Settings.Default.programWybranyPrzeznaczenie, plik);

                                    }

                                }
                                catch { }

                        }


                    }
                }
            }
            
        /// <summary>
        /// Disposes the designer container, which owns the tooltip, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Stuff 

        /// <summary>
        /// Wymagana metoda obsługi projektanta —
        /// nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Program.exportRach));
            this.laZakresyDatSprzedaz = new System.Windows.Forms.Label();
            this.dtSprzedazDo = new System.Windows.Forms.DateTimePicker();
            this.dtSprzedazOd = new System.Windows.Forms.DateTimePicker();
            this.cbZakresyDat = new System.Windows.Forms.ComboBox();
            this.cbMagazyn = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chWZ = new System.Windows.Forms.CheckBox();
            this.chRozliczenia = new System.Windows.Forms.CheckBox();
            this.chZakup = new System.Windows.Forms.CheckBox();
            this.chFV = new System.Windows.Forms.CheckBox();
            this.chPZ = new System.Windows.Forms.CheckBox();
            this.chRW = new System.Windows.Forms.CheckBox();
            this.chPW = new System.Windows.Forms.CheckBox();
            this.chMM = new System.Windows.Forms.CheckBox();
            this.chSi = new System.Windows.Forms.CheckBox();
            this.chZakupKoszty = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button8 = new System.Windows.Forms.Button();
            this.dgvDokumenty = new System.Windows.Forms.DataGridView();
            this.dgvVat = new System.Windows.Forms.DataGridView();
            this.dgvKh = new System.Windows.Forms.DataGridView();
            this.textDokumenty = new System.Windows.Forms.TextBox();
            this.chPa = new System.Windows.Forms.CheckBox();
            this.laDokument = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.laZapis = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btWylicz = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDokumenty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // laZakresyDatSprzedaz
            // 
            this.laZakresyDatSprzedaz.AutoSize = true;
            this.laZakresyDatSprzedaz.Cursor = System.Windows.Forms.Cursors.Hand;
            this.laZakresyDatSprzedaz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.laZakresyDatSprzedaz.ForeColor = System.Drawing.Color.Navy;
            this.laZakresyDatSprzedaz.Location = new System.Drawing.Point(10, 15);
            this.laZakresyDatSprzedaz.Name = "laZakresyDatSprzedaz";
            this.laZakresyDatSprzedaz.Size = new System.Drawing.Size(43, 13);
            this.laZakresyDatSprzedaz.TabIndex = 37;
            this.laZakresyDatSprzedaz.Text = "Zakres:";
            // 
            // dtSprzedazDo
            // 
            this.dtSprzedazDo.CustomFormat = "yyyy-MM-dd";
            this.dtSprzedazDo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSprzedazDo.Location = new System.Drawing.Point(348, 12);
            this.dtSprzedazDo.Name = "dtSprzedazDo";
            this.dtSprzedazDo.Size = new System.Drawing.Size(100, 20);
            this.dtSprzedazDo.TabIndex = 36;
            this.dtSprzedazDo.ValueChanged += new System.EventHandler(this.dtSprzedazDo_ValueChanged);
            this.dtSprzedazDo.Validated += new System.EventHandler(this.dtSprzedazOd_Validated);
            // 
            // dtSprzedazOd
            // 
            this.dtSprzedazOd.CustomFormat = "yyyy-MM-dd";
            this.dtSprzedazOd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSprzedazOd.Location = new System.Drawing.Point(242, 12);
            this.dtSprzedazOd.Name = "dtSprzedazOd";
            this.dtSprzedazOd.Size = new System.Drawing.Size(100, 20);
            this.dtSprzedazOd.TabIndex = 35;
            this.dtSprzedazOd.ValueChanged += new System.EventHandler(this.dtSprzedazOd_ValueChanged);
            this.dtSprzedazOd.Validated += new System.EventHandler(this.dtSprzedazOd_Validated);
            // 
            // cbZakresyDat
            // 
            this.cbZakresyDat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZakresyDat.DropDownWidth = 200;
            this.cbZakresyDat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbZakresyDat.FormattingEnabled = true;
            this.cbZakresyDat.Items.AddRange(new object[] {
            "Dowolny",
            "Bieżący miesiąc",
            "Bieżący rok",
            "-----------------",
            "Styczeń br.",
            "Luty br.",
            "Marzec br.",
            "Kwiecień br.",
            "Maj br.",
            "Czerwiec br.",
            "Lipiec br.",
            "Sierpień br.",
            "Wrzesień br.",
            "Październik br.",
            "Listopad br.",
            "Grudzień br."});
            this.cbZakresyDat.Location = new System.Drawing.Point(80, 11);
            this.cbZakresyDat.Name = "cbZakresyDat";
            this.cbZakresyDat.Size = new System.Drawing.Size(149, 21);
            this.cbZakresyDat.TabIndex = 172;
            this.cbZakresyDat.Tag = "";
            this.cbZakresyDat.SelectedIndexChanged += new System.EventHandler(this.cbZakresyDat_SelectedIndexChanged);
            // 
            // cbMagazyn
            // 
            this.cbMagazyn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMagazyn.FormattingEnabled = true;
            this.cbMagazyn.Location = new System.Drawing.Point(80, 38);
            this.cbMagazyn.Name = "cbMagazyn";
            this.cbMagazyn.Size = new System.Drawing.Size(149, 21);
            this.cbMagazyn.TabIndex = 173;
            this.cbMagazyn.SelectedIndexChanged += new System.EventHandler(this.cbMagazyn_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(10, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 174;
            this.label1.Text = "Magazyn:";
            // 
            // chWZ
            // 
            this.chWZ.AutoSize = true;
            this.chWZ.Checked = true;
            this.chWZ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chWZ.Location = new System.Drawing.Point(80, 120);
            this.chWZ.Name = "chWZ";
            this.chWZ.Size = new System.Drawing.Size(55, 17);
            this.chWZ.TabIndex = 178;
            this.chWZ.Text = "WZ-ki";
            this.chWZ.UseVisualStyleBackColor = true;
            this.chWZ.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chZakupKoszty_MouseClick);
            // 
            // chRozliczenia
            // 
            this.chRozliczenia.AutoSize = true;
            this.chRozliczenia.Checked = true;
            this.chRozliczenia.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chRozliczenia.Location = new System.Drawing.Point(80, 235);
            this.chRozliczenia.Name = "chRozliczenia";
            this.chRozliczenia.Size = new System.Drawing.Size(80, 17);
            this.chRozliczenia.TabIndex = 177;
            this.chRozliczenia.Text = "Rozliczenia";
            this.chRozliczenia.UseVisualStyleBackColor = true;
            this.chRozliczenia.Visible = false;
            this.chRozliczenia.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chZakupKoszty_MouseClick);
            // 
            // chZakup
            // 
            this.chZakup.AutoSize = true;
            this.chZakup.Checked = true;
            this.chZakup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chZakup.Location = new System.Drawing.Point(80, 97);
            this.chZakup.Name = "chZakup";
            this.chZakup.Size = new System.Drawing.Size(57, 17);
            this.chZakup.TabIndex = 176;
            this.chZakup.Text = "Zakup";
            this.chZakup.UseVisualStyleBackColor = true;
            this.chZakup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chZakupKoszty_MouseClick);
            // 
            // chFV
            // 
            this.chFV.AutoSize = true;
            this.chFV.Checked = true;
            this.chFV.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chFV.Location = new System.Drawing.Point(80, 73);
            this.chFV.Name = "chFV";
            this.chFV.Size = new System.Drawing.Size(39, 17);
            this.chFV.TabIndex = 175;
            this.chFV.Text = "FV";
            this.chFV.UseVisualStyleBackColor = true;
            this.chFV.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chZakupKoszty_MouseClick);
            // 
            // chPZ
            // 
            this.chPZ.AutoSize = true;
            this.chPZ.Checked = true;
            this.chPZ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chPZ.Location = new System.Drawing.Point(80, 143);
            this.chPZ.Name = "chPZ";
            this.chPZ.Size = new System.Drawing.Size(51, 17);
            this.chPZ.TabIndex = 179;
            this.chPZ.Text = "PZ-ki";
            this.chPZ.UseVisualStyleBackColor = true;
            this.chPZ.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chZakupKoszty_MouseClick);
            // 
            // chRW
            // 
            this.chRW.AutoSize = true;
            this.chRW.Checked = true;
            this.chRW.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chRW.Location = new System.Drawing.Point(80, 166);
            this.chRW.Name = "chRW";
            this.chRW.Size = new System.Drawing.Size(45, 17);
            this.chRW.TabIndex = 180;
            this.chRW.Text = "RW";
            this.chRW.UseVisualStyleBackColor = true;
            this.chRW.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chZakupKoszty_MouseClick);
            // 
            // chPW
            // 
            this.chPW.AutoSize = true;
            this.chPW.Checked = true;
            this.chPW.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chPW.Location = new System.Drawing.Point(80, 189);
            this.chPW.Name = "chPW";
            this.chPW.Size = new System.Drawing.Size(44, 17);
            this.chPW.TabIndex = 181;
            this.chPW.Text = "PW";
            this.chPW.UseVisualStyleBackColor = true;
            this.chPW.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chZakupKoszty_MouseClick);
            // 
            // chMM
            // 
            this.chMM.AutoSize = true;
            this.chMM.Checked = true;
            this.chMM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chMM.Location = new System.Drawing.Point(80, 212);
            this.chMM.Name = "chMM";
            this.chMM.Size = new System.Drawing.Size(55, 17);
            this.chMM.TabIndex = 182;
            this.chMM.Text = "MM-ki";
            this.chMM.UseVisualStyleBackColor = true;
            this.chMM.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chZakupKoszty_MouseClick);
            // 
            // chSi
            // 
            this.chSi.AutoSize = true;
            this.chSi.Location = new System.Drawing.Point(193, 73);
            this.chSi.Name = "chSi";
            this.chSi.Size = new System.Drawing.Size(36, 17);
            this.chSi.TabIndex = 183;
            this.chSi.Text = "SI";
            this.chSi.UseVisualStyleBackColor = true;
            this.chSi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chZakupKoszty_MouseClick);
            // 
            // chZakupKoszty
            // 
            this.chZakupKoszty.AutoSize = true;
            this.chZakupKoszty.Checked = true;
            this.chZakupKoszty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chZakupKoszty.Location = new System.Drawing.Point(139, 97);
            this.chZakupKoszty.Name = "chZakupKoszty";
            this.chZakupKoszty.Size = new System.Drawing.Size(90, 17);
            this.chZakupKoszty.TabIndex = 184;
            this.chZakupKoszty.Text = "Zakup koszty";
            this.chZakupKoszty.UseVisualStyleBackColor = true;
            this.chZakupKoszty.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chZakupKoszty_MouseClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(10, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 185;
            this.label2.Text = "Dokumenty:";
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button8.Location = new System.Drawing.Point(821, 12);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(55, 60);
            this.button8.TabIndex = 187;
            this.button8.Text = "Anuluj\r\n(Esc)";
            this.button8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button8.UseVisualStyleBackColor = false;
            // 
            // dgvDokumenty
            // 
            this.dgvDokumenty.AllowUserToAddRows = false;
            this.dgvDokumenty.AllowUserToDeleteRows = false;
            this.dgvDokumenty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDokumenty.Location = new System.Drawing.Point(12, 263);
            this.dgvDokumenty.Name = "dgvDokumenty";
            this.dgvDokumenty.ReadOnly = true;
            this.dgvDokumenty.Size = new System.Drawing.Size(395, 150);
            this.dgvDokumenty.TabIndex = 188;
            this.dgvDokumenty.Visible = false;
            // 
            // dgvVat
            // 
            this.dgvVat.AllowUserToAddRows = false;
            this.dgvVat.AllowUserToDeleteRows = false;
            this.dgvVat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVat.Location = new System.Drawing.Point(413, 263);
            this.dgvVat.Name = "dgvVat";
            this.dgvVat.ReadOnly = true;
            this.dgvVat.Size = new System.Drawing.Size(266, 150);
            this.dgvVat.TabIndex = 189;
            this.dgvVat.Visible = false;
            // 
            // dgvKh
            // 
            this.dgvKh.AllowUserToAddRows = false;
            this.dgvKh.AllowUserToDeleteRows = false;
            this.dgvKh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKh.Location = new System.Drawing.Point(12, 419);
            this.dgvKh.Name = "dgvKh";
            this.dgvKh.ReadOnly = true;
            this.dgvKh.Size = new System.Drawing.Size(667, 66);
            this.dgvKh.TabIndex = 190;
            this.dgvKh.Visible = false;
            // 
            // textDokumenty
            // 
            this.textDokumenty.Location = new System.Drawing.Point(242, 95);
            this.textDokumenty.Multiline = true;
            this.textDokumenty.Name = "textDokumenty";
            this.textDokumenty.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textDokumenty.Size = new System.Drawing.Size(634, 154);
            this.textDokumenty.TabIndex = 191;
            this.textDokumenty.WordWrap = false;
            // 
            // chPa
            // 
            this.chPa.AutoSize = true;
            this.chPa.Checked = true;
            this.chPa.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chPa.Location = new System.Drawing.Point(139, 73);
            this.chPa.Name = "chPa";
            this.chPa.Size = new System.Drawing.Size(40, 17);
            this.chPa.TabIndex = 193;
            this.chPa.Text = "PA";
            this.chPa.UseVisualStyleBackColor = true;
            // 
            // laDokument
            // 
            this.laDokument.AutoSize = true;
            this.laDokument.Location = new System.Drawing.Point(239, 41);
            this.laDokument.Name = "laDokument";
            this.laDokument.Size = new System.Drawing.Size(96, 13);
            this.laDokument.TabIndex = 194;
            this.laDokument.Text = "Ilość dokumentów:";
            // 
            // laZapis
            // 
            this.laZapis.AutoSize = true;
            this.laZapis.Location = new System.Drawing.Point(239, 73);
            this.laZapis.Name = "laZapis";
            this.laZapis.Size = new System.Drawing.Size(70, 13);
            this.laZapis.TabIndex = 195;
            this.laZapis.Text = "Ostatni zapis:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::Program.Properties.Resources.biuroRachunkowe;
            this.pictureBox1.Location = new System.Drawing.Point(-1, 261);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(893, 317);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 196;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // btWylicz
            // 
            this.btWylicz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btWylicz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btWylicz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btWylicz.Image = global::Program.Properties.Resources.odswiez2;
            this.btWylicz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btWylicz.Location = new System.Drawing.Point(651, 12);
            this.btWylicz.Name = "btWylicz";
            this.btWylicz.Size = new System.Drawing.Size(79, 60);
            this.btWylicz.TabIndex = 192;
            this.btWylicz.Text = "Wylicz";
            this.btWylicz.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btWylicz.UseVisualStyleBackColor = false;
            this.btWylicz.Click += new System.EventHandler(this.btWylicz_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btZapisz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btZapisz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btZapisz.Image = global::Program.Properties.Resources.ok15_20;
            this.btZapisz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btZapisz.Location = new System.Drawing.Point(736, 12);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(79, 60);
            this.btZapisz.TabIndex = 186;
            this.btZapisz.Text = "Zapisz\r\n(F12)";
            this.btZapisz.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btZapisz.UseVisualStyleBackColor = false;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // exportRach
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 577);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.laZapis);
            this.Controls.Add(this.laDokument);
            this.Controls.Add(this.chPa);
            this.Controls.Add(this.btWylicz);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.textDokumenty);
            this.Controls.Add(this.dgvKh);
            this.Controls.Add(this.dgvVat);
            this.Controls.Add(this.dgvDokumenty);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chZakupKoszty);
            this.Controls.Add(this.chSi);
            this.Controls.Add(this.chMM);
            this.Controls.Add(this.chPW);
            this.Controls.Add(this.chRW);
            this.Controls.Add(this.chPZ);
            this.Controls.Add(this.chWZ);
            this.Controls.Add(this.chRozliczenia);
            this.Controls.Add(this.chZakup);
            this.Controls.Add(this.chFV);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbMagazyn);
            this.Controls.Add(this.cbZakresyDat);
            this.Controls.Add(this.laZakresyDatSprzedaz);
            this.Controls.Add(this.dtSprzedazDo);
            this.Controls.Add(this.dtSprzedazOd);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "exportRach";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Eksport do biura rachunkowego";
            this.Load += new System.EventHandler(this.exportRach_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDokumenty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
