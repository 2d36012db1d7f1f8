/*
 * Issues a VAT sales invoice for the contract row selected in dgvUmowy. It first exits early when
 * czyFV() returns true, and it requires the permission passed to uprawnieniaOdczt, or a Yes from
 * the user, when the contract belongs to another branch. The programWspolpraca setting then picks
 * the route. In stand-alone mode it uses an external helper under the optima folder or the
 * enovaLaczenie object when their settings are filled, and the in-house fv dialog otherwise. The
 * NEXO setting hands the reservation to a WPF helper, and the GT setting builds the invoice line
 * by line through the InsERT COM objects from the grid row and the reservation tables. Every route
 * reads from dgvUmowy.CurrentRow, and the in-house and GT routes write the new invoice id back
 * into zenvodor_wyp_umowyFv and can advance the reservation status.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using Pechkin;
using Microsoft.CSharp.RuntimeBinder;

namespace Program
{
    public partial class Umowy : Form
    {

        private void tbtWypiszFV_Click(object sender, EventArgs e)
        {
            // The empty catch at the end swallows every exception raised anywhere in the handler,
            // including failed Convert calls, and it also skips the closing button3_Click call.
            try
            {

                // Only the row index is checked here; when CurrentRow itself is null the property
                // access throws and the outer catch ends the handler silently.
                if (dgvUmowy.CurrentRow.Index > -1)
                {

                    // czyFV() is evaluated before anything else; when it returns true nothing
                    // further runs, not even button3_Click.
                    if (czyFV())
                    {
                        return;
                    }
                  

                    // umo_nrroz is the contract's branch symbol shown in the messages below; it is
                    // compared with ProgramSymbolZlec by exact, case-sensitive string comparison.
                    if (dgvUmowy.CurrentRow.Cells["umo_nrroz"].Value.ToString() != Properties.Settings.Default.ProgramSymbolZlec)
                    {

                        // Without the permission the user only gets the information box and the
                        // handler returns; with it the user must confirm in the next box.
                        if (!uprawnieniaOdczt("91107001")) // wystawi faktury z obcego oddziału
                        {
                            MessageBox.Show("Uwaga wystawiasz Dokument z innego oddziału niż Umowa (" + dgvUmowy.CurrentRow.Cells["umo_nrroz"].Value.ToString() + ")\r\n\r\nNie masz uprawnień do tej czynności. Zmień oddział", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        else
                        {
                            // The default button is No (Button2), so pressing Enter cancels
                            // issuing the document from the other branch.
                            if (MessageBox.Show("Uwaga wystawiasz Dokument z innego oddziału niż Umowa (" + dgvUmowy.CurrentRow.Cells["umo_nrroz"].Value.ToString() + ")\r\n\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }

                    // DialogResult is set before any invoicing route runs, so a modally shown
                    // Umowy closes once the handler returns, even when a route later returns early
                    // or fails.
                    DialogResult = DialogResult.OK;


                    // The three programWspolpraca checks are separate ifs using exact string
                    // equality, so at most one route runs; a value matching none of them goes
                    // straight to button3_Click.
                    if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex") // samodzielny
                    {
                        // The optima route needs optimaMagazynId to convert to a positive Int16
                        // and optimaMagazynSymbol to be non-blank; a value that cannot convert
                        // throws into the outer catch.
                        if (Convert.ToInt16(Program.Properties.Settings.Default.optimaMagazynId) > 0 && Program.Properties.Settings.Default.optimaMagazynSymbol.Trim() != "")
                        {
                            // An empty operator stops the handler before the helper is started.
                            if (Program.Properties.Settings.Default.optimaOperator == "")
                            {
                                MessageBox.Show("Wypełnij operatora optimy w ustawieniach.");
                                return;
                            }

                            try
                            {
                                // The helper receives twelve values, each preceded by a space and
                                // wrapped in double quotes, in this fixed order: five SQL settings
                                // (server, login mode, user, password, database), five optima*
                                // settings (operator, password, entity, warehouse id, folder), the
                                // literal FVwyp and the selected umof_id. For example a server
                                // value srv opens the string with a space followed by "srv".
                                string argumenty = "";
                                argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                                argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                                argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                                argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
                                argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                                argumenty = argumenty + " \"" + Program.Properties.Settings.Default.optimaOperator + "\"";
                                argumenty = argumenty + " \"" + Program.Properties.Settings.Default.optimaHaslo + "\"";
                                argumenty = argumenty + " \"" + Program.Properties.Settings.Default.optimaPodmiot + "\"";
                                argumenty = argumenty + " \"" + Program.Properties.Settings.Default.optimaMagazynId + "\"";
                                argumenty = argumenty + " \"" + Program.Properties.Settings.Default.optimaKatalog + "\"";
                                argumenty = argumenty + " \"" + "FVwyp" + "\"";
                                argumenty = argumenty + " \"" + dgvUmowy.CurrentRow.Cells["umof_id"].Value.ToString() + "\"";

                                // The executable sits in the optima subfolder of the application's
                                // start-up folder and runs with that subfolder as its working
                                // directory.
                                string aplikacja = Application.StartupPath + "\\optima\\program.exe"; ;
                                Process galZlec = new Process();
                                galZlec.StartInfo.Arguments = argumenty;
                                galZlec.StartInfo.FileName = aplikacja;
                                galZlec.StartInfo.WorkingDirectory = Path.GetDirectoryName(aplikacja);
                                galZlec.Start();
                                // WaitForExit blocks the UI thread until the helper ends, so
                                // button3_Click runs only after the external work is finished.
                                galZlec.WaitForExit();
                            }
                            catch
                            {
                                // Any failure to start or wait on the helper, including a missing
                                // executable, produces this same add-on installation message.
                                MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Optima \r\ndostępny na stronie www produktu ");
                            }
                        }
                        else if (Convert.ToInt16(Program.Properties.Settings.Default.enovaMagazynId) > 0 && Program.Properties.Settings.Default.enovaPodmiot.Trim() != "")
                        {

                            // This route is reached only when the optima settings are incomplete,
                            // enovaMagazynId converts to a positive Int16 and enovaPodmiot is
                            // non-blank; an empty enovaOperator aborts it.
                            if (Program.Properties.Settings.Default.enovaOperator == "")
                            {
                                MessageBox.Show("Wypełnij operatora enova w ustawieniach.");
                                return;
                            }

                            try
                            {

                                // typ and typIns are both FV and are passed separately to sprawdz,
                                // wypisz and aktualizuj.
                                string typ = "FV";
                                string typIns = "FV";
                                enovaLaczenie enova = new enovaLaczenie();

                                // sprawdz receives the full contract number and sets
                                // enova.wypisane; when that flag is true the handler returns
                                // before wypisz is called and skips button3_Click.
                                enova.sprawdz(dgvUmowy.CurrentRow.Cells["umo_nrpelny"].Value.ToString(), typ);
                                if (enova.wypisane == true)
                                {
                                    return;
                                }

                                // wypisz takes the umof_id and the literal "1", and aktualizuj
                                // then receives both the full contract number and the umof_id; an
                                // exception from either call ends in the installation message.
                                enova.wypisz(dgvUmowy.CurrentRow.Cells["umof_id"].Value.ToString(), typ, typIns, "1");
                                enova.aktualizuj(dgvUmowy.CurrentRow.Cells["umo_nrpelny"].Value.ToString(), typIns, dgvUmowy.CurrentRow.Cells["umof_id"].Value.ToString(), typ);
                            }
                            catch
                            {
                                MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla enova \r\ndostępny na stronie www produktu ");
                            }
                        }
                        else
                        {
                          // This is the fallback when neither external configuration is complete.
                          // The fv dialog opens for the reservation behind the contract, with
                          // dok_typ "10", zUmowy set, and its size taken from OknoSprzedazFV.
                          fv okno = new fv();
                          okno.zl_id = dgvUmowy.CurrentRow.Cells["rez_id"].Value.ToString();
                          okno.zl_numer = dgvUmowy.CurrentRow.Cells["umo_nrpelny"].Value.ToString();
                          okno.Size = Properties.Settings.Default.OknoSprzedazFV;
                          okno.dok_typ = "10";
                          okno.Text = "Faktura VAT";
                          okno.lbDokument.Text = "Faktura VAT";
                          okno.zUmowy = true;
                          okno.ShowDialog();
                          // Only an OK result continues; any other result leaves the contract
                          // unlinked and skips printing.
                          if (okno.DialogResult == DialogResult.OK)
                          {

                              try
                              {
                                  // An empty dok_id writes no link, but the print step below is
                                  // still offered in that case.
                                  if (okno.dok_id != "")
                                  {
                                      SqlConnection polaczenie = new SqlConnection(polacz);
                                      polaczenie.Open();
                                      try
                                      {
                                          
                                          // The batch always stores the invoice id on the
                                          // contract's umowyFv row. When
                                          // rezerwacjeStatusPoSprzedaz is positive, a second
                                          // statement sets that status on the reservation and on
                                          // every reservation whose rez_idOjca points to it; with
                                          // the setting at 0 only the link is written.
                                          string zlecenie = "update zenvodor_wyp_umowyFv set umof_idfv=@idfv  where umof_id=@umof_id";
                                          if (Properties.Settings.Default.rezerwacjeStatusPoSprzedaz > 0)
                                              zlecenie = zlecenie + " update [zenvodor_wyp__rezerwacje] set [rez_status] = " + Properties.Settings.Default.rezerwacjeStatusPoSprzedaz + " where [rez_id]=@rez_id or [rez_idOjca] =@rez_id";

                                          SqlCommand komenda = new SqlCommand(zlecenie, polaczenie);
                                          komenda.Parameters.AddWithValue("@idfv", okno.dok_id ?? "");
                                          // @umof_id comes from the cell's FormattedValue, and
                                          // @rez_id from the reservation id the dialog was given.
                                          komenda.Parameters.AddWithValue("@umof_id", dgvUmowy.CurrentRow.Cells["umof_id"].FormattedValue.ToString());
                                          komenda.Parameters.AddWithValue("@rez_id", okno.zl_id);
                                          komenda.ExecuteNonQuery();

                                      }
                                      catch (Exception ex)
                                      {
                                          // A failing command is reported as a link error and the
                                          // connection is still closed afterwards; a failing Open
                                          // lands in the outer catch and is reported as a
                                          // connection error instead.
                                          bladPowiazaniaZUmowa(ex);
                                      }
                                      polaczenie.Close();
                                  }
                              }
                              catch (Exception ex)
                              {
                                  bladPolaczeniaZBaza(ex);
                              }

                              // Printing depends only on OknoSprzedazFVDrukujPoZapisie and the OK
                              // result; Drukuj receives dok_id even when it is empty.
                              if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie)
                              {
                                  Drukuj okno2 = new Drukuj();
                                  okno2.rodzajWydruku = "Sprzedaż - Faktura VAT";
                                  okno2.id = okno.dok_id;
                                  okno2.ShowDialog();
                              }
                          }
                        }
                    }
                    // With SubiektUruchamianie on, WpfCzyUruchomiony decides between calling
                    // WpfZdrzenie and starting the nexo004wpf helper; with the setting off the
                    // helper is always started.
                    if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO") // NEXO
                    {
                        bool czy = false;

                        if (Properties.Settings.Default.SubiektUruchamianie)
                        {
                            czy = WpfCzyUruchomiony();
                        }

                        if (czy)
                        {

                            // WpfZdrzenie gets the same sixteen values, in the same order, as the
                            // helper's command line below. ż is replaced by z in programWybrany.
                            // Because this branch is only reached with SubiektUruchamianie on, the
                            // last value, Convert.ToInt16 of that bool, is always "1" here.
                            WpfZdrzenie(Program.Properties.Settings.Default.connectString
                                               , AppSettingManager.GetApplicationSettingActual("sqlSerwer")
                                               , AppSettingManager.GetApplicationSettingActual("sqlBaza")
                                               , AppSettingManager.GetApplicationSettingActual("sqlLogowanie")
                                               , AppSettingManager.GetApplicationSettingActual("sqlUser")
                                               , AppSettingManager.GetApplicationSettingActual("sqlPass")
                                               , Properties.Settings.Default.subiektLoginNEXO
                                               , Properties.Settings.Default.programUzytkownikHaslo
                                               , Program.Properties.Settings.Default.programWybrany.Replace("ż", "z")
                                               , "umowaDokumentFV"
                                               , dgvUmowy.CurrentRow.Cells["rez_id"].Value.ToString()
                                               , Program.Properties.Settings.Default.SubiektOdzialSymbol
                                               , Program.Properties.Settings.Default.SubiektMagazynSymbol
                                               , Properties.Settings.Default.programWybranyPrzeznaczenie
                                               , Program.Properties.Settings.Default.DfCzasOpoznienia.ToString()
                                               , Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString()
                                               );

                            // The message box holds the handler, and with it button3_Click, until
                            // the user confirms the work in the other application is done.
                            MessageBox.Show("Kliknij OK gdy zakończysz pracę z NEXO");
                        }

                        // Reached when SubiektUruchamianie is off or WpfCzyUruchomiony returned
                        // false.
                        if (!czy)
                        {
                            try
                            {

                                // Unlike the optima helper's arguments, these key the document by
                                // rez_id rather than umof_id. The values pass through quoted and
                                // unescaped, and the final value is "1" or "0".
                                string argumenty = "";
                                argumenty = argumenty + " \"" + Program.Properties.Settings.Default.connectString + "\"";
                                argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                                argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                                argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                                argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                                argumenty = argumenty + " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
                                argumenty = argumenty + " \"" + Properties.Settings.Default.subiektLoginNEXO + "\"";
                                argumenty = argumenty + " \"" + Program.Properties.Settings.Default.programUzytkownikHaslo + "\"";
                                argumenty = argumenty + " \"" + Program.Properties.Settings.Default.programWybrany.Replace("ż", "z") + "\"";
                                argumenty = argumenty + " \"" + "umowaDokumentFV" + "\"";
                                argumenty = argumenty + " \"" + dgvUmowy.CurrentRow.Cells["rez_id"].Value.ToString() + "\"";
                                argumenty = argumenty + " \"" + Program.Properties.Settings.Default.SubiektOdzialSymbol + "\"";
                                argumenty = argumenty + " \"" + Program.Properties.Settings.Default.SubiektMagazynSymbol + "\"";
                                argumenty = argumenty + " \"" + Properties.Settings.Default.programWybranyPrzeznaczenie + "\"";
                                argumenty = argumenty + " \"" + Program.Properties.Settings.Default.DfCzasOpoznienia.ToString() + "\"";
                                argumenty = argumenty + " \"" + Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString() + "\"";
                                string aplikacja = Application.StartupPath + "\\nexo\\nexo004wpf.exe"; ;
                                Process galZlec = new Process();
                                galZlec.StartInfo.Arguments = argumenty;
                                galZlec.StartInfo.FileName = aplikacja;
                                galZlec.StartInfo.WorkingDirectory = Path.GetDirectoryName(aplikacja);
                                galZlec.Start();

                                // The handler blocks on the helper's exit only when
                                // SubiektUruchamianie is off; when it is on, the process keeps
                                // running and this message box is what pauses the handler.
                                if (!Properties.Settings.Default.SubiektUruchamianie)
                                    galZlec.WaitForExit();
                                else
                                    MessageBox.Show("Pierwsze uruchomienie NEXO może trwać długo.\r\nKliknij OK gdy zakończysz pracę z NEXO");
                            }
                            catch
                            {
                                // Any start failure, such as a missing nexo004wpf.exe, produces
                                // the installation hint.
                                MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Subiekt NEXO \r\ndostępny na stronie www produktu ");
                            }
                        }
                    }


                    // This route builds the invoice directly through the InsERT COM objects. It
                    // opens the application and sets the warehouse, then adds lines for the
                    // rental, optional equipment, reservation items, over-limit and fuel. Finally
                    // it shows the document to the user and stores its number on the contract.
                    if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT") // GT
                    {
                        InsERT.GT gt = new InsERT.GT();
                        gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;

                        gt.Serwer = AppSettingManager.GetApplicationSettingActual("sqlSerwer");
                        gt.Baza = AppSettingManager.GetApplicationSettingActual("sqlBaza");

                        // sqlLogowanie is compared with the exact text "True"; any other value,
                        // including a different letter case, selects SQL login with sqlUser and
                        // sqlPass.
                        if (AppSettingManager.GetApplicationSettingActual("sqlLogowanie") == "True")
                        {
                            gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
                        }
                        else
                        {
                            gt.Uzytkownik = AppSettingManager.GetApplicationSettingActual("sqlUser");
                            gt.UzytkownikHaslo = AppSettingManager.GetApplicationSettingActual("sqlPass");
                        }

                        // The operator is identified by programUzytkownikNazwiskoImie together
                        // with the program user's password.
                        gt.Operator = Program.Properties.Settings.Default.programUzytkownikNazwiskoImie;
                        gt.OperatorHaslo = Program.Properties.Settings.Default.programUzytkownikHaslo;

                        InsERT.Subiekt subiekt = null;
                        try
                        {
                            // Uruchom is called with (1, 3) when SubiektUruchamianie is on and
                            // with (2, 4) when it is off; the two conditions are complementary, so
                            // exactly one call runs.
                            if (Properties.Settings.Default.SubiektUruchamianie)
                            {
                                subiekt = (InsERT.Subiekt)gt.Uruchom(1, 3);
                            }

                            if (!Properties.Settings.Default.SubiektUruchamianie)
                            {
                                subiekt = (InsERT.Subiekt)gt.Uruchom(2, 4);
                            }

                            InsERT.SuDokument fs = null;
                            InsERT.SuPozycja fsPoz = null;

                            // The connection is never opened here, because SqlDataAdapter.Fill
                            // opens a closed connection itself and closes it again afterwards.
                            SqlConnection polaczenie = new SqlConnection(polacz);
                            // The warehouse is looked up in sl_Magazyn by SubiektMagazynSymbol,
                            // with a null setting treated as an empty symbol.
                            SqlCommand zapytanie = new SqlCommand("select * from sl_Magazyn where mag_Symbol = @symbol ", polaczenie);
                            zapytanie.Parameters.AddWithValue("@symbol", Program.Properties.Settings.Default.SubiektMagazynSymbol ?? "");
                            SqlDataAdapter adapter = new SqlDataAdapter(zapytanie);
                            DataTable tabela = new DataTable();
                            adapter.Fill(tabela);
                            // When no warehouse matches the handler returns; the finally block
                            // still calls subiekt.Zakoncz, but button3_Click is skipped.
                            if (tabela.Rows.Count == 0)
                            {
                                MessageBox.Show("Brak magazynu \r\nW Serwisie GT wybrano magazyn którego nie ma w SubiekcieGT", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }

                            try
                            {
                                // The first column of the first matching row is used as the
                                // warehouse id; if it fails to convert to Int16, the exception is
                                // swallowed before MagazynId is assigned.
                                subiekt.MagazynId = Convert.ToInt16(tabela.Rows[0][0].ToString());
                            }
                            catch
                            { }


                            // DodajFS creates the new document. umo_idkh must convert to Int32,
                            // otherwise the whole route stops in the error message below.
                            fs = subiekt.SuDokumentyManager.DodajFS();
                            fs.KontrahentId = Convert.ToInt32(dgvUmowy.CurrentRow.Cells["umo_idkh"].Value.ToString());

                            // With LiczonyOdCenNetto false the document works from gross prices,
                            // which is why every line below sets gross price fields.
                            fs.LiczonyOdCenNetto = false;
                            fs.Uwagi = "do umowy nr: " + dgvUmowy.CurrentRow.Cells["umo_nrpelny"].Value.ToString();

                            // The rental line uses gross price rez_cenabrutto, quantity rez_dni
                            // and percent discount rez_rabat, all parsed from the cells' formatted
                            // text using the current culture.
                            decimal cena = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_cenabrutto"].FormattedValue.ToString());
                            decimal cenaPo = 0;
                            decimal ilosc = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_dni"].FormattedValue.ToString());

                            decimal rabat = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_rabat"].FormattedValue.ToString());

                            string nazwa = "Wynajem " + dgvUmowy.CurrentRow.Cells["pojazd"].FormattedValue.ToString();
                            string nazwa2 = "";

                            // Line names are capped at 50 characters. A longer text is cut to its
                            // first 50 characters and the full text goes to Opis; otherwise Opis
                            // stays empty. For example, a 60-character vehicle text makes a
                            // 68-character name, so 50 characters go to the name and all 68 to
                            // Opis.
                            if (nazwa.Length > 50)
                            {
                                 nazwa = nazwa.Remove(50);
                                 nazwa2 = "Wynajem " + dgvUmowy.CurrentRow.Cells["pojazd"].FormattedValue.ToString();
                            }

                            // DodajUslugeJednorazowa adds a one-off service line, and the cast to
                            // SuPozycja lets its name, unit, prices and quantity be set.
                            fsPoz = (InsERT.SuPozycja)fs.Pozycje.DodajUslugeJednorazowa();
                            fsPoz.UslJednNazwa = nazwa;
                            fsPoz.Opis = nazwa2;
                            // The unit comes from the grid's jednostka column.
                            fsPoz.Jm = dgvUmowy.CurrentRow.Cells["jednostka"].FormattedValue.ToString();
                            fsPoz.CenaBruttoPrzedRabatem = cena;
                            fsPoz.RabatProcent = rabat;
                            fsPoz.IloscJm = ilosc;
                            
                            // WYPOSAZENIE
                            if (dgvUmowy.CurrentRow.Cells["rez_wyposazenieDolicz"].FormattedValue.ToString() == "osobno")
                            {

                                // When rez_wyposazenieDolicz shows "osobno", every child
                                // reservation whose rez_idOjca equals this rez_id gets its own
                                // line, in rez_id order. The unit gross price follows rez_godziny:
                                // 0 takes the daily price, 2 the monthly price and any other value
                                // the hourly price.
                                string zapytanie2 = "select rez_paliwoCena/rez_vat rez_paliwoCenaNetto,rez_paliwoZuzyte, " +
                                                          "((rez_licznikStop-rez_licznikStart)-(rez_limit*rez_dni)) nadLimit,rez_limit*rez_dni limit,rez_licznikStop-rez_licznikStart licznikRoznica " +
                                                          ",rez_limitcenabrutto,rez_limitcenanetto " +
                                                          ", case when rez_godziny=0 then 'Doba' " +
                                                          " when rez_godziny=2 then 'm-c' else 'Godz.' end Jednostka, " +
                                                          "case when rez_godziny=0 then rez_cenaBruttoDzienNow when rez_godziny=2 then rez_cenaBruttoMiesiacNow else rez_cenaBruttoGodzinaNow end " +
                                                          " cenaJednostkiBrutto," +
                                                          "case when rez_godziny=0 then rez_cenaBruttoDzienNow when rez_godziny=2 then rez_cenaBruttoMiesiacNow else rez_cenaBruttoGodzinaNow end /rez_vat " +
                                                          " cenaJednostkiNetto," +

                                                          " poj_nrrej+' '+poj_marka+' '+poj_model pojazd,*"
                                                          + " from zenvodor_wyp__rezerwacje"
                                                          + " left join zenvodor_wyp_umowy on rez_id=umo_idRez"
                                                          + " left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id "
                                                          + " where rez_idOjca =@rez_id order by rez_id";


                                SqlDataAdapter adapterWyposazenie = new SqlDataAdapter(zapytanie2, polaczenie);
                                adapterWyposazenie.SelectCommand.Parameters.AddWithValue("@rez_id", dgvUmowy.CurrentRow.Cells["rez_id"].FormattedValue.ToString());
                                DataTable wyposazenie = new DataTable();
                                adapterWyposazenie.Fill(wyposazenie);
                                // The children are bound to dgvNaglowekWyposazenie and read back
                                // from that grid's rows, so the cell names used below must match
                                // the query's column aliases.
                                dgvNaglowekWyposazenie.DataSource = wyposazenie;

                                foreach (DataGridViewRow dataWyp in dgvNaglowekWyposazenie.Rows)
                                {
                                    // Each child line uses its unit price, its own rez_dni as
                                    // quantity and a zero discount; its unit is copied from the
                                    // parent row's jednostka cell.
                                    cena = Convert.ToDecimal(dataWyp.Cells["cenaJednostkiBrutto"].FormattedValue.ToString());
                                    ilosc = Convert.ToDecimal(dataWyp.Cells["rez_dni"].FormattedValue.ToString());
                                    rabat = Convert.ToDecimal("0");

                                    nazwa = "Wynajem " + dataWyp.Cells["pojazd"].FormattedValue.ToString();
                                    nazwa2 = "";
                                    if (nazwa.Length > 50)
                                    {
                                        nazwa = nazwa.Remove(50);
                                        nazwa2 = "Wynajem " + dataWyp.Cells["pojazd"].FormattedValue.ToString();
                                    }

                                    // Child lines follow the same 50-character name rule as the
                                    // rental line.
                                    fsPoz = (InsERT.SuPozycja)fs.Pozycje.DodajUslugeJednorazowa();
                                    fsPoz.UslJednNazwa = nazwa;
                                    fsPoz.Opis = nazwa2;                                  
                                    fsPoz.Jm = dgvUmowy.CurrentRow.Cells["jednostka"].FormattedValue.ToString();
                                    fsPoz.CenaBruttoPrzedRabatem = cena;
                                    fsPoz.RabatProcent = rabat;
                                    fsPoz.IloscJm = ilosc;
                                    
                                }
                            }

                            //TOWARY I USŁUGI
                            string zapytanieTowary = "select  case when rezp_licz=1 then 0 else isnull(tw_id,0) end tw_id \r\n" +
                                                  ",case when rezp_licz=1 then 'J' else isnull(rezp_rodzaj,'J') end rezp_rodzaj \r\n" +
                                                  ", case when rezp_licz=1 then 'Usługa jednorazowa' else isnull(tw_symbol,'Usługa jednorazowa') end symbol, isnull(tw_nazwa,rezp_nazwa) nazwa \r\n" +
                                                  ",case when rezp_licz=1 then rezp_czas else rezp_ilosc end Ilosc \r\n" +
                                                  ",case when rez_godziny=1 then 'Godz.' when rez_godziny=2 then 'm-c' else 'Doba' end jm \r\n" +
                                                  ",rezp_opisnasz + case when rezp_licz=1 then CHAR(13) + CHAR(10)+'cena za ' +convert(varchar(30), CONVERT(decimal(18,3),rezp_ilosc)) +' '+isnull(tw_JednMiary ,'Szt.')+' / jedn. rozl.: '+ case when rez_godziny=1 then 'Godzina' " +
                                                  " when rez_godziny=2 then 'm-c' else 'Doba' end " +
                                                  " else '' end  opisNasz " +
                                                  ",case when rezp_licz=1 then rezp_ilosc*rezp_cenaBrutto else rezp_cenaBrutto end /rezp_vat cenaNetto \r\n" +
                                                  ",case when rezp_licz=1 then rezp_ilosc*rezp_cenaBrutto else rezp_cenaBrutto end cenaBrutto \r\n" +
                                                  ",rezp_rabat \r\n" +
                                                  ",case when rezp_licz=1 then rezp_ilosc*rezp_cenaBruttoPo else rezp_cenaBruttoPo end /rezp_vat cenaNettoPo \r\n" +
                                                  ",case when rezp_licz=1 then rezp_ilosc*rezp_cenaBruttoPo else rezp_cenaBruttoPo end cenaBruttoPo \r\n" +

                                                  ",(case when rezp_licz=1 then rezp_czas else rezp_ilosc end * case when rezp_licz=1 then rezp_ilosc*rezp_cenaBruttoPo else rezp_cenaBruttoPo end) /rezp_vat wartoscNetto \r\n" +
                                                  ",case when rezp_licz=1 then rezp_czas else rezp_ilosc end * case when rezp_licz=1 then rezp_ilosc*rezp_cenaBruttoPo else rezp_cenaBruttoPo end wartoscBrutto \r\n" +

                                                  ",rezp_vat, vat_id, vat_symbol \r\n" +
                                                  ",tw_opis \r\n" +
                                                  ",rezp_opisUkryty \r\n" +
                                                  ",rezp_mechanik \r\n" +
                                                  "from zenvodor_wyp__rezerwacjePozycje left join tw__Towar on rezp_twid=tw_id \r\n" +
                                                  "inner join sl_StawkaVAT on vat_id=rezp_vatid \r\n" +
                                                  "inner join zenvodor_wyp__rezerwacje on rez_id = rezp_rezid \r\n" +
                                                  " where rezp_rezid=@rez_id order by rezp_lp";


                            // Reservation items are read in rezp_lp order. Items with rezp_licz =
                            // 1 become tw_id 0, their quantity is rezp_czas and their price is
                            // rezp_ilosc times the unit price, with the per-unit price added to
                            // the description. For example, rezp_ilosc 2, rezp_cenaBrutto 10 and
                            // rezp_czas 3 give price 20 and quantity 3. Items with no linked goods
                            // also get tw_id 0, and the inner joins drop items whose VAT rate or
                            // reservation row is missing.
                            SqlDataAdapter adapterTowary = new SqlDataAdapter(zapytanieTowary, polaczenie);
                            adapterTowary.SelectCommand.Parameters.AddWithValue("@rez_id", dgvUmowy.CurrentRow.Cells["rez_id"].FormattedValue.ToString());
                            DataTable towary = new DataTable();
                            adapterTowary.Fill(towary);
                            foreach (DataRow dataT in towary.Rows)
                            {
                                // tw_id "0" selects a one-off service line named from the query;
                                // any other id adds the goods item by its id.
                                if (dataT["tw_id"].ToString() == "0")
                                {
                                    // usługa jednorazowa

                                    cena = Convert.ToDecimal(dataT["cenaBrutto"].ToString());
                                    cenaPo = Convert.ToDecimal(dataT["cenaBruttoPo"].ToString());
                                    ilosc = Convert.ToDecimal(dataT["ilosc"].ToString());
                                    rabat = Convert.ToDecimal(dataT["rezp_rabat"].ToString());
                                    nazwa = dataT["nazwa"].ToString();
                                    nazwa2 = dataT["opisNasz"].ToString();
                                    

                                    fsPoz = (InsERT.SuPozycja)fs.Pozycje.DodajUslugeJednorazowa();

                                    try
                                    {
                                        // A vat_id of 0 leaves the line's default rate, and a
                                        // non-zero id is assigned; a conversion or assignment
                                        // error is ignored, so the line is kept either way.
                                        if (Convert.ToInt64(dataT["vat_id"].ToString()) == 0)
                                        {
                                        }
                                        else
                                        {
                                            fsPoz.VatId = Convert.ToInt64(dataT["vat_id"].ToString());
                                        }
                                    }
                                    catch { }
                                   
                                    fsPoz.UslJednNazwa = nazwa;
                                    fsPoz.Opis = nazwa2;                                   
                                    // jm comes from rez_godziny in the query: 1 gives Godz., 2
                                    // gives m-c and anything else Doba.
                                    fsPoz.Jm = dataT["jm"].ToString();                                 
                                    fsPoz.CenaBruttoPrzedRabatem = cena;
                                    fsPoz.IloscJm = ilosc;
                                    // The before- and after-discount gross prices are both set, so
                                    // the discount reaches the line through the cenaBruttoPo value
                                    // from the query.
                                    fsPoz.CenaBruttoPoRabacie = cenaPo;
                                   
                                }
                                else
                                {
                                    // gdy towar jest na remanencie
                                    int towarId = Convert.ToInt32(dataT["tw_id"].ToString());
                                    // On goods lines only the description, prices, quantity and
                                    // VAT are set; no name or unit is assigned here.
                                    cena = Convert.ToDecimal(dataT["cenaBrutto"].ToString());
                                    cenaPo = Convert.ToDecimal(dataT["cenaBruttoPo"].ToString());
                                    ilosc = Convert.ToDecimal(dataT["ilosc"].ToString());
                                    rabat = Convert.ToDecimal(dataT["rezp_rabat"].ToString());
                                   
                                    nazwa2 = dataT["opisNasz"].ToString();

                                    // Dodaj adds the goods item by its tw_id, which must convert
                                    // to Int32.
                                    fsPoz = (InsERT.SuPozycja)fs.Pozycje.Dodaj(towarId);

                                    try
                                    {
                                        if (Convert.ToInt64(dataT["vat_id"].ToString()) == 0)
                                        {
                                        }
                                        else
                                        {
                                            fsPoz.VatId = Convert.ToInt64(dataT["vat_id"].ToString());
                                        }
                                    }
                                    catch { }
                                    
                                    fsPoz.Opis = nazwa2;
                                    fsPoz.CenaBruttoPrzedRabatem = cena;
                                    fsPoz.IloscJm = ilosc;
                                    fsPoz.CenaBruttoPoRabacie = cenaPo;
 
                                }
                            }

                            //DOLICZ ewentualnie nadlimit
                            if (Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["nadLimit"].FormattedValue.ToString()) > 0)
                            {
                                // An over-limit line is added only when the row's nadLimit cell is
                                // positive: nadLimit units at rez_limitcenabrutto each, unit szt.,
                                // with no discount. For example, a nadLimit of 100 at a price of 2
                                // adds 100 units at 2. The description lists start, stop,
                                // difference and limit, each formatted with n0.
                                cena = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_limitcenabrutto"].FormattedValue.ToString());
                                ilosc = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["nadLimit"].FormattedValue.ToString());
                                rabat = Convert.ToDecimal("0");
                                nazwa = "Nadlimit licznika";
                                nazwa2 = "Licznik od: " + Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_licznikStart"].FormattedValue.ToString()).ToString("n0") +
                                 " do: " + Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_licznikStop"].FormattedValue.ToString()).ToString("n0") +
                                 " różnica: " + Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["licznikRoznica"].FormattedValue.ToString()).ToString("n0") +
                                 " limit: " + Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["limit"].FormattedValue.ToString()).ToString("n0");

                                fsPoz = (InsERT.SuPozycja)fs.Pozycje.DodajUslugeJednorazowa();
                                fsPoz.UslJednNazwa = nazwa;
                                fsPoz.Opis = nazwa2;
                              
                                fsPoz.Jm = "szt.";                             
                                fsPoz.CenaBruttoPrzedRabatem = cena;
                                fsPoz.RabatProcent = rabat;
                                fsPoz.IloscJm = ilosc;
                               
                            }

                            //DOLICZ ewentualnie paliwo zużyte
                            if (Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_paliwoZuzyte"].FormattedValue.ToString()) > 0)
                            {
                                // Fuel is billed only when rez_paliwoZuzyte is positive: that many
                                // litres at rez_paliwoCena, with an empty description.
                                cena = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_paliwoCena"].FormattedValue.ToString());
                                ilosc = Convert.ToDecimal(dgvUmowy.CurrentRow.Cells["rez_paliwoZuzyte"].FormattedValue.ToString());
                                rabat = Convert.ToDecimal("0");
                                nazwa = "Paliwo zużyte";
                                nazwa2 = "";

                                fsPoz = (InsERT.SuPozycja)fs.Pozycje.DodajUslugeJednorazowa();
                                fsPoz.UslJednNazwa = nazwa;
                                fsPoz.Opis = nazwa2;                         
                                fsPoz.Jm = "L.";                             
                                fsPoz.CenaBruttoPrzedRabatem = cena;
                                fsPoz.RabatProcent = rabat;
                                fsPoz.IloscJm = ilosc;
                                
                            }

                            // The application window is hidden, and Wyswietl(true) shows the
                            // document; the link below is written from the document's state once
                            // Wyswietl returns.
                            subiekt.Okno.Widoczne = false;
                            fs.Wyswietl(true);
                            try

                            {
                                // Only a non-empty NumerPelny leads to storing the document's id
                                // and full number on the umowyFv row, along with the optional
                                // status change for the reservation and its children.
                                if (fs.NumerPelny != "")
                                {
                                    SqlConnection polaczenie2 = new SqlConnection(polacz);
                                    polaczenie2.Open();
                                    try
                                    {                                       
                                        string zlecenie = "update zenvodor_wyp_umowyFv set umof_idfv=@idfv, umof_fvnumerpelny=@numer where umof_id=@umof_id";
                                        if (Properties.Settings.Default.rezerwacjeStatusPoSprzedaz > 0)
                                            zlecenie = zlecenie + " update [zenvodor_wyp__rezerwacje] set [rez_status] = " + Properties.Settings.Default.rezerwacjeStatusPoSprzedaz + " where [rez_id]=@rez_id or [rez_idOjca] =@rez_id";

                                        SqlCommand komenda2 = new SqlCommand(zlecenie, polaczenie2);
                                        // Identyfikator and NumerPelny are cast to object so that
                                        // Convert.ToString turns the COM values into strings.
                                        komenda2.Parameters.AddWithValue("@idfv", Convert.ToString((object)fs.Identyfikator));
                                        komenda2.Parameters.AddWithValue("@numer", Convert.ToString((object)fs.NumerPelny));
                                        komenda2.Parameters.AddWithValue("@umof_id", dgvUmowy.CurrentRow.Cells["umof_id"].FormattedValue.ToString());
                                        komenda2.Parameters.AddWithValue("@rez_id", dgvUmowy.CurrentRow.Cells["rez_id"].FormattedValue.ToString());
                                        komenda2.ExecuteNonQuery();

                                    }
                                    catch (Exception ex)
                                    {
                                        // As in the in-house route, command failures become link
                                        // errors and Open failures become connection errors.
                                        bladPowiazaniaZUmowa(ex);
                                    }
                                    polaczenie2.Close();
                                }
                            }
                            catch (Exception ex)
                            {
                                bladPolaczeniaZBaza(ex);
                            }

                            // Zamknij closes the document, and the finally block then ends the
                            // session with Zakoncz.
                            fs.Zamknij();
                        }
                        catch (Exception blad)
                        {
                            // Any failure in this route, from starting the application to a bad
                            // conversion, is shown with its message here instead of reaching the
                            // outer catch.
                            MessageBox.Show("Błąd dodawania: \r\n" + blad.Message);
                        }

                        finally
                        {
                            subiekt.Zakoncz();
                        }


                    }
                }
                // Reached only when no route returned early and no exception escaped to the outer
                // catch.
                button3_Click(null, null);
            }
            catch { }
        }

    }
}
