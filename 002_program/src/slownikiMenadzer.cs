/*
 * Edits one record of hourly rates, fixed pay and bonus, daily working hours, extra earnings and
 * deductions, read from and written back to SQL Server. The record comes from one of two tables
 * chosen by `tryb`: the per-worker table keyed by `pracId`, or, in "wyplata" mode, a second table
 * keyed by `wyplataId`. On load the form fills its numeric fields from the first matching row. On
 * save it validates the fields, then deletes and re-inserts the row in one transaction, building
 * the insert from a SQL template held in the hidden `rInsert` box. The caller must set `pracId`,
 * `wyplataId` and `tryb` before the form loads, because the Load handler reads them.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using System.Data.SqlClient;

namespace Program
{
    public partial class slownikiMenadzer : Form
    {
        /// <summary>
        /// Key of the row in the per-worker table; it is also the fallback key in "wyplata" mode
        /// when the second table has no row.
        /// </summary>
        public string pracId = "0";
        public string wyplataId = "0";
        /// <summary>
        /// "wyplata" switches both reading and saving to the `zenvodor_wyp_MenStale` table keyed by
        /// `wyplataId`; any other value uses the per-worker table.
        /// </summary>
        public string tryb = "";

        public slownikiMenadzer()
        {
            InitializeComponent();
        }

        private void slownikiMenadzer_Load(object sender, EventArgs e)
        {
            SqlConnection cs = new SqlConnection(Properties.Settings.Default.connectString);
            cs.Open();
            SqlDataAdapter da = new SqlDataAdapter("select  * from [zenvodor_wyp__sl_mechnikMenadzer] where czm_mechid= @mechId", cs);
            da.SelectCommand.Parameters.AddWithValue("@mechId", pracId);

            // In "wyplata" mode the table name is swapped in the SQL text and the parameter is
            // given the other key, so one adapter serves both tables.
            if(tryb=="wyplata")
            {
                da.SelectCommand.CommandText = da.SelectCommand.CommandText.Replace("zenvodor_wyp__sl_mechnikMenadzer", "zenvodor_wyp_MenStale");
                da.SelectCommand.Parameters["@mechId"].Value = wyplataId;
            }

            DataTable dt = new DataTable();
            da.Fill(dt);
            // Falls back to the per-worker row when the "wyplata" table has nothing for
            // `wyplataId`. Outside "wyplata" mode, and when the first fill found rows, the text
            // and key are left as they were, so the second fill below repeats the same query.
            if(dt.Rows.Count==0)
            {
                da.SelectCommand.CommandText = da.SelectCommand.CommandText.Replace("zenvodor_wyp_MenStale", "zenvodor_wyp__sl_mechnikMenadzer");
                da.SelectCommand.Parameters["@mechId"].Value = pracId;
            }

            // A fresh table is filled, so the rows from the first query are not mixed with this
            // one.
            dt = new DataTable();
            da.Fill(dt);
            // Each field is loaded in its own try block, so one bad value leaves only that control
            // at its default. With no row, `Rows[0]` throws; a database null becomes "" and fails
            // to convert; a value above the control's Maximum throws. In each case the error is
            // swallowed.
            try
            {
                // `Convert.ToDecimal` on a string parses with the current culture, so stored
                // values go through their text form here.
                nrGodziny.Value = Convert.ToDecimal(dt.Rows[0]["czm_godzina"].ToString());
            }
            catch
            {
            }
            try
            {
                nrGodziny100.Value = Convert.ToDecimal(dt.Rows[0]["czm_godzina100"].ToString());
            }
            catch
            {
            }
            try
            {
                nrGodziny200.Value = Convert.ToDecimal(dt.Rows[0]["czm_godzina200"].ToString());
            }
            catch
            {
            }
            try
            {
                nrStala.Value = Convert.ToDecimal(dt.Rows[0]["czm_wypataStala"].ToString());
            }
            catch
            {
            }
            try
            { 
                nrPremia.Value = Convert.ToDecimal(dt.Rows[0]["czm_premiaStala"].ToString());
            }
            catch
            {
            }
            // This control's Maximum is 24, so a stored value such as 25 throws and the field
            // stays at its default.
            try
            {
                nrMinimum.Value = Convert.ToDecimal(dt.Rows[0]["czm_minimum"].ToString());
            }
            catch
            {
            }
            try
            {
                nrNalInne1.Value = Convert.ToDecimal(dt.Rows[0]["czm_nalInne1"].ToString());
            }
            catch
            {
            }
            try
            {
                nrNalInne2.Value = Convert.ToDecimal(dt.Rows[0]["czm_nalInne2"].ToString());
            }
            catch
            {
            }
            try
            {
                nrNalInne3.Value = Convert.ToDecimal(dt.Rows[0]["czm_nalInne3"].ToString());
            }
            catch
            {
            }
            try
            {
                nrKomornik1.Value = Convert.ToDecimal(dt.Rows[0]["czm_komornik1"].ToString());
            }
            catch
            {
            }
            try
            {
                nrKomornik2.Value = Convert.ToDecimal(dt.Rows[0]["czm_komornik2"].ToString());
            }
            catch
            {
            }
            try
            {
                nrRata1.Value = Convert.ToDecimal(dt.Rows[0]["czm_rata1"].ToString());
            }
            catch
            {
            }
            try
            {
                nrRata2.Value = Convert.ToDecimal(dt.Rows[0]["czm_rata2"].ToString());
            }
            catch
            {
            }
            try
            {
                nrUbezpieczenie1.Value = Convert.ToDecimal(dt.Rows[0]["czm_ubezpieczenie"].ToString());
            }
            catch
            {
            }
            try
            {
                nrPotInne1.Value = Convert.ToDecimal(dt.Rows[0]["czm_potrInne1"].ToString());
            }
            catch
            {
            }
            try
            {
                nrPotInne2.Value = Convert.ToDecimal(dt.Rows[0]["czm_potrInne2"].ToString());
            }
            catch
            {
            }
            try
            {
                nrPotInne3.Value = Convert.ToDecimal(dt.Rows[0]["czm_potrInne3"].ToString());
            }
            catch
            {
            }
            try
            {
                // Only the exact text "1" ticks the box; anything else leaves it unchanged.
                if(dt.Rows[0]["czm_akord"].ToString()=="1")
                {
                    chAkord.Checked = true;
                }
            }
            catch
            {
            }
            cs.Close();
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            string akord = "0";
            if (chAkord.Checked)
            {
                akord = "1";
            }
            // Unless piecework ("Tylko akord") is ticked, daily hours must be non-zero. The
            // message explains that 8 means a full-time post and 4 a half-time one.
            if (nrMinimum.Value == 0 && !chAkord.Checked)
            {
                MessageBox.Show("Wypełnij pole: Godzin pracy w etacie (dzień)\r\n\r\nTo ilość godzin, które ma przepracować dziennie pracownik\r\nPełny etat = 8\r\nPół etatu = 4, itd.");
            }
            else
            {
                // With no fixed pay and no piecework, all three hourly rates are required.
                // Example: rates 25, 0 and 50 are rejected; any one rate of 0 blocks the save.
                if(nrStala.Value==0 && !chAkord.Checked)
                {
                    if(nrGodziny.Value==0 || nrGodziny100.Value==0 || nrGodziny200.Value==0)
                    {
                        MessageBox.Show("Podaj wszystkie stawki godzinowe lub wypełnij pole Pensja stała.");
                        return;
                    }
                }

                SqlTransaction tr = null;
                try
                {
                    SqlConnection cs = new SqlConnection(Properties.Settings.Default.connectString);
                    cs.Open();
                    // Rows are written only while the button text is "Zapisz". Otherwise the form
                    // just closes the connection and itself without writing anything.
                    if (btZapisz.Text == "Zapisz")
                    {
                        // The delete and the insert share one transaction, so the old row is
                        // removed only if the new one is inserted too.
                        tr = cs.BeginTransaction();
                        SqlCommand cm = new SqlCommand("Delete from [zenvodor_wyp__sl_mechnikMenadzer] where czm_mechid=@mechId", cs, tr);
                        cm.Parameters.AddWithValue("@mechId", pracId);
                        if (tryb == "wyplata")
                        {
                            cm.CommandText = cm.CommandText.Replace("zenvodor_wyp__sl_mechnikMenadzer", "zenvodor_wyp_MenStale");
                            cm.Parameters["@mechId"].Value = wyplataId;
                        }
                        cm.ExecuteNonQuery();

                        // The key written into the new row matches the table being written:
                        // `wyplataId` in "wyplata" mode, `pracId` otherwise.
                        string mechId = pracId;
                        if (tryb == "wyplata")
                        {
                            mechId = wyplataId;
                        }

                        // Each `<column>` placeholder in the template is replaced with a field
                        // value formatted "f2" in the invariant culture, which always gives a dot
                        // and two decimals. Example: 25.5 becomes "25.50" whatever the user's
                        // locale. `akord` is inserted as "0" or "1", and the marker text "TSFHJK"
                        // is removed from the template.
                        string ins = rInsert.Text.Replace("<czm_mechid>", mechId).Replace("<czm_godzina>", nrGodziny.Value.ToString("f2", CultureInfo.InvariantCulture)).Replace("<czm_godzina100>", nrGodziny100.Value.ToString("f2", CultureInfo.InvariantCulture)).Replace("<czm_godzina200>", nrGodziny200.Value.ToString("f2", CultureInfo.InvariantCulture)).Replace("<czm_wypataStala>", nrStala.Value.ToString("f2", CultureInfo.InvariantCulture)).Replace("<czm_premiaStala>", nrPremia.Value.ToString("f2", CultureInfo.InvariantCulture)).Replace("<czm_minimum>", nrMinimum.Value.ToString("f2", CultureInfo.InvariantCulture)).Replace("<czm_nalInne1>", nrNalInne1.Value.ToString("f2", CultureInfo.InvariantCulture)).Replace("<czm_nalInne2>", nrNalInne2.Value.ToString("f2", CultureInfo.InvariantCulture)).Replace("<czm_nalInne3>", nrNalInne3.Value.ToString("f2", CultureInfo.InvariantCulture)).Replace("<czm_komornik1>", nrKomornik1.Value.ToString("f2", CultureInfo.InvariantCulture)).Replace("<czm_komornik2>", nrKomornik2.Value.ToString("f2", CultureInfo.InvariantCulture)).Replace("<czm_rata1>", nrRata1.Value.ToString("f2", CultureInfo.InvariantCulture)).Replace("<czm_rata2>", nrRata2.Value.ToString("f2", CultureInfo.InvariantCulture)).Replace("<czm_ubezpieczenie>", nrUbezpieczenie1.Value.ToString("f2", CultureInfo.InvariantCulture)).Replace("<czm_potrInne1>", nrPotInne1.Value.ToString("f2", CultureInfo.InvariantCulture)).Replace("<czm_potrInne2>", nrPotInne2.Value.ToString("f2", CultureInfo.InvariantCulture)).Replace("<czm_potrInne3>", nrPotInne3.Value.ToString("f2", CultureInfo.InvariantCulture)).Replace("<czm_akord>", akord).Replace("TSFHJK","");
                        cm = new SqlCommand(ins, cs, tr);

                        // The insert template names the per-worker table; in "wyplata" mode that
                        // name is swapped the same way as in the delete.
                        if (tryb == "wyplata")
                        {
                            cm.CommandText = cm.CommandText.Replace("zenvodor_wyp__sl_mechnikMenadzer", "zenvodor_wyp_MenStale");
                        }

                        cm.ExecuteNonQuery();
                        tr.Commit();
                    }

                    cs.Close();
                    Close();
                }
                catch (Exception es)
                {
                    // A transaction's Connection becomes null once it has been committed or rolled
                    // back. The rollback therefore runs only when a transaction began and never
                    // finished. An error before BeginTransaction leaves `tr` null and only shows
                    // the message.
                    if (tr != null && tr.Connection != null) tr.Rollback();
                    MessageBox.Show(es.Message);
                }
            }
        }

        private void button8_Click(object sender, EventArgs e)
        {
            // Closes without saving; nothing here touches the database.
            Close();
        }
    }
}
