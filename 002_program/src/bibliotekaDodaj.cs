/*
 * Dialog that adds a new file record or edits an existing one, set up through its public fields
 * before it is shown. With idZdjecia equal to "0" it inserts through biblioteka.dodajPlik, handing
 * over a prepared OpenFileDialog with "1" so no second file dialog appears. Otherwise it updates
 * that row's name and description and replaces the stored bytes only when the path box holds an
 * existing file. The dialog ends with OK only after the save succeeds.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace Program
{
    public partial class bibliotekaDodaj : Form
    {
        string polacz = Properties.Settings.Default.connectString;
        /// <summary>
        /// Owner id and record type passed through to the new row; they are used only when adding.
        /// </summary>
        public string idKartoteki = "0";
        public string typKartoteki = "";
        /// <summary>
        /// "0" selects add mode; any other value is the id of the row to update.
        /// </summary>
        public string idZdjecia = "0";

        public bibliotekaDodaj()
        {
            InitializeComponent();
        }

        private void btWybierz_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Wszystkie pliki (*.*)|*.*|Zdjęcia (*.jpg;*.png;*.bmp)|*.jpg;*.jpeg;*.png;*.bmp|PDF (*.pdf)|*.pdf";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textfotosciezka.Text = dlg.FileName;
                laPlik.Text = Path.GetFileName(dlg.FileName);
                // A name typed earlier is kept; otherwise the file name without extension fills
                // it, e.g. raport.pdf gives raport.
                if (textFotonazwa.Text.Trim() == "") textFotonazwa.Text = Path.GetFileNameWithoutExtension(dlg.FileName);
            }
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            if (textFotonazwa.Text.Trim() == "")
            {
                MessageBox.Show("Podaj nazwę pliku");
                return;
            }
            if (idZdjecia == "0")
            {
                // The path box is read-only and filled only by the Wybierz button, so adding needs
                // a chosen file that still exists.
                if (!File.Exists(textfotosciezka.Text))
                {
                    MessageBox.Show("Wybierz plik");
                    return;
                }
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.FileName = textfotosciezka.Text;
                // dodajPlik shows its own error message, so a false result just keeps the dialog
                // open.
                if (!new biblioteka().dodajPlik(idKartoteki, typKartoteki, dlg, textFotonazwa.Text.Trim(), textFotoopis.Text.Trim(), Path.GetFileName(textfotosciezka.Text), "1")) return;
            }
            else
            {
                try
                {
                    SqlConnection conn = new SqlConnection(polacz);
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("update zenvodor_wyp_pojazdyFoto set pojf_nazwa=@nazwa, pojf_opis=@opis where pojf_id=@id", conn);
                    // In edit mode a new file is optional; the command text is switched before the
                    // shared parameters are added, so either statement gets @nazwa, @opis and @id.
                    if (File.Exists(textfotosciezka.Text))
                    {
                        cmd.CommandText = "update zenvodor_wyp_pojazdyFoto set pojf_nazwa=@nazwa, pojf_opis=@opis, pojf_plik=@plik, pojf_image=@image where pojf_id=@id";
                        cmd.Parameters.AddWithValue("@plik", Path.GetFileName(textfotosciezka.Text));
                        cmd.Parameters.Add("@image", SqlDbType.VarBinary, -1).Value = File.ReadAllBytes(textfotosciezka.Text);
                    }
                    cmd.Parameters.AddWithValue("@nazwa", textFotonazwa.Text.Trim());
                    cmd.Parameters.AddWithValue("@opis", textFotoopis.Text.Trim());
                    cmd.Parameters.AddWithValue("@id", idZdjecia);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Błąd zapisu pliku: " + ex.Message);
                    return;
                }
            }
            // Reached only after a successful insert or update.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
