/*
 * Switches the tw_MPP flag on or off in bulk for the goods rows selected in dgvKH, and releases
 * the form's components on disposal. Both menu handlers run only in standalone mode with
 * btSynchronizuj hidden. They ask for confirmation with No as the default, send one parameterized
 * UPDATE per selected row over the shared polaczenie connection, report the count and then call
 * button3_Click.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Drawing.Printing;
using System.IO.Ports;
using Pechkin;
using Microsoft.Win32;

namespace Program
{
    public partial class Towary : Form
    {
        /// <summary>
        /// Sets tw_MPP to 1. A visible btSynchronizuj blocks the operation even in standalone mode.
        /// </summary>
        private void mPPVATAktywujToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.programWspolpraca != "Tryb samodzielny ValraNex" || btSynchronizuj.Visible)
            {
                MessageBox.Show("Operacje zbiorcze dostępne dla: Tryb samodzielny ValraNex.");
                return;
            }
            try
            {
                if (MessageBox.Show("Czy zmienić wybrane towary jako aktywne w MPP metoda podzielonej płatności?", "MPP aktywacja towaru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    int i = 0;
                    // polaczenie is opened once for the whole loop; the success path and the catch
                    // both close it.
                    polaczenie.Open();
                    SqlCommand cmd;
                    // With no rows selected the loop does nothing and the report reads 0 of 0. If
                    // an UPDATE throws, rows already written stay updated and the catch shows only
                    // the error.
                    foreach (DataGridViewRow row in dgvKH.SelectedRows)
                    {
                        cmd = new SqlCommand("update zenvodor_wyp__towary set tw_MPP = 1 where tw_id=@tw_id", polaczenie);
                        // The id is sent as the text of the row's tw_id cell.
                        cmd.Parameters.AddWithValue("@tw_id", row.Cells["tw_id"].Value.ToString());
                        cmd.ExecuteNonQuery();
                        i++;
                    }
                    polaczenie.Close();
                    MessageBox.Show("Aktywowano: " + i + " z " + dgvKH.SelectedRows.Count.ToString());
                    button3_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                polaczenie.Close();
                MessageBox.Show("MPP aktywacja towarów: " + ex.Message);
            }
        }

        /// <summary>
        /// Same steps as the activation handler, but writes tw_MPP = 0.
        /// </summary>
        private void mPPVATDeaktywujToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.programWspolpraca != "Tryb samodzielny ValraNex" || btSynchronizuj.Visible)
            {
                MessageBox.Show("Operacje zbiorcze dostępne dla: Tryb samodzielny ValraNex.");
                return;
            }
            try
            {
                if (MessageBox.Show("Czy zmienić wybrane towary jako NIEaktywne w MPP metoda podzielonej płatności?", "MPP deaktywacja towaru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    int i = 0;
                    polaczenie.Open();
                    SqlCommand cmd;
                    foreach (DataGridViewRow row in dgvKH.SelectedRows)
                    {
                        cmd = new SqlCommand("update zenvodor_wyp__towary set tw_MPP = 0 where tw_id=@tw_id", polaczenie);
                        cmd.Parameters.AddWithValue("@tw_id", row.Cells["tw_id"].Value.ToString());
                        cmd.ExecuteNonQuery();
                        i++;
                    }
                    polaczenie.Close();
                    MessageBox.Show("Aktywowano: " + i + " z " + dgvKH.SelectedRows.Count.ToString());
                    button3_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                polaczenie.Close();
                MessageBox.Show("MPP deaktywacja towarów: " + ex.Message);
            }
        }

        /// <summary>
        /// Disposes the components container only on explicit disposal, then lets the base Form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
