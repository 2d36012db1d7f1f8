/*
 * Edits one commission entry before it is saved. The caller sets the public fields and
 * laRodzaj.Text, then shows the form. Load calls filtr, which binds the employee list and looks up
 * that employee's commission percent, then derives the rate and total from the given price and
 * quantity. Saving hands the values to menadzerDodajAkord.dodajAkord, and tryb "Auto" saves at
 * once without user input.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace Program
{
    public partial class menadzerPoprawAkord : Form
    {
        public menadzerPoprawAkord()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Set by the caller before Load: mechanik is the display text used to preselect the
        /// employee, akCena the price the percent applies to, akIlosc the quantity.
        /// </summary>
        public string tryb = "", mechanik = ".......... ..........", akId="0"; public decimal akIlosc = 0, akCena = 0;
       

        #region wewn
        string polacz = Properties.Settings.Default.connectString;
        public string dokId = "0", dokTyp = "0", dokPozId = "0", dokPozTyp = "0", dokTwId = "0";

        #endregion

        /// <summary>
        /// The percent is found in order: the employee's base rate, then a per-item row replaces it
        /// if one exists, else a per-group row. An empty result throws at Rows[0] and falls through
        /// to the next step.
        /// </summary>
        private void filtr()
        {
            SqlConnection con= new SqlConnection(polacz);con.Open(); 
            // The list holds the placeholder row plus employees whose branch matches the
            // ProgramSymbolZlec setting.
            string zap = "select rezm_id id,LTRIM( rezm_nazwisko)+' '+LTRIM( rezm_imie) nazwa from zenvodor_wyp__sl_mechnik where rezm_nazwisko+' '+rezm_imie =' ..........  ..........' or rezm_oddzial=@oddzial  order by rezm_nazwisko+' '+rezm_imie ";
            SqlDataAdapter sda = new SqlDataAdapter(zap, con);
            sda.SelectCommand.Parameters.AddWithValue("@oddzial", Properties.Settings.Default.ProgramSymbolZlec ?? "");
            System.Data.DataTable dt = new System.Data.DataTable();
            sda.Fill(dt);
            cbMechanik.ValueMember = "id"; cbMechanik.DisplayMember = "nazwa"; cbMechanik.DataSource = dt;
            // Setting Text selects the matching item, and its SelectedValue feeds every query
            // below.
            try { cbMechanik.Text = mechanik; }
            catch { cbMechanik.Text = ".......... .........."; }
            #region prowizja
            string zap2 = "select  rezm_prowizjaT T, rezm_prowizjaU U  from zenvodor_wyp__sl_mechnik where rezm_id=@mechId";
            SqlDataAdapter sda2 = new SqlDataAdapter(zap2, con);
            sda2.SelectCommand.Parameters.AddWithValue("@mechId", cbMechanik.SelectedValue ?? DBNull.Value);
            System.Data.DataTable dt2 = new System.Data.DataTable();
            sda2.Fill(dt2);
            // laRodzaj.Text must still hold the raw code here, since Load rewrites it only after
            // filtr. "T" reads column T, anything else U. No row, or a value outside nrProwizja's
            // range (no Maximum is set, so 0–100), leaves 0.
            try { if (laRodzaj.Text == "T") { nrProwizja.Value = Convert.ToDecimal(dt2.Rows[0][0].ToString()); } else { nrProwizja.Value = Convert.ToDecimal(dt2.Rows[0][1].ToString()); } }
            catch { nrProwizja.Value = 0; }

            zap2 = "select wyk_prowizja from zenvodor_wyp_MenWylkuczeniaTowary inner join tw__Towar on wyk_twId=tw_id where wyk_mechId=@mechId and wyk_twId=@twId";
            // Only the joined item table differs by the sqlProgram setting; the filter and result
            // column stay the same.
            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                zap2 = "select wyk_prowizja from zenvodor_wyp_MenWylkuczeniaTowary inner join ModelDanychContainer.Asortymenty tw on wyk_twId=tw.id where wyk_mechId=@mechId and wyk_twId=@twId";

            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                zap2 = "select wyk_prowizja from zenvodor_wyp_MenWylkuczeniaTowary inner join zenvodor_wyp__towary on wyk_twId=tw_id where wyk_mechId=@mechId and wyk_twId=@twId";

            SqlDataAdapter sda3 = new SqlDataAdapter(zap2, con);
            sda3.SelectCommand.Parameters.AddWithValue("@mechId", cbMechanik.SelectedValue ?? DBNull.Value);
            sda3.SelectCommand.Parameters.AddWithValue("@twId", (object)dokTwId ?? DBNull.Value);
            System.Data.DataTable dt3 = new System.Data.DataTable();
            sda3.Fill(dt3);
            try { nrProwizja.Value = Convert.ToDecimal(dt3.Rows[0][0].ToString()); }
            catch
            {
                // Reached only when no per-item row exists. ORDER BY puts the smallest group
                // percent first. If this is also empty, the base rate stays.
                zap2 = "declare @grupa varchar (500) set @grupa = (select grt_Nazwa from sl_GrupaTw inner join tw__Towar on tw_IdGrupa=grt_id where tw_id=@twId ) \r\nselect wyk_prowizja from zenvodor_wyp_MenWylkuczeniaTowary inner join sl_GrupaTw on wyk_Grupa=grt_Nazwa where wyk_mechId=@mechId and wyk_Grupa=@grupa order by wyk_prowizja";

                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                    zap2 = "declare @grupa varchar (500) set @grupa = (select grt.Nazwa from ModelDanychContainer.GrupyAsortymentu grt inner join ModelDanychContainer.Asortymenty tw on grt.id=tw.Grupa_Id where tw.id=@twId) \r\nselect wyk_prowizja from zenvodor_wyp_MenWylkuczeniaTowary inner join ModelDanychContainer.GrupyAsortymentu grt  on wyk_Grupa=grt.Nazwa where wyk_mechId=@mechId and wyk_Grupa=@grupa order by wyk_prowizja";


                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                    zap2 = "declare @grupa varchar (500) set @grupa = (select tw_grupa from zenvodor_wyp__towary where tw_id=@twId) \r\nselect wyk_prowizja from zenvodor_wyp_MenWylkuczeniaTowary inner join zenvodor_wyp__towary on wyk_Grupa=tw_grupa where wyk_mechId=@mechId and wyk_Grupa=@grupa order by wyk_prowizja";

                SqlDataAdapter sda4 = new SqlDataAdapter(zap2, con);
                sda4.SelectCommand.Parameters.AddWithValue("@mechId", cbMechanik.SelectedValue ?? DBNull.Value);
                sda4.SelectCommand.Parameters.AddWithValue("@twId", (object)dokTwId ?? DBNull.Value);
                System.Data.DataTable dt4 = new System.Data.DataTable();
                sda4.Fill(dt4);
                try { nrProwizja.Value = Convert.ToDecimal(dt4.Rows[0][0].ToString()); }
                catch { }
            }
            #endregion
            con.Close();
        }

        private void menadzerPoprawAkord_Load(object sender, EventArgs e)
        {
            filtr();
            #region czy produkt
            // Replaces the code with display text once filtr has used it.
            if (laRodzaj.Text=="T") { laRodzaj.Text = "% za Towar"; }
            else { laRodzaj.Text = "% za Usługę"; }
            // The percent becomes part of the saved name. For example, "Oil" at 12.5 gives "Oil -
            // Prow: 12.50%", with the separator taken from the current culture.
            textNazwa.Text = textNazwa.Text+" - Prow: "+nrProwizja.Value.ToString("n2")+"%";
            #endregion
            nrIlosc.Value = akIlosc;
            // Rate is price times percent over 100, e.g. 200 at 15% gives 30. A result outside the
            // control's range throws, and the error is ignored.
            try { nrStawka.Value = akCena / 100 * nrProwizja.Value; }
            catch {
                }
            // The total is filled only when price, quantity and percent are all non-zero, e.g. 2 ×
            // 30 = 60. Otherwise it stays 0.
            if (akCena != 0 && akIlosc != 0 && nrProwizja.Value != 0)
            {
                nrIlosc.Value = akIlosc;
                nrStawka.Value =akCena / 100 * nrProwizja.Value;
                nrRazem.Value = nrIlosc.Value * nrStawka.Value;
            }
            // Auto mode saves and closes the form while it is still loading.
            if (tryb == "Auto")
            {
                btZapisz_Click(null,null);
            }
        }

        /// <summary>
        /// Amounts use invariant culture, with two decimals for the rate and three for the
        /// quantity. DialogResult is OK only when dodajAkord returns true; with no employee
        /// selected the form closes without saving.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {
            menadzerDodajAkord mda = new menadzerDodajAkord();
            if (cbMechanik.SelectedValue == null) { Close(); return; }
            if (mda.dodajAkord("", cbMechanik.SelectedValue.ToString(), dtZlecOtwarcie.Value.ToString("yyyyMMdd"), textNazwa.Text.Trim(), textOpis.Text.Trim(), nrStawka.Value.ToString("f2", CultureInfo.InvariantCulture), nrIlosc.Value.ToString("f3", CultureInfo.InvariantCulture), dokId, dokTyp, dokPozId, dokPozTyp ))
            { DialogResult = DialogResult.OK; Close(); }
            else Close();
        }

        /// <summary>
        /// Closes without setting DialogResult, so a modal caller sees Cancel.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
