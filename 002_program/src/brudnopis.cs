/*
 * Keeps a single-text-box scratchpad in brudnopis.txt under the user's application data folder, in
 * a subfolder named after the product. Load reads the file if it exists. FormClosing writes the
 * text back, but not after a failed read, so a file that could not be read is not overwritten by
 * the empty box.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Program
{
    // brudnopis (F11): notatki użytkownika zapisywane przy zamknięciu okna
    public partial class brudnopis : Form
    {
        string plik = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName, "brudnopis.txt");
        bool bladOdczytu = false;

        public brudnopis()
        {
            InitializeComponent();
        }

        private void brudnopis_Load(object sender, EventArgs e)
        {
            try
            {
                if (File.Exists(plik)) textBrudnopis.Text = File.ReadAllText(plik);
                textBrudnopis.SelectionStart = textBrudnopis.Text.Length;
            }
            catch (Exception ex)
            {
                bladOdczytu = true;
                MessageBox.Show("Nie wczytano brudnopisu: " + ex.Message);
            }
        }

        private void brudnopis_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bladOdczytu) return;
            try
            {
                // Creates the product folder, because it may not exist before the first save.
                Directory.CreateDirectory(Path.GetDirectoryName(plik));
                File.WriteAllText(plik, textBrudnopis.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie zapisano brudnopisu: " + ex.Message);
            }
        }

        private void brudnopis_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys pressed in the text box. KeyData includes
            // modifiers, so Shift+Escape gives "Escape, Shift" and does not close the form.
            if (e.KeyData.ToString() == "Escape" || e.KeyData.ToString() == "F11") Close();
        }
    }
}
