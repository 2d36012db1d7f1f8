/*
 * Sends one SMS from a WinForms dialog and keeps a per-document history of sent messages. The
 * SMScentrum setting picks the route. "0" sends through the SMSApi client library. "1" uses its
 * own path: the balance is read from a text file over HTTP, the message goes either straight away
 * over a raw TCP socket or, if scheduled, as a file dropped by FTP, and the balance is then
 * lowered locally and written back by FTP. Every route that succeeds then calls historiaSMS, which
 * appends a line to a history column in SQL Server. Message templates come from a SQL table into a
 * combo box, and choosing one prepends its text to the message.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Json;
using SMSApi.Api;
using SMSApi.Api.Response;
using System.Text.RegularExpressions;
using System.Linq;
using System.Text;
using System.IO;
using System.Data.SqlClient;
using System.Net;

namespace Program
{
    public partial class SMSokno : Form
    {
        /// <summary>
        /// Connection string used by historiaSMS and btHistoria_Click; szablony reads the same
        /// setting directly.
        /// </summary>
        string polacz = Properties.Settings.Default.connectString;
        /// <summary>
        /// Public, but SMSokno_Load always overwrites all three, so values a caller sets before the
        /// form loads are replaced. user and haslo also make up the balance-file name on the "1"
        /// route.
        /// </summary>
        public string user = "", haslo = "", wysylajacy = "";
        /// <summary>
        /// Id of the document whose history is updated; empty means no document, which disables
        /// history. SMSokno_Load reads it, so it must be set before the form is shown.
        /// </summary>
        public string zlecenieId = "";
        ToolTip toolTip1 = new ToolTip();
        /// <summary>
        /// Balance on the "1" route. The HTTP read sets it, the length tiers lower it after a send,
        /// and the result is uploaded back to the server.
        /// </summary>
        int stanSMS = 0;
        public SMSokno()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the templates first, then builds the window title and picks credentials from
        /// either the demo values or the settings.
        /// </summary>
        private void SMSokno_Load(object sender, EventArgs e)
        {
            szablony();
            // With no document id the history button is disabled, because btHistoria_Click would
            // query with an empty id.
            if (zlecenieId == "")
            {
                this.Text += " - Nie wskazano dokumenu";
                btHistoria.Enabled = false;
            }
            if (zlecenieId != "") { this.Text += " do wybranego dokumentu"; }
            // Shows the active route ("0" or "1") in the title, next to the send markers that are
            // appended later.
            this.Text += " (" + Properties.Settings.Default.SMScentrum + ")";
            if (Properties.Settings.Default.Demo == false)
            {
                // The prefix joined to the SubiektNIP setting; the "1" route later removes that
                // prefix again to get the id used in file names.
                user = "zenvodor" + Properties.Settings.Default.SubiektNIP;
                haslo = Properties.Settings.Default.SMShaslo;
                wysylajacy = Properties.Settings.Default.SMSwysylajacy;
            }
            else
            {
                user = "demo_multi";
                haslo = "DEMO_PASSWORD";
                wysylajacy = "ECO";
            }
            // Only on the "1" route, the listed punctuation is removed from the password before it
            // becomes part of the balance-file name, e.g. "ab!c.d" becomes "abcd". The SMSApi
            // route gets the password unchanged.
            if (Properties.Settings.Default.SMScentrum == "1")
            {
                haslo = haslo.Replace("!", "").Replace("@", "").Replace("#", "").Replace("$", "").Replace("%", "").Replace("^", "").Replace("&", "").Replace("*", "").Replace("(", "").Replace(")", "").Replace("|", "").Replace("?", "").Replace("\\", "").Replace("/", "").Replace("?", "").Replace(".", "").Replace(",", "");
            }
        }
        /// <summary>
        /// Fills the template combo from zenvodor_wyp__sl_SMS, sorted by name, with sms_nazwa shown
        /// and sms_tresc as the value. Any database error is swallowed and the combo keeps its old
        /// contents.
        /// </summary>
        void szablony()
        {
            try
            {
                SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectString);
                conn.Open();
                SqlDataAdapter adapter = new SqlDataAdapter("select * from zenvodor_wyp__sl_SMS order by sms_nazwa", conn);
                System.Data.DataTable dta = new System.Data.DataTable();
                adapter.Fill(dta);
                cbSzablonSMS.ValueMember = "sms_tresc";
                cbSzablonSMS.DisplayMember = "sms_nazwa";
                // The handler is detached while binding because setting DataSource selects an item
                // and would prepend that template to the message. Detaching before reattaching
                // also means repeated calls from btSlownikSMS_Click add no extra subscriptions.
                cbSzablonSMS.SelectedIndexChanged -= cbSzablonSMS_SelectedIndexChanged;
                cbSzablonSMS.DataSource = dta;
                // Starts with nothing selected, so the user must pick a template on purpose.
                cbSzablonSMS.SelectedIndex = -1;
                cbSzablonSMS.SelectedIndexChanged += cbSzablonSMS_SelectedIndexChanged;
                conn.Close();
            }
            catch { }
        }
        /// <summary>
        /// Normalises the number, then picks the route from SMScentrum. Any value other than "0" or
        /// "1" sends nothing.
        /// </summary>
        private void btWyslij_Click(object sender, EventArgs e)
        {
            //wykrycie SMS API
            textTelefon.Text = textTelefon.Text.Trim().Replace("-", "").Replace(" ", "").Replace("-", "");
            if (Properties.Settings.Default.SMScentrum == "0")
            {
                wyslijApi();
            }
            else
            {
                if (Properties.Settings.Default.SMScentrum == "1")
                {
                    // The send below runs on the UI thread and blocks it, so Refresh repaints the
                    // counter right away instead of after the send.
                    laLicznik.Text = "0"; this.Refresh();
                    // Numbers whose first two digits are not in the listed set are rejected with a
                    // tooltip and nothing is sent. The check runs on the number after spaces and
                    // hyphens are removed, so "501-234 567" passes.
                    if (!Regex.IsMatch(textTelefon.Text.Trim(), "^(50|51|53|57|60|66|69|72|73|78|79|88)"))
                    {
                        toolTip1.ToolTipTitle = "SMS";
                        toolTip1.ToolTipIcon = ToolTipIcon.Info;
                        toolTip1.Show("Zły numer telefonu, to nie jest telefon komórkowy.", btWyslij, btWyslij.Width, 0, 5000);
                    }
                    else
                    {
                        // A send time not later than now goes out immediately over TCP; a later
                        // time goes to the FTP buffer. The SmsSerwerPort0 setting must be a
                        // numeric string in Int16 range, or Convert.ToInt16 throws before any send
                        // starts. The text is trimmed, non-breaking spaces are removed and CRLF
                        // becomes LF.
                        if (dtSend.Value <= DateTime.Now)
                        {
                            //wyslanie do ValraNex
                            wyslijValraNexNow(Properties.Settings.Default.SmsSerwer, Convert.ToInt16(Properties.Settings.Default.SmsSerwerPort0),
                            textTelefon.Text.Trim().Replace("\r\n", "\n"), textWiadomosc.Text.Trim().Replace("\u00A0", "").Replace("\r\n", "\n"));
                        }
                        else
                        {
                            // wyslanie do bufora na serwerze
                            wyslijValraNexFtp();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes text to a file of the given name in the temp folder, overwriting any earlier
        /// file, as UTF-16 little-endian ("unicode") with a byte-order mark. On failure it only
        /// shows a message, so the caller's next upload still runs.
        /// </summary>
        void zapis(String trescSMS, String plik)
        {
            try
            {
                string sciezka = System.IO.Path.GetTempPath() + plik;
                System.IO.File.WriteAllText(sciezka, trescSMS, Encoding.GetEncoding("unicode"));
            }
            catch
            {
                MessageBox.Show("Bład zapisu wiadomości do pliku e237 " + System.IO.Path.GetTempPath().ToString());
            }

        }
        /// <summary>
        /// Immediate send on the "1" route. It checks the balance, tries the TCP send up to ten
        /// times, then uploads the lowered balance and a copy of the message by FTP. It returns the
        /// integer the socket replies with, or 0 on any failure; btWyslij_Click ignores the return
        /// value.
        /// </summary>
        public int wyslijValraNexNow(string adresIpSmartfona, int port, string numerTelefonu, string wiadomosc)
        {
            try
            {
                // The balance file is named by the user id with the prefix removed plus the
                // password, then ".txt". Only the first line is read.
                WebRequest request = WebRequest.Create("http://files.smsgate.example/smsCentrum/klienci/" + user.Replace("zenvodor", "") + haslo + ".txt");
                request.Credentials = System.Net.CredentialCache.DefaultCredentials;
                request.Proxy = null;
                // Five-second limit; a timeout lands in the catch, which reports no internet or no
                // account and returns 0.
                request.Timeout = 5000;
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Console.WriteLine(response.StatusDescription);
                Stream dataStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(dataStream);
                string responseFromServer = reader.ReadLine();
                // An empty body gives a null line, and Convert.ToInt32(null) gives 0, which takes
                // the "top up" branch below. Text that is not a number throws into the catch.
                stanSMS = Convert.ToInt32(responseFromServer);
                reader.Close();
                dataStream.Close();
                response.Close();
                // Both checks can fire. With a balance of 50 only the warning shows and sending
                // goes on; with 0 the warning shows, then the empty-account message, then the
                // method returns 0.
                if (stanSMS < 100) { MessageBox.Show("Niski stan konta SMS. Pozostało: " + stanSMS); }
                if (stanSMS < 1) { MessageBox.Show("Brak SMS, doładuj konto"); return 0; }
            }
            catch { MessageBox.Show("Brak dostępu do internetu\r\nlub\r\nBrak konta SMS, załóż konto SMS"); return 0; }
            // -1 means no valid reply yet. wyslane records that the bytes were written, so a later
            // failure cannot lead to a second copy being sent.
            int rezultat = -1;
            bool wyslane = false;
            try
            {
                //poniżej skrypt wysyłania wiadomości SMS
                for (int i = 0; i < 10; i++)
                {
                    // Shows the attempt number, 1 to 10.
                    laLicznik.Text = (i + 1).ToString(); this.Refresh();
                    try
                    {
                        System.Net.Sockets.TcpClient tcpclnt = new System.Net.Sockets.TcpClient();
                        // Read timeout in milliseconds from SmsTimeOut. A timeout while waiting
                        // for the reply throws into the inner catch below.
                        tcpclnt.ReceiveTimeout = Properties.Settings.Default.SmsTimeOut;
                        tcpclnt.Connect(adresIpSmartfona, port);

                        //Udost's  network stream object 
                        System.IO.Stream stm = tcpclnt.GetStream();
                        UTF8Encoding utf8Encoding = new UTF8Encoding();
                        // send data
                        Byte[] sendData = utf8Encoding.GetBytes(numerTelefonu + "|" + wiadomosc.Replace("|", ""));
                        // The payload is the number, a pipe, and the message with every pipe
                        // removed, so the receiver can split on the first pipe. For example
                        // "501234567|Hello".
                        stm.Write(sendData, 0, sendData.Length);
                        wyslane = true;

                        // Receive the  NetworkStream response 
                        byte[] bb = new byte[100];
                        // One Read call of at most 100 bytes. Each byte becomes one char, and the
                        // whole reply must parse as an integer, e.g. "1" gives 1.
                        int k = stm.Read(bb, 0, 100);
                        string strreceivedData = "";
                        for (int i1 = 0; i1 < k; i1++)
                            strreceivedData = strreceivedData + Convert.ToChar(bb[i1]);
                        // A reply that is not a number throws here after wyslane is set, so the
                        // loop stops and rezultat stays -1.
                        rezultat = int.Parse(strreceivedData);
                        tcpclnt.Close();
                        break;
                    }
                    catch
                    {
                        // Once data has been written, any failure ends the retries so the message
                        // cannot go out twice. Failures before the write, such as a refused
                        // connection, wait SmsPause milliseconds and try again.
                        if (wyslane) { break; }
                        System.Threading.Thread.Sleep(Properties.Settings.Default.SmsPause);
                    }
                }

                // skrypt zliczania smsami i wysłania zliczenai na serwer
                string plik = user.Replace("zenvodor", "") + haslo + ".txt";
                try
                {
                    // Zero, a negative reply, or -1 when no reply arrived counts as not sent. In
                    // that case nothing is uploaded and the balance file is left unchanged.
                    if (rezultat <= 0)
                    {
                        toolTip1.ToolTipTitle = "SMS";
                        toolTip1.ToolTipIcon = ToolTipIcon.Info;
                        toolTip1.Show("Nie wysłano SMS błąd 802", btWyslij, btWyslij.Width, 0, 5000);
                        return 0;
                    }
                    using (WebClient client = new WebClient())
                    {
                        // A message with any Polish diacritic uses the shorter tiers: below 70
                        // characters costs 1, below 134 costs 2, below 201 costs 3, and so on up
                        // to 17 at 1046 characters or more. For example, 150 characters with "ą"
                        // costs 3.
                        if (Regex.IsMatch(textWiadomosc.Text, "ą|ć|ę|ł|ń|ó|ś|ź|ż|Ą|Ć|Ę|Ł|Ń|Ó|Ś|Ź|Ż"))
                        {
                            // Appends "_" (diacritic tiers) or "-" (plain tiers) to the window
                            // title on each send, so the title records which tier set was charged.
                            this.Text += "_";
                            if (textWiadomosc.Text.Length < 70)
                            {
                                stanSMS = stanSMS - 1;
                            }
                            else
                            {
                                if (textWiadomosc.Text.Length < 134)
                                {
                                    stanSMS = stanSMS - 2;
                                }
                                else
                                {
                                    if (textWiadomosc.Text.Length < 201)
                                    {
                                        stanSMS = stanSMS - 3;
                                    }
                                    else
                                    {
                                        if (textWiadomosc.Text.Length < 266)
                                        {
                                            stanSMS = stanSMS - 4;
                                        }
                                        else
                                        {
                                            if (textWiadomosc.Text.Length < 331)
                                            {
                                                stanSMS = stanSMS - 5;
                                            }
                                            else
                                            {
                                                if (textWiadomosc.Text.Length < 396)
                                                {
                                                    stanSMS = stanSMS - 6;
                                                }
                                                else
                                                {
                                                    if (textWiadomosc.Text.Length < 461)
                                                    {
                                                        stanSMS = stanSMS - 7;
                                                    }
                                                    else
                                                    {
                                                        if (textWiadomosc.Text.Length < 526)
                                                        {
                                                            stanSMS = stanSMS - 8;
                                                        }
                                                        else
                                                        {
                                                            if (textWiadomosc.Text.Length < 591)
                                                            {
                                                                stanSMS = stanSMS - 9;
                                                            }
                                                            else
                                                            {
                                                                if (textWiadomosc.Text.Length < 656)
                                                                {
                                                                    stanSMS = stanSMS - 10;
                                                                }
                                                                else
                                                                {
                                                                    if (textWiadomosc.Text.Length < 721)
                                                                    {
                                                                        stanSMS = stanSMS - 11;
                                                                    }
                                                                    else
                                                                    {
                                                                        if (textWiadomosc.Text.Length < 786)
                                                                        {
                                                                            stanSMS = stanSMS - 12;
                                                                        }
                                                                        else
                                                                        {
                                                                            if (textWiadomosc.Text.Length < 851)
                                                                            {
                                                                                stanSMS = stanSMS - 13;
                                                                            }
                                                                            else
                                                                            {
                                                                                if (textWiadomosc.Text.Length < 916)
                                                                                {
                                                                                    stanSMS = stanSMS - 14;
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (textWiadomosc.Text.Length < 981)
                                                                                    {
                                                                                        stanSMS = stanSMS - 15;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (textWiadomosc.Text.Length < 1046)
                                                                                        {
                                                                                            stanSMS = stanSMS - 16;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            stanSMS = stanSMS - 17;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            this.Text += "-";
                            // Plain text tiers: below 161 characters costs 1, below 306 costs 2,
                            // below 459 costs 3, and so on, with 8 for 1071 characters or more.
                            // For example, 200 characters costs 2. Length is taken from the
                            // untrimmed text box.
                            if (textWiadomosc.Text.Length < 161)
                            {
                                stanSMS = stanSMS - 1;
                            }
                            else
                            {
                                if (textWiadomosc.Text.Length < 306)
                                {
                                    stanSMS = stanSMS - 2;
                                }
                                else
                                {
                                    if (textWiadomosc.Text.Length < 459)
                                    {
                                        stanSMS = stanSMS - 3;
                                    }
                                    else
                                    {
                                        if (textWiadomosc.Text.Length < 612)
                                        {
                                            stanSMS = stanSMS - 4;
                                        }
                                        else
                                        {
                                            if (textWiadomosc.Text.Length < 765)
                                            {
                                                stanSMS = stanSMS - 5;
                                            }
                                            else
                                            {
                                                if (textWiadomosc.Text.Length < 918)
                                                {
                                                    stanSMS = stanSMS - 6;
                                                }
                                                else
                                                {
                                                    if (textWiadomosc.Text.Length < 1071)
                                                    {
                                                        stanSMS = stanSMS - 7;
                                                    }
                                                    else
                                                    {
                                                        stanSMS = stanSMS - 8;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The same credentials are used for both uploads below.
                        client.Credentials = new System.Net.NetworkCredential("FTP_USER", "FTP_PASSWORD");
                        // The lowered balance overwrites the server's balance file, so the next
                        // HTTP read sees it. Nothing stops it from going below zero.
                        zapis(stanSMS.ToString(), plik);
                        client.UploadFile("ftp://files.smsgate.example/klienci/" + plik, "STOR", Path.GetTempPath() + plik);
                        //upload wiadomości na serwer SMS
                        string data = dtSend.Value.ToString("yyyyMMddHHmmss");
                        // Message file name: phone number, user id without the prefix, timestamp
                        // and ".N", separated by dots, e.g. "501234567.123.20240101140000.N" for
                        // id "123".
                        plik = textTelefon.Text.Trim() + "." + user.Replace("zenvodor", "") + "." + data + ".N";
                        zapis(textWiadomosc.Text, plik);
                        // Stores a copy of the sent message in the folder for messages already
                        // sent online.
                        client.UploadFile("ftp://files.smsgate.example/wyslane_online/" + plik, "STOR", Path.GetTempPath() + plik);
                        laLicznik.Text = "Wysłano"; this.Refresh();
                        historiaSMS();
                        toolTip1.ToolTipTitle = "SMS";
                        toolTip1.ToolTipIcon = ToolTipIcon.Info;
                        toolTip1.Show("Wysłano wiadomość SMS", btWyslij, btWyslij.Width, 0, 5000);
                        // Resets the send time to now, so the next click defaults to an immediate
                        // send.
                        dtSend.Value = DateTime.Now;
                        // A caller that sets ukryty gets DialogResult.OK, and the dialog closes
                        // after a successful send.
                        if (ukryty)
                        {
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }

                    }
                }
                catch (Exception y)
                {
                    // plik holds whichever name was last assigned, the balance file or the message
                    // file, which shows how far the uploads got.
                    MessageBox.Show("Błąd sms 810 wysłania wiadomość SMS plik: " + plik + "\r\n" + y.Message);
                }
            }
            catch (Exception x)
            {
                // Anything thrown outside the inner handlers shows error 801 as a tooltip and
                // returns 0.
                toolTip1.ToolTipTitle = "SMS";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Błąd sms 801 wysłania wiadomość SMS\r\n" + x.Message, btWyslij, btWyslij.Width, 0, 5000);
                return 0;
            }
            return rezultat;
        }
        /// <summary>
        /// Scheduled send on the "1" route. It checks the balance the same way, writes the message
        /// to a temp file, uploads it to the buffer folder, then charges the balance by length and
        /// uploads that. Delivery at the stored time is left to the server.
        /// </summary>
        private void wyslijValraNexFtp()
        {
            try
            {
                WebRequest request = WebRequest.Create("http://files.smsgate.example/smsCentrum/klienci/" + user.Replace("zenvodor", "") + haslo + ".txt");
                request.Credentials = System.Net.CredentialCache.DefaultCredentials;
                request.Proxy = null;
                request.Timeout = 5000;
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Console.WriteLine(response.StatusDescription);
                Stream dataStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(dataStream);
                string responseFromServer = reader.ReadLine();
                stanSMS = Convert.ToInt32(responseFromServer);
                reader.Close();
                dataStream.Close();
                response.Close();
                if (stanSMS < 100) { MessageBox.Show("Niski stan konta SMS. Pozostało: " + stanSMS); }
                // A balance below 1 stops here, before any file is written or uploaded.
                if (stanSMS < 1) { MessageBox.Show("Brak SMS, doładuj konto"); return; }
            }
            catch { MessageBox.Show("Brak konta SMS, załóż konto SMS"); return; }
            // The scheduled time in the file name is the only place the send time is recorded,
            // e.g. yyyyMMddHHmmss.
            string data = dtSend.Value.ToString("yyyyMMddHHmmss");
            string plik = textTelefon.Text.Trim() + "." + user.Replace("zenvodor", "") + "." + data + ".N";
            // The temp file is written before the upload's try block; a write failure only shows
            // zapis's message, and the upload below then fails or sends an older file of the same
            // name.
            zapis(textWiadomosc.Text.Replace("\u00A0", ""), plik);
            //tu jest ta wiadomość
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Credentials = new System.Net.NetworkCredential("FTP_USER", "FTP_PASSWORD");
                    // The message is uploaded before the balance changes; if this upload throws,
                    // the balance is not charged.
                    client.UploadFile("ftp://files.smsgate.example/dowyslania/" + plik, "STOR", Path.GetTempPath() + plik);
                    //policzenie znaków wiadomości SMS do wysłania
                    if (Regex.IsMatch(textWiadomosc.Text, "ą|ć|ę|ł|ń|ó|ś|ź|ż|Ą|Ć|Ę|Ł|Ń|Ó|Ś|Ź|Ż"))
                    {
                        // Same tiers and title marker as the immediate path: "_" with diacritic
                        // tiers and "-" with plain tiers, charged on the message length.
                        this.Text += "_";
                        if (textWiadomosc.Text.Length < 70)
                        {
                            stanSMS = stanSMS - 1;
                        }
                        else
                        {
                            if (textWiadomosc.Text.Length < 134)
                            {
                                stanSMS = stanSMS - 2;
                            }
                            else
                            {
                                if (textWiadomosc.Text.Length < 201)
                                {
                                    stanSMS = stanSMS - 3;
                                }
                                else
                                {
                                    if (textWiadomosc.Text.Length < 266)
                                    {
                                        stanSMS = stanSMS - 4;
                                    }
                                    else
                                    {
                                        if (textWiadomosc.Text.Length < 331)
                                        {
                                            stanSMS = stanSMS - 5;
                                        }
                                        else
                                        {
                                            if (textWiadomosc.Text.Length < 396)
                                            {
                                                stanSMS = stanSMS - 6;
                                            }
                                            else
                                            {
                                                if (textWiadomosc.Text.Length < 461)
                                                {
                                                    stanSMS = stanSMS - 7;
                                                }
                                                else
                                                {
                                                    if (textWiadomosc.Text.Length < 526)
                                                    {
                                                        stanSMS = stanSMS - 8;
                                                    }
                                                    else
                                                    {
                                                        if (textWiadomosc.Text.Length < 591)
                                                        {
                                                            stanSMS = stanSMS - 9;
                                                        }
                                                        else
                                                        {
                                                            if (textWiadomosc.Text.Length < 656)
                                                            {
                                                                stanSMS = stanSMS - 10;
                                                            }
                                                            else
                                                            {
                                                                if (textWiadomosc.Text.Length < 721)
                                                                {
                                                                    stanSMS = stanSMS - 11;
                                                                }
                                                                else
                                                                {
                                                                    if (textWiadomosc.Text.Length < 786)
                                                                    {
                                                                        stanSMS = stanSMS - 12;
                                                                    }
                                                                    else
                                                                    {
                                                                        if (textWiadomosc.Text.Length < 851)
                                                                        {
                                                                            stanSMS = stanSMS - 13;
                                                                        }
                                                                        else
                                                                        {
                                                                            if (textWiadomosc.Text.Length < 916)
                                                                            {
                                                                                stanSMS = stanSMS - 14;
                                                                            }
                                                                            else
                                                                            {
                                                                                if (textWiadomosc.Text.Length < 981)
                                                                                {
                                                                                    stanSMS = stanSMS - 15;
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (textWiadomosc.Text.Length < 1046)
                                                                                    {
                                                                                        stanSMS = stanSMS - 16;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        stanSMS = stanSMS - 17;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        this.Text += "-";
                        if (textWiadomosc.Text.Length < 161)
                        {
                            stanSMS = stanSMS - 1;
                        }
                        else
                        {
                            if (textWiadomosc.Text.Length < 306)
                            {
                                stanSMS = stanSMS - 2;
                            }
                            else
                            {
                                if (textWiadomosc.Text.Length < 459)
                                {
                                    stanSMS = stanSMS - 3;
                                }
                                else
                                {
                                    if (textWiadomosc.Text.Length < 612)
                                    {
                                        stanSMS = stanSMS - 4;
                                    }
                                    else
                                    {
                                        if (textWiadomosc.Text.Length < 765)
                                        {
                                            stanSMS = stanSMS - 5;
                                        }
                                        else
                                        {
                                            if (textWiadomosc.Text.Length < 918)
                                            {
                                                stanSMS = stanSMS - 6;
                                            }
                                            else
                                            {
                                                if (textWiadomosc.Text.Length < 1071)
                                                {
                                                    stanSMS = stanSMS - 7;
                                                }
                                                else
                                                {
                                                    stanSMS = stanSMS - 8;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The balance file name is built the same way as for the HTTP read, so the
                    // uploaded value replaces the one read above.
                    zapis(stanSMS.ToString(), user.Replace("zenvodor", "") + haslo + ".txt");
                    client.UploadFile("ftp://files.smsgate.example/klienci/" + user.Replace("zenvodor", "") + haslo + ".txt", "STOR", Path.GetTempPath() + user.Replace("zenvodor", "") + haslo + ".txt");
                    historiaSMS();
                    toolTip1.ToolTipTitle = "SMS";
                    toolTip1.ToolTipIcon = ToolTipIcon.Info;
                    toolTip1.Show("Wysłano wiadomość SMS (bufor)", btWyslij, btWyslij.Width, 0, 5000);
                    dtSend.Value = DateTime.Now;
                    if (ukryty)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Any error from the upload, charging or history step is shown with the name of
                // the message file.
                MessageBox.Show("plik: " + plik + "\r\n" + e.Message);
            }
        }
        /// <summary>
        /// SMSApi route. It sends with the configured sender name and the scheduled time, then
        /// reads the account points. Only the four listed library exception types are caught; the
        /// message shows either way.
        /// </summary>
        private void wyslijApi()
        {
            try
            {
                SMSApi.Api.Client client = new SMSApi.Api.Client(user);
                client.SetPasswordRAW(haslo);
                SMSApi.Api.SMSFactory smsFactory = new SMSApi.Api.SMSFactory(client);
                // Non-breaking spaces are removed from the text, and hyphens and spaces from the
                // number. SetDateSent passes the picker value, so the library is told the send
                // time.
                Status status = smsFactory.ActionSend().SetText(textWiadomosc.Text.ToString().Replace("\u00A0", "")).SetTo(textTelefon.Text.ToString().Replace("-", "").Replace(" ", "")).SetSender(wysylajacy).SetDateSent(dtSend.Value).Execute();
                SMSApi.Api.UserFactory userFactory = new SMSApi.Api.UserFactory(client);
                Credits credits = userFactory.ActionGetCredits().Execute();
                if (wysylajacy== "ECO")
                {
                    // The points are divided by 0.065 to get the figure shown; for example 5.2
                    // points gives 80, which triggers the low-balance warning below 100.
                    if (credits.Points / 0.065 < 100) { MessageBox.Show("Niski stan konta SMS. Pozostało: " + (credits.Points / 0.065).ToString()); }
                }
                else
                {
                    if (credits.Points / 0.065 < 100) { MessageBox.Show("Niski stan konta SMS. Pozostało: " + (credits.Points / 0.065).ToString()); }
                }
                historiaSMS();
                toolTip1.ToolTipTitle = "SMS";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Wysłano wiadomość SMS", btWyslij, this.btWyslij.Width, 0, 5000);
                if (ukryty)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (ActionException ex) { MessageBox.Show(ex.Message); }
            catch (ClientException cx)
            {
                // An "Authorization failed" message is replaced by a short local one; other client
                // errors show as they are.
                if (cx.Message.Contains("Authorization failed")) { MessageBox.Show("błąd autoryzacji"); } else { MessageBox.Show(cx.Message); }
            }
            catch (HostException hx) { MessageBox.Show(hx.Message); }
            catch (ProxyException px) { MessageBox.Show(px.Message); }
        }

        /// <summary>
        /// Appends "SMS: yyyy.mm.dd hh:mi:ss - message tel.:number" and CRLF to the history column
        /// of the current document. CONVERT styles 102 and 108 give the date and time parts. isnull
        /// turns an empty (NULL) column into a first entry. It does nothing with no document id,
        /// and database errors are swallowed, so a send that worked is still reported as sent.
        /// </summary>
        private void historiaSMS()
        {
            if (zlecenieId != "")
            {
                try
                {
                    SqlConnection conn = new SqlConnection(polacz);
                    conn.Open();
                    string wpis = " - " + textWiadomosc.Text + " tel.:" + textTelefon.Text.Replace("-", "").Replace(" ", "") + "\r\n";
                    string zapytanie = " update zenvodor_wyp_SerZlecenia set zl_smshist =isnull(zl_smshist,'')+ 'SMS: '+ CONVERT(VARCHAR(10),GETDATE(),102)+' '+CONVERT(VARCHAR(8),GETDATE(),108)+@wpis where zl_id=@id";
                    // programWybrany picks the table: rental reservations by rez_nr, sales or time
                    // documents by dok_id, and anything else service orders by zl_id.
                    // btHistoria_Click must use the same mapping to read back what is written
                    // here.
                    if (Properties.Settings.Default.programWybrany == "Wypożyczalnia")
                    {
                        zapytanie = " update zenvodor_wyp__rezerwacje set rez_smshist =isnull(rez_smshist,'')+'SMS: '+ CONVERT(VARCHAR(10),GETDATE(),102)+' '+CONVERT(VARCHAR(8),GETDATE(),108)+@wpis where rez_nr=@id";
                    }
                    if (Properties.Settings.Default.programWybrany == "Sprzedaż" || Properties.Settings.Default.programWybrany == "TimeZENVODOR")
                    {
                        zapytanie = " update zenvodor_wyp_dokumenty set dok_smshist =isnull(dok_smshist,'')+'SMS: '+ CONVERT(VARCHAR(10),GETDATE(),102)+' '+CONVERT(VARCHAR(8),GETDATE(),108)+@wpis where dok_id=@id";
                    }
                    SqlCommand cmd = new SqlCommand(zapytanie, conn);
                    cmd.Parameters.AddWithValue("@wpis", wpis);
                    cmd.Parameters.AddWithValue("@id", zlecenieId);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                catch { }
            }
        }
        /// <summary>
        /// Reads the history column using the same table mapping as historiaSMS. It shows the text
        /// only when exactly one row matches, and otherwise shows "Brak Historii". Database errors
        /// are not caught here.
        /// </summary>
        private void btHistoria_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(polacz);
            conn.Open();
            string zapytanie = "select zl_smshist from zenvodor_wyp_SerZlecenia where zl_id = @id";
            if (Properties.Settings.Default.programWybrany == "Wypożyczalnia")
            {
                zapytanie = "select rez_smshist from zenvodor_wyp__rezerwacje where rez_nr = @id";
            }
            if (Properties.Settings.Default.programWybrany == "Sprzedaż" || Properties.Settings.Default.programWybrany == "TimeZENVODOR")
            {
                zapytanie = "select dok_smshist from zenvodor_wyp_dokumenty where dok_id = @id";
            }
            SqlDataAdapter adapter = new SqlDataAdapter(zapytanie, conn);
            adapter.SelectCommand.Parameters.AddWithValue("@id", zlecenieId);
            System.Data.DataTable dta = new System.Data.DataTable();
            adapter.Fill(dta);
            conn.Close();
            string info = "Brak Historii";
            if (dta.Rows.Count == 1)
            {
                info = dta.Rows[0][0].ToString();
            }
            MessageBox.Show(info);
        }

        /// <summary>
        /// Shows the balance for the active route; any SMScentrum value other than "0" or "1" does
        /// nothing.
        /// </summary>
        private void btStanSMS_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.SMScentrum == "0")
            {
                stanKontaApi();
            }
            else
            {
                if (Properties.Settings.Default.SMScentrum == "1")
                {
                    stanKontaValraNex();
                }
            }
        }

        /// <summary>
        /// Same HTTP balance read as the send paths, but it only shows the value and also stores it
        /// in stanSMS; errors show the exception text.
        /// </summary>
        void stanKontaValraNex()
        {
            try
            {
                WebRequest request = WebRequest.Create("http://files.smsgate.example/smsCentrum/klienci/" + user.Replace("zenvodor", "") + haslo + ".txt");
                var url = request.RequestUri.AbsoluteUri;
                request.Credentials = System.Net.CredentialCache.DefaultCredentials;
                request.Proxy = null;
                request.Timeout = 5000;
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Console.WriteLine(response.StatusDescription);
                Stream dataStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(dataStream);
                string responseFromServer = reader.ReadLine();
                stanSMS = Convert.ToInt32(responseFromServer);
                reader.Close();
                dataStream.Close();
                response.Close();
                MessageBox.Show("Stan konta SMS. Pozostało: " + stanSMS);
            }
            catch (Exception y) { MessageBox.Show("Brak konta SMS, załóż konto SMS" + "\r\n\r\n" + y.Message); }
        }
        /// <summary>
        /// Reads the SMSApi account points and shows them divided by 0.065, e.g. 13 points shows
        /// 200.
        /// </summary>
        void stanKontaApi()
        {
            try
            {
                SMSApi.Api.Client client = new SMSApi.Api.Client(user);
                client.SetPasswordRAW(haslo);
                SMSApi.Api.UserFactory userFactory = new SMSApi.Api.UserFactory(client);
                Credits credits = userFactory.ActionGetCredits().Execute();
                if (wysylajacy == "ECO") { MessageBox.Show("Pozostało: " + (credits.Points / 0.065).ToString()); } else { MessageBox.Show("Pozostało: " + (credits.Points / 0.065).ToString()); }
            }
            catch (ActionException ex) { MessageBox.Show(ex.Message); }
            catch (ClientException cx)
            {
                if (cx.Message.Contains("Authorization failed")) { MessageBox.Show("błąd autoryzacji"); } else { MessageBox.Show(cx.Message); }
            }
            catch (HostException hx) { MessageBox.Show(hx.Message); }
            catch (ProxyException px) { MessageBox.Show(px.Message); }
        }

        private void textWiadomosc_TextChanged(object sender, EventArgs e)
        {
            // The button caption shows the current character count, the same length the "1" route
            // uses to charge the balance.
            btWyslij.Text = "Wyślij" + "\r\n" + "(" + textWiadomosc.Text.Length.ToString() + ")";
        }
        /// <summary>
        /// When true, a successful send on any route closes the form with DialogResult.OK.
        /// </summary>
        public bool ukryty = false;

        /// <summary>
        /// Opens the template editor as a modal dialog, then reloads the combo so edits show
        /// straight away.
        /// </summary>
        private void btSlownikSMS_Click(object sender, EventArgs e)
        {
            slownik1 WyborLp = new slownik1();
            WyborLp.typSlownik = "Szablony SMS";
            WyborLp.ShowDialog();
            szablony();
        }

        private void cbSzablonSMS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Prepends the chosen template to the message, e.g. template "Hello " and text "order
            // ready" give "Hello order ready". An empty template changes nothing, and picking
            // several in turn stacks them at the front.
            if (cbSzablonSMS.SelectedValue.ToString() != "")
            {
                textWiadomosc.Text = cbSzablonSMS.SelectedValue.ToString() + textWiadomosc.Text;
            }
        }

        private void textTelefon_TextChanged(object sender, EventArgs e)
        {
            // Trims leading and trailing whitespace each time the text changes; spaces and hyphens
            // inside the number are removed later, in btWyslij_Click.
            textTelefon.Text = textTelefon.Text.ToString().Trim();
        }


    }
}
