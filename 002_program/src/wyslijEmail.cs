/*
 * Composes and sends an e-mail over SMTP, either at once or through this dialog. The caller fills
 * zalaczniki with file paths and then calls wyslijemailKrotki. That call copies the recipients,
 * subject, body and the two flags into the controls and fields. wyslij later reads those same
 * controls and fields, so whatever the user edits in the dialog is what gets sent. Server, port,
 * SSL, login and sender address come from the settings row keyed by the logged-in user's id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Windows.Forms;

namespace Program
{
    public partial class wyslijEmail : Form
    {
        /// <summary>
        /// File paths attached in wyslij; fill the list before calling wyslijemailKrotki, because
        /// the attachment label is built from it at that moment.
        /// </summary>
        public List<string> zalaczniki = new List<string>();
        bool html = false;
        bool potwierdzenieOdczytu = false;

        public wyslijEmail()
        {
            InitializeComponent();
        }

        public void wyslijemailKrotki(string doKogo, string dw, string udw, string temat, string tresc, bool potwierdzenie, bool trescHtml, bool pokazOkno)
        {
            textDo.Text = doKogo.Trim().TrimEnd(';').Trim();
            textDw.Text = dw;
            textUdw.Text = udw.Trim().TrimEnd(';').Trim();
            textTemat.Text = temat;
            textWiadomosc.Text = tresc;
            html = trescHtml;
            potwierdzenieOdczytu = potwierdzenie;
            // Only file names are shown, e.g. "C:\docs\a.pdf" gives "Załączniki: a.pdf"; an empty
            // list clears the label.
            laZalaczniki.Text = zalaczniki.Count == 0 ? "" : "Załączniki: " + string.Join(", ", zalaczniki.ConvertAll(System.IO.Path.GetFileName));

            // With pokazOkno the user can still edit and send via btWyslij; otherwise it sends
            // immediately and confirms only on success, since wyslij reports failures itself.
            if (pokazOkno)
            {
                ShowDialog();
            }
            else if (wyslij())
            {
                MessageBox.Show("Wysłano wiadomość e-mail do: " + textDo.Text + textUdw.Text, "E-mail");
            }
        }

        static void dodajAdresy(MailAddressCollection adresy, string tekst)
        {
            foreach (string adres in tekst.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (adres.Trim() != "") adresy.Add(adres.Trim());
            }
        }

        private bool wyslij()
        {
            try
            {
                // serwer, konto i nadawca z ustawień poczty zalogowanego użytkownika (Słowniki > e-mail)
                SqlDataAdapter da = new SqlDataAdapter("select * from zenvodor_wyp__sl_handlowcyEmail where rezhe_idh=@idh", Properties.Settings.Default.connectString);
                da.SelectCommand.Parameters.AddWithValue("@idh", Properties.Settings.Default.programUzytkownikId);
                DataTable dt = new DataTable();
                da.Fill(dt);
                // Uses the first matching settings row; with no row, Rows[0] throws and the catch
                // shows the warning and returns false.
                DataRow r = dt.Rows[0];
                MailMessage message = new MailMessage();
                message.From = new MailAddress(r["rezhe_nadawca"].ToString(), Properties.Settings.Default.programUzytkownikNazwiskoImie);
                dodajAdresy(message.To, textDo.Text);
                dodajAdresy(message.CC, textDw.Text);
                dodajAdresy(message.Bcc, textUdw.Text);
                message.Subject = textTemat.Text;
                message.Body = textWiadomosc.Text;
                message.IsBodyHtml = html;
                // Adds a header that asks the receiving client to send a read receipt to the
                // sender's address.
                if (potwierdzenieOdczytu && message.From != null)
                    message.Headers.Add("Disposition-Notification-To", message.From.Address);
                foreach (string plik in zalaczniki)
                    message.Attachments.Add(new Attachment(plik));

                SmtpClient smtp = new SmtpClient(r["rezhe_smtp"].ToString(), Convert.ToInt32(r["rezhe_port"]));
                // The flag is compared as text, so a bit value (rendered "True") and the number 1
                // both enable SSL.
                smtp.EnableSsl = r["rezhe_ssl"].ToString() == "True" || r["rezhe_ssl"].ToString() == "1";
                smtp.Credentials = new System.Net.NetworkCredential(r["rezhe_login"].ToString(), r["rezhe_haslo"].ToString());
                smtp.Send(message);
                message.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                // Every failure, from the settings lookup to Send, ends here; returning false
                // keeps the dialog open in btWyslij.
                MessageBox.Show("Nie wysłano wiadomości e-mail:\r\n" + ex.Message, "E-mail", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        private void btWyslij_Click(object sender, EventArgs e)
        {
            // Bcc alone counts as a recipient; only an empty To together with an empty Bcc blocks
            // sending, and Cc alone is not enough.
            if (textDo.Text.Trim() == "" && textUdw.Text.Trim() == "")
            {
                MessageBox.Show("Wpisz adres e-mail odbiorcy");
                return;
            }
            // The dialog closes only after a successful send, which leaves the entered data in
            // place for another try.
            if (wyslij())
            {
                Close();
            }
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
