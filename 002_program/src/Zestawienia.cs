/*
 * A window of summary reports over a date range. The combo box chooses one of four aggregate
 * queries from zapytanie; loading the form sets the range to the first of the current month
 * through today and selects the first report, which runs the search. Results are shown in a
 * read-only grid and can be copied column by column and row by row into a Drukuj window as a
 * table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class Zestawienia : Form
    {
        string polacz = Properties.Settings.Default.connectString;

        public Zestawienia()
        {
            InitializeComponent();
        }

        private void Zestawienia_Load(object sender, EventArgs e)
        {
            // Setting SelectedIndex below raises SelectedIndexChanged, so the first report runs
            // right after these dates are set.
            dtOd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtDo.Value = DateTime.Now;
            cbRodzaj.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns the SQL for the report named by the combo text; the fourth item, and any other
        /// text, falls to the settlements query grouped by payment form.
        /// </summary>
        private string zapytanie()
        {
            switch (cbRodzaj.Text)
            {
                case "Zlecenia wg statusu":
                    return "select isnull(zlecs_nazwa,'') Status, count(*) Ilość, sum(zl_wartoscTowaryB+zl_wartoscUslugiB) [Wartość brutto] from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecstatus on zlecs_id=zl_status where zl_dataOtwarcia between @od and @do and zl_przeznaczenie=@przeznaczenie group by zlecs_nazwa order by zlecs_nazwa";
                case "Sprzedaż wg rodzaju dokumentu":
                    return "select dok_mnem Dokument, count(*) Ilość, sum(dok_wartoscNetto) [Wartość netto], sum(dok_wartoscBrutto) [Wartość brutto] from zenvodor_wyp_dokumenty where dok_dataWystawienia between @od and @do group by dok_mnem order by dok_mnem";
                case "Rezerwacje wg statusu":
                    return "select isnull(rezs_nazwa,'') Status, count(*) Ilość from zenvodor_wyp__rezerwacje left join zenvodor_wyp__sl_rezstatus on rezs_id=rez_status where rez_start between @odL and @doL and rez_przeznaczenie=@przeznaczenie group by rezs_nazwa order by rezs_nazwa";
                default:
                    return "select ro_typNazwa [Forma płatności], sum(case when ro_kierunek=1 then ro_splata else 0 end) Wpłaty, sum(case when ro_kierunek=-1 then ro_splata else 0 end) Wypłaty from zenvodor_wyp_rozliczenia where ro_data between @od and @do group by ro_typNazwa order by ro_typNazwa";
            }
        }

        private void btSzukaj_Click(object sender, EventArgs e)
        {
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter(zapytanie(), con);
                // Every parameter is added each time; each query uses only those it names.
                da.SelectCommand.Parameters.AddWithValue("@od", dtOd.Value.Date);
                // End of range is the last second of the chosen day: midnight of the next day
                // minus one second, so documents from the whole end day fall inside BETWEEN.
                da.SelectCommand.Parameters.AddWithValue("@do", dtDo.Value.Date.AddDays(1).AddSeconds(-1));
                // terminy rezerwacji zapisane jako liczby yyyyMMddHHmm
                da.SelectCommand.Parameters.AddWithValue("@odL", Convert.ToInt64(dtOd.Value.ToString("yyyyMMdd") + "0000"));
                da.SelectCommand.Parameters.AddWithValue("@doL", Convert.ToInt64(dtDo.Value.ToString("yyyyMMdd") + "2359"));
                // A missing setting becomes an empty string.
                da.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                con.Close();
                dgvZestawienie.DataSource = dt;
                foreach (DataGridViewColumn c in dgvZestawienie.Columns)
                {
                    // Only decimal and double columns get two decimals and right alignment; counts
                    // keep their default format.
                    if (c.ValueType == typeof(decimal) || c.ValueType == typeof(double))
                    {
                        c.DefaultCellStyle.Format = "n2";
                        c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd zestawienia: " + ex.Message);
            }
        }

        /// <summary>
        /// Does nothing on an empty grid. Otherwise it copies each column's name, header, format
        /// and alignment, then every cell value, into the Drukuj table grid and shows it modally.
        /// </summary>
        private void btDrukuj_Click(object sender, EventArgs e)
        {
            if (dgvZestawienie.Rows.Count == 0) { return; }
            Drukuj drukuj = new Drukuj();
            drukuj.rodzajWydruku = "Tabela";
            foreach (DataGridViewColumn x in dgvZestawienie.Columns)
            {
                drukuj.dgvNaglowek.Columns.Add(x.Name, x.HeaderText);
                drukuj.dgvNaglowek.Columns[x.Index].DefaultCellStyle.Format = x.DefaultCellStyle.Format;
                drukuj.dgvNaglowek.Columns[x.Index].DefaultCellStyle.Alignment = x.DefaultCellStyle.Alignment;
            }
            foreach (DataGridViewRow row in dgvZestawienie.Rows)
            {
                object[] w = new object[dgvZestawienie.Columns.Count];
                for (int i = 0; i < w.Length; i++) { w[i] = row.Cells[i].Value; }
                drukuj.dgvNaglowek.Rows.Add(w);
            }
            drukuj.ShowDialog();
        }

        /// <summary>
        /// Changing the report type reruns the search at once with the current dates.
        /// </summary>
        private void cbRodzaj_SelectedIndexChanged(object sender, EventArgs e)
        {
            btSzukaj_Click(null, null);
        }
    }
}
