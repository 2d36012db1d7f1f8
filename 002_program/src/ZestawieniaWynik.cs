/*
 * A window that runs the SQL text placed in the public zapytanie field when it loads, shows the
 * rows in a read-only grid with a row count, and can print them through Drukuj as a table.
 * zapytanie has to be set before the form is shown, because the query runs only in the Load
 * handler.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class ZestawieniaWynik : Form
    {
        string polacz = Properties.Settings.Default.connectString;
        /// <summary>
        /// SQL run as-is, with no parameters, when the form loads.
        /// </summary>
        public string zapytanie = "";

        public ZestawieniaWynik()
        {
            InitializeComponent();
        }

        private void ZestawieniaWynik_Load(object sender, EventArgs e)
        {
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter(zapytanie, con);
                DataTable dt = new DataTable();
                da.Fill(dt);
                con.Close();
                dgvWynik.DataSource = dt;
                foreach (DataGridViewColumn c in dgvWynik.Columns)
                {
                    // Decimal and double columns get two decimals and right alignment.
                    if (c.ValueType == typeof(decimal) || c.ValueType == typeof(double))
                    {
                        c.DefaultCellStyle.Format = "n2";
                        c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    }
                }
                // The count shown is the number of rows returned; after an error the label keeps
                // its previous text.
                laIlosc.Text = "Pozycji: " + dt.Rows.Count;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd zestawienia: " + ex.Message);
            }
        }

        /// <summary>
        /// Does nothing when there are no rows; otherwise it copies columns, formats and cell
        /// values into Drukuj's table grid in the same order and shows it modally.
        /// </summary>
        private void btDrukuj_Click(object sender, EventArgs e)
        {
            if (dgvWynik.Rows.Count == 0) { return; }
            Drukuj drukuj = new Drukuj();
            drukuj.rodzajWydruku = "Tabela";
            foreach (DataGridViewColumn x in dgvWynik.Columns)
            {
                drukuj.dgvNaglowek.Columns.Add(x.Name, x.HeaderText);
                drukuj.dgvNaglowek.Columns[x.Index].DefaultCellStyle.Format = x.DefaultCellStyle.Format;
                drukuj.dgvNaglowek.Columns[x.Index].DefaultCellStyle.Alignment = x.DefaultCellStyle.Alignment;
            }
            foreach (DataGridViewRow row in dgvWynik.Rows)
            {
                object[] w = new object[dgvWynik.Columns.Count];
                for (int i = 0; i < w.Length; i++) { w[i] = row.Cells[i].Value; }
                drukuj.dgvNaglowek.Rows.Add(w);
            }
            drukuj.ShowDialog();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
