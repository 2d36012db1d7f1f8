/*
 * Handles the settings side of the main form: reading and testing SQL Server connection settings
 * at startup, building connection strings from the settings controls, saving the user's choices,
 * and loading the per-user table of denied permissions. UstawieniaOdczyt first checks network
 * reachability with a ping, then fetches an online server name and SMS server details over HTTP,
 * falling back to stored settings when that fails. It then fills the controls from
 * AppSettingManager and Properties.Settings and tests the connection that ZrobTestConnString
 * builds. The serwerOnline field it sets is also read by ZrobTestConnString, so the read has to
 * run before any connection string is built. uprawnieniaWczytaj stores the denied permission rows
 * in settings, and uprawnieniaOdczt later scans that stored table.
 */
using System;
using System.Drawing.Drawing2D;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.Threading;
namespace Program
{
    public partial class Form1 : Form
    {
        #region wyszukiwarka
        /// <summary>
        /// Rebuilds dgv_copy as a copy of dgv_org: it clears both rows and columns, clones every
        /// column, then clones each row and copies its cell values one by one by position. Any
        /// exception is swallowed, so a failure partway through leaves the copy only partly filled.
        /// </summary>
        private void CopyDataGridView(DataGridView dgv_org, DataGridView dgv_copy)
        {
            dgv_copy.Rows.Clear();
            dgv_copy.Columns.Clear();
            try
            {

                // The columns were just cleared, so this always holds and the column set is always
                // rebuilt from the source grid.
                if (dgv_copy.Columns.Count == 0)
                {
                    foreach (DataGridViewColumn dc in dgv_org.Columns)
                        dgv_copy.Columns.Add(dc.Clone() as DataGridViewColumn);
                }
                DataGridViewRow row = new DataGridViewRow();
                for (int i = 0; i < dgv_org.Rows.Count; i++)
                {
                    // The clone supplies a row with matching cells for the copy; the inner loop
                    // then writes each cell's Value explicitly, matching cells by index.
                    row = (DataGridViewRow)dgv_org.Rows[i].Clone();
                    int intColIndex = 0;
                    foreach (DataGridViewCell cell in dgv_org.Rows[i].Cells)
                    {
                        row.Cells[intColIndex].Value = cell.Value;
                        intColIndex++;
                    }
                    dgv_copy.Rows.Add(row);
                }
                // Set after the rows are added, so the copy shows no empty new-row line at the
                // bottom.
                dgv_copy.AllowUserToAddRows = false;
            }
            catch (Exception p) { };

        }
        #endregion
        private void ribbonOrbMenuItem2_Click(object sender, EventArgs e)
        {
            Close();
        }
        #region ustawienia
        /// <summary>
        /// Builds a connection string from the settings controls in one of six forms: Windows
        /// (SSPI) or SQL login, each with or without Initial Catalog depending on whether textbaza
        /// is empty. For SQL login, the password also depends on the server field. Every form uses
        /// a 22 second connect timeout. For example, chkwindows unchecked, textbaza "B" and a
        /// server that does not contain serwerOnline give User ID, the password as typed, Data
        /// Source and Initial Catalog=B.
        /// </summary>
        private string ZrobTestConnString()
        {
            if (chkwindows.Checked)
                if (textbaza.Text != "")
                    return string.Format(
                        "Integrated Security=SSPI;Persist Security Info=False;Data Source={0};Initial Catalog={1};Connect Timeout=22",
                        textserver.Text, textbaza.Text);
                else
                    return string.Format(
                        "Integrated Security=SSPI;Persist Security Info=False;Data Source={0};Connect Timeout=22", textserver.Text);
            else if (textbaza.Text != "")
            {
                // When the server field contains the online server name read in UstawieniaOdczyt,
                // the password sent is the typed one with a fixed prefix; for any other server it
                // is sent as typed. This relies on serwerOnline having been set first.
                if (textserver.Text.ToString().Contains(serwerOnline))
                {
                    return
                        string.Format(
                            "Persist Security Info=True;User ID={0};Password={1};Data Source={2};Initial Catalog={3};Connect Timeout=22",
                            textuser.Text, "xen" + textpass.Text, textserver.Text, textbaza.Text);
                }
                else
                {
                    return
                        string.Format(
                            "Persist Security Info=True;User ID={0};Password={1};Data Source={2};Initial Catalog={3};Connect Timeout=22",
                            textuser.Text, textpass.Text, textserver.Text, textbaza.Text);
                }
            }
            else
            {
                if (textserver.Text.ToString().Contains(serwerOnline))
                {
                    return string.Format(
                        "Persist Security Info=True;User ID={0};Password={1};Data Source={2};Connect Timeout=22",
                            textuser.Text, "xen" + textpass.Text, textserver.Text);
                }
                else
                {
                    return string.Format(
                        "Persist Security Info=True;User ID={0};Password={1};Data Source={2};Connect Timeout=22",
                        textuser.Text, textpass.Text, textserver.Text);
                }
            }
        }

        /// <summary>
        /// Pings the host stored in settings with a 5.5 second timeout. It returns true only when
        /// the round trip is strictly between 0 and 5000 ms, so a 12 ms reply gives true while a
        /// failed ping (round trip 0) or a 5200 ms reply gives false. Any exception also gives
        /// false.
        /// </summary>
        private bool czyJestInternet()
        {
            try
            {
                System.Net.NetworkInformation.Ping myPing = new System.Net.NetworkInformation.Ping();
                String host = Properties.Settings.Default.programDostepDoInternetuAdres;
                int timeout = 5500;
                System.Net.NetworkInformation.PingReply reply = myPing.Send(host, timeout);
                if (reply.RoundtripTime > 0 && reply.RoundtripTime < 5000)
                {
                    return true;
                }
                return false;
            }
            catch (Exception err)
            {
                return false;
            }
        }
        /// <summary>
        /// Runs in a fixed order: online server name, SMS server data, SQL settings into the
        /// controls, the other program settings, and then either a prompt for missing server or
        /// database fields or a test connection.
        /// </summary>
        private void UstawieniaOdczyt()
        {
            #region odczyt servera
            try
            {
                // Without network access, serwerOnline comes from the stored sqlSerwerOnline
                // setting instead of from the web request.
                if (!czyJestInternet())
                    Convert.ToInt16("aaa"); //skok do catch
                WebRequest webRrequest = WebRequest.Create(@"http://config.example/!ustawienia/multiprogram/serwer.txt");
                webRrequest.Credentials = CredentialCache.DefaultCredentials;
                webRrequest.Proxy = null;
                HttpWebResponse webResponse = (HttpWebResponse)webRrequest.GetResponse();
                Console.WriteLine(webResponse.StatusDescription);
                Stream dataStream = webResponse.GetResponseStream();
                StreamReader objReader = new StreamReader(dataStream);
                // Only the first line of the response is used as the server name.
                serwerOnline = objReader.ReadLine();
                // For a database whose name contains this marker, the fetched server replaces the
                // server field. It is also stored in both the application setting and
                // Properties.Settings so the next start uses it.
                if (AppSettingManager.GetApplicationSettingActual("sqlBaza").Contains("_zenvodor_"))
                {
                    textserver.Text = serwerOnline;
                    Properties.Settings.Default.sqlSerwerOnline = serwerOnline;
                    AppSettingManager.SetApplicattionSettingActual("sqlSerwer", textserver.Text.ToString());
                    Properties.Settings.Default.Save();
                }
            }
            catch (Exception p)
            {
                serwerOnline = Properties.Settings.Default.sqlSerwerOnline;
                Properties.Settings.Default.Save();
            }
            #endregion odczyt servera;

            #region zapytanie o serwer smsThermal
            // Expects at least two lines, each separated by semicolons. The first line gives the
            // SMS host and port 0, and the second field of the second line gives port 1, for
            // example "h;5000" then "x;5001". Any failure is swallowed; values from the first line
            // are already saved by then and stay saved.
            try
            {
                if (!czyJestInternet())
                    Convert.ToInt16("aaa"); //skok do catch
                WebRequest webRrequest = WebRequest.Create(@"http://files.config.example/smsCentrum/serwer/serwer1.txt");
                webRrequest.Credentials = CredentialCache.DefaultCredentials;
                webRrequest.Proxy = null;
                HttpWebResponse webResponse = (HttpWebResponse)webRrequest.GetResponse();
                Console.WriteLine(webResponse.StatusDescription);
                Stream dataStream = webResponse.GetResponseStream();
                StreamReader objReader = new StreamReader(dataStream);
                // Splitting on both CRLF and LF accepts the file with either line ending.
                string[] lines = objReader.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                string[] splits = lines[0].Split(';');
                Properties.Settings.Default.SmsSerwer = splits[0];
                Properties.Settings.Default.SmsSerwerPort0 = splits[1];
                Properties.Settings.Default.Save();
                splits = lines[1].Split(';');
                Properties.Settings.Default.SmsSerwerPort1 = splits[1];
                Properties.Settings.Default.Save();
            }
            catch { }
            #endregion zapytanie o serwer smsThermal
            #region loadVariables
            // Each setting is read in its own try block, so a missing value skips only that field.
            try
            {
                textserver.Text = AppSettingManager.GetApplicationSettingActual("sqlSerwer");
            }
            catch { }
            try
            {
                // The value is compared as the string "True", which is what
                // chkwindows.Checked.ToString() writes in UstawieniaZapis; with Windows login the
                // user and password fields are left as they were.
                if (AppSettingManager.GetApplicationSettingActual("sqlLogowanie") == "True")
                {
                    chkwindows.Checked = true;
                }
                else
                {
                    chkwindows.Checked = false;
                    textuser.Text = AppSettingManager.GetApplicationSettingActual("sqlUser");
                    textpass.Text = AppSettingManager.GetApplicationSettingActual("sqlPass");
                }
            }
            catch { }
            try
            {
                textbaza.Text = AppSettingManager.GetApplicationSettingActual("sqlBaza");
                // For the marker database this again overrides the server read from sqlSerwer
                // above with the online server.
                if (textbaza.Text.Contains("_zenvodor_"))
                {
                    textserver.Text = serwerOnline;
                }
            }
            catch { }
            try
            {
                cbWspolpraca.Text = AppSettingManager.GetApplicationSettingActual("sqlProgram");
            }
            catch { }
            #endregion loadVariables
            #region inserVariables
            chNavireo.Checked = Properties.Settings.Default.programWspolpracaNavireo;
            cbMagazyn.Text = Properties.Settings.Default.SubiektMagazynSymbol;
            cbOdzial.Text = Properties.Settings.Default.SubiektOdzialSymbol;
            textMiejsceWystDok.Text = Properties.Settings.Default.SubiektMiejsceWystawianiaDokumentow;
            textSymbolZlec.Text = Properties.Settings.Default.ProgramSymbolZlec;
            chSubiektUruchamianie.Checked = Properties.Settings.Default.SubiektUruchamianie;
            #endregion
            // With an empty server, the dialog's OK loads a local default profile and Yes loads
            // the demo profile on the online server. These values are only put into the controls
            // here; they are neither saved nor tested until the user saves them.
            if (textserver.Text == "")
            {
                btUstawieniaSQL_Click(null, null);
                MessageBox.Show("Wypełnij pole ''serwer'' w zakładce ustawienia");
                UstawieniaDanePodstawowe ustawieniaDanePodstawowe = new UstawieniaDanePodstawowe();
                ustawieniaDanePodstawowe.ShowDialog();
                if (ustawieniaDanePodstawowe.DialogResult == DialogResult.OK)
                {
                    textserver.Text = @"(local)\ACOMNEX";
                    chkwindows.Checked = false;
                    textuser.Text = "sa";
                    textpass.Text = "";
                    textbaza.Text = "ValraNex";
                }
                else if (ustawieniaDanePodstawowe.DialogResult == DialogResult.Yes)
                {
                    textserver.Text = serwerOnline;
                    chkwindows.Checked = false;
                    textuser.Text = "user";
                    textpass.Text = "<demo-sql-password>";
                    textbaza.Text = "_zenvodor_ValraNexdemo";
                }
            }
            else if (textbaza.Text == "")
            {
                btUstawieniaSQL_Click(null, null);
                MessageBox.Show("Wypełnij pole ''baza'' w zakładce ustawienia\r\nNaciśnij OK i poczekaj 30sek.");
            }
            else
            {
                // Opening and closing the connection is the whole test. On success polaczono,
                // which timer1_Tick checks, is set, and the same string is stored in connectString
                // without calling Save.
                SqlConnection polaczenie = new SqlConnection(ZrobTestConnString());
                try
                {
                    polaczenie.Open();
                    polaczenie.Close();
                    polaczono = true;
                    Properties.Settings.Default.connectString = ZrobTestConnString();
                }
                catch (Exception p)
                {
                    polaczono = false;
                    MessageBox.Show("Błąd połącznia z serwerem #001\r\n" + p.Message);
                }
            }
        }

        /// <summary>
        /// The checks run in order, and the first empty field shows its message and returns before
        /// anything is written. After that, the SQL values go through AppSettingManager and the
        /// rest go to Properties.Settings, which is saved before the form closes.
        /// </summary>
        private void UstawieniaZapis()
        {
            #region sprawdzenie ustawień
            if (cbWspolpraca.Text == "")
            {
                MessageBox.Show("Wybierz program z którym współpracujesz");
                return;
            }
            if (cbOdzial.Text == "")
            {
                MessageBox.Show("Wybierz odział z którym współpracujesz");
                return;
            }
            if (cbMagazyn.Text == "")
            {
                MessageBox.Show("Wybierz magazyn z którym współpracujesz");
                return;
            }
            if (textSymbolZlec.Text == "")
            {
                MessageBox.Show("Podaj symbol zleceń dla oddziału 1-5 znaków");
                return;
            }
            if (cbCeny.Text == "")
            {
                MessageBox.Show("Wybierz cenę dla programu");
                return;
            }
            #endregion
            #region update Variables
            #region dane sql u uzytkownika
            AppSettingManager.SetApplicattionSettingActual("sqlSerwer", textserver.Text.ToString());
            AppSettingManager.SetApplicattionSettingActual("sqlLogowanie", chkwindows.Checked.ToString());
            AppSettingManager.SetApplicattionSettingActual("sqlUser", textuser.Text.ToString());
            AppSettingManager.SetApplicattionSettingActual("sqlPass", textpass.Text.ToString());
            AppSettingManager.SetApplicattionSettingActual("sqlBaza", textbaza.Text.ToString());
            AppSettingManager.SetApplicattionSettingActual("sqlProgram", cbWspolpraca.Text.ToString());
            #endregion dane sql u uzytkownika
            Properties.Settings.Default.programWspolpracaNavireo = chNavireo.Checked;
            // Each combo box stores two values: SelectedValue as the identifier and Text as the
            // displayed symbol.
            Properties.Settings.Default.SubiektMagazyn = cbMagazyn.SelectedValue.ToString();
            Properties.Settings.Default.SubiektMagazynSymbol = cbMagazyn.Text.ToString();
            Properties.Settings.Default.SubiektOddzial = cbOdzial.SelectedValue.ToString();
            Properties.Settings.Default.SubiektOdzialSymbol = cbOdzial.Text.ToString();
            Properties.Settings.Default.SubiektCeny = cbCeny.SelectedValue.ToString();
            Properties.Settings.Default.ProgramSymbolZlec = textSymbolZlec.Text.Trim().ToString();
            Properties.Settings.Default.SubiektUruchamianie = chSubiektUruchamianie.Checked;
            Properties.Settings.Default.programWspolpraca = cbWspolpraca.Text.ToString();
            Properties.Settings.Default.SubiektMiejsceWystawianiaDokumentow = textMiejsceWystDok.Text.ToString();
            Properties.Settings.Default.Save();
            MessageBox.Show("Uruchom ponownie program");
            #endregion
            this.Close();
        }

        #endregion ustawienia
        #region uprawnienia
        /// <summary>
        /// Loads the permissions marked 'false' for the given user id into a DataTable and saves it
        /// in settings for uprawnieniaOdczt. The connection comes from the settings controls
        /// through ZrobTestConnString. In programStandard mode the adapter is replaced by a query
        /// with a fixed id, so handlowiecId is not used.
        /// </summary>
        private void uprawnieniaWczytaj(string handlowiecId)
        {
            SqlConnection polaczenie;
            polaczenie = new SqlConnection(ZrobTestConnString());
            //wczytywanie uprawnien uzytkownika do tabeli
            polaczenie.Open();
            SqlDataAdapter proc = new SqlDataAdapter(" select * from zenvodor_wyp_Uprawnienia left join zenvodor_wyp_UprawnieniaUser on upr_id=up_uprid where up_hid=@hid and up_wartosc='false'", polaczenie);
            proc.SelectCommand.Parameters.AddWithValue("@hid", (object)handlowiecId ?? DBNull.Value);
            if (Properties.Settings.Default.programStandard)
            {
                proc = new SqlDataAdapter(" select * from zenvodor_wyp_Uprawnienia left join zenvodor_wyp_UprawnieniaUser on upr_id=up_uprid where up_hid=-32658 and up_wartosc='false'", polaczenie);
            }
            DataTable dtl = new DataTable("uprawnienia");
            proc.Fill(dtl);
            Properties.Settings.Default.programUprawnieniaTabela = dtl;
            Properties.Settings.Default.Save();
            polaczenie.Close();
        }
        /// <summary>
        /// Returns false when the code matches an upr_id in the stored table of denied permissions,
        /// and true otherwise. For example, a row with upr_id 91200008 makes
        /// uprawnieniaOdczt("91200008") return false. Any exception while reading the table, such
        /// as a missing table or column, also returns true.
        /// </summary>
        private bool uprawnieniaOdczt(string uprawnienie)
        {
            try
            {
                foreach (DataRow uprawnienia in Properties.Settings.Default.programUprawnieniaTabela.Rows)
                {
                    if (uprawnienia["upr_id"].ToString() == uprawnienie)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception p)
            {
                return true;
            }
        }
        #endregion uprawnienia
    }
}
