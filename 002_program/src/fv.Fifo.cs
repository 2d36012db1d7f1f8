/*
 * Part of the sales document form: works out which incoming deliveries make up a product's current
 * free stock and shows them in the FIFO grid, restores a grid cell after a data error, and decides
 * whether the document must carry the split-payment flag. The FIFO routine reads the stock and the
 * incoming movements for the warehouse in textSymbolZlec, walks the deliveries from newest to
 * oldest and trims the last one so the listed quantities add up to the stock. The FIFO routine and
 * the split-payment check both use the shared connection string polacz and form state such as
 * dok_typ, wczytuje, dodawanie and the product grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Serialization.Json;
using System.Data.OleDb;
using System.Data.SqlClient;



namespace Program
{
    public partial class fv : Form
    {

        #region fifo
        /// <summary>
        /// The result is written straight into dgvFifo rather than returned. ileSprzedac is used
        /// only by the optional stock guard, and ewidencyjna is copied unchanged into every result
        /// row. Any exception is swallowed, so the grid keeps whatever it showed before.
        /// </summary>
        private void fifo(decimal  ileSprzedac,decimal ewidencyjna, string towar)
        {
            

            // The listed document types, corrections (dok_rodzaj "-1") and documents with status
            // "-10" leave the method without touching the grid.
            if (dok_typ =="1010" || dok_typ == "1020" || dok_typ=="1501" || dok_rodzaj =="-1" || Convert.ToString(cbStatus.SelectedValue)=="-10")
            {
                //Nie licz w precodawaniu i operacjach magazynowych
            }
            else
            {
                // This setting switches the calculation off completely for every document type.
                if (Properties.Settings.Default.oknoZleceniePrzenosKoszPominFifo)
                {
                    return;
                }
                // wczytuje is held true while fv_Load and chLiczOdNetto_CheckedChanged fill or
                // recalculate rows, so no calculation runs during those loops.
                if (wczytuje)
                {
                    return;
                }
                SqlConnection myConnection = null;
                try
                {
 
                 
                    DataTable dtSumaProdukcji = new DataTable();
                    myConnection = new SqlConnection(polacz);
                    myConnection.Open();
                    string a = " declare @towar int set @towar = @pTowar declare @magazyn varchar(10) set @magazyn = @pMagazyn ";
                    // @stan is the summed st_stan for this product and warehouse minus every
                    // reserved quantity in the dy_ table for the same product and warehouse. The
                    // union with a literal 0 keeps the reserved sum at 0 instead of NULL when
                    // nothing is reserved. If the product has no stock row in that warehouse,
                    // @stan itself stays NULL.
                    a += "  declare @stan money set @stan= (select sum(st_stan)-(  select sum(dyspozycja) dyspozycja from ( select 0 dyspozycja  union all  select ISNULL( dy_ilosc,0) from zenvodor_wyp_dyspozycje where dy_twid=st_twId and dy_mag=@magazyn)as dy) Stan  from v_stan where isnull(st_mag,'')=@magazyn and  st_twId=@towar group by st_twId,st_mag)  ";
                    a += "declare @dostawy money set @dostawy=0 ";
                    a += "declare @proc money set @proc = 0 ";
                    a += "select @stan stan,@dostawy dostawy,@proc procent ";

                    SqlDataAdapter myCommand = new SqlDataAdapter(a, myConnection);
                    myCommand.SelectCommand.Parameters.AddWithValue("@pTowar", (object)towar ?? DBNull.Value);
                    // The warehouse is whatever symbol textSymbolZlec holds at this moment, so it
                    // must already be filled in.
                    myCommand.SelectCommand.Parameters.AddWithValue("@pMagazyn", textSymbolZlec.Text);
                    myCommand.Fill(dtSumaProdukcji);
                    // The value passes through text: a NULL stock becomes an empty string,
                    // Convert.ToDecimal throws, and the empty catch ends the method with the grid
                    // unchanged.
                    decimal sp = Convert.ToDecimal(dtSumaProdukcji.Rows[0]["stan"].ToString())  ;

                    // When the setting is on and the requested quantity exceeds the free stock,
                    // the method stops here and the previous FIFO grid stays in place.
                    if (Properties.Settings.Default.programUzytkownikPilnujStan && (sp < ileSprzedac))
                    {
                        return;

                    }

                    DataTable dtProdukcja = new DataTable();
                    string aProdukcja = " declare @towar int set @towar = @pTowar declare @magazyn varchar(10) set @magazyn = @pMagazyn ";
                    // Only incoming movements (quantity above zero) of this product in this
                    // warehouse are read, newest receipt date first and then highest document
                    // number, so the loop meets the most recent deliveries first.
                    aProdukcja += "  select ru_dokdataOtrzymania dok_dataOtrzymania, ru_dokmnem+ ru_doknrpelny dok_nrpelny, ru_doknrOryginalu dok_nrOryginalu, ru_doknr nr, ru_twid id,  ru_ilosc ilosc ,ru_fifo dokp_cenaNettopo , ru_dokmag mag  from v_ruchtowaru where ru_ilosc>0 and ru_dokmag=@magazyn and ru_twid=@towar order by dok_dataOtrzymania desc ,ru_doknr desc ,ru_dokpid desc";
                    SqlDataAdapter myCommandProdukcja = new SqlDataAdapter(aProdukcja, myConnection);
                    myCommandProdukcja.SelectCommand.Parameters.AddWithValue("@pTowar", (object)towar ?? DBNull.Value);
                    myCommandProdukcja.SelectCommand.Parameters.AddWithValue("@pMagazyn", textSymbolZlec.Text);
                    myCommandProdukcja.Fill(dtProdukcja);
                    myConnection.Close();

                    decimal suma = 0;


                    DataTable final = new DataTable();
                    final.Columns.Add("lp", typeof(double));
                    final.Columns.Add("data", typeof(string));
                    final.Columns.Add("nrDok", typeof(string));
                    final.Columns.Add("nrOr", typeof(string));
                    final.Columns.Add("ilosc", typeof(double));
                    final.Columns.Add("cena", typeof(double));
                    final.Columns.Add("ewidencyjna", typeof(double));

                    double lp = 0;

                    foreach (DataRow dr in dtProdukcja.Rows)
                    {
                        lp = lp + 1;

                        #region zadanie
                       
                        suma = suma + Convert.ToDecimal(dr["ilosc"].ToString());

                        // While the running total is still below the stock, the whole delivery
                        // counts as still on hand and is listed with its full quantity.
                        if (suma < sp)
                        {
                            final.Rows.Add(lp, dr["dok_dataotrzymania"].ToString(),
                                            dr["dok_nrpelny"].ToString(), dr["dok_nroryginalu"].ToString(),
                            Convert.ToDecimal(dr["ilosc"].ToString()), Convert.ToDecimal(dr["dokp_cenaNettopo"].ToString()),
                            ewidencyjna);
                        }

                        else if (suma >= sp)
                        {
                            // The delivery whose quantity makes the total reach the stock is cut
                            // down to the part still on hand, ilosc + (sp - suma). Example: stock
                            // 10 and deliveries of 6 then 7: the first row keeps 6 (suma 6), the
                            // second gives suma 13 and is listed as 7 + (10 - 13) = 4, so the rows
                            // total 10 and older deliveries count as sold.
                            final.Rows.Add(lp, dr["dok_dataotrzymania"].ToString(),
                                            dr["dok_nrpelny"].ToString(), dr["dok_nroryginalu"].ToString(),
                               (Convert.ToDecimal(dr["ilosc"].ToString()) + (sp - suma)), Convert.ToDecimal(dr["dokp_cenaNettopo"].ToString()),
                               ewidencyjna);
                            break;
                        }
                        #endregion zadanie

                    }
                    final.DefaultView.Sort = "lp desc";

                  // Rows with zero or negative quantity are removed; this happens when the stock
                  // is zero or negative, because the first delivery then gets ilosc + (sp - ilosc)
                  // = sp. If no row remains, or there were no deliveries at all, CopyToDataTable
                  // throws and the catch keeps the old grid.
                  final= final.AsEnumerable().Where(r => r.Field<double>("ilosc") > 0).CopyToDataTable();
                    // The sort is set again because the copy is a new table whose default view
                    // starts unsorted; lp descending puts the oldest remaining delivery on top,
                    // since lp grows from newest to oldest.
                    final.DefaultView.Sort = "lp desc";
                    dgvFifo.DataSource = final;

                    dgvFifo.Columns["lp"].HeaderText = "Lp.";
                    dgvFifo.Columns["data"].HeaderText = "Data";
                    dgvFifo.Columns["nrDok"].HeaderText = "Nr dok.";
                    dgvFifo.Columns["ilosc"].HeaderText = "Ilość";
                    dgvFifo.Columns["cena"].HeaderText = "Cena zakupu";
                    dgvFifo.Columns["ewidencyjna"].HeaderText = "Cena ewidencyjna";
                    dgvFifo.Columns["ilosc"].DefaultCellStyle.Format = "n3";
                    dgvFifo.Columns["cena"].DefaultCellStyle.Format = "n2";
                    dgvFifo.Columns["ewidencyjna"].DefaultCellStyle.Format = "n2";


                }
                catch (Exception)
                {
                }
                finally
                {
                    // The connection is disposed even when the stock-guard return or an exception
                    // skips the Close calls above.
                    if (myConnection != null)
                        myConnection.Dispose();
                }
            }
        }


        #endregion fifo

        private void dgvTowary_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // The rejected cell value is replaced by przedZmiana, and an error tooltip is shown
            // beside btTowarDodaj for 5000 ms.
            dgvTowary.CurrentCell.Value = przedZmiana;
            toolTip1.ToolTipTitle = "Błąd";
            toolTip1.ToolTipIcon = ToolTipIcon.Error;
            toolTip1.Show("\r\nWypełnij poprawnie pole (E1) ", btTowarDodaj, btTowarDodaj.Width, 0, 5000);
        }

        private void dgvTowary_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dgvMaterialy_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Decides the split-payment flag. It applies when at least one listed product has tw_mpp =
        /// 1, the gross total is at least 15000 and a new document is being added. Returns Yes
        /// without asking when chMpp is already ticked, otherwise asks and returns the user's Yes,
        /// No or Cancel, ticking or clearing chMpp to match. When the conditions fail or any error
        /// occurs, it returns No; on failed conditions chMpp is also cleared.
        /// </summary>
        private DialogResult sprawdzMpp()
        {
            try
            {
                string towary = "";
                List<string> idTowarow = new List<string>();
                foreach (DataGridViewRow dr in dgvTowary.Rows)
                {

                    string idTowaru = dr.Cells["tw_id"].Value.ToString();
                    // Each product id gets its own numbered parameter (@tw0, @tw1, ...), so the IN
                    // list is built from placeholders and the ids are passed as values.
                    towary += "@tw" + idTowarow.Count + ",";
                    idTowarow.Add(idTowaru);

                }
                SqlConnection myConnection = new SqlConnection(polacz);
                myConnection.Open();
                SqlDataAdapter myCommand = new SqlDataAdapter("select * from zenvodor_wyp__towary where tw_mpp =1 and tw_id in (0," + towary.TrimEnd(',') + " )", myConnection);
                for (int i = 0; i < idTowarow.Count; i++)
                {
                    myCommand.SelectCommand.Parameters.AddWithValue("@tw" + i, idTowarow[i]);
                }

                DataTable dt_mpp = new DataTable();
                myCommand.Fill(dt_mpp);
                myConnection.Close();
                // lRazemBrutto holds formatted text; non-breaking spaces used as group separators
                // are removed before parsing, which then follows the current culture, e.g. "15
                // 000,00" gives 15000.00 under a comma-decimal culture and meets the threshold.
                if (dt_mpp.Rows.Count > 0 && Convert.ToDecimal(lRazemBrutto.Text.Replace("\u00A0", "")) >= 15000 && dodawanie)
                {
                   if( chMpp.Checked)
                    {
                        return DialogResult.Yes;
                    }
                    // Cancel is returned unchanged without altering chMpp, so the caller can tell
                    // it apart from an explicit No.
                    DialogResult d = MessageBox.Show("Dokument spełania warunki MPP (podzielona płatność) \r\nZaznaczyć MPP?", "Dokument MPP", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (d == DialogResult.Yes)
                    {
                        chMpp.Checked = true;
                        return d;
                    }
                    else if (d == DialogResult.No)
                    {
                        chMpp.Checked = false;
                        return d;
                    }
                    else return d; ;
                }
                else
                {
                    // Outside the conditions, which includes editing an existing document, the
                    // flag is always cleared.
                    chMpp.Checked = false;
                    return DialogResult.No;
                }
            }
            catch
            {
                MessageBox.Show("Błąd MPP");
                return DialogResult.No;
            }

        }

    }
}
