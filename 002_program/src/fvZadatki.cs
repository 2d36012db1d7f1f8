/*
 * Lists one customer's rows that have ro_zadatek=1 and ro_kierunek=1 and whose ro_dokid matches no
 * document. dodawanieZadatkow, set before Load, picks the mode. In add mode the input group
 * inserts new rows and the Rozlicz column is hidden. Otherwise the user ticks rows in the Rozlicz
 * column. przelicz sums the ticked rows and keeps their ids in public labels, and btOk is enabled
 * only while the sum stays within maxKwota.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class fvZadatki : Form
    {
        string polacz = Properties.Settings.Default.connectString;
        /// <summary>
        /// Read in Load, wczytaj and przelicz. When true, btOk is never enabled or disabled by
        /// przelicz.
        /// </summary>
        public bool dodawanieZadatkow = false;
        /// <summary>
        /// Filters the list and is stored on inserted rows. A null value falls back to "0".
        /// </summary>
        public string khid = "0";
        /// <summary>
        /// Caps both the single amount entered and the total of ticked rows, and is written as
        /// ro_wartoscPierwotna on each insert.
        /// </summary>
        public decimal maxKwota = 0;
        public string zlecenieSerwisoweId = "0";
        public string zlecenieSerwisoweNrPelny = "";

        public fvZadatki()
        {
            InitializeComponent();
        }

        private void fvZadatki_Load(object sender, EventArgs e)
        {
            gbDodaj.Visible = dodawanieZadatkow;
            lbDokument.Text = zlecenieSerwisoweNrPelny;
            laMaxKwota.Text = "Wartość: " + maxKwota.ToString("n2");
            cbForma.SelectedIndex = 0;
            // A negative maxKwota is clamped to 0, which leaves no positive amount to enter.
            nrKwota.Maximum = Math.Max(maxKwota, 0);
            wczytaj();
        }

        private void wczytaj()
        {
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter("select ro_id, ro_data Data, ro_nrpelny Numer, ro_typNazwa Forma, ro_tytulem Tytułem, ro_splata Wartość from zenvodor_wyp_rozliczenia where ro_zadatek=1 and ro_kierunek=1 and ro_dokid not in (select dok_id from zenvodor_wyp_dokumenty) and ro_khid=@khid order by ro_data, ro_id", con);
                da.SelectCommand.Parameters.AddWithValue("@khid", khid ?? "0");
                DataTable dt = new DataTable();
                da.Fill(dt);
                con.Close();
                // The checkbox column is added after the fill and every row starts at false, so
                // each reload clears earlier ticks.
                dt.Columns.Add("Rozlicz", typeof(bool));
                foreach (DataRow r in dt.Rows) { r["Rozlicz"] = false; }
                dgvZadatki.DataSource = dt;
                dgvZadatki.Columns["ro_id"].Visible = false;
                dgvZadatki.Columns["Rozlicz"].Visible = !dodawanieZadatkow;
                dgvZadatki.Columns["Wartość"].DefaultCellStyle.Format = "n2";
                // Rozlicz is the only editable column. All fetched data stays read-only.
                foreach (DataGridViewColumn c in dgvZadatki.Columns) { c.ReadOnly = c.Name != "Rozlicz"; }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd odczytu zadatków: " + ex.Message);
            }
            // Recomputed after every reload so the labels and btOk match the fresh grid.
            przelicz();
        }

        private void przelicz()
        {
            decimal suma = 0;
            string id = "";
            foreach (DataGridViewRow r in dgvZadatki.Rows)
            {
                // The type check skips any cell whose value is not a bool, such as DBNull.
                if (r.Cells["Rozlicz"].Value is bool && (bool)r.Cells["Rozlicz"].Value)
                {
                    suma += Convert.ToDecimal(r.Cells["Wartość"].Value);
                    // Ticking ids 5 and 9 builds "5,9,", which the trim below turns into "5,9".
                    id += r.Cells["ro_id"].Value.ToString() + ",";
                }
            }
            laZadatkiRozlicz.Text = suma.ToString("0.00");
            laID.Text = id.TrimEnd(',');
            if (!dodawanieZadatkow)
            {
                // With maxKwota 300, ticking 120 and 150 gives 270 and enables OK. Adding 50 gives
                // 320, which disables OK and turns the sum red. No ticks also disables it.
                btOk.Enabled = id != "" && suma <= maxKwota;
                laZadatkiRozlicz.ForeColor = suma > maxKwota ? System.Drawing.Color.Red : System.Drawing.Color.Black;
            }
        }

        private void dgvZadatki_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header-row changes (RowIndex -1) are ignored.
            if (e.RowIndex > -1) { przelicz(); }
        }

        private void dgvZadatki_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Clicking a checkbox only marks the cell dirty. Committing at once raises
            // CellValueChanged, so the totals update without leaving the cell.
            if (dgvZadatki.IsCurrentCellDirty) { dgvZadatki.CommitEdit(DataGridViewDataErrorContexts.Commit); }
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            if (nrKwota.Value <= 0)
            {
                MessageBox.Show("Podaj kwotę zadatku");
                return;
            }
            // The typ code comes from the combo text: 100 by default, 200 or 300 for the other two
            // items.
            string typ = "100";
            if (cbForma.Text == "Przelew") { typ = "200"; }
            else if (cbForma.Text == "Karta") { typ = "300"; }
            DateTime data = dtData.Value;
            string nrRoz = Properties.Settings.Default.ProgramSymbolZlec ?? "";
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                // The next ro_id is the maximum plus one over the whole table. The next ro_nr is
                // the maximum plus one among rows of the same year and nrRoz whose
                // ro_typ+ro_kierunek equals typ+1. So with typ 200 and a highest matching ro_nr of
                // 7, the new number is 8.
                SqlCommand nr = new SqlCommand("select ISNULL(MAX(ro_id),0)+1, (select ISNULL(MAX(ro_nr),0)+1 from zenvodor_wyp_rozliczenia where ro_typ+ro_kierunek=" + typ + "+1 and ro_rok=@rok and ro_nrRoz=@nrRoz) from zenvodor_wyp_rozliczenia", con);
                nr.Parameters.AddWithValue("@rok", data.ToString("yyyy"));
                nr.Parameters.AddWithValue("@nrRoz", nrRoz);
                SqlDataReader rd = nr.ExecuteReader();
                rd.Read();
                string roId = rd[0].ToString();
                string roNr = rd[1].ToString();
                rd.Close();
                // ro_dokid -1, ro_zadatek 1 and ro_kierunek 1 make the new row match the list
                // query, as long as no document has id -1.
                string q = "insert into zenvodor_wyp_rozliczenia (ro_id,ro_nr,ro_nrRoz,ro_mc,ro_rok,ro_nrpelny,ro_khid,ro_dokid,ro_uwagi,ro_data,ro_terminPlatnosci,ro_typ,ro_typNazwa,ro_wartoscPierwotna,ro_splata,ro_kierunek,ro_tytulem,ro_typ2,ro_typ2Nazwa,ro_wystawil,ro_katid,ro_idOjca,ro_zadatek)"
                    + " values (" + roId + "," + roNr + ",@nrRoz,@mc,@rok,@nrpelny,@khid,-1,@uwagi,@data,@data," + typ + ",@typNazwa,@wartosc,@kwota,1,@tytulem,2,'',@wystawil,1,0,1)";
                SqlCommand cmd = new SqlCommand(q, con);
                cmd.Parameters.AddWithValue("@nrRoz", nrRoz);
                cmd.Parameters.AddWithValue("@mc", data.ToString("MM"));
                cmd.Parameters.AddWithValue("@rok", data.ToString("yyyy"));
                // With ro_nr 8, symbol S and a March date, ro_nrpelny becomes "8/S/03/" followed
                // by the four-digit year.
                cmd.Parameters.AddWithValue("@nrpelny", roNr + "/" + nrRoz + "/" + data.ToString("MM") + "/" + data.ToString("yyyy"));
                cmd.Parameters.AddWithValue("@khid", khid ?? "0");
                cmd.Parameters.AddWithValue("@uwagi", textUwagi.Text.Trim());
                // The date is sent as a yyyyMMdd string and used for both ro_data and
                // ro_terminPlatnosci.
                cmd.Parameters.AddWithValue("@data", data.ToString("yyyyMMdd"));
                cmd.Parameters.AddWithValue("@typNazwa", cbForma.Text);
                cmd.Parameters.AddWithValue("@wartosc", maxKwota);
                cmd.Parameters.AddWithValue("@kwota", nrKwota.Value);
                cmd.Parameters.AddWithValue("@tytulem", ("Zadatek " + zlecenieSerwisoweNrPelny).Trim());
                cmd.Parameters.AddWithValue("@wystawil", Properties.Settings.Default.programUzytkownikNazwiskoImie ?? "");
                cmd.ExecuteNonQuery();
                con.Close();
                // The inputs are reset only after a successful insert, while wczytaj below reloads
                // the list either way.
                nrKwota.Value = 0;
                textUwagi.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd dodawania zadatku: " + ex.Message);
            }
            wczytaj();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // The caller reads the public labels laZadatkiRozlicz and laID for the ticked total
            // and ids.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
