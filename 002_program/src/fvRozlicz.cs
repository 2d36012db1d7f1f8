/*
 * Shows the payment state of one document chosen by dok_id and records new payments against it. On
 * load, the form reads a header row and the settlement history for that document, fills the labels
 * and category list, and may prefill a transfer. The first row of the header grid then feeds every
 * amount the other handlers use. Saving builds one SQL batch that adds the entered cash, card and
 * transfer amounts to the document and appends settlement rows filled from the rZapiszRozliczenia
 * template. Deleting, unlinking or editing a history row runs its own command and then reruns the
 * load handler to refresh the form. When wieleForm is set before the form loads, it shrinks to a
 * cash-and-card panel that must settle the whole remaining amount.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using System.Data.SqlClient;

namespace Program
{
    public partial class fvRozlicz : Form
    {
        /// <summary>
        /// Only the designer controls are built here. dok_id and wieleForm must be set before the
        /// form loads, because fvRozlicz_Load reads them and nothing here sets them.
        /// </summary>
        public fvRozlicz()
        {
            InitializeComponent();
            
        }



        public bool wczytuje = false;
        public string dok_id = "0";
        public string dok_nrpelny = "brak";
        public string kh_id = "0";
        public string dokument = "0";
        /// <summary>
        /// Holds the header "Razem" value as formatted "n2" text. btZapisz_Click turns the comma
        /// into a period and strips non-breaking spaces to make it a SQL number, e.g. "1 234,50"
        /// with a non-breaking group space becomes "1234.50".
        /// </summary>
        public string wartoscPierwotna = "0";
        public string terminPlatnosci = "0";
        /// <summary>
        /// Sign of the settlement rows. It is "1" by default and is switched to "-1" in Load when
        /// dok_typ is "1010". It is spliced into ro_kierunek and into the numbering filters, so a
        /// transfer with direction 1 is numbered within the ro_typ+ro_kierunek = 201 series.
        /// </summary>
        public string ro_kierunek = "1";

        /// <summary>
        /// When true, the form runs in its compact mode: no automatic transfer prefill, the
        /// transfer and VAT fields are hidden or disabled, Escape and size saving are ignored, and
        /// saving demands that the entered sum equal doZaplaty exactly.
        /// </summary>
        public bool wieleForm = false;

        /// <summary>
        /// The remaining amount, parsed in Load from the header "Pozostaje" cell. It is the upper
        /// bound checked on save and the target used by the three fill-up buttons. A negative value
        /// marks a storno and locks the amount fields.
        /// </summary>
        private decimal doZaplaty = 0;

        /// <summary>
        /// Each handler opens its own SqlConnection with this settings string; no connection is
        /// kept between calls.
        /// </summary>
        string polacz = Properties.Settings.Default.connectString;


        /// <summary>
        /// Loads or reloads everything. It runs when the form is shown and again from the delete,
        /// unlink and edit handlers, so each step must cope with running twice on the same
        /// controls. It reads categories, the header row and the history, formats the grids,
        /// derives the document prefix and direction, fills the labels, then either prefills a
        /// transfer or switches to the compact layout.
        /// </summary>
        private void fvRozlicz_Load(object sender, EventArgs e)
        {
            wczytuje = true;

            SqlConnection polaczenie = new SqlConnection(polacz);
            polaczenie.Open();
            //--------------------------------------------------------kategorie--------------------------------
            string wyswietlamykatego = "select kat_id, kat_nazwa from zenvodor_wyp__sl_kategorie where [kat_rozliczenia] =1 order by kat_nazwa ";
            SqlDataAdapter bazakat = new SqlDataAdapter(wyswietlamykatego, polaczenie);
            DataTable daneKatego = new DataTable();
                // Closing here does not stop the Fill calls. SqlDataAdapter.Fill opens a closed
                // connection itself and closes it again afterwards, and the header and history
                // queries below also run that way on this same closed connection.
                polaczenie.Close();
            bazakat.Fill(daneKatego);
            cbKategoria.ValueMember = "kat_id";
            cbKategoria.DisplayMember = "kat_nazwa";
            cbKategoria.DataSource = daneKatego;
            cbKategoria.SelectedValue = 1;//najpierw kameralna, bo puste nie mogą być

            // The header query is the text of the rNaglowekFvWczytajValraNex control, with {dokId}
            // replaced by the dok_id text and a where clause on @dok_id appended. The code below
            // expects the columns dok_typ, numer, kh_id, dok_katid, Razem, Zaplacono, Pozostaje,
            // VatZostalo, dok_zaplaconoPrzelewTermin and dok_MPP.
            string q = rNaglowekFvWczytajValraNex.Text.Replace("{dokId}",dok_id)+" where dok_id=@dok_id";
            // In the history query, the CASE turns ro_typ+ro_kierunek into a prefix placed before
            // ro_nrpelny. For example, a cash row (typ 100, kierunek 1) sums to 101 and shows "KP
            // ", a transfer (200, 1) gives 201 and "BP ", and a +MPP row (-200, 1) gives -199 and
            // "BP ". Sums that match no case show "bład". Wartość is ro_splata times ro_kierunek,
            // so rows with direction -1 display with the opposite sign.
            string q2 = "select ro_zadatek Zadatek, ro_typ2, ro_id, ro_typnazwa Nazwa,ro_data Data,case when ro_typ+ro_kierunek=101 then 'KP ' when ro_typ+ro_kierunek=401 then 'KP ' when ro_typ+ro_kierunek=201 then 'BP ' when ro_typ+ro_kierunek=301 then 'KA+ ' when ro_typ+ro_kierunek=99 then 'KW ' when ro_typ+ro_kierunek=399 then 'KW ' when ro_typ+ro_kierunek=199 then 'BW ' when ro_typ+ro_kierunek=299 then 'KA- ' when ro_typ+ro_kierunek=-199 then 'BP '  when ro_typ+ro_kierunek=-201 then 'BW ' else 'bład' end+ro_nrpelny [Numer],ro_tytulem Tytulem,ro_uwagi Uwagi,ro_splata*ro_kierunek Wartość, isnull(kat_nazwa,'BRAK') Kategoria from zenvodor_wyp_rozliczenia left join [zenvodor_wyp__sl_kategorie] on kat_id=ro_katid and kat_rozliczenia = 1 where ro_dokid=@dok_id order by data,ro_id, ro_tytulem,ro_nr, ro_typ desc";

            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                q = rNaglowekFvWczytajValraNex.Text.Replace("{dokId}", dok_id) + " where dok_id=@dok_id";


            SqlDataAdapter bazaNaglowek = new SqlDataAdapter(q, polaczenie);
            bazaNaglowek.SelectCommand.Parameters.AddWithValue("@dok_id", dok_id);
            DataTable danenaglowek = new DataTable();
            bazaNaglowek.Fill(danenaglowek);

            SqlDataAdapter bazaNaglowek2 = new SqlDataAdapter(q2, polaczenie);
            bazaNaglowek2.SelectCommand.Parameters.AddWithValue("@dok_id", dok_id);
            DataTable danenaglowek2 = new DataTable();
            bazaNaglowek2.Fill(danenaglowek2);


            dgvNaglowek.DataSource = danenaglowek;
            dgvHistoria.DataSource = danenaglowek2;

            // Only these four amount columns get the two-decimal "n2" format. The later "0,00"
            // comparisons and Convert.ToDecimal calls read these formatted values, so changing the
            // format changes those checks.
            foreach (DataGridViewColumn c in dgvNaglowek.Columns)
            {
                if (c.Name == "Razem" || c.Name == "Zaplacono" || c.Name == "Pozostaje" || c.Name == "VatZostalo")
                {
                    c.DefaultCellStyle.Format = "n2";
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                }
            }

            // ro_id and ro_typ2 stay in the grid but hidden, because the print, edit, delete and
            // unlink handlers read them from the current row.
            foreach (DataGridViewColumn c in dgvHistoria.Columns)
            {
                c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;

                if (c.Name == "ro_id" || c.Name == "ro_typ2")
                {
                    c.Visible = false;
                }

                if (c.Name == "Opis nasz" || c.Name == "Opis ukryty" || c.Name == "Opis towaruNIE" || c.Name == "Mechanik")
                {
                    c.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                }
                if (c.Name == "Wartość")
                {
                    c.DefaultCellStyle.Format = "n2";
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                }

            }
            // Widths saved by label8_Click as "w1;w2;..." are applied by column index. A missing
            // entry, or a value that does not parse as Int16, throws, and the break leaves that
            // column and all later ones at their current width. For example, "80;120" with five
            // columns sets only the first two.
            string[] szerokosci;
            szerokosci = Properties.Settings.Default.TabelaFvRozliczWplaty.Split(';');
            foreach (DataGridViewColumn c in dgvHistoria.Columns)
            {
                try
                {
                    c.Width = Convert.ToInt16(szerokosci[c.Index]);
                }
                catch
                {
                    break;
                }
            }

            // Maps the header dok_typ to the prefix used in the labels and in dok_nrpelny. "1010"
            // also flips ro_kierunek to "-1", and any other code keeps "Błąd ". Every Rows[0]
            // access below needs the header query to have returned at least one row.
            string rodzaj="Błąd ";

            if (dgvNaglowek.Rows[0].Cells["dok_typ"].Value.ToString() == "10")
                rodzaj = "FV ";
            else if (dgvNaglowek.Rows[0].Cells["dok_typ"].Value.ToString() == "14")
                rodzaj = "FVM ";
            else if (dgvNaglowek.Rows[0].Cells["dok_typ"].Value.ToString() == "15")
                rodzaj = "PA ";
            else if (dgvNaglowek.Rows[0].Cells["dok_typ"].Value.ToString() == "19")
                rodzaj = "SI: ";
            else if (dgvNaglowek.Rows[0].Cells["dok_typ"].Value.ToString() == "1010")
            {
                rodzaj = "FZ ";
                ro_kierunek = "-1";
            }

            lbDokument.Text = "Dokument: " + rodzaj + " " +  dgvNaglowek.Rows[0].Cells["numer"].Value.ToString();
            dok_nrpelny = rodzaj+ dgvNaglowek.Rows[0].Cells["numer"].Value.ToString();

            kh_id = dgvNaglowek.Rows[0].Cells["kh_id"].Value.ToString();
            dokument = rodzaj + dgvNaglowek.Rows[0].Cells["numer"].Value.ToString();
            try
            {
                // dok_katid is tried as the category. If no list item has that value,
                // SelectedValue ends up null and falls back to 1. Any exception, for example a
                // missing column, also falls back to 1.
                cbKategoria.SelectedValue = dgvNaglowek.Rows[0].Cells["dok_katid"].FormattedValue.ToString();
                if (cbKategoria.SelectedValue == null)
                    cbKategoria.SelectedValue = 1;
            }
            catch
            {
                cbKategoria.SelectedValue = 1;
            }

            lbWartosc.Text = "Wartość: " + dgvNaglowek.Rows[0].Cells["Razem"].FormattedValue.ToString();
            wartoscPierwotna= dgvNaglowek.Rows[0].Cells["Razem"].FormattedValue.ToString();
            terminPlatnosci= dgvNaglowek.Rows[0].Cells["dok_zaplaconoPrzelewTermin"].FormattedValue.ToString();
            lbZaplacono.Text = "Zapłacono: " + dgvNaglowek.Rows[0].Cells["Zaplacono"].FormattedValue.ToString();
            lbPozostaje.Text = "Pozostaje: " + dgvNaglowek.Rows[0].Cells["Pozostaje"].FormattedValue.ToString();
            // The VAT remainder is appended only when the formatted remainder is not the text
            // "0,00". This test depends on the culture producing a comma decimal separator.
            if (dgvNaglowek.Rows[0].Cells["Pozostaje"].FormattedValue.ToString() != "0,00")
                lbPozostaje.Text = lbPozostaje.Text + " w tym VAT: " + dgvNaglowek.Rows[0].Cells["VatZostalo"].FormattedValue.ToString();

            lbTermin.Text = "Termin: " + terminPlatnosci;



            
            // doZaplaty is parsed back from the formatted cell, so it carries the two-decimal
            // rounding shown on screen. For example, 150,004 is shown as "150,00" and becomes
            // 150.00.
            doZaplaty =Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["Pozostaje"].FormattedValue.ToString());
            if (dgvNaglowek.Rows[0].Cells["Pozostaje"].FormattedValue.ToString() != "0,00" && wieleForm == false)//automatyka jak nie jest nic spłacone
            {
                // The prefill runs before the MPP check. btWstawPrzelew_Click sets the VAT field
                // from chVat's state at that moment. Checking chVat here then raises
                // chVat_CheckedChanged, which loads VatZostalo into the VAT field. If chVat was
                // already checked, no event fires and the prefill's own VAT value stands.
                btWstawPrzelew_Click(null, null);
                if (dgvNaglowek.Rows[0].Cells["dok_MPP"].Value.ToString()=="True")
                    chVat.Checked=true;
            }


            // Both branches run on every load, so a reload after a delete re-enables the fields
            // once the remainder is no longer negative.
            if (doZaplaty < 0)//jak storno to blokada
            {
                nrPlatnoscZaplaconoGotowkaPo.Enabled=false;
                nrPlatnoscZaplaconoKarta.Enabled = false;
                nrPlatnoscZaplaconoPrzelew.Enabled = false;
                nrPlatnoscZaplaconoPrzelewVat.Enabled = false;
            }
            else
            {
                nrPlatnoscZaplaconoGotowkaPo.Enabled = true;
                nrPlatnoscZaplaconoKarta.Enabled = true;
                nrPlatnoscZaplaconoPrzelew.Enabled = true;
                nrPlatnoscZaplaconoPrzelewVat.Enabled = true;
            }

            // In normal mode only a minimum size is set. Compact mode fixes the size at 370x310,
            // moves the date, cash and card rows into the freed space, and disables the transfer,
            // VAT, row-action and button8 controls. Only the cash and card amounts and Zapisz stay
            // usable.
            if (wieleForm == false)
            {
                this.MinimumSize = new System.Drawing.Size(768, 500);
            }
            else
            {
                this.MinimumSize = new System.Drawing.Size(370, 310);
                this.Size = new System.Drawing.Size(370, 310);
                this.MaximumSize = new System.Drawing.Size(370, 310);
                this.MaximizeBox = false;
                this.MinimizeBox = false;


                label7.Location = new Point(4, 130);
                dtDataRozliczenia.Location = new Point(135, 129);
                dtDataRozliczenia.Enabled = false;

                label4.Location = new Point(4, 155);
                nrPlatnoscZaplaconoGotowkaPo.Location = new Point(135,155);
                btDopelnijGotowka.Location = new Point(235, 155);
                
                label10.Visible = false;
                nrPlatnoscZaplaconoPrzelew.Visible = false;
                btDopelnijPrzelew.Visible = false;
                
                label6.Location = new Point(4, 181);
                nrPlatnoscZaplaconoKarta.Location= new Point(135, 181);
                btDopelnijKarta.Location = new Point(235, 181);

                btZapisz.Location = new Point(235, 233);



                // chVat is unchecked before it is disabled, so chVat_CheckedChanged, if it fires,
                // zeroes and disables the VAT field. The text is then forced to "0" as well.
                chVat.Checked = false;
                nrPlatnoscZaplaconoPrzelewVat.Text = "0";
                chVat.Enabled = false;
                nrPlatnoscZaplaconoPrzelewVat.Enabled = false;
                btWstawGotowka.Enabled = false;
                btWstawPrzelew.Enabled = false;
                btWstawKarta.Enabled = false;
                liPopraw.Enabled = false;
                liUsunRozliczenie.Enabled = false;
                liDrukujTabele.Enabled = false;
                liDrukuj.Enabled = false;
                button8.Enabled = false;

                // Focus goes to the cash field and its text is selected, so the user can type the
                // amount at once. The click handler ignores its null arguments.
                nrPlatnoscZaplaconoGotowkaPo.Select();
                nrPlatnoscZaplaconoGotowkaPo_MouseClick(null, null);

            }
        }

        /// <summary>
        /// Puts the whole remainder into cash. All three fields are zeroed first so no earlier
        /// amount is left behind. Cash then gets Pozostaje, and chVat is cleared, which through
        /// chVat_CheckedChanged zeroes the VAT amount.
        /// </summary>
        private void btWstawGotowka_Click(object sender, EventArgs e)
        {
            nrPlatnoscZaplaconoGotowkaPo.Value = 0;
            nrPlatnoscZaplaconoPrzelew.Value = 0;
            nrPlatnoscZaplaconoKarta.Value = 0;
            
            nrPlatnoscZaplaconoGotowkaPo.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["Pozostaje"].FormattedValue.ToString());
            chVat.Checked = false;
        }

        /// <summary>
        /// Same pattern for transfer, but chVat keeps its state: when it is checked the VAT field
        /// gets VatZostalo, otherwise 0. fvRozlicz_Load calls this with null arguments for the
        /// automatic prefill.
        /// </summary>
        private void btWstawPrzelew_Click(object sender, EventArgs e)
        {
            nrPlatnoscZaplaconoGotowkaPo.Value = 0;
            nrPlatnoscZaplaconoPrzelew.Value = 0;
            nrPlatnoscZaplaconoKarta.Value = 0;

            nrPlatnoscZaplaconoPrzelew.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["Pozostaje"].FormattedValue.ToString());
            if (chVat.Checked)
                nrPlatnoscZaplaconoPrzelewVat.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["VatZostalo"].FormattedValue.ToString());
            else
                nrPlatnoscZaplaconoPrzelewVat.Value = 0;
        }

        /// <summary>
        /// Card counterpart of btWstawGotowka_Click, including the clearing of chVat.
        /// </summary>
        private void btWstawKarta_Click(object sender, EventArgs e)
        {
            nrPlatnoscZaplaconoGotowkaPo.Value = 0;
            nrPlatnoscZaplaconoPrzelew.Value = 0;
            nrPlatnoscZaplaconoKarta.Value = 0;

            nrPlatnoscZaplaconoKarta.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["Pozostaje"].FormattedValue.ToString());
            chVat.Checked = false;

        }

        /// <summary>
        /// Validates the entered amounts, then builds and runs one batch. The batch starts with an
        /// update that adds cash, card and transfer to the document's running totals. It then adds
        /// a settlement row for each nonzero method and, for a transfer with VAT checked, a
        /// -MPP/+MPP pair. Success closes the form with DialogResult.OK. Any exception shows the
        /// message and the built SQL and keeps the form open.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {
            string q ="";
            // Overpayment check: doZaplaty 100 with cash 60 and card 50 gives 110 and is refused.
            // The VAT field is not part of the sum.
            if (nrPlatnoscZaplaconoGotowkaPo.Value + nrPlatnoscZaplaconoPrzelew.Value + nrPlatnoscZaplaconoKarta.Value > doZaplaty)
            {
                MessageBox.Show("Suma spłat jest wyższa od wartości do rozliczenia");
            }
            else if ( wieleForm==true  &&  nrPlatnoscZaplaconoGotowkaPo.Value + nrPlatnoscZaplaconoPrzelew.Value + nrPlatnoscZaplaconoKarta.Value != doZaplaty)
            {
                // Compact mode also demands an exact match, so 90 against 100 is refused there
                // too.
                MessageBox.Show("Suma spłat jest inna od wartości dokumentu, rozlicz całość");
            }
            else
            {
                try
                {
                    SqlConnection polaczenie = new SqlConnection(polacz);
                    polaczenie.Open();
                    // The amounts go into the SQL text as literals: the decimal's culture text has
                    // its comma turned into a period and non-breaking spaces removed, e.g. 123,45
                    // becomes 123.45. The update adds to the stored totals, so running the batch
                    // twice would count the payment twice.
                    string q2 = " update zenvodor_wyp_dokumenty set dok_zaplaconoGotowkaPo=dok_zaplaconoGotowkaPo+" + nrPlatnoscZaplaconoGotowkaPo.Value.ToString().Replace(",", ".").Replace("\u00A0", "") + ", dok_zaplaconoKartaPo=dok_zaplaconoKartaPo+" + nrPlatnoscZaplaconoKarta.Value.ToString().Replace(",", ".").Replace("\u00A0", "") + ", dok_zaplaconoPrzelew=dok_zaplaconoPrzelew+" + nrPlatnoscZaplaconoPrzelew.Value.ToString().Replace(",", ".").Replace("\u00A0", "") + " where dok_id=@dok_id";
                    q2 = q2+" ";

                    if (nrPlatnoscZaplaconoPrzelew.Value != 0)//dodanie zapisu w rozliczeniach z potrąceniem karty i gotówki
                    {
                        // Each block fills the same rZapiszRozliczenia template by replacing its
                        // text placeholders. ro_id is MAX(ro_id)+1, and ro_nr is MAX(ro_nr)+1
                        // among rows with the same ro_typ+ro_kierunek, year and ro_nrRoz. Both are
                        // evaluated when that statement runs inside the batch, so rows added
                        // earlier in the same batch are counted. ro_nrpelny repeats the ro_nr
                        // subquery and formats it as nr/symbol/MM/yyyy, e.g.
                        // 7/<symbol>/<MM>/<yyyy>.
                        q2 = q2 + rZapiszRozliczenia.Text
                                  .Replace("<ro_id>", " (select ISNULL( MAX(ro_id),0)+1 from zenvodor_wyp_rozliczenia) ")
                                  .Replace("<ro_nr>", " (select ISNULL( MAX(ro_nr),0)+1 from zenvodor_wyp_rozliczenia where ro_typ+(ro_kierunek)=200+("+ro_kierunek+") and ro_rok=" + dtDataRozliczenia.Value.ToString("yyyy") + " and ro_nrRoz='" + Properties.Settings.Default.ProgramSymbolZlec + "') ")
                                  .Replace("<ro_nrRoz>", "'"+Properties.Settings.Default.ProgramSymbolZlec+"'")
                                  .Replace("<ro_mc>", "'" + dtDataRozliczenia.Value.ToString("MM") + "'")
                                  .Replace("<ro_rok>", "'" + dtDataRozliczenia.Value.ToString("yyyy") + "'")
                                  .Replace("<ro_nrpelny>", "( select ''+CONVERT(varchar(10),(select ISNULL( MAX(ro_nr),0)+1 from zenvodor_wyp_rozliczenia where  ro_typ+(ro_kierunek)=200+(" + ro_kierunek + ") and ro_rok=" + dtDataRozliczenia.Value.ToString("yyyy") + " and ro_nrRoz='" + Properties.Settings.Default.ProgramSymbolZlec + "'))+'/" + Properties.Settings.Default.ProgramSymbolZlec + "/" + dtDataRozliczenia.Value.ToString("MM") + "/" + dtDataRozliczenia.Value.ToString("yyyy") + "' )")
                                  .Replace("<ro_khid>", "@kh_id")
                                  .Replace("<ro_dokid>", "@dok_id")
                                  .Replace("<ro_uwagi>", "'" + textUwagi.Text.ToString().Replace("'","''")+ "'")
                                  .Replace("<ro_data>", "'" + dtDataRozliczenia.Value.ToString("yyyyMMdd") + "'")
                                  .Replace("<ro_terminPlatnosci>", "@ro_terminPlatnosci")
                                  .Replace("<ro_typ>", "200")
                                  .Replace("<ro_typNazwa>", "'Przelew'")
                                  .Replace("<ro_wartoscPierwotna>", wartoscPierwotna.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                  .Replace("<ro_splata>", nrPlatnoscZaplaconoPrzelew.Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                  .Replace("<ro_kierunek>", ro_kierunek)
                                  .Replace("<ro_tytulem>", "@dok_nrpelny + ' (" +nrPlatnoscZaplaconoPrzelew.Value.ToString("f2", CultureInfo.InvariantCulture) +")'")
                                  .Replace("<ro_typ2>", "2")
                                  .Replace("<ro_typ2Nazwa>", "''")
                                  .Replace("<ro_wystawil>", "@ro_wystawil")

                                  .Replace("<ro_katid>", cbKategoria.SelectedValue.ToString())

                                  .Replace("<ro_idOjca>", "0")
                                  .Replace("koniec", "");

                        // The VAT part becomes two rows linked to the transfer: a -MPP row (ro_typ
                        // 200, ro_splata minus the VAT) and a +MPP row (ro_typ -200, ro_splata
                        // plus the VAT). Both have ro_typ2 1, and their amounts cancel out.
                        if (chVat.Checked && nrPlatnoscZaplaconoPrzelewVat.Value != 0)//odjęcie od zapłaty
                        {
                            // ro_idOjca here is MAX(ro_id) at the moment this statement runs. If
                            // each filled template stores one row with its computed ro_id, that is
                            // the transfer row just added. For example, with a maximum of 50, the
                            // transfer gets 51 and this row gets 52 with parent 51.
                            q2 = q2 + rZapiszRozliczenia.Text
                                  .Replace("<ro_id>", " (select ISNULL( MAX(ro_id),0)+1 from zenvodor_wyp_rozliczenia) ")
                                  .Replace("<ro_nr>", " (select ISNULL( MAX(ro_nr),0)+1 from zenvodor_wyp_rozliczenia where ro_typ+(ro_kierunek)=200+(" + ro_kierunek + ") and ro_rok=" + dtDataRozliczenia.Value.ToString("yyyy") + " and ro_nrRoz='" + Properties.Settings.Default.ProgramSymbolZlec + "') ")
                                  .Replace("<ro_nrRoz>", "'" + Properties.Settings.Default.ProgramSymbolZlec + "'")
                                  .Replace("<ro_mc>", "'" + dtDataRozliczenia.Value.ToString("MM") + "'")
                                  .Replace("<ro_rok>", "'" + dtDataRozliczenia.Value.ToString("yyyy") + "'")
                                  .Replace("<ro_nrpelny>", "( select ''+CONVERT(varchar(10),(select ISNULL( MAX(ro_nr),0)+1 from zenvodor_wyp_rozliczenia where  ro_typ+(ro_kierunek)=200+(" + ro_kierunek + ") and ro_rok=" + dtDataRozliczenia.Value.ToString("yyyy") + " and ro_nrRoz='" + Properties.Settings.Default.ProgramSymbolZlec + "'))+'/" + Properties.Settings.Default.ProgramSymbolZlec + "/" + dtDataRozliczenia.Value.ToString("MM") + "/" + dtDataRozliczenia.Value.ToString("yyyy") + "' )")
                                  .Replace("<ro_khid>", "@kh_id")
                                  .Replace("<ro_dokid>", "@dok_id")
                                  .Replace("<ro_uwagi>", "'" + textUwagi.Text.ToString().Replace("'","''") + "'")
                                  .Replace("<ro_data>", "'" + dtDataRozliczenia.Value.ToString("yyyyMMdd") + "'")
                                  .Replace("<ro_terminPlatnosci>", "@ro_terminPlatnosci")
                                  .Replace("<ro_typ>", "200")
                                  .Replace("<ro_typNazwa>", "'-MPP'")
                                  .Replace("<ro_wartoscPierwotna>", nrPlatnoscZaplaconoPrzelew.Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                  .Replace("<ro_splata>", (nrPlatnoscZaplaconoPrzelewVat.Value * -1).ToString().Replace(",", ".").Replace("\u00A0", ""))
                                  .Replace("<ro_kierunek>", ro_kierunek)
                                  .Replace("<ro_tytulem>", "@dok_nrpelny + ' (-" + nrPlatnoscZaplaconoPrzelewVat.Value.ToString("f2", CultureInfo.InvariantCulture) + ") -MPP'")
                                  .Replace("<ro_typ2>", "1")
                                  .Replace("<ro_typ2Nazwa>", "''")
                                  .Replace("<ro_wystawil>", "@ro_wystawil")

                                  .Replace("<ro_katid>", cbKategoria.SelectedValue.ToString())

                                  .Replace("<ro_idOjca>", " (select ISNULL( MAX(ro_id),0) from zenvodor_wyp_rozliczenia) ")
                                  .Replace("koniec", "");//koniec

                            // This row is numbered in the -200+direction series, e.g. -199 for
                            // direction 1. Its parent is MAX(ro_id)-1. Continuing the example,
                            // this row gets 53 and its parent is 52-1 = 51, the transfer again,
                            // which lets liUsunRozliczenie_LinkClicked remove both MPP rows
                            // together with their transfer.
                            q2 = q2 + rZapiszRozliczenia.Text
                                  .Replace("<ro_id>", " (select ISNULL( MAX(ro_id),0)+1 from zenvodor_wyp_rozliczenia) ")
                                  .Replace("<ro_nr>", " (select ISNULL( MAX(ro_nr),0)+1 from zenvodor_wyp_rozliczenia where ro_typ+(ro_kierunek)=-200+(" + ro_kierunek + ") and ro_rok=" + dtDataRozliczenia.Value.ToString("yyyy") + " and ro_nrRoz='" + Properties.Settings.Default.ProgramSymbolZlec + "') ")
                                  .Replace("<ro_nrRoz>", "'" + Properties.Settings.Default.ProgramSymbolZlec + "'")
                                  .Replace("<ro_mc>", "'" + dtDataRozliczenia.Value.ToString("MM") + "'")
                                  .Replace("<ro_rok>", "'" + dtDataRozliczenia.Value.ToString("yyyy") + "'")
                                  .Replace("<ro_nrpelny>", "( select ''+CONVERT(varchar(10),(select ISNULL( MAX(ro_nr),0)+1 from zenvodor_wyp_rozliczenia where  ro_typ+(ro_kierunek)=-200+(" + ro_kierunek + ") and ro_rok=" + dtDataRozliczenia.Value.ToString("yyyy") + " and ro_nrRoz='" + Properties.Settings.Default.ProgramSymbolZlec + "'))+'/" + Properties.Settings.Default.ProgramSymbolZlec + "/" + dtDataRozliczenia.Value.ToString("MM") + "/" + dtDataRozliczenia.Value.ToString("yyyy") + "' )")
                                  .Replace("<ro_khid>", "@kh_id")
                                  .Replace("<ro_dokid>", "@dok_id")
                                  .Replace("<ro_uwagi>", "'" + textUwagi.Text.ToString().Replace("'","''") + "'")
                                  .Replace("<ro_data>", "'" + dtDataRozliczenia.Value.ToString("yyyyMMdd") + "'")
                                  .Replace("<ro_terminPlatnosci>", "@ro_terminPlatnosci")
                                  .Replace("<ro_typ>", "-200")
                                  .Replace("<ro_typNazwa>", "'+MPP'")
                                  .Replace("<ro_wartoscPierwotna>", nrPlatnoscZaplaconoPrzelew.Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                  .Replace("<ro_splata>", nrPlatnoscZaplaconoPrzelewVat.Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                  .Replace("<ro_kierunek>", ro_kierunek)
                                  .Replace("<ro_tytulem>", "@dok_nrpelny + ' (" + nrPlatnoscZaplaconoPrzelewVat.Value.ToString("f2", CultureInfo.InvariantCulture) + ") +MPP'")
                                  .Replace("<ro_typ2>", "1")
                                  .Replace("<ro_typ2Nazwa>", "''")
                                  .Replace("<ro_wystawil>", "@ro_wystawil")

                                  .Replace("<ro_katid>", cbKategoria.SelectedValue.ToString())

                                  .Replace("<ro_idOjca>", " (select ISNULL( MAX(ro_id),0)-1 from zenvodor_wyp_rozliczenia) ")
                                  .Replace("koniec", "");//koniec
                        }

                    }

                    // Card row: ro_typ 300, numbered within the 300+direction series, with ro_typ2
                    // 2 and no parent.
                    if (nrPlatnoscZaplaconoKarta.Value != 0)//dodanie zapisu w rozliczeniach z potrąceniem karty i gotówki
                    {
                        q2 = q2 + rZapiszRozliczenia.Text
                                  .Replace("<ro_id>", " (select ISNULL( MAX(ro_id),0)+1 from zenvodor_wyp_rozliczenia) ")
                                  .Replace("<ro_nr>", " (select ISNULL( MAX(ro_nr),0)+1 from zenvodor_wyp_rozliczenia where ro_typ+(ro_kierunek)=300+(" + ro_kierunek + ")  and ro_rok=" + dtDataRozliczenia.Value.ToString("yyyy") + " and ro_nrRoz='" + Properties.Settings.Default.ProgramSymbolZlec + "') ")
                                  .Replace("<ro_nrRoz>", "'" + Properties.Settings.Default.ProgramSymbolZlec + "'")
                                  .Replace("<ro_mc>", "'" + dtDataRozliczenia.Value.ToString("MM") + "'")
                                  .Replace("<ro_rok>", "'" + dtDataRozliczenia.Value.ToString("yyyy") + "'")
                                  .Replace("<ro_nrpelny>", "( select ''+CONVERT(varchar(10),(select ISNULL( MAX(ro_nr),0)+1 from zenvodor_wyp_rozliczenia where ro_typ+(ro_kierunek)=300+(" + ro_kierunek + ")  and ro_rok=" + dtDataRozliczenia.Value.ToString("yyyy") + " and ro_nrRoz='" + Properties.Settings.Default.ProgramSymbolZlec + "'))+'/" + Properties.Settings.Default.ProgramSymbolZlec + "/" + dtDataRozliczenia.Value.ToString("MM") + "/" + dtDataRozliczenia.Value.ToString("yyyy") + "' )")
                                  .Replace("<ro_khid>", "@kh_id")
                                  .Replace("<ro_dokid>", "@dok_id")
                                  .Replace("<ro_uwagi>", "'" + textUwagi.Text.ToString().Replace("'","''") + "'")
                                  .Replace("<ro_data>", "'" + dtDataRozliczenia.Value.ToString("yyyyMMdd") + "'")
                                  .Replace("<ro_terminPlatnosci>", "@ro_terminPlatnosci")
                                  .Replace("<ro_typ>", "300")
                                  .Replace("<ro_typNazwa>", "'Karta'")
                                  .Replace("<ro_wartoscPierwotna>", wartoscPierwotna.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                  .Replace("<ro_splata>", nrPlatnoscZaplaconoKarta.Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                  .Replace("<ro_kierunek>", ro_kierunek)
                                  .Replace("<ro_tytulem>", "@dok_nrpelny + ' (" + nrPlatnoscZaplaconoKarta.Value.ToString("f2", CultureInfo.InvariantCulture) + ")'")
                                  .Replace("<ro_typ2>", "2")
                                  .Replace("<ro_typ2Nazwa>", "''")
                                  .Replace("<ro_wystawil>", "@ro_wystawil")

                                  .Replace("<ro_katid>", cbKategoria.SelectedValue.ToString())

                                  .Replace("<ro_idOjca>", "0")
                                  .Replace("koniec", "");//koniec
                    }

                    if (nrPlatnoscZaplaconoGotowkaPo.Value != 0)//dodanie zapisu w rozliczeniach z potrąceniem karty i gotówki
                    {
                        // Cash row: ro_typ 100, numbered within the 100+direction series, with
                        // ro_typ2 2 and no parent. If all three amounts are zero, the batch holds
                        // only the update, which adds zeros.
                        q2 = q2 + rZapiszRozliczenia.Text
                                  .Replace("<ro_id>", " (select ISNULL( MAX(ro_id),0)+1 from zenvodor_wyp_rozliczenia) ")
                                  .Replace("<ro_nr>", " (select ISNULL( MAX(ro_nr),0)+1 from zenvodor_wyp_rozliczenia where ro_typ+(ro_kierunek)=100+(" + ro_kierunek + ")  and ro_rok=" + dtDataRozliczenia.Value.ToString("yyyy") + " and ro_nrRoz='" + Properties.Settings.Default.ProgramSymbolZlec + "') ")
                                  .Replace("<ro_nrRoz>", "'" + Properties.Settings.Default.ProgramSymbolZlec + "'")
                                  .Replace("<ro_mc>", "'" + dtDataRozliczenia.Value.ToString("MM") + "'")
                                  .Replace("<ro_rok>", "'" + dtDataRozliczenia.Value.ToString("yyyy") + "'")
                                  .Replace("<ro_nrpelny>", "( select ''+CONVERT(varchar(10),(select ISNULL( MAX(ro_nr),0)+1 from zenvodor_wyp_rozliczenia where ro_typ+(ro_kierunek)=100+(" + ro_kierunek + ")  and ro_rok=" + dtDataRozliczenia.Value.ToString("yyyy") + " and ro_nrRoz='" + Properties.Settings.Default.ProgramSymbolZlec + "'))+'/" + Properties.Settings.Default.ProgramSymbolZlec + "/" + dtDataRozliczenia.Value.ToString("MM") + "/" + dtDataRozliczenia.Value.ToString("yyyy") + "' )")
                                  .Replace("<ro_khid>", "@kh_id")
                                  .Replace("<ro_dokid>", "@dok_id")
                                  .Replace("<ro_uwagi>", "'" + textUwagi.Text.ToString().Replace("'","''") + "'")
                                  .Replace("<ro_data>", "'" + dtDataRozliczenia.Value.ToString("yyyyMMdd") + "'")
                                  .Replace("<ro_terminPlatnosci>", "@ro_terminPlatnosci")
                                  .Replace("<ro_typ>", "100")
                                  .Replace("<ro_typNazwa>", "'Gotówka'")
                                  .Replace("<ro_wartoscPierwotna>", wartoscPierwotna.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                  .Replace("<ro_splata>", nrPlatnoscZaplaconoGotowkaPo.Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                  .Replace("<ro_kierunek>", ro_kierunek)
                                  .Replace("<ro_tytulem>", "@dok_nrpelny + ' (" + nrPlatnoscZaplaconoGotowkaPo.Value.ToString("f2", CultureInfo.InvariantCulture) + ")'")
                                  .Replace("<ro_typ2>", "2")
                                  .Replace("<ro_typ2Nazwa>", "''")
                                  .Replace("<ro_wystawil>", "@ro_wystawil")

                                  .Replace("<ro_katid>", cbKategoria.SelectedValue.ToString())

                                  .Replace("<ro_idOjca>", "0")
                                  .Replace("koniec", "");//koniec

                    }
                    // q keeps the final SQL so the catch block can display it; before this point
                    // it is still empty.
                    q = q2;
                    SqlCommand komenda = new SqlCommand(q2, polaczenie);
                    // Only these five values are parameters. The amounts, dates, category, symbol,
                    // remarks and direction are already inside the text.
                    komenda.Parameters.AddWithValue("@dok_id", dok_id);
                    komenda.Parameters.AddWithValue("@kh_id", kh_id);
                    komenda.Parameters.AddWithValue("@dok_nrpelny", dok_nrpelny ?? "");
                    // The due date text loses its dashes and slashes, so text shaped like
                    // yyyy-MM-dd or dd/MM/yyyy becomes eight digits.
                    komenda.Parameters.AddWithValue("@ro_terminPlatnosci", (terminPlatnosci ?? "").Replace("-", "").Replace("/", ""));
                    komenda.Parameters.AddWithValue("@ro_wystawil", Properties.Settings.Default.programUzytkownikNazwiskoImie ?? "");
                    // A timeout of zero means the command has no time limit.
                    komenda.CommandTimeout = 0;
                    komenda.ExecuteNonQuery();
                    polaczenie.Close();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception a)
                {
                    MessageBox.Show("blad rozliczenia: "+a.Message+"\r\n"+q);
                }


            }
        }

        /// <summary>
        /// Closes without setting a result. This button is disabled in compact mode.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
                this.Close();
        }

        /// <summary>
        /// Prints the selected history row. The Int64 conversion only checks that a row is selected
        /// and that its hidden ro_id is numeric. A null current row or a bad value shows "Zaznacz
        /// dokument" and stops.
        /// </summary>
        private void liDrukuj_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Convert.ToInt64(dgvHistoria.CurrentRow.Cells["ro_id"].Value.ToString());
            }
            catch
            {
                MessageBox.Show("Zaznacz dokument");
                return;
            }

            // The Drukuj form gets the print kind and the row id. Exceptions from showing it are
            // swallowed.
            Drukuj somethingForm = new Drukuj();
            try
            {
                somethingForm.rodzajWydruku = "Rozliczenie";
                somethingForm.id = dgvHistoria.CurrentRow.Cells["ro_id"].Value.ToString();
                somethingForm.ShowDialog();
                if (somethingForm.DialogResult == DialogResult.OK)
                {

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prints the whole history grid. The Drukuj form's grid is bound to the same DataTable, so
        /// its columns are expected at the same indexes. Each column copies visibility, format,
        /// alignment, wrapping and width from this grid.
        /// </summary>
        private void liDrukujTabele_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Drukuj somethingForm = new Drukuj();
            somethingForm.rodzajWydruku = "Tabela";
            somethingForm.dgvNaglowek.DataSource = dgvHistoria.DataSource;
            foreach (DataGridViewColumn c in dgvHistoria.Columns)
            {
                    somethingForm.dgvNaglowek.Columns[c.Index].Visible = c.Visible;
                    somethingForm.dgvNaglowek.Columns[c.Index].DefaultCellStyle.Format = c.DefaultCellStyle.Format;
                    somethingForm.dgvNaglowek.Columns[c.Index].DefaultCellStyle.Alignment = c.DefaultCellStyle.Alignment;
                    somethingForm.dgvNaglowek.Columns[c.Index].DefaultCellStyle.WrapMode = c.DefaultCellStyle.WrapMode;
                    somethingForm.dgvNaglowek.Columns[c.Index].Width = c.Width;
                    // Columns narrower than 10 pixels are hidden in the print even if they are
                    // visible here, so shrinking a column on screen drops it from the printout.
                    if (c.Width < 10)
                        somethingForm.dgvNaglowek.Columns[c.Index].Visible = false;
            }
            somethingForm.ShowDialog();
        
        }

        /// <summary>
        /// Deletes the selected settlement and its linked rows, then refreshes. Any exception,
        /// including having no current row, is swallowed without a message.
        /// </summary>
        private void liUsunRozliczenie_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Only rows saved with ro_typ2 2 (the cash, card and transfer rows from
                // btZapisz_Click) can be removed. MPP rows saved with 1, and any other value, are
                // refused here; those rows are removed only through their parent below.
                if (dgvHistoria.CurrentRow.Cells["ro_typ2"].Value.ToString() != "2")
                {
                    MessageBox.Show("Nie można usunąć rozrachunku automatycznie utworzonego przez dokument ");
                }
                else
                {
                    // The dialog defaults to the second button, No, so pressing Enter cancels.
                    DialogResult result1 = MessageBox.Show("Usunąć rozliczenie?", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                    if (result1 == DialogResult.Yes) 
                    {
                        SqlConnection polaczenie = new SqlConnection(polacz);
                        polaczenie.Open();
                        string q = " delete from zenvodor_wyp_rozliczenia where ro_typ2=2 and ro_id=@ro_id";//typ 1 to część automatycznie wygenerowana przy zapisie spłaty na dokumencie
                        // The second delete removes the children whose ro_idOjca points at this
                        // row, such as the -MPP and +MPP pair saved with a transfer. Both deletes
                        // use the same @ro_id.
                        q = q + "\r\n delete from zenvodor_wyp_rozliczenia where ro_idOjca=@ro_id";//typ 1 to część automatycznie wygenerowana przy zapisie spłaty na dokumencie
                                                                                                                                              //update wartości pozostało na dokumencie tutaj, robimy i tyle ponieważ bez update CDN nie odtworzy atomatycznie zmian
                        q = q + " ";
                        // dok_id is inserted into the rRozliczeniaAktualizuj template as plain
                        // text, and the result runs in the same batch after the deletes.
                        q = q + rRozliczeniaAktualizuj.Text.Replace("<dok_id>", dok_id);

                        SqlCommand komenda = new SqlCommand(q, polaczenie);
                        komenda.Parameters.AddWithValue("@ro_id", dgvHistoria.CurrentRow.Cells["ro_id"].Value.ToString());
                        komenda.CommandTimeout = 0;
                        komenda.ExecuteNonQuery();
                        polaczenie.Close();
                        // Reloading reruns the full load, including the automatic transfer prefill
                        // when something remains and the storno locking, so the grid and labels
                        // show the state after the deletion.
                        fvRozlicz_Load(null, null);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens fvRozliczKp to edit the selected row by ro_id, after the same selection check as
        /// printing. Only a DialogResult.OK answer triggers a reload.
        /// </summary>
        private void liPopraw_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Convert.ToInt64(dgvHistoria.CurrentRow.Cells["ro_id"].Value.ToString());
            }
            catch
            {
                MessageBox.Show("Zaznacz dokument");
                return;
            }
            //-------------------------------------------
            fvRozliczKp somethingForm = new fvRozliczKp();
            somethingForm.Text = "Edycja";
            somethingForm.roId = dgvHistoria.CurrentRow.Cells["ro_id"].Value.ToString();
            somethingForm.ShowDialog();
            if (somethingForm.DialogResult == DialogResult.OK)
            {
                fvRozlicz_Load(null, null);
            }

        }

        /// <summary>
        /// In normal mode, Escape closes the form. In compact mode the key is ignored.
        /// </summary>
        private void fvRozlicz_KeyUp(object sender, KeyEventArgs e)
        {
            if (wieleForm == false)//gdy nie jest pojedyńcza na potrzeby rozliczenia wielu
            {

                if (e.KeyData.ToString() == "Escape")
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Detaches the selected settlement from this document by setting its ro_dokid to -1, then
        /// runs rRozliczeniaAktualizuj and reloads. A row that is the parent of other rows through
        /// ro_idOjca is refused first, then a row whose ro_typ2 is not "2". Exceptions are
        /// swallowed.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                SqlConnection polaczenie = new SqlConnection(polacz);
                polaczenie.Open();
                string q2 = "select *from zenvodor_wyp_rozliczenia where ro_idojca=@ro_id";
                SqlDataAdapter baza2 = new SqlDataAdapter(q2, polaczenie);
                baza2.SelectCommand.Parameters.AddWithValue("@ro_id", dgvHistoria.CurrentRow.Cells["ro_id"].Value.ToString());
                DataTable dane2 = new DataTable();
                polaczenie.Close();
                baza2.Fill(dane2);
                // Any child row blocks unlinking. For example, a transfer saved with MPP has two
                // children.
                if (dane2.Rows.Count > 0)
                {
                    MessageBox.Show("Nie można usunąć powiązania (MPP) usuń dokument rozliczający (spłatę). ");
                }
                else
                {

                    if (dgvHistoria.CurrentRow.Cells["ro_typ2"].Value.ToString() != "2")
                    {
                        MessageBox.Show("Nie można usunąć rozrachunku automatycznie utworzonego przez dokument ");
                    }
                    else
                    {
                        DialogResult result1 = MessageBox.Show("Usunąć powiązanie?", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                        if (result1 == DialogResult.Yes)
                        {
                            // The connection was closed before Fill, so it is opened again for the
                            // update batch.
                            polaczenie.Open();
                            string q = " update zenvodor_wyp_rozliczenia set ro_dokid=-1 where ro_id= @ro_id";
                            q = q + " ";
                            q = q + rRozliczeniaAktualizuj.Text.Replace("<dok_id>", dok_id);

                            SqlCommand komenda = new SqlCommand(q, polaczenie);
                            komenda.Parameters.AddWithValue("@ro_id", dgvHistoria.CurrentRow.Cells["ro_id"].Value.ToString());
                            komenda.CommandTimeout = 0;
                            komenda.ExecuteNonQuery();
                            polaczenie.Close();
                            fvRozlicz_Load(null, null);
                        }
                    }

                }

            }
            catch
            {
            }
        }




        /// <summary>
        /// Saves the current history column widths as a semicolon list in TabelaFvRozliczWplaty,
        /// which fvRozlicz_Load reapplies by index. A grid with fewer than two columns is not
        /// saved.
        /// </summary>
        private void label8_Click(object sender, EventArgs e)
        {
            if (dgvHistoria.Columns.Count < 2)
            { }
            else
            {
                try
                {
                    string b = "";
                    foreach (DataGridViewColumn c in dgvHistoria.Columns)
                    {
                        b = b + (Convert.ToString(c.Width)) + ";";
                    }
                    // Drops the trailing separator, e.g. "80;120;" becomes "80;120".
                    b = b.TrimEnd(';');

                    Properties.Settings.Default.TabelaFvRozliczWplaty = b;
                    Properties.Settings.Default.Save();
                }
                catch 
                {
                    
                }

            }
        }

        /// <summary>
        /// Saves the window size after a user resize. Compact mode is skipped because its size is
        /// fixed.
        /// </summary>
        private void fvRozlicz_ResizeEnd(object sender, EventArgs e)
        {
            if (wieleForm == false)//gdy nie jest pojedyńcza na potrzeby rozliczenia wielu
            {
                Properties.Settings.Default.OknoFvRozlicz = this.Size;
                Properties.Settings.Default.Save();
            }
        }

        private void label82_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills cash with whatever the other two fields leave: doZaplaty 500, transfer 200 and
        /// card 100 give cash 200. A result outside the control's Minimum..Maximum throws
        /// ArgumentOutOfRangeException, which the empty catch ignores, leaving the field unchanged.
        /// </summary>
        private void btDopelnijGotowka_Click(object sender, EventArgs e)
        {
            try
            {
                nrPlatnoscZaplaconoGotowkaPo.Value = doZaplaty - nrPlatnoscZaplaconoPrzelew.Value - nrPlatnoscZaplaconoKarta.Value;
            }
            catch
            { }
        }

        /// <summary>
        /// Transfer counterpart of btDopelnijGotowka_Click. The VAT field is not touched.
        /// </summary>
        private void btDopelnijPrzelew_Click(object sender, EventArgs e)
        {
            try
            {
                nrPlatnoscZaplaconoPrzelew.Value = doZaplaty - nrPlatnoscZaplaconoGotowkaPo.Value -nrPlatnoscZaplaconoKarta.Value;
            }
            catch
            { }
        }

        /// <summary>
        /// Card counterpart of btDopelnijGotowka_Click, with the same out-of-range behaviour.
        /// </summary>
        private void btDopelnijKarta_Click(object sender, EventArgs e)
        {
            try
            {
                nrPlatnoscZaplaconoKarta.Value = doZaplaty - nrPlatnoscZaplaconoGotowkaPo.Value - nrPlatnoscZaplaconoPrzelew.Value;
            }
            catch
            { }
        }

        /// <summary>
        /// Checking loads the remaining VAT from the header into the VAT field and enables it. For
        /// a negative remainder the value is loaded but the field stays disabled. Unchecking
        /// disables the field and sets it to 0, and btZapisz_Click adds MPP rows only when the box
        /// is checked and the value is not 0.
        /// </summary>
        private void chVat_CheckedChanged(object sender, EventArgs e)
        {
            if (chVat.Checked)
            {
                nrPlatnoscZaplaconoPrzelewVat.Enabled = true;
                nrPlatnoscZaplaconoPrzelewVat.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["VatZostalo"].FormattedValue.ToString());
                if (doZaplaty<0)//jak storno
                {
                    nrPlatnoscZaplaconoPrzelewVat.Enabled = false;
                }
            }
            else
            {
                nrPlatnoscZaplaconoPrzelewVat.Enabled = false;
                nrPlatnoscZaplaconoPrzelewVat.Value = 0;
            }
        }

        /// <summary>
        /// Puts "0" back when the user empties the field, so it does not stay blank. The same rule
        /// is repeated for the other three amount fields below.
        /// </summary>
        private void nrPlatnoscZaplaconoGotowkaPo_Validated(object sender, EventArgs e)
        {
            if (nrPlatnoscZaplaconoGotowkaPo.Text == "")
                nrPlatnoscZaplaconoGotowkaPo.Text = "0";
        }

        private void nrPlatnoscZaplaconoPrzelew_Validated(object sender, EventArgs e)
        {
            if (nrPlatnoscZaplaconoPrzelew.Text == "")
                nrPlatnoscZaplaconoPrzelew.Text = "0";
        }

        private void nrPlatnoscZaplaconoKarta_Validated(object sender, EventArgs e)
        {
            if (nrPlatnoscZaplaconoKarta.Text == "")
                nrPlatnoscZaplaconoKarta.Text = "0";
        }

        private void nrPlatnoscZaplaconoPrzelewVat_Validated(object sender, EventArgs e)
        {
            if (nrPlatnoscZaplaconoPrzelewVat.Text == "")
                nrPlatnoscZaplaconoPrzelewVat.Text = "0";
        }

        /// <summary>
        /// Selects the first ten characters of the text on click, so typing replaces the amount.
        /// fvRozlicz_Load calls this with null arguments, which it does not use.
        /// </summary>
        private void nrPlatnoscZaplaconoGotowkaPo_MouseClick(object sender, MouseEventArgs e)
        {
            nrPlatnoscZaplaconoGotowkaPo.Select(0, 10);
        }

        private void nrPlatnoscZaplaconoPrzelew_MouseClick(object sender, MouseEventArgs e)
        {
            nrPlatnoscZaplaconoPrzelew.Select(0, 10);
        }

        private void nrPlatnoscZaplaconoKarta_MouseClick(object sender, MouseEventArgs e)
        {
            nrPlatnoscZaplaconoKarta.Select(0, 10);
        }

        private void nrPlatnoscZaplaconoPrzelewVat_MouseClick(object sender, MouseEventArgs e)
        {
            nrPlatnoscZaplaconoPrzelewVat.Select(0, 10);
        }

    }
}
