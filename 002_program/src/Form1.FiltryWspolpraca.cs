/*
 * Loads the lookup lists behind the order and reservation filter combo boxes from SQL Server,
 * applies saved visibility settings to those filters, and runs the database settings panel.
 * filtryZlec fills the order filters and then calls filtryZlecWidok, while filtryRez fills the
 * reservation filters and restores the time-step track bar. Both methods read the purpose
 * (przeznaczenie) and branch symbol from Properties.Settings.Default and pass them as query
 * parameters, so lists built from purpose-tagged tables only show rows for the active purpose. On
 * the settings panel, btTest checks the connection from ZrobTestConnString and then reloads the
 * integration-dependent lists through cbWspolpraca_SelectedIndexChanged. btZapisz runs userjezyk,
 * then the licence check, then UstawieniaZapis, in that order.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Drawing.Printing;
using System.Security.Cryptography;

namespace Program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Restores the advanced-search checkboxes and runs the colour readers first. It then opens
        /// one connection that all eight adapters share, so every Fill runs on the same open cnSql.
        /// Each result becomes a fresh DataTable, and that table is bound as the DataSource of one
        /// combo box. The method finishes with filtryZlecWidok, so visibility is applied only after
        /// every list is bound.
        /// </summary>
        private void filtryZlec()
        {
            chZlecKlientZaawansowany.Checked = Properties.Settings.Default.filtrySerwisKlientZaawansowany;
            // chOptKlientZaawansowany reads the same client setting as chZlecKlientZaawansowany,
            // so both checkboxes always start in the same state.
            chOptKlientZaawansowany.Checked= Properties.Settings.Default.filtrySerwisKlientZaawansowany;
            chZlecPojZaawansowany.Checked = Properties.Settings.Default.filtrySerwisPojazdZaawansowany;

            odczytKolorowZlecen();
            odczytKolorowZlecenTyp();
            odczytKolorowZlecenTypPod();

            // A null setting becomes an empty string, so each AddWithValue parameter carries a
            // value. With an empty purpose, only rows whose purpose column is empty match.
            string przeznaczenie = Properties.Settings.Default.programWybranyPrzeznaczenie ?? "";
            string oddzial = Properties.Settings.Default.ProgramSymbolZlec ?? "";

            SqlConnection cnSql = new SqlConnection(polacz);
            cnSql.Open();
            // Status list with two synthetic rows ahead of the real statuses. Id 0 ' Wszystkie'
            // has sort key -999 and id -1 ' * Wybrane' has -998, so 'Wszystkie' is first and
            // 'Wybrane' second. Real statuses follow, ordered by zlecs_dom and then by name.
            // Hidden, deleted and unnamed statuses are left out.
            string sqltSerwisRodzaj = "select -1 zlecs_id, ' * Wybrane' zlecs_nazwa,-998 nr union all select 0 zlecs_id, ' Wszystkie' zlecs_nazwa,-999 nr union all select zlecs_id, zlecs_nazwa,zlecs_dom from zenvodor_wyp__sl_zlecstatus where  zlecs_ukryj=0 and zlecs_nazwa<>'' and zlecs_del=0 and zlecs_przeznaczenie=@przeznaczenie  order by nr, zlecs_nazwa ";
            // Order-type list: the id 0 'Wszystkie' row has sort key -999, so it stays above every
            // real type, which is ordered by zlecr_dom and then by name.
            string sqltSerwisTyp= "select 0 zlecr_id, ' Wszystkie' zlecr_nazwa,-999 nr union all select zlecr_id, zlecr_nazwa,zlecr_dom from zenvodor_wyp__sl_zlecrodzaj where zlecr_nazwa<>'' and zlecr_del=0 and zlecr_przeznaczenie=@przeznaczenie  order by nr, zlecr_nazwa ";
            // Issuer list, not filtered by purpose. Because the list is ordered only by name, the
            // leading space keeps the id -1 'dowolny' row above surnames that start with a letter.
            string sqltSerwisWystawil = "select -1 id, ' Wystawił - dowolny' nazwa union all select rezh_id id, rezh_nazwisko+' '+rezh_imie nazwa  from zenvodor_wyp__sl_handlowcy where rezh_del=0 order by nazwa ";
            // Lead-person list, restricted to the current branch plus any row whose surname is the
            // dotted placeholder. The two leading spaces in the 'dowolny' label keep it above that
            // placeholder, which starts with only one space.
            string sqltSerwisWProwadzacy = "select -1 id, '  Prowadzący - dowolny' nazwa union all select rezm_id id,rezm_nazwisko+' '+rezm_imie nazwa from zenvodor_wyp__sl_mechnik where ( rezm_oddzial=@oddzial or rezm_nazwisko=' ..........')  and rezm_del=0 order by nazwa";
            string sqltSerwisPodTyp = "select 0 zlecrp_id, ' Podtyp - Wszystkie' zlecrp_nazwa,-999 nr union all select zlecrp_id, zlecrp_nazwa,zlecrp_dom from zenvodor_wyp__sl_zlecrodzajPod where zlecrp_nazwa<>'' and zlecrp_del=0 and zlecrp_przeznaczenie=@przeznaczenie  order by nr, zlecrp_nazwa ";
            // Branch list built with UNION, so a symbol found in orders, reservations and headers
            // appears only once with id 1. Id -1 carries the current branch symbol from settings
            // and id 0 is a dashed separator, and ordering by id puts the current branch first.
            // Example: with branch 'A' in settings and 'A' also in the tables, both (-1,'A') and
            // (1,'A') stay, because their ids differ.
            string sqltSerwisOddzial = "select -1 id, @oddzial nazwa union select 0 id, '---------' nazwa    union select 1, zl_nrroz from zenvodor_wyp_SerZlecenia where zl_przeznaczenie=@przeznaczenie group by zl_nrroz union  select 1 id, rez_nrroz from zenvodor_wyp__rezerwacje where rez_przeznaczenie=@przeznaczenie group by rez_nrroz  union select 1, nag_oddzialSymbol from zenvodor_wyp__sl_naglowki group by nag_oddzialSymbol  order by id,nazwa";
            // Vehicle-kind list: three fixed text rows with a leading space sort above the real
            // kinds, and GROUP BY makes each real kind appear once. Value and display are the same
            // text, so a selection is a string.
            string sqltPojRodzaj = "select ' Rodzaj - Wszystkie' poj_rodzaj union all select ' Rodzaj * Brak' union all select ' Rodzaj * Wybrane'  union all select poj_rodzaj from zenvodor_wyp_pojazdy where poj_rodzaj <>''  and poj_przeznaczenie=@przeznaczenie group by poj_rodzaj  order by poj_rodzaj ";
            // For purpose 'Urządzenia' only the fixed labels change, to 'Grupa'; the query body
            // and the poj_rodzaj column stay the same.
            if (Properties.Settings.Default.programWybranyPrzeznaczenie== "Urządzenia")
            {
                 sqltPojRodzaj = "select ' Grupa - Wszystkie' poj_rodzaj union all select ' Grupa * Brak' union all select ' Grupa * Wybrane'  union all select poj_rodzaj from zenvodor_wyp_pojazdy where poj_rodzaj <>''  and poj_przeznaczenie=@przeznaczenie group by poj_rodzaj  order by poj_rodzaj ";
            }

            // Body-type list, built the same way as the kind list: three fixed rows, then each
            // distinct non-empty poj_nadwozie for the purpose.
            string sqltPojNadwozie = "select ' Nadwozie - Wszystkie' poj_nadwozie union all select ' Nadwozie * Brak' union all select ' Nadwozie * Wybrane' union all select poj_nadwozie from zenvodor_wyp_pojazdy where poj_nadwozie<>''  and poj_przeznaczenie=@przeznaczenie   group by poj_nadwozie order by poj_nadwozie ";
            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
            { //nadwozie to rodzaj dla urzadzen
                sqltPojNadwozie = "select ' Rodzaj - Wszystkie' poj_nadwozie union all select ' Rodzaj * Brak' union all select ' Rodzaj * Wybrane' union all select poj_nadwozie from zenvodor_wyp_pojazdy where poj_nadwozie<>'' and poj_przeznaczenie=@przeznaczenie   group by poj_nadwozie order by poj_nadwozie ";
            }
            // Fill leaves an already open connection open, so the one Open/Close pair around this
            // block covers every query.
            SqlDataAdapter aptPojRodzaj= new SqlDataAdapter(sqltPojRodzaj, cnSql);
            aptPojRodzaj.SelectCommand.Parameters.AddWithValue("@przeznaczenie", przeznaczenie);
            DataTable tabelaPojRodzaj= new DataTable();
            aptPojRodzaj.Fill(tabelaPojRodzaj);
            // ValueMember and DisplayMember are set before DataSource, so the binding uses the
            // intended columns from the start.
            cbZlecPojRodzaj.ValueMember = "poj_rodzaj";
            cbZlecPojRodzaj.DisplayMember = "poj_rodzaj";
            cbZlecPojRodzaj.DataSource = tabelaPojRodzaj;

            SqlDataAdapter aptPojNadwozie = new SqlDataAdapter(sqltPojNadwozie, cnSql);
            aptPojNadwozie.SelectCommand.Parameters.AddWithValue("@przeznaczenie", przeznaczenie);
            DataTable tabelaPojNadwozie = new DataTable();
            aptPojNadwozie.Fill(tabelaPojNadwozie);
            cbZlecPojNadwozie.ValueMember = "poj_nadwozie";
            cbZlecPojNadwozie.DisplayMember = "poj_nadwozie";
            cbZlecPojNadwozie.DataSource = tabelaPojNadwozie;


            // Subtype list: the id 0 row comes first because of its sort key -999.
            SqlDataAdapter aptPodTyp = new SqlDataAdapter(sqltSerwisPodTyp, cnSql);
            aptPodTyp.SelectCommand.Parameters.AddWithValue("@przeznaczenie", przeznaczenie);
            DataTable tabelaPodTyp = new DataTable();
            aptPodTyp.Fill(tabelaPodTyp);
            cbZlecPodTyp.ValueMember = "zlecrp_id";
            cbZlecPodTyp.DisplayMember = "zlecrp_nazwa";
            cbZlecPodTyp.DataSource = tabelaPodTyp;

            SqlDataAdapter aptSerwisStatus= new SqlDataAdapter(sqltSerwisRodzaj, cnSql);
            aptSerwisStatus.SelectCommand.Parameters.AddWithValue("@przeznaczenie", przeznaczenie);
            DataTable tabelaSerwisStatus= new DataTable();
            aptSerwisStatus.Fill(tabelaSerwisStatus);
            cbZlecStatus.ValueMember = "zlecs_id";
            cbZlecStatus.DisplayMember = "zlecs_nazwa";
            cbZlecStatus.DataSource = tabelaSerwisStatus;

            SqlDataAdapter aptSerwisTyp = new SqlDataAdapter(sqltSerwisTyp, cnSql);
            aptSerwisTyp.SelectCommand.Parameters.AddWithValue("@przeznaczenie", przeznaczenie);
            DataTable tabelaSerwisTyp = new DataTable();
            aptSerwisTyp.Fill(tabelaSerwisTyp);
            cbZlecRodzaj.ValueMember = "zlecr_id";
            cbZlecRodzaj.DisplayMember = "zlecr_nazwa";
            cbZlecRodzaj.DataSource = tabelaSerwisTyp;

            // This query has no parameters, so none are added.
            SqlDataAdapter aptSerwisWystawil = new SqlDataAdapter(sqltSerwisWystawil, cnSql);
            DataTable tabelaSerwisWystawil = new DataTable();
            aptSerwisWystawil.Fill(tabelaSerwisWystawil);
            cbZlecWystawil.ValueMember = "id";
            cbZlecWystawil.DisplayMember = "nazwa";
            cbZlecWystawil.DataSource = tabelaSerwisWystawil;

            SqlDataAdapter aptSerwisProwadzacy = new SqlDataAdapter(sqltSerwisWProwadzacy, cnSql);
            // Only @oddzial is used by this query; the purpose is not involved.
            aptSerwisProwadzacy.SelectCommand.Parameters.AddWithValue("@oddzial", oddzial);
            DataTable tabelaSerwisProwadzacy = new DataTable();
            aptSerwisProwadzacy.Fill(tabelaSerwisProwadzacy);
            cbZlecProwadzacy.ValueMember = "id";
            cbZlecProwadzacy.DisplayMember = "nazwa";
            cbZlecProwadzacy.DataSource = tabelaSerwisProwadzacy;

            SqlDataAdapter aptSerwisOddzial = new SqlDataAdapter(sqltSerwisOddzial, cnSql);
            // The branch query uses both parameters: @oddzial for the id -1 row, and
            // @przeznaczenie to filter orders and reservations.
            aptSerwisOddzial.SelectCommand.Parameters.AddWithValue("@oddzial", oddzial);
            aptSerwisOddzial.SelectCommand.Parameters.AddWithValue("@przeznaczenie", przeznaczenie);
            DataTable tabelaSerwisOddzial = new DataTable();
            aptSerwisOddzial.Fill(tabelaSerwisOddzial);
            cbSerwisOddzial.ValueMember = "id";
            cbSerwisOddzial.DisplayMember = "nazwa";
            cbSerwisOddzial.DataSource = tabelaSerwisOddzial;

            // Closed after the last Fill; the visibility pass that follows needs no database.
            cnSql.Close();

            filtryZlecWidok();
        }
        /// <summary>
        /// Maps one boolean setting to each filter control. It reads no data and binds nothing, so
        /// its only effect is on visibility and enablement.
        /// </summary>
        private void filtryZlecWidok()
        {
            if (Properties.Settings.Default.filtrySerwisPodtyp)
            {
                cbZlecPodTyp.Visible = true;
            }
            else
            {
                cbZlecPodTyp.Visible = false;
            }

            if (Properties.Settings.Default.filtrySerwisWystawil)
            {
                cbZlecWystawil.Visible = true;
            }
            else
            {
                cbZlecWystawil.Visible = false;
            }

            if (Properties.Settings.Default.filtrySerwisProwadzacy)
            {
                cbZlecProwadzacy.Visible = true;
            }
            else
            {
                cbZlecProwadzacy.Visible = false;
            }

            if (Properties.Settings.Default.filtrySerwisRodzaj)
            {
                cbZlecPojRodzaj.Visible = true;
            }
            else
            {
                cbZlecPojRodzaj.Visible = false;
            }

            if (Properties.Settings.Default.filtrySerwisNadwozie)
            {
                cbZlecPojNadwozie.Visible = true;
            }
            else
            {
                cbZlecPojNadwozie.Visible = false;
            }

            if (Properties.Settings.Default.filtrySerwisInstynkt)
            {
                tZlecInstynkt.Visible = true;
            }
            else
            {
                tZlecInstynkt.Visible = false;
            }

            // In goods mode the branch label is hidden and both branch controls are disabled while
            // the goods text filter is shown. Otherwise it is the reverse, so the branch filter
            // and the goods filter are never offered together.
            if (Properties.Settings.Default.filtrySerwisTowary)
            {
                laOddzialZl.Visible = false;
                tZlecOddzial.Enabled = false;
                cbSerwisOddzial.Enabled = false;
                textSerwisFiltrTowar.Visible = true;
                laSerwisFiltrTowar.Visible = true;
            }
            else
            {
                textSerwisFiltrTowar.Visible = false;
                laSerwisFiltrTowar.Visible = false;
                laOddzialZl.Visible = true;
                tZlecOddzial.Enabled = true;
                cbSerwisOddzial.Enabled = true;
            }
        }
        /// <summary>
        /// Reservation-screen counterpart of filtryZlec, using the same one-connection pattern. The
        /// vehicle-derived lists only consider vehicles with poj_aktywny=1. After the connection
        /// closes, it restores the time-step track bar and the monthly-step checkbox from settings.
        /// </summary>
        private void filtryRez()
        {
            string przeznaczenie = Properties.Settings.Default.programWybranyPrzeznaczenie ?? "";
            string oddzial = Properties.Settings.Default.ProgramSymbolZlec ?? "";

            SqlConnection cnSql = new SqlConnection(polacz);
            cnSql.Open();
            string sqltWypRodzaj = "select ' Wszystkie' poj_rodzaj union all select poj_rodzaj from zenvodor_wyp_pojazdy where poj_rodzaj <>'' and poj_aktywny=1 and poj_przeznaczenie=@przeznaczenie group by poj_rodzaj  order by poj_rodzaj ";
            string sqltWypNadwozie = "select ' Wszystkie' poj_nadwozie union all select poj_nadwozie from zenvodor_wyp_pojazdy where poj_nadwozie<>'' and poj_aktywny=1 and poj_przeznaczenie=@przeznaczenie   group by poj_nadwozie order by poj_nadwozie ";
            string sqltPaliwo = "select ' Wszystkie' poj_paliwo union all select poj_paliwo from zenvodor_wyp_pojazdy where poj_paliwo<>'' and poj_aktywny=1 and poj_przeznaczenie=@przeznaczenie group by poj_paliwo order by poj_paliwo ";
            // Status list: the 'Wszystkie' row has rezs_kolejnosc -9999, so it sorts above real
            // statuses, which keep their configured order and are then sorted by name.
            string sqltWypStatus= "select 0 rezs_id, ' Wszystkie' rezs_nazwa, -9999 rezs_kolejnosc union all select rezs_id, rezs_nazwa, rezs_kolejnosc from zenvodor_wyp__sl_rezstatus where rezs_nazwa<>'' and rezs_del=0 and rezs_przeznaczenie=@przeznaczenie  order by rezs_kolejnosc, rezs_nazwa";
            // Reservation-type list sorted only by name; the leading space keeps the id 0
            // 'Wszystkie' row first.
            string sqltRezRodzaj = "select 0 rezr_id, ' Wszystkie' rezr_nazwa union all select rezr_id, rezr_nazwa from zenvodor_wyp__sl_rezrodzaj where rezr_nazwa<>'' and rezr_del=0 and rezr_przeznaczenie=@przeznaczenie order by rezr_nazwa  ";
            string sqltWypGrCenowa = "select ' Wszystkie gr.cenowe' poj_grupaCenowa union all select poj_grupaCenowa from zenvodor_wyp_pojazdy where poj_grupaCenowa<>'' and poj_aktywny=1 and poj_przeznaczenie=@przeznaczenie group by poj_grupaCenowa order by poj_grupaCenowa ";
            // Unlike the order branch list, this one adds id -2 ' Wszystkie oddziały' above the
            // current branch (-1). The separator (0) comes next, then every known branch symbol
            // with id 1. UNION removes duplicate symbols.
            string sqltWypOddzial = @"select -2 id,' Wszystkie oddziały' nazwa 
union 
select -1 id,@oddzial nazwa 
union 
select 0 id,'---' nazwa 
union 
select 1 id, zl_nrroz from zenvodor_wyp_SerZlecenia where zl_przeznaczenie = @przeznaczenie group by zl_nrroz
union 
select 1 id, rez_nrroz from zenvodor_wyp__rezerwacje where rez_przeznaczenie = @przeznaczenie  group by rez_nrroz
union 
select 1, nag_oddzialSymbol from zenvodor_wyp__sl_naglowki group by nag_oddzialSymbol
order by id, nazwa ";

            // The fills are independent of each other, so their order only decides which queries
            // run first on the shared connection.
            SqlDataAdapter aptWypGrCenowa = new SqlDataAdapter(sqltWypGrCenowa, cnSql);
            aptWypGrCenowa.SelectCommand.Parameters.AddWithValue("@przeznaczenie", przeznaczenie);
            DataTable tabelaWypGrCenowa = new DataTable();
            aptWypGrCenowa.Fill(tabelaWypGrCenowa);
            cbWypGrCenowa.ValueMember = "poj_grupaCenowa";
            cbWypGrCenowa.DisplayMember = "poj_grupaCenowa";
            cbWypGrCenowa.DataSource = tabelaWypGrCenowa;

            SqlDataAdapter aptWypRodzaj= new SqlDataAdapter(sqltWypRodzaj, cnSql);
            aptWypRodzaj.SelectCommand.Parameters.AddWithValue("@przeznaczenie", przeznaczenie);
            DataTable tabelaWypRodzaj= new DataTable();
            aptWypRodzaj.Fill(tabelaWypRodzaj);
            cbRodzaj.ValueMember = "poj_rodzaj";
            cbRodzaj.DisplayMember = "poj_rodzaj";
            cbRodzaj.DataSource = tabelaWypRodzaj;

            SqlDataAdapter aptWypNadwozie = new SqlDataAdapter(sqltWypNadwozie, cnSql);
            aptWypNadwozie.SelectCommand.Parameters.AddWithValue("@przeznaczenie", przeznaczenie);
            DataTable tabelaWypNadwozie = new DataTable();
            aptWypNadwozie.Fill(tabelaWypNadwozie);
            cbNadwozie.ValueMember = "poj_nadwozie";
            cbNadwozie.DisplayMember = "poj_nadwozie";
            cbNadwozie.DataSource = tabelaWypNadwozie;

            SqlDataAdapter aptWypPaliwo = new SqlDataAdapter(sqltPaliwo, cnSql);
            aptWypPaliwo.SelectCommand.Parameters.AddWithValue("@przeznaczenie", przeznaczenie);
            DataTable tabelaWypPaliwo = new DataTable();
            aptWypPaliwo.Fill(tabelaWypPaliwo);
            cbPaliwo.ValueMember = "poj_paliwo";
            cbPaliwo.DisplayMember = "poj_paliwo";
            cbPaliwo.DataSource = tabelaWypPaliwo;

            SqlDataAdapter aptRezStatus = new SqlDataAdapter(sqltWypStatus, cnSql);
            aptRezStatus.SelectCommand.Parameters.AddWithValue("@przeznaczenie", przeznaczenie);
            DataTable tabelaRezstatus = new DataTable();
            aptRezStatus.Fill(tabelaRezstatus);
            cbRezStatus.ValueMember = "rezs_id";
            cbRezStatus.DisplayMember = "rezs_nazwa";
            cbRezStatus.DataSource = tabelaRezstatus;

            SqlDataAdapter aptRezRodzaj = new SqlDataAdapter(sqltRezRodzaj, cnSql);
            aptRezRodzaj.SelectCommand.Parameters.AddWithValue("@przeznaczenie", przeznaczenie);
            DataTable tabelaRezRodzaj = new DataTable();
            aptRezRodzaj.Fill(tabelaRezRodzaj);
            cbRezRodzaj.ValueMember = "rezr_id";
            cbRezRodzaj.DisplayMember = "rezr_nazwa";
            cbRezRodzaj.DataSource = tabelaRezRodzaj;

            SqlDataAdapter aptWypOddzial = new SqlDataAdapter(sqltWypOddzial, cnSql);
            aptWypOddzial.SelectCommand.Parameters.AddWithValue("@oddzial", oddzial);
            aptWypOddzial.SelectCommand.Parameters.AddWithValue("@przeznaczenie", przeznaczenie);
            DataTable tabelaWypOddzial = new DataTable();
            aptWypOddzial.Fill(tabelaWypOddzial);
            cbWypOddzial.ValueMember = "id";
            cbWypOddzial.DisplayMember = "nazwa";
            cbWypOddzial.DataSource = tabelaWypOddzial;

            cnSql.Close();

            //trackBarPrecyzjaWypozyczalnia
            if (Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: 1 godz.")
            {
                // Maps the saved step text to a track bar position: '1 godz.' gives 2, 'Jak
                // czynne' gives 1 and '24 godz.' gives 0. Any other text leaves the track bar
                // where it was.
                trackBarPrecyzjaWypozyczalnia.Value = 2;
            }
            else
                if(Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: Jak czynne")
            {
                trackBarPrecyzjaWypozyczalnia.Value = 1;
            }
            else
                if(Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: 24 godz.")
            {
                trackBarPrecyzjaWypozyczalnia.Value = 0;
            }

            // Restores the monthly-step checkbox independently of the track bar value.
            chWypSkokMiesiaca.Checked = Properties.Settings.Default.oknoWypozyczalniaCzynneSkokCoMiesiac;

        }
        /// <summary>
        /// Passes a permission code to uprawnieniaOdczt and stops with a message if access is
        /// denied. Otherwise it hides the other panels and shows the settings panel sized to the
        /// space under the ribbon.
        /// </summary>
        private void btUstawieniaSQL_Click(object sender, EventArgs e)
        {

            if (uprawnieniaOdczt("10000103") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            paneleUkryj();
            // The panel sits 2 px from the left and 20 px below the ribbon. Its width is the
            // ribbon width minus 4 and its height is the form height minus 20, the ribbon height
            // and 50. Example: a 900 px form with a 120 px ribbon gives top 140 and height 710.
            panelUstawienia.Location = new Point(2, 20 + ribbon1.Size.Height);
            panelUstawienia.Size = new Size(ribbon1.Width - 4, this.Height - 20-ribbon1.Height-50);
            panelUstawienia.Visible =true ;
        }
        /// <summary>
        /// Connects with the test connection string and reads from master.dbo.syslogins. For each
        /// login whose name has neither '##' nor 'cdn', it generates an ALTER LOGIN statement that
        /// sets the default language to us_english. Each statement then runs on its own open/close
        /// of the connection. A failing statement is ignored, so the next logins are still tried. A
        /// failure to connect or read ends the method quietly, so btZapisz carries on either way.
        /// </summary>
        private void userjezyk()
        {
            try
            {
                SqlConnection cnSql = new SqlConnection(ZrobTestConnString());
                cnSql.Open();
                // quotename brackets each login name, so names with spaces or brackets still form
                // a valid statement.
                string sqltTest = "select 'alter login '+ quotename(name) + ' with DEFAULT_LANGUAGE = us_english ;' from master.dbo.syslogins  where name not like '%##%' and name not like '%cdn%'";
                SqlDataAdapter aptTest = new SqlDataAdapter(sqltTest, cnSql);
                DataSet ustawDataSet = new DataSet();
                aptTest.Fill(ustawDataSet);

                // The reading connection is closed here and reopened separately for each statement
                // in the loop.
                cnSql.Close();

                // x starts at -1 and is incremented first in each pass, so it always indexes the
                // same row as dr.
                int x = -1;
                foreach (DataRow dr in ustawDataSet.Tables[0].Rows)
                {
                    x++;
                    try
                    {
                        cnSql.Open();

                        string sql = ustawDataSet.Tables[0].Rows[x][0].ToString();
                        SqlCommand cmd = new SqlCommand(sql, cnSql);
                        cmd.ExecuteNonQuery();

                        cnSql.Close();
                    }
                    catch (Exception exc1)
                    {
                    }
                }
            }
            catch (Exception exc1)
            {
            }
        }

        /// <summary>
        /// Runs the login language change first. If the licence flag is false, it shows the licence
        /// dialog modally and reads the flag again. If the flag is still false, it returns before
        /// UstawieniaZapis, so nothing is saved. Any exception message is shown in a box.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {
            try
            {
                userjezyk();

                if (Properties.Settings.Default.lic_zgoda == false)
                {
                    licencja lic = new licencja();
                    lic.ShowDialog();
                    // The flag is read again because only the dialog can change it; the local
                    // licencja object is not inspected.
                    if (Properties.Settings.Default.lic_zgoda == false)
                    {
                        return;
                    }
                }

                UstawieniaZapis();


            }
            catch (Exception q)
            {
                MessageBox.Show(q.Message); 
            }
        }



        /// <summary>
        /// With Windows authentication checked, user name and password are not needed, so both
        /// boxes are disabled; unchecking enables them again.
        /// </summary>
        private void chkwindows_CheckedChanged(object sender, EventArgs e)
        {
            if (chkwindows.Checked)
            {
                textuser.Enabled = false;
                textpass.Enabled = false;
            }
            else
            {
                textuser.Enabled = true;
                textpass.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds cbOdzial, cbMagazyn and cbCeny for the integration named in cbWspolpraca.Text.
        /// Each branch opens its own connection from ZrobTestConnString and tries to reselect the
        /// values saved in settings. Text that matches no branch clears and disables cbMagazyn.
        /// dlaSystemu.Text is set after the try block, so it is copied even if loading failed.
        /// btTest calls this method with null arguments, which works because sender and e are never
        /// read.
        /// </summary>
        private void cbWspolpraca_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                #region wfmag
                // This branch binds one placeholder row (-1) to cbOdzial and the FIRMA list to
                // cbMagazyn. It does not change enablement or the chSubiektUruchamianie and
                // chNavireo checkboxes, so those keep whatever state the previous selection left.
                if (cbWspolpraca.Text == "WF-MAG")
                {
                    SqlConnection cnSql = new SqlConnection(ZrobTestConnString());
                    cnSql.Open();
                    using (SqlDataAdapter adapter = new SqlDataAdapter("select -1 id,'NIE DOTYCZY' nazwa   ", cnSql))
                    {
                        DataTable datatable = new DataTable();
                        // A CommandTimeout of 0 lets the query run without a time limit.
                        adapter.SelectCommand.CommandTimeout = 0;
                        adapter.Fill(datatable);

                        cbOdzial.ValueMember = "id";
                        cbOdzial.DisplayMember = "nazwa";
                        cbOdzial.DataSource = datatable;
                        try
                        {
                            // The reselect is wrapped in its own try, so an error here does not
                            // send control to the outer catch and skip the remaining lists.
                            cbOdzial.SelectedValue = Properties.Settings.Default.SubiektOddzial;
                        }
                        catch
                        {
                            cbOdzial.SelectedItem = 0;
                        }
                    }

                    using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT ID_FIRMY id,NAZWA nazwa FROM FIRMA  ", cnSql))
                    {
                        DataTable datatable = new DataTable();
                        adapter.SelectCommand.CommandTimeout = 0;
                        adapter.Fill(datatable);

                        cbMagazyn.ValueMember = "id";
                        cbMagazyn.DisplayMember = "nazwa";
                        cbMagazyn.DataSource = datatable;
                        // This assignment has no local try, so an exception here ends the branch
                        // through the outer catch.
                        cbMagazyn.SelectedValue = Properties.Settings.Default.SubiektMagazyn;
                    }
                }
                #endregion

                #region subiekt
                else if (cbWspolpraca.Text == "Subiekt GT lub Rewizor GT")
                {
                    // Labels the checkbox for running in a new window and shows it, enables
                    // chNavireo, and enables the warehouse and branch lists.
                    chSubiektUruchamianie.Text = "Uruchamiaj Subiekta w nowym oknie";
                    chSubiektUruchamianie.Visible = true;
                    chNavireo.Enabled = true;
                    cbMagazyn.Enabled = true;
                    cbOdzial.Enabled = true;
                    SqlConnection cnSql = new SqlConnection(ZrobTestConnString());
                    cnSql.Open();
                    // The branch list gets a single placeholder row with id -1.
                    using (SqlDataAdapter adapter = new SqlDataAdapter("select -1 id,'NIE DOTYCZY ale zaznacz to' nazwa   ", cnSql))
                    {
                        DataTable datatable = new DataTable();
                        adapter.SelectCommand.CommandTimeout = 0;
                        adapter.Fill(datatable);

                        cbOdzial.ValueMember = "id";
                        cbOdzial.DisplayMember = "nazwa";
                        cbOdzial.DataSource = datatable;
                        try
                        {
                            cbOdzial.SelectedValue = Properties.Settings.Default.SubiektOddzial;
                        }
                        catch
                        {
                            cbOdzial.SelectedItem = 0;
                        }
                    }

                    // Warehouses come from sl_Magazyn, with id as the value and symbol as the
                    // display text.
                    using (SqlDataAdapter adapter = new SqlDataAdapter("select mag_Id id,mag_Symbol nazwa from sl_Magazyn ", cnSql))
                    {
                        DataTable datatable = new DataTable();
                        adapter.SelectCommand.CommandTimeout = 0;
                        adapter.Fill(datatable);

                        cbMagazyn.ValueMember = "id";
                        cbMagazyn.DisplayMember = "nazwa";
                        cbMagazyn.DataSource = datatable;
                        try
                        {
                            cbMagazyn.SelectedValue = Properties.Settings.Default.SubiektMagazyn;
                        }
                        catch
                        {
                        }
                    }
                    cbCeny.Enabled = true;
                    // Builds up to ten rows from the single tw_parametr row with twp_id=1. Each id
                    // is a price column name, from 'tc_cenabrutto1' to 'tc_cenabrutto10', and its
                    // display text is that slot's configured label. Slots with an empty label are
                    // left out. Example: if only slots 1 and 3 have labels, the list holds
                    // tc_cenabrutto1 and tc_cenabrutto3, so the saved SubiektCeny value is a
                    // column name.
                    string sqltWypCeny = "select 'tc_cenabrutto1' as id, twp_nazwaceny1 as nazwa from tw_parametr where twp_id=1 and twp_nazwaceny1<>''  union select 'tc_cenabrutto2', twp_nazwaceny2 from tw_parametr where twp_id=1  and twp_nazwaceny2<>''  union select 'tc_cenabrutto3', twp_nazwaceny3 from tw_parametr where twp_id=1  and twp_nazwaceny3<>''  union select 'tc_cenabrutto4', twp_nazwaceny4 from tw_parametr where twp_id=1  and twp_nazwaceny4<>''  union select 'tc_cenabrutto5', twp_nazwaceny5 from tw_parametr where twp_id=1  and twp_nazwaceny5<>''  union select 'tc_cenabrutto6', twp_nazwaceny6 from tw_parametr where twp_id=1  and twp_nazwaceny6<>''  union select 'tc_cenabrutto7', twp_nazwaceny7 from tw_parametr where twp_id=1  and twp_nazwaceny7<>''  union select 'tc_cenabrutto8', twp_nazwaceny8 from tw_parametr where twp_id=1  and twp_nazwaceny8<>''  union select 'tc_cenabrutto9', twp_nazwaceny9 from tw_parametr where twp_id=1  and twp_nazwaceny9<>''  union select 'tc_cenabrutto10', twp_nazwaceny10 from tw_parametr where twp_id=1  and twp_nazwaceny10<>'' ";
                    using (SqlDataAdapter adapter = new SqlDataAdapter(sqltWypCeny, cnSql))
                    {
                        DataTable datatable = new DataTable();
                        adapter.SelectCommand.CommandTimeout = 0;
                        adapter.Fill(datatable);

                        cbCeny.ValueMember = "id";
                        cbCeny.DisplayMember = "nazwa";
                        cbCeny.DataSource = datatable;
                        try
                        {
                            cbCeny.SelectedValue = Properties.Settings.Default.SubiektCeny;
                        }
                        catch
                        {
                        }
                    }
                }
                #endregion

                #region samodzielny
                else if (cbWspolpraca.Text == "Tryb samodzielny ValraNex")
                {
                    // Hides the run-in-new-window checkbox and unchecks and disables chNavireo.
                    // All three lists get one placeholder row with id -1, so the saved settings
                    // can only match -1.
                    chSubiektUruchamianie.Text = "Uruchamiaj Subiekta w nowym oknie";
                    chSubiektUruchamianie.Visible = false;
                    chNavireo.Checked = false;
                    chNavireo.Enabled = false;
                    cbMagazyn.Enabled = true;
                    cbOdzial.Enabled = true;

                    SqlConnection cnSql = new SqlConnection(ZrobTestConnString());
                    cnSql.Open();
                    using (SqlDataAdapter adapter = new SqlDataAdapter("select -1 id,'NIE DOTYCZY, ale zaznacz to' nazwa   ", cnSql))
                    {
                        DataTable datatable = new DataTable();
                        adapter.SelectCommand.CommandTimeout = 0;
                        adapter.Fill(datatable);

                        cbOdzial.ValueMember = "id";
                        cbOdzial.DisplayMember = "nazwa";
                        cbOdzial.DataSource = datatable;
                        try
                        {
                            cbOdzial.SelectedValue = Properties.Settings.Default.SubiektOddzial;
                        }
                        catch
                        {
                            cbOdzial.SelectedItem = 0;
                        }
                    }

                    using (SqlDataAdapter adapter = new SqlDataAdapter("select -1 id,'NIE DOTYCZY, ale zaznacz to' nazwa   ", cnSql))
                    {
                        DataTable datatable = new DataTable();
                        adapter.SelectCommand.CommandTimeout = 0;
                        adapter.Fill(datatable);

                        cbMagazyn.ValueMember = "id";
                        cbMagazyn.DisplayMember = "nazwa";
                        cbMagazyn.DataSource = datatable;
                        try
                        {
                            cbMagazyn.SelectedValue = Properties.Settings.Default.SubiektMagazyn;
                        }
                        catch
                        {
                        }
                    }

                    cbCeny.Enabled = true;
                    string sqltWypCeny = "select -1 id,'NIE DOTYCZY, ale zaznacz to' nazwa   ";
                    using (SqlDataAdapter adapter = new SqlDataAdapter(sqltWypCeny, cnSql))
                    {
                        DataTable datatable = new DataTable();
                        adapter.SelectCommand.CommandTimeout = 0;
                        adapter.Fill(datatable);

                        cbCeny.ValueMember = "id";
                        cbCeny.DisplayMember = "nazwa";
                        cbCeny.DataSource = datatable;
                        try
                        {
                            cbCeny.SelectedValue = Properties.Settings.Default.SubiektCeny;
                        }
                        catch
                        {
                        }
                    }
                }
                #endregion

                #region nexo
                else if (cbWspolpraca.Text == "Subiekt NEXO lub Rewizor NEXO")
                {
                    // Relabels the checkbox as the keep-connection option and shows it, then
                    // unchecks and disables chNavireo.
                    chSubiektUruchamianie.Text = "Utrzymuj połączenie z NEXO (tryb Szybki)";
                    chSubiektUruchamianie.Visible = true;
                    chNavireo.Checked = false;
                    chNavireo.Enabled = false;
                    cbMagazyn.Enabled = true;
                    cbOdzial.Enabled = true;
                    SqlConnection cnSql = new SqlConnection(ZrobTestConnString());
                    cnSql.Open();
                    // Branch units come from the ModelDanychContainer schema, keyed by Id and
                    // shown by Symbol in symbol order.
                    using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT [Id] id,[Symbol] nazwa from ModelDanychContainer.JednostkiOrganizacyjne order by Symbol  ", cnSql))
                    {
                        DataTable datatable = new DataTable();
                        adapter.SelectCommand.CommandTimeout = 0;
                        adapter.Fill(datatable);

                        cbOdzial.ValueMember = "id";
                        cbOdzial.DisplayMember = "nazwa";
                        cbOdzial.DataSource = datatable;
                        try
                        {
                            cbOdzial.SelectedValue = Properties.Settings.Default.SubiektOddzial;
                        }
                        catch
                        {
                        }
                    }

                    // Warehouses come from the same schema, keyed by Id and shown by Symbol.
                    using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT [Id] id,[Symbol] nazwa  FROM [ModelDanychContainer].[Magazyny] ", cnSql))
                    {
                        DataTable datatable = new DataTable();
                        adapter.SelectCommand.CommandTimeout = 0;
                        adapter.Fill(datatable);

                        cbMagazyn.ValueMember = "id";
                        cbMagazyn.DisplayMember = "nazwa";
                        cbMagazyn.DataSource = datatable;
                        try
                        {
                            cbMagazyn.SelectedValue = Properties.Settings.Default.SubiektMagazyn;
                        }
                        catch
                        {
                        }
                    }
                    cbCeny.Enabled = true;
                    // Price lists come from the Cenniki table, keyed by Id and shown by their
                    // title.
                    string sqltWypCeny = "SELECT  [Id] id,[Tytul] nazwa from [ModelDanychContainer].[Cenniki] ";
                    using (SqlDataAdapter adapter = new SqlDataAdapter(sqltWypCeny, cnSql))
                    {
                        DataTable datatable = new DataTable();
                        adapter.SelectCommand.CommandTimeout = 0;
                        adapter.Fill(datatable);

                        cbCeny.ValueMember = "id";
                        cbCeny.DisplayMember = "nazwa";
                        cbCeny.DataSource = datatable;
                        try
                        {
                            cbCeny.SelectedValue = Properties.Settings.Default.SubiektCeny;
                        }
                        catch
                        {
                        }
                    }
                }
                #endregion

                else
                {
                    // Only the warehouse list is cleared and disabled here; cbOdzial and cbCeny
                    // keep what they last held.
                    cbMagazyn.DataSource = null;
                    cbMagazyn.Enabled = false;
                }
            }
            catch
            {
            }

            // Runs after the try/catch, so dlaSystemu shows the chosen integration even if loading
            // failed.
            dlaSystemu.Text = cbWspolpraca.Text;
        }

        /// <summary>
        /// Opens a connection with the current test connection string and reports success, then
        /// calls cbWspolpraca_SelectedIndexChanged so the integration lists reload from the
        /// reachable database. Only SqlException is caught and shown as a connection error.
        /// </summary>
        private void btTest_Click(object sender, EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection();
            try
            {
                myConnection.ConnectionString = ZrobTestConnString();
                myConnection.Open();
                MessageBox.Show("Połączenie do serwera SQL zakończone sukcesem!", "Połączono");
                myConnection.Close();
                // Runs only after a successful Open, so the lists are not rebuilt against a
                // database that could not be reached.
                cbWspolpraca_SelectedIndexChanged(null, null);
            }
            catch (SqlException wyjatek)
            {
                MessageBox.Show("Błąd połączenia ..." + wyjatek.Message, "Błąd w ustawieniach");
            }
        }
    }
}
