/*
 * A window for picking order items to add to a production order. Towary_Load fills the upper grid
 * with rows from a query chosen by the "sqlProgram" setting. Clicking a row runs
 * dgvZamowienia_CellClick, which loads that row's items into the lower grid. Ticked items are
 * copied by btDodaj_Click into the public towary table before the window closes. Column widths of
 * both grids are saved as semicolon-separated strings in application settings and restored after
 * each load.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Mail;
using System.Data.SqlClient;
using System.Drawing;
using ZlecenieProd = Program.Zlecenie;

namespace Program
{
    public partial class Zamowienia : Form
    {
        /// <summary>
        /// Connection string read from application settings when the form is built; each query
        /// opens and closes its own connection with it.
        /// </summary>
        private string polacz = global::Program.Properties.Settings.Default.connectString;
        /// <summary>
        /// Receives one row per ticked item in btDodaj_Click and keeps them after the form closes;
        /// rows are added by position, so its columns must follow the 15-value order used there.
        /// </summary>
        public DataTable towary = new DataTable();
        /// <summary>
        /// Written into the second value of every row added to towary; stays empty unless set from
        /// outside before items are added.
        /// </summary>
        public string zl_id = "";

        public Zamowienia(ZlecenieProd zlec )
        { InitializeComponent(); }
        /// <summary>
        /// Picks the header query by the "sqlProgram" setting: by default the adr_NIP query, for
        /// NEXO the SQL text held in the rNexo control, for WF-MAG a NIP lookup by the "WfMagFirma"
        /// setting; then binds and formats the upper grid.
        /// </summary>
        private void Towary_Load(object sender, EventArgs e)
        {
           
            SqlConnection con = new SqlConnection(polacz);
            con.Open();
            string query = "select adr_NIP from adr__Ewid where adr_TypAdresu =8";
            string query2 = "select adr_NIP from adr__Ewid where adr_TypAdresu =8"; 
            string firmaId = null;
            // When neither product name matches, the default adr_NIP query above is the one that
            // runs.
            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == @"Subiekt NEXO lub Rewizor NEXO")
            {
                query = rNexo.Text;
                query2 = "select 0 id,' Dowolna'nazwa union all SELECT  [Id] ,[Nazwa] FROM [ModelDanychContainer].[Grupy] order by nazwa ";
            }
            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == @"WF-MAG")
            {
                query = @"SELECT [NIP]  FROM FIRMA where [ID_FIRMY]=@id_firmy";
                firmaId = AppSettingManager.GetApplicationSettingActual("WfMagFirma");
            }
           
            SqlDataAdapter da = new SqlDataAdapter(query, con);
            // Only the WF-MAG query has the @id_firmy placeholder, so the parameter is added only
            // when that branch set firmaId.
            if (firmaId != null)
            {
                da.SelectCommand.Parameters.AddWithValue("@id_firmy", firmaId);
            }
            DataTable dt = new DataTable();

            da.Fill(dt);
          
            con.Close();

            dgvZamowienia.RowHeadersVisible = false;
            dgvZamowienia.DataSource = dt;

            // Hides key and price-helper columns; money columns get two decimals, stock three,
            // both right-aligned.
            foreach (DataGridViewColumn col in dgvZamowienia.Columns)
            {
                if (col.Name=="tw_id" || col.Name=="vat" || col.Name=="Kalkulacyjna" || col.Name == "Bazowa" || col.Name == "MAG" )
                {
                    col.Visible = false;
                }
                if (col.Name == "Netto" || col.Name == "Brutto" )
                {
                    col.DefaultCellStyle.Format = "n2";
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                if (col.Name == "Stan" )
                {
                    col.DefaultCellStyle.Format = "n3";
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            // Widths saved by label6_Click are applied by column index. The first failure ends the
            // loop, leaving the rest at default width: with "80;120;60" saved and five columns,
            // columns 0 to 2 are sized and column 3 throws on the missing entry. An empty setting
            // splits to one empty string, which fails to convert, so no widths are applied.
            string[] cols = global::Program.Properties.Settings.Default.TabelaZamowienia.Split(';');
            foreach (DataGridViewColumn col in dgvZamowienia.Columns)
            {
                try
                {
                    col.Width = Convert.ToInt16(cols[col.Index]);
                }
                catch { break; }
            }
        }
        private void button3_Click(object sender, EventArgs e)
        {
            // Reloads the upper grid by calling the load handler directly; it does not use its
            // arguments.
            Towary_Load(null, null);
        }
        
        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the current column widths of both grids for the restore loops in Towary_Load and
        /// dgvZamowienia_CellClick. A grid with fewer than two columns is skipped, so an unloaded
        /// grid does not overwrite saved widths.
        /// </summary>
        private void label6_Click(object sender, EventArgs e)
        {
            if (dgvZamowienia.Columns.Count < 2)
            {
            }
            else
            {
                try
                {
                    string cols = "";
                    foreach (DataGridViewColumn col in dgvZamowienia.Columns)
                    {

                        cols = cols + col.Width.ToString() + ";";
                    }
                    // Removes the trailing separator: widths 80 and 120 build "80;120;" and are
                    // stored as "80;120".
                    cols = cols.TrimEnd(';');
                    global::Program.Properties.Settings.Default.TabelaZamowienia = cols;
                    global::Program.Properties.Settings.Default.Save();
                }
                catch
                {
                }
            }
            if (dgvZamowieniaPozycje.Columns.Count < 2)
            {
            }
            else
            {
                try
                {
                    string cols = "";
                    foreach (DataGridViewColumn col in dgvZamowieniaPozycje.Columns)
                    {
                        cols = cols + col.Width.ToString() + ";";
                    }
                    cols = cols.TrimEnd(';');
                    global::Program.Properties.Settings.Default.TabelaZamowieniaPozycje = cols;
                    global::Program.Properties.Settings.Default.Save();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Remembers the window size in settings after each resize.
        /// </summary>
        private void Towary_ResizeEnd(object sender, EventArgs e)
        {
            global::Program.Properties.Settings.Default.OknoZamowienia = Size;
            global::Program.Properties.Settings.Default.Save();

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void dgvKH_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Acts only while the button reads "Dodaj do zlecenia". It walks the lower grid and copies
        /// every row whose "Wybierz" cell reads "True" into towary.
        /// </summary>
        private void btDodaj_Click(object sender, EventArgs e)
        {

            if (btDodaj.Text == "Dodaj do zlecenia")
            {
                int l = 0;
                foreach (DataGridViewRow row in dgvZamowieniaPozycje.Rows)
                {
                    if (row.Cells["Wybierz"].Value.ToString()== "True")
                    {
                        // The id combines the current time, formatted as digits, with the counter
                        // l, so rows added in one click get different values even though the time
                        // string is the same.
                        string id = (Convert.ToInt64(DateTime.Now.ToString("yyMMddHHmmssmmm")) + l).ToString();
                        string zl_id = this.zl_id;
                        // Order number is always "0" for rows added here.
                        string nrzam = "0";
                        string tw_id = row.Cells["tw_id"].Value.ToString();
                        string symbol = row.Cells["symbol"].Value.ToString();
                        string nazwa = row.Cells["nazwa"].Value.ToString();
                        string ilosc = row.Cells["wykonać"].Value.ToString();
                        string cennetto = row.Cells["netto"].Value.ToString();
                        string vat = row.Cells["vat"].Value.ToString();
                        string cenkalkulacyjna = row.Cells["Kalkulacyjna"].Value.ToString();
                        string nrdokumentu = row.Cells["numer"].Value.ToString();
                        string poz_id = row.Cells["poz_id"].Value.ToString();
                        string magid = row.Cells["magid"].Value.ToString();
                        string magsymbol = row.Cells["magsymbol"].Value.ToString();
                        string kontrahent = row.Cells["kontrahent"].Value.ToString();

                        // Values go in positionally: id, zl_id, nrzam, tw_id, symbol, nazwa,
                        // quantity from "wykonać", net price, VAT, calculation price, document
                        // number, poz_id, magid, magsymbol, kontrahent.
                        towary.Rows.Add(id, zl_id, nrzam, tw_id, symbol, nazwa, ilosc, cennetto, vat, cenkalkulacyjna, nrdokumentu, poz_id, magid, magsymbol, kontrahent);
                        l++;
                    }
                }
                // l counts the copied rows; with none ticked the user is told to tick items and
                // the form stays open.
                if (l == 0)
                {
                    MessageBox.Show("Zaznacz towary do zlecenia");

                }
                else
                {
                    Close();
                }
            }
            
        }

        private void dgvZamowienia_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Flips the selection flag of the current row: "False" becomes true, any other value
            // becomes false.
            if (dgvZamowienia.CurrentRow.Cells["Wybierz"].Value.ToString()== "False")
            {
                dgvZamowienia.CurrentRow.Cells["Wybierz"].Value = true;
            }
            else
            {
                dgvZamowienia.CurrentRow.Cells["Wybierz"].Value = false;
            }
        }

        /// <summary>
        /// Loads the items of the clicked document into the lower grid, using the same product
        /// switch as Towary_Load.
        /// </summary>
        private void dgvZamowienia_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SqlConnection con = new SqlConnection(polacz);
            con.Open();
            string query = "select adr_NIP from adr__Ewid where adr_TypAdresu =8";
            string query2 = "select adr_NIP from adr__Ewid where adr_TypAdresu =8";
            string dokId = null;
            string firmaId = null;
            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == @"Subiekt NEXO lub Rewizor NEXO")
            {
                dokId = dgvZamowienia.CurrentRow.Cells["dok_id"].Value.ToString();
                // The NEXO item query carries a {@filtr@} placeholder, replaced here with a
                // parameterised condition on the clicked row's dok_id.
                query = rNexoPozycje.Text.Replace("{@filtr@}", " and dok_id=@dok_id ");
                query2 = "select 0 id,' Dowolna'nazwa union all SELECT  [Id] ,[Nazwa] FROM [ModelDanychContainer].[Grupy] order by nazwa ";
            }
            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == @"WF-MAG")
            {
                query = @"SELECT [NIP]  FROM FIRMA where [ID_FIRMY]=@id_firmy";
                firmaId = AppSettingManager.GetApplicationSettingActual("WfMagFirma");
            }
            
            SqlDataAdapter da = new SqlDataAdapter(query, con);
            // @dok_id is bound only on the NEXO path; on the WF-MAG path firmaId is set and
            // @id_firmy is bound instead.
            if (dokId != null && firmaId == null)
            {
                da.SelectCommand.Parameters.AddWithValue("@dok_id", dokId);
            }
            if (firmaId != null)
            {
                da.SelectCommand.Parameters.AddWithValue("@id_firmy", firmaId);
            }
            DataTable dt = new DataTable();

            da.Fill(dt);

            con.Close();

            dgvZamowieniaPozycje.RowHeadersVisible = false;
            dgvZamowieniaPozycje.DataSource = dt;

            foreach (DataGridViewColumn col in dgvZamowieniaPozycje.Columns)
            {
                // Hides keys and document-header fields already shown in the upper grid, plus VAT
                // and helper price columns.
                if (col.Name == "dok_id" || col.Name == "poz_id" || col.Name == "tw_id" || col.Name == "nr" 
                    || col.Name == "Data wystawienia" || col.Name == "Termin realizacji" || col.Name == "Numer"
                    || col.Name == "Kontrahent" || col.Name == "Wystawił" || col.Name == "VAT" || col.Name == "Kalkulacyjna" 
                    || col.Name == "Bazowa" || col.Name == "magId")
                {
                    col.Visible = false;
                }
                if (col.Name == "Netto" || col.Name == "Brutto")
                {
                    col.DefaultCellStyle.Format = "n2";
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                if (col.Name == "Stan")
                {
                    col.DefaultCellStyle.Format = "n3";
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            // Same restore as in Towary_Load, read from the items grid's own setting; it also
            // stops at the first missing or non-numeric width.
            string[] cols = global::Program.Properties.Settings.Default.TabelaZamowieniaPozycje.Split(';');
            foreach (DataGridViewColumn col in dgvZamowieniaPozycje.Columns)
            {
                try
                {
                    col.Width = Convert.ToInt16(cols[col.Index]);
                }
                catch { break; }
            }
        }
    }

}
