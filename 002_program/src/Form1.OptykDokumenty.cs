/*
 * Ribbon handlers for the optician order list dgvOptyk. They print the visible table, total its
 * money columns, open reports, start helper programs from the program folder, and issue an invoice
 * or a receipt from the selected order. Most handlers first check a permission code with
 * uprawnieniaOdczt and stop with a message when it is denied. Issuing a document refuses when a
 * document already exists or goods are reserved, then branches on programWspolpraca: a resident
 * helper signalled through WpfZdrzenie or a new helper process with quoted arguments, the
 * WystawianieDokumentow dialog, or stand-alone mode with the built-in fv editor or one of two
 * helpers chosen by optimaPodmiot or enovaBaza. After issuing, the list is reloaded on the same
 * order, and an error not caught inside becomes a "select an order" tooltip.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Diagnostics;
using System.IO.Ports;
using System.Net.Mail;
using MySql.Data.MySqlClient;
using System.Drawing;

namespace Program
{
    public partial class Form1 : Form
    {
        #region

        private void ribbonButton85_Click(object sender, EventArgs e)
        {

            // Permission code 91200040 guards table printing; a denied user gets a message and
            // nothing opens.
            if (uprawnieniaOdczt("91200040") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The print form gets the same data source, and then each column's look is copied
            // across by index. This assumes binding has given dgvNaglowek a column for every index
            // of dgvOptyk.
            Drukuj drukuj = new Drukuj();
            drukuj.rodzajWydruku = "Tabela";
            drukuj.dgvNaglowek.DataSource = dgvOptyk.DataSource;
            foreach (DataGridViewColumn column in dgvOptyk.Columns)
            {
                drukuj.dgvNaglowek.Columns[column.Index].Visible = column.Visible;
                drukuj.dgvNaglowek.Columns[column.Index].HeaderCell.Style.Alignment = column.HeaderCell.Style.Alignment;
                drukuj.dgvNaglowek.Columns[column.Index].HeaderText = column.HeaderText;
                drukuj.dgvNaglowek.Columns[column.Index].DefaultCellStyle.Format = column.DefaultCellStyle.Format;
                drukuj.dgvNaglowek.Columns[column.Index].DefaultCellStyle.Alignment = column.DefaultCellStyle.Alignment;
                drukuj.dgvNaglowek.Columns[column.Index].DefaultCellStyle.WrapMode = column.DefaultCellStyle.WrapMode;
                drukuj.dgvNaglowek.Columns[column.Index].Width = column.Width;
                // Columns narrower than 10 pixels are hidden in the printout even if they are
                // visible on screen. The printout threshold is 10, stricter than the 7 used for
                // detail grids.
                if (column.Width < 10)
                {
                    drukuj.dgvNaglowek.Columns[column.Index].Visible = false;
                }
            }
            drukuj.ShowDialog();

        }

        /// <summary>
        /// Totals six money columns over all grid rows and shows them in one message.
        /// </summary>
        private void ribbonButton91_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200041") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Each total starts at zero, so an empty grid shows six zero totals.
            decimal usNetto = 0;
            decimal usBrutto = 0;
            decimal twNetto = 0;
            decimal twBrutto = 0;
            decimal raznetto = 0;
            decimal razBrutto = 0;

            foreach (DataGridViewRow row in dgvOptyk.Rows)
            {
                // Each cell's formatted text is parsed, so the totals follow the displayed
                // rounding. An empty or non-numeric cell throws FormatException, which this
                // handler does not catch.
                usNetto = usNetto + Convert.ToDecimal(row.Cells["Usługi netto"].FormattedValue.ToString());
                usBrutto = usBrutto + Convert.ToDecimal(row.Cells["Usługi Brutto"].FormattedValue.ToString());

                twNetto = twNetto + Convert.ToDecimal(row.Cells["Towary netto"].FormattedValue.ToString());
                twBrutto = twBrutto + Convert.ToDecimal(row.Cells["Towary Brutto"].FormattedValue.ToString());

                raznetto = raznetto + Convert.ToDecimal(row.Cells["Razem netto"].FormattedValue.ToString());
                razBrutto = razBrutto + Convert.ToDecimal(row.Cells["Razem Brutto"].FormattedValue.ToString());
            }

            // The placeholders {un} to {rb} are replaced with the totals in n2 format, two
            // decimals with group separators. For example, 1234.5 shows as 1,234.50 under an en-US
            // culture.
            MessageBox.Show("Usługi netto: {un} / Usługi Brutto: {ub}\r\nTowary netto: {tn} / Towary Brutto: {tb}\r\nRazem netto: {rn} / Razem Brutto: {rb}\r\n\r\nAby skopiować tabelę do Excela\r\nkliknij w lewy górny róg tabeli i naciścij Ctrl+C"
                .Replace("{un}",usNetto.ToString("n2"))
                .Replace("{ub}",usBrutto.ToString("n2"))
                .Replace("{tn}", twNetto.ToString("n2"))
                .Replace("{tb}", twBrutto.ToString("n2"))
                .Replace("{rn}", raznetto.ToString("n2"))
                .Replace("{rb}", razBrutto.ToString("n2")), "Podsumowanie tabeli zlecenia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        private void ribbonButton92_Click(object sender, EventArgs e)
        {

        }

        private void ribbonButton93_Click(object sender, EventArgs e)
        {
            // Permission code 91200043 guards the reports dialog, which opens modally.
            if (uprawnieniaOdczt("91200043") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Zestawienia zestawienia = new Zestawienia();
            zestawienia.ShowDialog();
            
        }

        private void ribbonButton94_Click(object sender, EventArgs e)
        {
            // After permission check 91200044, opens a fixed web page in the default browser
            // through the shell.
            if (uprawnieniaOdczt("91200044") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }


            System.Diagnostics.Process.Start("http://tu.pl/");   
        }

        // wyślij sms
        private void ribbonButton95_Click(object sender, EventArgs e)
        {
            // Permission is checked first, then the edition: with programStandard set, only a
            // message is shown and no helper starts.
            if (uprawnieniaOdczt("91200045") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (Properties.Settings.Default.programStandard == true)
            {
                MessageBox.Show("Opcja dostępna tylko w wersji PRO.");
                return;
            }

            // baza1 starts as the stored sqlPass value and gets a "xen" prefix when the database
            // name contains "_zenvodor_". It is sent as the sixth argument.
            string baza1 = AppSettingManager.GetApplicationSettingActual("sqlPass");
            if (AppSettingManager.GetApplicationSettingActual("sqlBaza").ToString().Contains("_zenvodor_"))
            {
                baza1 = "xen" + AppSettingManager.GetApplicationSettingActual("sqlPass");
            }

            // Arguments are space-separated and double-quoted, in a fixed order that the helper
            // reads by position. Adding or removing one entry shifts every later position, so this
            // list and the helper must change together.
            string komenda = "";
            //parametr 1 connectString
            komenda = komenda + " " + "\"" + Properties.Settings.Default.connectString + "\"";
            //parametr 2 serwer
            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
            //parametr 3 baza
            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
            //parametr 4 sql uzytkownik
            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
            //parametr 5 sql haslo
            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
            //parametr 6 sql haslo
            komenda = komenda + " " + "\"" + baza1 + "\"";
            //parametr 7 uzytkownik program
            komenda = komenda + " " + "\"" + Properties.Settings.Default.programUzytkownikId + "\"";
            //parametr 8 uzytkownik haslo
            komenda = komenda + " " + "\"" + Properties.Settings.Default.programUzytkownikHaslo + "\"";
            //parametr 10 program wybrany
            komenda = komenda + " " + "\"" + Properties.Settings.Default.programWybrany + "\"";
            //parametr 11 program wspolpraca
            komenda = komenda + " " + "\"" + Properties.Settings.Default.programWspolpraca + "\"";
            //parametr 12 nip
            komenda = komenda + " " + "\"" + Properties.Settings.Default.SubiektNIP + "\"";
            //parametr 13 smshaslo
            komenda = komenda + " " + "\"" + Properties.Settings.Default.SMShaslo + "\"";
            //parametr 14 smswysylajacy
            komenda = komenda + " " + "\"" + Properties.Settings.Default.SMSwysylajacy + "\"";
            //parametr 15 tryb przeznaczony
            komenda = komenda + " " + "\"" + Properties.Settings.Default.programWybranyPrzeznaczenie + "\"";
            //parametr 16 demo
            komenda = komenda + " " + "\"" + Properties.Settings.Default.Demo.ToString() + "\"";
            //parametr 17 SMScentrum
            komenda = komenda + " " + "\"" + Properties.Settings.Default.SMScentrum + "\"";

            // The helper path is fixed relative to the program folder. A missing file makes Start
            // throw, and this handler does not catch it.
            string sciezka = Application.StartupPath + @"\SMSwysylka\program.exe";

            // The object initializer fills StartInfo. The process is started without waiting, so
            // the main window stays usable while it runs.
            Process exeSMS = new Process
            {
                StartInfo =
                {
                    Arguments = komenda,
                    FileName = sciezka,
                    WorkingDirectory = Path.GetDirectoryName(sciezka)
                }
            };
            exeSMS.Start();

        }
        //pelny ekran zlecenia
        private void ribbonButton83_Click(object sender, EventArgs e)
        {

            // Builds the same argument list as the send-sms launcher, ending with "pelnyekran" as
            // the last argument. This handler runs no permission or edition check.
            string baza1 = AppSettingManager.GetApplicationSettingActual("sqlPass");
            if (AppSettingManager.GetApplicationSettingActual("sqlBaza").ToString().Contains("_zenvodor_"))
            {
                baza1 = "xen" + AppSettingManager.GetApplicationSettingActual("sqlPass");
            }

            string komenda = "";
            //parametr 1 connectString
            komenda = komenda + " " + "\"" + Properties.Settings.Default.connectString + "\"";
            //parametr 2 serwer
            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
            //parametr 3 baza
            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
            //parametr 4 sql uzytkownik
            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
            //parametr 5 sql haslo
            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
            //parametr 6 sql haslo
            komenda = komenda + " " + "\"" + baza1 + "\"";
            //parametr 7 uzytkownik program
            komenda = komenda + " " + "\"" + Properties.Settings.Default.programUzytkownikId + "\"";
            //parametr 8 uzytkownik haslo
            komenda = komenda + " " + "\"" + Properties.Settings.Default.programUzytkownikHaslo + "\"";
            //parametr 10 program wybrany
            komenda = komenda + " " + "\"" + Properties.Settings.Default.programWybrany + "\"";
            //parametr 11 program wspolpraca
            komenda = komenda + " " + "\"" + Properties.Settings.Default.programWspolpraca + "\"";
            //parametr 12 nip
            komenda = komenda + " " + "\"" + Properties.Settings.Default.SubiektNIP + "\"";
            //parametr 13 smshaslo
            komenda = komenda + " " + "\"" + Properties.Settings.Default.SMShaslo + "\"";
            //parametr 14 smswysylajacy
            komenda = komenda + " " + "\"" + Properties.Settings.Default.SMSwysylajacy + "\"";
            //parametr 15 tryb przeznaczony
            komenda = komenda + " " + "\"" + Properties.Settings.Default.programWybranyPrzeznaczenie + "\"";
            //parametr 16 demo
            komenda = komenda + " " + "\"" + Properties.Settings.Default.Demo.ToString() + "\"";
            //parametr 17 SMScentrum
            komenda = komenda + " " + "\"" + Properties.Settings.Default.SMScentrum + "\"";

            // The only difference from the send-sms command line is this final quoted argument.
            komenda = komenda + " " + "\"" + "pelnyekran" + "\"";


            string sciezka = Application.StartupPath + @"\SMSwysylka\program.exe";

            Process exeSMS = new Process();
            exeSMS.StartInfo.Arguments = komenda;
            exeSMS.StartInfo.FileName = sciezka;
            exeSMS.StartInfo.WorkingDirectory = Path.GetDirectoryName(sciezka);
            exeSMS.Start();
            // Unlike the send-sms launch, this waits for the helper to exit and blocks the UI
            // thread meanwhile.
            exeSMS.WaitForExit();

        }

        /// <summary>
        /// Issues an invoice for the selected order. Checks run in this order: permission 91200020,
        /// then whether a document was already issued, then reserved goods, then the branch for the
        /// configured programWspolpraca value.
        /// </summary>
        private void ribbonButton84_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200020") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            try
            {
                // A true result stops the handler before any helper or dialog is started, and the
                // list is not reloaded.
                if (zlecenieClass.czyWystawionoFV(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString()) == true)
                {
                    toolTip11.ToolTipTitle = "Uwaga";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nWystawiono już dokument", label37, 50, 50, 3000);
                    return;
                }

                // Reserved goods block issuing unless SubiektMiejsceWystawianiaDokumentow is
                // "rezerwacja". The receipt handler has no such exception.
                if (zlecenieClass.czyRezerwacja(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString()) == true
                    && Properties.Settings.Default.SubiektMiejsceWystawianiaDokumentow != "rezerwacja")
                {
                    toolTip11.ToolTipTitle = "Uwaga";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nOdrezerwuj towar przed wystawieniem dokumentu", label37, 50, 50, 3000);
                    return;
                }

                #region wystawianie dokumentow zewnetrznych


                //*** subiekt nexo s ***
                if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {

                    // WpfCzyUruchomiony is only asked when SubiektUruchamianie is on. Otherwise
                    // wpfIstnieje stays false and a new helper process is started.
                    bool wpfIstnieje = false;
                    if (Properties.Settings.Default.SubiektUruchamianie == true)
                    {
                        wpfIstnieje = WpfCzyUruchomiony();
                    }


                    // A running helper gets the values directly through WpfZdrzenie, in the same
                    // order as the command line below. The modal message then holds this form
                    // until the user confirms the helper work is done.
                    if (wpfIstnieje == true)
                    {
                        //wywołaj bieżącą instancję NEXO
                        WpfZdrzenie(Properties.Settings.Default.connectString,
                            AppSettingManager.GetApplicationSettingActual("sqlSerwer"),
                            AppSettingManager.GetApplicationSettingActual("sqlBaza"),
                            AppSettingManager.GetApplicationSettingActual("sqlLogowanie"),
                            AppSettingManager.GetApplicationSettingActual("sqlUser"),
                            AppSettingManager.GetApplicationSettingActual("sqlPass"),
                            Properties.Settings.Default.subiektLoginNEXO,
                            Properties.Settings.Default.programUzytkownikHaslo,
                            Properties.Settings.Default.programWybrany,
                            "zlecenieDokumentFV",
                            dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString(),
                            Properties.Settings.Default.SubiektOdzialSymbol,
                            Properties.Settings.Default.SubiektMagazynSymbol,
                            Properties.Settings.Default.programWybranyPrzeznaczenie,
                            Properties.Settings.Default.DfCzasOpoznienia.ToString(),
                            Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString());
                        MessageBox.Show("Kliknij OK gdy zakończysz pracę z NEXO");
                    }

                    // Reached when no running helper was found or the check was skipped. Both ifs
                    // test the same variable, so exactly one of the two blocks runs.
                    if (wpfIstnieje == false)
                    {

                        try
                        {
                            // Positions match the WpfZdrzenie call above; the document type is the
                            // literal zlecenieDokumentFV.
                            string komenda = "";
                            //parametr 1 connectString
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.connectString + "\"";
                            //parametr 2 serwer
                            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                            //parametr 3 baza
                            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                            //parametr 4 sql uzytkownik
                            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                            //parametr 5 sql haslo
                            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                            //parametr 6 sql haslo
                            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
                            //parametr 7 uzytkownik program
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.subiektLoginNEXO + "\"";
                            //parametr 8 uzytkownik haslo
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.programUzytkownikHaslo + "\"";
                            //parametr 10 program wybrany
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.programWybrany + "\"";
                            //parametr 11 typ dokumentu
                            komenda = komenda + " " + "\"zlecenieDokumentFV\"";
                            //parametr 12 id zlecenia
                            komenda = komenda + " " + "\"" + dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString() + "\"";
                            //parametr 13 nazwa odzialu
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.SubiektOdzialSymbol + "\"";
                            //parametr 14 nazwa magazynu
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.SubiektMagazynSymbol + "\"";
                            //parametr 15 towar domyślnie przeznaczony
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.programWybranyPrzeznaczenie + "\"";
                            //parametr 16 czas opoznienia w usługach towarowych
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.DfCzasOpoznienia.ToString() + "\"";
                            //parametr 17 czy uruchamianie otwiera ukryty
                            komenda = komenda + " " + "\"" + Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString() + "\"";


                            // The helper executable is expected in the nexo folder under the
                            // program folder.
                            string sciezka = Application.StartupPath + @"\nexo\nexo004wpf.exe";

                            Process exeSMS = new Process();
                            exeSMS.StartInfo.Arguments = komenda;
                            exeSMS.StartInfo.FileName = sciezka;
                            exeSMS.StartInfo.WorkingDirectory = Path.GetDirectoryName(sciezka);
                            exeSMS.Start();
                            // nie czekaj jak jest uruchomiony a bez okna
                            if (Properties.Settings.Default.SubiektUruchamianie == false)
                            {
                                // WaitForExit blocks the UI thread until the helper closes, so the
                                // list reload below sees the finished document.
                                exeSMS.WaitForExit();
                            }
                            else
                            {
                                // When SubiektUruchamianie is on, the handler does not wait for
                                // the helper; this modal message is the only pause before the list
                                // reload.
                                MessageBox.Show("Pierwsze uruchomienie NEXO może trwać długo.\r\nKliknij OK gdy zakończysz pracę z NEXO");
                            }

                        }
                        catch
                        {
                            // Any failure while building or starting the helper, such as a missing
                            // exe, is reported as a missing add-on.
                            MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Subiekt NEXO \r\ndostępny na stronie www produktu ");

                        }

                    }
                }

                //*** subiekt GT ***
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {

                    // In this partner mode, issuing goes through the WystawianieDokumentow dialog
                    // with document kind "FV" and the service print kind, for every module.
                    WystawianieDokumentow wystawianieDokumentowzewnetrznych = new WystawianieDokumentow();
                    wystawianieDokumentowzewnetrznych.rodzajWydruku = "Zlecenie serwisowe - serwis";
                    wystawianieDokumentowzewnetrznych.id = dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString();
                    wystawianieDokumentowzewnetrznych.rodzajDokumentuZewnetrznego = "FV";
                    wystawianieDokumentowzewnetrznych.ShowDialog();
                }

                //*** tryb samodzielny ***
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    // timer1 is started on every stand-alone path, before the sub-branch is
                    // chosen.
                    timer1.Start();

                    #region
                    //faktura
                    if (Properties.Settings.Default.optimaPodmiot == "" && Properties.Settings.Default.enovaBaza == "")
                    {
                        // dok_typ "10" marks an invoice. zeZlecenia with zl_id opens the editor
                        // for this order, and the window size is restored from settings.
                        fv fv = new fv();
                        fv.Size = Properties.Settings.Default.OknoSprzedazFV;
                        fv.dok_typ = "10";
                        fv.Text = "Faktura VAT";
                        fv.lbDokument.Text = "Faktura VAT";
                        fv.zeZlecenia = true;
                        fv.zl_id = dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString();
                        fv.ShowDialog();
                        if (fv.DialogResult == DialogResult.OK)
                        {
                            // Only on OK is the sales list reloaded with the new dok_id. Printing
                            // follows only when OknoSprzedazFVDrukujPoZapisie is set.
                            TabelaSprzedazDokumenty(fv.dok_id);

                            if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie == true)
                            {
                                Drukuj drukuj = new Drukuj();
                                drukuj.rodzajWydruku = "Sprzedaż - Faktura VAT";
                                drukuj.id = fv.dok_id;
                                drukuj.ShowDialog();

                                try
                                {
                                    // Details reload for whatever row is current in the sales
                                    // grid. Errors are ignored because printing has already
                                    // finished.
                                    szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
                                }
                                catch { }
                                
                            }
                        }
                    }

                    //Optima
                    else if (Properties.Settings.Default.optimaPodmiot != "")
                    {

                        // An empty operator stops the handler with a message and skips the final
                        // list reload.
                        if (Properties.Settings.Default.optimaOperator == "")
                        {
                            MessageBox.Show("Wypełnij operatora optimy w ustawieniach.");
                            return;
                        }

                        try
                        {
                            // This helper takes its own order: sqlSerwer, sqlLogowanie, sqlUser,
                            // sqlPass, sqlBaza, then operator, password, podmiot, magazyn id,
                            // katalog, the type "FV" and the order id. There is no
                            // connection-string argument here, unlike the other helper.
                            string komenda = "";
                            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
                            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.optimaOperator + "\"";
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.optimaHaslo + "\"";
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.optimaPodmiot + "\"";
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.optimaMagazynId + "\"";
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.optimaKatalog + "\"";
                            komenda = komenda + " " + "\"" + "FV" + "\"";
                            komenda = komenda + " " + "\"" + dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString() + "\"";

                            string sciezka = Application.StartupPath + @"\optima\program.exe";

                            Process exeOptima = new Process();
                            exeOptima.StartInfo.Arguments = komenda;
                            exeOptima.StartInfo.FileName = sciezka;
                            exeOptima.StartInfo.WorkingDirectory = Path.GetDirectoryName(sciezka);
                            exeOptima.Start();
                            // Waits for the helper, blocking the form, so the reload below runs
                            // after it finishes.
                            exeOptima.WaitForExit();
                        }
                        catch
                        {
                            MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Optima \r\ndostępny na stronie www produktu ");
                        }
                    }

                    //Enova
                    else if (Properties.Settings.Default.enovaBaza != "")
                    {

                        // An empty enovaOperator stops the handler with a message and skips the
                        // reload.
                        if (Properties.Settings.Default.enovaOperator == "")
                        {
                            MessageBox.Show("Wypełnij operatora enova w ustawieniach.");
                            return;
                        }

                        try
                        {

                            // For invoices, trybsprzedazy and nazwasterownika are both "FV"; the
                            // receipt path uses "PA" and "PAR".
                            string trybsprzedazy = "FV";
                            string nazwasterownika = "FV";

                            enovaLaczenie enovalaczenie = new enovaLaczenie();
                            // After sprawdz on the numer column, a true wypisane returns at once.
                            // wypisz and aktualizuj run only when it is false, and the list reload
                            // is skipped on that return.
                            enovalaczenie.sprawdz(dgvOptyk.CurrentRow.Cells["numer"].Value.ToString(), trybsprzedazy);
                            if (enovalaczenie.wypisane == true) { return; }
                            // wypisz gets zl_id, then aktualizuj gets numer and zl_id; they run in
                            // this order with the same mode values.
                            enovalaczenie.wypisz(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString(), trybsprzedazy, nazwasterownika, "1");
                            enovalaczenie.aktualizuj(dgvOptyk.CurrentRow.Cells["numer"].Value.ToString(), nazwasterownika, dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString(), trybsprzedazy);




                        }
                        catch
                        {
                            // Any exception from the three calls is reported as a missing add-on;
                            // work done before the failure is not rolled back here.
                            MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla enova \r\ndostępny na stronie www produktu ");
                        }
                    }

                    #endregion
                }
                // Reloads the order list on the same zl_id to show its new state. A return in any
                // branch above skips this reload.
                TabelaOptykZlecenia(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
                #endregion

            }
            catch
            {
                // The outer catch treats any error not handled inside, most often a missing
                // current row, as no order selected.
                toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label37, 50, 50, 3000);
            }



        }

        private void ribbonButton86_Click(object sender, EventArgs e)
        {
            // Receipt counterpart of ribbonButton84_Click, guarded by permission 91200021.
            if (uprawnieniaOdczt("91200021") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            try
            {
                // An already issued document stops the handler before anything is started.
                if (zlecenieClass.czyWystawionoFV(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString()) == true)
                {
                    toolTip11.ToolTipTitle = "Uwaga";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nWystawiono już dokument", label37, 50, 50, 3000);
                    return;
                }

                // Unlike the invoice handler, reserved goods always block here, whatever
                // SubiektMiejsceWystawianiaDokumentow says.
                if (zlecenieClass.czyRezerwacja(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString()) == true)
                {
                    toolTip11.ToolTipTitle = "Uwaga";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nOdrezerwuj towar przed wystawieniem dokumentu", label37, 50, 50, 3000);
                    return;
                }

                #region wystawianie dokumentow zewnetrznych


                //*** subiekt nexo s ***
                if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {

                    // As in the invoice path, the helper is only looked for when
                    // SubiektUruchamianie is on.
                    bool wpfIstnieje = false;
                    if (Properties.Settings.Default.SubiektUruchamianie == true)
                    {
                        wpfIstnieje = WpfCzyUruchomiony();
                    }


                    // The type argument is "zlecenieDokument" followed by SubiektParagony; for
                    // example, a setting of "PA" gives "zlecenieDokumentPA".
                    if (wpfIstnieje == true)
                    {
                        //wywołaj bieżącą instancję NEXO
                        WpfZdrzenie(Properties.Settings.Default.connectString,
                            AppSettingManager.GetApplicationSettingActual("sqlSerwer"),
                            AppSettingManager.GetApplicationSettingActual("sqlBaza"),
                            AppSettingManager.GetApplicationSettingActual("sqlLogowanie"),
                            AppSettingManager.GetApplicationSettingActual("sqlUser"),
                            AppSettingManager.GetApplicationSettingActual("sqlPass"),
                            Properties.Settings.Default.subiektLoginNEXO,
                            Properties.Settings.Default.programUzytkownikHaslo,
                            Properties.Settings.Default.programWybrany,
                            "zlecenieDokument" + Properties.Settings.Default.SubiektParagony,
                            dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString(),
                            Properties.Settings.Default.SubiektOdzialSymbol,
                            Properties.Settings.Default.SubiektMagazynSymbol,
                            Properties.Settings.Default.programWybranyPrzeznaczenie,
                            Properties.Settings.Default.DfCzasOpoznienia.ToString(),
                            Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString());
                        MessageBox.Show("Kliknij OK gdy zakończysz pracę z NEXO");
                    }

                    // A new helper process is started only when no running one was used above.
                    if (wpfIstnieje == false)
                    {

                        try
                        {
                            // Same positions as the invoice command line; only the type argument
                            // is built from SubiektParagony.
                            string komenda = "";
                            //parametr 1 connectString
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.connectString + "\"";
                            //parametr 2 serwer
                            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                            //parametr 3 baza
                            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                            //parametr 4 sql uzytkownik
                            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                            //parametr 5 sql haslo
                            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                            //parametr 6 sql haslo
                            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
                            //parametr 7 uzytkownik program
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.subiektLoginNEXO + "\"";
                            //parametr 8 uzytkownik haslo
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.programUzytkownikHaslo + "\"";
                            //parametr 10 program wybrany
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.programWybrany + "\"";
                            //parametr 11 typ dokumentu
                            komenda = komenda + " " + "\"zlecenieDokument" + Properties.Settings.Default.SubiektParagony + "\"";
                            //parametr 12 id zlecenia
                            komenda = komenda + " " + "\"" + dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString() + "\"";
                            //parametr 13 nazwa odzialu
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.SubiektOdzialSymbol + "\"";
                            //parametr 14 nazwa magazynu
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.SubiektMagazynSymbol + "\"";
                            //parametr 15 towar domyślnie przeznaczony
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.programWybranyPrzeznaczenie + "\"";
                            //parametr 16 czas opoznienia w usługach towarowych
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.DfCzasOpoznienia.ToString() + "\"";
                            //parametr 17 czy uruchamianie otwiera ukryty
                            komenda = komenda + " " + "\"" + Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString() + "\"";


                            string sciezka = Application.StartupPath + @"\nexo\nexo004wpf.exe";

                            Process exeSMS = new Process();
                            exeSMS.StartInfo.Arguments = komenda;
                            exeSMS.StartInfo.FileName = sciezka;
                            exeSMS.StartInfo.WorkingDirectory = Path.GetDirectoryName(sciezka);
                            // Started without a catch of its own for WaitForExit; any failure
                            // falls to the add-on message below.
                            exeSMS.Start();

                            // nie czekaj jak jest uruchomiony a bez okna
                            if (Properties.Settings.Default.SubiektUruchamianie == false)
                            {
                                // Blocks the UI thread until the helper closes, then the list
                                // reload runs.
                                exeSMS.WaitForExit();
                            }
                            else
                            {
                                // When the helper stays resident, this modal message is the only
                                // pause before the reload.
                                MessageBox.Show("Pierwsze uruchomienie NEXO może trwać długo.\r\nKliknij OK gdy zakończysz pracę z NEXO");
                            }

                        }
                        catch
                        {
                            MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Subiekt NEXO \r\ndostępny na stronie www produktu ");

                        }

                    }
                }

                //*** subiekt GT ***
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {

                    // The dialog receives the raw SubiektParagony value as its document kind,
                    // while the helper paths above add the "zlecenieDokument" prefix.
                    WystawianieDokumentow wystawianieDokumentowzewnetrznych = new WystawianieDokumentow();
                    wystawianieDokumentowzewnetrznych.rodzajWydruku = "Zlecenie serwisowe - serwis";
                    wystawianieDokumentowzewnetrznych.id = dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString();
                    wystawianieDokumentowzewnetrznych.rodzajDokumentuZewnetrznego = Properties.Settings.Default.SubiektParagony;
                    wystawianieDokumentowzewnetrznych.ShowDialog();

                }

                //*** tryb samodzielny ***
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {

                    // timer1 is started on every stand-alone receipt path, as in the invoice
                    // handler.
                    timer1.Start();

                    #region
                    //paragon
                    if (Properties.Settings.Default.optimaPodmiot == "" && Properties.Settings.Default.enovaBaza == "")
                    {
                        fv fv = new fv();
                        fv.Size = Properties.Settings.Default.OknoSprzedazFV;
                        // dok_typ "15" marks a receipt; the invoice path uses "10".
                        fv.dok_typ = "15";
                        fv.Text = "Paragon";
                        fv.lbDokument.Text = "Paragon";

                        fv.zeZlecenia = true;
                        fv.zl_id = dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString();
                        fv.ShowDialog();
                        // Only on OK are the sales list reload and optional printing done.
                        if (fv.DialogResult == DialogResult.OK)
                        {
                            TabelaSprzedazDokumenty(fv.dok_id);

                            if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie == true)
                            {
                                Drukuj drukuj = new Drukuj();
                                // Print kind matches the receipt layout chosen for "PA" in
                                // ribbonButton65_Click.
                                drukuj.rodzajWydruku = "Sprzedaż - Paragon";
                                drukuj.id = fv.dok_id;
                                drukuj.ShowDialog();

                                try
                                {
                                    // Errors while reloading sales details are ignored after
                                    // printing.
                                    szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
                                }
                                catch { }
                            }
                        }
                    }


                    //Optima
                    else if (Properties.Settings.Default.optimaPodmiot != "")
                    {

                        // An empty operator stops the handler and skips the final reload.
                        if (Properties.Settings.Default.optimaOperator == "")
                        {
                            MessageBox.Show("Wypełnij operatora optimy w ustawieniach.");
                            return;
                        }

                        try
                        {
                            string komenda = "";
                            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
                            komenda = komenda + " " + "\"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.optimaOperator + "\"";
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.optimaHaslo + "\"";
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.optimaPodmiot + "\"";
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.optimaMagazynId + "\"";
                            komenda = komenda + " " + "\"" + Properties.Settings.Default.optimaKatalog + "\"";
                            // The only argument that differs from the invoice call is this type,
                            // "PA".
                            komenda = komenda + " " + "\"" + "PA" + "\"";
                            komenda = komenda + " " + "\"" + dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString() + "\"";

                            string sciezka = Application.StartupPath + @"\optima\program.exe";

                            Process exeOptima = new Process();
                            exeOptima.StartInfo.Arguments = komenda;
                            exeOptima.StartInfo.FileName = sciezka;
                            exeOptima.StartInfo.WorkingDirectory = Path.GetDirectoryName(sciezka);
                            exeOptima.Start();
                            // Blocks the form until the helper exits.
                            exeOptima.WaitForExit();
                        }
                        catch
                        {
                            MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Optima \r\ndostępny na stronie www produktu ");
                        }
                    }

                    //Enova
                    else if (Properties.Settings.Default.enovaBaza != "")
                    {

                        // An empty enovaOperator stops the handler with a message.
                        if (Properties.Settings.Default.enovaOperator == "")
                        {
                            MessageBox.Show("Wypełnij operatora enova w ustawieniach.");
                            return;
                        }

                        try
                        {

                            // The receipt uses trybsprzedazy "PA" and nazwasterownika "PAR".
                            string trybsprzedazy = "PA";
                            string nazwasterownika = "PAR";

                            enovaLaczenie enovalaczenie = new enovaLaczenie();
                            enovalaczenie.sprawdz(dgvOptyk.CurrentRow.Cells["numer"].Value.ToString(), trybsprzedazy);
                            // A true wypisane after sprawdz returns before wypisz and aktualizuj,
                            // and the list reload is skipped.
                            if (enovalaczenie.wypisane == true) { return; }
                            enovalaczenie.wypisz(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString(), trybsprzedazy, nazwasterownika, "1");
                            enovalaczenie.aktualizuj(dgvOptyk.CurrentRow.Cells["numer"].Value.ToString(), nazwasterownika, dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString(), trybsprzedazy);




                        }
                        catch
                        {
                            // Any exception from these calls is reported as a missing add-on.
                            MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla enova \r\ndostępny na stronie www produktu ");
                        }
                    }

                    #endregion
                }
                // Reload on the same order, skipped by any earlier return.
                TabelaOptykZlecenia(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
                #endregion
            }
            catch
            {
                // The outer catch reports any error not handled inside as no order selected.
                toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label37, 50, 50, 3000);
            }
        }

        #endregion
    }
}
