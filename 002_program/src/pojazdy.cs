/*
 * Lists rows from zenvodor_wyp_pojazdy for the configured purpose and either picks one or edits
 * them. Callers set tryb, kh_id, wybraneDoRezerwacji and tylkoDostepne before showing the form,
 * and tabela builds its query from them and from the filter controls. In pick mode the chosen
 * poj_id is returned in textPojId together with DialogResult OK. When tryb is "pojazdy",
 * double-click and Enter open the edit window instead. The odczyt flag keeps tabela from querying
 * until Load has applied the caller's fields.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Program
{
    public partial class pojazdy : Form
    {
        public string tryb = "";
        public string kh_id = "";
        public string wybraneDoRezerwacji = "";
        /// <summary>
        /// SQL fragment that tabela appends as-is, starting with " and", when chTylkoDostepne is
        /// visible and checked.
        /// </summary>
        public string tylkoDostepne = "";
        string polacz = Program.Properties.Settings.Default.connectString;

        public pojazdy()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
            AppSettingManager.InitAppSettingManager();
        }

        private void pojazdy_Load(object sender, EventArgs e)
        {
            panelBok.Location = new Point(panel1.Width - panelBok.Width, panel1.Height - panelBok.Height);
            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
            {
                this.Text = this.Text.Replace("Pojazdy", "Urządzenia");
            }
            if (tryb == "pojazdy")
            {
                btOK.Visible = false;
            }
            // An empty kh_id or "0" means no contractor, so the contractor filter stays hidden and
            // off.
            if (kh_id != "" && kh_id != "0")
            {
                chKontrahent.Visible = true;
                // Checking this fires chKontrahent_CheckedChanged, but tabela still returns early
                // because odczyt is only cleared below.
                chKontrahent.Checked = true;
            }
            panelMenu.Width = tMenu.Width - 2;
            panelMenu.Height = tMenu.Height - 2;
            odczyt = false;
            tabela();
            symbol.Select();
        }

        /// <summary>
        /// Starts true so that CheckedChanged events raised before the end of Load, by a caller or
        /// by Load itself, run no query.
        /// </summary>
        bool odczyt = true;

        private void tabela()
        {
            if (odczyt) return;

            // The row to reselect after reloading: the grid's current row if there is one,
            // otherwise textPojId. On the first load CurrentRow is null and the exception is
            // swallowed.
            string zaznaczony = textPojId.Text;
            try
            {
                zaznaczony = dgvPojazdy.CurrentRow.Cells["poj_id"].Value.ToString();
            }
            catch
            {
            }

            string where = "";
            // Spaces become wildcards, so "ford focus" becomes "%ford%focus%" and matches "Ford
            // Focus 1.6" in marka+' '+model.
            if (symbol.Text.Trim() != "")
            {
                where += " and (poj_symbol like @symbol or poj_nrrej like @symbol or poj_marka+' '+poj_model like @symbol or poj_vin like @symbol) ";
            }
            if (chAktywny.Checked)
            {
                where += " and poj_Aktywny=1 ";
            }
            if (chKontrahent.Visible && chKontrahent.Checked)
            {
                where += " and poj_khid=@khid ";
            }
            // The ids are pasted as text, so the value must be a valid list such as 12,15; those
            // rows are excluded.
            if (wybraneDoRezerwacji.Trim() != "")
            {
                where += " and poj_id not in (" + wybraneDoRezerwacji + ") ";
            }
            if (chTylkoDostepne.Visible && chTylkoDostepne.Checked)
            {
                where += tylkoDostepne;
            }

            string top = "";
            // A positive limit adds TOP; with 200 the query starts "select top 200 poj_id". Zero
            // or less returns every row.
            if (Properties.Settings.Default.MaxWierszyPojazdy > 0)
            {
                top = " top " + Properties.Settings.Default.MaxWierszyPojazdy.ToString() + " ";
            }

            // The aliases become the grid column names that the code below looks up by name ("Nr
            // rej.", "PW1", "Symbol" and others), so renaming one breaks those lookups.
            string zapytanie = "select" + top + " poj_id, poj_symbol Symbol, poj_rodzaj Rodzaj, poj_nrrej [Nr rej.], poj_marka Marka, poj_model Model, poj_nadwozie Nadwozie, "
                + "poj_pojemnosc [Pojemność], poj_dtprodukcja [dt. prod.], poj_paliwo Paliwo, poj_osob [Osób], poj_moc Moc, poj_vin VIN, "
                + "poj_w1 PW1, poj_w2 PW2, poj_w3 PW3, poj_w4 PW4, "
                + "poj_cenanetto [Netto doba], poj_cenabrutto [Brutto doba], poj_cenanettoGodz [Netto godz.], poj_cenabruttoGodz [Brutto godz.], "
                + "poj_cenaNettoMiesiac [Netto m-c], poj_cenaBruttoMiesiac [Brutto m-c], poj_kaucja Kaucja, "
                + "poj_opis Opis, poj_opisWww [Opis www], poj_zbiornik, poj_khid "
                + "from zenvodor_wyp_pojazdy where poj_przeznaczenie=@przeznaczenie " + where
                + " order by poj_nrrej, poj_marka, poj_model";

            SqlConnection cnn = new SqlConnection(polacz);
            cnn.Open();
            SqlDataAdapter adapter = new SqlDataAdapter(zapytanie, cnn);
            adapter.SelectCommand.Parameters.AddWithValue("@symbol", "%" + symbol.Text.Trim().Replace(" ", "%") + "%");
            adapter.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@khid", kh_id ?? "");
            DataTable tabela = new DataTable();
            adapter.Fill(tabela);
            cnn.Close();
            dgvPojazdy.RowHeadersVisible = false;
            dgvPojazdy.DataSource = tabela;

            // Only the header texts change; the column names stay, so the later lookups still
            // work.
            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
            {
                dgvPojazdy.Columns["Nr rej."].HeaderText = "Nazwa";
                dgvPojazdy.Columns["Pojemność"].HeaderText = "Dodatkowe";
                dgvPojazdy.Columns["Paliwo"].HeaderText = "Zasilanie";
                dgvPojazdy.Columns["VIN"].HeaderText = "Nr fabryczny";
            }
            dgvPojazdy.Columns["PW1"].HeaderText = Properties.Settings.Default.pojPW1;
            dgvPojazdy.Columns["PW2"].HeaderText = Properties.Settings.Default.pojPW2;
            dgvPojazdy.Columns["PW3"].HeaderText = Properties.Settings.Default.pojPW3;
            dgvPojazdy.Columns["PW4"].HeaderText = Properties.Settings.Default.pojPW4;

            foreach (DataGridViewColumn dgvc in dgvPojazdy.Columns)
            {
                // The id columns stay in the grid, hidden, so that selection and the edit window
                // can read them.
                if (dgvc.Name == "poj_id" || dgvc.Name == "poj_zbiornik" || dgvc.Name == "poj_khid")
                {
                    dgvc.Visible = false;
                }
                // Matching uses the alias, so "Netto doba", "Brutto godz." and "Kaucja" get two
                // decimals with a thousands separator, right-aligned.
                if (dgvc.Name.StartsWith("Netto") || dgvc.Name.StartsWith("Brutto") || dgvc.Name == "Kaucja")
                {
                    dgvc.DefaultCellStyle.Format = "n2";
                    dgvc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }

            laLicznik.Text = "Ilość: " + dgvPojazdy.Rows.Count.ToString();

            foreach (DataGridViewRow row in dgvPojazdy.Rows)
            {
                if (row.Cells["poj_id"].Value.ToString() == zaznaczony)
                {
                    // The Symbol cell is used because the poj_id column is hidden and cannot hold
                    // the current cell; without a match the grid keeps its default row.
                    dgvPojazdy.CurrentCell = row.Cells["Symbol"];
                    break;
                }
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            tabela();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            symbol.Text = "";
            tabela();
        }

        private void symbol_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tabela();
            }
            if (e.KeyCode == Keys.Down)
            {
                dgvPojazdy.Select();
            }
        }

        private void chAktywny_CheckedChanged(object sender, EventArgs e)
        {
            tabela();
        }

        private void chTylkoDostepne_CheckedChanged(object sender, EventArgs e)
        {
            tabela();
        }

        private void chKontrahent_CheckedChanged(object sender, EventArgs e)
        {
            tabela();
        }

        private void dgvPojazdy_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a header (row -1) does nothing.
            if (e.RowIndex < 0) return;
            if (tryb == "pojazdy")
            {
                tBtPopraw_Click(null, null);
            }
            else
            {
                btOK_Click(null, null);
            }
        }

        private void dgvPojazdy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Handled stops the grid's own Enter handling, which would move to the next row
                // before the choice is read.
                e.Handled = true;
                // The synthetic row 0 only passes the header check; the action still uses
                // CurrentRow.
                dgvPojazdy_CellDoubleClick(null, new DataGridViewCellEventArgs(0, 0));
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (dgvPojazdy.CurrentRow == null)
            {
                MessageBox.Show("Wybierz pozycję z listy.");
                return;
            }
            // The caller reads the chosen id from this public text box.
            textPojId.Text = dgvPojazdy.CurrentRow.Cells["poj_id"].Value.ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void tBtDodaj_Click(object sender, EventArgs e)
        {
            pojazdyAdd okno = new pojazdyAdd();
            okno.dodawanie = true;
            // A new record is tied to the contractor given by the caller, or to 0 when there is
            // none.
            okno.textKhId.Text = (kh_id == "") ? "0" : kh_id;
            if (okno.ShowDialog() == DialogResult.OK)
            {
                textPojId.Text = okno.id_pojazdu;
                // Searching by the new registration number shows the new record, and textPojId
                // makes tabela reselect it when the grid has no current row.
                symbol.Text = okno.textRej.Text.Trim();
                tabela();
            }
        }

        private void tBtPopraw_Click(object sender, EventArgs e)
        {
            if (dgvPojazdy.CurrentRow == null)
            {
                MessageBox.Show("Wybierz pozycję z listy.");
                return;
            }
            pojazdyAdd okno = new pojazdyAdd();
            okno.dodawanie = false;
            okno.id_pojazdu = dgvPojazdy.CurrentRow.Cells["poj_id"].Value.ToString();
            if (okno.ShowDialog() == DialogResult.OK)
            {
                tabela();
            }
        }

        private void pojazdy_ResizeEnd(object sender, EventArgs e)
        {
            // The window size is saved to settings at the end of every resize.
            panelBok.Location = new Point(panel1.Width - panelBok.Width, panel1.Height - panelBok.Height);
            Properties.Settings.Default.OknoPojazdy = this.Size;
            Properties.Settings.Default.Save();
        }
    }
}
