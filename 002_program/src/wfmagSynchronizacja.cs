/*
 * Runs a SQL script, stored as the initial text of the rich text box, when the form loads.
 * Placeholders in the text are replaced with values from settings, and the script is executed
 * once. On success the form closes with OK. On failure the substituted script is shown in the box
 * for inspection and the form stays open.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace Program
{
    public partial class wfmagSynchronizacja : Form
    {
        SqlConnection polaczenie = new SqlConnection(Properties.Settings.Default.connectString);



        public wfmagSynchronizacja()
        {
            InitializeComponent();
        }


        private void wfmagSynchronizacja_Load(object sender, EventArgs e)
        {

            // In the free version nothing runs and DialogResult is never set to OK, so the caller
            // reports an error once the form is closed.
            if (Properties.Settings.Default.programFreeWersja == "free")
            {
                MessageBox.Show("Współpraca z WF-MAG dostępna w wersjach płatnych.");
               
            }
            else { 

            try
            {

                // Values are inserted as plain text into the script. "{mag}" does not match inside
                // "{magSerwis}", so the order of the two replacements does not matter.
                string zapytanie =
                  richTextBox1.Text.
                  Replace("15062712201720", Properties.Settings.Default.synchronizacjaIdentyfikator).
                  Replace("{mag}", Properties.Settings.Default.wfmagMagazyn).
                  Replace("{magSerwis}", Properties.Settings.Default.ProgramSymbolZlec).
                  Replace("{podmiot}", Properties.Settings.Default.wfmagPodmiot.ToString()).
                  Replace("{przeznaczenie}", Properties.Settings.Default.programWybranyPrzeznaczenie).
                  Replace("{uzytkownik}", Properties.Settings.Default.programUzytkownikNazwiskoImie); ;

                SqlCommand polecenie = new SqlCommand(zapytanie, polaczenie);

                polaczenie.Open();
                polecenie.ExecuteNonQuery();
                polaczenie.Close();
                // Setting DialogResult and closing during Load ends the dialog before the user
                // sees it.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception x)
            {
                // The same substitutions are applied to the box, so the user sees the exact script
                // that failed.
                richTextBox1.Text = richTextBox1.Text.
                    Replace("15062712201720", Properties.Settings.Default.synchronizacjaIdentyfikator).
                  Replace("{mag}", Properties.Settings.Default.wfmagMagazyn).
                  Replace("{magSerwis}", Properties.Settings.Default.ProgramSymbolZlec).
                  Replace("{podmiot}", Properties.Settings.Default.wfmagPodmiot.ToString()).
                  Replace("{przeznaczenie}", Properties.Settings.Default.programWybranyPrzeznaczenie).
                  Replace("{uzytkownik}", Properties.Settings.Default.programUzytkownikNazwiskoImie); ;

                MessageBox.Show("Błąd synchronizacji \r\n" + x.Message);
            }
            }

        }
    }
}
