/*
 * Loads and saves the extra options of one goods record, identified by twId, in two tables. The
 * Load handler reads the general parameters and the min/max row for the current warehouse symbol
 * into the controls. It then locks or relabels fields according to the program settings. The
 * Zapisz button replaces both rows in a single SQL transaction and closes the form only when the
 * batch returns no error text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Program
{
    public partial class towarOpcje : Form
    {
        /// <summary>
        /// Key of the goods record whose options are shown. The caller must set it before the form
        /// loads, because both the query and the save use it; null is sent as an empty string.
        /// </summary>
        public string twId = "";
        public towarOpcje()
        {
            InitializeComponent();
        }

        private void towarOpcje_Load(object sender, EventArgs e)
        {
            cbBazar.Text = "Nie";
            // The second Replace only finds "serwisantowi" because the first one put it there, so
            // these two steps must keep this order.
            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
            {
                chMechanikProwizja.Text = chMechanikProwizja.Text.Replace("mechanikowi", "serwisantowi");
                if (Properties.Settings.Default.programWybrany != "SerwisGT")
                    chMechanikProwizja.Text = chMechanikProwizja.Text.Replace("serwisantowi", "prowadzączemu"); 
            }
            SqlConnection myConn = new SqlConnection(Properties.Settings.Default.connectString);
            myConn.Open();

            // The left join keeps the goods row even when the current warehouse has no min/max
            // row. isnull lets a row with a NULL warehouse symbol match an empty
            // ProgramSymbolZlec. If no parameter row exists for twId, dt is empty and every
            // Rows[0] below throws.
            SqlDataAdapter SqlCommand = new SqlDataAdapter("select * from  [zenvodor_wyp__towaryParametry] left join zenvodor_wyp__towaryParametryMag on twp_twid= twpm_twid and isnull(twpm_magSymb,'')=@magSymb where twp_twid=@twId ", myConn);
            SqlCommand.SelectCommand.Parameters.AddWithValue("@magSymb", Properties.Settings.Default.ProgramSymbolZlec ?? "");
            SqlCommand.SelectCommand.Parameters.AddWithValue("@twId", twId ?? "");
            
            DataTable dt = new DataTable();
            SqlCommand.Fill(dt);
            myConn.Close();
            try
            {
                // Each option sits in its own try block, so a missing row or column resets only
                // that control to its default and the rest still load.
                if (dt.Rows[0]["twp_opis"].ToString() == "1")
                    chWymuszajOpis.Checked = true;
                else
                    chWymuszajOpis.Checked = false;
            }
            catch
            {
                chWymuszajOpis.Checked = false;
            }
            try
            {
                // The stored text is put straight into the drop-down, which offers "Nie", "Grupa"
                // and "Wszyscy". The catch falls back to "Nie" when there is no row.
                cbBazar.Text = dt.Rows[0]["twp_bazar"].ToString();
            }
            catch
            { cbBazar.Text = "Nie"; }
            try
            {
                if (dt.Rows[0]["twp_opisukryty"].ToString() == "1")
                    chWymuszajOpisUkryty.Checked = true;
                else
                    chWymuszajOpisUkryty.Checked = false;
            }
            catch
            {
                chWymuszajOpisUkryty.Checked = false;
            }
            try
            {
                if (dt.Rows[0]["twp_prowMechanik"].ToString() == "1")
                    chMechanikProwizja.Checked = true;
                else
                    chMechanikProwizja.Checked = false;
            }
            catch
            {
                chMechanikProwizja.Checked = false;
            }
            try 
            {
                if (dt.Rows[0]["twp_prowHandlowiec"].ToString() == "1")
                    chHaldlowiecProwizja.Checked = true;
                else
                    chHaldlowiecProwizja.Checked = false;
            }
            catch
            {
                chHaldlowiecProwizja.Checked = false;
            }

            try
            {
                // All six fields share one try block. If one column is missing, the fields after
                // it keep their earlier text.
                textTwPole1.Text = dt.Rows[0]["twp_pole1"].ToString();
                textTwPole2.Text = dt.Rows[0]["twp_pole2"].ToString();
                textTwPole3.Text = dt.Rows[0]["twp_pole3"].ToString();
                textTwPole4.Text = dt.Rows[0]["twp_pole4"].ToString();
                textTwPole5.Text = dt.Rows[0]["twp_pole5"].ToString();
                textTwPole6.Text = dt.Rows[0]["twp_pole6"].ToString();
            }
            catch { }
            try
            {
                textKodyInne.Text = dt.Rows[0]["twp_kodyInne"].ToString();
                textUwagi.Text = dt.Rows[0]["twp_uwagi"].ToString();
            }
            catch { }
            try
            {
                textKomunikat.Text = dt.Rows[0]["twp_komunikat"].ToString();
            }
            catch { }
            try
            {
                // Unlike the "1" checks above, this only matches the text "True". The empty catch
                // leaves the checkbox as the designer set it, which is unchecked.
                if (dt.Rows[0]["twp_komunikatOkno"].ToString() == "True")
                    chKomunikatOkno.Checked = true;
                else
                    chKomunikatOkno.Checked = false;
            }
            catch { }
            try
            {
                if (dt.Rows[0]["twp_liczCzas"].ToString() == "True")
                    chLiczCzasRezerwacji.Checked = true;
                else
                    chLiczCzasRezerwacji.Checked = false;
            }
            catch { }

            // Convert.ToDecimal of an empty string, which is what a missing warehouse row gives,
            // throws, and the control then gets 0.
            try
            { nrMin.Value = Convert.ToDecimal(dt.Rows[0]["twpm_min"].ToString()); }
            catch { nrMin.Value = 0; }

            try
            { nrMax.Value = Convert.ToDecimal(dt.Rows[0]["twpm_max"].ToString()); }
            catch { nrMax.Value = 0; }

            // In the standard edition these controls are disabled and the label noting that the
            // option is PRO-only is shown. The notes, related codes, message, bazar and time
            // options stay editable. The save still writes every control, so disabled fields keep
            // their loaded values.
            if (Properties.Settings.Default.programStandard)
            {
                chWymuszajOpis.Enabled = false;
                chWymuszajOpisUkryty.Enabled = false;
                chMechanikProwizja.Enabled = false;
                chHaldlowiecProwizja.Enabled = false;
                
                textTwPole1.Enabled = false;
                textTwPole2.Enabled = false;
                textTwPole3.Enabled = false;
                textTwPole4.Enabled = false;
                textTwPole5.Enabled = false;
                textTwPole6.Enabled = false;
                nrMax.Enabled = false;
                nrMin.Enabled = false;

                label3.Visible = true;
            }
            else
            {
                // A field label comes from the settings. An empty setting disables that field and
                // shows a "not used" caption instead, for example twPole3 = "" gives "Pole 3
                // nieużywane".
                laTwPole1.Text = Properties.Settings.Default.twPole1;
                if (laTwPole1.Text == "")
                {
                    textTwPole1.Enabled = false;
                    laTwPole1.Text = "Pole 1 nieużywane";
                }

                
                laTwPole2.Text = Properties.Settings.Default.twPole2;
                if (laTwPole2.Text == "")
                {
                    textTwPole2.Enabled = false;
                    laTwPole2.Text = "Pole 2 nieużywane";
                }

                laTwPole3.Text = Properties.Settings.Default.twPole3;
                if (laTwPole3.Text == "")
                {
                    textTwPole3.Enabled = false;
                    laTwPole3.Text = "Pole 3 nieużywane";
                }

                laTwPole4.Text = Properties.Settings.Default.twPole4;
                if (laTwPole4.Text == "")
                {
                    textTwPole4.Enabled = false;
                    laTwPole4.Text = "Pole 4 nieużywane";
                }
                laTwPole5.Text = Properties.Settings.Default.twPole5;
                if (laTwPole5.Text == "")
                {
                    textTwPole5.Enabled = false;
                    laTwPole5.Text = "Pole 5 nieużywane";
                }
                laTwPole6.Text = Properties.Settings.Default.twPole6;
                if (laTwPole6.Text == "")
                {
                    textTwPole6.Enabled = false;
                    laTwPole6.Text = "Pole 6 nieużywane";
                }


            }
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // Builds one batch that deletes the goods row and the min/max row for the current
            // warehouse, then inserts both again. Min/max rows for other warehouse symbols are not
            // touched.
            string cmdtext = " begin transaction begin try  ";
            cmdtext = cmdtext + " delete from zenvodor_wyp__towaryParametry where twp_twid =@twId";
            cmdtext = cmdtext + " delete from zenvodor_wyp__towaryParametryMag where twpm_magSymb=@magSymb and twpm_twid =@twId";
            cmdtext = cmdtext + " insert into zenvodor_wyp__towaryParametry (twp_twid,twp_opis,twp_opisukryty,twp_prowMechanik,twp_prowHandlowiec, twp_pole1, twp_pole2, twp_pole3, twp_pole4, twp_pole5,twp_pole6,twp_kodyInne,twp_uwagi,twp_bazar,twp_komunikat,twp_komunikatOkno,twp_liczCzas) values (@twId,@opis,@opisUkryty,@prowMechanik,@prowHandlowiec,@pole1,@pole2,@pole3,@pole4,@pole5,@pole6,@kodyInne,@uwagi,@bazar,@komunikat,@komunikatOkno,@liczCzas)   ";
            cmdtext = cmdtext + " insert into zenvodor_wyp__towaryParametryMag (twpm_twid,twpm_magSymb,twpm_min,twpm_max) values (@twId,@magSymb,@min,@max)";

            // On any error the batch rolls back and selects ERROR_MESSAGE(), which becomes the
            // scalar result. On success it commits without a result set, so ExecuteScalar returns
            // null.
            cmdtext = cmdtext + " end try     begin catch     rollback transaction  select ERROR_MESSAGE()  return     end catch  commit transaction ";
            SqlConnection myConn = new SqlConnection(Properties.Settings.Default.connectString);
            myConn.Open();
            SqlCommand cmd = new SqlCommand(cmdtext, myConn);
            cmd.Parameters.AddWithValue("@twId", twId ?? "");
            cmd.Parameters.AddWithValue("@magSymb", Properties.Settings.Default.ProgramSymbolZlec ?? "");
            // Checkboxes are stored as 1/0. On load the first four are compared with "1", and the
            // message-window and time flags with "True".
            cmd.Parameters.AddWithValue("@opis", chWymuszajOpis.Checked ? 1 : 0);
            cmd.Parameters.AddWithValue("@opisUkryty", chWymuszajOpisUkryty.Checked ? 1 : 0);
            cmd.Parameters.AddWithValue("@prowMechanik", chMechanikProwizja.Checked ? 1 : 0);
            cmd.Parameters.AddWithValue("@prowHandlowiec", chHaldlowiecProwizja.Checked ? 1 : 0);
            cmd.Parameters.AddWithValue("@pole1", textTwPole1.Text.Trim());
            cmd.Parameters.AddWithValue("@pole2", textTwPole2.Text.Trim());
            cmd.Parameters.AddWithValue("@pole3", textTwPole3.Text.Trim());
            cmd.Parameters.AddWithValue("@pole4", textTwPole4.Text.Trim());
            cmd.Parameters.AddWithValue("@pole5", textTwPole5.Text.Trim());
            cmd.Parameters.AddWithValue("@pole6", textTwPole6.Text.Trim());
            cmd.Parameters.AddWithValue("@kodyInne", textKodyInne.Text.Trim());
            cmd.Parameters.AddWithValue("@uwagi", textUwagi.Text.Trim());
            cmd.Parameters.AddWithValue("@bazar", cbBazar.Text.ToString());
            cmd.Parameters.AddWithValue("@komunikat", textKomunikat.Text.Trim());
            cmd.Parameters.AddWithValue("@komunikatOkno", chKomunikatOkno.Checked ? 1 : 0);
            cmd.Parameters.AddWithValue("@liczCzas", chLiczCzasRezerwacji.Checked ? 1 : 0);
            // The controls allow three decimals, but the saved value is rounded to two, with
            // halves going away from zero. For example, 2.345 is saved as 2.35 and 2.344 as 2.34.
            cmd.Parameters.AddWithValue("@min", decimal.Round(nrMin.Value, 2, MidpointRounding.AwayFromZero));
            cmd.Parameters.AddWithValue("@max", decimal.Round(nrMax.Value, 2, MidpointRounding.AwayFromZero));
            object blad = cmd.ExecuteScalar();
            myConn.Close();
            // Both null and DBNull mean the transaction committed. Any other value is the SQL
            // error text, and the form then stays open with the user's edits intact.
            if (blad != null && blad != DBNull.Value)
            {
                MessageBox.Show("Nie zapisano zmian: " + blad.ToString());
                return;
            }
            
            Close();
        }
    }
}
