/*
 * Issues a document of type "SI" for the contract row selected in dgvUmowy. The handler first
 * stops or asks for confirmation when the contract belongs to another branch. In the standalone
 * cooperation mode it then takes one of two paths. When a warehouse id and an entity are
 * configured, it hands the contract to enovaLaczenie, which checks, issues and then updates.
 * Otherwise it opens the fv dialog with document type "19" and links the saved document back to
 * the contract. Any exception that is not handled inside ends the action silently in the outer
 * catch.
 */
using System;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class Umowy : Form
    {

        /// <summary>
        /// Exits early when czyFV() returns true, when the branch check fails or when the user
        /// declines. An early return also skips the button3_Click call at the end.
        /// </summary>
        private void tbtWypiszSI_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is null when the grid has no rows. The resulting exception lands in
                // the empty outer catch, so the click does nothing.
                if (dgvUmowy.CurrentRow.Index > -1)
                {
                    if (czyFV())
                    {
                        return;
                    }
                    // The message shows umo_nrroz as the contract's branch, so a mismatch with
                    // ProgramSymbolZlec means issuing from another branch. Users who fail the
                    // fixed permission code are stopped. Everyone else must confirm, and No is the
                    // default button.
                    if (dgvUmowy.CurrentRow.Cells["umo_nrroz"].Value.ToString() != Properties.Settings.Default.ProgramSymbolZlec)
                    {
                        if (!uprawnieniaOdczt("91107001"))
                        {
                            MessageBox.Show("Uwaga wystawiasz Dokument z innego oddziału niż Umowa (" + dgvUmowy.CurrentRow.Cells["umo_nrroz"].Value.ToString() + ")" + "\r\n" + "\r\nNie masz uprawnień do tej czynności. Zmień oddział", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        if (MessageBox.Show("Uwaga wystawiasz Dokument z innego oddziału niż Umowa (" + dgvUmowy.CurrentRow.Cells["umo_nrroz"].Value.ToString() + ")" + "\r\n" + "\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    // This is set before any document exists, so the form's result is already OK
                    // even when a later step returns or fails.
                    DialogResult = DialogResult.OK;
                    // Only this mode issues anything. For any other programWspolpraca value the
                    // handler falls straight through to button3_Click.
                    if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                    {
                        // Convert.ToInt16 throws on a non-numeric enovaMagazynId, and the outer
                        // catch swallows that. The enovaLaczenie path needs both a positive id and
                        // a non-blank entity; otherwise the fv dialog below is used.
                        if (Convert.ToInt16(Properties.Settings.Default.enovaMagazynId) > 0 && Properties.Settings.Default.enovaPodmiot.Trim() != "")
                        {
                            if (Properties.Settings.Default.enovaOperator == "")
                            {
                                MessageBox.Show("Wypełnij operatora enova w ustawieniach.");
                                return;
                            }
                            try
                            {
                                // Source "SI" and target "ZO" go to all three calls. sprawdz runs
                                // first on the full contract number, so a contract already marked
                                // wypisane is not issued a second time.
                                string dok = "SI"; string docelowy = "ZO";
                                enovaLaczenie enovaL = new enovaLaczenie(); enovaL.sprawdz(dgvUmowy.CurrentRow.Cells["umo_nrpelny"].Value.ToString(), dok);
                                if (enovaL.wypisane == true)
                                {
                                    return;
                                }
                                // wypisz works from the umof_id link record, and aktualizuj then
                                // records the result against the contract number. An exception
                                // from any of the three calls shows the add-on installation
                                // message instead.
                                enovaL.wypisz(dgvUmowy.CurrentRow.Cells["umof_id"].Value.ToString(), dok, docelowy, "1"); enovaL.aktualizuj(dgvUmowy.CurrentRow.Cells["umo_nrpelny"].Value.ToString(), docelowy, dgvUmowy.CurrentRow.Cells["umof_id"].Value.ToString(), dok);
                            }
                            catch
                            {
                                MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla enova \r\ndostępny na stronie www produktu ");
                            }
                        }
                        else
                        {



                            // fv receives the reservation id and the full contract number. dok_typ
                            // "19" together with the "Inny" captions picks the document kind, and
                            // zUmowy marks that the dialog was opened from contracts.
                            fv f2 = new fv(); f2.zl_id = dgvUmowy.CurrentRow.Cells["rez_id"].Value.ToString(); f2.zl_numer = dgvUmowy.CurrentRow.Cells["umo_nrpelny"].Value.ToString();
                            f2.Size = Properties.Settings.Default.OknoSprzedazFV;
                            f2.dok_typ = "19"; f2.Text = "Inny"; f2.lbDokument.Text = "Inny"; f2.zUmowy = true;

                            f2.ShowDialog();


                            // Linking runs only when the dialog closes with OK and returns a
                            // non-empty dok_id.
                            if (f2.DialogResult == DialogResult.OK)
                            {

                                try
                                {
                                    if (f2.dok_id != "")
                                    {
                                        SqlConnection cn = new SqlConnection(polacz);
                                        cn.Open();
                                        try
                                        {
                                            // Links the new document to the umowyFv row. When
                                            // rezerwacjeStatusPoSprzedaz is positive, a second
                                            // statement in the same batch also sets that status on
                                            // the reservation and on every reservation whose
                                            // rez_idOjca points to it. For example, a setting of 3
                                            // with zl_id 10 gives reservation 10 and all its
                                            // children status 3.
                                            string cm = "update zenvodor_wyp_umowyFv set umof_idfv=@dok_id  where umof_id=@umof_id";
                                            if (Properties.Settings.Default.rezerwacjeStatusPoSprzedaz > 0)
                                            {
                                                cm = cm + " update [zenvodor_wyp__rezerwacje] set [rez_status] = @rez_status where [rez_id]=@zl_id or [rez_idOjca] =@zl_id";
                                            }
                                            SqlCommand cmd = new SqlCommand(cm, cn);
                                            cmd.Parameters.AddWithValue("@dok_id", (object)f2.dok_id ?? DBNull.Value);
                                            cmd.Parameters.AddWithValue("@umof_id", (object)dgvUmowy.CurrentRow.Cells["umof_id"].FormattedValue.ToString());
                                            // The status parameters are added only when the second
                                            // statement is present.
                                            if (Properties.Settings.Default.rezerwacjeStatusPoSprzedaz > 0)
                                            {
                                                cmd.Parameters.AddWithValue("@rez_status", Properties.Settings.Default.rezerwacjeStatusPoSprzedaz);
                                                cmd.Parameters.AddWithValue("@zl_id", (object)f2.zl_id ?? DBNull.Value);
                                            }
                                            cmd.ExecuteNonQuery();
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failed update is reported here and the connection
                                            // is still closed below. A failed Open skips the
                                            // update and goes to bladPolaczeniaZBaza.
                                            bladPowiazaniaZUmowa(ex);
                                        }
                                        cn.Close();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    bladPolaczeniaZBaza(ex);
                                }

                                // Printing is offered after every OK, whether or not the link was
                                // written, and uses the saved dok_id.
                                if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie)
                                {
                                    Drukuj dr = new Drukuj();
                                    dr.rodzajWydruku = "Sprzedaż - Sprzedaż inna"; dr.id = f2.dok_id;
                                    dr.ShowDialog();

                                }
                            }
                        }
                    }
                }
                // Reached by every path that does not return early.
                button3_Click(null, null);
            }
            catch
            {
            }

        }


    }
}
