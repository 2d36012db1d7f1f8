/*
 * Issues a "WZv" document for the contract row selected in dgvUmowy and links it back to that
 * contract. It shares the branch check, the early DialogResult and the closing button3_Click call
 * with the SI handler. In the standalone mode it opens the fv dialog with type "20" and writes
 * dok_id into the link row. In the other cooperation mode it starts an InsERT GT session and
 * builds the document itself. The lines come from the contract row, from child reservations when
 * equipment is billed separately, from the reservation items, and from over-limit mileage and
 * fuel. The document is shown for editing, and the handler then stores its identifier and number
 * and optionally updates the reservation status. The session is ended in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MySql.Data.MySqlClient;
using InsERT;

namespace Program
{
    public partial class Umowy : Form
    {
        /// <summary>
        /// Both cooperation-mode checks below are independent ifs. A programWspolpraca value that
        /// matches neither of them issues nothing.
        /// </summary>
        private void tbtWypiszWzv_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvUmowy.CurrentRow.Index > -1)
                {
                    if ((czyFV()) == true) { return; }

                    // The branch check matches the SI handler: a contract from another branch
                    // needs the fixed permission code and a confirmation that defaults to No.
                    if (dgvUmowy.CurrentRow.Cells["umo_nrroz"].Value.ToString() != Properties.Settings.Default.ProgramSymbolZlec.ToString())
                    {
                        if (uprawnieniaOdczt("91107001") == false)
                        {
                            MessageBox.Show("Uwaga wystawiasz Dokument z innego oddziału niż Umowa (" + dgvUmowy.CurrentRow.Cells["umo_nrroz"].Value.ToString() + ")\r\n\r\nNie masz uprawnień do tej czynności. Zmień oddział", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        if (MessageBox.Show("Uwaga wystawiasz Dokument z innego oddziału niż Umowa (" + dgvUmowy.CurrentRow.Cells["umo_nrroz"].Value.ToString() + ")\r\n\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No) { return; }
                    }
                    // This is set before any document is issued, so it stays OK even when a later
                    // step returns or fails.
                    DialogResult = DialogResult.OK;

                    if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                    {
                        // dok_typ "20" with the "Wydanie zewnętrzne z VAT" captions selects the
                        // document kind in fv. zUmowy marks that the dialog was opened from
                        // contracts.
                        fv f = new fv();
                        f.zl_id = dgvUmowy.CurrentRow.Cells["rez_id"].Value.ToString();
                        f.zl_numer = dgvUmowy.CurrentRow.Cells["umo_nrpelny"].Value.ToString();
                        f.Size = Properties.Settings.Default.OknoSprzedazFV;
                        f.dok_typ = "20";
                        f.Text = "Wydanie zewnętrzne z VAT";
                        f.lbDokument.Text = "Wydanie zewnętrzne z VAT";
                        f.zUmowy = true;
                        f.ShowDialog();
                        if (f.DialogResult == DialogResult.OK)
                        {
                            try
                            {
                                // The link row is updated only when the dialog returns a non-empty
                                // dok_id.
                                if (f.dok_id != "")
                                {
                                    SqlConnection con = new SqlConnection(polacz);
                                    con.Open();
                                    try
                                    {
                                        string sql = "";
                                        // When rezerwacjeStatusPoSprzedaz is positive, the batch
                                        // also sets that status on the reservation and on all
                                        // reservations whose rez_idOjca points to it. The
                                        // parameters are supplied in both cases.
                                        sql = "update zenvodor_wyp_umowyFv set umof_idfv=@idfv  where umof_id=@umofId";
                                        if (Properties.Settings.Default.rezerwacjeStatusPoSprzedaz > 0)
                                        {
                                            sql += " update [zenvodor_wyp__rezerwacje] set [rez_status] = @status where [rez_id]=@rezId or [rez_idOjca] =@rezId";
                                        }
                                        SqlCommand cmd = new SqlCommand(sql, con);
                                        cmd.Parameters.AddWithValue("@idfv", f.dok_id);
                                        cmd.Parameters.AddWithValue("@umofId", dgvUmowy.CurrentRow.Cells["umof_id"].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@status", Properties.Settings.Default.rezerwacjeStatusPoSprzedaz);
                                        cmd.Parameters.AddWithValue("@rezId", f.zl_id);
                                        cmd.ExecuteNonQuery();
                                    }
                                    catch (Exception ex)
                                    {
                                        bladPowiazaniaZUmowa(ex);
                                    }
                                    con.Close();
                                }
                            }
                            catch (Exception ex)
                            {
                                bladPolaczeniaZBaza(ex);
                            }
                            // Printing follows an OK result whether or not the link succeeded,
                            // using the "Magazyn" print kind and dok_id.
                            if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie == true)
                            {
                                Drukuj drukuj = new Drukuj();
                                drukuj.rodzajWydruku = "Magazyn - Wydanie zewnętrzne z VAT";
                                drukuj.id = f.dok_id;
                                drukuj.ShowDialog();
                            }
                        }
                    }

                    if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                    {
                        // The session takes its server and database from application settings. It
                        // uses Windows authentication only when sqlLogowanie is exactly "True";
                        // otherwise it uses the stored SQL user and password. The operator name
                        // and password come from the program user settings.
                        GT gt = new GT();
                        gt.Produkt = ProduktEnum.gtaProduktSubiekt;
                        gt.Serwer = AppSettingManager.GetApplicationSettingActual("sqlSerwer");
                        gt.Baza = AppSettingManager.GetApplicationSettingActual("sqlBaza");
                        if (AppSettingManager.GetApplicationSettingActual("sqlLogowanie") == "True")
                        {
                            gt.Autentykacja = AutentykacjaEnum.gtaAutentykacjaWindows;
                        }
                        else
                        {
                            gt.Uzytkownik = AppSettingManager.GetApplicationSettingActual("sqlUser");
                            gt.UzytkownikHaslo = AppSettingManager.GetApplicationSettingActual("sqlPass");
                        }
                        gt.Operator = Properties.Settings.Default.programUzytkownikNazwiskoImie;
                        gt.OperatorHaslo = Properties.Settings.Default.programUzytkownikHaslo;
                        Subiekt sapi = null;
                        try
                        {
                            try
                            {
                                // SubiektUruchamianie chooses which pair of arguments Uruchom
                                // receives. sapi stays null if Uruchom throws.
                                if (Properties.Settings.Default.SubiektUruchamianie == true)
                                {
                                    sapi = (Subiekt)gt.Uruchom(1, 3);
                                }
                                else
                                {
                                    sapi = (Subiekt)gt.Uruchom(2, 4);
                                }

                                InsERT.SuDokument doc = null;
                                InsERT.SuPozycja poz = null;

                                // One connection serves the warehouse lookup and both item
                                // queries. SqlDataAdapter.Fill opens and closes a closed
                                // connection itself, so it is never opened explicitly here.
                                SqlConnection connMagSymbol = new SqlConnection(polacz);
                                SqlCommand cmdMagSymbol = new SqlCommand("select * from sl_Magazyn where mag_Symbol = @symbol ", connMagSymbol);
                                cmdMagSymbol.Parameters.AddWithValue("@symbol", Properties.Settings.Default.SubiektMagazynSymbol);
                                SqlDataAdapter adaptMagSymbol = new SqlDataAdapter(cmdMagSymbol);
                                DataTable dtMagSymbol = new DataTable();
                                adaptMagSymbol.Fill(dtMagSymbol);
                                // With no warehouse matching SubiektMagazynSymbol the user is
                                // warned and the handler returns. The finally block still ends the
                                // session.
                                if (dtMagSymbol.Rows.Count == 0)
                                {
                                    MessageBox.Show("Brak magazynu \r\nW Serwisie GT wybrano magazyn którego nie ma w SubiekcieGT", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                                // The first column of the matched row becomes MagazynId. A
                                // conversion failure is ignored and leaves the session's current
                                // warehouse.
                                try
                                { sapi.MagazynId = Convert.ToInt16(dtMagSymbol.Rows[0][0].ToString()); }
                                catch
                                {
                                }
                                // The customer comes from umo_idkh. LiczonyOdCenNetto is set to
                                // false, so the document is priced from gross values, and the
                                // remark carries the contract number.
                                doc = sapi.SuDokumentyManager.DodajWZv();
                                doc.KontrahentId = Convert.ToInt32(dgvUmowy.CurrentRow.Cells["umo_idkh"].Value.ToString());
                                doc.LiczonyOdCenNetto = false;
                                doc.Uwagi = "do umowy nr: " + dgvUmowy.CurrentRow.Cells["umo_nrpelny"].Value.ToString();


                                // The main rental line uses gross price rez_cenabrutto, quantity
                                // rez_dni and discount percentage rez_rabat. These are parsed from
                                // the grid's formatted strings with the current culture, so an
                                // empty cell throws a FormatException and ends in "Błąd
                                // dodawania".
                                decimal cena = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_cenabrutto"].FormattedValue.ToString());
                                decimal cenaPo = 0;
                                decimal ilosc = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_dni"].FormattedValue.ToString());
                                decimal rabat = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_rabat"].FormattedValue.ToString());
                                string nazwa = "Wynajem " + dgvUmowy.CurrentRow.Cells["pojazd"].FormattedValue.ToString();
                                string opis = "";
                                // Service names are cut to 50 characters. For example, "Wynajem "
                                // plus a 60-character vehicle text is 68 characters: the first 50
                                // become the name and the full text goes to Opis. Shorter names
                                // leave Opis empty.
                                if (nazwa.Length > 50) { nazwa = nazwa.Remove(50); opis = "Wynajem " + dgvUmowy.CurrentRow.Cells["pojazd"].FormattedValue.ToString(); }
                                // The cast to dynamic lets the following properties be set by late
                                // binding on the returned position.
                                poz = ((dynamic)doc.Pozycje.DodajUslugeJednorazowa());
                                poz.UslJednNazwa = nazwa;
                                poz.Opis = opis;
                                poz.Jm = dgvUmowy.CurrentRow.Cells["jednostka"].FormattedValue.ToString();
                                poz.CenaBruttoPrzedRabatem = cena;
                                poz.RabatProcent = rabat;
                                poz.IloscJm = ilosc;

                                // When rez_wyposazenieDolicz shows "osobno", each child
                                // reservation (rez_idOjca equal to this rez_id) becomes its own
                                // line.
                                if (dgvUmowy.CurrentRow.Cells["rez_wyposazenieDolicz"].FormattedValue.ToString() == "osobno")
                                {
                                    // For each child the query picks a unit from rez_godziny (0
                                    // Doba, 2 m-c, otherwise Godz.) and the matching current gross
                                    // unit price, and derives net values by dividing by rez_vat.
                                    // It also computes over-limit mileage. For example, meter 1000
                                    // to 1800 with rez_limit 200 and rez_dni 3 gives
                                    // licznikRoznica 800, limit 600 and nadLimit 200.
                                    string dodatkoweSql = "select rez_paliwoCena/rez_vat rez_paliwoCenaNetto,rez_paliwoZuzyte, ((rez_licznikStop-rez_licznikStart)-(rez_limit*rez_dni)) nadLimit,rez_limit*rez_dni limit,rez_licznikStop-rez_licznikStart licznikRoznica ,rez_limitcenabrutto,rez_limitcenanetto , case when rez_godziny=0 then 'Doba'  when rez_godziny=2 then 'm-c' else 'Godz.' end Jednostka, case when rez_godziny=0 then rez_cenaBruttoDzienNow when rez_godziny=2 then rez_cenaBruttoMiesiacNow else rez_cenaBruttoGodzinaNow end cenaJednostkiBrutto,case when rez_godziny=0 then rez_cenaBruttoDzienNow when rez_godziny=2 then rez_cenaBruttoMiesiacNow else rez_cenaBruttoGodzinaNow end /rez_vat cenaJednostkiNetto,poj_nrrej+' '+poj_marka+' '+poj_model pojazd,* from zenvodor_wyp__rezerwacje left join zenvodor_wyp_umowy on rez_id=umo_idRez left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id  where rez_idOjca =@rezId order by rez_id";
                                    SqlDataAdapter adaptjaList = new SqlDataAdapter(dodatkoweSql, connMagSymbol);
                                    adaptjaList.SelectCommand.Parameters.AddWithValue("@rezId", dgvUmowy.CurrentRow.Cells["rez_id"].FormattedValue.ToString());
                                    DataTable adaptdtJaList = new DataTable();
                                    adaptjaList.Fill(adaptdtJaList);
                                    // The result is bound to dgvNaglowekWyposazenie and read back
                                    // through the grid rows, so cells are addressed by the query's
                                    // aliases. Each child line is cenaJednostkiBrutto times
                                    // rez_dni with zero discount.
                                    dgvNaglowekWyposazenie.DataSource = adaptdtJaList;
                                    foreach (DataGridViewRow row in dgvNaglowekWyposazenie.Rows)
                                    {
                                        cena = Convert.ToDecimal(row.Cells["cenaJednostkiBrutto"].FormattedValue.ToString());
                                        ilosc = Convert.ToDecimal(row.Cells["rez_dni"].FormattedValue.ToString());
                                        rabat = Convert.ToDecimal("0");
                                        nazwa = "Wynajem " + row.Cells["pojazd"].FormattedValue.ToString();
                                        opis = "";
                                        // Long names are cut as above. Opis and Jm for these lines
                                        // are read from the selected dgvUmowy row, not from the
                                        // child row.
                                        if (nazwa.Length > 50) { nazwa = nazwa.Remove(50); opis = "Wynajem " + dgvUmowy.CurrentRow.Cells["pojazd"].FormattedValue.ToString(); }
                                        poz = ((dynamic)doc.Pozycje.DodajUslugeJednorazowa());
                                        poz.UslJednNazwa = nazwa;
                                        poz.Opis = opis;
                                        poz.Jm = dgvUmowy.CurrentRow.Cells["jednostka"].FormattedValue.ToString();
                                        poz.CenaBruttoPrzedRabatem = cena;
                                        poz.RabatProcent = rabat;
                                        poz.IloscJm = ilosc;

                                    }
                                }

                                // rezp_licz=1 turns an item into a one-off service (tw_id 0, kind
                                // 'J'). Its quantity is rezp_czas and its unit price is rezp_ilosc
                                // times the stored price, and opisNasz gains a "cena za" note. For
                                // example, rezp_ilosc 2, rezp_cenaBrutto 15 and rezp_czas 3 give
                                // cenaBrutto 30 and Ilosc 3. Other items use rezp_ilosc and the
                                // stored prices directly, and a missing stock item also yields
                                // tw_id 0. Rows are ordered by rezp_lp.
                                string sqlLista = "select  case when rezp_licz=1 then 0 else isnull(tw_id,0) end tw_id" +
                                    "\r\n,case when rezp_licz=1 then 'J' else isnull(rezp_rodzaj,'J') end rezp_rodzaj" +
                                    "\r\n, case when rezp_licz=1 then 'Usługa jednorazowa' else isnull(tw_symbol,'Usługa jednorazowa') end symbol, isnull(tw_nazwa,rezp_nazwa) nazwa" +
                                    "\r\n,case when rezp_licz=1 then rezp_czas else rezp_ilosc end Ilosc " +
                                    "\r\n,case when rez_godziny=1 then 'Godz.' when rez_godziny=2 then 'm-c' else 'Doba' end jm" +
                                    "\r\n,rezp_opisnasz + case when rezp_licz=1 then CHAR(13) + CHAR(10)+'cena za ' +convert(varchar(30), CONVERT(decimal(18,3),rezp_ilosc)) +' '+isnull(tw_JednMiary ,'Szt.')+' / jedn. rozl.: '+ case when rez_godziny=1 then 'Godzina'  when rez_godziny=2 then 'm-c' else 'Doba' end  else '' end  opisNasz" +
                                    "\r\n,case when rezp_licz=1 then rezp_ilosc*rezp_cenaBrutto else rezp_cenaBrutto end /rezp_vat cenaNetto" +
                                    "\r\n,case when rezp_licz=1 then rezp_ilosc*rezp_cenaBrutto else rezp_cenaBrutto end cenaBrutto" +
                                    "\r\n,rezp_rabat" +
                                    "\r\n,case when rezp_licz=1 then rezp_ilosc*rezp_cenaBruttoPo else rezp_cenaBruttoPo end /rezp_vat cenaNettoPo" +
                                    "\r\n,case when rezp_licz=1 then rezp_ilosc*rezp_cenaBruttoPo else rezp_cenaBruttoPo end cenaBruttoPo" +
                                    "\r\n" +
                                    "\r\n,(case when rezp_licz=1 then rezp_czas else rezp_ilosc end * case when rezp_licz=1 then rezp_ilosc*rezp_cenaBruttoPo else rezp_cenaBruttoPo end) /rezp_vat wartoscNetto" +
                                    "\r\n,case when rezp_licz=1 then rezp_czas else rezp_ilosc end * case when rezp_licz=1 then rezp_ilosc*rezp_cenaBruttoPo else rezp_cenaBruttoPo end wartoscBrutto" +
                                    "\r\n" +
                                    "\r\n,rezp_vat, vat_id, vat_symbol" +
                                    "\r\n,tw_opis" +
                                    "\r\n,rezp_opisUkryty" +
                                    "\r\n,rezp_mechanik" +
                                    "\r\nfrom zenvodor_wyp__rezerwacjePozycje left join tw__Towar on rezp_twid=tw_id" +
                                    "\r\ninner join sl_StawkaVAT on vat_id=rezp_vatid" +
                                    "\r\ninner join zenvodor_wyp__rezerwacje on rez_id = rezp_rezid" +
                                    "\r\n where rezp_rezid=@rezId order by rezp_lp";
                                SqlDataAdapter adaptPrzydzWyp = new SqlDataAdapter(sqlLista, connMagSymbol);
                                // The reservation id is passed as the formatted string of the
                                // rez_id cell.
                                adaptPrzydzWyp.SelectCommand.Parameters.AddWithValue("@rezId", dgvUmowy.CurrentRow.Cells["rez_id"].FormattedValue.ToString());
                                DataTable adaptdtPrzydzWyp = new DataTable();
                                adaptPrzydzWyp.Fill(adaptdtPrzydzWyp);
                                foreach (DataRow row in adaptdtPrzydzWyp.Rows)
                                {
                                    // tw_id "0" adds a named one-off service with its own
                                    // description and unit. Any other id adds that stock item
                                    // through Dodaj, setting only the description, prices and
                                    // quantity. In both branches the discount reaches the line
                                    // through CenaBruttoPoRabacie; RabatProcent is not set.
                                    if (row["tw_id"].ToString() == "0")
                                    {
                                        //usługa jednorazowa - zwykła

                                        cena = Convert.ToDecimal(row["cenaBrutto"].ToString());
                                        cenaPo = Convert.ToDecimal(row["cenaBruttoPo"].ToString());
                                        ilosc = Convert.ToDecimal(row["ilosc"].ToString());
                                        rabat = Convert.ToDecimal(row["rezp_rabat"].ToString());
                                        nazwa = row["nazwa"].ToString();
                                        opis = row["opisNasz"].ToString();
                                        poz = ((dynamic)doc.Pozycje.DodajUslugeJednorazowa());
                                        try
                                        {
                                            // A VAT rate is applied only when vat_id is nonzero.
                                            // Any parse or assignment error is ignored and leaves
                                            // the position's own rate.
                                            if (Convert.ToInt64(row["vat_id"].ToString()) != 0) { poz.VatId = Convert.ToInt64(row["vat_id"].ToString()); }
                                        }
                                        catch
                                        {
                                        }
                                        poz.UslJednNazwa = nazwa;
                                        poz.Opis = opis;
                                        poz.Jm = row["jm"].ToString();
                                        poz.CenaBruttoPrzedRabatem = cena;
                                        poz.IloscJm = ilosc;
                                        poz.CenaBruttoPoRabacie = cenaPo;
                                    }
                                    else
                                    {
                                        //towar
                                        int towarid = Convert.ToInt32(row["tw_id"].ToString());
                                        cena = Convert.ToDecimal(row["cenaBrutto"].ToString());
                                        cenaPo = Convert.ToDecimal(row["cenaBruttoPo"].ToString());
                                        ilosc = Convert.ToDecimal(row["ilosc"].ToString());
                                        rabat = Convert.ToDecimal(row["rezp_rabat"].ToString());
                                        opis = row["opisNasz"].ToString();
                                        poz = ((dynamic)doc.Pozycje.Dodaj(towarid));
                                        try
                                        {
                                            // Stock items follow the same rule: a nonzero vat_id
                                            // overrides the rate, and errors are ignored.
                                            if (Convert.ToInt64(row["vat_id"].ToString()) != 0) { poz.VatId = Convert.ToInt64(row["vat_id"].ToString()); }
                                        }
                                        catch
                                        {
                                        }
                                        poz.Opis = opis;
                                        poz.CenaBruttoPrzedRabatem = cena;
                                        poz.IloscJm = ilosc;
                                        poz.CenaBruttoPoRabacie = cenaPo;
                                    }
                                }
                                //nadLimit
                                if (Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["nadLimit"].FormattedValue.ToString()) > 0)
                                {
                                    //usługa jednorazowa - zwykła
                                    cena = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_limitcenabrutto"].FormattedValue.ToString());
                                    // The over-limit line is added only when the contract row's
                                    // nadLimit is above zero. Its quantity is nadLimit at
                                    // rez_limitcenabrutto per "szt.", and Opis lists the start,
                                    // stop, difference and limit readings formatted with "n0".
                                    ilosc = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["nadLimit"].FormattedValue.ToString());
                                    rabat = Convert.ToDecimal("0");
                                    nazwa = "Nadlimit licznika";
                                    opis = "Licznik od: " + Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_licznikStart"].FormattedValue.ToString()).ToString("n0") + " do: " + Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_licznikStop"].FormattedValue.ToString()).ToString("n0") + " różnica: " + Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["licznikRoznica"].FormattedValue.ToString()).ToString("n0") + " limit: " + Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["limit"].FormattedValue.ToString()).ToString("n0");
                                    poz = ((dynamic)doc.Pozycje.DodajUslugeJednorazowa());
                                    poz.UslJednNazwa = nazwa;
                                    poz.Opis = opis;
                                    poz.Jm = "szt.";
                                    poz.CenaBruttoPrzedRabatem = cena;
                                    poz.RabatProcent = rabat;
                                    poz.IloscJm = ilosc;
                                }
                                //paliwo nadlimit
                                if (Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_paliwoZuzyte"].FormattedValue.ToString()) > 0)
                                {
                                    //usługa jednorazowa - zwykła
                                    cena = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_paliwoCena"].FormattedValue.ToString());
                                    // The fuel line is added only when rez_paliwoZuzyte is above
                                    // zero. It bills the used litres at rez_paliwoCena with zero
                                    // discount.
                                    ilosc = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_paliwoZuzyte"].FormattedValue.ToString());
                                    rabat = Convert.ToDecimal("0");
                                    nazwa = "Paliwo zużyte";
                                    opis = "";
                                    poz = ((dynamic)doc.Pozycje.DodajUslugeJednorazowa());
                                    poz.UslJednNazwa = nazwa;
                                    poz.Opis = opis;
                                    poz.Jm = "L.";
                                    poz.CenaBruttoPrzedRabatem = cena;
                                    poz.RabatProcent = rabat;
                                    poz.IloscJm = ilosc;
                                }
                                // The main window is hidden and the document is opened with
                                // Wyswietl(true). The link below is written only when NumerPelny
                                // is non-empty afterwards.
                                sapi.Okno.Widoczne = false;
                                doc.Wyswietl(true);
                                try
                                {
                                    if (doc.NumerPelny != "")
                                    {
                                        SqlConnection con = new SqlConnection(polacz);
                                        con.Open();
                                        try
                                        {
                                            // Unlike the fv path, this update stores both the
                                            // document's Identyfikator and its full number. The
                                            // status batch is appended under the same
                                            // rezerwacjeStatusPoSprzedaz rule.
                                            string sql = "update zenvodor_wyp_umowyFv set umof_idfv=@idfv, umof_fvnumerpelny=@numerPelny where umof_id=@umofId";
                                            if (Properties.Settings.Default.rezerwacjeStatusPoSprzedaz > 0)
                                            {
                                                sql += " update [zenvodor_wyp__rezerwacje] set [rez_status] = @status where [rez_id]=@rezId or [rez_idOjca] =@rezId";
                                            }
                                            SqlCommand cmd = new SqlCommand(sql, con);
                                            cmd.Parameters.AddWithValue("@idfv", Convert.ToString(doc.Identyfikator));
                                            cmd.Parameters.AddWithValue("@numerPelny", Convert.ToString(doc.NumerPelny));
                                            cmd.Parameters.AddWithValue("@umofId", dgvUmowy.CurrentRow.Cells["umof_id"].FormattedValue.ToString());
                                            cmd.Parameters.AddWithValue("@status", Properties.Settings.Default.rezerwacjeStatusPoSprzedaz);
                                            cmd.Parameters.AddWithValue("@rezId", dgvUmowy.CurrentRow.Cells["rez_id"].FormattedValue.ToString());
                                            cmd.ExecuteNonQuery();
                                        }
                                        catch (Exception ex)
                                        {
                                            bladPowiazaniaZUmowa(ex);
                                        }
                                        con.Close();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    bladPolaczeniaZBaza(ex);
                                }
                                // The document is closed here. Any exception while building it
                                // skips this and is shown as "Błąd dodawania".
                                doc.Zamknij();

                            }
                            catch (Exception e1)
                            {
                                MessageBox.Show("Błąd dodawania: \r\n" + e1.Message);
                            }
                        }
                        finally
                        {
                            // Runs after success, after the missing-warehouse return and after any
                            // error caught above.
                            sapi.Zakoncz();
                        }
                    }
                }
                // Reached by every path that does not return early.
                button3_Click(null, null);
            }
            catch
            {

            }
        }
    }
}
