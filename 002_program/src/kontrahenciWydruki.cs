/*
 * A WinForms dialog that edits which print templates are assigned to the record identified by
 * khId, in either a regular mode or a "RODO" mode where each entry also carries Dodano, Wygasa and
 * Uwagi values. On load it fills the combo with the available templates and the grid with the
 * current assignments, querying SQL Server with the configured purpose setting as a filter. Adding
 * a template only appends a row to the in-memory table bound to the grid and refuses a second
 * template of the same kind. Saving deletes the stored rows for the current mode and reinserts
 * every grid row in one transactional batch. khId and trybWyswietlenia must be set before the form
 * loads, because Load reads them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Program
{
    public partial class kontrahenciWydruki : Form
    {
        /// <summary>
        /// khId defaults to "0", which btDrukuj_Click treats as nothing to print. trybWyswietlenia
        /// is only ever compared with "" and "RODO". Any other value gets the non-RODO queries in
        /// filtry and wzorce, but btDodaj_Click and zapisz add no rows for it.
        /// </summary>
        public string khId = "0", trybWyswietlenia = "";
        /// <summary>
        /// This is the grid's data source. wzorce fills it, btDodaj_Click appends unsaved rows to
        /// it, and zapisz reads those rows back through the grid.
        /// </summary>
        DataTable dtWydrukiKh = new DataTable();
        public kontrahenciWydruki()
        {
            InitializeComponent();
        }

        private void kontrahenciWydruki_Load(object sender, EventArgs e)
        {
            // RODO mode relabels the form for consents and reveals the print and settings buttons.
            if (trybWyswietlenia == "RODO")
            {
                this.Text = "Zgody na przetwarzanie danych";
                btDodaj.Text = "Dodaj zgodę";
                btDrukuj.Visible = true;
                btUstawienia.Visible = true;
            }
            filtry(trybWyswietlenia);

            wzorce(khId, trybWyswietlenia);


            // With programStandard set, btZapisz is disabled, so the list cannot be saved through
            // that button.
            if (global::Program.Properties.Settings.Default.programStandard)
            {
                label3.Visible = true;
                btZapisz.Enabled = false;
            }
        }
        private void filtry(string tryb)
        {
            SqlConnection cnn = new SqlConnection(global::Program.Properties.Settings.Default.connectString);
            // Unless chWszystkie is checked, only templates with a positive rezw_id are listed.
            // The fixed fragment is spliced into the SQL text by Replace.
            string standard = " and rezw_id > 0 ";

            if (chWszystkie.Checked)
            {
                standard = "";
            }
            try
            {
               
                // The first row is a placeholder with id -9999999 and text " Wybierz", and
                // btDodaj_Click matches that exact text. Regular mode excludes kinds starting with
                // 'RODO - '.
                string SQL = @"select -9999999 id,' Wybierz' [Rodzaj i nazwa wzorca]
union all
SELECT [rezw_id],[rezw_rodzaj]+' / '+[rezw_nazwa] FROM [zenvodor_wyp__sl_wzorceWydrukow] where isnull( rezw_rodzaj,'')<>'' {standard} and rezw_przeznaczenie=@przeznaczenie and isnull(rezw_del,0)=0 and rezw_rodzaj not like 'RODO - %' order by [Rodzaj i nazwa wzorca]"
                    .Replace("{standard}", standard);
                if (tryb == "RODO")
                {
                    // RODO mode keeps only kinds starting with 'RODO - '.
                    SQL = @"select -9999999 id,' Wybierz' [Rodzaj i nazwa wzorca]
union all
SELECT [rezw_id],[rezw_rodzaj]+' / '+[rezw_nazwa] FROM [zenvodor_wyp__sl_wzorceWydrukow] where isnull( rezw_rodzaj,'')<>'' {standard} and rezw_przeznaczenie=@przeznaczenie and isnull(rezw_del,0)=0 and rezw_rodzaj like 'RODO - %' order by [Rodzaj i nazwa wzorca]"
                    .Replace("{standard}", standard);
                }
                cnn.Open();
                SqlDataAdapter adapter = new SqlDataAdapter(SQL, cnn);
                // A null purpose setting is bound as an empty string, so the parameter always has
                // a value.
                adapter.SelectCommand.Parameters.AddWithValue("@przeznaczenie", global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                cbWydruki.ValueMember = "id";
                cbWydruki.DisplayMember = "Rodzaj i nazwa wzorca";
                // Rebinding replaces the previous list each time filtry runs, for example when
                // chWszystkie changes.
                cbWydruki.DataSource = dt;
                cnn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("filtry: " + ex.Message);
            }
        }
        private void wzorce(string kontrahent, string tryb)
        {
            SqlConnection cnn = new SqlConnection(global::Program.Properties.Settings.Default.connectString);
            try
            {

                // Joins the stored assignments for @kontrahent to their templates, leaving out
                // deleted templates and RODO kinds.
                string SQL = @"select [rezw_id],[rezw_rodzaj] Rodzaj, [rezw_nazwa]  [Nazwa wzorca] from zenvodor_wyp__KantrahenciWydruki inner join zenvodor_wyp__sl_wzorceWydrukow on khw_wydrukId=rezw_id 
where isnull( rezw_rodzaj,'')<>'' and rezw_przeznaczenie=@przeznaczenie and isnull(rezw_del,0)=0 and khw_khid=@kontrahent and khw_wydrukRodzaj not like 'RODO -%' 
order by rezw_rodzaj,rezw_nazwa";
                if (tryb == "RODO")
                {
                    // RODO mode adds the Dodano, Wygasa and Uwagi columns. Only Dodano is made
                    // read-only below, so Wygasa and Uwagi stay editable.
                    SQL = @"select [rezw_id],[rezw_rodzaj] Rodzaj, [rezw_nazwa]  [Nazwa wzorca],khw_dodano Dodano, khw_wygasa Wygasa, khw_uwagi Uwagi  from zenvodor_wyp__KantrahenciWydruki inner join zenvodor_wyp__sl_wzorceWydrukow on khw_wydrukId=rezw_id 
where isnull( rezw_rodzaj,'')<>'' and rezw_przeznaczenie=@przeznaczenie and isnull(rezw_del,0)=0 and khw_khid=@kontrahent and khw_wydrukRodzaj like 'RODO -%' 
order by rezw_rodzaj,rezw_nazwa";
                }
                cnn.Open();
                SqlDataAdapter adapter = new SqlDataAdapter(SQL, cnn);
                adapter.SelectCommand.Parameters.AddWithValue("@przeznaczenie", global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                adapter.SelectCommand.Parameters.AddWithValue("@kontrahent", kontrahent);
                // Fill appends to the field table. The resulting column order (rezw_id, Rodzaj,
                // Nazwa wzorca, then the RODO extras) is the positional order that btDodaj_Click
                // relies on in Rows.Add.
                adapter.Fill(dtWydrukiKh);

                dgvWydruki.DataSource = dtWydrukiKh;
                cnn.Close();
                // rezw_id is hidden but kept, because zapisz reads it from each row.
                dgvWydruki.Columns["rezw_id"].Visible = false;
                dgvWydruki.Columns["rezw_id"].ReadOnly = true;
                dgvWydruki.Columns["Rodzaj"].ReadOnly = true;
                dgvWydruki.Columns["Nazwa wzorca"].ReadOnly = true;
                // The Dodano column exists only in RODO mode. In regular mode this lookup fails,
                // and the empty catch ignores the failure.
                try
                {
                    dgvWydruki.Columns["Dodano"].ReadOnly = true;
                }
                catch { }
            }
            catch (Exception ex)
            {
                MessageBox.Show("wzorce: " + ex.Message);
            }
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            // Selecting the placeholder row does nothing.
            if(cbWydruki.Text == " Wybierz")
            {
                return;
            }
            SqlConnection cnn = new SqlConnection(global::Program.Properties.Settings.Default.connectString);
            try
            {

                // Reloads the chosen template by id to get its kind and name. If no row comes
                // back, dt.Rows[0] throws, and the error is shown with the "dodanie:" prefix.
                string SQL = @"select [rezw_id],[rezw_rodzaj] Rodzaj, [rezw_nazwa]  [Nazwa] from zenvodor_wyp__sl_wzorceWydrukow  
where   rezw_id=@idWzorca 
order by rezw_rodzaj,rezw_nazwa";
                cnn.Open();
                SqlDataAdapter adapter = new SqlDataAdapter(SQL, cnn);
                adapter.SelectCommand.Parameters.AddWithValue("@idWzorca", cbWydruki.SelectedValue.ToString());
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                cnn.Close();
                

                // A kind may appear only once in the list. The check covers every grid row,
                // including unsaved additions.
                foreach (DataGridViewRow dr in dgvWydruki.Rows)
                {
                    if (dt.Rows[0]["rodzaj"].ToString() == dr.Cells["Rodzaj"].Value.ToString())
                    {
                        if(trybWyswietlenia == "")
                        {
                            MessageBox.Show("Istnieje już wybrany wzorzec tego rodzaju. \r\nUsuń go z listy i wybierz ponownie.".Replace("wzorzec", "wzorec"));
                        }
                        else if(trybWyswietlenia == "RODO")
                        {
                            MessageBox.Show("Istnieje już zgoda wybranego rodzaju. \r\nUsuń ją z listy i wybierz ponownie.");
                        }
                        return;
                    }
                }
                if (trybWyswietlenia == "")
                {
                    // Values are given in the column order produced by wzorce. Regular mode has
                    // three columns.
                    dtWydrukiKh.Rows.Add(dt.Rows[0]["rezw_id"].ToString(), dt.Rows[0]["rodzaj"].ToString(), dt.Rows[0]["nazwa"].ToString());
                }
                else if (trybWyswietlenia == "RODO")
                {
                    // A new RODO consent gets today's date as yyyy-MM-dd in Dodano, "Bezterminowo"
                    // in Wygasa and an empty Uwagi.
                    dtWydrukiKh.Rows.Add(dt.Rows[0]["rezw_id"].ToString(), dt.Rows[0]["rodzaj"].ToString(), dt.Rows[0]["nazwa"].ToString(), DateTime.Now.ToString("yyyy-MM-dd") , "Bezterminowo", "");
                }
                    // Puts the combo back on the placeholder entry.
                    cbWydruki.Text = " Wybierz";

                toolTip1.ToolTipTitle = "Wydruki indywidualne";
                toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                // Shows a confirmation beside the button for 5000 ms. Nothing has been stored in
                // the database yet.
                toolTip1.Show("Dodano", this.btDodaj, btDodaj.Width, 0, 5000);
            }
            catch (Exception ex)
            {
                MessageBox.Show("dodanie: " + ex.Message);
            }
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            zapisz(true);
        }
        /// <summary>
        /// zamknij decides whether the form closes after a successful save. On failure the form
        /// stays open with its edits.
        /// </summary>
        private void zapisz(bool zamknij)
        {
            SqlConnection cnn = new SqlConnection(global::Program.Properties.Settings.Default.connectString);
            // The connection is opened outside the try, so a connection failure goes to the
            // caller. btDrukuj_Click catches it and shows its own tooltip.
            cnn.Open();
            try
            {
                SqlCommand cmd = new SqlCommand("", cnn);
                int nr = 0;
                // Builds a single batch inside a SQL transaction with TRY/CATCH. The delete runs
                // first, then the inserts, so the stored list is replaced with the grid contents.
                string SQL = " begin transaction begin try ";

                SQL = SQL + "\r\n";


                if (trybWyswietlenia == "")
                {
                    // The delete is limited to the current mode, so rows belonging to the other
                    // mode survive.
                    SQL += " delete from [zenvodor_wyp__KantrahenciWydruki] where  khw_wydrukRodzaj not like 'RODO - %' and [khw_khid]=@khId";
                    
                }
                else if (trybWyswietlenia == "RODO")
                {
                    SQL += " delete from [zenvodor_wyp__KantrahenciWydruki] where  khw_wydrukRodzaj like 'RODO - %' and [khw_khid]=@khId";
                }
                // All inserts share one @khId parameter.
                cmd.Parameters.AddWithValue("@khId", khId);
                 
                        SQL += "\r\n";
                // Each row gets numbered parameters so that one command can hold every row. For
                // example, three rows use @rodzaj0 to @rodzaj2 and @wydrukId0 to @wydrukId2. An
                // empty grid leaves only the delete, which clears the mode's assignments.
                foreach (DataGridViewRow dr in dgvWydruki.Rows)
                {
                    if (trybWyswietlenia == "")
                    {
                        // khw_id is computed as max+1 inside each insert, so each insert sees the
                        // rows added before it. The first row ever gets 1.
                        SQL += @" INSERT INTO [zenvodor_wyp__KantrahenciWydruki]
           ([khw_id]
      ,[khw_khid]
      ,[khw_wydrukRodzaj]
      ,[khw_wydrukId])
     VALUES
           (<khw_id>
           ,<khw_khid>
           ,<khw_wydrukRodzaj>
           ,<khw_wydrukId>)"
                            .Replace("<khw_id>", " (select isnull(max(khw_id)+1,1) from zenvodor_wyp__KantrahenciWydruki)")
                            .Replace("<khw_khid>", "@khId")
                            .Replace("<khw_wydrukRodzaj>", "@rodzaj" + nr)
                            .Replace("<khw_wydrukId>", "@wydrukId" + nr);
                        cmd.Parameters.AddWithValue("@rodzaj" + nr, dr.Cells["rodzaj"].Value.ToString());
                        cmd.Parameters.AddWithValue("@wydrukId" + nr, dr.Cells["rezw_id"].Value.ToString());
                        SQL += "\r\n";
                    }
                    else if (trybWyswietlenia == "RODO")
                    {
                        SQL += @" INSERT INTO [zenvodor_wyp__KantrahenciWydruki]
           ([khw_id]
      ,[khw_khid]
      ,[khw_wydrukRodzaj]
      ,[khw_wydrukId]
           ,[khw_dodano]
           ,[khw_wygasa]
           ,[khw_uwagi])
     VALUES
           (<khw_id>
           ,<khw_khid>
           ,<khw_wydrukRodzaj>
           ,<khw_wydrukId>
           ,<khw_dodano>
           ,<khw_wygasa>
           ,<khw_uwagi>)"
                            .Replace("<khw_id>", " (select isnull(max(khw_id)+1,1) from zenvodor_wyp__KantrahenciWydruki)")
                            .Replace("<khw_khid>", "@khId")
                            .Replace("<khw_wydrukRodzaj>", "@rodzaj" + nr)
                            .Replace("<khw_wydrukId>", "@wydrukId" + nr)
                            .Replace("<khw_dodano>", "@dodano" + nr)
                            .Replace("<khw_wygasa>", "@wygasa" + nr)
                            .Replace("<khw_uwagi>", "@uwagi" + nr);
                        cmd.Parameters.AddWithValue("@rodzaj" + nr, dr.Cells["rodzaj"].Value.ToString());
                        cmd.Parameters.AddWithValue("@wydrukId" + nr, dr.Cells["rezw_id"].Value.ToString());
                        // The cells are read as text. A DBNull cell becomes an empty string.
                        cmd.Parameters.AddWithValue("@dodano" + nr, dr.Cells["Dodano"].Value.ToString());
                        cmd.Parameters.AddWithValue("@wygasa" + nr, dr.Cells["Wygasa"].Value.ToString());
                        cmd.Parameters.AddWithValue("@uwagi" + nr, dr.Cells["Uwagi"].Value.ToString());
                        SQL += "\r\n";
                    }
                    nr++;
                }
                // The CATCH block rolls back and re-raises the message at severity 16, and its
                // return skips the commit. The error reaches the client as an exception and is
                // handled below.
                SQL += @" end try 
    begin catch 
    rollback transaction
    declare @blad nvarchar(4000)
    set @blad = ERROR_MESSAGE()
    raiserror('%s', 16, 1, @blad)
    return 
    end catch
  commit transaction ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The connection is closed before returning, and the form stays open.
                MessageBox.Show("Błąd zapisu: " + ex.Message);
                cnn.Close();
                return;
            }
            cnn.Close();
            if (zamknij)
            {
                this.Close();
            }
        }

        private void btDrukuj_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves the current list without closing the form, then opens Drukuj for the kind
                // in the selected row.
                zapisz(false);
                Drukuj drukuj = new Drukuj();
                // With no current row this throws, and the catch below asks the user to select a
                // consent.
                drukuj.rodzajWydruku = dgvWydruki.CurrentRow.Cells["Rodzaj"].Value.ToString();
                drukuj.id = khId;
                // A khId of 0 means there is nothing to print. A non-numeric khId throws and ends
                // in the same catch.
                if (Convert.ToInt32(khId) != 0)
                {
                    drukuj.ShowDialog();
                }
                else
                {
                    toolTip1.ToolTipTitle = "Zaznacz zgodę";
                    toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip1.Show("\r\nProszę zaznaczyć zgodę", this.btDrukuj, 50,50,3000);
                }
            }
            catch
            {
                toolTip1.ToolTipTitle = "Zaznacz zgodę";
                toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                toolTip1.Show("\r\nProszę zaznaczyć zgodę", this.btDrukuj,50, 50, 3000);
            }
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void chWszystkie_CheckedChanged(object sender, EventArgs e)
        {
            // Requeries the combo list with or without the rezw_id > 0 filter.
            filtry(trybWyswietlenia);
        }

        private void btUstawienia_Click(object sender, EventArgs e)
        {
            // Opens Ustawienia in RODO mode at the saved window size, as a modal dialog.
            Ustawienia ustawienia = new Ustawienia();
            ustawienia.Size = global::Program.Properties.Settings.Default.OknoUstawienia;
            ustawienia.tryb = "RODO";
            ustawienia.ShowDialog();
        }
    }
}
