/*
 * Adds a stock item or service line to the order grid and keeps the related panels of the order in
 * step with it. The add handler runs two modal dialogs one after the other. A catalogue picker's
 * selected row seeds an entry dialog, which may first be adjusted by a FIFO cost lookup and by the
 * customer's individual price list. The confirmed values are then appended to the towary table
 * behind dgvTowary and the totals are recalculated. The cell-click handler drops down a floating
 * mechanic list and, in the production program, refreshes a filtered materials preview for the
 * clicked line. The work-time loader reads logged time per worker for the order zl_id and spreads
 * it over the five mechanic slots, which the save handler later writes to the order header.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Program
{
    public partial class Zlecenie : Form
    {
       /// <summary>
       /// Adds nothing when either dialog is cancelled, but podsumowanie still runs at the end in
       /// every case. If the entry dialog returns Yes instead of OK, the line is added and the
       /// handler re-enters itself to pick the next item, so several lines can be added in one
       /// pass.
       /// </summary>
       private void btTowarDodaj_Click(object sender, EventArgs e)
       {
            // Commits any pending cell edit before rows are counted or compared, so a half-typed
            // value is not lost when rows are added under it.
            dgvTowary.EndEdit();
            
            Towary tw=new Towary();
            // The picker window takes its size from a saved user setting.
            tw.Size=global::Program.Properties.Settings.Default.OknoTowary;
            tw.ShowDialog();

            // Only an OK result from the picker continues; cancelling leaves the order unchanged
            // apart from the final summary refresh.
            if (tw.DialogResult==DialogResult.OK)
            {
                // The item grid is marked as changed as soon as a product is chosen, even if the
                // entry dialog is later cancelled.
                zmianyGridTowary=true;

                TowarWstaw twW = new TowarWstaw();

                // Seeds the entry dialog from the picker's current row. Each column read here must
                // exist in the picker grid, and a null cell value throws because ToString is
                // called on it.
                twW.textTwId.Text = tw.dgvKH.CurrentRow.Cells["tw_id"].Value.ToString();
                twW.textRodzaj.Text = tw.dgvKH.CurrentRow.Cells["R"].Value.ToString();
                twW.textTwSymbol.Text = tw.dgvKH.CurrentRow.Cells["Symbol"].Value.ToString();
                twW.textTwNazwa.Text = tw.dgvKH.CurrentRow.Cells["Nazwa"].Value.ToString();
                twW.textTwOpis.Text = tw.dgvKH.CurrentRow.Cells["Opis"].Value.ToString();
                // VAT and gross price are parsed from the formatted cell text, so parsing follows
                // the display format of the current culture.
                twW.vat.Value = Convert.ToDecimal(tw.dgvKH.CurrentRow.Cells["vat"].FormattedValue.ToString());
                twW.textTwVatId.Text = tw.dgvKH.CurrentRow.Cells["tw_vatid"].FormattedValue.ToString();
                twW.cenaBezRabatu.Value = Convert.ToDecimal(tw.dgvKH.CurrentRow.Cells["Brutto"].FormattedValue.ToString());
                // A missing or unparseable calculation cost falls back to 0 instead of aborting
                // the add.
                try
                {
                    twW.Kalkulacyjna.Value = Convert.ToDecimal(tw.dgvKH.CurrentRow.Cells["kalkulacyjna"].FormattedValue.ToString());
                }
                catch
                {
                    twW.Kalkulacyjna.Value = 0;
                }

                // Clears the FIFO grid first, so that the row read below can only come from the
                // lookup made for this item.
                dgvFifo.DataSource = null;
                dgvFifo.Refresh();

                // FIFO costing applies only when all four conditions hold: the program is not
                // standard, liczFifo is on, the item kind is T, and the cooperation setting holds
                // one specific value. Services and other kinds keep the catalogue cost.
                if (!Properties.Settings.Default.programStandard && liczFifo
                    && tw.dgvKH.CurrentRow.Cells["R"].Value.ToString()=="T"
                    && Properties.Settings.Default.programWspolpraca=="Tryb samodzielny ValraNex")
                {
                    try
                    {
                        // fifo receives 1, the catalogue cost and the item id. The code below
                        // reads row 0 of dgvFifo, so it relies on this call filling that grid with
                        // the oldest delivery first.
                        fifo(1, Convert.ToDecimal(tw.dgvKH.CurrentRow.Cells["kalkulacyjna"].FormattedValue.ToString()), twW.textTwId.Text);

                        try
                        {
                            // The cost is replaced only when the oldest delivery price differs
                            // from the recorded value. For example, ewidencyjna 10,00 and cena
                            // 9,50 show a five-second tooltip beside the add button and set the
                            // cost to 9,50.
                            if (Convert.ToDecimal(dgvFifo.Rows[0].Cells["cena"].FormattedValue.ToString())
                                != Convert.ToDecimal(dgvFifo.Rows[0].Cells["ewidencyjna"].FormattedValue.ToString())
                                )
                            {
                                toolTip1.ToolTipTitle = "Zmiana kosztu";
                                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                                toolTip1.Show("Zmieniono koszt pozycji na koszt z najstarszej istniejącej dostawy"+Environment.NewLine+
                                    "Było (ewidencyjna): " + dgvFifo.Rows[0].Cells["ewidencyjna"].FormattedValue.ToString()+Environment.NewLine+
                                    "Zmieniono na: " + dgvFifo.Rows[0].Cells["cena"].FormattedValue.ToString(),
                                    btTowarDodaj, btTowarDodaj.Width, 0, 5000);

                                twW.Kalkulacyjna.Value = Convert.ToDecimal(dgvFifo.Rows[0].Cells["cena"].FormattedValue.ToString());
                                // Relabels the cost field so the user can see that the value came
                                // from the delivery queue.
                                twW.label2.Text = "Cena z FIFO:";
                            }
                        }
                        catch(Exception e0)
                        {
                            // Reached when dgvFifo has no row 0 or its cells cannot be parsed;
                            // this is reported as "no deliveries" and the catalogue cost stays.
                            toolTip1.ToolTipTitle = "Błąd kolejki FIFO";
                            toolTip1.ToolTipIcon = ToolTipIcon.Error;
                            toolTip1.Show("Nie istnieją dostawy", btTowarDodaj, btTowarDodaj.Width, 0, 5000);

                        }
                        
                    }
                    catch(Exception ex)
                    {
                        // Any other failure of the lookup is shown in a message box, and the add
                        // continues with the catalogue values.
                        MessageBox.Show("Błąd fifo: " + ex.Message);
                    }
                }

                twW.textTwSymbol.Text = tw.dgvKH.CurrentRow.Cells["Symbol"].Value.ToString();

                // Set to 0 when no individual price matched, 1 for an individual price without its
                // own discount, and 2 for an individual price whose discount flag is set.
                int wychodze = 0;

                if (dgvCenyKh.Rows.Count > 0)
                {
                    // Every row is checked, so if the price list holds the same tw_id more than
                    // once, the last match wins.
                    foreach (DataGridViewRow dgvr in dgvCenyKh.Rows)
                    {
                        if (dgvr.Cells["tw_id"].Value.ToString() == twW.textTwId.Text)
                        {
                            // The customer's individual gross price overrides the catalogue gross
                            // price.
                            twW.cenaBezRabatu.Value = Convert.ToDecimal(dgvr.Cells["Cena brutto"].FormattedValue.ToString());
                            wychodze = 1;

                            twW.groupBox1.Text = "Ilość i cena INDYWIDUALNA";

                            //sprawdzenie czy rabat indywidualny
                            if (dgvr.Cells["Rab."].FormattedValue.ToString() == "True")
                            {
                                // With the discount flag set, the order-level default discount
                                // applies: nrTowary for kind T and nrUslugi for any other kind.
                                if (tw.dgvKH.CurrentRow.Cells["R"].Value.ToString() == "T")
                                {
                                    twW.rabat.Value = nrTowary.Value;
                                }
                                else
                                {
                                    twW.rabat.Value = nrUslugi.Value;
                                }
                                wychodze = 2;
                            }
                        }
                    }
                }

                // With no individual price, the same default discount by kind applies. When
                // wychodze is 1, the dialog keeps whatever discount it starts with.
                if (wychodze == 0)
                {
                    if (tw.dgvKH.CurrentRow.Cells["R"].Value.ToString() == "T")
                    {
                        twW.rabat.Value = nrTowary.Value;
                    }
                    else
                    {
                        twW.rabat.Value = nrUslugi.Value;
                    }
                }

                twW.ShowDialog();

                // Yes means "add and continue with another item"; both results save the line.
                if (twW.DialogResult == DialogResult.OK || twW.DialogResult == DialogResult.Yes)
                {
                    // Lp is one past the current row count, so the new line is numbered as the
                    // last one.
                    string Lp = (dgvTowary.Rows.Count + 1).ToString();
                    // The line key is the current time down to milliseconds in yyMMddHHmmssfff
                    // form, a 15-character string.
                    string twGUID = DateTime.Now.ToString("yyMMddHHmmssfff");
                    string zlId = zl_id;
                    string twId = twW.textTwId.Text;
                    string twRodzaj = twW.textRodzaj.Text;
                    string twSymbol = twW.textTwSymbol.Text;
                    string twNazwa = twW.textTwNazwa.Text;
                    string vat = twW.vat.Value.ToString("n2");
                    decimal tst = twW.ilosc.Value;
                    string ilosc = tst.ToString("n3");
                    // Net price is gross divided by vat.Value, so vat.Value must be non-zero or
                    // the division throws. For example, if it holds 1.23, a gross price of 123,00
                    // gives 100,00.
                    string cNetto = (twW.cenaBezRabatu.Value / twW.vat.Value).ToString("n2");
                    string twVatId = twW.textTwVatId.Text;
                    string cBrutto = twW.cenaBezRabatu.Value.ToString("n2");
                    string rabat = twW.rabat.Value.ToString("n2");
                    string cPoRabNet = (twW.cenaPoRabacie.Value / twW.vat.Value).ToString("n2");
                    string cPoRabBrut = twW.cenaPoRabacie.Value.ToString("n2");
                    string mechanik = twW.cbmechanik.Text;
                    string opis2 = twW.textTwOpisNasz.Text;
                    string opis3 = twW.textOpisUkryty.Text;
                    string opis4 = twW.textTwOpis.Text;
                    // Line totals start from the already rounded discounted gross text, so the
                    // two-decimal unit price is multiplied by quantity. For example, 10,00 × 3
                    // gives 30,00 gross, and 30,00 / 1.23 gives 24,39 net.
                    string wNetto=(Convert.ToDecimal(cPoRabBrut) *twW.ilosc.Value / twW.vat.Value).ToString("n2");
                    string wBrutto=(Convert.ToDecimal(cPoRabBrut)*twW.ilosc.Value).ToString("n2");
                    string Kalkulacyjna = twW.Kalkulacyjna.Value.ToString("n2");
                    // New lines start as not confirmed.
                    string Potwierdzony = "0";

                    bool wpisujZlp = true;

                    // Stops at the first existing row with the same symbol, so the user is asked
                    // at most once. A new item of kind J skips this check and can repeat freely.
                    foreach (DataGridViewRow dgvr in dgvTowary.Rows)
                    {
                        //sprawdzenie czy towar istnieje juz w zleceniu
                        if (dgvr.Cells["Symbol"].Value.ToString() == twSymbol && twRodzaj != "J") // wszystko poza uslugami
                        {
                            // No is the default button, so pressing Enter keeps the duplicate out.
                            DialogResult d = MessageBox
                                .Show("Towar istnieje w zleceniu czy dodać?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (d == DialogResult.No)
                            {
                                wpisujZlp = false;
                                break;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }

                    if (wpisujZlp)
                    {
                        // Values are added by position, so their order must match the column order
                        // of the towary table.
                        towary.Rows.Add(Lp
                            , twGUID
                            , zlId
                            , twId
                            , twRodzaj
                            , twSymbol
                            , twNazwa
                            , ilosc
                            , cNetto
                            , vat
                            , cBrutto
                            , rabat
                            , cPoRabNet
                            , cPoRabBrut
                            , mechanik
                            , opis2
                            , opis3
                            , opis4
                            , wNetto
                            , wBrutto
                            , Kalkulacyjna
                            , twVatId
                            , Potwierdzony
                            );
                        
                        dgvTowary.Select();
                        // Clearing the current cell first ends any edit on the previously selected
                        // cell before focus moves to the new row.
                        dgvTowary.CurrentCell = null;
                        // The quantity column is shown if it is hidden, because the new row's
                        // quantity cell becomes current and is edited next.
                        if (!dgvTowary.Columns["Ilość"].Visible)
                        {
                            dgvTowary.Columns["Ilość"].Visible = true;
                            dgvTowary.Columns["Ilość"].Width = 50;
                        }
                        // Puts the cursor on the quantity of the row just added, which is always
                        // the last row.
                        dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["ilość"];
                        
                        // Recalculates line values from either net or gross prices, following the
                        // order's pricing mode.
                        if (chLiczOdNetto.Checked)
                        {
                            fvCenaNettoZmiana();
                            fvCenaNettoPoZmiana();
                        }
                        else
                        {
                            fvCenaBruttoZmiana();
                            fvCenaBruttoPoZmiana();
                        }
                        
                        // Opens the quantity cell for editing and calls the click handler
                        // directly, so its effects, such as the materials preview, follow the new
                        // row.
                        dgvTowary.BeginEdit(true);
                        dgvTowary_CellClick(dgvTowary, new DataGridViewCellEventArgs(dgvTowary.CurrentCell.ColumnIndex, dgvTowary.CurrentRow.Index));
                    }

                    if (twW.DialogResult == DialogResult.Yes)
                    {
                        // The recursive call reopens the picker; each nested call also runs
                        // podsumowanie on its way out.
                        btTowarDodaj_Click(null, null);
                    } 
                }
            }
            // Recomputes the order totals whether or not a line was added.
            podsumowanie();
        }

        /// <summary>
        /// When the grid rejects input, the value kept in przedZmiana is written back into the
        /// current cell and the user is asked to correct the entry.
        /// </summary>
        private void dgvTowary_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            dgvTowary.CurrentCell.Value = przedZmiana;

            MessageBox.Show("Wypełnij poprawnie");
        }

        /// <summary>
        /// Does two separate jobs: the mechanic drop-down for the Mechanik column and, in the
        /// production program, a refresh of the materials preview for the clicked row.
        /// </summary>
        private void dgvTowary_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //rozwijająca lista mechaników
            try
            {
                // Opens the list only for a data row (header clicks have row index -1) and only
                // when it is not already shown; any other click hides and closes it. Every
                // exception in this block is swallowed.
                if ((e.ColumnIndex == dgvTowary.Columns["Mechanik"].Index) && cb.Visible == false && e.RowIndex > -1)
                {
                    // Data binding is cleared before items are added one by one, because the Items
                    // collection cannot be changed while a DataSource is set.
                    cb.ValueMember = null;
                    cb.DisplayMember = null;
                    cb.DataSource = null;

                    cb.ValueMember = "id";
                    cb.DisplayMember = "nazwa";
                    cb.Items.Clear();
                    // Copies the current entries of the header-level mechanic list, so both lists
                    // offer the same names.
                    for (int i = 0; i < cbMechanik.Items.Count; i++)
                    {
                        cb.Items.Add(cbMechanik.Items[i]);
                    }
                    this.Controls.Add(cb);

                    cb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                    cb.DropDownWidth = 200;
                    cb.BringToFront();
                    cb.Visible = false;
                    // Places the list at the mouse position, converted to form coordinates by
                    // subtracting the form location and moved 40 pixels up.
                    cb.Location = new Point(Control.MousePosition.X - Location.X, Control.MousePosition.Y - Location.Y - 40);
                    cb.DropDownStyle = ComboBoxStyle.DropDownList;
                    cb.Visible = true;
                    cb.DroppedDown = true;

                    cb.Visible = false;
                }
                else
                {
                    cb.Visible = false;
                    cb.DroppedDown = false;
                }
            }
            catch
            {
            }

            // Only the production program has a materials preview.
            if (Properties.Settings.Default.programWybrany == "Produkcja")
            {
                BindingSource bs = new BindingSource();
                // The filter runs on a copy of materialy, so filtering the preview never hides
                // rows in the source table. For example, clicking a line with id 42 shows only
                // materials whose materialDlaZlpId is 42.
                bs.DataSource = materialy.Copy();
                bs.Filter = string.Format("materialDlaZlpId = '{0}'",dgvTowary.CurrentRow.Cells["id"].Value.ToString());
                dgvMaterialyPodglad.DataSource = bs;

                //formatowanie gridu podgladu materialow
                foreach (DataGridViewColumn kol in dgvMaterialyPodglad.Columns)
                {
                    // Every preview column is restyled and made read-only on each click; hidden
                    // technical columns still receive the number formats below.
                    kol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                    if (
                        kol.Name == "id"
                        || kol.Name == "zl_id"
                        || kol.Name == "tw_id"
                        || kol.Name == "Vat"
                        || kol.Name == "vatid"
                        || kol.Name == "Koszt szt."
                        || kol.Name == "MaterialDlaZlpId"
                        || kol.Name == "Status"
                        || kol.Name == "Termin"
                        || kol.Name == "zlp_materialMag"
                        )
                    {
                        kol.Visible = false;
                    }

                    if (kol.Name == "Opis nasz" || kol.Name == "Opis ukryty" || kol.Name == "Opis towaruNIE" || kol.Name == "Mechanik")
                    {
                        kol.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    }

                    if (kol.Name == "Ilość"
                        || kol.Name == "Rabat"
                        || kol.Name == "Cena Brutto Po"
                        || kol.Name == "Wartość Brutto"
                        )
                    {
                        kol.DefaultCellStyle.BackColor = System.Drawing.Color.GhostWhite;
                    }

                    if (kol.Name == "Lp")
                    {
                        kol.DefaultCellStyle.Format = "n0";
                        kol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    }

                    // Money columns use two decimals. Quantity is handled in the else branch
                    // because it is not in this list.
                    if (kol.Name == "Vat"
                         || kol.Name == "Rabat"
                         || kol.Name == "Cena Netto"
                         || kol.Name == "Cena Brutto"
                         || kol.Name == "Cena Netto Po"
                         || kol.Name == "Cena Brutto Po"
                         || kol.Name == "Wartość Netto"
                         || kol.Name == "Wartość Brutto"
                         || kol.Name == "Koszt szt."
                         || kol.Name == "Cena Netto"
                        )
                    {
                        kol.DefaultCellStyle.Format = "n2";
                        kol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    }
                    else
                    {
                        if(kol.Name == "Ilość")
                        {
                            // Quantity shows four decimals when the cooperation setting names one
                            // particular accounting system, and three otherwise.
                            if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                            {
                                kol.DefaultCellStyle.Format = "n4";
                            }
                            else
                            {
                                kol.DefaultCellStyle.Format = "n3";
                            }
                            kol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                        }
                    }
                    kol.ReadOnly = true;
                }
                dgvMaterialyPodglad.Columns["Mechanik"].HeaderText = "Prowadzący";

                // Widths come from a semicolon-separated setting indexed by column position. For
                // example, "30;5;120" gives column 0 a width of 30, hides column 1 (below 10) and
                // sets column 2 to 120.
                string[] szer = Properties.Settings.Default.TabelaZlecenieSk.Split(';');
                foreach (DataGridViewColumn kol in dgvMaterialyPodglad.Columns)
                {
                    try
                    {
                        // A missing entry past the end of the list, or a non-numeric one, throws
                        // and stops the loop; the remaining columns keep their current widths.
                        kol.Width = Convert.ToInt16(szer[kol.Index]);

                        if (kol.Width < 10)
                        {
                            kol.Visible = false;
                        }

                        // Catalogue net, gross and discount columns are always hidden in the
                        // preview, whatever their saved width.
                        if(kol.Name=="Cena Netto"
                            || kol.Name=="Cena Brutto"
                            || kol.Name=="Rabat"
                            )
                        {
                            kol.Visible = false;
                        }
                    }
                    catch { break; }
                }

            }
        }

        /// <summary>
        /// Fills the five mechanic slots of the work-performed tab from logged work time, but only
        /// when chWczytajEcp is checked. Every error is swallowed, so a failed read leaves the tab
        /// as it was.
        /// </summary>
        private void wczytanieCzasuPracy()
        {
            //wczytanie postępu prac
            if (!chWczytajEcp.Checked)
            {
                return;
            }

            try
            {
                SqlConnection cn = new SqlConnection(polacz);
                cn.Open();

                // For each worker on this order the query returns: total minutes; hours summed
                // from per-entry values rounded to 0.01 h; the type of that worker's latest entry
                // (highest zcp_id); hours for the whole order; and the worker's share rounded to a
                // whole percent. Open entries count up to the current server time. Rows come
                // sorted with the most hours first.
                SqlDataAdapter sqlMechanik = new SqlDataAdapter(
                    @" 
select 

zcp_pracownik Mechanik, 
sum(DATEDIFF(minute,zcp_czas_rozpoczecia,isnull (zcp_czas_zakonczenia,GETdaTE()) )) 'minuty',
sum(round(convert(float,datediff(minute,zcp_czas_rozpoczecia,isnull (zcp_czas_zakonczenia,GETdaTE())))/60,2)) 'godziny'
,(select zcp_typ from zenvodor_wyp_ZleceniaCzasPracy zz where zz.zcp_id=max(czas.zcp_id) ) Typ
,(select sum(round(convert(float,datediff(minute,zcp_czas_rozpoczecia,isnull (zcp_czas_zakonczenia,GETdaTE())))/60,2)) from zenvodor_wyp_ZleceniaCzasPracy g where g.zcp_zl_id=czas.zcp_zl_id) Calosc
,cast(
(sum(round(convert(float,datediff(minute,zcp_czas_rozpoczecia,isnull (zcp_czas_zakonczenia,GETdaTE())))/60,2))/(select sum(round(convert(float,datediff(minute,zcp_czas_rozpoczecia,isnull (zcp_czas_zakonczenia,GETdaTE())))/60,2)) from zenvodor_wyp_ZleceniaCzasPracy g where g.zcp_zl_id=czas.zcp_zl_id))*100 
as numeric(36,0)) procent
from zenvodor_wyp_ZleceniaCzasPracy czas
where  zcp_zl_id=@zlId

group by  zcp_pracownik ,zcp_zl_id 
order by [godziny] desc, zcp_pracownik

", cn);
                // The order id is passed as a command parameter, not spliced into the text.
                sqlMechanik.SelectCommand.Parameters.AddWithValue("@zlId", zl_id);

                DataTable dtmrc = new DataTable();

                sqlMechanik.Fill(dtmrc);
                cn.Close();

                // More than five workers do not fit the five slots. Slot 1 then gets a collective
                // entry with the whole order's hours at 100 percent, and the other slots are not
                // touched.
                if (dtmrc.Rows.Count > 5)
                {
                    // The order number is taken from the header label by removing its prefix text.
                    cbmechanik1.Text = "Praca zbiorcza " + lbZlecNrPelny.Text.ToString().Replace("Zlecenie nr: ", "");

                    laMech1.Text = dtmrc.Rows[0]["TYP"].ToString();
                    nrMech1GP.Value = Convert.ToDecimal(dtmrc.Rows[0]["Calosc"].ToString());

                    nrmech1.Value = 100;
                    
                    MessageBox.Show("Przy zleceniu pracowało więcej niż 5 osób"+ Environment.NewLine
                        +"Zakładkę Wykonali zlecenie wypełniono zbiorczo");
                    return;
                }

                // i is the 1-based row position. The check above guarantees it never goes past 5.
                int i = 1;

                foreach (DataRow dr in dtmrc.Rows)
                {
                    if (i == 1)
                    {
                        cbmechanik1.Text = dr["mechanik"].ToString();
                        laMech1.Text = dr["TYP"].ToString();

                        nrMech1GP.Value = Convert.ToDecimal(dr["godziny"].ToString());
                        // Each slot first gets 100 minus the slots above it, then the query's own
                        // percent unless it is the last row. The last worker keeps the remainder,
                        // so the shares add up to 100. For example, rounded shares of 50, 30 and
                        // 21 become 50, 30 and 100-50-30 = 20.
                        nrmech1.Value = 100;

                        // With a single worker this test fails, and slot 1 stays at 100.
                        if(i < dtmrc.Rows.Count)
                           nrmech1.Value = Convert.ToInt16(dr["procent"].ToString());
                    }

                    if (i == 2)
                    {
                        cbmechanik2.Text = dr["mechanik"].ToString();
                        laMech2.Text = dr["TYP"].ToString();

                        nrMech2GP.Value = Convert.ToDecimal(dr["godziny"].ToString());
                        // Same pattern as slot 1: the remainder first, then the query percent
                        // unless this is the last row.
                        nrmech2.Value = 100 - nrmech1.Value;

                        if (i < dtmrc.Rows.Count)
                            nrmech2.Value = Convert.ToInt16(dr["procent"].ToString());
                    }

                    if (i == 3)
                    {
                        cbmechanik3.Text = dr["mechanik"].ToString();
                        laMech3.Text = dr["TYP"].ToString();

                        nrMech3GP.Value = Convert.ToDecimal(dr["godziny"].ToString());
                        nrmech3.Value = 100 - nrmech1.Value - nrmech2.Value;

                        if (i < dtmrc.Rows.Count)
                            nrmech3.Value = Convert.ToInt16(dr["procent"].ToString());
                    }

                    if (i == 4)
                    {
                        cbmechanik4.Text = dr["mechanik"].ToString();
                        laMech4.Text = dr["TYP"].ToString();

                        nrMech4GP.Value = Convert.ToDecimal(dr["godziny"].ToString());
                        nrmech4.Value = 100 - nrmech1.Value - nrmech2.Value - nrmech3.Value;

                        if (i < dtmrc.Rows.Count)
                            nrmech4.Value = Convert.ToInt16(dr["procent"].ToString());
                    }

                    if (i == 5)
                    {
                        cbmechanik5.Text = dr["mechanik"].ToString();
                        laMech5.Text = dr["TYP"].ToString();

                        nrMech5GP.Value = Convert.ToDecimal(dr["godziny"].ToString());
                        nrmech5.Value = 100 - nrmech1.Value - nrmech2.Value - nrmech3.Value - nrmech4.Value;

                        if (i < dtmrc.Rows.Count)
                            nrmech5.Value = Convert.ToInt16(dr["procent"].ToString());
                    }

                    i++;
                }
            }
            catch
            {
            }
        }
    }
}
