/*
 * Runs the SQL script held as the rich text box's text, in a single command, as soon as the form
 * loads. {baza} is replaced by the enova database name with ']' doubled, for a bracketed name.
 * {cena} is replaced by the price name with quotes doubled, for a string literal. On success the
 * form closes with OK. On failure it stays open and shows the filled-in query with the error
 * message.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace Program
{
    public partial class enovaSynchronizacja : Form
    {
        SqlConnection polaczenie = new SqlConnection(Properties.Settings.Default.connectString);

        public enovaSynchronizacja()
        {
            InitializeComponent();
        }

        private void enovaSynchronizacja_Load(object sender, EventArgs e)
        {
            string zapytanie = richTextBox1.Text.
                  Replace("{baza}", Properties.Settings.Default.enovaBaza.Replace("]", "]]")).
                  Replace("{cena}", Properties.Settings.Default.enovaCenaSprzedazyNazwa.Replace("'", "''"));
            try
            {
                SqlCommand polecenie = new SqlCommand(zapytanie, polaczenie);
                polaczenie.Open();
                polecenie.ExecuteNonQuery();
                polaczenie.Close();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception x)
            {
                richTextBox1.Text = zapytanie;
                MessageBox.Show("Błąd synchronizacji \r\n" + x.Message);
            }
        }
    }
}
