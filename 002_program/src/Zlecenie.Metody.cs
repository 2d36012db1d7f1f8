/*
 * Holds the order form's shared state and the helper routines that fill its dictionaries, read
 * customer data, recompute prices and totals, and exchange order positions with a MySQL web panel.
 * Most helpers open a short-lived SQL Server connection from polacz, fill a DataTable and bind it
 * to a grid or combo box, often swallowing errors so the form keeps working. The four fvCena
 * methods keep the current dgvTowary row's net price, gross price, after-discount prices and
 * discount consistent. podsumowanieOdWartosci then turns all rows into totals split into goods (R
 * = T) and other rows. zl_id keys the order's positions, files, photos and web-panel records.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class Zlecenie : Form
    {
        /// <summary>
        /// The connection string is read once when the form is created; every SQL Server helper
        /// here opens its own connection from it.
        /// </summary>
        string polacz = Properties.Settings.Default.connectString;
        /// <summary>
        /// The order id defaults to a 15-digit timestamp: two digits each for year, month, day,
        /// hour, minute and second, then three for milliseconds. It is public, so a caller can
        /// replace it with an existing order's id before positions, files or web records use it.
        /// </summary>
        public string zl_id = DateTime.Now.ToString("yyMMddHHmmssfff");
        public bool dodawanie = true;
        public bool powiel = false;
        public string WybranyOdebral = "";
        /// <summary>
        /// WybranyStanowisko and wybranyMechanik are applied by filtry only after the combo boxes
        /// are bound: the workstation by id, the mechanic by displayed text.
        /// </summary>
        public string WybranyStanowisko = "";
        public string wybranyMechanik = "";
        /// <summary>
        /// A one-shot preset: btOdbiorca_Click copies it into the customer search and then clears
        /// it.
        /// </summary>
        public string kontrahentOnline = "";
        public string pojazdOnline = "";
        public string zlecenieIdOnline = "";
        /// <summary>
        /// Backs the goods and services grid; KodKreskowyWstaw adds rows by position, so the column
        /// order of this table matters.
        /// </summary>
        private DataTable towary = new DataTable();
        /// <summary>
        /// Receives material rows from btProdukcja_Click and is handed by reference to the
        /// towarProdukcja dialog.
        /// </summary>
        private DataTable materialy = new DataTable();
        /// <summary>
        /// Set when positions change through inserts, the production dialogs or status edits.
        /// </summary>
        private bool zmianyGridTowary = false;
        /// <summary>
        /// While true, fifo returns without querying.
        /// </summary>
        private bool wczytuje = false;
        private bool wystawionaFV = false;
        /// <summary>
        /// Gates the FIFO cost lookup in KodKreskowyWstaw.
        /// </summary>
        private bool liczFifo = true;
        private bool trybProsty = false;
        private bool komunikatCzyZapisac = true;
        /// <summary>
        /// The sum of the five nrmech values, refreshed by podsumowanieOdWartosci.
        /// </summary>
        private decimal sumProc = 0m;
        private string przedZmiana = "";
        private string szpieg = "";
        private ComboBox cb = new ComboBox();
        /// <summary>
        /// Created when the form is created; btOdbiorca_Click replaces oknoKh with a fresh instance
        /// after each use.
        /// </summary>
        kontrahenci oknoKh = new kontrahenci();
        pojazdy oknoPojazdy = new pojazdy();
        /// <summary>
        /// The web-panel connection; while it is null, publishing and the coloring of completed
        /// rows both return at once.
        /// </summary>
        public MySqlConnection connwww = null;

        public Zlecenie()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false when the given id appears in the upr_id column of the
        /// programUprawnieniaTabela setting, and true when it does not. Any error, such as a null
        /// table or a missing column, also gives false.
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
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Fills the status, type, subtype, category, user, mechanic and workstation combo boxes
        /// over one connection. Most lists are filtered by the selected purpose, and ValueMember
        /// and DisplayMember are set before each DataSource. An exception here is not caught.
        /// </summary>
        private void filtry()
        {
            SqlConnection cn = new SqlConnection(polacz);
            cn.Open();
            // A null purpose is sent as an empty string, so only rows whose purpose matches that
            // empty value are listed.
            string przeznaczenie = Properties.Settings.Default.programWybranyPrzeznaczenie ?? "";

            // Only visible, non-deleted statuses with a name, ordered by zlecs_dom and then by
            // name.
            SqlDataAdapter da = new SqlDataAdapter("select zlecs_id, zlecs_nazwa,zlecs_dom from zenvodor_wyp__sl_zlecstatus where  zlecs_ukryj=0 and zlecs_nazwa<>'' and zlecs_del=0 and zlecs_przeznaczenie=@przeznaczenie  order by zlecs_dom, zlecs_nazwa ", cn);
            da.SelectCommand.Parameters.AddWithValue("@przeznaczenie", przeznaczenie);
            DataTable dtStatus = new DataTable();
            da.Fill(dtStatus);
            cbStatus.ValueMember = "zlecs_id";
            cbStatus.DisplayMember = "zlecs_nazwa";
            cbStatus.DataSource = dtStatus;

            da = new SqlDataAdapter("select zlecr_id, zlecr_nazwa from zenvodor_wyp__sl_zlecrodzaj where zlecr_nazwa<>'' and zlecr_del=0 and zlecr_przeznaczenie=@przeznaczenie order by zlecr_dom, zlecr_nazwa ", cn);
            da.SelectCommand.Parameters.AddWithValue("@przeznaczenie", przeznaczenie);
            DataTable dtRodzaj = new DataTable();
            da.Fill(dtRodzaj);
            cbZlecRodzaj.ValueMember = "zlecr_id";
            cbZlecRodzaj.DisplayMember = "zlecr_nazwa";
            cbZlecRodzaj.DataSource = dtRodzaj;

            // The union adds a 0 entry named Brak; its leading space sorts it ahead of names that
            // start with a letter.
            da = new SqlDataAdapter("select 0 zlecrp_id, ' Brak' zlecrp_nazwa union all select zlecrp_id, zlecrp_nazwa from zenvodor_wyp__sl_zlecrodzajPod where zlecrp_nazwa<>'' and zlecrp_del=0 and zlecrp_przeznaczenie=@przeznaczenie order by zlecrp_nazwa ", cn);
            da.SelectCommand.Parameters.AddWithValue("@przeznaczenie", przeznaczenie);
            DataTable dtPodTyp = new DataTable();
            da.Fill(dtPodTyp);
            cbZlecPodTyp.ValueMember = "zlecrp_id";
            cbZlecPodTyp.DisplayMember = "zlecrp_nazwa";
            cbZlecPodTyp.DataSource = dtPodTyp;

            da = new SqlDataAdapter("select kat_id, kat_nazwa from zenvodor_wyp__sl_kategorie where [kat_sprzed]=1 order by kat_nazwa ", cn);
            DataTable dtKat = new DataTable();
            da.Fill(dtKat);
            cbKategoria.ValueMember = "kat_id";
            cbKategoria.DisplayMember = "kat_nazwa";
            cbKategoria.DataSource = dtKat;
            // Category id 1 is preselected after binding.
            cbKategoria.SelectedValue = 1;

            da = new SqlDataAdapter("select rezh_id id, rezh_nazwisko+' '+rezh_imie nazwa from zenvodor_wyp__sl_handlowcy where rezh_del=0 order by nazwa", cn);
            DataTable dtHandlowcy = new DataTable();
            da.Fill(dtHandlowcy);
            cbUzytkownik.ValueMember = "id";
            cbUzytkownik.DisplayMember = "nazwa";
            cbUzytkownik.DataSource = dtHandlowcy;

            // Lists the mechanics of the current branch plus one row matched by its fixed dotted
            // full name, whatever its branch.
            da = new SqlDataAdapter("select rezm_id id,rezm_nazwisko+' '+rezm_imie nazwa from zenvodor_wyp__sl_mechnik where (rezm_nazwisko+' '+rezm_imie =' ..........  ..........' or rezm_oddzial=@oddzial) and rezm_del=0  order by rezm_nazwisko+' '+rezm_imie ", cn);
            da.SelectCommand.Parameters.AddWithValue("@oddzial", Properties.Settings.Default.ProgramSymbolZlec ?? "");
            DataTable dtMechanik = new DataTable();
            da.Fill(dtMechanik);
            // Each combo box gets its own copy of the table, because combo boxes bound to one
            // shared DataTable share a binding position, and picking a mechanic in one would move
            // all the others.
            foreach (ComboBox c in new ComboBox[] { cbMechanik, cbmechanik1, cbmechanik2, cbmechanik3, cbmechanik4, cbmechanik5, cbTrasaPracownik })
            {
                c.ValueMember = "id";
                c.DisplayMember = "nazwa";
                c.DataSource = dtMechanik.Copy();
            }

            // Workstations are filtered by purpose, program variant and branch, with a 0 entry
            // named Wybierz that sorts first because of its leading space.
            da = new SqlDataAdapter("select 0 id,' Wybierz' nazwa union all select zls_id id,zls_nazwa nazwa from zenvodor_wyp_SerStanowiska where zls_przeznaczenie =@przeznaczenie and zls_program = @program  and zls_oddzial = @oddzial order by nazwa ", cn);
            da.SelectCommand.Parameters.AddWithValue("@przeznaczenie", przeznaczenie);
            da.SelectCommand.Parameters.AddWithValue("@program", Properties.Settings.Default.programWybrany ?? "");
            da.SelectCommand.Parameters.AddWithValue("@oddzial", Properties.Settings.Default.ProgramSymbolZlec ?? "");
            DataTable dtStanowiska = new DataTable();
            da.Fill(dtStanowiska);
            cbStanowiska.ValueMember = "id";
            cbStanowiska.DisplayMember = "nazwa";
            cbStanowiska.DataSource = dtStanowiska;
            cn.Close();

            // The preset workstation and mechanic are applied after the connection is closed and
            // the lists are bound; an empty preset keeps the default selection.
            if (WybranyStanowisko != "")
            {
                cbStanowiska.SelectedValue = WybranyStanowisko;
            }
            if (wybranyMechanik != "")
            {
                cbMechanik.Text = wybranyMechanik;
            }
        }

        /// <summary>
        /// Opens the customer picker. On OK it copies the selected customer's fields to the form,
        /// then loads the discounts and customer prices and checks overdue payments.
        /// </summary>
        private void btOdbiorca_Click(object sender, EventArgs e)
        {
            // A preset symbol from kontrahentOnline is used once and then cleared.
            if (kontrahentOnline != "")
            {
                oknoKh.symbol.Text = kontrahentOnline;
                kontrahentOnline = "";
            }
            oknoKh.ShowDialog();

            if (oknoKh.DialogResult == DialogResult.OK)
            {
                // Every field is read from the picker grid's current row when the dialog closes.
                textKhId.Text = oknoKh.dgvKH["kh_id", oknoKh.dgvKH.CurrentRow.Index].Value.ToString();
                lbSymbol.Text = oknoKh.dgvKH["Symbol", oknoKh.dgvKH.CurrentRow.Index].Value.ToString();
                lbNazwa.Text = oknoKh.dgvKH["Nazwa", oknoKh.dgvKH.CurrentRow.Index].Value.ToString();
                lbMiasto.Text = oknoKh.dgvKH["Miejscowosc", oknoKh.dgvKH.CurrentRow.Index].Value.ToString();
                lbUlica.Text = oknoKh.dgvKH["Ulica", oknoKh.dgvKH.CurrentRow.Index].Value.ToString();
                textTelefon.Text = oknoKh.dgvKH["Telefon", oknoKh.dgvKH.CurrentRow.Index].Value.ToString();
                // Line breaks between addresses become semicolons, and a trailing semicolon is
                // trimmed: first\r\nsecond becomes first; second.
                textEmail.Text = oknoKh.dgvKH["E-mail", oknoKh.dgvKH.CurrentRow.Index].Value.ToString().Trim().Replace(Environment.NewLine, "; ").TrimEnd(';');
                lbNip.Text = oknoKh.dgvKH["NIP", oknoKh.dgvKH.CurrentRow.Index].Value.ToString();
                // The order phone is filled from the customer only while it is still empty, so a
                // number typed in earlier is kept.
                if (textZlTelefon.Text == "")
                {
                    textZlTelefon.Text = textTelefon.Text;
                }

                wczytajRabaty(textKhId.Text);
                sprawdzNaleznosci(textKhId.Text);
            }
            // A fresh dialog replaces the used one, so the next opening starts without the
            // previous search. vip runs after every opening, even a cancelled one, and colors the
            // symbol for whatever customer is set.
            oknoKh = new kontrahenci();
            vip();
        }

        /// <summary>
        /// Loads the chosen customer's discounts into nrTowary and nrUslugi, and the customer's
        /// special prices into dgvCenyKh, which KodKreskowyWstaw scans by tw_id for each new
        /// position. Any failure stops silently at that point, so values set before it stay.
        /// </summary>
        private void wczytajRabaty(string kontrahent)
        {
            try
            {
                SqlConnection sqlPolaczenie = new SqlConnection(polacz);
                sqlPolaczenie.Open();

                SqlDataAdapter sdaRabaty = new SqlDataAdapter("select * from [zenvodor_wyp_rabaty] where rab_khid=@kh_id order by rab_ogolny, rab_grupa ", sqlPolaczenie);
                sdaRabaty.SelectCommand.Parameters.AddWithValue("@kh_id", kontrahent);
                DataTable dtRabaty = new DataTable();
                sdaRabaty.Fill(dtRabaty);
                // With at least two discount rows, in rab_ogolny then rab_grupa order, the first
                // row sets the goods discount and the second the services discount. Fewer rows
                // reset both to 0.
                if (dtRabaty.Rows.Count > 1)
                {
                    nrTowary.Value = Convert.ToDecimal(dtRabaty.Rows[0]["rab_wartosc"].ToString());
                    nrUslugi.Value = Convert.ToDecimal(dtRabaty.Rows[1]["rab_wartosc"].ToString());
                    toolTip1.ToolTipTitle = "Rabaty";
                    toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip1.Show("Ustawiono rabaty.\r\nTowary -" + nrTowary.Value.ToString("n2") + "\r\nUsługi -" + nrUslugi.Value.ToString("n2"), btOdbiorca, btOdbiorca.Width, 0, 5000);
                }
                else
                {
                    nrTowary.Value = 0;
                    nrUslugi.Value = 0;
                }

                SqlDataAdapter sdaCenyKh = new SqlDataAdapter("SELECT tw_id, tw_symbol Symbol, tw_nazwa Nazwa,khc_cenaB [Cena brutto] ,khc_rabat [Rab.] FROM zenvodor_wyp__KantrahenciCena inner join zenvodor_wyp__towary on khc_twid=tw_id where khc_khid =@kh_id  order by tw_symbol", sqlPolaczenie);
                sdaCenyKh.SelectCommand.Parameters.AddWithValue("@kh_id", kontrahent);
                DataTable dtCenyKh = new DataTable();
                sdaCenyKh.Fill(dtCenyKh);
                // The tw_id column stays in the table for matching but is hidden in the grid; the
                // price is shown with two decimals.
                dgvCenyKh.DataSource = dtCenyKh;
                dgvCenyKh.Columns["tw_id"].Visible = false;
                dgvCenyKh.Columns["Cena brutto"].DefaultCellStyle.Format = "n2";
                sqlPolaczenie.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Warns with a tooltip when the customer has overdue unpaid documents; any error is
        /// ignored.
        /// </summary>
        private void sprawdzNaleznosci(string kontrahent)
        {
            try
            {
                SqlConnection sqlPolaczenie = new SqlConnection(polacz);
                sqlPolaczenie.Open();
                // Counts documents of types 10, 15 and 19 whose paid amounts differ from the gross
                // total and whose due date (or today, when it has none) is at least kh_spoznienie
                // days past. A kh_spoznienie of 0 never matches. Example: with kh_spoznienie 14, a
                // document due 20 days ago counts. The sum is the total still unpaid.
                SqlDataAdapter sda = new SqlDataAdapter(@"select count(dok_id) ile, sum((dok_wartoscTowaryB+dok_wartoscUslugiB)-(dok_zaplaconoGotowka+dok_zaplaconoGotowkaPo+dok_zaplaconoKarta+dok_zaplaconoKartaPo+dok_zaplaconoPrzelew)) wartosc
from zenvodor_wyp_dokumenty inner join zenvodor_wyp__kontrahenci on kh_id=dok_khid
where dok_khid=@kh_id and dok_typ in (10,15,19) and kh_spoznienie>0
and (dok_wartoscTowaryB+dok_wartoscUslugiB) <> (dok_zaplaconoGotowka+dok_zaplaconoKarta+dok_zaplaconoKartaPo+dok_zaplaconoPrzelew+dok_zaplaconoGotowkaPo)
and DATEDIFF(day,(ISNULL( dok_zaplaconoPrzelewTermin,GETDATE())),GETDATE()) >= kh_spoznienie", sqlPolaczenie);
                sda.SelectCommand.Parameters.AddWithValue("@kh_id", kontrahent);
                DataTable dt = new DataTable();
                sda.Fill(dt);
                sqlPolaczenie.Close();
                // The aggregate query always returns one row, so the count decides whether to
                // warn.
                if (dt.Rows.Count > 0 && Convert.ToInt32(dt.Rows[0]["ile"]) > 0)
                {
                    toolTip1.ToolTipTitle = "Należności";
                    toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip1.Show("Przekroczone należności: \r\ndokumentów: " + dt.Rows[0]["ile"].ToString() + "\r\nwartość: " + Convert.ToDecimal(dt.Rows[0]["wartosc"]).ToString("n2"), btOdbiorca, btOdbiorca.Width, 0, 8000);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Colors the customer symbol red and shows a tooltip when the customer meets the VIP
        /// thresholds from settings; otherwise the symbol is navy. Errors are ignored.
        /// </summary>
        private void vip()
        {
            try
            {
                // Skips the query when no customer is chosen, in the standard edition, or when all
                // three thresholds add up to less than 1.
                if (textKhId.Text == "" || Properties.Settings.Default.programStandard
                    || Properties.Settings.Default.VipDni + Properties.Settings.Default.VipDokumentow + Properties.Settings.Default.VipWartosc < 1)
                {
                    lbSymbol.ForeColor = Color.Navy;
                    return;
                }
                SqlConnection sqlPolaczenie = new SqlConnection(polacz);
                sqlPolaczenie.Open();
                // The thresholds are written into the SQL text. With VipDni 30, VipDokumentow 5
                // and VipWartosc 1000, the query counts documents below type 1000 issued in the
                // last 30 days, and HAVING returns a row only when there are at least 5 of them
                // worth at least 1000 in total.
                string sqlTytul = "select COUNT(dok_id) zlecen, CONVERT(DECIMAL(10,2),SUM(dok_wartoscBrutto)) wartosc from zenvodor_wyp_dokumenty where  dok_typ<1000 and dok_khid=@khid and dok_dataWystawienia >= GETDATE()-" + Properties.Settings.Default.VipDni.ToString() + " having COUNT(dok_id)>=" + Properties.Settings.Default.VipDokumentow.ToString() + " and SUM(dok_wartoscBrutto)>=" + Properties.Settings.Default.VipWartosc.ToString();
                SqlDataAdapter sdaTytul = new SqlDataAdapter(sqlTytul, sqlPolaczenie);
                sdaTytul.SelectCommand.Parameters.AddWithValue("@khid", textKhId.Text);
                DataTable dt = new DataTable();
                sdaTytul.Fill(dt);
                sqlPolaczenie.Close();
                // A returned row means every threshold was met.
                if (dt.Rows.Count > 0)
                {
                    toolTip1.ToolTipTitle = "Uwaga klient VIP";
                    toolTip1.ToolTipIcon = ToolTipIcon.Info;
                    toolTip1.Show("W ciągu ostatnich " + Properties.Settings.Default.VipDni + " dni\r\ndokumentów: " + dt.Rows[0]["zlecen"].ToString() + "\r\no wartości: " + dt.Rows[0]["wartosc"].ToString() + " pln", btOdbiorca, 0, 0, 5000);
                    lbSymbol.ForeColor = Color.Red;
                }
                else
                {
                    lbSymbol.ForeColor = Color.Navy;
                }
            }
            catch (Exception) { }
        }

        void przepiszTelOstatnieZlecenie()
        {
            // Both wrappers pass a fixed column name and the field that should receive it.
            przepiszZOstatniegoZlecenia("zl_telefon", textZlTelefon);
        }

        void przepiszEmailOstatnieZlecenie()
        {
            przepiszZOstatniegoZlecenia("zl_email", textEmail);
        }

        // kolumna (zl_telefon / zl_email) z ostatniego zlecenia klienta i pojazdu do pola
        void przepiszZOstatniegoZlecenia(string kolumna, TextBox pole)
        {
            // A vehicle is required except in the Optyk program variant, whose query ignores the
            // vehicle.
            if ((textPojID.Text == "" || textPojID.Text == "0") && Properties.Settings.Default.programWybrany != "Optyk")
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Wybierz " + btPojazd.Text, btPojazd, btPojazd.Width, 0, 5000);
                return;
            }

            if (textKhId.Text == "" || textKhId.Text == "0")
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Wybierz klienta", btOdbiorca, btOdbiorca.Width, 0, 5000);
                return;
            }

            SqlConnection polaczenie = new SqlConnection(polacz);
            polaczenie.Open();
            // The column name is joined into the SQL text, so it must be a real column of the
            // table. Of the earlier orders with a non-empty value, the newest by zl_nr comes
            // first.
            string sql = "select " + kolumna + ", * from zenvodor_wyp_SerZlecenia where zl_khid=@khid and zl_pojid=@pojid and " + kolumna + "<>'' order by zl_nr desc";

            // The Optyk variant searches all of the customer's orders, whatever the vehicle.
            if (Properties.Settings.Default.programWybrany == "Optyk")
                sql = "select " + kolumna + ", * from zenvodor_wyp_SerZlecenia where zl_khid=@khid and " + kolumna + "<>'' order by zl_nr desc";
            SqlDataAdapter adapter = new SqlDataAdapter(sql, polaczenie);
            adapter.SelectCommand.Parameters.AddWithValue("@khid", textKhId.Text);
            adapter.SelectCommand.Parameters.AddWithValue("@pojid", textPojID.Text);
            DataTable dane = new DataTable();
            adapter.Fill(dane);
            polaczenie.Close();

            // When no earlier order has a value, a first-visit hint is shown and the field is left
            // untouched.
            if (dane.Rows.Count == 0)
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("To jest pierwsza wizyta", pole, pole.Width, 0, 5000);
                return;
            }

            // Takes the value from the newest matching order.
            pole.Text = dane.Rows[0][kolumna].ToString();
        }

        /// <summary>
        /// From the net price, the Vat multiplier and the discount percent, recomputes the current
        /// row's gross price, net after discount and gross after discount. The factor (rabat + 100)
        /// / -100 + 2 equals 1 - rabat / 100: a discount of 10 gives -1.1 + 2 = 0.9. So net 100
        /// with Vat 1.23 gives gross 123.00, net after 90.00 and gross after 110.70. Any parse
        /// failure stops silently.
        /// </summary>
        private void fvCenaNettoZmiana()
        {
            try
            {
                decimal bruttoCena = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Netto"].FormattedValue.ToString()) * Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Vat"].FormattedValue.ToString());
                // The n2 text is normalized: periods become commas and non-breaking spaces, which
                // some cultures use as thousands separators, are dropped, so the cell gets plain
                // text such as 1234,50.
                dgvTowary.CurrentRow.Cells["Cena Brutto"].Value = bruttoCena.ToString("n2").Replace(".", ",").Replace("\u00A0", "");

                decimal nettoPoCena = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Netto"].FormattedValue.ToString()) * ((Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Rabat"].FormattedValue.ToString()) + 100) / -100 + 2);
                dgvTowary.CurrentRow.Cells["Cena Netto Po"].Value = nettoPoCena.ToString("n2").Replace(".", ",").Replace("\u00A0", "");

                // Reads back the cell just written, so gross after discount is computed from the
                // rounded two-decimal net value.
                decimal bruttoPoCena = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Netto Po"].FormattedValue.ToString()) * Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Vat"].FormattedValue.ToString());
                dgvTowary.CurrentRow.Cells["Cena Brutto Po"].Value = bruttoPoCena.ToString("n2").Replace(".", ",").Replace("\u00A0", "");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works back from an edited net after-discount price to gross after discount and the
        /// discount percent. Example: net 100 and net after 90 give (90 / 100 - 1) * -100 = 10.00.
        /// A net price of 0 makes the division throw, and the discount then stays as it was.
        /// </summary>
        private void fvCenaNettoPoZmiana()
        {
            try
            {
                decimal bruttoPoCena = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Netto Po"].FormattedValue.ToString()) * Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Vat"].FormattedValue.ToString());
                dgvTowary.CurrentRow.Cells["Cena Brutto Po"].Value = bruttoPoCena.ToString("n2").Replace(".", ",").Replace("\u00A0", "");

                decimal rabat = (Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Netto Po"].FormattedValue.ToString()) / Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Netto"].FormattedValue.ToString()) - 1) * -100;
                dgvTowary.CurrentRow.Cells["Rabat"].Value = rabat.ToString("n2").Replace(".", ",").Replace("\u00A0", "");
            }
            catch
            {
            }
        }

        /// <summary>
        /// The gross counterpart: net is gross divided by Vat, and both after-discount prices use
        /// the same factor as above. Gross 123 with Vat 1.23 and a discount of 10 gives net 100.00,
        /// gross after 110.70 and net after 90.00.
        /// </summary>
        private void fvCenaBruttoZmiana()
        {
            try
            {
                decimal nettoCena = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Brutto"].FormattedValue.ToString()) / Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Vat"].FormattedValue.ToString());
                dgvTowary.CurrentRow.Cells["Cena Netto"].Value = nettoCena.ToString("n2").Replace(".", ",").Replace("\u00A0", "");

                decimal bruttoPoCena = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Brutto"].FormattedValue.ToString()) * ((Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Rabat"].FormattedValue.ToString()) + 100) / -100 + 2);
                dgvTowary.CurrentRow.Cells["Cena Brutto Po"].Value = bruttoPoCena.ToString("n2").Replace(".", ",").Replace("\u00A0", "");

                // Net after discount is taken from the net cell written just above.
                decimal nettoPoCena = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Netto"].FormattedValue.ToString()) * ((Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Rabat"].FormattedValue.ToString()) + 100) / -100 + 2);
                dgvTowary.CurrentRow.Cells["Cena Netto Po"].Value = nettoPoCena.ToString("n2").Replace(".", ",").Replace("\u00A0", "");
            }
            catch
            {
            }
        }

        /// <summary>
        /// From an edited gross after-discount price, net after is gross after divided by Vat, and
        /// the discount is (gross after / gross - 1) * -100. For example, 110.70 against 123 gives
        /// 10.00.
        /// </summary>
        private void fvCenaBruttoPoZmiana()
        {
            try
            {
                decimal nettoPoCena = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Brutto Po"].FormattedValue.ToString()) / Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Vat"].FormattedValue.ToString());
                dgvTowary.CurrentRow.Cells["Cena Netto Po"].Value = nettoPoCena.ToString("n2").Replace(".", ",").Replace("\u00A0", "");

                decimal rabat = (Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Brutto Po"].FormattedValue.ToString()) / Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Brutto"].FormattedValue.ToString()) - 1) * -100;
                dgvTowary.CurrentRow.Cells["Rabat"].Value = rabat.ToString("n2").Replace(".", ",").Replace("\u00A0", "");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the item's purchase positions (document types strictly between 1000 and 1100),
        /// oldest first by issue date and then by id, and binds them to dgvFifo. Each row carries
        /// the delivery quantity and net after-discount price plus the given ewidencyjna, so row 0
        /// pairs the oldest delivery price with the cost it may replace. It returns without
        /// touching dgvFifo when the skip setting is on or wczytuje is true, and a failure also
        /// leaves dgvFifo as it was.
        /// </summary>
        private void fifo(decimal ileSprzedac, decimal ewidencyjna, string towar)
        {
            if (Properties.Settings.Default.oknoZleceniePrzenosKoszPominFifo || wczytuje)
            {
                return;
            }
            try
            {
                SqlConnection cn = new SqlConnection(polacz);
                cn.Open();
                SqlDataAdapter da = new SqlDataAdapter("select dokp_cenaNettoPo cena, dokp_ilosc ilosc from zenvodor_wyp_dokumentyPozycje inner join zenvodor_wyp_dokumenty on dok_id=dokp_dokid where dokp_twid=@towar and dok_typ>1000 and dok_typ<1100 order by dok_dataWystawienia, dok_id", cn);
                da.SelectCommand.Parameters.AddWithValue("@towar", (object)towar ?? DBNull.Value);
                DataTable dostawy = new DataTable();
                da.Fill(dostawy);
                cn.Close();

                // The decimal columns let the cena and ewidencyjna cells be parsed back with
                // Convert.ToDecimal by the caller.
                DataTable final = new DataTable();
                final.Columns.Add("ilosc", typeof(decimal));
                final.Columns.Add("cena", typeof(decimal));
                final.Columns.Add("ewidencyjna", typeof(decimal));
                foreach (DataRow dr in dostawy.Rows)
                {
                    final.Rows.Add(Convert.ToDecimal(dr["ilosc"]), Convert.ToDecimal(dr["cena"]), ewidencyjna);
                }
                dgvFifo.DataSource = final;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// For each material row, gross value is gross after discount times quantity, and net value
        /// is gross value divided by Vat: 12.30 × 2 = 24.60, and 24.60 / 1.23 = 20. A row that
        /// fails to parse is skipped.
        /// </summary>
        private void podsumowanieMaterialy()
        {
            foreach (DataGridViewRow row in dgvMaterialy.Rows)
            {
                try
                {
                    row.Cells["Wartość Brutto"].Value = Convert.ToDecimal(row.Cells["Cena Brutto Po"].FormattedValue.ToString()) * Convert.ToDecimal(row.Cells["Ilość"].FormattedValue.ToString());
                    row.Cells["Wartość Netto"].Value = Convert.ToDecimal(row.Cells["Wartość Brutto"].FormattedValue.ToString()) / Convert.ToDecimal(row.Cells["Vat"].FormattedValue.ToString());
                }
                catch { }
            }
        }

        /// <summary>
        /// Recomputes each position's values from the net price when chLiczOdNetto is checked,
        /// otherwise from the gross price. It then totals goods (R = T) and everything else
        /// separately, with cost = Koszt szt. × quantity and profit = net total minus total cost.
        /// Example: net after 90, quantity 2 and Vat 1.23 give net 180 and gross 221.40; a cost of
        /// 50 per unit adds 100 to cost and 80 to profit.
        /// </summary>
        private void podsumowanieOdWartosci()
        {
            decimal towaryN = 0, towaryB = 0, uslugiN = 0, uslugiB = 0, kosztT = 0, kosztU = 0;
            foreach (DataGridViewRow DR in dgvTowary.Rows)
            {
                // A row with an empty or non-numeric cell is skipped and adds nothing to the
                // totals, but value cells written before the failure keep their new content.
                try
                {
                    if (chLiczOdNetto.Checked)
                    {
                        DR.Cells["Wartość Netto"].Value = Convert.ToDecimal(DR.Cells["Cena Netto Po"].FormattedValue.ToString()) * Convert.ToDecimal(DR.Cells["Ilość"].FormattedValue.ToString());
                        DR.Cells["Wartość Brutto"].Value = Convert.ToDecimal(DR.Cells["Wartość Netto"].FormattedValue.ToString()) * Convert.ToDecimal(DR.Cells["Vat"].FormattedValue.ToString());
                    }
                    else
                    {
                        DR.Cells["Wartość Brutto"].Value = Convert.ToDecimal(DR.Cells["Cena Brutto Po"].FormattedValue.ToString()) * Convert.ToDecimal(DR.Cells["Ilość"].FormattedValue.ToString());
                        DR.Cells["Wartość Netto"].Value = Convert.ToDecimal(DR.Cells["Wartość Brutto"].FormattedValue.ToString()) / Convert.ToDecimal(DR.Cells["Vat"].FormattedValue.ToString());
                    }
                    decimal koszt = Convert.ToDecimal(DR.Cells["Koszt szt."].FormattedValue.ToString()) * Convert.ToDecimal(DR.Cells["Ilość"].FormattedValue.ToString());
                    // Any type other than T, including the ? that one lookup query can return,
                    // counts as a service.
                    if (DR.Cells["R"].Value.ToString() == "T")
                    {
                        towaryN += Convert.ToDecimal(DR.Cells["Wartość Netto"].Value);
                        towaryB += Convert.ToDecimal(DR.Cells["Wartość Brutto"].Value);
                        kosztT += koszt;
                    }
                    else
                    {
                        uslugiN += Convert.ToDecimal(DR.Cells["Wartość Netto"].Value);
                        uslugiB += Convert.ToDecimal(DR.Cells["Wartość Brutto"].Value);
                        kosztU += koszt;
                    }
                }
                catch { }
            }
            lTowaryNetto.Text = towaryN.ToString("n2");
            lTowaryBrutto.Text = towaryB.ToString("n2");
            lUslugiNetto.Text = uslugiN.ToString("n2");
            lUslugiBrutto.Text = uslugiB.ToString("n2");
            lRazemNetto.Text = (towaryN + uslugiN).ToString("n2");
            lRazemBrutto.Text = (towaryB + uslugiB).ToString("n2");
            lKosztNettoTowar.Text = kosztT.ToString("n2");
            lKosztNettoUslugi.Text = kosztU.ToString("n2");
            lKosztNetto.Text = (kosztT + kosztU).ToString("n2");
            lZyskNetto.Text = (towaryN + uslugiN - kosztT - kosztU).ToString("n2");

            // Refreshed on every recalculation, after the totals.
            sumProc = nrmech1.Value + nrmech2.Value + nrmech3.Value + nrmech4.Value + nrmech5.Value;
        }

        /// <summary>
        /// Lists the files stored for an order. The rodzaj value zlecSerw is the same kind
        /// btPlikiPozycja_Click passes to the file library, and pojf_idpoj holds the order id. The
        /// internal id column is hidden; errors are ignored.
        /// </summary>
        private void TabelaFoto(string idZlecenia)
        {
            try
            {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                SqlDataAdapter zapyta = new SqlDataAdapter("select pojf_id,pojf_nazwa Nazwa,pojf_opis Opis, pojf_plik Plik,pojf_dodano Dodano from zenvodor_wyp_pojazdyFoto where pojf_rodzaj='zlecSerw' and pojf_idpoj=@idpoj order by pojf_dodano", conn);
                zapyta.SelectCommand.Parameters.AddWithValue("@idpoj", (object)idZlecenia ?? DBNull.Value);
                DataTable ds = new DataTable();
                zapyta.Fill(ds);
                conn.Close();
                dgvFoto.DataSource = ds;
                dgvFoto.Columns["pojf_id"].Visible = false;
            }
            catch { }
        }

        /// <summary>
        /// Binds the vehicles flagged as replacement cars, ordered by registration number, with the
        /// id column hidden.
        /// </summary>
        private void zastepczeZnajdz()
        {
            try
            {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                SqlDataAdapter da = new SqlDataAdapter("select poj_id, poj_nrrej [Nr rej.], poj_marka Marka, poj_model Model from zenvodor_wyp_pojazdy where poj_zastepcze=1 order by poj_nrrej", conn);
                DataTable dt = new DataTable();
                da.Fill(dt);
                conn.Close();
                dgvZastepcze.DataSource = dt;
                dgvZastepcze.Columns["poj_id"].Visible = false;
            }
            catch { }
        }

        /// <summary>
        /// On windows wider than 1300 pixels, stretches tabControl3 to the right edge of the client
        /// area, leaving a 5-pixel margin.
        /// </summary>
        private void szerokieOkno()
        {
            if (this.Width > 1300)
            {
                tabControl3.Width = this.ClientSize.Width - tabControl3.Left - 5;
            }
        }

        /// <summary>
        /// Replaces this order's positions in the web panel. It deletes every record for zl_id and
        /// the panel key, then inserts one record per dgvTowary row with lp counting from 1, so
        /// publishing again replaces the earlier records instead of adding to them.
        /// </summary>
        private void publikujNaWwwPanelZlecen()
        {
            // sprawdzenia okna sprzedaży; dostęp do internetu taki, jaki sprawdził start programu
            if (connwww == null || !fv.moznaWyslacZamowienie(Properties.Settings.Default.programDostepDoInternetu))
            {
                return;
            }
            try
            {
                // A non-empty wwwPanelId replaces the NIP setting as the panel key;
                // kolorowanieWierszyWykonane makes the same choice.
                string nip = Properties.Settings.Default.SubiektNIP;
                if (Properties.Settings.Default.wwwPanelId != "")
                {
                    nip = Properties.Settings.Default.wwwPanelId;
                }
                connwww.Open();
                MySqlCommand mysqlCmd = new MySqlCommand("delete from zl_zamowienia where zk_dokid=@dokid and zk_nip=@nip", connwww);
                mysqlCmd.Parameters.AddWithValue("@dokid", zl_id);
                mysqlCmd.Parameters.AddWithValue("@nip", nip);
                mysqlCmd.ExecuteNonQuery();
                int lp = 0;
                foreach (DataGridViewRow DR in dgvTowary.Rows)
                {
                    lp++;
                    mysqlCmd = new MySqlCommand("INSERT INTO `zl_zamowienia`(`zk_program`,`zk_data`,`zk_nip`,`zk_oddzial`,`zk_dokid`,`zk_dokpid`,`zk_lp`,`zk_zknrpelny`,`zk_symbol`,`zk_nazwa`,`zk_opisNasz`,`zk_ilosc`,`zk_stopka`) VALUES (@program,@data,@nip,@oddzial,@dokid,@dokpid,@lp,@zknrpelny,@symbol,@nazwa,@opisNasz,@ilosc,@stopka)", connwww);
                    mysqlCmd.Parameters.AddWithValue("@program", Properties.Settings.Default.programWybrany);
                    mysqlCmd.Parameters.AddWithValue("@data", dtZlecPanelZlecen.Text);
                    mysqlCmd.Parameters.AddWithValue("@nip", nip);
                    mysqlCmd.Parameters.AddWithValue("@oddzial", textSymbolZlec.Text);
                    mysqlCmd.Parameters.AddWithValue("@dokid", zl_id);
                    mysqlCmd.Parameters.AddWithValue("@dokpid", DR.Cells["id"].Value.ToString());
                    mysqlCmd.Parameters.AddWithValue("@lp", lp);
                    mysqlCmd.Parameters.AddWithValue("@zknrpelny", lbZlecNrPelny.Text);
                    mysqlCmd.Parameters.AddWithValue("@symbol", DR.Cells["Symbol"].Value.ToString());
                    mysqlCmd.Parameters.AddWithValue("@nazwa", DR.Cells["Nazwa"].Value.ToString());
                    mysqlCmd.Parameters.AddWithValue("@opisNasz", DR.Cells["Opis nasz"].Value.ToString());
                    mysqlCmd.Parameters.AddWithValue("@ilosc", DR.Cells["Ilość"].Value);
                    mysqlCmd.Parameters.AddWithValue("@stopka", textZlecWwwDoStopka.Text);
                    mysqlCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd dodania do strony www: \r\n" + ex.Message);
            }
            finally
            {
                // Closed in finally, so an error in the delete or in any insert still releases the
                // connection.
                connwww.Close();
            }
        }

        /// <summary>
        /// Colors pale green each row of dgv whose id appears as zlw_dokpid among the panel's
        /// completed records for this document, branch and panel key. The adapter opens and closes
        /// connwww itself. Any failure shows the no-internet hint next to btZapisz.
        /// </summary>
        void kolorowanieWierszyWykonane(DataGridView dgv, string dok_id)
        {
            if (connwww == null || Properties.Settings.Default.programStandard || dgv.Rows.Count == 0)
            {
                return;
            }
            try
            {
                string NIP = Properties.Settings.Default.SubiektNIP;
                if (Properties.Settings.Default.wwwPanelId != "")
                {
                    NIP = Properties.Settings.Default.wwwPanelId;
                }
                MySqlDataAdapter MyDA = new MySqlDataAdapter("SELECT * FROM `zl_zamowieniaWykonane` where zlw_nip=@nip and zlw_oddzial =@oddzial and zlw_dokid=@dokid", connwww);
                MyDA.SelectCommand.Parameters.AddWithValue("@nip", NIP);
                MyDA.SelectCommand.Parameters.AddWithValue("@oddzial", Properties.Settings.Default.ProgramSymbolZlec);
                MyDA.SelectCommand.Parameters.AddWithValue("@dokid", dok_id);
                DataTable dane = new DataTable();
                MyDA.Fill(dane);

                foreach (DataGridViewRow row in dgv.Rows)
                {
                    foreach (DataRow row2 in dane.Rows)
                    {
                        if (row.Cells["id"].Value.ToString() == row2["zlw_dokpid"].ToString())
                        {
                            row.DefaultCellStyle.BackColor = Color.PaleGreen;
                        }
                    }
                }
            }
            catch
            {
                toolTip1.ToolTipTitle = "Odczyt wykonanych pozycji";
                toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                toolTip1.Show("\r\nNie wykonano. Brak internetu.", btZapisz, 0, 0, 3000);
            }
        }

        private void chTwZamowiony_MouseClick(object sender, MouseEventArgs e)
        {
            // The order date picker is enabled only while the ordered box is checked.
            dtZamowienia.Enabled = chTwZamowiony.Checked;
        }

        private void chTwPrzyjety_MouseClick(object sender, MouseEventArgs e)
        {
            dtPrzyjeciaFZ.Enabled = chTwPrzyjety.Checked;
        }

        private void chTrasa_MouseClick(object sender, MouseEventArgs e)
        {
            // Copies the customer's name, city and street into the route fields only while the
            // route client is empty, so route data already entered is not overwritten.
            if (chTrasa.Checked && textTrasaKlient.Text.Trim() == "")
            {
                textTrasaKlient.Text = lbNazwa.Text;
                textTrasaMiasto.Text = lbMiasto.Text;
                textTrasaUlica.Text = lbUlica.Text;
            }
        }

        /// <summary>
        /// Gives every position with an empty status the status Wykonane; any other status is kept.
        /// </summary>
        private void btAkordZaznaczAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvTowary.Rows)
            {
                if (row.Cells["Status"].Value.ToString() == "")
                {
                    row.Cells["Status"].Value = "Wykonane";
                }
            }
        }

        /// <summary>
        /// Opens the Zamowienia dialog with an empty table of the listed text columns for it to
        /// fill, then appends each returned row to materialy.
        /// </summary>
        private void btProdukcja_Click(object sender, EventArgs e)
        {
            Zamowienia okno = new Zamowienia(this);
            okno.zl_id = zl_id;
            foreach (string kolumna in new string[] { "id", "zl_id", "nrzam", "tw_id", "symbol", "nazwa", "ilosc", "cennetto", "vat", "cenkalkulacyjna", "nrdokumentu", "poz_id", "magid", "magsymbol", "kontrahent" })
            {
                okno.towary.Columns.Add(kolumna);
            }
            okno.ShowDialog();

            foreach (DataRow r in okno.towary.Rows)
            {
                decimal ilosc = Convert.ToDecimal(r["ilosc"]);
                decimal netto = Convert.ToDecimal(r["cennetto"]);
                decimal vat = Convert.ToDecimal(r["vat"]);
                // The values go in by column position: number, ids, type T, quantity, net, Vat,
                // then gross = net × Vat before and after a 0 discount, followed by the net and
                // gross totals. Quantity 2, net 10 and Vat 1.23 give gross 12.30 and totals 20 and
                // 24.60.
                materialy.Rows.Add(dgvMaterialy.Rows.Count + 1, r["id"], zl_id, r["tw_id"], "T", r["symbol"], r["nazwa"], ilosc, netto, vat, netto * vat, 0, netto, netto * vat, ".......... ..........", r["nrdokumentu"], "", "", netto * ilosc, netto * vat * ilosc, r["cenkalkulacyjna"], 0, "", "", "", r["magsymbol"]);
            }
            // Totals are recomputed and the change flag set only when the dialog returned rows.
            if (okno.towary.Rows.Count > 0)
            {
                zmianyGridTowary = true;
                podsumowanie();
            }
        }

        // pliki zlecenia: biblioteka plików, które program trzyma dla zlecenia (zakładka Zdjęcia)
        private void btPlikiPozycja_Click(object sender, EventArgs e)
        {
            bibliotekaPliki okno = new bibliotekaPliki();
            okno.rodzajKartoteki = "zlecSerw";
            okno.idKartoteki = zl_id;
            okno.ShowDialog();
            // Reloads the file list after the dialog so added or removed files show up.
            TabelaFoto(zl_id);
        }

        // produkcja: składniki pozycji zlecenia
        private void dgvTowary_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Works only in the Produkcja program variant; a RowIndex of -1 is the header row.
            if (Properties.Settings.Default.programWybrany != "Produkcja" || e.RowIndex < 0) return;
            DataGridViewRow r = dgvTowary.Rows[e.RowIndex];
            towarProdukcja okno = new towarProdukcja();
            // The dialog is given this form's materialy table itself, not a copy.
            okno.materialy = materialy;
            okno.zl_id = zl_id;
            okno.zlp_id = r.Cells["id"].Value.ToString();
            okno.zl_twid = r.Cells["tw_id"].Value.ToString();
            okno.textTwSymbol.Text = r.Cells["Symbol"].Value.ToString();
            okno.textTwNazwa.Text = r.Cells["Nazwa"].Value.ToString();
            okno.nrIlosc.Value = Convert.ToDecimal(r.Cells["Ilość"].Value);
            okno.status = r.Cells["Status"].Value.ToString();
            okno.magSymbol = r.Cells["zlp_materialMag"].Value.ToString();
            // Only OK writes the chosen status back and marks the grid as changed.
            if (okno.ShowDialog() == DialogResult.OK)
            {
                r.Cells["Status"].Value = okno.cbStatus.Text;
                zmianyGridTowary = true;
            }
        }
    }
}
