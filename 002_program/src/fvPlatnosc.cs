/*
 * A form with no logic of its own: the constructor only calls InitializeComponent.
 */
using System.Windows.Forms;

namespace Program
{
    public partial class fvPlatnosc : Form
    {
        public fvPlatnosc()
        {
            InitializeComponent();
        }
    }
}
