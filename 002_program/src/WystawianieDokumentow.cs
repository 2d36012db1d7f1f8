/*
 * Windows Forms form whose constructor connects to InsERT Subiekt or Navireo through the InsERT
 * automation objects, using application and user settings. When the subiektEpp setting is true
 * nothing is started and sgt and gt stay null. Otherwise a GT object is filled with server,
 * database, SQL credentials and operator, and then either a Navireo session is logged in, after
 * the operator's numeric id is looked up in pd_Uzytkownik, or Subiekt is launched through
 * gt.Uruchom. Failures are shown in a message box, never thrown, so the form is always
 * constructed.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using InsERT;


namespace Program
{
    public partial class WystawianieDokumentow : Form
    {

        /// <summary>
        /// Connection string used only for the operator lookup query below.
        /// </summary>
        string polacz = Properties.Settings.Default.connectString;
        public string rodzajWydruku = "";
        public string rodzajDokumentuZewnetrznego = "";
        public string RWpMag = "";
        string wspolpraca = Properties.Settings.Default.programWspolpraca;
        public string id = "";

        // Subiekt

        dynamic sgt = null;
        /// <summary>
        /// Holds the connection configuration; sgt holds the running Subiekt or Navireo object that
        /// is obtained from it or created directly.
        /// </summary>
        dynamic gt = null;
        string fz = "";
        private System.ComponentModel.IContainer components = null;

        #region TworzenieKlasy
        public WystawianieDokumentow()
        {
            InitializeComponent();
            // Must run before the GetApplicationSettingActual reads below, which all depend on it.
            AppSettingManager.InitAppSettingManager();
            if (Properties.Settings.Default.subiektEpp == true)
            {
            }
            else
            {
                gt = new GT();
                gt.Produkt = ProduktEnum.gtaProduktSubiekt;
                gt.Serwer = Convert.ToString(AppSettingManager.GetApplicationSettingActual("sqlSerwer"));
                gt.Baza = Convert.ToString(AppSettingManager.GetApplicationSettingActual("sqlBaza"));
                // Compared as text, so a stored bool true becomes "True"; any other value falls
                // through to SQL user and password login.
                if (Convert.ToString(AppSettingManager.GetApplicationSettingActual("sqlLogowanie")) == "True")
                {
                    gt.Autentykacja = AutentykacjaEnum.gtaAutentykacjaWindows;
                }
                else
                {
                    gt.Uzytkownik = Convert.ToString(AppSettingManager.GetApplicationSettingActual("sqlUser"));
                    gt.UzytkownikHaslo = Convert.ToString(AppSettingManager.GetApplicationSettingActual("sqlPass"));
                }
                gt.Operator = Properties.Settings.Default.programUzytkownikNazwiskoImie;
                gt.OperatorHaslo = Properties.Settings.Default.programUzytkownikHaslo;
                // Reset so sgt stays null if the lookup or login below fails before it is
                // assigned.
                sgt = null;
                try
                {
                    if (Properties.Settings.Default.programWspolpracaNavireo == true)
                    {
                        SqlConnection con = new SqlConnection(polacz);
                        // Matches surname, space, first name against the configured operator name;
                        // column 0 is uz_id.
                        SqlCommand cmd = new SqlCommand("select uz_id, uz_Nazwisko+' '+uz_Imie, * from pd_Uzytkownik where uz_Nazwisko+' '+uz_Imie=@nazwiskoImie", con);
                        // A null setting is sent as DBNull, which the equality never matches,
                        // giving zero rows.
                        cmd.Parameters.AddWithValue("@nazwiskoImie", (object)Properties.Settings.Default.programUzytkownikNazwiskoImie ?? DBNull.Value);
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        DataTable dt = new DataTable();
                        da.Fill(dt);
                        con.Close();
                        // This local shadows the form's public id field, which stays "".
                        int id = 0;
                        // Exactly one row is required: zero matches or two users sharing a full
                        // name both show the message and return with sgt still null.
                        if (dt.Rows.Count == 1)
                        {
                            id = System.Convert.ToInt32(dt.Rows[0][0].ToString());
                        }
                        else
                        {
                            MessageBox.Show("Nie znaleziono użytkownika Navireo");
                            return;
                        }

                        sgt = new InsERT.Navireo();
                        if (Convert.ToString(AppSettingManager.GetApplicationSettingActual("sqlLogowanie")) == "True")
                        {
                            // SQL access uses Windows authentication with empty user and password,
                            // while the operator logs in by the looked-up id and the configured
                            // password.
                            sgt.Zaloguj(Convert.ToString(AppSettingManager.GetApplicationSettingActual("sqlSerwer")), InsERT.AutentykacjaEnum.gtaAutentykacjaWindows, "", "", AppSettingManager.GetApplicationSettingActual("sqlBaza"), "", "", InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, id, Properties.Settings.Default.programUzytkownikHaslo);
                        }
                        else
                        {
                            sgt.Zaloguj(Convert.ToString(AppSettingManager.GetApplicationSettingActual("sqlSerwer")), InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, AppSettingManager.GetApplicationSettingActual("sqlUser"), AppSettingManager.GetApplicationSettingActual("sqlPass"), AppSettingManager.GetApplicationSettingActual("sqlBaza"), "", "", InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, id, Properties.Settings.Default.programUzytkownikHaslo);
                        }
                        if (Properties.Settings.Default.SubiektUruchamianie == true)
                        {
                            sgt.Okno.Widoczne = true;
                        }
                        else
                        {
                            sgt.Okno.Widoczne = false;
                        }
                    }
                    else
                    {
                        if (Properties.Settings.Default.SubiektUruchamianie == true)
                        {
                            sgt = (InsERT.Subiekt)gt.Uruchom(1, 3);
                        }
                        else
                        {
                            sgt = (InsERT.Subiekt)gt.Uruchom(2, 4);
                        }

                        // Hidden after launch whatever SubiektUruchamianie says, unlike the
                        // Navireo branch, where visibility follows the setting.
                        sgt.Okno.Widoczne = false;
                    }
                }
                catch (Exception eks)
                {
                    // sgt may be null or only partly set up when this is reached.
                    MessageBox.Show(@"błąd 6574: " + eks.Message);
                }
            }
        }
        #endregion
    }
}
