/*
 * Edits one day's working-time entry identified by czId. The caller sets the public fields before
 * showing the form. Load shows an existing entry, or for a new entry pre-fills rates from a
 * monthly record for the worker, falling back to the worker's standing record. Saving deletes any
 * row with czId and inserts the form values in one batch, then closes with OK. When automat asks
 * for it, Load saves at once without waiting for the user.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class menadzerCzasAdd : Form
    {
        string polacz = Properties.Settings.Default.connectString;
        /// <summary>
        /// Set by the caller. czId must convert to Int64 and data to DateTime at save time, or the
        /// save fails with a message. data is also cut to a year-month key on load.
        /// </summary>
        public string czId = "0", tryb = "", mechId = "0", data = "", automat = "";

        public menadzerCzasAdd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the column of the first row through its string form. A DBNull gives "", which
        /// fails to convert, so the result is 0; a missing column gives 0 too. Parsing uses the
        /// current culture.
        /// </summary>
        private decimal liczba(DataTable dt, string kolumna)
        {
            try { return Convert.ToDecimal(dt.Rows[0][kolumna].ToString()); }
            catch { return 0; }
        }

        private void menadzerCzasAdd_Load(object sender, EventArgs e)
        {
            laData.Text = "Dzień: " + data;
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter("select * from zenvodor_wyp_MenCzas where cz_id=@cz_id", con);
                da.SelectCommand.Parameters.AddWithValue("@cz_id", czId);
                DataTable dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // Assigning a value outside a NumericUpDown's range throws, which jumps to the
                    // catch and skips the remaining fields.
                    nrGodziny.Value = liczba(dt, "cz_godziny");
                    nrStawka.Value = liczba(dt, "cz_stawka");
                    nrGodziny100.Value = liczba(dt, "cz_godziny100");
                    nrStawka100.Value = liczba(dt, "cz_stawka100");
                    nrGodziny200.Value = liczba(dt, "cz_godziny200");
                    nrStawka200.Value = liczba(dt, "cz_stawka200");
                    textAbsencja.Text = dt.Rows[0]["cz_absencja"].ToString();
                    nrAbsencjaStawka.Value = liczba(dt, "cz_absencjaStawka");
                }
                else
                {
                    // stawki miesiąca pracownika, a gdy ich brak - stawki z kartoteki pracownika
                    da = new SqlDataAdapter("select * from zenvodor_wyp_MenStale where czm_mechid=@mechId", con);
                    // Key = mechId followed by the first six digits of data without dashes: mechId
                    // "7" with data "yyyy-MM-dd" gives "7yyyyMM". Math.Min stops Substring from
                    // throwing on shorter strings; an empty data gives just mechId.
                    da.SelectCommand.Parameters.AddWithValue("@mechId", mechId + data.Replace("-", "").Substring(0, Math.Min(6, data.Replace("-", "").Length)));
                    dt = new DataTable();
                    da.Fill(dt);
                    // No monthly record, so the worker's standing record, keyed by mechId alone,
                    // is used.
                    if (dt.Rows.Count == 0)
                    {
                        da = new SqlDataAdapter("select * from zenvodor_wyp__sl_mechnikMenadzer where czm_mechid=@mechId", con);
                        da.SelectCommand.Parameters.AddWithValue("@mechId", mechId);
                        dt = new DataTable();
                        da.Fill(dt);
                    }
                    // Only minimum hours and the three hourly rates are pre-filled; the 100/200
                    // hours and absence fields keep their designer defaults.
                    if (dt.Rows.Count > 0)
                    {
                        nrGodziny.Value = liczba(dt, "czm_minimum");
                        nrStawka.Value = liczba(dt, "czm_godzina");
                        nrStawka100.Value = liczba(dt, "czm_godzina100");
                        nrStawka200.Value = liczba(dt, "czm_godzina200");
                    }
                }
                con.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd odczytu czasu pracy: " + ex.Message);
            }
            // Both automat values trigger the same save here. The save also runs when loading
            // failed, storing whatever the controls hold.
            if (automat == "automatZapisz" || automat == "automatZapiszWstawGodziny")
            {
                // Null arguments are enough because the handler does not read them.
                btZapisz_Click(null, null);
            }
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                // Delete-then-insert in one batch makes save work for both new and existing cz_id
                // values.
                string sql = "delete from zenvodor_wyp_MenCzas where cz_id=@cz_id "
                    + " insert into zenvodor_wyp_MenCzas (cz_id,cz_data,cz_godziny,cz_stawka,cz_godziny100,cz_stawka100,cz_godziny200,cz_stawka200,cz_absencja,cz_absencjaStawka)"
                    + " values (@cz_id,@cz_data,@godziny,@stawka,@godziny100,@stawka100,@godziny200,@stawka200,@absencja,@absencjaStawka)";
                SqlCommand cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@cz_id", Convert.ToInt64(czId));
                cmd.Parameters.AddWithValue("@cz_data", Convert.ToDateTime(data));
                cmd.Parameters.AddWithValue("@godziny", nrGodziny.Value);
                cmd.Parameters.AddWithValue("@stawka", nrStawka.Value);
                cmd.Parameters.AddWithValue("@godziny100", nrGodziny100.Value);
                cmd.Parameters.AddWithValue("@stawka100", nrStawka100.Value);
                cmd.Parameters.AddWithValue("@godziny200", nrGodziny200.Value);
                cmd.Parameters.AddWithValue("@stawka200", nrStawka200.Value);
                cmd.Parameters.AddWithValue("@absencja", textAbsencja.Text.Trim());
                cmd.Parameters.AddWithValue("@absencjaStawka", nrAbsencjaStawka.Value);
                cmd.ExecuteNonQuery();
                con.Close();
                // Reached only when the command succeeded; on error the message is shown and the
                // form stays open.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd zapisu czasu pracy: " + ex.Message);
            }
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
