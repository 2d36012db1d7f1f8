/*
 * Turns the contract selected in dgvUmowy into a customer order document and links that document
 * back to the contract's invoice-link row. In the standalone mode it fills an fv instance and
 * shows it modally, then stores the returned dok_id and can print. In the "Subiekt GT lub Rewizor
 * GT" mode it opens an InsERT.GT session and builds a ZK document in a fixed line order: the
 * rental itself, child reservations when equipment is billed separately, the reservation's own
 * positions, mileage overage and then fuel. It then shows the document for editing, stores its
 * identifier and full number, and ends the session. Both modes read every value from the grid's
 * current row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Schedule;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;


namespace Program
{
    public partial class Umowy : Form
    {
        #region Wypisz zk
        private void tbtWypiszZk_Click(object sender, EventArgs e)
        {
            try
            {
                // The outer catch has no message, so any exception here ends the handler silently
                // and skips button3_Click, for example when no row is current.
                if (dgvUmowy.CurrentRow.Index > -1)
                {
                    // A true result from czyFV stops the handler before any check or document is
                    // made.
                    if (czyFV()) return;
                    // A contract from a branch other than ProgramSymbolZlec needs permission code
                    // 91107001 and then an explicit Yes. The default button is No.
                    if (dgvUmowy.CurrentRow.Cells["umo_nrroz"].Value.ToString() != Properties.Settings.Default.ProgramSymbolZlec)
                    {
                        if (!uprawnieniaOdczt("91107001"))
                        {
                            MessageBox.Show("Uwaga wystawiasz Dokument z innego oddziału niż Umowa (" + dgvUmowy.CurrentRow.Cells["umo_nrroz"].Value.ToString() + ")\r\n\r\nNie masz uprawnień do tej czynności. Zmień oddział", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        if (MessageBox.Show("Uwaga wystawiasz Dokument z innego oddziału niż Umowa (" + dgvUmowy.CurrentRow.Cells["umo_nrroz"].Value.ToString() + ")\r\n\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
                    }
                    // The form's result is set to OK before the document is created, so it stays
                    // OK even if the user cancels or a later step fails.
                    DialogResult = DialogResult.OK;
                    // The two mode checks are independent ifs. A setting that matches neither
                    // creates no document but still reaches button3_Click.
                    if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                    {
                        fv fv1 = new fv();
                        fv1.zl_id = dgvUmowy.CurrentRow.Cells["rez_id"].Value.ToString() ;
                        fv1.zl_numer = dgvUmowy.CurrentRow.Cells["umo_nrpelny"].Value.ToString() ;
                        fv1.Size = Properties.Settings.Default.OknoSprzedazFV;
                        // The document type code and the captions are handed to fv as given.
                        // zUmowy marks the call as coming from a contract.
                        fv1.dok_typ = "2010";
                        fv1.Text = "Zamówienie od klienta";
                        fv1.lbDokument.Text = "Zamówienie od klienta";
                        fv1.zUmowy = true;
                        fv1.ShowDialog();
                        if (fv1.DialogResult == DialogResult.OK)
                        {
                            try
                            {
                                // An empty dok_id after an OK result leaves the contract unlinked,
                                // and printing below still runs if it is enabled.
                                if (fv1.dok_id != "")
                                {
                                    SqlConnection con = new SqlConnection(polacz);
                                    con.Open();
                                    try
                                    {
                                        // A positive rezerwacjeStatusPoSprzedaz appends a second
                                        // UPDATE to the same batch. It sets that status on the
                                        // reservation and on every reservation whose rez_idOjca
                                        // points to it. Zero or less leaves statuses untouched.
                                        string polecenie = @"update zenvodor_wyp_umowyFv set umof_idfv=@idfv  where umof_id=@umofId";
                                        if (Properties.Settings.Default.rezerwacjeStatusPoSprzedaz > 0)
                                        {
                                            polecenie = polecenie + " update [zenvodor_wyp__rezerwacje] set [rez_status] = " + Properties.Settings.Default.rezerwacjeStatusPoSprzedaz + " where [rez_id]=@rezId or [rez_idOjca] =@rezId";
                                        }
                                        SqlCommand cmd = new SqlCommand(polecenie, con);
                                        cmd.Parameters.AddWithValue("@idfv", fv1.dok_id);
                                        cmd.Parameters.AddWithValue("@umofId", dgvUmowy.CurrentRow.Cells["umof_id"].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@rezId", fv1.zl_id);
                                        cmd.ExecuteNonQuery();
                                    }
                                    catch (Exception ex)
                                    {
                                        // SQL errors in the update are reported as a link error,
                                        // while errors opening the connection fall through to
                                        // bladPolaczeniaZBaza below. The connection is closed in
                                        // both cases.
                                        bladPowiazaniaZUmowa(ex);
                                    }
                                    con.Close();
                                    

                                }

                            }
                            catch (Exception ex)
                            {
                                bladPolaczeniaZBaza(ex);
                            }

                            // The print step sits outside both try blocks, so it runs after a
                            // failed link too, using whatever dok_id fv returned.
                            if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie)
                            {
                                Drukuj d1 = new Drukuj();
                                d1.rodzajWydruku = "Zamówienia - Zamówienie od klienta";
                                d1.id = fv1.dok_id;
                                d1.ShowDialog();
                            }
                        }
                    

                    }
                    if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                    {
                        InsERT.GT eksGt = null;
                        Type klasa = Type.GetTypeFromCLSID(new Guid("F8605331-7454-4A45-98DB-A69EBB3D2947"));
                        eksGt = new InsERT.GT();
                        eksGt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
                        // The server, database and credentials are read through AppSettingManager.
                        // sqlLogowanie equal to "True" selects Windows authentication, and any
                        // other value uses sqlUser and sqlPass.
                        eksGt.Serwer = AppSettingManager.GetApplicationSettingActual("sqlSerwer");
                        eksGt.Baza = AppSettingManager.GetApplicationSettingActual("sqlBaza");
                        if (AppSettingManager.GetApplicationSettingActual("sqlLogowanie") == "True")
                        {
                            eksGt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
                        }
                        else
                        {
                            eksGt.Uzytkownik = AppSettingManager.GetApplicationSettingActual("sqlUser");
                            eksGt.UzytkownikHaslo = AppSettingManager.GetApplicationSettingActual("sqlPass");
                        }
                        eksGt.Operator = Properties.Settings.Default.programUzytkownikNazwiskoImie;
                        eksGt.OperatorHaslo = Properties.Settings.Default.programUzytkownikHaslo;
                        InsERT.Subiekt sbAdd = null;
                        try
                        {
                            // The SubiektUruchamianie setting chooses which pair of arguments is
                            // passed to Uruchom. The numbers are passed as they stand.
                            if (Properties.Settings.Default.SubiektUruchamianie)
                            {
                                sbAdd = (InsERT.Subiekt)eksGt.Uruchom(1, 3);
                            }
                            else
                            {
                                sbAdd = (InsERT.Subiekt)eksGt.Uruchom(2, 4);
                            }

                            InsERT.SuDokument dokument1 = null;
                            InsERT.SuPozycja pozycja = null;



                            // The connection is never opened here because SqlDataAdapter.Fill
                            // opens a closed connection and closes it again after each query.
                            SqlConnection conn = new SqlConnection(polacz);

                            SqlCommand zap = new SqlCommand("select * from sl_Magazyn where mag_Symbol = @symbol ", conn);
                            zap.Parameters.AddWithValue("@symbol", Properties.Settings.Default.SubiektMagazynSymbol);
                            SqlDataAdapter adapt23 = new SqlDataAdapter(zap);
                            DataTable dt23 = new DataTable();
                            adapt23.Fill(dt23);
                            // An unknown warehouse symbol stops before any document is added. This
                            // return is inside the try, so the finally still ends the session, but
                            // button3_Click is skipped.
                            if (dt23.Rows.Count == 0)
                            {
                                MessageBox.Show("Brak magazynu \r\n" + "W Serwisie GT wybrano magazyn którego nie ma w SubiekcieGT", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            try
                            {
                                // The first column of the first matching row becomes the warehouse
                                // id. A value that does not fit Int16 is swallowed and the
                                // session's default warehouse stays.
                                sbAdd.MagazynId = Convert.ToInt16(dt23.Rows[0][0].ToString());
                            }
                            catch
                            {
                            }
                            dokument1 = sbAdd.SuDokumentyManager.DodajZK();
                            dokument1.KontrahentId = Convert.ToInt32(dgvUmowy.CurrentRow.Cells["umo_idkh"].Value.ToString());
                            // The document is priced from gross amounts, which matches every line
                            // below setting CenaBruttoPrzedRabatem or CenaBruttoPoRabacie.
                            dokument1.LiczonyOdCenNetto = false;

                            dokument1.Uwagi = "do umowy nr: " + dgvUmowy.CurrentRow.Cells["umo_nrpelny"].Value.ToString();

                            // The rental line takes the price, days and discount from the grid's
                            // formatted values, so Convert.ToDecimal parses them with the current
                            // culture.
                            decimal cenaBrutto = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_cenabrutto"].FormattedValue.ToString());
                            decimal cenaNettoPo = 0;
                            decimal ilosc = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_dni"].FormattedValue.ToString());
                            decimal rabat = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_rabat"].FormattedValue.ToString());


                            string opis1 = "Wynajem " + dgvUmowy.CurrentRow.Cells["pojazd"].FormattedValue.ToString();
                            string opis2 = "";

                            // "Wynajem " has 8 characters, so a vehicle text over 42 characters is
                            // cut. For a 45-character vehicle the 53-character name keeps its
                            // first 50 characters, and the full text goes to Opis.
                            if (opis1.Length > 50)
                            {
                                opis1 = opis1.Remove(50);
                                opis2 = "Wynajem " + dgvUmowy.CurrentRow.Cells["pojazd"].FormattedValue.ToString();
                            }
                            // This first line is always added and comes before every other line of
                            // the document.
                            pozycja = (InsERT.SuPozycja)dokument1.Pozycje.DodajUslugeJednorazowa();
                            pozycja.UslJednNazwa = opis1;
                            pozycja.Opis = opis2;
                            pozycja.Jm = dgvUmowy.CurrentRow.Cells["jednostka"].FormattedValue.ToString();
                            pozycja.CenaBruttoPrzedRabatem = cenaBrutto;
                            pozycja.RabatProcent = rabat;
                            pozycja.IloscJm = ilosc;
                            // The value "osobno" bills each child reservation as its own rental
                            // line. Any other value adds no child lines.
                            if (dgvUmowy.CurrentRow.Cells["rez_wyposazenieDolicz"].FormattedValue.ToString() == "osobno")
                            {
                                // nadLimit is the meter difference minus the daily limit times
                                // days. With start 10000, stop 10900, limit 200 and 4 days, the
                                // difference is 900, the limit is 800 and nadLimit is 100. The
                                // unit is Doba for rez_godziny 0, m-c for 2 and Godz. otherwise,
                                // and the unit price follows the same choice.
                                string polecenie122 = "select rez_paliwoCena/rez_vat rez_paliwoCenaNetto,rez_paliwoZuzyte, ((rez_licznikStop-rez_licznikStart)-(rez_limit*rez_dni)) nadLimit"
               + ",rez_limit*rez_dni limit,rez_licznikStop-rez_licznikStart licznikRoznica "
               + ",rez_limitcenabrutto,rez_limitcenanetto "
               + ", case when rez_godziny=0 then 'Doba' "
               + " when rez_godziny=2 then 'm-c' else 'Godz.' end Jednostka "
               + ", case when rez_godziny=0 then rez_cenaBruttoDzienNow when rez_godziny=2 then rez_cenaBruttoMiesiacNow else rez_cenaBruttoGodzinaNow end cenaJednostkiBrutto"
               + ",case when rez_godziny=0 then rez_cenaBruttoDzienNow when rez_godziny=2 then rez_cenaBruttoMiesiacNow else rez_cenaBruttoGodzinaNow end /rez_vat cenaJednostkiNetto"
               + ",poj_nrrej+' '+poj_marka+' '+poj_model pojazd,"

               + "* from zenvodor_wyp__rezerwacje left join zenvodor_wyp_umowy on rez_id=umo_idRez "
               + "left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id "
               + " where rez_idOjca =@rezId order by rez_id";
                                SqlDataAdapter da1a = new SqlDataAdapter(polecenie122, conn);
                                da1a.SelectCommand.Parameters.AddWithValue("@rezId", dgvUmowy.CurrentRow.Cells["rez_id"].FormattedValue.ToString());
                                DataTable dt1a = new DataTable();
                                da1a.Fill(dt1a);
                                // The result is bound to dgvNaglowekWyposazenie, and the loop
                                // reads its values back through that grid's rows and formatted
                                // cells.
                                dgvNaglowekWyposazenie.DataSource = dt1a;
                                foreach (DataGridViewRow rowP in dgvNaglowekWyposazenie.Rows)
                                {
                                    // Each child line uses its own unit gross price and days with
                                    // no discount. The unit and the overflow description are taken
                                    // from the parent contract row.
                                    cenaBrutto = Convert.ToDecimal(rowP.Cells["cenaJednostkiBrutto"].FormattedValue.ToString());

                                    ilosc = Convert.ToDecimal(rowP.Cells["rez_dni"].FormattedValue.ToString());


                                    rabat = Convert.ToDecimal("0");


                                    opis1 = "Wynajem " + rowP.Cells["pojazd"].FormattedValue.ToString();
                                    opis2 = "";

                                    if (opis1.Length > 50)
                                    {
                                        opis1 = opis1.Remove(50);
                                        opis2 = "Wynajem " + dgvUmowy.CurrentRow.Cells["pojazd"].FormattedValue.ToString();
                                    }

                                    pozycja = (InsERT.SuPozycja)dokument1.Pozycje.DodajUslugeJednorazowa();
                                    pozycja.UslJednNazwa = opis1;
                                    pozycja.Opis = opis2;
                                    pozycja.Jm = dgvUmowy.CurrentRow.Cells["jednostka"].FormattedValue.ToString();
                                    pozycja.CenaBruttoPrzedRabatem = cenaBrutto;
                                  pozycja.RabatProcent = rabat;
                                    pozycja.IloscJm = ilosc;
                                }








                            }


                            SqlConnection con;
                            // A position with rezp_licz=1 is always a one-off service with tw_id
                            // 0. Its quantity is rezp_czas and its unit price is rezp_ilosc times
                            // the gross price. For example, rezp_ilosc 2, price 15 and rezp_czas 3
                            // give a unit price of 30 and a gross value of 90. Net values divide
                            // gross by rezp_vat, so 123 / 1.23 gives 100. Here jm is Godz. for
                            // rez_godziny 1, m-c for 2 and Doba otherwise.
                            string polecenie12 = @"select  case when rezp_licz=1 then 0 else isnull(tw_id,0) end tw_id
,case when rezp_licz=1 then 'J' else isnull(rezp_rodzaj,'J') end rezp_rodzaj
, case when rezp_licz=1 then 'Usługa jednorazowa' else isnull(tw_symbol,'Usługa jednorazowa') end symbol, isnull(tw_nazwa,rezp_nazwa) nazwa
,case when rezp_licz=1 then rezp_czas else rezp_ilosc end Ilosc 
,case when rez_godziny=1 then 'Godz.' when rez_godziny=2 then 'm-c' else 'Doba' end jm
,rezp_opisnasz + case when rezp_licz=1 then CHAR(13) + CHAR(10)+'cena za ' +convert(varchar(30), CONVERT(decimal(18,3),rezp_ilosc)) +' '+isnull(tw_JednMiary ,'Szt.')+' / jedn. rozl.: '+ case when rez_godziny=1 then 'Godzina'  when rez_godziny=2 then 'm-c' else 'Doba' end  else '' end  opisNasz
,case when rezp_licz=1 then rezp_ilosc*rezp_cenaBrutto else rezp_cenaBrutto end /rezp_vat cenaNetto
,case when rezp_licz=1 then rezp_ilosc*rezp_cenaBrutto else rezp_cenaBrutto end cenaBrutto
,rezp_rabat
,case when rezp_licz=1 then rezp_ilosc*rezp_cenaBruttoPo else rezp_cenaBruttoPo end /rezp_vat cenaNettoPo
,case when rezp_licz=1 then rezp_ilosc*rezp_cenaBruttoPo else rezp_cenaBruttoPo end cenaBruttoPo

,(case when rezp_licz=1 then rezp_czas else rezp_ilosc end * case when rezp_licz=1 then rezp_ilosc*rezp_cenaBruttoPo else rezp_cenaBruttoPo end) /rezp_vat wartoscNetto
,case when rezp_licz=1 then rezp_czas else rezp_ilosc end * case when rezp_licz=1 then rezp_ilosc*rezp_cenaBruttoPo else rezp_cenaBruttoPo end wartoscBrutto

,rezp_vat, vat_id, vat_symbol
,tw_opis
,rezp_opisUkryty
,rezp_mechanik
from zenvodor_wyp__rezerwacjePozycje left join tw__Towar on rezp_twid=tw_id
inner join sl_StawkaVAT on vat_id=rezp_vatid
inner join zenvodor_wyp__rezerwacje on rez_id = rezp_rezid
 where rezp_rezid=@rezId order by rezp_lp";
                            SqlDataAdapter da1 = new SqlDataAdapter(polecenie12, conn);
                            da1.SelectCommand.Parameters.AddWithValue("@rezId", dgvUmowy.CurrentRow.Cells["rez_id"].FormattedValue.ToString());
                            DataTable dt1 = new DataTable();
                            da1.Fill(dt1);
                            // Positions are added in rezp_lp order after the rental and child
                            // lines.
                            foreach (System.Data.DataRow wiersz in dt1.Rows)
                            {
                                // tw_id 0 covers both rezp_licz=1 and positions with no matching
                                // catalog item, because isnull maps a missing tw_id to 0.
                                if (wiersz["tw_id"].ToString() == "0")
                                {
                                    
                                    // cenaNettoPo receives the gross after-discount column
                                    // cenaBruttoPo and is written to CenaBruttoPoRabacie.
                                    cenaBrutto = Convert.ToDecimal(wiersz["cenaBrutto"].ToString());
                                    cenaNettoPo = Convert.ToDecimal(wiersz["cenaBruttoPo"].ToString());
                                    ilosc = Convert.ToDecimal(wiersz["ilosc"].ToString());
                                    rabat = Convert.ToDecimal(wiersz["rezp_rabat"].ToString());


                                    opis1 = wiersz["nazwa"].ToString();
                                    opis2 = wiersz["opisNasz"].ToString();


                                    pozycja = (InsERT.SuPozycja)dokument1.Pozycje.DodajUslugeJednorazowa();
                                 

                                    try
                                    {
                                        // vat_id 0 leaves the line's default VAT rate. A value
                                        // that cannot be converted is swallowed the same way.
                                        if (Convert.ToInt64(wiersz["vat_id"].ToString()) == 0)
                                        {

                                        }
                                        else
                                        {
                                            pozycja.VatId = Convert.ToInt64(wiersz["vat_id"].ToString());
                                        }
                                    }
                                    catch
                                    {
                                    }

                                    pozycja.UslJednNazwa = opis1;
                                    pozycja.Opis = opis2;
                                    pozycja.Jm = wiersz["jm"].ToString();
                                    pozycja.CenaBruttoPrzedRabatem = cenaBrutto;
                                    pozycja.IloscJm = ilosc;
                                    pozycja.CenaBruttoPoRabacie = cenaNettoPo;
                                }
                                else
                                {




                                    int twid = Convert.ToInt32(wiersz["tw_id"].ToString());
                                   
                                    cenaBrutto = Convert.ToDecimal(wiersz["cenaBrutto"].ToString());
                                    cenaNettoPo = Convert.ToDecimal(wiersz["cenaBruttoPo"].ToString());
                                    ilosc = Convert.ToDecimal(wiersz["ilosc"].ToString());
                                    rabat = Convert.ToDecimal(wiersz["rezp_rabat"].ToString());

                                    opis2 = wiersz["opisNasz"].ToString();

                                    // A catalog item is added by id, so its name and unit are not
                                    // set here. Only the description, prices and quantity come
                                    // from the reservation.
                                    pozycja = (InsERT.SuPozycja)dokument1.Pozycje.Dodaj(twid);


                                    try
                                    {
                                        if (Convert.ToInt64(wiersz["vat_id"].ToString()) == 0)
                                        {

                                        }
                                        else
                                        {
                                            pozycja.VatId = Convert.ToInt64(wiersz["vat_id"].ToString());
                                        }
                                    }
                                    catch
                                    {
                                    }



                                    pozycja.Opis = opis2;
                                    pozycja.CenaBruttoPrzedRabatem = cenaBrutto;
                                    pozycja.IloscJm = ilosc;
                                    pozycja.CenaBruttoPoRabacie = cenaNettoPo;
                                }
                            }



                            // The overage line is added only for a positive nadLimit. Its quantity
                            // is the excess distance at rez_limitcenabrutto per unit. The "n0"
                            // format prints the readings with the current culture's group
                            // separator and no decimals.
                            if (Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["nadLimit"].FormattedValue.ToString()) > 0)
                            {
                                cenaBrutto = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_limitcenabrutto"].FormattedValue.ToString());
                                ilosc = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["nadLimit"].FormattedValue.ToString());

                                rabat = Convert.ToDecimal("0");


                                opis1 = "Nadlimit licznika";
                                opis2 = "Licznik od: " + Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_licznikStart"].FormattedValue.ToString()).ToString("n0") + " do: "
                                  + Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_licznikStop"].FormattedValue.ToString()).ToString("n0")
                                  + " różnica: " + Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["licznikRoznica"].FormattedValue.ToString()).ToString("n0")
                                  + " limit: " + Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["limit"].FormattedValue.ToString()).ToString("n0");

                                pozycja = (InsERT.SuPozycja)dokument1.Pozycje.DodajUslugeJednorazowa();
                                pozycja.UslJednNazwa = opis1;
                                pozycja.Opis = opis2;
                                pozycja.Jm = "szt.";
                                pozycja.CenaBruttoPrzedRabatem = cenaBrutto;
                                pozycja.RabatProcent = rabat;
                                pozycja.IloscJm = ilosc;


                            }

                            // A fuel line is added only when rez_paliwoZuzyte is positive. It is
                            // priced per litre at rez_paliwoCena with no discount.
                            if (Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_paliwoZuzyte"].FormattedValue.ToString()) > 0)
                            {
                                cenaBrutto = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_paliwoCena"].FormattedValue.ToString());
                                ilosc = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_paliwoZuzyte"].FormattedValue.ToString());

                                rabat = Convert.ToDecimal("0");


                                opis1 = "Paliwo zużyte";
                                opis2 = "";

                                pozycja = (InsERT.SuPozycja)dokument1.Pozycje.DodajUslugeJednorazowa();
                                pozycja.UslJednNazwa = opis1;
                                pozycja.Opis = opis2;
                                pozycja.Jm = "L.";
                                pozycja.CenaBruttoPrzedRabatem = cenaBrutto;
                                pozycja.RabatProcent = rabat;
                                pozycja.IloscJm = ilosc;


                            }


                           

                            // The main window is hidden before Wyswietl shows the document itself
                            // for the user to edit.
                            sbAdd.Okno.Widoczne = false;

                            

                            dokument1.Wyswietl(true);

                            try
                            {
                                // The contract is linked only when the document has a full number
                                // after the editor returns. The link stores both the document
                                // identifier and that number.
                                if (dokument1.NumerPelny != "")
                                {
                                    con = new SqlConnection(polacz);
                                    con.Open();
                                    try
                                    {
                                        string polecenie =  @"update zenvodor_wyp_umowyFv set umof_idfv=@idfv, umof_fvnumerpelny=@numer where umof_id=@umofId";
                                        if (Properties.Settings.Default.rezerwacjeStatusPoSprzedaz > 0)
                                        {
                                            polecenie = polecenie + " update [zenvodor_wyp__rezerwacje] set [rez_status] = " + Properties.Settings.Default.rezerwacjeStatusPoSprzedaz + " where [rez_id]=@rezId or [rez_idOjca] =@rezId";
                                        }
                                        SqlCommand cmd = new SqlCommand(polecenie, con);
                                        cmd.Parameters.AddWithValue("@idfv", Convert.ToString(dokument1.Identyfikator));
                                        cmd.Parameters.AddWithValue("@numer", Convert.ToString(dokument1.NumerPelny));
                                        cmd.Parameters.AddWithValue("@umofId", dgvUmowy.CurrentRow.Cells["umof_id"].FormattedValue.ToString());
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
                            // The document is closed on this path only, while the finally below
                            // ends the session after errors and early returns as well.
                            dokument1.Zamknij();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Błąd dodawania: \r\n" + ex.Message);

                        }
                        finally
                        {
                            sbAdd.Zakoncz();
                        }
                            }
                }
                // This runs after both modes, including a cancelled fv dialog. It does not run
                // after the early returns above or after an exception caught by the outer catch.
                button3_Click(null, null);
            }
            catch
            {
            }

        }
        #endregion
    }
}
