/*
 * Dictionary screens of the Slowniki form, each handled by one set of handlers. A list handler
 * checks the user's permission level, shows its group box, fills the shared grid dgvSlownik from
 * SQL Server, hides and formats columns, then loads the first row through dgvSlownik_CellClick and
 * passes the key of the row that was current before the reload to znajdzWiersz. Save handlers
 * choose between inserting and updating from the text on the save button ("Dodaj" or "Popraw"),
 * build and run the SQL, and then call the list handler again so the grid shows the change. Delete
 * handlers ask for confirmation and run only when a saved record is loaded. Print templates can
 * also be edited in slownikiEdytorHtml or in the external edit.exe.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing.Drawing2D;
using System.Reflection.Emit;
using System.Web;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Net.Mail;
using System.Data;
using System.Diagnostics;
using MySql.Data.MySqlClient;
using System.IO.Compression;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Data.OleDb;
using Pechkin;

namespace Program
{
    public partial class Slowniki : Form
    {
        
        #region Wlasciwe formatki
        
        /// <summary>
        /// Saves a row of the rezrodzaj dictionary from the editor fields. The save button's text
        /// sets the mode: "Dodaj" inserts a new row and "Popraw" updates the row whose id is in
        /// textRodzWypID.
        /// </summary>
        private void btRodzWypZapisz_Click(object sender, EventArgs e)
        {
            // The checkbox becomes the literal 0 or 1 and is put straight into the SQL text as the
            // rezr_del value, without quotes.
            string chRodzWypDel = "0";

            if (chRodzWyp.Checked == true)
            {
                chRodzWypDel = "1";
            }

            // Both modes check a name and a billing kind before the connection is opened, so an
            // empty field stops the save with a message and nothing is written.
            if (btRodzWypZapisz.Text == "Dodaj")
            {
                if (textRodzWypNazwa.Text.Trim() == "")
                {
                    MessageBox.Show("Podaj nazwę Rodzaju wypożyczenia");
                    return;
                }

                if (cbRodzajWypFakturowanie.Text.Trim() == "")
                {
                    MessageBox.Show("Wybierz rodzaj fakturowania");
                    return;
                }

                // The connection is opened outside the try, so a failure to open is not caught by
                // the catch below.
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                try
                {
                    // The new id is computed inside the INSERT: ISNULL(MAX(rezr_id)+1,1) gives 1
                    // for an empty table and 8 when the highest id is 7. The colour is stored as
                    // three quoted strings taken from the swatch's BackColor, e.g. (255,128,0) is
                    // written as '255','128','0'. rezr_przeznaczenie comes from the
                    // programWybranyPrzeznaczenie setting, so the row belongs to the currently
                    // selected context.
                    string zap = " insert into zenvodor_wyp__sl_rezrodzaj (rezr_id,rezr_nazwa,rezr_kR,rezr_kG,rezr_kB,rezr_del,rezr_fakturowanie,rezr_przeznaczenie)" +
                        " values ((select ISNULL(MAX(rezr_id)+1,1) from zenvodor_wyp__sl_rezrodzaj) ,@nazwa,'" + textRodzWypKolor.BackColor.R.ToString() + "','" + textRodzWypKolor.BackColor.G.ToString() + "','" + textRodzWypKolor.BackColor.B.ToString() + "'," + chRodzWypDel + ",@fakturowanie,'" + Program.Properties.Settings.Default.programWybranyPrzeznaczenie + "') ";

                    SqlCommand poi = new SqlCommand(zap, con);
                    poi.Parameters.AddWithValue("@nazwa", textRodzWypNazwa.Text.Trim());
                    poi.Parameters.AddWithValue("@fakturowanie", cbRodzajWypFakturowanie.Text.Trim());
                    poi.ExecuteNonQuery();

                    con.Close();
                    // The list handler is called again to reload the grid and the editor fields
                    // with the saved data.
                    btRodzWyp_Click(null, null);
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message);
                }
            }

            // This is a separate if, not an else. The button text is read again here after the
            // "Dodaj" branch has already run and the list has been reloaded.
            if (btRodzWypZapisz.Text == "Popraw")
            {
                if (textRodzWypNazwa.Text.Trim() == "")
                {
                    MessageBox.Show("Podaj nazwę Rodzaju wypożyczenia");
                    return;
                }

                if (cbRodzajWypFakturowanie.Text.Trim() == "")
                {
                    MessageBox.Show("Wybierz rodzaj fakturowania");
                    return;
                }
                
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                try
                {
                    // rezr_id is set to @id and the row is also filtered by @id, so the id stays
                    // the same. rezr_przeznaczenie is not in the SET list and keeps its stored
                    // value.
                    string zap = " update zenvodor_wyp__sl_rezrodzaj set rezr_id = @id,rezr_nazwa = @nazwa,rezr_kR = '"+textRodzWypKolor.BackColor.R.ToString()+"',"+
                        "rezr_kG='"+textRodzWypKolor.BackColor.G.ToString()+"',rezr_kB='"+textRodzWypKolor.BackColor.B.ToString()+"',rezr_del="+chRodzWypDel+",rezr_fakturowanie =@fakturowanie where rezr_id=@id ";
                    
                    SqlCommand poi = new SqlCommand(zap, con);
                    poi.Parameters.AddWithValue("@id", textRodzWypID.Text);
                    poi.Parameters.AddWithValue("@nazwa", textRodzWypNazwa.Text.Trim());
                    poi.Parameters.AddWithValue("@fakturowanie", cbRodzajWypFakturowanie.Text.Trim());
                    poi.ExecuteNonQuery();

                    con.Close();
                    btRodzWyp_Click(null, null);
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message);
                }
            
            }
        }

        /// <summary>
        /// Shows the handlowcy dictionary in the shared grid. It requires a permission level of at
        /// least 10 and opens on the row that was current before the reload.
        /// </summary>
        private void btHandlowcy_Click(object sender, EventArgs e)
        {
            string czyderlink = "";
            try
            {
                // Reads the key of the current row before the grid is rebound. When there is no
                // current row the exception is swallowed and the key stays "", which is what
                // znajdzWiersz receives.
                czyderlink = dgvSlownik.CurrentRow.Cells[0].Value.ToString();
            }
            catch
            {
            }
            ukryj();
            // ukryj() has already run when this check fails. The user gets a message and the grid
            // is not reloaded.
            if (Program.Properties.Settings.Default.programUzytkownikUpr < 10)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            gbHandlowcy.Dock = DockStyle.Fill;
            gbHandlowcy.BringToFront();
            gbHandlowcy.Visible = true;
            dgvSlownik.Visible = true;

            SqlConnection con = new SqlConnection(polacz);
            con.Open();
            // Rows are sorted by the surname and first name joined together. The aliases set the
            // grid column names, which is why the loop below matches display names such as
            // "Prow.usł." and raw names such as rezh_haslo.
            string zap = "select rezh_id id,rezh_nazwisko Nazwisko,rezh_imie Imię,rezh_uprawnienia [Upr.],rezh_prowizjaU [Prow.usł.],rezh_prowizjaT [Prow.tow.],rezh_del [Zablokowany ],rezh_stanpilnuj [Stany magazynowe],"+
                "rezh_haslo,rezh_inneLogin,rezh_inneHaslo,rezh_email [e-mail],rezh_telefon Telefon from zenvodor_wyp__sl_handlowcy  order by rezh_nazwisko+rezh_imie ";

            SqlDataAdapter adap = new SqlDataAdapter(zap, con);
            DataTable dt = new DataTable();
            adap.Fill(dt);
            con.Close();
            dgvSlownik.RowHeadersVisible = false;
            dgvSlownik.DataSource = dt;
            dgvSlownik.Refresh();
            // The loop checks every column name. Only names that exist in this result set change
            // anything: here id, rezh_haslo, rezh_inneLogin and rezh_inneHaslo are hidden.
            foreach (DataGridViewColumn kol in dgvSlownik.Columns)
            {
                if (kol.Name == "id" || kol.Name == "rezh_haslo" || kol.Name == "rezr_kG" || kol.Name == "rezr_kB"
                    || kol.Name == "DEL" || kol.Name == "rezh_inneLogin" || kol.Name == "rezh_inneHaslo")
                {
                    kol.Visible = false;
                }

                if (kol.Name == "Opis" || kol.Name == "Wartość")
                {
                    kol.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    kol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                }

                // The permission and commission columns are shown as whole numbers aligned to the
                // right.
                if (kol.Name == "Prow.usł." || kol.Name == "Prow.tow." || kol.Name == "Upr.")
                {
                    kol.DefaultCellStyle.Format = "n0";
                    kol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            try
            {
                // Simulates a click on cell (0,0) so the editor fields hold the first row. With an
                // empty table there is no row 0, and the exception is ignored.
                dgvSlownik_CellClick(dgvSlownik, new DataGridViewCellEventArgs(0, 0));
            }
            catch
            {
            }
            // The key remembered at the start is passed on. It is "" when nothing was selected.
            znajdzWiersz(czyderlink);

        }

        /// <summary>
        /// Inserts or updates a handlowcy row from the editor fields. As with the other save
        /// handlers, the mode comes from the button text, and the grid is reloaded after a
        /// successful write.
        /// </summary>
        private void btHandlowcyZapisz_Click(object sender, EventArgs e)
        {
            // Both checkboxes become the unquoted literals 0 or 1 and go into the SQL text as they
            // are.
            string chHandlowiecDel="0";
            
            if (chHandlowiec.Checked==true )
            {
                chHandlowiecDel="1";
            }

            string chHandlowiecPilnuj = "0";

            if (this.chHandlowiecPilnuj.Checked == true)
            {
                chHandlowiecPilnuj = "1";
            }

            if (btHandlowcyZapisz.Text == "Dodaj")
            {
                // A surname and a first name are both required. If either is blank after Trim,
                // nothing is saved.
                if (textNazwisko.Text.Trim() == "" || textImie.Text.Trim()=="")
                {
                    MessageBox.Show("Podaj imię i nazwisko");
                    return;
                }

                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                try
                {
                    // The id comes from MAX(rezh_id)+1, or 1 when the table is empty. The three
                    // numeric controls are formatted with "n0", so fraction digits are rounded
                    // away: 12.6 becomes 13. Text fields are passed as parameters after Trim.
                    string zap = "  insert into zenvodor_wyp__sl_handlowcy (rezh_id,rezh_nazwisko,rezh_imie,rezh_uprawnienia,rezh_prowizjaU,rezh_prowizjaT,rezh_del,rezh_haslo,rezh_stanPilnuj,rezh_inneLogin, rezh_inneHaslo, rezh_email,rezh_telefon ) values " +
                        "((select ISNULL(MAX(rezh_id)+1,1) from zenvodor_wyp__sl_handlowcy) ,@nazwisko,@imie," + nrUpr.Value.ToString("n0") + "," + nrProwUs.Value.ToString("n0") + "," + nrProwTw.Value.ToString("n0") + "," + chHandlowiecDel + ",@haslo," + chHandlowiecPilnuj + ",@inneLogin,@inneHaslo,@email,@telefon) ";

                    SqlCommand poi = new SqlCommand(zap, con);
                    poi.Parameters.AddWithValue("@nazwisko", textNazwisko.Text.Trim());
                    poi.Parameters.AddWithValue("@imie", textImie.Text.Trim());
                    poi.Parameters.AddWithValue("@haslo", textHaslo.Text.Trim());
                    poi.Parameters.AddWithValue("@inneLogin", textHandlowcyLoginInne.Text.Trim());
                    poi.Parameters.AddWithValue("@inneHaslo", textHandlowcyHasloInne.Text.Trim());
                    poi.Parameters.AddWithValue("@email", textEmail.Text.Trim());
                    poi.Parameters.AddWithValue("@telefon", textTelefon.Text.Trim());
                    poi.ExecuteNonQuery();

                    con.Close();
                    // Reloads the list so the new row appears and is loaded into the editor.
                    btHandlowcy_Click(null, null);
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message);
                }
            }

            if (btHandlowcyZapisz.Text == "Popraw")
            {
                if (textNazwisko.Text.Trim() == "" || textImie.Text.Trim() == "")
                {
                    MessageBox.Show("Podaj imię i nazwisko");
                    return;
                }
              
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                try
                {
                    // Updates every editable column of the row with id textHandlowcyId. The id
                    // itself is not changed.
                    string zap = " update zenvodor_wyp__sl_handlowcy set rezh_nazwisko = @nazwisko, rezh_imie=@imie,rezh_uprawnienia=" + nrUpr.Value.ToString("n0") + ",rezh_prowizjaU=" + nrProwUs.Value.ToString("n0") + ",rezh_prowizjaT=" + nrProwTw.Value.ToString("n0") + ", rezh_del=" + chHandlowiecDel +
                        ", rezh_haslo=@haslo,rezh_stanPilnuj = " + chHandlowiecPilnuj + " , rezh_inneLogin= @inneLogin, rezh_inneHaslo=@inneHaslo, rezh_email = " +
                        "@email,rezh_telefon = @telefon where rezh_id=@id ";
                    
                    SqlCommand poi = new SqlCommand(zap, con);
                    poi.Parameters.AddWithValue("@nazwisko", textNazwisko.Text.Trim());
                    poi.Parameters.AddWithValue("@imie", textImie.Text.Trim());
                    poi.Parameters.AddWithValue("@haslo", textHaslo.Text.Trim());
                    poi.Parameters.AddWithValue("@inneLogin", textHandlowcyLoginInne.Text.Trim());
                    poi.Parameters.AddWithValue("@inneHaslo", textHandlowcyHasloInne.Text.Trim());
                    poi.Parameters.AddWithValue("@email", textEmail.Text.Trim());
                    poi.Parameters.AddWithValue("@telefon", textTelefon.Text.Trim());
                    poi.Parameters.AddWithValue("@id", textHandlowcyId.Text);
                    poi.ExecuteNonQuery();

                    con.Close();
                    btHandlowcy_Click(null, null);
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message);
                }            
                    
            }
        }

        /// <summary>
        /// Deletes the handlowcy row shown in the editor after a Yes/No confirmation.
        /// </summary>
        private void btHandlowcyUsun_Click(object sender, EventArgs e)
        {
            // The record with id "1" can never be deleted. The check compares the id text as a
            // string.
            if (textHandlowcyId.Text == "1")
            {
                MessageBox.Show("Nie można usunąć szefa.");
                return;
            }
            
            DialogResult odp = MessageBox.Show("Usuń", "Usuń", MessageBoxButtons.YesNo);

            if (odp == DialogResult.Yes)
            {
                          
                // The delete runs only in "Popraw" mode, that is, when a saved row is loaded.
                // Answering Yes in "Dodaj" mode does nothing.
                if (btHandlowcyZapisz.Text == "Popraw")
                {
                    SqlConnection con = new SqlConnection(polacz);
                    con.Open();
                    try
                    {
                        string zap = "delete from  zenvodor_wyp__sl_handlowcy where rezh_id=@id ";

                        SqlCommand poi = new SqlCommand(zap, con);
                        poi.Parameters.AddWithValue("@id", textHandlowcyId.Text);
                        poi.ExecuteNonQuery();

                        con.Close();
                        btHandlowcy_Click(null, null);
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show(ee.Message);
                    }
                }
            }
            else if (odp == DialogResult.No) return;
        }

        /// <summary>
        /// Changing the kind filter reloads the template list, so the filter applies at once.
        /// </summary>
        private void cbWzorceWydrukowRodzajFiltr_SelectedIndexChanged(object sender, EventArgs e)
        {
            btWzorceWydrukow_Click(null, null);
        }

        /// <summary>
        /// Lists the print templates for the selected context, filtered by kind. It requires a
        /// permission level of at least 3 and also shows the filter combo box and its labels.
        /// </summary>
        private void btWzorceWydrukow_Click(object sender, EventArgs e)
        {
            string czyderlink="";
            try
            {
                czyderlink = dgvSlownik.CurrentRow.Cells[0].Value.ToString();
            }
            catch
            {
            }
            ukryj();
            if (Program.Properties.Settings.Default.programUzytkownikUpr < 3)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            gbWzorceWydrukow.Dock = DockStyle.Fill;
            cbWzorceWydrukowRodzajFiltr.Visible = true;
            laPrzenies.Visible = true;
            label35.Visible = true;
            gbWzorceWydrukow.BringToFront();
            gbWzorceWydrukow.Visible = true;
            dgvSlownik.Visible = true;

            SqlConnection con = new SqlConnection(polacz);
            con.Open();
            // Excludes templates with an empty name and templates that belong to another
            // programWybranyPrzeznaczenie. Rows are sorted by kind, then name, joined with a
            // space.
            string zap = "select rezw_id id,rezw_nazwa Nazwa,rezw_rodzaj [Rodzaj wydruku],rezw_domyslny [Domyślny] ,rezw_kopii Kopii,[rezw_twpw1] TwPw1,[rezw_twpw2] TwPw2 ,"+
                "[rezw_innaDrukarka] ,[rezw_innaDrukarkaNazwa] ,[rezw_marginesL] ,[rezw_marginesP] ,[rezw_marginesG] ,[rezw_marginesD], rezw_nazwaEmail, rezw_nazwaEmailTresc " +
                "from zenvodor_wyp__sl_wzorceWydrukow  where rezw_nazwa <>'' and  rezw_przeznaczenie='" + Program.Properties.Settings.Default.programWybranyPrzeznaczenie + "' and rezw_rodzaj like '%' + @filtr + '%' order by rezw_rodzaj+' '+rezw_nazwa ";

            SqlDataAdapter adap = new SqlDataAdapter(zap, con);
            // "WSZYSTKIE" is replaced by "", which turns the pattern into '%%' and matches every
            // non-null kind. Any other text matches as a substring, so "Faktura" becomes
            // '%Faktura%'.
            adap.SelectCommand.Parameters.AddWithValue("@filtr", cbWzorceWydrukowRodzajFiltr.Text.Replace("WSZYSTKIE", ""));
            DataTable dt = new DataTable();
            adap.Fill(dt);
            con.Close();
            dgvSlownik.RowHeadersVisible = false;
            dgvSlownik.DataSource = dt;
            dgvSlownik.Refresh();
            // Hides the printer, margin and e-mail columns in the grid. They stay in the bound
            // table, where the cell-click handler can read them.
            foreach (DataGridViewColumn kol in dgvSlownik.Columns)
            {
                if (kol.Name == "id" || kol.Name == "rezr_kR" || kol.Name == "rezr_kG" || kol.Name == "rezr_kB"
                    || kol.Name == "DEL" || kol.Name == "rezw_innaDrukarka" || kol.Name == "rezw_innaDrukarkaNazwa"
                    || kol.Name == "rezw_marginesL" || kol.Name == "rezw_marginesP" || kol.Name == "rezw_marginesG" || kol.Name == "rezw_marginesD" 
                    || kol.Name == "rezw_nazwaEmail" || kol.Name == "rezw_nazwaEmailTresc")
                {
                    kol.Visible = false;
                }

                if (kol.Name == "Opis" || kol.Name == "Wartość")
                {
                    kol.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    kol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                }

                if (kol.Name == "Prow.usł." || kol.Name == "Prow.tow." || kol.Name == "Upr.")
                {
                    kol.DefaultCellStyle.Format = "n0";
                    kol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            try
            {
                dgvSlownik_CellClick(dgvSlownik, new DataGridViewCellEventArgs(0, 0));
            }
            catch
            {
            }
            znajdzWiersz(czyderlink);

        }

        /// <summary>
        /// Opens the HTML editor for the template loaded in the editor fields.
        /// </summary>
        private void btWzorceWydrukowEdytujHtml_Click(object sender, EventArgs e)
        {
            // The template must already be saved. In "Dodaj" mode there is no id to edit.
            if (btWzorceWydrukowZapisz.Text != "Popraw")
            {
                MessageBox.Show("Najpierw zapisz wzorzec, a następnie go popraw");
                return;
            }

            // String.Contains is case-sensitive, so only the lowercase marker "(standard)" in the
            // name blocks editing.
            if (textWzorceWydrukowNazwa.Text.Contains("(standard)"))
            {
                MessageBox.Show("Nie można edytowac wzorców standardowych, najpierw dodaj swój wzorzec.");
                return;
            }

            // The editor runs modally and gets the template id. The using block disposes of the
            // form when the dialog closes.
            using (slownikiEdytorHtml form = new slownikiEdytorHtml() {idWzorca=textWzorceWydrukowId.Text })
            {
                form.ShowDialog();
            }

        }

        /// <summary>
        /// Starts edit.exe from the application folder to edit the loaded template, and waits for
        /// it to exit.
        /// </summary>
        private void btWzorceWydrukowEdytuj_Click(object sender, EventArgs e)
        {
            if (btWzorceWydrukowZapisz.Text != "Popraw")
            {
                MessageBox.Show("Najpierw zapisz wzorzec, a następnie go popraw");
                return;
            }
            
            
            System.Diagnostics.ProcessStartInfo uruchom = new System.Diagnostics.ProcessStartInfo();
            uruchom.FileName = Application.StartupPath + "\\edit.exe";

            // Four quoted arguments are passed in this order: the connection string, "Edycja", the
            // template id and "email".
            string argume = "\"" + polacz.ToString() + "\"";
            argume = argume + " \"Edycja\"";
            argume = argume + " \"" + textWzorceWydrukowId.Text + "\"";
            argume = argume + " \"email\"";

            uruchom.Arguments = argume;

            // WaitForExit blocks the form's thread until the external editor closes.
            System.Diagnostics.Process pro = Process.Start(uruchom);
            pro.WaitForExit();
        }

        /// <summary>
        /// Saves a print template. It can also make the template the default for its kind, and it
        /// stores the margins in inches converted from the millimetre fields.
        /// </summary>
        private void btWzorceWydrukowZapisz_Click(object sender, EventArgs e)
        {
            string chWzorceWydrukowDel = "0";

            if (chWzorceWydrukow.Checked == true)
            {
                chWzorceWydrukowDel = "1";
            }

            string chWzorceTwPw1 = "0";

            if (this.chWzorceTwPw1.Checked == true)
            {
                chWzorceTwPw1 = "1";
            }

            string chWzorceTwPw2 = "0";

            if (this.chWzorceTwPw2.Checked == true)
            {
                chWzorceTwPw2 = "1";
            }

            // Margins start at zero and the printer at the Windows default. These values are only
            // replaced for names that do not contain the marker checked below.
            decimal mlewy = 0.000000M;
            decimal mprawy = 0.000000M;
            decimal mgorny = 0.000000M;
            decimal mdolny = 0.000000M;
            string drukarka = "Domyślna Windows";

            // The check is case-sensitive: it looks for "(Standard)" with a capital S, while the
            // edit and delete handlers look for "(standard)".
            if (!textWzorceWydrukowNazwa.Text.Contains("(Standard)"))
            {
                // Millimetres are divided by 25.4 to give inches. For example, 25.4 mm gives 1 and
                // 10 mm gives 0.3937007…, which is written as 0.393701.
                mlewy = nrWzorceWydrukowMl.Value / 25.4M;
                mprawy = nrWzorceWydrukowMp.Value / 25.4M;
                mgorny = nrWzorceWydrukowMg.Value / 25.4M;
                mdolny = nrWzorceWydrukowMd.Value / 25.4M;
                if (chWzorceWydrukowDrukarkaInna.Checked) drukarka = cbWzorceWydrukowDrukarkaInna.Text;
            }

            if (btWzorceWydrukowZapisz.Text == "Dodaj")
            {
                if (textWzorceWydrukowNazwa.Text.Trim() == "" || cbWzorceWydrukowRodzaj.Text.Trim() == "")
                {
                    MessageBox.Show("Podaj nazwę wydruku i wybierz rodzaj wydruku");
                    return;
                }

                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                try
                {
                    string zapDomyslny = "";
                    // When the default flag is set, a preceding UPDATE clears rezw_domyslny on
                    // every template of the same kind and context. Because the clear runs before
                    // the INSERT in the same batch, the new row ends up as the only default for
                    // its kind.
                    if (chWzorceWydrukowDel == "1") zapDomyslny = zapDomyslny + " update zenvodor_wyp__sl_wzorceWydrukow set rezw_domyslny = 0 where rezw_nazwa <>'' and  rezw_przeznaczenie='" + Program.Properties.Settings.Default.programWybranyPrzeznaczenie + "' and rezw_rodzaj=@rodzaj ";


                    // The body rezw_tresc is copied from the template of the same kind and context
                    // whose rezw_id is negative. If there is no such row the body is NULL, and the
                    // scalar subquery must return at most one row. Margins are formatted with
                    // "n6", and commas are replaced by dots so the SQL gets a decimal point under
                    // cultures that use a decimal comma. The boolean is turned into 1 or 0 by
                    // replacing "True" and "False".
                    string zap = zapDomyslny + " insert into zenvodor_wyp__sl_wzorceWydrukow (rezw_id,rezw_nazwa,rezw_rodzaj,rezw_tresc,rezw_domyslny,rezw_przeznaczenie,rezw_kopii, rezw_twpw1, rezw_twpw2,[rezw_innaDrukarka] ,[rezw_innaDrukarkaNazwa] ,[rezw_marginesL] ,[rezw_marginesP] ,[rezw_marginesG] ,[rezw_marginesD]" +
                        ",rezw_nazwaEmail,rezw_nazwaEmailTresc) values ((select ISNULL(MAX(rezw_id)+1,1) from zenvodor_wyp__sl_wzorceWydrukow) ,@nazwa,@rodzaj," +
                        "(select rezw_tresc from zenvodor_wyp__sl_wzorceWydrukow  where rezw_nazwa <>'' and  rezw_przeznaczenie='" + Program.Properties.Settings.Default.programWybranyPrzeznaczenie + "' and rezw_rodzaj=@rodzaj and rezw_id<0 ),"
                        + chWzorceWydrukowDel + ",'" + Program.Properties.Settings.Default.programWybranyPrzeznaczenie + "'," + nrWzorceKopii.Value.ToString("n0") + "," + chWzorceTwPw1 + "," + chWzorceTwPw2 + "," + chWzorceWydrukowDrukarkaInna.Checked.ToString().Replace("True","1").Replace("False","0") + ", @drukarkaNazwa," + mlewy.ToString("n6").Replace(",", ".") + "," + mprawy.ToString("n6").Replace(",", ".") + "," + mgorny.ToString("n6").Replace(",", ".") + "," + mdolny.ToString("n6").Replace(",", ".") +
                        ",@nazwaEmail,@nazwaEmailTresc) ";

                    
                    SqlCommand poi = new SqlCommand(zap, con);
                    poi.Parameters.AddWithValue("@nazwa", textWzorceWydrukowNazwa.Text.Trim());
                    poi.Parameters.AddWithValue("@rodzaj", cbWzorceWydrukowRodzaj.Text.Trim());
                    poi.Parameters.AddWithValue("@drukarkaNazwa", cbWzorceWydrukowDrukarkaInna.Text.ToString());
                    poi.Parameters.AddWithValue("@nazwaEmail", textWzorceWydrukowNazwaEmail.Text.Trim());
                    poi.Parameters.AddWithValue("@nazwaEmailTresc", textWzorceWydrukowNazwaEmailTresc.Text.Trim());
                    poi.ExecuteNonQuery();

                    // Reloads the list after a successful insert. Here the connection is closed
                    // after the try/catch, so it is closed in both the success and the error path.
                    btWzorceWydrukow_Click(null, null);
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message);
                }
                con.Close();

            }

            if (btWzorceWydrukowZapisz.Text == "Popraw")
            {
                if (textWzorceWydrukowNazwa.Text.Trim() == "" || cbWzorceWydrukowRodzaj.Text.Trim() == "")
                {
                    MessageBox.Show("Podaj nazwę wydruku i wybierz rodzaj wydruku");
                    return;
                }

                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                try
                {
                    string zapDomyslny = "";
                    // The same default-clearing statement as for inserts. It runs before the
                    // UPDATE, so the edited row keeps the flag it is given.
                    if (chWzorceWydrukowDel == "1") zapDomyslny = zapDomyslny + " update zenvodor_wyp__sl_wzorceWydrukow set rezw_domyslny = 0 where rezw_nazwa <>'' and  rezw_przeznaczenie='" + Program.Properties.Settings.Default.programWybranyPrzeznaczenie + "' and rezw_rodzaj=@rodzaj ";


                    // Writes all editable columns of the template with id textWzorceWydrukowId.
                    // rezw_tresc and rezw_przeznaczenie are not changed.
                    string zap = zapDomyslny + " update zenvodor_wyp__sl_wzorceWydrukow set rezw_nazwa = @nazwa,rezw_rodzaj = @rodzaj, rezw_domyslny=" + chWzorceWydrukowDel + ",rezw_kopii=" + nrWzorceKopii.Value.ToString("n0") + ", rezw_twpw1=" + chWzorceTwPw1 + ", rezw_twpw2=" + chWzorceTwPw2 + ""+
                        ",[rezw_innaDrukarka]= " + chWzorceWydrukowDrukarkaInna.Checked.ToString().Replace("True", "1").Replace("False", "0") + ",[rezw_innaDrukarkaNazwa]= @drukarkaNazwa, [rezw_marginesL]=" + mlewy.ToString("n6").Replace(",", ".") + " ,[rezw_marginesP]=" + mprawy.ToString("n6").Replace(",", ".") + ",[rezw_marginesG]=" + mgorny.ToString("n6").Replace(",", ".") + ",[rezw_marginesD]=" + mdolny.ToString("n6").Replace(",", ".") +
                        ",rezw_nazwaEmail=@nazwaEmail,rezw_nazwaEmailTresc=@nazwaEmailTresc where rezw_id=@id ";

                    
                    SqlCommand poi = new SqlCommand(zap, con);
                    poi.Parameters.AddWithValue("@nazwa", textWzorceWydrukowNazwa.Text.Trim());
                    poi.Parameters.AddWithValue("@rodzaj", cbWzorceWydrukowRodzaj.Text.Trim());
                    poi.Parameters.AddWithValue("@drukarkaNazwa", cbWzorceWydrukowDrukarkaInna.Text.ToString());
                    poi.Parameters.AddWithValue("@nazwaEmail", textWzorceWydrukowNazwaEmail.Text.Trim());
                    poi.Parameters.AddWithValue("@nazwaEmailTresc", textWzorceWydrukowNazwaEmailTresc.Text.Trim());
                    poi.Parameters.AddWithValue("@id", textWzorceWydrukowId.Text);
                    poi.ExecuteNonQuery();

                    btWzorceWydrukow_Click(null, null);
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message);
                }
                con.Close();
            }
        }

        /// <summary>
        /// Deletes the loaded print template together with the rows that refer to it through
        /// khw_wydrukId.
        /// </summary>
        private void btWzorceWydrukowUsun_Click(object sender, EventArgs e)
        {
            // Templates whose name contains the lowercase "(standard)" cannot be deleted, and
            // neither can templates whose default checkbox is ticked.
            if (textWzorceWydrukowNazwa.Text.Contains("(standard)"))
            {
                MessageBox.Show("Nie można kasować wydruków standardowych");
                return;
            }

            if (chWzorceWydrukow.Checked == true)
            {
                MessageBox.Show("Nie można kasować wydruków domyślnych");
                return;
            }

            
            DialogResult odp = MessageBox.Show("Usuń", "Usuń", MessageBoxButtons.YesNo);

            if (odp == DialogResult.Yes)
            {
                          
                if (btWzorceWydrukowZapisz.Text == "Popraw")
                {
                    SqlConnection con = new SqlConnection(polacz);
                    con.Open();
                    try
                    {
                        // Both DELETE statements run as one batch with the same @id parameter, so
                        // the template and the rows that refer to it are removed in a single call.
                        string zap = " delete from  [zenvodor_wyp__sl_wzorceWydrukow] where rezw_id=@id ";
                        zap = zap + " delete from  [zenvodor_wyp__KantrahenciWydruki] where khw_wydrukId=@id ";

                        SqlCommand poi = new SqlCommand(zap, con);
                        poi.Parameters.AddWithValue("@id", textWzorceWydrukowId.Text);
                        poi.ExecuteNonQuery();

                        con.Close();
                        btWzorceWydrukow_Click(null, null);
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show(ee.Message);
                    }
                }
            }
            else if (odp == DialogResult.No) return;
        }

        /// <summary>
        /// Shows the mechnik dictionary in the shared grid. It requires a permission level of at
        /// least 10 and follows the same load, format, select and re-find steps as the other lists.
        /// </summary>
        private void btMechanicy_Click(object sender, EventArgs e)
        {
            string czyderlink = "";
            try
            {
                czyderlink = dgvSlownik.CurrentRow.Cells[0].Value.ToString();
            }
            catch
            {
            }
            ukryj();
            if (Program.Properties.Settings.Default.programUzytkownikUpr < 10)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            gbMechanicy.Dock = DockStyle.Fill;
            gbMechanicy.BringToFront();
            gbMechanicy.Visible = true;
            dgvSlownik.Visible = true;

            SqlConnection con = new SqlConnection(polacz);
            con.Open();
            // Excludes the row whose surname and first name, joined together, equal the dotted
            // literal. Rows are sorted by the same joined value.
            string zap = "select rezm_id id,rezm_nazwisko Nazwisko,rezm_imie Imię,rezm_oddzial [Oddział],rezm_prowizjaU [Prow.usł.],rezm_prowizjaT [Prow.tow.],rezm_del [Zablokowany ],rezm_haslo, rezm_akronim, rezm_tel, rezm_email " + "from zenvodor_wyp__sl_mechnik where rezm_nazwisko+rezm_imie<>' .......... ..........'  order by rezm_nazwisko+rezm_imie ";

            SqlDataAdapter adap = new SqlDataAdapter(zap, con);
            DataTable dt = new DataTable();
            adap.Fill(dt);
            con.Close();
            dgvSlownik.RowHeadersVisible = false;
            dgvSlownik.DataSource = dt;
            dgvSlownik.Refresh();
            foreach (DataGridViewColumn kol in dgvSlownik.Columns)
            {
                // Hides the id, password, acronym, phone and e-mail columns. They remain in the
                // bound table.
                if (kol.Name == "id" || kol.Name == "rezm_haslo" || kol.Name == "rezr_kG" || kol.Name == "rezr_kB"
                    || kol.Name == "DEL" || kol.Name == "rezm_akronim" || kol.Name == "rezm_tel" || kol.Name == "rezm_email")
                {
                    kol.Visible = false;
                }

                if (kol.Name == "Opis" || kol.Name == "Wartość")
                {
                    kol.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    kol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                }

                if (kol.Name == "Prow.usł." || kol.Name == "Prow.tow." || kol.Name == "Upr.")
                {
                    kol.DefaultCellStyle.Format = "n0";
                    kol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            try
            {
                dgvSlownik_CellClick(dgvSlownik, new DataGridViewCellEventArgs(0, 0));
            }
            catch
            {
            }
            // The branch field is assigned after the simulated cell click, so it shows the
            // ProgramSymbolZlec setting even if the click filled it with something else.
            textMechOddzial.Text = Program.Properties.Settings.Default.ProgramSymbolZlec;
            znajdzWiersz(czyderlink);


        }
        
        #endregion
    }
}
