/*
 * Opens the edit dialog for the record behind the grid's current row. The record type is picked by
 * which id column the grid has and holds a non-empty value. kartoteka checks tw_id, then kh_id,
 * then poj_id. dokument checks zl_id, then dok_id. The first match opens its form modally, and the
 * result is kept in dialogResult, plus symbol for goods and contractors.
 */
using System;
using System.Windows.Forms;

namespace Program
{
    // otwiera do edycji kartotekę (towar, kontrahent, pojazd) lub dokument (zlecenie, dokument sprzedaży) wskazany w bieżącym wierszu tabeli
    class edycjeKartotek
    {
        public DialogResult dialogResult = DialogResult.None;
        public string symbol = "";

        static string komorka(DataGridView dgv, string kolumna)
        {
            // Gives "" for no current row, a missing column, null or DBNull, so callers test for
            // just one empty value.
            if (dgv.CurrentRow == null || !dgv.Columns.Contains(kolumna)) return "";
            object v = dgv.CurrentRow.Cells[kolumna].Value;
            return v == null || v == DBNull.Value ? "" : v.ToString();
        }

        bool kartoteka(DataGridView dgv)
        {
            string id = komorka(dgv, "tw_id");
            if (id != "")
            {
                TowarAdd f = new TowarAdd();
                f.twid = id;
                f.edycja = true;
                f.ShowDialog();
                dialogResult = f.DialogResult;
                symbol = f.symbol.Text.Trim();
                return true;
            }
            id = komorka(dgv, "kh_id");
            if (id != "")
            {
                klientAdd f = new klientAdd();
                f.edycja = true;
                f.khid = id;
                f.ShowDialog();
                dialogResult = f.DialogResult;
                symbol = f.symbol.Text.Trim();
                return true;
            }
            id = komorka(dgv, "poj_id");
            if (id != "")
            {
                pojazdyAdd f = new pojazdyAdd();
                f.dodawanie = false;
                f.id_pojazdu = id;
                f.ShowDialog();
                dialogResult = f.DialogResult;
                // symbol is not set here and keeps its earlier value.
                return true;
            }
            return false;
        }

        bool dokument(DataGridView dgv)
        {
            string id = komorka(dgv, "zl_id");
            if (id != "")
            {
                dialogResult = new classZlecenieEdytuj().zleceniePopraw(id, false, false, false, false);
                return true;
            }
            id = komorka(dgv, "dok_id");
            if (id != "")
            {
                fv f = new fv();
                f.Size = Properties.Settings.Default.OknoSprzedazFV;
                f.dodawanie = false;
                f.dok_id = id;
                f.ShowDialog();
                dialogResult = f.DialogResult;
                return true;
            }
            return false;
        }

        /// <summary>
        /// edycja z tabeli: kartoteka = true najpierw kartoteka (towar, kontrahent, pojazd), inaczej najpierw dokument (zlecenie, dokument)
        /// </summary>
        public void edycjaZ_Grida(DataGridView dgv, bool kartoteka)
        {
            try
            {
                // The bool parameter hides the method's name, so the method is called through
                // this. Thanks to ||, the second group runs only when the first opened nothing.
                // Example: a grid with zl_id and kh_id and kartoteka = false opens the order.
                bool otwarto = kartoteka ? (this.kartoteka(dgv) || dokument(dgv)) : (dokument(dgv) || this.kartoteka(dgv));
                if (!otwarto) MessageBox.Show("Zaznacz pozycję do edycji");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd edycji: " + ex.Message);
            }
        }
    }
}
