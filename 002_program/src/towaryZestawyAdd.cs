/*
 * Edits a product set or, when rodzaj is "receptura", a recipe: its header fields and a grid of
 * item lines held in the in-memory towary table. Load builds the table's columns, fills it with
 * the stored lines for zestId and binds it to the grid. The add and remove buttons change only
 * that table. Save checks the symbol, then rewrites the header and every line in one SQL
 * transaction, filling placeholders in the text templates held in rZestawNaglowek and
 * rPozycjeDodaj.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace Program
{
    public partial class towaryZestawyAdd : Form
    {
        public bool nowy = true;
        /// <summary>
        /// The default key is built from the current time. To edit an existing set, a caller must
        /// assign it before the form loads, because Load reads the lines by this value and Save
        /// deletes and rewrites under it.
        /// </summary>
        public string zestId = DateTime.Now.ToString("yyMMddHHmmssmmm");
        string polacz = Properties.Settings.Default.connectString;
        DataTable towary = new DataTable();


        /// <summary>
        /// Set by the caller. The value "receptura" locks the header fields on load, and the value
        /// is written as-is into the header's rodzaj column.
        /// </summary>
        public string rodzaj = "zestaw";
        public towaryZestawyAdd()
        {
            InitializeComponent();
        }

        private void towaryZestawyAdd_Load(object sender, EventArgs e)
        {
            // The column order must match the argument order of both Rows.Add calls below, which
            // pass values by position.
            towary.Columns.Add("Lp", typeof(int));
            towary.Columns.Add("twzp_twzid", typeof(string));
            towary.Columns.Add("twzp_twid", typeof(string));
            towary.Columns.Add("R", typeof(string));
            towary.Columns.Add("Symbol", typeof(string));
            towary.Columns.Add("Nazwa", typeof(string));
            towary.Columns.Add("Opis", typeof(string));
            towary.Columns.Add("Ilość", typeof(double));
            towary.Columns.Add("Cena Brutto", typeof(double));

            // Loading comes before binding, so the grid gets its columns from a table that is
            // already filled.
            wczytaj(zestId);

            dgvZestawy.DataSource = towary;

            dgvZestawy.Columns["twzp_twzid"].Visible = false;
            dgvZestawy.Columns["twzp_twid"].Visible = false;
            dgvZestawy.Columns["Opis"].Visible = false;

            dgvZestawy.Columns["Lp"].Width = 25;
            dgvZestawy.Columns["Lp"].DefaultCellStyle.Format = "n0";
            dgvZestawy.Columns["Lp"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;

            dgvZestawy.Columns["Ilość"].Width = 80;

            // NEXO mode shows quantities with four decimals, otherwise three. Only the display
            // changes; the stored double does not.
            if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
            {
                dgvZestawy.Columns["Ilość"].DefaultCellStyle.Format = "n4";
                dgvZestawy.Columns["Ilość"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
            }
            else
            {
                dgvZestawy.Columns["Ilość"].DefaultCellStyle.Format = "n3";
                dgvZestawy.Columns["Ilość"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
            }


            dgvZestawy.Columns["R"].Width = 25;
            dgvZestawy.Columns["Symbol"].Width = 100;
            dgvZestawy.Columns["Cena Brutto"].Width = 80;
            dgvZestawy.Columns["Cena Brutto"].DefaultCellStyle.Format = "n2";
            dgvZestawy.Columns["Cena Brutto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;

            dgvZestawy.Columns["Lp"].ReadOnly = true;
            dgvZestawy.Columns["R"].ReadOnly = true;
            dgvZestawy.Columns["Symbol"].ReadOnly = true;
            dgvZestawy.Columns["Nazwa"].ReadOnly = true;
            dgvZestawy.Columns["Opis"].ReadOnly = true;


            // A recipe always saves with chAktywny checked, so its flag is always written as 1.
            if (rodzaj == "receptura")
            {
                this.Text = "Edycja receptury";
                symbol.ReadOnly = true;
                nazwa.ReadOnly = true;
                opis.ReadOnly = true;
                chAktywny.Checked = true;
                chAktywny.Visible = false;
                dgvZestawy.Columns["Cena Brutto"].Visible = false;
            }

        }

        private void wczytaj(string Id)
        {
            SqlConnection polaczenie = new SqlConnection(Properties.Settings.Default.connectString);
            polaczenie.Open();
            SqlDataAdapter da = new SqlDataAdapter("SELECT [twzp_lp],[twzp_twzid],[twzp_twid],[twzp_rodzaj],[twzp_symbol],[twzp_nazwa],[twzp_opis],[twzp_ilosc],[twzp_cenaB]" +
                " FROM [zenvodor_wyp__towaryZestawyPozycje] where twzp_twzid=@id order by twzp_lp", polaczenie);
            // A null Id is sent as DBNull, and since "= NULL" matches nothing, the grid then
            // starts empty.
            da.SelectCommand.Parameters.AddWithValue("@id", (object)Id ?? DBNull.Value);
            DataTable dt = new DataTable();
            da.Fill(dt);
            polaczenie.Close();

            // Lp is renumbered from 1 in twzp_lp order rather than read from the database, so gaps
            // in the stored numbers disappear on display.
            int l = 1;

            foreach (DataRow dr in dt.Rows)
            {
                string sl = l.ToString();
                string a = dr["twzp_twzid"].ToString();
                string b = dr["twzp_twid"].ToString();
                string c = dr["twzp_rodzaj"].ToString();
                string d = dr["twzp_symbol"].ToString();
                string e = dr["twzp_nazwa"].ToString();
                string f = dr["twzp_opis"].ToString();
                string g = dr["twzp_ilosc"].ToString();
                string h = dr["twzp_cenaB"].ToString();


                // Every value is passed as a string, and the DataTable converts each one to the
                // column's int or double type as the row is added.
                towary.Rows.Add(sl, a, b, c, d, e, f, g, h);
                l = l + 1;
            }

        }

        private void brDodaj_Click(object sender, EventArgs e)
        {
            Towary f = new Towary();
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                // Lp follows the row count, so numbers shown after a removal can repeat or skip.
                // Save ignores Lp anyway and renumbers from the grid index.
                string sl = (towary.Rows.Count + 1).ToString();
                string a = zestId;
                string b = f.dgvKH.CurrentRow.Cells["tw_id"].FormattedValue.ToString();
                string c = f.dgvKH.CurrentRow.Cells["R"].FormattedValue.ToString();
                string d = f.dgvKH.CurrentRow.Cells["Symbol"].FormattedValue.ToString();
                string en = f.dgvKH.CurrentRow.Cells["Nazwa"].FormattedValue.ToString();
                string h = f.dgvKH.CurrentRow.Cells["Opis"].FormattedValue.ToString();
                // New lines start with a quantity of one, written with a comma decimal separator.
                string i = "1,000";
                string j = f.dgvKH.CurrentRow.Cells["Brutto"].FormattedValue.ToString();

                towary.Rows.Add(sl, a, b, c, d, en, h, i, j);
            }
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so a quantity typed but not yet confirmed is
            // included in the save.
            dgvZestawy.EndEdit();

            if (symbol.Text.Trim() == "")
            {
                MessageBox.Show("Podaj symbol zestawu");
                return;
            }
            if (nazwa.Text.Trim() == "")
            {
                MessageBox.Show("Podaj nazwę zestawu");
                return;
            }


            SqlConnection polaczenie = new SqlConnection(Properties.Settings.Default.connectString);

            polaczenie.Open();
            // The set's own id is excluded, so saving an existing set again under its unchanged
            // symbol does not count as a duplicate.
            SqlDataAdapter da = new SqlDataAdapter("SELECT *  FROM [zenvodor_wyp__towaryZestawy] where twz_symbol=@symbol and twz_id <> @zestId", polaczenie);
            da.SelectCommand.Parameters.AddWithValue("@symbol", symbol.Text.Trim());
            da.SelectCommand.Parameters.AddWithValue("@zestId", (object)zestId ?? DBNull.Value);
            DataTable dt = new DataTable();
            da.Fill(dt);
            polaczenie.Close();

            if (dt.Rows.Count > 0)
            {
                MessageBox.Show("Istnieje zestaw o takim symbolu");
                return;
            }


            string cmds = "begin transaction begin try ";

            polaczenie.Open();

            try
            {
                // The header and its lines are first deleted, then inserted again, so one path
                // handles both new and existing sets.
                cmds = cmds + " delete from [zenvodor_wyp__towaryZestawyPozycje] where [twzp_twzid]=@zestId";
                cmds = cmds + " delete from [zenvodor_wyp__towaryZestawy] where [twz_id]=@zestId";


                // Text values get quotes with each apostrophe doubled. For example, O'Neil becomes
                // 'O''Neil'. The checkbox becomes 1 or 0.
                cmds = cmds + " " + rZestawNaglowek.Text.Replace("<twz_id>", zestId)
                                .Replace("<twz_symbol>", "'" + symbol.Text.Trim().ToString().Replace("'", "''") + "'")
                                .Replace("<twz_nazwa>", "'" + nazwa.Text.Trim().ToString().Replace("'", "''") + "'")
                                .Replace("<twz_opis>", "'" + opis.Text.Trim().ToString().Replace("'", "''") + "'")
                                .Replace("<twz_del>", chAktywny.Checked.ToString().Replace("True", "1").Replace("False", "0"))
                                .Replace("<twz_rodzaj>", "'" + rodzaj + "'");

                // Each line's twzp_twzid comes from its hidden column. Rows loaded or added here
                // all carry zestId.
                foreach (DataGridViewRow it in dgvZestawy.Rows)
                {
                    // The saved twzp_lp is the grid position plus one. If Lp shows 1, 3 after a
                    // removal, the lines are stored as 1, 2.
                    cmds = cmds + " " + rPozycjeDodaj.Text.Replace("<twzp_lp>", (it.Index + 1).ToString())
                           .Replace("<twzp_twzid>", it.Cells["twzp_twzid"].Value.ToString())
                           .Replace("<twzp_twid>", it.Cells["twzp_twid"].Value.ToString())
                           .Replace("<twzp_rodzaj>", "'" + it.Cells["R"].Value.ToString().Replace("'", "''") + "'")
                           .Replace("<twzp_symbol>", "'" + it.Cells["Symbol"].Value.ToString().Replace("'", "''") + "'")
                           .Replace("<twzp_nazwa>", "'" + it.Cells["Nazwa"].Value.ToString().Replace("'", "''") + "'")
                           .Replace("<twzp_opis>", "'" + it.Cells["Opis"].Value.ToString().Replace("'", "''") + "'")
                           .Replace("<twzp_ilosc>", it.Cells["Ilość"].Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                           .Replace("<twzp_cenaB>", it.Cells["Cena Brutto"].Value.ToString().Replace(",", ".").Replace("\u00A0", ""));

                }
                // On any error inside the batch, the catch block rolls back and raises the message
                // again with severity 16. That makes ExecuteNonQuery throw, so nothing is
                // half-written.
                cmds += @" end try     begin catch   declare @errMsg nvarchar(4000)   set @errMsg = ERROR_MESSAGE()   rollback transaction   raiserror('%s', 16, 1, @errMsg)   return     end catch  commit transaction ";


                SqlCommand cmd = new SqlCommand(cmds, polaczenie);
                cmd.Parameters.AddWithValue("@zestId", (object)zestId ?? DBNull.Value);
                cmd.ExecuteNonQuery();
                DialogResult = DialogResult.OK;
                Close();
            }


            catch (Exception ex)
            {
                // The form stays open with its edits, so the user can correct the input and save
                // again.
                MessageBox.Show("Błąd zapisu:\r\n" + ex.Message);

            }


        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            try
            {
                // With no current row, the property access throws, and the catch block returns.
                if (dgvZestawy.CurrentRow.Index < 0)
                {
                    return;
                }
            }
            catch
            {
                return;
            }

            // The default button is No, so pressing Enter does not delete.
            DialogResult result = MessageBox.Show("Usunąć: " + dgvZestawy.CurrentRow.Cells["Symbol"].FormattedValue.ToString() + "?", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (result == DialogResult.No)
            {
                return;
            }
            else if (result == DialogResult.Yes)
            {
                // The grid is bound to towary, so this removes the row from the table. Nothing
                // reaches the database until Save runs.
                dgvZestawy.Rows.RemoveAt(dgvZestawy.CurrentRow.Index);
            }

        }
        private void button8_Click(object sender, EventArgs e)
        {
            // Closes the form without writing to the database.
            Close();
        }
    }
}
