/*
 * Fills the vehicle (or device) fields of the order form and marks stock shortages on its item
 * grids. btPojazd_Click copies the row picked in the shared oknoPojazdy dialog into the vehicle
 * text boxes. It then either links the vehicle to the chosen customer through label11_Click or,
 * when no customer is set, finds the vehicle's owner and hands it to btOdbiorca_Click.
 * btPojazdKarta_Click opens the vehicle card for editing and copies the edits back.
 * czyFvWystawiono sets wystawionaFV, which kolorowanieBraki reads before colouring rows of
 * dgvTowary and dgvMaterialy; podsumowanie runs the totals and then that colouring.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Pechkin;

namespace Program
{
    public partial class Zlecenie : Form
    {

        /// <summary>
        /// Lets the user pick a vehicle for the order and copies its data into the form. The
        /// picker's grid must expose every column name read below, or the indexer throws and the
        /// handler stops partway with only some fields copied.
        /// </summary>
        private void btPojazd_Click(object sender, EventArgs e)
        {
            // The save button's caption doubles as the mode flag: while it reads "Podgląd" the
            // document is only being viewed, so nothing may change.
            if (btZapisz.Text == "Podgląd")
            {
                MessageBox.Show("Jesteś w podglądzie dokumentu", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The permission is checked only for existing orders; while dodawanie is true (a new
            // order) the picker opens without it.
            if (uprawnieniaOdczt("91210003") == false && dodawanie == false) { MessageBox.Show("Nie masz uprawnień do tej czynności"); return; }
            oknoPojazdy.Size = Properties.Settings.Default.OknoPojazdy;
            // A non-empty pojazdOnline is passed to the picker as the search symbol, and the
            // customer filter is not set. Otherwise the picker is limited by the current customer
            // id and starts on the current vehicle id.
            if(pojazdOnline != "")
            {
                oknoPojazdy.symbol.Text = pojazdOnline;
            }
            else
            {
                oknoPojazdy.kh_id = textKhId.Text;
                oknoPojazdy.textPojId.Text = textPojID.Text;
            }
            oknoPojazdy.ShowDialog();

            // Only an OK result copies data; any other close leaves the vehicle fields as they
            // were, though the picker is still replaced below.
            if (oknoPojazdy.DialogResult == DialogResult.OK)
            {
                textPojID.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["poj_id"].Value.ToString();
                textPojNrRej.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["Nr rej."].Value.ToString();
                textPojMarka.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["marka"].Value.ToString();
                textPojModel.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["model"].Value.ToString();
                textPojPojemnosc.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["pojemność"].Value.ToString();
                textPojRokprod.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["dt. prod."].Value.ToString();
                textPojPaliwo.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["paliwo"].Value.ToString();
                textPojVin.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["VIN"].Value.ToString();

                textPojW1.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["PW1"].Value.ToString();
                textPojW2.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["PW2"].Value.ToString();
                textPojW3.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["PW3"].Value.ToString();
                textPojW4.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["PW4"].Value.ToString();

                textMoc.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["Moc"].Value.ToString();
                textOpis.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["Opis"].Value.ToString();
                textOpisWww.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["Opis www"].Value.ToString();
                textPojRodzaj.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["Rodzaj"].Value.ToString();
                textPojNadwozie.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["Nadwozie"].Value.ToString();

                // Asked only when a customer is already chosen and the vehicle's stored owner
                // differs from it, which includes vehicles with no owner. The question wording
                // follows programWybranyPrzeznaczenie, and any other value of that setting asks
                // nothing. No is the default button.
                if (textKhId.Text != "" && textKhId.Text != oknoPojazdy.dgvPojazdy.CurrentRow.Cells["poj_khid"].Value.ToString())
                {
                    // zapytanie czy przypisać pojazd do kontrahenta

                    if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                    {
                        if (MessageBox.Show("Pojazd nie przypisany do kontrahenta,\r\nczy przypisać do kontrahenta", "Przypisz do kontrahenta.", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {

                            // Null sender and args are passed because label11_Click does not use
                            // them; it writes the order's customer straight into the vehicle's
                            // owner column.
                            label11_Click(null, null);
                        }
                    }
                    else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                    {
                        if (MessageBox.Show("Urządzenie nie przypisane do kontrahenta,\r\nczy przypisać do kontrahenta", "Przypisz do kontrahenta.", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {

                            label11_Click(null, null);
                        }
                    }
                }

                // Reverse case: with no customer yet, the vehicle's owner, if it has one, becomes
                // the order's customer.
                if (textKhId.Text == "" && textPojID.Text != "")
                {
                    SqlConnection cn = new SqlConnection(Properties.Settings.Default.connectString);
                    cn.Open();
                    // The inner join keeps only owners still present in the customer table, and
                    // the null, zero and -1 guards drop vehicles without an owner. An empty result
                    // therefore means no customer is loaded.
                    string pyt = "select poj_khid from zenvodor_wyp_pojazdy inner join kh__kontrahent on kh_id= isnull(poj_khid,-1) where poj_id=@poj_id and poj_khid is not null and poj_khid<>0 ";
                    // The sqlProgram setting picks which customer table is joined; each override
                    // matches one exact setting string and otherwise the default query stays.
                    if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                    {
                        pyt = "select poj_khid from zenvodor_wyp_pojazdy inner join [ModelDanychContainer].[Podmioty]  on id= isnull(poj_khid,0) where poj_id=@poj_id and poj_khid is not null and poj_khid<>0 ";
                    }
                    if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                    {
                        pyt = "select poj_khid from zenvodor_wyp_pojazdy inner join zenvodor_wyp__kontrahenci  on kh_id= isnull(poj_khid,0) where poj_id=@poj_id and poj_khid is not null and poj_khid<>0 ";
                    }
                        SqlDataAdapter da = new SqlDataAdapter(pyt, cn);
                    da.SelectCommand.Parameters.AddWithValue("@poj_id", textPojID.Text);
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    cn.Close();
                    // The first owner id is written into the customer window's id box before
                    // btOdbiorca_Click runs, so that handler starts from this id.
                    if (dt.Rows.Count > 0)
                    {
                        oknoKh.textKhId.Text = dt.Rows[0][0].ToString();
                        btOdbiorca_Click(null, null);
                    }
                }
                // Phone and e-mail are taken over from the last order only when their checkboxes
                // are ticked, and only after an OK pick.
                if (chPrzepiszNrZostatniejSerwis.Checked)
                {
                    przepiszTelOstatnieZlecenie();
                }
                if (chPrzepiszEmailZostatniejSerwis.Checked)
                {
                    przepiszEmailOstatnieZlecenie();
                }
            }
            // A fresh picker replaces the used one, so the next call starts without the size,
            // filters or selection set above.
            oknoPojazdy = new pojazdy();
            rZgloszenieKlienta.Select();
        }

        /// <summary>
        /// Opens the card of the vehicle already on the order and, on OK, overwrites the form's
        /// vehicle fields with the card's control values.
        /// </summary>
        private void btPojazdKarta_Click(object sender, EventArgs e)
        {
            // An empty id or "0" means no vehicle is chosen; the tooltip uses the vehicle button's
            // own caption and stays for 5000 ms.
            if (textPojID.Text == "" || textPojID.Text == "0")
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Error;
                toolTip1.Show("Wybierz " + btPojazd.Text, btPojazd, btPojazd.Width, 0, 5000);
                return;
            }
            // Any error while opening the card or copying its fields is swallowed; fields copied
            // before the failure stay changed.
            try
            {
                pojazdyAdd okno = new pojazdyAdd();
                // dodawanie false together with id_pojazdu opens the card for that existing
                // vehicle rather than a new one.
                okno.dodawanie = false;
                okno.id_pojazdu = textPojID.Text;
                okno.ShowDialog();

                if (okno.DialogResult == DialogResult.OK)
                {
                    textPojNrRej.Text = okno.textRej.Text;
                    textPojMarka.Text = okno.textMarka.Text;
                    textPojModel.Text = okno.textModel.Text;
                    textPojPojemnosc.Text = okno.textPojemnosc.Text;
                    textPojRokprod.Text = okno.textRokprod.Text;
                    textPojPaliwo.Text = okno.cbPaliwo.Text;
                    textPojVin.Text = okno.textNrVin.Text;

                    textPojW1.Text = okno.textPw1.Text;
                    textPojW2.Text = okno.textPw2.Text;
                    textPojW3.Text = okno.textPw3.Text;
                    textPojW4.Text = okno.textPw4.Text;

                    textMoc.Text = okno.textMoc.Text;
                    textOpis.Text = okno.textOpis.Text;
                    textOpisWww.Text = okno.textOpisWww.Text;
                    textPojRodzaj.Text = okno.cbRodzaj.Text;
                    textPojNadwozie.Text = okno.cbNadwozie.Text;

                }
            }
            catch
            { }
        }

        /// <summary>
        /// Saves the order's customer as the owner of the order's vehicle with one UPDATE. It runs
        /// as a click handler and is also called from btPojazd_Click.
        /// </summary>
        private void label11_Click(object sender, EventArgs e)
        {
            // Both ids must be present; each missing one points a 5000 ms tooltip at the button
            // that sets it and returns before touching the database.
            if (textKhId.Text == "")
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Error;
                toolTip1.Show("Wybierz odbiorcę", btOdbiorca, btOdbiorca.Width, 0, 5000);
                return;
            }
            if (textPojID.Text == "")
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Error;
                toolTip1.Show("Wybierz " + btPojazd.Text, btPojazd, btPojazd.Width, 0, 5000);
                return;
            }
            // Uses the polacz connection string, while btPojazd_Click reads connectString from the
            // settings.
            SqlConnection cn = new SqlConnection(polacz);
            cn.Open();
            SqlCommand cm = new SqlCommand("update zenvodor_wyp_pojazdy set poj_khid=@kh_id where poj_id=@poj_id", cn);
            cm.Parameters.AddWithValue("@kh_id", textKhId.Text);
            cm.Parameters.AddWithValue("@poj_id", textPojID.Text);
            cm.ExecuteNonQuery();
            cn.Close();
            toolTip1.ToolTipTitle = "Wykonano";
            toolTip1.ToolTipIcon = ToolTipIcon.Info;
            toolTip1.Show("Przypisano " + btPojazd.Text + " do klienta", label11, label11.Width, 0, 5000);

        }

        /// <summary>
        /// Returns true when a trade document is already linked to order zlecenieId, and stores the
        /// same answer in wystawionaFV. A true result also shows a warning box, so every call that
        /// finds a document notifies the user.
        /// </summary>
        private bool czyFvWystawiono(string zlecenieId)
        {
            // zl_dokid is text: an empty or null value becomes 0 before the numeric cast, so an
            // order without a document matches no document row. Example: zl_dokid '' gives 0, no
            // dok_id 0 exists, result false.
            string pyt = "select  zl_id from zenvodor_wyp_SerZlecenia inner join dok__Dokument  on dok_id= CAST(case when isnull(zl_dokid,'0')='' then 0 else CAST(zl_dokid AS numeric) end AS numeric) where zl_id=@zlecenieId";
            // programWspolpraca chooses where documents are looked up. In this mode two later
            // checks can replace the query again; when both settings are set the second wins,
            // because it runs last.
            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                pyt = "select zl_id from zenvodor_wyp_SerZlecenia inner join zenvodor_wyp_dokumenty  on dok_id= CAST(case when isnull(zl_dokid,'0')='' then 0 else CAST(zl_dokid AS numeric) end AS numeric) where zl_id=@zlecenieId";
                if (Properties.Settings.Default.optimaPodmiot != "" && Properties.Settings.Default.optimaMagazynId > 0)
                {
                    // These external queries look the order id up in a text field of another table
                    // rather than joining on zl_dokid.
                    pyt = "select TrN_NumerPelny, * from [CDN].[TraNag] where TrN_NrListuPrzewozowego=@zlecenieId";
                }

                if (Properties.Settings.Default.wfmagPodmiot > 0)
                {
                    pyt = "select numer, * from ZAMOWIENIE where NR_ZAMOWIENIA_KLIENTA = @zlecenieId";
                }
            }
            else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
            {
                pyt = "select  zl_id from zenvodor_wyp_SerZlecenia inner join  [ModelDanychContainer].[Dokumenty] fv on fv.id= CAST(case when isnull(zl_dokid,'0')='' then 0 else CAST(zl_dokid AS numeric) end AS numeric) where zl_id=@zlecenieId";
            }
            else if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
            {
                // This branch reads the sqlProgram setting, not programWspolpraca, so it is
                // reached only when neither earlier mode matched.
                pyt = "select numer, * from ZAMOWIENIE where NR_ZAMOWIENIA_KLIENTA = @zlecenieId";
            }
            SqlConnection cn = new SqlConnection(polacz);
            cn.Open();
            SqlDataAdapter da = new SqlDataAdapter(pyt, cn);
            // A null id is sent as DBNull, which matches no row, so the result is false.
            da.SelectCommand.Parameters.AddWithValue("@zlecenieId", (object)zlecenieId ?? DBNull.Value);
            DataTable dt = new DataTable();
            da.Fill(dt);
            cn.Close();
            // Any returned row counts as an issued document; the row contents are not used.
            if (dt.Rows.Count > 0)
            {
                MessageBox.Show("Wystawiono już dokument handlowy", "UWAGA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                wystawionaFV = true;
                return true;
            }
            else
            {
                wystawionaFV = false;
                return false;
            }
        }

        /// <summary>
        /// Paints rows red when the requested quantity of a product exceeds what the warehouse can
        /// still supply, and white otherwise. A row keeps its previous colour when the stock query
        /// returns nothing or a value fails to parse.
        /// </summary>
        private void kolorowanieBraki()
        {
            // In this cooperation mode nothing is coloured and the existing colours stay.
            if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO") return;


            try
            {
                // Colouring happens only with the checkbox on, no trade document issued
                // (wystawionaFV, set by czyFvWystawiono) and programStandard off.
                if (chKolorujBraki.Checked && !wystawionaFV && !Properties.Settings.Default.programStandard)
                {
                    foreach (DataGridViewRow r in dgvTowary.Rows)
                    {
                        // A new connection is opened for every row and closed at the end of the
                        // loop body. An exception outside the inner try reaches the outer catch,
                        // which ends colouring for all remaining rows.
                        SqlConnection cn = new SqlConnection(polacz);
                        cn.Open();
                        // Only rows of kind "T" are checked against stock; every other kind is
                        // painted white.
                        if (r.Cells["R"].Value.ToString() == "T")
                        {
                            bool samodzielny = false;
                            // Default query: the raw stock of the product in the warehouse id from
                            // settings, with no deduction for other orders.
                            string pyt = "select st_Stan from tw_Stan where st_MagId=@magId and  st_TowId = @tw_id";
                            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                            {
                                samodzielny = true;
                                // Available = stock in v_stan for the warehouse symbol, minus
                                // quantities on other orders of that symbol that have no document
                                // and a status outside the listed set. Example: stock 10, another
                                // open order holds 3 as goods and 2 as material → 5 available.
                                // This order is excluded by zl_id, because its own grids are
                                // counted below.
                                pyt = " " +
                 @"
select isnull( sum(stan),0) dostepne from (
SELECT isnull(st_stan,0) stan FROM [v_stan] where st_twId=@tw_id  and st_mag=@mag
union all
select isnull(zlp_ilosc,0)*-1  from zenvodor_wyp_SerZleceniaPozycje  inner join zenvodor_wyp_SerZlecenia on zl_id=zlp_zlid where zl_status not in (5,10,13,14,15,16) and zl_dokid='' and zlp_twid=@tw_id  and zlp_zlid<> @zl_id  and zl_nrroz=@mag
union all
select isnull(zlp_ilosc,0)*-1  from zenvodor_wyp_SerZleceniaPozycjeMaterial  inner join zenvodor_wyp_SerZlecenia on zl_id=zlp_zlid where zl_status not in (5,10,13,14,15,16) and zl_dokid='' and  zlp_twid=@tw_id  and zlp_zlid<> @zl_id and zl_nrroz=@mag )
 as dost";
                            }
                            SqlDataAdapter da = new SqlDataAdapter(pyt, cn);
                            da.SelectCommand.Parameters.AddWithValue("@tw_id", r.Cells["tw_id"].Value.ToString());
                            if (samodzielny)
                            {
                                da.SelectCommand.Parameters.AddWithValue("@zl_id", zl_id);
                                da.SelectCommand.Parameters.AddWithValue("@mag", Properties.Settings.Default.ProgramSymbolZlec);
                            }
                            else
                            {
                                da.SelectCommand.Parameters.AddWithValue("@magId", Properties.Settings.Default.SubiektMagazyn);
                            }
                            DataTable dt = new DataTable();
                            da.Fill(dt);

                            try
                            {
                                // Needed quantity starts from this row and adds every other row
                                // with the same tw_id in both grids. Example: this row 2, another
                                // goods row 4, a material row 1 → 7 needed; with 5 available the
                                // row turns red.
                                decimal ilosc = Convert.ToDecimal(r.Cells["Ilość"].FormattedValue.ToString());

                                foreach (DataGridViewRow row in dgvTowary.Rows)
                                {
                                    // Rows are skipped by id, not by position, so the row itself
                                    // is not counted twice; a row in the other grid that shares
                                    // the id is skipped as well.
                                    if (r.Cells["id"].Value.ToString() == row.Cells["id"].Value.ToString())
                                    {
                                        continue;
                                    }
                                    if (r.Cells["tw_id"].Value.ToString() == row.Cells["tw_id"].Value.ToString())
                                    {
                                        ilosc = ilosc + Convert.ToDecimal(row.Cells["Ilość"].FormattedValue.ToString());
                                    }

                                }

                                foreach (DataGridViewRow row in dgvMaterialy.Rows)
                                {
                                    if (r.Cells["id"].Value.ToString() == row.Cells["id"].Value.ToString())
                                    {
                                        continue;
                                    }
                                    if (r.Cells["tw_id"].Value.ToString() == row.Cells["tw_id"].Value.ToString())
                                    {
                                        ilosc = ilosc + Convert.ToDecimal(row.Cells["Ilość"].FormattedValue.ToString());
                                    }

                                }

                                // An empty result, e.g. no stock record for the default query,
                                // makes Rows[0] throw; the inner catch then leaves the row's
                                // previous colour.
                                if (Convert.ToDecimal(dt.Rows[0][0].ToString()) < ilosc)
                                {
                                    r.DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#EB8A8A");
                                }
                                else
                                {
                                    r.DefaultCellStyle.BackColor = Color.White;
                                }
                            }
                            catch
                            {
                            }

                        }
                        else
                        {
                            r.DefaultCellStyle.BackColor = Color.White;
                        }
                        cn.Close();
                    }

                    // Same check for the materials grid; quantities again come from both grids, so
                    // goods and materials of one product share one stock figure.
                    foreach (DataGridViewRow r in dgvMaterialy.Rows)
                    {
                        SqlConnection cn = new SqlConnection(polacz);
                        cn.Open();
                        if (r.Cells["R"].Value.ToString() == "T")
                        {
                            bool samodzielny = false;
                            string pyt = "select st_Stan from tw_Stan where st_MagId=@magId and  st_TowId = @tw_id";
                            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                            {
                                samodzielny = true;
                                pyt = " " +
                 @"
select isnull( sum(stan),0) dostepne from (
SELECT isnull(st_stan,0) stan FROM [v_stan] where st_twId=@tw_id  and st_mag=@mag
union all
select isnull(zlp_ilosc,0)*-1  from zenvodor_wyp_SerZleceniaPozycje  inner join zenvodor_wyp_SerZlecenia on zl_id=zlp_zlid where zl_status not in (5,10,13,14,15,16) and zl_dokid='' and zlp_twid=@tw_id  and zlp_zlid<> @zl_id  and zl_nrroz=@mag
union all
select isnull(zlp_ilosc,0)*-1  from zenvodor_wyp_SerZleceniaPozycjeMaterial  inner join zenvodor_wyp_SerZlecenia on zl_id=zlp_zlid where zl_status not in (5,10,13,14,15,16) and zl_dokid='' and  zlp_twid=@tw_id  and zlp_zlid<> @zl_id and zl_nrroz=@mag )
 as dost";

                            }
                            SqlDataAdapter da = new SqlDataAdapter(pyt, cn);
                            da.SelectCommand.Parameters.AddWithValue("@tw_id", r.Cells["tw_id"].Value.ToString());
                            if (samodzielny)
                            {
                                da.SelectCommand.Parameters.AddWithValue("@zl_id", zl_id);
                                da.SelectCommand.Parameters.AddWithValue("@mag", Properties.Settings.Default.ProgramSymbolZlec);
                            }
                            else
                            {
                                da.SelectCommand.Parameters.AddWithValue("@magId", Properties.Settings.Default.SubiektMagazyn);
                            }
                            DataTable dt = new DataTable();
                            da.Fill(dt);

                            try
                            {
                                decimal ilosc = Convert.ToDecimal(r.Cells["Ilość"].FormattedValue.ToString());

                                foreach (DataGridViewRow row in dgvTowary.Rows)
                                {
                                    if (r.Cells["id"].Value.ToString() == row.Cells["id"].Value.ToString())
                                    {
                                        continue;
                                    }
                                    if (r.Cells["tw_id"].Value.ToString() == row.Cells["tw_id"].Value.ToString())
                                    {
                                        ilosc = ilosc + Convert.ToDecimal(row.Cells["Ilość"].FormattedValue.ToString());
                                    }

                                }

                                foreach (DataGridViewRow row in dgvMaterialy.Rows)
                                {
                                    if (r.Cells["id"].Value.ToString() == row.Cells["id"].Value.ToString())
                                    {
                                        continue;
                                    }
                                    if (r.Cells["tw_id"].Value.ToString() == row.Cells["tw_id"].Value.ToString())
                                    {
                                        ilosc = ilosc + Convert.ToDecimal(row.Cells["Ilość"].FormattedValue.ToString());
                                    }

                                }

                                if (Convert.ToDecimal(dt.Rows[0][0].ToString()) < ilosc)
                                {
                                    r.DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#EB8A8A");
                                }
                                else
                                {
                                    r.DefaultCellStyle.BackColor = Color.White;
                                }
                            }
                            catch
                            {
                            }

                        }
                        else
                        {
                            r.DefaultCellStyle.BackColor = Color.White;
                        }
                        cn.Close();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Recomputes totals after a grid change and refreshes shortage colours. Skipped while the
        /// form is loading (wczytuje) or when zmianyGridTowary is false; colouring runs last, after
        /// podsumowanieMaterialy and podsumowanieOdWartosci.
        /// </summary>
        private void podsumowanie()
        {
            if (wczytuje) return;
            if (zmianyGridTowary == false) return;
            podsumowanieMaterialy();
            podsumowanieOdWartosci();
            kolorowanieBraki();
        }
    }
}
