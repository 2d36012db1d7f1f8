/*
 * Writes the grid in dgv to a semicolon-separated buffer, header row first and then one line per
 * row, and saves it to a path the user picks, in Windows-1250. The caller fills dgv before calling
 * exportCsv, which clears sb at the start of each call.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SC = System.Convert;

namespace Program
{
    class csvExport
    {
        public DataGridView dgv = new DataGridView();
        public StringBuilder sb = new StringBuilder();
        public void exportCsv()
        {
            sb.Clear();
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                // Columns 7 pixels wide or narrower are left out, as hidden ones are. Row cells
                // use the same test, so each value stays under its header.
                if (col.Visible && col.Width > 7)
                {
                    sb.Append(col.HeaderText.ToString().Replace("\r\n", " ").Replace("\n", " ").Replace("\u00A0", "") + ';');
                }

            }
            sb.Append("\r\n");
            foreach (DataGridViewRow dr in dgv.Rows)
            {
                foreach (DataGridViewCell dc in dr.Cells)
                {
                    if (dgv.Columns[dc.ColumnIndex].Visible && dgv.Columns[dc.ColumnIndex].Width > 7)
                    {
                        // Semicolons inside values become commas so they cannot split a field.
                        // Every field, the last included, ends with a semicolon.
                        sb.Append(dc.FormattedValue.ToString().ToString().Replace("\r\n", " ").Replace("\u00A0", "").Replace("\n", " ").Replace("\u00A0", "").Replace(";", ",") + ';');
                    }
                }
                sb.Append("\r\n");
            }

            SaveFileDialog csv = new SaveFileDialog();
            csv.Title = "Select CSV";
            csv.Filter = "CSV(*.csv)|*.csv";
            if (DialogResult.OK == csv.ShowDialog())
            {
                try
                {
                    if (File.Exists(csv.FileName))
                    {
                        File.Delete(csv.FileName);
                    }
                    // Append mode has no effect here, because any existing file was deleted just
                    // above.
                    StreamWriter sw = new StreamWriter(csv.FileName, true, System.Text.Encoding.GetEncoding("Windows-1250"));
                    sw.WriteLine(sb);
                    sw.Flush();
                    sw.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Błąd zapisu do csv:\r\n" + ex.Message);
                }


            }


        }
    }
}
