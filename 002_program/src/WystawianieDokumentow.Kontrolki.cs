/*
 * Declares the form's controls as private fields: two data grids, four buttons, a group box and a
 * label.
 */
namespace Program
{
    using System.Windows.Forms;

    public partial class WystawianieDokumentow : Form
    {
        private DataGridView dgvPozycje;
        private DataGridView dgvNaglowek;
        private Button button1;
        private Button btEpp;
        private GroupBox grUwaga;
        private Label label39;
        private Button btKp;
        private Button btBp;
    }
}
