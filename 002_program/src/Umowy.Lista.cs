/*
 * Toolbar and grid handlers for the agreements list: edit, delete and print act on the grid's
 * current row, read its "rez_nr", "umo_id" or "Nr umowy" cell, and reload the list by calling
 * button3_Click(null, null), the search button handler. Two checkboxes switch their date-range
 * pickers on and off. The remaining handlers store the grid layout (column widths, font, sort
 * column and direction) in application settings and save after each change. Most handlers wrap
 * their work in try/catch, so a missing current row or an unparsable cell value ends the action
 * without a message.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using System.Data.SqlTypes;

namespace Program
{
    public partial class Umowy : Form
    {
        /// <summary>
        /// Opens the Rezerwacja dialog for the selected row's "rez_nr", with the window size taken
        /// from settings and dodawanie set to false.
        /// </summary>
        private void tBtPopraw_Click(object sender, EventArgs e)
        {
            try
            {
                Rezerwacja d = new Rezerwacja();
                d.Size = Properties.Settings.Default.OknoRezerwacje;
               
                d.dodawanie = false;
                d.rez_nr = dgvUmowy.CurrentRow.Cells["rez_nr"].Value.ToString();


                // The dialog is shown only when "rez_nr" parses to a number above 0. For 0 it
                // never opens, so its DialogResult stays None and the list is not reloaded.
                if (Convert.ToInt32(dgvUmowy.CurrentRow.Cells["rez_nr"].Value.ToString()) > 0)
                {
                    d.ShowDialog();
                }
                // The list is reloaded only when the dialog closes with OK.
                if (d.DialogResult == DialogResult.OK)
                {
                    button3_Click(null, null);
                }
            }
            catch { }

        }



        /// <summary>
        /// Deletes the selected agreement after a Yes/No confirmation.
        /// </summary>
        private void tBtUsun_Click(object sender, EventArgs e)
        {
            try
            {


                // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter cancels
                // the delete.
                DialogResult dRes = MessageBox.Show("Usunąć umowę: " + dgvUmowy.CurrentRow.Cells["Nr umowy"].Value.ToString() + "?", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (dRes == DialogResult.Yes)
                {
                    SqlConnection cnn = new SqlConnection(polacz);
                    cnn.Open();
                    try
                    {

                        // Deletion goes ahead only when zlecenieClass.czyFvDoUmowy returns false
                        // for this "umo_id". The text passed to it is the message for the refused
                        // case.
                        if (!zlecenieClass.czyFvDoUmowy(dgvUmowy.CurrentRow.Cells["umo_id"].Value.ToString(), "Nie można usunąć umowy."))
                        {
                            // One batch removes the link rows whose umof_idumo matches first, then
                            // the agreement row, both using the same @umo_id parameter.
                            string zapytanie = "delete from zenvodor_wyp_umowyfv where umof_idumo = @umo_id delete from zenvodor_wyp_umowy where umo_id = @umo_id";
                            SqlCommand cmd = new SqlCommand(zapytanie, cnn);
                            cmd.Parameters.AddWithValue("@umo_id", dgvUmowy.CurrentRow.Cells["umo_id"].Value.ToString());
                            cmd.ExecuteNonQuery();
                            button3_Click(null, null);
                        }
                    }

                    catch { }
                    cnn.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// Print preview of type "Umowa najmu" for the row's "rez_nr". Like editing, it opens only
        /// when that number is above 0.
        /// </summary>
        private void tBtDrukuj_Click(object sender, EventArgs e)
        {
            try
            {
                Drukuj f = new Drukuj();
                f.rodzajWydruku = "Umowa najmu";
                f.id = dgvUmowy.CurrentRow.Cells["rez_nr"].Value.ToString();


                if (Convert.ToInt32(dgvUmowy.CurrentRow.Cells["rez_nr"].Value.ToString()) > 0)
                {
                    f.ShowDialog();
                }
            }
            catch { }

        }

        private void dgvUmowy_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
            

            }
            catch { }
        }

        /// <summary>
        /// Marking Enter as handled stops the DataGridView from moving the selection to the next
        /// row.
        /// </summary>
        private void dgvUmowy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                e.Handled = true;
            }
        }

        private void chUmowy_CheckedChanged(object sender, EventArgs e)
        {
            if (chUmowy.Checked)
            {
                dtUmowyOd.Enabled = true;
                dtUmowyDo.Enabled = true;

            }
            else
            {
                dtUmowyOd.Enabled = false;
                dtUmowyDo.Enabled = false;

            }
        }

        private void chFakturowanie_CheckedChanged(object sender, EventArgs e)
        {
            if (chFakturowanie.Checked)
            {

                dtFakturyOd.Enabled = true;
                dtFakturyDo.Enabled = true;

            }
            else
            {
                dtFakturyOd.Enabled = false;
                dtFakturyDo.Enabled = false;

            }
        }

       /// <summary>
       /// Saves column widths only once the grid has at least two columns. They are saved in
       /// Columns collection order, joined with ';'. For example, widths 80, 120 and 60 build
       /// "80;120;60;", and TrimEnd turns that into "80;120;60".
       /// </summary>
       private void btTabelaZapisz_Click(object sender, EventArgs e)
        {
               if (dgvUmowy.Columns.Count < 2)
                {
                  return;

                }
                try
                {


                    string cl = "";

                    foreach (DataGridViewColumn col in dgvUmowy.Columns)
                    {
                        cl += col.Width.ToString() + ";";
                    }
                    cl=cl.TrimEnd(';');
                    Properties.Settings.Default.TabelaUmowy1 = cl;
                    Properties.Settings.Default.Save();


                }
                catch { }

              
        }

       /// <summary>
       /// Resets only the stored widths, sort column and direction. The grid on screen keeps its
       /// current layout.
       /// </summary>
       private void btTabelaCzysc_Click(object sender, EventArgs e)
       {
           Properties.Settings.Default.TabelaUmowy1KolumnaSort = "";
           Properties.Settings.Default.TabelaUmowy1KolumnaSortKierunek = System.ComponentModel.ListSortDirection.Ascending;
           Properties.Settings.Default.TabelaUmowy1 = "";
           Properties.Settings.Default.Save();
       }

       /// <summary>
       /// The dialog starts from the grid's current cell font. Its result is not checked, so on
       /// Cancel the preloaded font is saved back unchanged. The list is reloaded afterwards, even
       /// when saving fails.
       /// </summary>
       private void btTabelaCzcionka_Click(object sender, EventArgs e)
       {
           try
           {
               fontDialog1.Font = dgvUmowy.DefaultCellStyle.Font;
               fontDialog1.ShowDialog();

               Properties.Settings.Default.TabelaUmowy1Czczonka = fontDialog1.Font;
               Properties.Settings.Default.Save();
           }

           catch (Exception ex)
           {
               MessageBox.Show(ex.Message);
           }
           button3_Click(null, null);
       }


     

       /// <summary>
       /// Records the column the user sorted by and the direction. When no column is sorted, only
       /// the direction is reset to Ascending and the stored column name is kept.
       /// </summary>
       private void dgvUmowy_Sorted(object sender, EventArgs e)
       {
           if (dgvUmowy.SortedColumn != null)
           {

               Properties.Settings.Default.TabelaUmowy1KolumnaSort = dgvUmowy.SortedColumn.Name;
               if (dgvUmowy.SortOrder == System.Windows.Forms.SortOrder.Descending)
               {
                   Properties.Settings.Default.TabelaUmowy1KolumnaSortKierunek = System.ComponentModel.ListSortDirection.Descending;

               }
               else
               {
                   Properties.Settings.Default.TabelaUmowy1KolumnaSortKierunek = System.ComponentModel.ListSortDirection.Ascending;
               }
           
           }
           else
           {
               Properties.Settings.Default.TabelaUmowy1KolumnaSortKierunek = System.ComponentModel.ListSortDirection.Ascending;
           }

           Properties.Settings.Default.Save();
       }


       
    }

    
}
