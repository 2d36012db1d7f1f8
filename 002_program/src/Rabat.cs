/*
 * Builds a form that does nothing beyond its generated control setup.
 */
using System.Windows.Forms;

namespace Program
{
    public partial class Rabat : Form
    {
        public Rabat()
        {
            InitializeComponent();
        }
    }
}
