/*
 * Event handlers on the main form for the service-order list: filtering it, refreshing it, saving
 * its column layout, and acting on the selected order. Almost every handler reads the order id
 * from the "zl_id" cell of the current grid row, and most reload the list through
 * TabelaSerwisZlecenia, passing either that id or "0" when no row is selected. While the filter
 * controls are being reset, the shared wczytuje flag is true, which stops their change handlers
 * from reloading the list. Most actions first check a permission code with uprawnieniaOdczt and
 * stop with a message box when it returns false. The first handler issues an external-release
 * document from an order and routes the work by the configured integration mode.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Diagnostics;

using Program.Properties;

using DevComponents.DotNetBar;

using MySql.Data.MySqlClient;

using Program;


namespace Program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Issues a WZv document for the selected order in the service or optician list. Any
        /// exception inside the try, including having no selected row, ends in the "select an
        /// order" tooltip shown next to the matching label.
        /// </summary>
        private void wypiszWZvZeZleceniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both variables stay null unless programWybrany is one of "SerwisGT", "Optyk" or
            // "Produkcja", since the grid and the tooltip anchor are picked per program type.
            DataGridView dgv = null;
            Label lbAnim = null;
           
                if (Settings.Default.programWybrany == "SerwisGT")
                {
                    lbAnim = label11;
                    dgv = dgvSerwisGt;
                }
                else if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja")
                {
                    lbAnim = label37;
                    dgv = dgvOptyk;
                }

               try
                {
                    // The result is discarded. The call is there so that a missing current row or
                    // an empty id throws at once and jumps to the catch before any check below
                    // runs.
                    dgv.CurrentRow.Cells["zl_id"].Value.ToString();

                    // An order that already has an invoice gets a warning tooltip and stops here,
                    // so a second document is not issued for it.
                    if (zlecenieClass.czyWystawionoFV(dgv.CurrentRow.Cells["zl_id"].Value.ToString()))
                    {
                        toolTip11.ToolTipTitle = "Uwaga"; toolTip11.ToolTipIcon = ToolTipIcon.Warning; toolTip11.Show("\r\nWystawiono już dokument", lbAnim, 50, 50, 3000);
                        return;
                    }
                    // When czyZastepczeOddano returns false, the handler returns without showing
                    // anything here.
                    if (zlecenieClass.czyZastepczeOddano(dgv.CurrentRow.Cells["zl_id"].Value.ToString()) == false)
                        return;

                    // Reserved goods must be released before a document can be issued, so a
                    // reservation blocks the action with a warning.
                    if(zlecenieClass.czyRezerwacja(dgv.CurrentRow.Cells["zl_id"].Value.ToString()))
                    {
                        toolTip11.ToolTipTitle = "Uwaga"; toolTip11.ToolTipIcon = ToolTipIcon.Warning; toolTip11.Show("\r\nOdrezerwuj towar przed wystawieniem dokumentu", lbAnim, 50, 50, 3000);return;
                    }

                    // This is one of three integration modes, each compared by its exact display
                    // string. If none of them matches, no document is issued and only the list
                    // refresh at the end runs.
                    if (Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")//wypiszWZvZeZleceniaToolStripMenuItem_Click
                    {
                        // uruchomiony can become true only when SubiektUruchamianie is on and
                        // WpfCzyUruchomiony returns true. In every other case the helper
                        // executable is started below.
                        bool uruchomiony = false;
                        if (Settings.Default.SubiektUruchamianie == true)
                        {
                            uruchomiony = WpfCzyUruchomiony();
                        }

                        if (uruchomiony == true)
                        {
                            // Passes the same sixteen values, in the same order as the
                            // command-line arguments built below, to WpfZdrzenie. The message box
                            // then holds this handler until the user confirms the work is
                            // finished, and only after that is the list refreshed.
                            WpfZdrzenie(Settings.Default.connectString, AppSettingManager.GetApplicationSettingActual("sqlSerwer"), AppSettingManager.GetApplicationSettingActual("sqlBaza"),
                                AppSettingManager.GetApplicationSettingActual("sqlLogowanie"), AppSettingManager.GetApplicationSettingActual("sqlUser"), AppSettingManager.GetApplicationSettingActual("sqlPass"),
                                Settings.Default.subiektLoginNEXO, Settings.Default.programUzytkownikHaslo, Properties.Settings.Default.programWybrany, "zlecenieDokumentWZv",
                         dgv.CurrentRow.Cells["zl_id"].Value.ToString(), Settings.Default.SubiektOdzialSymbol, Settings.Default.SubiektMagazynSymbol,
                         Properties.Settings.Default.programWybranyPrzeznaczenie, Settings.Default.DfCzasOpoznienia.ToString(),
                         Convert.ToInt16(Settings.Default.SubiektUruchamianie).ToString());
                            System.Windows.Forms.MessageBox.Show("Kliknij OK gdy zakończysz pracę z NEXO");
                        }
                        if (uruchomiony == false)
                        {
                            try
                            {
                                // Builds the command line one argument at a time. Each value is
                                // prefixed with a space and wrapped in double quotes, so a value
                                // containing spaces stays a single argument: a server named my srv
                                // becomes  "my srv". The argument order has to match what the
                                // executable expects.
                                string dane = "";
                                dane = dane + @" """ + Settings.Default.connectString + @"""";
                                dane = dane + @" """ + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + @"""";
                                dane = dane + @" """ + AppSettingManager.GetApplicationSettingActual("sqlBaza") + @"""";
                                dane = dane + @" """ + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + @"""";
                                dane = dane + @" """ + AppSettingManager.GetApplicationSettingActual("sqlUser") + @"""";
                                dane = dane + @" """ + AppSettingManager.GetApplicationSettingActual("sqlPass") + @"""";
                                dane = dane + @" """ + Settings.Default.subiektLoginNEXO + @"""";
                                dane = dane + @" """ + Settings.Default.programUzytkownikHaslo + @"""";
                                dane = dane + @" """ + Properties.Settings.Default.programWybrany + @"""";
                                dane = dane + @" """ + "zlecenieDokumentWZv" + @"""";
                                dane = dane + @" """ + dgv.CurrentRow.Cells["zl_id"].Value.ToString() + @"""";
                                dane = dane + @" """ + Settings.Default.SubiektOdzialSymbol + @"""";
                                dane = dane + @" """ + Settings.Default.SubiektMagazynSymbol + @"""";
                                dane = dane + @" """ + Properties.Settings.Default.programWybranyPrzeznaczenie + @"""";
                                dane = dane + @" """ + Settings.Default.DfCzasOpoznienia.ToString() + @"""";
                                // Convert.ToInt16 turns the bool into 1 or 0, so the flag is
                                // passed as "1" or "0".
                                dane = dane + @" """ + Convert.ToInt16(Settings.Default.SubiektUruchamianie).ToString() + @"""";

                                // The executable is resolved relative to the application's startup
                                // folder, and its working directory is set to that folder.
                                string path = Application.StartupPath + @"\nexo\nexo004wpf.exe";
                                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                                proc.StartInfo.Arguments = dane;
                                proc.StartInfo.FileName = path;
                                proc.StartInfo.WorkingDirectory = Path.GetDirectoryName(path);
                                proc.Start();
                                // With SubiektUruchamianie off, WaitForExit blocks the UI thread
                                // until the process ends, so the refresh below shows the new
                                // document. With it on, the process keeps running and the user
                                // confirms through the message box instead.
                                if (Settings.Default.SubiektUruchamianie == false)
                                {
                                    proc.WaitForExit();
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("Pierwsze uruchomienie NEXO może trwać długo.\r\nKliknij OK gdy zakończysz pracę z NEXO");
                                }
                            }
                            catch
                            {
                                // Any exception while starting the process, such as a missing
                                // executable, is reported as an add-on that still needs to be
                                // installed.
                                System.Windows.Forms.MessageBox.Show("Doinstaluj bezpłatny dodatek: " +
                                                                     "Sfera Serwis GT2 dla Subiekt NEXO " +
                                                                     "\r\n" +
                                                                     "dostępny na stronie www produktu ");
                            }
                        }
                    }
                    else if (Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT") //wypiszWZvZeZleceniaToolStripMenuItem_Click
                    {
                        // In this mode, issuing the document is handed to the modal
                        // WystawianieDokumentow form, given the print kind, the order id and the
                        // external document type "WZv".
                        WystawianieDokumentow f = new WystawianieDokumentow();
                        f.rodzajWydruku = "Zlecenie serwisowe - serwis";
                        f.id = dgv.CurrentRow.Cells["zl_id"].Value.ToString();
                        f.rodzajDokumentuZewnetrznego = "WZv";
                        f.ShowDialog();
                    }
                    else if(Settings.Default.programWspolpraca=="Tryb samodzielny ValraNex" && Settings.Default.optimaPodmiot == "" && Settings.Default.enovaBaza == "")//wypiszWZvZeZleceniaToolStripMenuItem_Click
                    {
                        // A mismatch between the configured branch symbol and the branch the sales
                        // list is filtered on asks for confirmation. No is the default button, so
                        // pressing Enter cancels.
                        if (Settings.Default.ProgramSymbolZlec != textSprzedazOddzial.Text)
                        {
                            if (System.Windows.Forms.MessageBox.Show("Wystawiesz dokument z oddziału: " + Settings.Default.ProgramSymbolZlec + "\r\n" +
                            "lista zafiltrowana na oddział: " + textSprzedazOddzial.Text + "\r\n\r\n" +
                            "Czy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                return;
                        }
                        if (uprawnieniaOdczt("91300011") == false)
                        {
                            System.Windows.Forms.MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        timer1.Start();

                        // Opens the invoice editor in order mode. It is given the document type
                        // code "20", window titles for an external release with VAT, and the order
                        // id to take the items from.
                        fv f = new fv();
                        f.Size = Properties.Settings.Default.OknoSprzedazFV;
                        f.dok_typ = "20"; f.Text = "Wydanie zewnętrzne z VAT"; f.lbDokument.Text = "Wydanie zewnętrzne z VAT";
                        f.zeZlecenia = true;
                        f.zl_id = dgv.CurrentRow.Cells["zl_id"].Value.ToString();
                        f.ShowDialog();
                        // Only a saved document (DialogResult OK) refreshes the sales documents
                        // table on its new dok_id, and then prints it if
                        // OknoSprzedazFVDrukujPoZapisie is on.
                        if (f.DialogResult == DialogResult.OK)
                        {
                            TabelaSprzedazDokumenty(f.dok_id);
                            if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie == true)
                            {
                                Drukuj k = new Drukuj();
                                k.rodzajWydruku = "Magazyn - Wydanie zewnętrzne z VAT";
                                k.id = f.dok_id;
                                k.ShowDialog();
                            }

                        }
                    }

                    // Reloads the list that matches the program type and passes it the same order
                    // id. No reload happens here for "Produkcja".
                    if (Settings.Default.programWybrany == "SerwisGT")
                    {
                        TabelaSerwisZlecenia(dgv.CurrentRow.Cells["zl_id"].Value.ToString());
                    }
                    else if (Properties.Settings.Default.programWybrany == "Optyk")
                    {
                        TabelaOptykZlecenia(dgv.CurrentRow.Cells["zl_id"].Value.ToString());
                    }
                }
            catch { toolTip11.ToolTipTitle = "Zaznacz zlecenie"; toolTip11.ToolTipIcon = ToolTipIcon.Warning; toolTip11.Show("\r\nProszę zaznaczyć zlecenie", lbAnim, 50, 50, 3000);  }
        }

        /// <summary>
        /// Opens the SMS window for the selected order after a permission check. If no row is
        /// selected, the swallowed exception leaves the phone number and order id empty and the
        /// window still opens.
        /// </summary>
        private void ribbonButton36_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200023") == false)
            {
                System.Windows.Forms.MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string telefon = "";
            string zlId = "";

            try
            {
                telefon = dgvSerwisGt.CurrentRow.Cells["Telefon"].Value.ToString();
                zlId = dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString();
            }
            catch { }
            SMSokno f = new SMSokno();
            f.textTelefon.Text = telefon;
            f.zlecenieId = zlId;
            // The message starts with a line break followed by the user's name. Select(0, 0) puts
            // the cursor before that break, so what the user types lands above the signature.
            f.textWiadomosc.Text = "\r\n" + Settings.Default.programUzytkownikNazwiskoImie;
            f.textWiadomosc.Select(0, 0); f.textWiadomosc.Select();
            f.ShowDialog();
        }

        /// <summary>
        /// Reloads the list and keeps the current order id. When there is no current row, the
        /// exception falls back to "0".
        /// </summary>
        private void btSzukajZlec_Click(object sender, EventArgs e)
        {
            try
            {TabelaSerwisZlecenia(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()); }
            catch { TabelaSerwisZlecenia("0"); }
        }

        /// <summary>
        /// Resets every filter control to its "all" text and reloads the list once. With wczytuje
        /// true, any change events these assignments raise skip their own reloads.
        /// </summary>
        private void btSzukajZlecCzysc_Click(object sender, EventArgs e)
        {
            wczytuje = true;

            // The leading spaces are part of each text and must match the strings the change
            // handlers compare against, for example the two leading spaces in the Prowadzący
            // default.
            cbZlecStatus.Text = " Wszystkie";
            cbZlecRodzaj.Text = " Wszystkie";
            cbZlecPodTyp.Text = " Podtyp - Wszystkie";
            // The issuer filter is reset only while it is enabled, so a disabled combo keeps its
            // value.
            if (cbZlecWystawil.Enabled)
                cbZlecWystawil.Text = " Wystawił - dowolny";
            cbZlecProwadzacy.Text = "  Prowadzący - dowolny";
            tZlecInstynkt.Text = "zgłoszenie, opis, uwagi, pola własne";
            // The captions of the two vehicle combos depend on programWybranyPrzeznaczenie. With
            // "Urządzenia", the body-type combo shows a "Rodzaj" caption, which its handler also
            // accepts as the default.
            if (Settings.Default.programWybranyPrzeznaczenie == "Samochody")
            {
                cbZlecPojRodzaj.Text = " Rodzaj - Wszystkie";
            }
            else if (Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
            {
                cbZlecPojRodzaj.Text = " Grupa - Wszystkie";
            }
            if (Settings.Default.programWybranyPrzeznaczenie == "Samochody")
            {
                cbZlecPojNadwozie.Text = " Nadwozie - Wszystkie";
            }
            else if (Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
            {
                cbZlecPojNadwozie.Text = " Rodzaj - Wszystkie";
            }
            // The branch filter goes back to the configured branch symbol instead of being
            // cleared.
            tZlecKlient.Text = ""; tZlecPojazd.Text = ""; tZlecNumer.Text = ""; tZlecOddzial.Text = Settings.Default.ProgramSymbolZlec; textSerwisFiltrTowar.Text = "";
            wczytuje = false;
            try
            { TabelaSerwisZlecenia(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()); }
            catch { TabelaSerwisZlecenia("0"); }
        }

        /// <summary>
        /// Lets the user pick a client and writes its Symbol into the client filter. That text
        /// change can reload the list through tZlecKlient_TextChanged.
        /// </summary>
        private void zlKlientZl_Click(object sender, EventArgs e)
        {

            if (uprawnieniaOdczt("91200006") == false)
            {
                System.Windows.Forms.MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            kontrahenci f = new kontrahenci();
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
                tZlecKlient.Text = f.dgvKH.CurrentRow.Cells["Symbol"].Value.ToString();
        }

        /// <summary>
        /// Same pattern as the client picker, for vehicles. The pojazdy window opens at the saved
        /// OknoPojazdy size.
        /// </summary>
        private void laPojZl_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200008") == false)
            {
                System.Windows.Forms.MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            pojazdy f = new pojazdy();
            f.Size = Properties.Settings.Default.OknoPojazdy;
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
                tZlecPojazd.Text = f.dgvPojazdy.CurrentRow.Cells["Symbol"].Value.ToString();
        }

        /// <summary>
        /// Status filter handler. Black text marks the default " Wszystkie" and blue marks an
        /// active filter. Choosing " * Wybrane" opens a multi-select dialog instead of filtering
        /// directly.
        /// </summary>
        private void cbZlecStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            tZlecStatusWybrane.Visible = false; tZlecStatusWybrane.Text = "";
            if (cbZlecStatus.Text == " Wszystkie") cbZlecStatus.ForeColor = Color.Black; else cbZlecStatus.ForeColor = Color.Blue;
            if (wczytuje == false)
                if (cbZlecStatus.Text == " * Wybrane")
                {
                    // Joins the "lista" value of each checked item into a quoted, comma-separated
                    // string. Checking A and B gives "Wybrane: 'A','B'" once the trailing comma is
                    // trimmed.
                    filtrWybrane f = new filtrWybrane(); f.typ = ("status"); f.ShowDialog();
                    string l = "Wybrane: "; DataRow row;
                    foreach (DataRowView rowView in f.chWybrane.CheckedItems)
                    {
                        tZlecStatusWybrane.Visible = true;
                        row = rowView.Row;
                        l = l + "'" + row["lista"] + "',";
                    }
                    l = l.TrimEnd(',');
                    tZlecStatusWybrane.Text = l;
                    // An empty selection leaves only the prefix, so the combo goes back to "
                    // Wszystkie" and the list is not reloaded with an empty filter.
                    if (tZlecStatusWybrane.Text.Replace("Wybrane: ", "") != "")
                    {
                        TabelaSerwisZlecenia("0"); dgvSerwisGt.Select();
                    }
                    else
                        cbZlecStatus.Text = " Wszystkie";
                    // With programStandard on, the combo is reset and a message is shown. This
                    // check comes after the reload above has already run.
                    if (Settings.Default.programStandard == true)
                    { cbZlecStatus.Text = " Wszystkie"; System.Windows.Forms.MessageBox.Show("Opcja dostępna w wersji PRO"); }


                }
                else
                { TabelaSerwisZlecenia("0"); dgvSerwisGt.Select(); }
        }
        /// <summary>
        /// For the kind, subtype, issuer and manager combos, the handlers only recolor the combo
        /// and reload the list, unless wczytuje is set.
        /// </summary>
        private void cbZlecRodzaj_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbZlecRodzaj.Text == " Wszystkie") cbZlecRodzaj.ForeColor = Color.Black; else cbZlecRodzaj.ForeColor = Color.Blue;
            if (wczytuje == false)
            { TabelaSerwisZlecenia("0"); dgvSerwisGt.Select(); }
        }
        private void cbZlecPodTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbZlecPodTyp.Text == " Podtyp - Wszystkie") cbZlecPodTyp.ForeColor = Color.Black; else cbZlecPodTyp.ForeColor = Color.Blue;
            if (wczytuje == false)
            { TabelaSerwisZlecenia("0"); dgvSerwisGt.Select(); }
        }
        private void cbZlecWystawil_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbZlecWystawil.Text == " Wystawił - dowolny") cbZlecWystawil.ForeColor = Color.Black; else cbZlecWystawil.ForeColor = Color.Blue;
            if (wczytuje == false)
            { TabelaSerwisZlecenia("0"); dgvSerwisGt.Select(); }
        }
        private void cbZlecProwadzacy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbZlecProwadzacy.Text == "  Prowadzący - dowolny") cbZlecProwadzacy.ForeColor = Color.Black; else cbZlecProwadzacy.ForeColor = Color.Blue;
            if (wczytuje == false)
            { TabelaSerwisZlecenia("0"); dgvSerwisGt.Select(); }
        }
        /// <summary>
        /// Vehicle kind or group filter, following the same multi-select pattern as the status
        /// filter. When nothing is checked, the combo text is left as it is and the list is not
        /// reloaded.
        /// </summary>
        private void cbZlecPojRodzaj_SelectedIndexChanged(object sender, EventArgs e)
        {
            tZlecRodzajWybrane.Visible = false; tZlecRodzajWybrane.Text = "";
            // Each combo accepts two default captions, because its wording changes with
            // programWybranyPrzeznaczenie.
            if (cbZlecPojRodzaj.Text == " Rodzaj - Wszystkie" || cbZlecPojRodzaj.Text==" Grupa - Wszystkie") cbZlecPojRodzaj.ForeColor = Color.Black; else cbZlecPojRodzaj.ForeColor = Color.Blue;
            if (wczytuje == false)
                if (cbZlecPojRodzaj.Text == " Rodzaj * Wybrane" || cbZlecPojRodzaj.Text == " Grupa * Wybrane")
                {
                    filtrWybrane f = new filtrWybrane(); f.typ = ("rodzaj"); f.ShowDialog();
                    string l = "Wybrane: "; DataRow row;
                    foreach (DataRowView rowView in f.chWybrane.CheckedItems)
                    {
                        tZlecRodzajWybrane.Visible = true;
                        row = rowView.Row;
                        l = l + "'" + row["lista"] + "',";
                    }
                    l = l.TrimEnd(',');
                    tZlecRodzajWybrane.Text = l;
                    if (tZlecRodzajWybrane.Text.Replace("Wybrane: ", "") != "")
                    {
                        TabelaSerwisZlecenia("0"); dgvSerwisGt.Select();
                    }

                }
                else
                { TabelaSerwisZlecenia("0"); dgvSerwisGt.Select(); }
        }
        /// <summary>
        /// Body-type filter, with the same flow as the kind filter but dialog type "nadwozie". Both
        /// caption variants, "Nadwozie" and "Rodzaj", are accepted.
        /// </summary>
        private void cbZlecPojNadwozie_SelectedIndexChanged(object sender, EventArgs e)
        {
            tZlecNadwozieWybrane.Visible = false; tZlecNadwozieWybrane.Text = "";
            if (cbZlecPojNadwozie.Text == " Nadwozie - Wszystkie" || cbZlecPojNadwozie.Text==" Rodzaj - Wszystkie") cbZlecPojNadwozie.ForeColor = Color.Black; else cbZlecPojNadwozie.ForeColor = Color.Blue;
            if (wczytuje == false)
                if (cbZlecPojNadwozie.Text == " Nadwozie * Wybrane" || cbZlecPojNadwozie.Text == " Rodzaj * Wybrane")
                {
                    filtrWybrane f = new filtrWybrane(); f.typ = ("nadwozie"); f.ShowDialog();
                    string l = "Wybrane: "; DataRow row;
                    foreach (DataRowView rowView in f.chWybrane.CheckedItems)
                    {
                        tZlecNadwozieWybrane.Visible = true;
                        row = rowView.Row;
                        l = l + "'" + row["lista"] + "',";
                    }
                    l = l.TrimEnd(',');
                    tZlecNadwozieWybrane.Text = l;
                    if (tZlecNadwozieWybrane.Text.Replace("Wybrane: ", "") != "")
                    {
                        TabelaSerwisZlecenia("0"); dgvSerwisGt.Select();
                    }
                }
                else
                { TabelaSerwisZlecenia("0"); dgvSerwisGt.Select(); }
        }

        private void chZlecDataZamkniecia_MouseClick(object sender, MouseEventArgs e)
        {
            if (wczytuje == false)
            { TabelaSerwisZlecenia("0"); dgvSerwisGt.Select(); }
        }
        /// <summary>
        /// Reloads on every keystroke only when incremental search is enabled. Otherwise the list
        /// is refreshed through the search button or the clear icon.
        /// </summary>
        private void tZlecKlient_TextChanged(object sender, EventArgs e)
        {

            if (wczytuje == false && Settings.Default.filtrySzukaniePrzyrostowe == true)
                TabelaSerwisZlecenia("0");
        }
        private void tZlecPojazd_TextChanged(object sender, EventArgs e)
        {

            if (wczytuje == false && Settings.Default.filtrySzukaniePrzyrostowe == true)
                TabelaSerwisZlecenia("0");
        }

        /// <summary>
        /// The branch filter reloads on every change whatever the incremental-search setting is,
        /// but still respects wczytuje.
        /// </summary>
        private void tZlecOddzial_TextChanged(object sender, EventArgs e)
        {

            if (wczytuje == false)
            { TabelaSerwisZlecenia("0"); }
        }

        /// <summary>
        /// Clears the client filter. With incremental search on, the text change already reloads
        /// the list, so the explicit reload here runs only when it is off, which avoids loading the
        /// list twice.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            tZlecKlient.Text = "";
            if (Settings.Default.filtrySzukaniePrzyrostowe == false)
                TabelaSerwisZlecenia("0");
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            tZlecPojazd.Text = "";
            if (Settings.Default.filtrySzukaniePrzyrostowe == false)
                TabelaSerwisZlecenia("0");
        }

        /// <summary>
        /// Clicking an empty client box opens the picker, which checks its own permission, unless
        /// advanced mode is checked, where the box is typed into freely.
        /// </summary>
        private void tZlecKlient_MouseClick(object sender, MouseEventArgs e)
        {
            if (tZlecKlient.Text.Trim() == "" && chZlecKlientZaawansowany.Checked == false)
                zlKlientZl_Click(null, null);
        }

        private void tZlecPojazd_MouseClick(object sender, MouseEventArgs e)
        {
            if (tZlecPojazd.Text.Trim() == "" && chZlecPojZaawansowany.Checked == false)
                laPojZl_Click(null, null);
        }

        /// <summary>
        /// This reload does not check wczytuje.
        /// </summary>
        private void chBezDok_MouseClick(object sender, MouseEventArgs e)
        {
            TabelaSerwisZlecenia("0");
        }

        /// <summary>
        /// Sums six money columns over every grid row and shows the totals in a message box.
        /// </summary>
        private void ribbonButton37_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200041") == false)
            {
                System.Windows.Forms.MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            
            decimal usNetto= 0; decimal usBrutto=0; decimal towNetto=0; decimal towBrutto=0;
            decimal razNetto = 0; decimal razBrutto = 0;
            foreach (DataGridViewRow row in dgvSerwisGt.Rows)
            {
                // Each cell's displayed text is parsed with Convert.ToDecimal under the current
                // culture, so the columns must hold numbers formatted in that culture.
                usNetto += Convert.ToDecimal(row.Cells["Usługi netto"].FormattedValue.ToString());
                usBrutto += Convert.ToDecimal(row.Cells["Usługi Brutto"].FormattedValue.ToString());
                towNetto += Convert.ToDecimal(row.Cells["Towary netto"].FormattedValue.ToString());
                towBrutto += Convert.ToDecimal(row.Cells["Towary Brutto"].FormattedValue.ToString());
                razNetto += Convert.ToDecimal(row.Cells["Razem netto"].FormattedValue.ToString());
                razBrutto += Convert.ToDecimal(row.Cells["Razem Brutto"].FormattedValue.ToString());
            }
            // The placeholders are replaced with the "n2" format: two decimals with group
            // separators, so 1234.5 appears as 1,234.50 under an English culture.
            System.Windows.Forms.MessageBox.Show(("Usługi netto: {un} / Usługi Brutto: {ub}\r\n" +
                "Towary netto: {tn} / Towary Brutto: {tb}\r\n" +
                "Razem netto: {rn} / Razem Brutto: {rb}\r\n\r\n" +
                "Aby skopiować tabelę do Excela\r\nkliknij w lewy górny róg tabeli i naciścij Ctrl+C")
                .Replace("{un}",usNetto.ToString("n2")).Replace("{ub}", usBrutto.ToString("n2")).Replace("{tn}", towNetto.ToString("n2")).Replace("{tb}", towBrutto.ToString("n2")).Replace("{rn}", razNetto.ToString("n2")).Replace("{rb}", razBrutto.ToString("n2")),"Podsumowanie tabeli zlecenia", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        /// <summary>
        /// Opens the service calendar, then reloads the list on the order that was selected before,
        /// or on "0" if none was.
        /// </summary>
        private void ribbonButton44_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200009") == false)
            {
                System.Windows.Forms.MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            String zlId="";
            try
            { zlId =dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString(); } catch { zlId = "0"; }
            

            KalendarzSerwis f = new KalendarzSerwis();
            // For these three SubiektNIP values the calendar opens modeless, so the reload below
            // runs straight away and not after the calendar closes.
            if (Settings.Default.SubiektNIP == "1111111111" || Settings.Default.SubiektNIP == "2222222222" || Settings.Default.SubiektNIP == "3333333333")
            {
                f.Show();   
            }
            else
            {
                f.ShowDialog();
            }
            TabelaSerwisZlecenia(zlId);
        }

        /// <summary>
        /// Opens the calendar and table settings in "serwis" mode. Afterwards it reapplies filter
        /// visibility, collapses the left panel when tabelaZleceniaSerwisLewa1 is set, and reloads
        /// the list on the current order.
        /// </summary>
        private void btUstawienia_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200082") == false)
            {
                System.Windows.Forms.MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            KalendzrzSerwisUstawienia f = new KalendzrzSerwisUstawienia(); f.tryb = "serwis";
            f.ShowDialog();
            filtryZlecWidok();
            if (Properties.Settings.Default.tabelaZleceniaSerwisLewa1 == true)
            {
                minLewoSerwis_Click(null, null);
            }
            try
            { TabelaSerwisZlecenia(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()); }
            catch { TabelaSerwisZlecenia("0"); }
        }

        /// <summary>
        /// Same settings form in "wypozyczalnia" mode. Calendar settings and the month-jump option
        /// are reapplied first, and budujTabelaRezerwacjaKalendarz is set before tabela_rezerwacje
        /// runs, so it is already in place when the reservation table is rebuilt.
        /// </summary>
        private void btUstawieniaWypTabela_Click(object sender, EventArgs e)
        {
            KalendzrzSerwisUstawienia f = new KalendzrzSerwisUstawienia(); f.tryb = "wypozyczalnia";
            f.ShowDialog();
            ustawnieniaKalendarza();

            chWypSkokMiesiaca_CheckedChanged(null, null);
            budujTabelaRezerwacjaKalendarz = true;
            tabela_rezerwacje(true);
        }

        private void ribbonButton40_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200043") == false)
            {
                System.Windows.Forms.MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Zestawienia f = new Zestawienia();
            f.ShowDialog();
        }

        /// <summary>
        /// Opens the default mail client through a mailto URI addressed to the selected order's
        /// e-mail, with the order number in the subject. With no selected row, both values stay
        /// empty.
        /// </summary>
        private void ribbonButton43_Click(object sender, EventArgs e)//wyslijEMAIL
        {
            if (uprawnieniaOdczt("91200024") == false)
            {
                System.Windows.Forms.MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string email = "";
            string numer="";
            string zlId="";
            try
            { email = dgvSerwisGt.CurrentRow.Cells["E-mail"].Value.ToString();
            numer = dgvSerwisGt.CurrentRow.Cells["Numer"].Value.ToString();
            zlId = dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString(); }
            catch { }

            System.Diagnostics.Process.Start("mailto:" + email + "?subject=Zlecenie serwisowe Nr: " + numer);

        }

        /// <summary>
        /// Saves the list's column widths and display order, and the details grid's widths, to the
        /// user settings, then reloads the list.
        /// </summary>
        private void btOdswiez_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200080") == false)
            {
                System.Windows.Forms.MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            // Grids with fewer than two columns are skipped, so an unloaded grid does not
            // overwrite the saved layout.
            if (dgvSerwisGt.Columns.Count < 2)
            {
            }
            else
            {
                try
                {
                    string i = "";
                    // Widths are stored in Columns collection order as a semicolon-separated list.
                    // Three columns of 50, 120 and 80 become "50;120;80".
                    foreach (DataGridViewColumn kolumna in dgvSerwisGt.Columns)
                    {
                        i = i + kolumna.Width.ToString() + ";";
                    }
                    i = i.TrimEnd(';');
                    Properties.Settings.Default.tabelaZleceniaSerwis = i;
                    Properties.Settings.Default.Save();
                }
                catch { }
                try
                {
                    string i = "";
                    // Display order uses the same collection order, so the n-th value is the
                    // DisplayIndex of the n-th column and not the column shown in position n.
                    foreach (DataGridViewColumn kolumna in dgvSerwisGt.Columns)
                    {
                        i = i + kolumna.DisplayIndex + ";";
                    }
                    i = i.TrimEnd(';');
                    Properties.Settings.Default.tabelaZleceniaSerwisKolejnosc = i;
                    Properties.Settings.Default.Save();
                }
                catch { }
            }

            if (dgvSzczegolyZlecenie.Columns.Count < 2)
            {
            }
            else
            {
                // Only widths are saved for the details grid, not its column order.
                try
                {
                    string i = "";
                    foreach (DataGridViewColumn kolumna in dgvSzczegolyZlecenie.Columns)
                    {
                        i = i + kolumna.Width.ToString() + ";";
                    }
                    i = i.TrimEnd(';');
                    Properties.Settings.Default.tabelaZleceniaSerwisSzczegoly = i;
                    Properties.Settings.Default.Save();
                }
                catch { }
            }



            // Reloads through the search handler, so the current order stays selected.
            btSzukajZlec_Click(null, null);
        }
    }
}
