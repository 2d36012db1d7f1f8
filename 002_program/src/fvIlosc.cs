/*
 * Quantity-entry dialog whose controls are built by its designer part.
 */
using System.Windows.Forms;

namespace Program
{
    public partial class fvIlosc : Form
    {
        public fvIlosc()
        {
            InitializeComponent();
        }
    }
}
