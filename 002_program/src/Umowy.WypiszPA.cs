/*
 * Issues a receipt document for the contract row selected in dgvUmowy, sending it to whichever
 * sales backend the programWspolpraca setting names. The handler first runs czyFV() and checks
 * that the contract's branch matches the current one, asking for permission and confirmation when
 * it does not. It then takes one of three paths. The first launches an external tool or the enova
 * helper, or opens the fv form. The second passes arguments to the NEXO helper, either in-process
 * or as a separate executable. The third builds the receipt line by line through the InsERT GT
 * objects from the contract, its child reservations, its positions, odometer overage and fuel.
 * When a document results, its id is written back to zenvodor_wyp_umowyFv, and the reservation
 * status can be changed too.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Net.Mail;
using System.Data.SqlClient;
using DevComponents.DotNetBar;
using MySql.Data.MySqlClient;
using System.Diagnostics;
using System.Security.Cryptography;
using DevComponents.DotNetBar.Schedule;
using System.Drawing.Drawing2D;

namespace Program
{
    public partial class Umowy : Form
    {
        /// <summary>
        /// Click handler for issuing a receipt; every value it needs comes from
        /// dgvUmowy.CurrentRow, so the row selected when the click happens decides which contract
        /// is billed.
        /// </summary>
        private void tbtWypiszPA_Click(object sender, EventArgs e)
        {
            // The outer catch is empty: any exception, including a failed setting conversion or a
            // missing grid cell, ends the handler with no message and skips the button3_Click call
            // at the end.
            try
            {
                if (dgvUmowy.CurrentRow.Index > -1)
                {
                    // When czyFV() returns true, the handler stops before any branch check or
                    // document work.
                    if (czyFV())
                    {
                        return;
                    }
                    // umo_nrroz holds the branch symbol of the contract; it is compared with the
                    // branch the program is set to, ProgramSymbolZlec.
                    if (dgvUmowy.CurrentRow.Cells["umo_nrroz"].Value.ToString() != Properties.Settings.Default.ProgramSymbolZlec)
                    {
                        // Without the permission checked by uprawnieniaOdczt, the user is told to
                        // switch branch and nothing is issued; with it, the user is asked to
                        // confirm instead.
                        if (!uprawnieniaOdczt("91107001"))
                        {
                            MessageBox.Show("Uwaga wystawiasz Dokument z innego oddziału niż Umowa (" + dgvUmowy.CurrentRow.Cells["umo_nrroz"].Value.ToString() + ")\r\n\r\nNie masz uprawnień do tej czynności. Zmień oddział", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Returning here also skips button3_Click, so the grid is left as it
                            // is.
                            return;
                        }
                        else if (MessageBox.Show("Uwaga wystawiasz Dokument z innego oddziału niż Umowa (" + dgvUmowy.CurrentRow.Cells["umo_nrroz"].Value.ToString() + ")\r\n\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            // The confirmation dialog defaults to its second button (No), so
                            // pressing Enter cancels issuing the document.
                            return;
                        }
                    }
                    // Setting the form's DialogResult before any document exists means the caller
                    // sees OK even if a later step returns early or fails; on a form shown with
                    // ShowDialog this also closes it once the handler returns.
                    DialogResult = DialogResult.OK;
                    // The three programWspolpraca checks are separate ifs, but they compare
                    // against different literal strings, so at most one block runs for a given
                    // setting value.
                    if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                    {
                        // Convert.ToInt16 throws on a non-numeric warehouse id, and the outer
                        // catch then swallows that silently; a warehouse id of 0 or less, or a
                        // blank symbol, moves on to the enova check.
                        if (Convert.ToInt16(Properties.Settings.Default.optimaMagazynId) > 0 && Properties.Settings.Default.optimaMagazynSymbol.Trim() != "")
                        {
                            // An empty operator stops the handler before the external program is
                            // launched.
                            if (Properties.Settings.Default.optimaOperator == "")
                            {
                                MessageBox.Show("Wypełnij operatora optimy w ustawieniach.");
                                return;
                            }
                            // The catch below turns any failure to start the process, such as the
                            // executable missing, into a message asking for the add-on to be
                            // installed.
                            try
                            {
                                // The external program reads its arguments by position, each
                                // wrapped in double quotes so values with spaces stay whole. The
                                // order is: SQL server, login mode, user, password, database,
                                // optima operator, password, entity, warehouse id, catalog, the
                                // action selector "PAwyp", and the umof_id of the contract's
                                // invoice link row.
                                string argumenty = "";
                                // AppSettingManager.GetApplicationSettingActual is used for the
                                // SQL connection values, while the optima values come from the
                                // compiled Properties.Settings.
                                argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                                argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                                argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                                argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
                                argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                                argumenty = argumenty + " \"" + Properties.Settings.Default.optimaOperator + "\"";
                                argumenty = argumenty + " \"" + Properties.Settings.Default.optimaHaslo + "\"";
                                argumenty = argumenty + " \"" + Properties.Settings.Default.optimaPodmiot + "\"";
                                argumenty = argumenty + " \"" + Properties.Settings.Default.optimaMagazynId + "\"";
                                argumenty = argumenty + " \"" + Properties.Settings.Default.optimaKatalog + "\"";
                                // The fixed "PAwyp" token tells the external program which
                                // operation to run; it must stay in the eleventh position.
                                argumenty = argumenty + " \"PAwyp\"";
                                argumenty = argumenty + " \"" + dgvUmowy.CurrentRow.Cells["umof_id"].Value.ToString() + "\"";
                                // The helper must sit in an "optima" folder under the
                                // application's startup directory.
                                string sciezka = Application.StartupPath + "\\optima\\program.exe";
                                Process proces = new Process();
                                proces.StartInfo.Arguments = argumenty;
                                proces.StartInfo.FileName = sciezka;
                                // The working directory is set to the helper's own folder so that
                                // its relative file lookups resolve there rather than in this
                                // program's folder.
                                proces.StartInfo.WorkingDirectory = Path.GetDirectoryName(sciezka);
                                proces.Start();
                                // WaitForExit blocks the UI thread until the helper closes, so
                                // this form stays unresponsive while the document is being issued.
                                proces.WaitForExit();
                            }
                            catch
                            {
                                MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Optima \r\ndostępny na stronie www produktu ");
                            }
                        }
                        else if (Convert.ToInt16(Properties.Settings.Default.enovaMagazynId) > 0 && Properties.Settings.Default.enovaPodmiot.Trim() != "")
                        {
                            // As with the optima branch, an empty enova operator ends the handler
                            // before anything is created.
                            if (Properties.Settings.Default.enovaOperator == "")
                            {
                                MessageBox.Show("Wypełnij operatora enova w ustawieniach.");
                                return;
                            }
                            try
                            {
                                // The document kind "PA" and the definition "PAR" are passed to
                                // every enovaLaczenie call below, so all three calls must agree on
                                // them.
                                string rodzajDokumentu = "PA";
                                string definicjaDokumentu = "PAR";
                                enovaLaczenie enova = new enovaLaczenie();
                                // sprawdz looks up existing documents by the full contract number
                                // and the document kind, and sets enova.wypisane.
                                enova.sprawdz(dgvUmowy.CurrentRow.Cells["umo_nrpelny"].Value.ToString(), rodzajDokumentu);
                                // When a matching document already exists, the handler returns
                                // without issuing a second one and without running button3_Click.
                                if (enova.wypisane)
                                {
                                    return;
                                }
                                // The document is created from the umof_id link row; aktualizuj
                                // then records it against the contract number, so the order of
                                // these two calls matters.
                                enova.wypisz(dgvUmowy.CurrentRow.Cells["umof_id"].Value.ToString(), rodzajDokumentu, definicjaDokumentu, "1");
                                enova.aktualizuj(dgvUmowy.CurrentRow.Cells["umo_nrpelny"].Value.ToString(), definicjaDokumentu, dgvUmowy.CurrentRow.Cells["umof_id"].Value.ToString(), rodzajDokumentu);
                            }
                            catch
                            {
                                MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla enova \r\ndostępny na stronie www produktu ");
                            }
                        }
                        else
                        {
                            // With no external warehouse configured, the program's own sales form
                            // fv is opened as a receipt: dok_typ "15" together with the "Paragon"
                            // captions selects the receipt variant.
                            fv faktura = new fv();
                            // zl_id receives the reservation id (rez_id), not the contract id; the
                            // same value is later used as @rez_id when the status is updated.
                            faktura.zl_id = dgvUmowy.CurrentRow.Cells["rez_id"].Value.ToString();
                            faktura.zl_numer = dgvUmowy.CurrentRow.Cells["umo_nrpelny"].Value.ToString();
                            faktura.Size = Properties.Settings.Default.OknoSprzedazFV;
                            faktura.dok_typ = "15";
                            faktura.Text = "Paragon";
                            faktura.lbDokument.Text = "Paragon";
                            // zUmowy marks the fv form as opened from a contract.
                            faktura.zUmowy = true;
                            // ShowDialog blocks until the user closes the sales form; only an OK
                            // result leads to linking and printing.
                            faktura.ShowDialog();
                            if (faktura.DialogResult == DialogResult.OK)
                            {
                                try
                                {
                                    // An empty dok_id means no document was saved, so nothing is
                                    // linked; printing below can still run in that case.
                                    if (faktura.dok_id != "")
                                    {
                                        // The outer try handles a failed Open through
                                        // bladPolaczeniaZBaza. The inner try handles a failed
                                        // UPDATE through bladPowiazaniaZUmowa, so Close still runs
                                        // after a failed UPDATE.
                                        SqlConnection polWpisz = new SqlConnection(polacz);
                                        polWpisz.Open();
                                        try
                                        {
                                            // The link row umof_id gets the new document id in
                                            // umof_idfv.
                                            string noweZap = "update zenvodor_wyp_umowyFv set umof_idfv=@dok_id  where umof_id=@umof_id";
                                            // When a post-sale status is set (greater than 0), a
                                            // second UPDATE is appended to the same batch. It sets
                                            // rez_status on the reservation and on every
                                            // reservation whose rez_idOjca points to it, so child
                                            // reservations change status together with the parent.
                                            if (Properties.Settings.Default.rezerwacjeStatusPoSprzedaz > 0)
                                            {
                                                noweZap = noweZap + " update [zenvodor_wyp__rezerwacje] set [rez_status] = " + Properties.Settings.Default.rezerwacjeStatusPoSprzedaz + " where [rez_id]=@rez_id or [rez_idOjca] =@rez_id";
                                            }
                                            SqlCommand zapWpisz = new SqlCommand(noweZap, polWpisz);
                                            zapWpisz.Parameters.AddWithValue("@dok_id", faktura.dok_id);
                                            // umof_id is taken from FormattedValue, which is the
                                            // cell's display text, while other branches use Value;
                                            // both are passed as strings.
                                            zapWpisz.Parameters.AddWithValue("@umof_id", dgvUmowy.CurrentRow.Cells["umof_id"].FormattedValue.ToString());
                                            zapWpisz.Parameters.AddWithValue("@rez_id", faktura.zl_id);
                                            zapWpisz.ExecuteNonQuery();
                                        }
                                        catch (Exception ex)
                                        {
                                            bladPowiazaniaZUmowa(ex);
                                        }
                                        polWpisz.Close();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    bladPolaczeniaZBaza(ex);
                                }
                                // Printing depends only on the setting and an OK result, so the
                                // Drukuj window opens even when dok_id is empty or the link UPDATE
                                // failed.
                                if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie)
                                {
                                    Drukuj druk = new Drukuj();
                                    // rodzajWydruku selects the receipt print layout and id names
                                    // the saved document to print.
                                    druk.rodzajWydruku = "Sprzedaż - Paragon";
                                    druk.id = faktura.dok_id;
                                    druk.ShowDialog();
                                }
                            }
                        }
                    }
                    if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                    {
                        // uruchomiony stays false unless SubiektUruchamianie is on and
                        // WpfCzyUruchomiony reports that the NEXO helper is already running.
                        bool uruchomiony = false;
                        if (Properties.Settings.Default.SubiektUruchamianie)
                        {
                            uruchomiony = WpfCzyUruchomiony();
                        }
                        if (uruchomiony)
                        {
                            // When the helper is already running, the same 16 values that would go
                            // on the command line below are handed to WpfZdrzenie directly, in the
                            // same order. The message box then keeps the handler waiting until the
                            // user finishes in NEXO.
                            WpfZdrzenie(Properties.Settings.Default.connectString, AppSettingManager.GetApplicationSettingActual("sqlSerwer"), AppSettingManager.GetApplicationSettingActual("sqlBaza"), AppSettingManager.GetApplicationSettingActual("sqlLogowanie"), AppSettingManager.GetApplicationSettingActual("sqlUser"), AppSettingManager.GetApplicationSettingActual("sqlPass"), Properties.Settings.Default.subiektLoginNEXO, Properties.Settings.Default.programUzytkownikHaslo, Properties.Settings.Default.programWybrany.Replace("ż", "z"), "umowaDokument" + Properties.Settings.Default.SubiektParagony, dgvUmowy.CurrentRow.Cells["rez_id"].Value.ToString(), Properties.Settings.Default.SubiektOdzialSymbol, Properties.Settings.Default.SubiektMagazynSymbol, Properties.Settings.Default.programWybranyPrzeznaczenie, Properties.Settings.Default.DfCzasOpoznienia.ToString(), Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString());
                            MessageBox.Show("Kliknij OK gdy zakończysz pracę z NEXO");
                        }
                        // This block runs when the helper was not found running or when the check
                        // was skipped.
                        if (!uruchomiony)
                        {
                            try
                            {
                                // 16 quoted positional arguments go to nexo004wpf.exe. Their order
                                // differs from the optima helper's: the connection string comes
                                // first and the database third.
                                string argumenty = "";
                                argumenty = argumenty + " \"" + Properties.Settings.Default.connectString + "\"";
                                argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                                argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                                argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                                argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                                argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
                                argumenty = argumenty + " \"" + Properties.Settings.Default.subiektLoginNEXO + "\"";
                                argumenty = argumenty + " \"" + Properties.Settings.Default.programUzytkownikHaslo + "\"";
                                // The letter "ż" in the selected program name is replaced with "z"
                                // before it is passed on.
                                argumenty = argumenty + " \"" + Properties.Settings.Default.programWybrany.Replace("ż", "z") + "\"";
                                // The action token is "umowaDokument" followed by the
                                // SubiektParagony setting, so a setting of "PAi" gives
                                // "umowaDokumentPAi".
                                argumenty = argumenty + " \"umowaDokument" + Properties.Settings.Default.SubiektParagony + "\"";
                                // For NEXO the reservation id (rez_id) is passed, not the umof_id
                                // link row used by the optima helper.
                                argumenty = argumenty + " \"" + dgvUmowy.CurrentRow.Cells["rez_id"].Value.ToString() + "\"";
                                argumenty = argumenty + " \"" + Properties.Settings.Default.SubiektOdzialSymbol + "\"";
                                argumenty = argumenty + " \"" + Properties.Settings.Default.SubiektMagazynSymbol + "\"";
                                argumenty = argumenty + " \"" + Properties.Settings.Default.programWybranyPrzeznaczenie + "\"";
                                argumenty = argumenty + " \"" + Properties.Settings.Default.DfCzasOpoznienia.ToString() + "\"";
                                // Convert.ToInt16 on a bool gives 1 for true and 0 for false, so
                                // the helper receives "1" or "0".
                                argumenty = argumenty + " \"" + Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString() + "\"";
                                string sciezka = Application.StartupPath + "\\nexo\\nexo004wpf.exe";
                                Process proces = new Process();
                                proces.StartInfo.Arguments = argumenty;
                                proces.StartInfo.FileName = sciezka;
                                proces.StartInfo.WorkingDirectory = Path.GetDirectoryName(sciezka);
                                proces.Start();
                                // With SubiektUruchamianie off, the handler waits for the helper
                                // to exit. With it on, the helper keeps running and a message box
                                // holds the handler until the user clicks OK.
                                if (!Properties.Settings.Default.SubiektUruchamianie)
                                    proces.WaitForExit();
                                else
                                    MessageBox.Show("Pierwsze uruchomienie NEXO może trwać długo.\r\nKliknij OK gdy zakończysz pracę z NEXO");
                            }
                            catch
                            {
                                MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Subiekt NEXO \r\ndostępny na stronie www produktu ");
                            }
                        }
                    }
                    if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                    {
                        // The remaining path drives the GT sales module through its COM objects:
                        // connect, create the receipt, add lines, show it to the user, then link
                        // the result back.
                        InsERT.GT gt = new InsERT.GT();
                        gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
                        gt.Serwer = AppSettingManager.GetApplicationSettingActual("sqlSerwer");
                        gt.Baza = AppSettingManager.GetApplicationSettingActual("sqlBaza");
                        // The string "True" in sqlLogowanie selects Windows authentication; any
                        // other value uses the SQL user and password.
                        if (AppSettingManager.GetApplicationSettingActual("sqlLogowanie") == "True")
                            gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
                        else
                        {
                            gt.Uzytkownik = AppSettingManager.GetApplicationSettingActual("sqlUser");
                            gt.UzytkownikHaslo = AppSettingManager.GetApplicationSettingActual("sqlPass");
                        }
                        gt.Operator = Properties.Settings.Default.programUzytkownikNazwiskoImie;
                        gt.OperatorHaslo = Properties.Settings.Default.programUzytkownikHaslo;
                        InsERT.Subiekt subiekt = null;
                        try
                        {
                            // Uruchom is called with one of two argument pairs depending on
                            // SubiektUruchamianie.
                            if (Properties.Settings.Default.SubiektUruchamianie)
                                subiekt = (InsERT.Subiekt)gt.Uruchom(1, 3);
                            else
                            {
                                subiekt = (InsERT.Subiekt)gt.Uruchom(2, 4);
                            }
                            // If any step below throws, the catch shows "Błąd dodawania" with the
                            // message, and the finally block still calls Zakoncz.
                            InsERT.SuDokument dokument = null;
                            InsERT.SuPozycja pozycja = null;
                            SqlConnection polaczenie = new SqlConnection(polacz);
                            // The warehouse symbol from the settings is looked up in sl_Magazyn of
                            // the same database that polacz connects to; SqlDataAdapter.Fill opens
                            // and closes the connection itself.
                            SqlCommand zapytanie = new SqlCommand("select * from sl_Magazyn where mag_Symbol = @mag_Symbol ", polaczenie);
                            zapytanie.Parameters.AddWithValue("@mag_Symbol", Properties.Settings.Default.SubiektMagazynSymbol);
                            SqlDataAdapter adapter = new SqlDataAdapter(zapytanie);
                            DataTable combo = new DataTable();
                            adapter.Fill(combo);
                            // An unknown symbol ends the handler here; this return still runs the
                            // finally block, so the GT instance is closed.
                            if (combo.Rows.Count == 0)
                            {
                                MessageBox.Show("Brak magazynu \r\nW Serwisie GT wybrano magazyn którego nie ma w SubiekcieGT", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            try
                            {
                                // Only the first column of the first matching row is used as the
                                // warehouse id; a conversion failure is ignored, and the instance
                                // keeps its default warehouse.
                                subiekt.MagazynId = Convert.ToInt16(combo.Rows[0][0].ToString());
                            }
                            catch { }
                            // When SubiektParagony is "PAi", a PAi document is created and must be
                            // given a customer, taken from umo_idkh. Any other value creates a
                            // plain PA document without a customer.
                            if (Properties.Settings.Default.SubiektParagony == "PAi")
                            {
                                dokument = subiekt.SuDokumentyManager.DodajPAi();
                                dokument.KontrahentId = Convert.ToInt32(dgvUmowy.CurrentRow.Cells["umo_idkh"].Value.ToString());
                            }
                            else
                                dokument = subiekt.SuDokumentyManager.DodajPA();

                            // Setting LiczonyOdCenNetto to false makes the document compute its
                            // totals from gross prices.
                            dokument.LiczonyOdCenNetto = false;
                            dokument.Uwagi = "do umowy nr: " + dgvUmowy.CurrentRow.Cells["umo_nrpelny"].Value.ToString();
                            // The first line is the rental itself: net unit price rez_cenanetto,
                            // quantity rez_dni, and discount percent rez_rabat, all read from the
                            // grid's display text.
                            decimal cena = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_cenanetto"].FormattedValue.ToString());
                            decimal cenaBrutto = 0;
                            decimal ilosc = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_dni"].FormattedValue.ToString());
                            decimal rabat = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_rabat"].FormattedValue.ToString());
                            string opis = "Wynajem " + dgvUmowy.CurrentRow.Cells["pojazd"].FormattedValue.ToString();
                            string opisDodatkowy = "";
                            // The line name is capped at 50 characters, and the full text then
                            // goes to Opis. For example, a 45-character vehicle name gives 8 + 45
                            // = 53 characters: the name keeps the first 50 and Opis holds all 53.
                            if (opis.Length > 50)
                            {
                                opis = opis.Remove(50);
                                opisDodatkowy = "Wynajem " + dgvUmowy.CurrentRow.Cells["pojazd"].FormattedValue.ToString();
                            }

                            pozycja = dokument.Pozycje.DodajUslugeJednorazowa() as InsERT.SuPozycja;
                            pozycja.UslJednNazwa = opis;
                            pozycja.Opis = opisDodatkowy;
                            pozycja.Jm = dgvUmowy.CurrentRow.Cells["jednostka"].FormattedValue.ToString();
                            // This line is priced from the net price, while every later line sets
                            // a gross price.
                            pozycja.CenaNettoPrzedRabatem = cena;

                            pozycja.RabatProcent = rabat;
                            pozycja.IloscJm = ilosc;
                            
                            // When equipment is charged "osobno", each child reservation
                            // (rez_idOjca equal to this rez_id) becomes its own rental line.
                            if (dgvUmowy.CurrentRow.Cells["rez_wyposazenieDolicz"].FormattedValue.ToString() == "osobno")
                            {
                                // cenaJednostkiBrutto picks the price by rez_godziny: 0 takes the
                                // daily price, 2 the monthly price, and any other value the hourly
                                // price. The net variant divides that by rez_vat, and nadLimit
                                // subtracts limit × days from the odometer difference.
                                string zapytanie2 = @"select rez_paliwoCena/rez_vat rez_paliwoCenaNetto,rez_paliwoZuzyte, ((rez_licznikStop-rez_licznikStart)-(rez_limit*rez_dni)) nadLimit,rez_limit*rez_dni limit,rez_licznikStop-rez_licznikStart licznikRoznica ,rez_limitcenabrutto,rez_limitcenanetto , case when rez_godziny=0 then 'Doba'  when rez_godziny=2 then 'm-c' else 'Godz.' end Jednostka, case when rez_godziny=0 then rez_cenaBruttoDzienNow when rez_godziny=2 then rez_cenaBruttoMiesiacNow else rez_cenaBruttoGodzinaNow end cenaJednostkiBrutto,case when rez_godziny=0 then rez_cenaBruttoDzienNow when rez_godziny=2 then rez_cenaBruttoMiesiacNow else rez_cenaBruttoGodzinaNow end /rez_vat cenaJednostkiNetto,poj_nrrej+' '+poj_marka+' '+poj_model pojazd,* from zenvodor_wyp__rezerwacje left join zenvodor_wyp_umowy on rez_id=umo_idRez left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id  where rez_idOjca =@rez_id order by rez_id";
                                SqlDataAdapter adapter2 = new SqlDataAdapter(zapytanie2, polaczenie);
                                adapter2.SelectCommand.Parameters.AddWithValue("@rez_id", dgvUmowy.CurrentRow.Cells["rez_id"].FormattedValue.ToString());
                                DataTable combo2 = new DataTable();
                                adapter2.Fill(combo2);
                                // The child rows are bound to dgvNaglowekWyposazenie and then read
                                // back through that grid's rows, so the values come from the
                                // grid's formatted cells.
                                dgvNaglowekWyposazenie.DataSource = combo2;  
                                foreach (DataGridViewRow wiersz in dgvNaglowekWyposazenie.Rows)
                                {
                                    // Child lines use the gross unit price and the child's rez_dni
                                    // with no discount. Their unit comes from the parent
                                    // contract's jednostka cell, not from the child's Jednostka
                                    // column.
                                    cena = Convert.ToDecimal(wiersz.Cells["cenaJednostkiBrutto"].FormattedValue.ToString());
                                    ilosc = Convert.ToDecimal(wiersz.Cells["rez_dni"].FormattedValue.ToString());
                                    rabat = Convert.ToDecimal("0");
                                    opis = "Wynajem " + wiersz.Cells["pojazd"].FormattedValue.ToString();
                                    opisDodatkowy = "";
                                    // The same 50-character cap and overflow into Opis applies to
                                    // each child line.
                                    if (opis.Length > 50)
                                    {
                                        opis = opis.Remove(50);
                                        opisDodatkowy = "Wynajem " + wiersz.Cells["pojazd"].FormattedValue.ToString();
                                    }

                                    pozycja = dokument.Pozycje.DodajUslugeJednorazowa() as InsERT.SuPozycja;
                                    pozycja.UslJednNazwa = opis;
                                    pozycja.Opis = opisDodatkowy;
                                    pozycja.Jm = dgvUmowy.CurrentRow.Cells["jednostka"].FormattedValue.ToString();
                                    pozycja.CenaBruttoPrzedRabatem = cena;
                                    pozycja.RabatProcent = rabat;
                                    pozycja.IloscJm = ilosc;
                                }
                            }
                            // This query returns the reservation's positions in rezp_lp order, so
                            // document lines keep the order of the reservation. The inner join to
                            // sl_StawkaVAT drops positions without a matching VAT rate, and the
                            // left join to tw__Towar keeps positions that have no product.
                            string zapytanie3 = "select " +
"case when rezp_licz=1 then 0 else isnull(tw_id,0) end tw_id\r\n" +
",case when rezp_licz=1 then 'J' else isnull(rezp_rodzaj,'J') end rezp_rodzaj\r\n" +
", case when rezp_licz=1 then 'Usługa jednorazowa' else isnull(tw_symbol,'Usługa jednorazowa') end symbol, isnull(tw_nazwa,rezp_nazwa) nazwa\r\n" +
@",case when rezp_licz=1 then rezp_czas else rezp_ilosc end Ilosc 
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
 where rezp_rezid=@rez_id order by rezp_lp";
                            SqlDataAdapter adapter3 = new SqlDataAdapter(zapytanie3, polaczenie);
                            adapter3.SelectCommand.Parameters.AddWithValue("@rez_id", dgvUmowy.CurrentRow.Cells["rez_id"].FormattedValue.ToString());
                            DataTable combo3 = new DataTable();
                            adapter3.Fill(combo3);

                            foreach (DataRow wiersz in combo3.Rows)
                            {
                                // tw_id is "0" for time-billed positions and for positions with no
                                // product, and both are added as one-off services named from the
                                // query.
                                if (wiersz["tw_id"].ToString() == "0")
                                {
                                    cena = Convert.ToDecimal(wiersz["cenaBrutto"].ToString());
                                    cenaBrutto = Convert.ToDecimal(wiersz["cenaBruttoPo"].ToString());
                                    ilosc = Convert.ToDecimal(wiersz["ilosc"].ToString());
                                    rabat = Convert.ToDecimal(wiersz["rezp_rabat"].ToString());
                                    opis = wiersz["nazwa"].ToString();
                                    opisDodatkowy = wiersz["opisNasz"].ToString();

                                    // For one-off lines the VAT rate is set only when vat_id is
                                    // non-zero; a failed conversion leaves the document's default
                                    // rate.
                                    pozycja = dokument.Pozycje.DodajUslugeJednorazowa() as InsERT.SuPozycja;
                                    try
                                    {
                                        if (Convert.ToInt64(wiersz["vat_id"].ToString()) == 0) { }
                                        else
                                            pozycja.VatId = Convert.ToInt64(wiersz["vat_id"].ToString());
                                    }
                                    catch { }
                                    // One-off lines take their name, unit and description from the
                                    // query, then the gross price before discount, the quantity,
                                    // and the gross price after discount.
                                    pozycja.UslJednNazwa = opis;
                                    pozycja.Opis = opisDodatkowy;
                                    pozycja.Jm = wiersz["jm"].ToString();
                                    pozycja.CenaBruttoPrzedRabatem = cena;
                                    pozycja.IloscJm = ilosc;
                                    pozycja.CenaBruttoPoRabacie = cenaBrutto;
                                }
                                else
                                {
                                    // Catalog lines are added by product id, so the name and unit
                                    // come from the catalog; only the description, prices and
                                    // quantity are set here.
                                    int twId = Convert.ToInt32(wiersz["tw_id"].ToString());
                                    cena = Convert.ToDecimal(wiersz["cenaBrutto"].ToString());
                                    cenaBrutto = Convert.ToDecimal(wiersz["cenaBruttoPo"].ToString());
                                    ilosc = Convert.ToDecimal(wiersz["ilosc"].ToString());
                                    rabat = Convert.ToDecimal(wiersz["rezp_rabat"].ToString());
                                    opisDodatkowy = wiersz["opisNasz"].ToString();
                                    pozycja = dokument.Pozycje.Dodaj(twId) as InsERT.SuPozycja;
                                    try
                                    {
                                        if (Convert.ToInt64(wiersz["vat_id"].ToString()) == 0) { }
                                        else
                                            pozycja.VatId = Convert.ToInt64(wiersz["vat_id"].ToString());
                                    }
                                    catch { }
                                    pozycja.Opis = opisDodatkowy;
                                    pozycja.CenaBruttoPrzedRabatem = cena;
                                    pozycja.IloscJm = ilosc;
                                    pozycja.CenaBruttoPoRabacie = cenaBrutto;
                                }
                            }
                            // An odometer overage line is added only when nadLimit on the contract
                            // row is positive. For example, nadLimit 500 with rez_limitcenabrutto
                            // 0.50 gives 500 units at 0.50 gross.
                            if (Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["nadLimit"].FormattedValue.ToString()) > 0)
                            {
                                cena = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_limitcenabrutto"].FormattedValue.ToString());
                                ilosc = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["nadLimit"].FormattedValue.ToString());
                                rabat = Convert.ToDecimal("0");
                                opis = "Nadlimit licznika";
                                // The counter values are printed with format "n0": whole numbers
                                // with the current culture's group separator.
                                opisDodatkowy = "Licznik od: " + Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_licznikStart"].FormattedValue.ToString()).ToString("n0") + " do: " + Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_licznikStop"].FormattedValue.ToString()).ToString("n0") +
                                    " różnica: " + Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["licznikRoznica"].FormattedValue.ToString()).ToString("n0") +
                                    " limit: " + Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["limit"].FormattedValue.ToString()).ToString("n0");

                                pozycja = dokument.Pozycje.DodajUslugeJednorazowa() as InsERT.SuPozycja;
                                pozycja.UslJednNazwa = opis;
                                pozycja.Opis = opisDodatkowy;
                                pozycja.Jm = "szt.";
                                pozycja.CenaBruttoPrzedRabatem = cena;
                                pozycja.RabatProcent = rabat;
                                pozycja.IloscJm = ilosc;
                            }
                            // Used fuel becomes a line only when rez_paliwoZuzyte is above zero,
                            // priced per litre at rez_paliwoCena.
                            if (Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_paliwoZuzyte"].FormattedValue.ToString()) > 0)
                            {
                                cena = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_paliwoCena"].FormattedValue.ToString());
                                ilosc = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_paliwoZuzyte"].FormattedValue.ToString());
                                rabat = Convert.ToDecimal("0");
                                opis = "Paliwo zużyte";
                                opisDodatkowy = "";
                                pozycja = dokument.Pozycje.DodajUslugeJednorazowa() as InsERT.SuPozycja;
                                pozycja.UslJednNazwa = opis;
                                pozycja.Opis = opisDodatkowy;
                                pozycja.Jm = "L.";
                                pozycja.CenaBruttoPrzedRabatem = cena;
                                pozycja.RabatProcent = rabat;
                                pozycja.IloscJm = ilosc;
                            }
                            
                            // The main GT window is hidden, and Wyswietl(true) shows only the
                            // document so the user can review and save it before the code
                            // continues.
                            subiekt.Okno.Widoczne = false;
                            dokument.Wyswietl(true);
                            try
                            {
                                // A link is written only when the document has a non-empty full
                                // number after the window closes. That number and Identyfikator
                                // are stored on the umof_id row, in the same batch as the optional
                                // status update used by the fv path.
                                if (dokument.NumerPelny != "")
                                {
                                    SqlConnection polWpisz = new SqlConnection(polacz);
                                    polWpisz.Open();
                                    try
                                    {
                                        string noweZap = "update zenvodor_wyp_umowyFv set umof_idfv=@umof_idfv, umof_fvnumerpelny=@umof_fvnumerpelny where umof_id=@umof_id";
                                        if (Properties.Settings.Default.rezerwacjeStatusPoSprzedaz > 0)
                                        {
                                            noweZap = noweZap + " update [zenvodor_wyp__rezerwacje] set [rez_status] = " + Properties.Settings.Default.rezerwacjeStatusPoSprzedaz + " where [rez_id]=@rez_id or [rez_idOjca] =@rez_id";
                                        }
                                        SqlCommand zapWpisz = new SqlCommand(noweZap, polWpisz);
                                        zapWpisz.Parameters.AddWithValue("@umof_idfv", Convert.ToString((object)dokument.Identyfikator));
                                        zapWpisz.Parameters.AddWithValue("@umof_fvnumerpelny", Convert.ToString((object)dokument.NumerPelny));
                                        zapWpisz.Parameters.AddWithValue("@umof_id", dgvUmowy.CurrentRow.Cells["umof_id"].FormattedValue.ToString());
                                        zapWpisz.Parameters.AddWithValue("@rez_id", dgvUmowy.CurrentRow.Cells["rez_id"].FormattedValue.ToString());
                                        zapWpisz.ExecuteNonQuery();
                                    }
                                    catch (Exception ex)
                                    {
                                        bladPowiazaniaZUmowa(ex);
                                    }
                                    polWpisz.Close();
                                }
                            }
                            catch (Exception ex)
                            {
                                bladPolaczeniaZBaza(ex);
                            }
                            // Zamknij releases the document object; the GT instance itself is
                            // closed in the finally block below.
                            dokument.Zamknij();
                        }
                        catch (Exception e2)
                        {
                            MessageBox.Show("Błąd dodawania: \r\n" + e2.Message);
                        }
                        finally
                        {
                            // Zakoncz runs on every exit from the try, including the return for an
                            // unknown warehouse.
                            subiekt.Zakoncz();
                        }
                    }
                }
                // button3_Click is reached only when no earlier return or exception ended the
                // handler. It runs after each backend path, whether or not a document was actually
                // created.
                button3_Click(null, null);
            }
            catch { }
        }
    }
}
