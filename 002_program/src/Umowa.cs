/*
 * Creates or updates a contract for a reservation and writes its invoicing dates, with all
 * statements in one transaction. The caller sets dodawanie, the ids in the text boxes and
 * dataFakturowania before showing the form. When autoZapis is set, the form saves as soon as it is
 * shown and closes with OK on success. dodajTerminy fills the invoicing dates from dtFakturowania,
 * and btZapisz_Click calls it both when adding and when editing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    // umowa do rezerwacji (zenvodor_wyp_umowy) z terminami fakturowania (zenvodor_wyp_umowyFv)
    public partial class Umowa : Form
    {
        string polacz = Properties.Settings.Default.connectString;
        public bool dodawanie = true;
        public bool autoZapis = false;
        // data fakturowania: "start", "stop" (koniec wypożyczenia) lub "zwrot"; przenoszona między kolejnymi umowami
        public string dataFakturowania = "stop";
        /// <summary>
        /// The order must match the items of cbDataFakturowania, because the selected index is used
        /// directly as a position in this array.
        /// </summary>
        static readonly string[] rodzajeDat = { "start", "stop", "zwrot" };

        public Umowa()
        {
            InitializeComponent();
        }

        private void Umowa_Load(object sender, EventArgs e)
        {
            int i = Array.IndexOf(rodzajeDat, dataFakturowania);
            // A dataFakturowania value not in the array selects index 1, the "stop" date.
            cbDataFakturowania.SelectedIndex = i < 0 ? 1 : i;
        }

        private void Umowa_Shown(object sender, EventArgs e)
        {
            if (autoZapis) btZapisz_Click(null, null);
        }

        private void cbDataFakturowania_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDataFakturowania.SelectedIndex < 0) return;
            dataFakturowania = rodzajeDat[cbDataFakturowania.SelectedIndex];
            // Picking a kind copies that date picker into dtFakturowania once; later changes to
            // the source picker are not followed.
            if (dataFakturowania == "start") dtFakturowania.Value = dtUmowaOd.Value;
            if (dataFakturowania == "stop") dtFakturowania.Value = dtUmowaDo.Value;
            if (dataFakturowania == "zwrot") dtFakturowania.Value = dtUmowaZwrot.Value;
        }

        /// <summary>
        /// Inserts one invoicing row starting at dtFakturowania. When the billing label contains
        /// "mies", it repeats monthly while the date is on or before the end date. Starting on the
        /// 31st, AddMonths moves the next date to the month's last day, e.g. the 28th, and later
        /// dates stay on that day. A non-monthly label, or a start after the end date, still gives
        /// exactly one row.
        /// </summary>
        void dodajTerminy(SqlConnection cn, SqlTransaction tr, string umoId)
        {
            DateTime data = dtFakturowania.Value.Date;
            bool miesiecznie = lbRodzajFakturowania.Text.ToLower().Contains("mies");
            do
            {
                // Each id is max+1 read inside the transaction, and the invoice id is '0', meaning
                // no invoice yet.
                SqlCommand cmd = new SqlCommand(@"insert into zenvodor_wyp_umowyFv (umof_id, umof_idumo, umof_FVdata, umof_idfv, umof_fvnumerpelny)
 values ((select isnull(max(umof_id),0)+1 from zenvodor_wyp_umowyFv), @umoId, @data, '0', '')", cn, tr);
                cmd.Parameters.AddWithValue("@umoId", umoId);
                cmd.Parameters.AddWithValue("@data", data.ToString("yyyyMMdd"));
                cmd.ExecuteNonQuery();
                data = data.AddMonths(1);
            } while (miesiecznie && data <= dtUmowaDo.Value.Date);
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(polacz);
            cn.Open();
            SqlTransaction tr = cn.BeginTransaction();
            try
            {
                if (dodawanie)
                {
                    // New contracts take the next umo_id and the next number counted separately
                    // for each ProgramSymbolZlec. The full number is nr/symbol/MM/yyyy of the
                    // current date, e.g. number 7 with symbol ZL in March gives "7/ZL/03/" plus
                    // the year.
                    SqlCommand cmd = new SqlCommand("select isnull(max(umo_id),0)+1 from zenvodor_wyp_umowy", cn, tr);
                    string umoId = cmd.ExecuteScalar().ToString();
                    cmd = new SqlCommand("select isnull(max(umo_nr),0)+1 from zenvodor_wyp_umowy where umo_nrroz=@nrroz", cn, tr);
                    cmd.Parameters.AddWithValue("@nrroz", Properties.Settings.Default.ProgramSymbolZlec ?? "");
                    string nr = cmd.ExecuteScalar().ToString();
                    string nrPelny = nr + "/" + Properties.Settings.Default.ProgramSymbolZlec + "/" + DateTime.Now.ToString("MM") + "/" + DateTime.Now.ToString("yyyy");
                    cmd = new SqlCommand(@"insert into zenvodor_wyp_umowy (umo_id, umo_idRez, umo_idKh, umo_nr, umo_nrroz, umo_nrpelny, umo_dataUmowy)
 values (@umoId, @rezId, @khId, @nr, @nrroz, @nrPelny, @data)", cn, tr);
                    cmd.Parameters.AddWithValue("@umoId", umoId);
                    cmd.Parameters.AddWithValue("@rezId", textIdRezerwacja.Text);
                    cmd.Parameters.AddWithValue("@khId", textKhId.Text);
                    cmd.Parameters.AddWithValue("@nr", nr);
                    cmd.Parameters.AddWithValue("@nrroz", Properties.Settings.Default.ProgramSymbolZlec ?? "");
                    cmd.Parameters.AddWithValue("@nrPelny", nrPelny);
                    cmd.Parameters.AddWithValue("@data", dtUmowaOd.Value.ToString("yyyyMMdd"));
                    cmd.ExecuteNonQuery();
                    dodajTerminy(cn, tr, umoId);
                    textIdUmowa.Text = umoId;
                    lbUmowaNrPelny.Text = "Umowa nr: " + nrPelny;
                }
                else
                {
                    // The update and the count run as one batch. ExecuteScalar returns the count,
                    // because the update produces no result set. Invoicing dates are rebuilt only
                    // when none of them has an invoice yet. Otherwise they are kept, and the
                    // message is skipped in auto-save mode.
                    SqlCommand cmd = new SqlCommand(@"update zenvodor_wyp_umowy set umo_idKh=@khId, umo_dataUmowy=@data where umo_id=@umoId
 select count(*) from zenvodor_wyp_umowyFv where umof_idumo=@umoId and isnull(umof_idfv,'0')<>'0'", cn, tr);
                    cmd.Parameters.AddWithValue("@umoId", textIdUmowa.Text);
                    cmd.Parameters.AddWithValue("@khId", textKhId.Text);
                    cmd.Parameters.AddWithValue("@data", dtUmowaOd.Value.ToString("yyyyMMdd"));
                    if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                    {
                        cmd = new SqlCommand("delete from zenvodor_wyp_umowyFv where umof_idumo=@umoId", cn, tr);
                        cmd.Parameters.AddWithValue("@umoId", textIdUmowa.Text);
                        cmd.ExecuteNonQuery();
                        dodajTerminy(cn, tr, textIdUmowa.Text);
                    }
                    else if (!autoZapis)
                    {
                        MessageBox.Show("Do umowy wystawiono już faktury, terminy fakturowania nie zostały zmienione.");
                    }
                }
                tr.Commit();
                cn.Close();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Any failure rolls back the contract and all its dates together, and the form
                // stays open.
                tr.Rollback();
                cn.Close();
                MessageBox.Show("Błąd zapisu umowy: " + ex.Message);
            }
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
