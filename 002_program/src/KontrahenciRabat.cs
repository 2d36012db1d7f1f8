/*
 * Lets the user view and edit discounts and per-item gross prices for one customer identified by
 * khid, which the caller sets before the form loads. On load it checks a permission and reads two
 * discount values into the numeric fields. It then fills towaryTabela with the customer's item
 * prices, choosing the query by the programWspolpraca setting, and binds that table to dgvTowary.
 * Items picked in the Towary dialog go into the same table, and the grid handlers open editable
 * cells and reject negative gross prices. Saving rewrites the discount rows and then replaces all
 * of the customer's price rows in one transaction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace Program
{
    public partial class kontrahenciRabat : Form
    {
        NumericUpDown nrTowary;
        Label label2;
        Label label1;
        NumericUpDown nrUslugi;
        public Button btZapisz;
        public string khid = "";
        /// <summary>
        /// Holds the customer's price rows; dgvTowary is bound to it, so rows added here in
        /// btTowaryDodaj_Click appear in the grid and are saved from there.
        /// </summary>
        DataTable towaryTabela = new DataTable();
        /// <summary>
        /// Formatted cell value captured when an edit begins, restored by dgvTowary_CellEndEdit
        /// when a negative price is entered.
        /// </summary>
        string wartoscPrzed = "";
        Label label3;
        Label label4;
        Button btTowaryDodaj;
        Button btTowarDrukuj;
        public DataGridView dgvTowary;
        ToolTip toolTip1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        public kontrahenciRabat()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns true only when no row of programUprawnieniaTabela has upr_id equal to the given
        /// code; a matching row or any exception while reading the table gives false, which callers
        /// treat as lacking the permission.
        /// </summary>
        bool uprawnieniaOdczt(string uprawnienie)
        {
            try
            {
                foreach (DataRow r in Properties.Settings.Default.programUprawnieniaTabela.Rows)
                {
                    if (r["upr_id"].ToString() == uprawnienie)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        private void kontrahenciRabat_Load(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("10100004"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
                return;
            }
            // Customer ids 5000 and 4900 are refused with a message and Close is called.
            if (khid == "5000")
            {
                MessageBox.Show("Nie mozna ustawić rabatu dla klienta tymczasowego.");
                Close();
            }
            if (khid == "4900")
            {
                MessageBox.Show("Nie mozna ustawić rabatu dla dokumentów wewnętrznych.");
                Close();
            }
           
            SqlConnection nexpro = new SqlConnection(Properties.Settings.Default.connectString);
            nexpro.Open();

            // Rows come ordered by rab_ogolny then rab_grupa; btZapisz_Click writes both rows with
            // rab_ogolny 0 and groups '_towary_' and '_uslugi_', so '_towary_' sorts first and
            // goes to nrTowary, '_uslugi_' second to nrUslugi.
            SqlDataAdapter zapytanieRabaty = new SqlDataAdapter("select * from [zenvodor_wyp_rabaty] where rab_khid=@khid order by rab_ogolny, rab_grupa ", nexpro);
            zapytanieRabaty.SelectCommand.Parameters.AddWithValue("@khid", khid);
            DataTable tabelaRabaty = new DataTable();
            zapytanieRabaty.Fill(tabelaRabaty);
            nexpro.Close();
            if (tabelaRabaty.Rows.Count > 0)
            {
                nrTowary.Value = Convert.ToDecimal(tabelaRabaty.Rows[0]["rab_wartosc"].ToString());
                nrUslugi.Value = Convert.ToDecimal(tabelaRabaty.Rows[1]["rab_wartosc"].ToString());
            }
            nexpro.Open();
            
          
            // Default query joins the stored customer prices to zenvodor_wyp__towary for symbol,
            // name and base price. All three variants use the same aliases in the same order
            // (tw_id, LP, Symbol, Nazwa, Cena podstawowa, Cena brutto, Rabat), which the column
            // setup below and index 5 in dgvTowary_CellEndEdit rely on.
            SqlDataAdapter zapytanieTowar = new SqlDataAdapter("SELECT tw_id,ROW_NUMBER() OVER(ORDER BY tw_symbol) LP, tw_symbol Symbol, tw_nazwa Nazwa,tw_cenaBrutto [Cena podstawowa] ,khc_cenaB [Cena brutto],khc_rabat Rabat FROM zenvodor_wyp__KantrahenciCena inner join zenvodor_wyp__towary on khc_twid=tw_id where khc_khid =@khid  order by tw_symbol", nexpro);
            if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
            {
                // The SubiektCeny setting is spliced in as the column expression that supplies the
                // base price from tw_Cena.
                zapytanieTowar.SelectCommand.CommandText
                    = "SELECT tw_id,ROW_NUMBER() OVER(ORDER BY tw_symbol) LP, tw_symbol Symbol, tw_nazwa Nazwa,"
                    + Properties.Settings.Default.SubiektCeny
                    +  " [Cena podstawowa] ,khc_cenaB [Cena brutto],khc_rabat Rabat FROM zenvodor_wyp__KantrahenciCena inner join tw__Towar on khc_twid=tw_id inner join tw_Cena on tc_IdTowar=tw_Id where khc_khid =@khid  order by tw_symbol";

            }
            else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
            {
                // Here SubiektCeny is spliced in as the Cennik_Id to match; the left join keeps
                // items with no row in that price list, giving them a null base price.
                zapytanieTowar.SelectCommand.CommandText
                 = "SELECT a.id tw_id,ROW_NUMBER() OVER(ORDER BY a.symbol) LP, a.symbol Symbol, a.Nazwa Nazwa,ceny.CenaBrutto [Cena podstawowa] ,khc_cenaB [Cena brutto],khc_rabat Rabat FROM zenvodor_wyp__KantrahenciCena inner join ModelDanychContainer.Asortymenty a on "
                 + "khc_twid=a.id left join [ModelDanychContainer].[PozycjeCennika] ceny on a.Id=ceny.Asortyment_Id and ceny.Cennik_Id="
                    + Properties.Settings.Default.SubiektCeny
                    + " where khc_khid =@khid  order by a.symbol ";

            }
            // The parameter is added after CommandText is replaced; the collection belongs to the
            // command, so the text change does not affect it.
            zapytanieTowar.SelectCommand.Parameters.AddWithValue("@khid", khid);
            zapytanieTowar.Fill(towaryTabela);
            nexpro.Close();
            dgvTowary.DataSource = towaryTabela;

            // Sorting is switched off for every column, so the grid keeps the LP order given by
            // the query.
            foreach (DataGridViewColumn d in dgvTowary.Columns)
            {
                d.SortMode = DataGridViewColumnSortMode.NotSortable;
                d.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                d.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            dgvTowary.Columns["tw_id"].Visible = false;
            dgvTowary.Columns["LP"].Width = 25;
            dgvTowary.Columns["LP"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
            dgvTowary.Columns["LP"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomRight;
            dgvTowary.Columns["Symbol"].Width = 100;
            dgvTowary.Columns["Nazwa"].Width = 250;
            dgvTowary.Columns["Cena podstawowa"].Width = 60;
            dgvTowary.Columns["Cena podstawowa"].DefaultCellStyle.Format = "n2";
            dgvTowary.Columns["Cena podstawowa"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
            dgvTowary.Columns["Cena brutto"].Width = 60;
            dgvTowary.Columns["Cena brutto"].DefaultCellStyle.Format = "n2";
            dgvTowary.Columns["Cena brutto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
            dgvTowary.Columns["Rabat"].Width = 30;
            // Only Cena brutto and Rabat stay editable, and those are the cells
            // dgvTowary_CurrentCellChanged opens for editing.
            dgvTowary.Columns["LP"].ReadOnly = true;
            dgvTowary.Columns["Symbol"].ReadOnly = true;
            dgvTowary.Columns["Nazwa"].ReadOnly = true;
            dgvTowary.Columns["Cena podstawowa"].ReadOnly = true;

            // With the programStandard setting, label3 is shown and saving is disabled.
            if (Properties.Settings.Default.programStandard)
            {
                label3.Visible = true;
                btZapisz.Enabled = false;
            }


        }
        private void btZapisz_Click(object sender, EventArgs e)
        {
            // Discounts are replaced wholesale: delete all for the customer, then insert the two
            // group rows. Values are formatted n2 and commas turned into dots, so under a
            // comma-decimal culture 12.5 becomes "12,50" and then the SQL literal 12.50. This
            // command runs on its own, outside the transaction built below.
            string zapytanieRabaty = " delete from [zenvodor_wyp_rabaty] where  rab_khid=@khid";
            zapytanieRabaty += " insert into [zenvodor_wyp_rabaty] ([rab_khid],[rab_grupa],[rab_wartosc],[rab_ogolny]) VALUES(@khid,'_towary_'," + nrTowary.Value.ToString("n2").ToString().Replace(",", ".") + ",0)";
            zapytanieRabaty += " insert into [zenvodor_wyp_rabaty] ([rab_khid],[rab_grupa],[rab_wartosc],[rab_ogolny]) VALUES(@khid,'_uslugi_'," + nrUslugi.Value.ToString("n2").ToString().Replace(",", ".") + ",0)";
            SqlConnection nexpro = new SqlConnection(Properties.Settings.Default.connectString);
            nexpro.Open();
            SqlCommand polecenieRabaty = new SqlCommand(zapytanieRabaty, nexpro);
            polecenieRabaty.Parameters.AddWithValue("@khid", khid);
            polecenieRabaty.ExecuteNonQuery();
            try
            {

                // Builds one T-SQL batch: open a transaction, delete the customer's price rows,
                // then one INSERT per grid row. If any statement fails, the CATCH block rolls back
                // and raises the error text, which arrives as an exception and is shown by the
                // catch below.
                string zapytanie = " begin transaction begin try ";
                zapytanie += "\r\n";
                zapytanie += " delete from [zenvodor_wyp__KantrahenciCena] where [khc_khid]=@khid";
                zapytanie += "\r\n";
                SqlCommand polecenie = new SqlCommand();
                polecenie.Connection = nexpro;
                // Suffix for per-row parameter names: row 0 uses @twid0, @cenaB0 and @rabat0, row
                // 1 uses @twid1 and so on, keeping names unique within the one command.
                int nrWiersza = 0;
                foreach (DataGridViewRow row in dgvTowary.Rows)
                {
                    // khc_id is computed inside each INSERT as max(khc_id)+1, or 1 on an empty
                    // table; the inserts run in order in one batch and each sees the rows before
                    // it, so three rows into an empty table get ids 1, 2 and 3.
                    zapytanie += (" INSERT INTO [zenvodor_wyp__KantrahenciCena]\r\n"
                    + "           ([khc_id]\r\n"
                    + "           ,[khc_khid]\r\n"
                    + "           ,[khc_twid]\r\n"
                    + "           ,[khc_cenaB]\r\n"
                    + "           ,[khc_rabat])\r\n"
                    + "     VALUES\r\n"
                    + "           (<khc_id>\r\n"
                    + "           ,<khc_khid>\r\n"
                    + "           ,<khc_twid>\r\n"
                    + "           ,<khc_cenaB>\r\n"
                    + "            ,<khc_rabat>)")
                     .Replace("<khc_id>", " (select isnull(max(khc_id)+1,1) from zenvodor_wyp__KantrahenciCena)")
                     .Replace("<khc_khid>", "@khid")
                     .Replace("<khc_twid>", "@twid" + nrWiersza)
                     .Replace("<khc_cenaB>", "@cenaB" + nrWiersza)
                     .Replace("<khc_rabat>", "@rabat" + nrWiersza);
                    polecenie.Parameters.AddWithValue("@twid" + nrWiersza, row.Cells["tw_id"].Value);
                    // Gross price is parsed from its text with the current culture and rounded to
                    // two places away from zero, so 10.005 becomes 10.01.
                    polecenie.Parameters.AddWithValue("@cenaB" + nrWiersza, Math.Round(Convert.ToDecimal(row.Cells["Cena brutto"].Value.ToString()), 2, MidpointRounding.AwayFromZero));
                    // Rabat is a check cell whose formatted value is True or False; it is stored
                    // as 1 or 0.
                    polecenie.Parameters.AddWithValue("@rabat" + nrWiersza, row.Cells["Rabat"].FormattedValue.ToString().Replace("False", "0").Replace("True", "1"));
                    nrWiersza++;
                    zapytanie += "\r\n";
                }
                zapytanie += " end try     begin catch  declare @blad nvarchar(4000)  set @blad = ERROR_MESSAGE()   rollback transaction  raiserror('%s', 16, 1, @blad)  return     end catch  commit transaction ";

                polecenie.CommandText = zapytanie;
                // @khid is shared by the DELETE and every INSERT, so it is added once after the
                // loop. With an empty grid, the batch only deletes and commits.
                polecenie.Parameters.AddWithValue("@khid", khid);
                polecenie.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd zapisu: " + ex.Message);
                nexpro.Close();
                return;
            }

            nexpro.Close();
            Close();
        }

        private void btTowaryDodaj_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("000000"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Towary is shown modally at its saved size; its current row is the picked item.
            Towary lista = new Towary();
            lista.Size = Properties.Settings.Default.OknoTowary;
            lista.ShowDialog();
            if (lista.DialogResult == DialogResult.OK)
            {
                // Duplicate check by tw_id against every grid row; a match shows an error tooltip
                // beside the button for 2000 ms and nothing is added.
                foreach (DataGridViewRow row in dgvTowary.Rows)
                {
                    if (row.Cells["tw_id"].Value.ToString() == lista.dgvKH.CurrentRow.Cells["tw_id"].Value.ToString())
                    {
                        toolTip1.ToolTipTitle = "Błąd";
                        toolTip1.ToolTipIcon = ToolTipIcon.Error;
                        toolTip1.Show("Towar już istnieje w tabeli ", btTowaryDodaj, btTowaryDodaj.Width, 0, 2000);

                        return;
                    }
                }
                // Values follow the query's column order: id, LP as the next number (3 rows give
                // 4), symbol, name, the list's Brutto as base price, 0,00 as gross price and an
                // unchecked Rabat.
                towaryTabela.Rows.Add(new Object[] {lista.dgvKH.CurrentRow.Cells["tw_id"].Value.ToString(),
                                                    dgvTowary.Rows.Count+1,
                                                    lista.dgvKH.CurrentRow.Cells["Symbol"].Value.ToString(),
                                                    lista.dgvKH.CurrentRow.Cells["Nazwa"].Value.ToString(),
                                                    lista.dgvKH.CurrentRow.Cells["Brutto"].Value.ToString(),
                                                    "0,00",
                                                    false});
                
                dgvTowary.Select();
                // Making the new row's gross price cell current triggers
                // dgvTowary_CurrentCellChanged, which opens it for editing.
                dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["Cena Brutto"];
            }
        }

        private void dgvTowary_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is marked handled so the grid does not move the current cell down a row.
            if (e.KeyData == Keys.Return)
            {
                e.Handled = true;
            }
        }

        private void dgvTowary_CurrentCellChanged(object sender, EventArgs e)
        {
            // CurrentCell can be null, for example when the grid is empty; the empty catch ignores
            // that case.
            try
            {
                if (dgvTowary.CurrentCell.ReadOnly==false)
                {
                    dgvTowary.BeginEdit(true);
                }
            }
            catch { }
        }

        private void dgvTowary_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Stores the text shown before editing so a rejected value can be put back.
            wartoscPrzed = dgvTowary.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString();
        }

        private void dgvTowary_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
           
            // Shown when the grid cannot convert or commit an entered value for the cell's column
            // type.
            MessageBox.Show("Zła wartość.");
        }

        private void dgvTowary_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Column index 5 is Cena brutto in the query's column order; only that column is
            // checked for negative values.
            if (e.ColumnIndex == 5)
            {
                if (Convert.ToDecimal(dgvTowary.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString()) < 0)
                {
                    MessageBox.Show("Wartość musi być dodatnia.");
                    dgvTowary.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = wartoscPrzed;
                    dgvTowary_CellClick(dgvTowary, new DataGridViewCellEventArgs(5, 0));
                }
            }
        }

        private void dgvTowary_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btTowarDrukuj_Click(object sender, EventArgs e)
        {
            // The print grid is bound to the same data source, so its generated columns line up by
            // index with dgvTowary's. Each column's visibility, header, format, alignment, wrap
            // and width are copied across.
            Drukuj dr = new Drukuj();
            dr.rodzajWydruku = "Tabela";
            dr.dgvNaglowek.DataSource = dgvTowary.DataSource;
            foreach (DataGridViewColumn k in dgvTowary.Columns)
            {
                dr.dgvNaglowek.Columns[k.Index].Visible = k.Visible;
                dr.dgvNaglowek.Columns[k.Index].HeaderCell.Style.Alignment = k.HeaderCell.Style.Alignment;
                dr.dgvNaglowek.Columns[k.Index].HeaderText = k.HeaderText;
                dr.dgvNaglowek.Columns[k.Index].DefaultCellStyle.Format = k.DefaultCellStyle.Format;
                dr.dgvNaglowek.Columns[k.Index].DefaultCellStyle.Alignment = k.DefaultCellStyle.Alignment;
                dr.dgvNaglowek.Columns[k.Index].DefaultCellStyle.WrapMode = k.DefaultCellStyle.WrapMode;
                dr.dgvNaglowek.Columns[k.Index].Width = k.Width;
                // Columns narrower than 10 pixels are left out of the printout; a column of width
                // 5 is hidden even if it is visible on screen.
                if (k.Width<10)
                { dr.dgvNaglowek.Columns[k.Index].Visible = false; }
            }
            dr.ShowDialog();
        }

       

    }
}
