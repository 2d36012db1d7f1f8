/*
 * A Windows Forms window for printing, previewing and exporting documents. It holds grids, rich
 * text boxes, buttons, printer margin strings, footer texts and HTML string builders as fields. Of
 * its methods, only the constructor and three helpers are shown here. The constructor stretches
 * the window to the screen's height. The helpers send a synthetic left click, test for internet
 * access with a ping, and look up an id in the permissions table kept in application settings.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using MySql.Data.MySqlClient;
using Program.Properties;
using System.Runtime.InteropServices;
using System.Text;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.Xml.Linq;

using System.IO;
using System.Data;

using Pechkin;
using System.Diagnostics.Contracts;
namespace Program
{
    public partial class Drukuj : Form
    {
        /// <summary>
        /// Windows API entry point that injects mouse input; dwFlags takes the MOUSEEVENTF values
        /// below, OR-ed together, and dx and dy are read only when a move flag is present.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public  static extern void mouse_event(uint dwFlags, uint dx, uint dy,
        uint cButtons, uint dwExtraInfo);
            /// <summary>
            /// Button flag values from the Windows API; a down and an up flag together in one call
            /// make a full click.
            /// </summary>
            private const int MOUSEEVENTF_LEFTDOWN = 0x02;
            private const int MOUSEEVENTF_LEFTUP = 0x04;
            private const int MOUSEEVENTF_RIGHTDOWN = 0x08;
            private const int MOUSEEVENTF_RIGHTUP = 0x10;
        private DataTable tabeleWlasneDt;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Button btPodglad;
        private Button btDrukuj;
        private WebBrowser webBrowser1;
        private ComboBox cbWzorceWydrukow;
        private Button btEdytujWzorzec;
        private DataGridView dgvPozycje;
        private RichTextBox richTowaryPozycje;
        private RichTextBox richTowaryNaglowek;
        private RichTextBox rNaglowekSerZlecWczytajNEXO;
        private RichTextBox rNaglowekRezerwacjaWczytajNEXO;
        private Button btEmail;
        private RichTextBox rHistoriaNaprawGTPlus;
        private RichTextBox rHistoriaNaprawNEXO;
        private RichTextBox rHistoriaNaprawGT;
        private Button btUstawienia;
        private ToolTip toolTip1;
        private Button btDoPdf;
        private RichTextBox rHistoriaNaprawValraNex;
        private RichTextBox richTowaryVatPozycje;
        private RichTextBox richTowaryVatNaglowek;
        private DataGridView dgvVat;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private RichTextBox richStopka;
        private PrintDialog printDialog1;
        public DataGridView dgvNaglowek;
        private RichTextBox richTowaryNaglowekBezRabatu;
        private RichTextBox richTowaryPozycjeBezRabatu;
        private LinkLabel liFiskalizuj;
        private CheckBox chFiskalizuj;
        private Label label27;
        private NumericUpDown nrWzorceKopii;
        private CheckBox chDrukarkaDomyslna;
        private RichTextBox rNaglowekRozliczenie;
        private RichTextBox richTabelaNaglowekOponyStandard;
        private RichTextBox richTabelaPozycjeOponyStandard;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem operacjeDodatkoweToolStripMenuItem;
        private ToolStripMenuItem ustawWybranyWzorzecJakoDomyslnyDlaUzytkownikaToolStripMenuItem;
        private ToolStripMenuItem ustawZworzecDomyślnyDlaWydrukuToolStripMenuItem;
        private Timer timer1;
        private RichTextBox richTowaryPozycjeBezSymbolu;
        private RichTextBox richTowaryNaglowekBezSymbolu;
        private TabPage tabPage7;
        public DataGridView dgvDodatkowa1;
        private DataGridView dgvMaterialy;
        private CheckBox chNrSeryjny;
        private Button btZamknij;
        private Button btPotwierdz;
        public Button btPublikacja;
        public DataGridView dgvDodatkowa2;
        public DataGridView dgvDodatkowa3;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Button btCsv;
        private Timer timer2;
        private Button btDoPlikow;
        private ToolStripStatusLabel laFiskalna;
        private CheckBox chZapisujWzorzec;
        public bool ftp = false;
        string connectWydruk = "";
        string polacz = Properties.Settings.Default.connectString;
        public string rodzajWydruku = "";
        public string wzorzecLewa = "";
        public string nadTabela = "";
        public string id = "";
        /// <summary>
        /// Separate builders for each variant of an HTML table. Because they are fields, their text
        /// persists between method calls until something clears them.
        /// </summary>
        StringBuilder tabelaTowaryHTML = new StringBuilder();
        StringBuilder tabelaTowaryHTMLBezSymbolu = new StringBuilder();
        StringBuilder tabelaTowaryHTMLBezRabatu = new StringBuilder();
        StringBuilder tabelaMaterialyHTML = new StringBuilder();
        StringBuilder tabelaMaterialyHTMLBezSymbolu = new StringBuilder();
        StringBuilder tabelaMaterialyHTMLBezRabatu = new StringBuilder();
        StringBuilder tabelaDodatkowaHTML1 = new StringBuilder();
        StringBuilder tabelaDodatkowaHTML2 = new StringBuilder();
        StringBuilder tabelaDodatkowaHTML3 = new StringBuilder();
        StringBuilder tabelaTowaryVatHTML = new StringBuilder();
        StringBuilder tabelaOponyHTML = new StringBuilder();
        /// <summary>
        /// Public defaults for the table font and size, so the code that creates the form can
        /// change them.
        /// </summary>
        public string tabelaCzcionka = "Arial Narrow, sans-serif";
        public string tabelaSize = "2";
        DataTable czasPracy = null;
        /// <summary>
        /// Captured once when the form is constructed; a later change to the temp path is not
        /// picked up.
        /// </summary>
        string temppath1 = Path.GetTempPath();

        /// <summary>
        /// Starts at zero copies; the email field below starts with a placeholder address.
        /// </summary>
        int kopii = 0;
        public string email="wpisz@email.pl";
        private string drukarkaDomyslna = "";
        private string drukarkaDomyslnaChwila = "";
        private string drukarkaMarginesL = "";
        private string drukarkaMarginesP = "";
        private string drukarkaMarginesG = "";
        private string drukarkaMarginesD = "";

        private string emailTemat="";
        private string emailWiadomosc="";
        string nrDokumentu="";

        string stopkaZleceniaRodo = "";
        string stopkaRezerwacjeRodo = "";
        string stopkaDokumentyRodo = "";
        string stopkaZlecenia = "";
        string stopkaRezerwacje = "";
        string stopkaDokumenty = "";

        private string rodoAdministrator = "";
        private string rodoInspektor = "";
        private string rodoOdbiorcy = "";
        private string rodoZrodloPozyskania = "";
        private string rodoPrawoDostepu = "";
        private string rodoCofniecieZgody = "";
        string typKartoteki = "";
        bool pierwszyOdczyt = true;
        private System.ComponentModel.IContainer components = null;
        
        public Drukuj()
        {
            InitializeComponent();

            // Runs after InitializeComponent so it overrides the designer's height. The virtual
            // screen covers all monitors, so with a 1080-pixel-high display the form becomes 1010
            // pixels high, and vertically stacked monitors add their heights together.
            this.Height = SystemInformation.VirtualScreen.Height - 70;

                                          
        }

        /// <summary>
        /// Down and up flags go in one call, giving a single left click. X and Y have no effect
        /// because no move flag is set. The one-second sleep blocks whatever thread calls this,
        /// including the UI thread.
        /// </summary>
        public void DoMouseClick()
        {
            //Call the imported function with the cursor's current position
            uint X = 100;
            uint Y = 100;
            mouse_event(MOUSEEVENTF_LEFTDOWN | MOUSEEVENTF_LEFTUP, X, Y, 0, 0);
            System.Threading.Thread.Sleep(1000);
        }

        /// <summary>
        /// Returns true only when a reply's round trip is strictly between 0 and 5000 ms. A
        /// timed-out ping reports 0 and so yields false, as does a 0 ms local reply. Any exception,
        /// such as an empty or unresolvable address in settings, also yields false instead of
        /// propagating.
        /// </summary>
        private bool czyJestInternet()
        {
            try
            {
                var ping = new System.Net.NetworkInformation.Ping();
                var result = ping.Send(Properties.Settings.Default.programDostepDoInternetuAdres);
                if (result.RoundtripTime > 0 && result.RoundtripTime < 5000)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Finding the id in the settings table returns false, and not finding it returns true. For
        /// example, with rows "5" and "7", asking for "7" gives false and asking for "9" gives
        /// true. The comparison is an exact string match, so "07" does not match "7". If reading
        /// the table or its "upr_id" column throws, the result is false.
        /// </summary>
        private bool uprawnieniaOdczt(string uprawnienie)
        {
            try
            {
                foreach (DataRow rr in Properties.Settings.Default.programUprawnieniaTabela.Rows)
                {
                    // Stops at the first match, so duplicate ids in the table change nothing.
                    if (rr["upr_id"].ToString() == uprawnienie)
                    {
                        return false;
                    }                    
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
