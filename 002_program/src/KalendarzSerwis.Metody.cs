/*
 * Holds the calendar window's shared state and start-up. Load restores geometry and day range from
 * settings, sets the start date to today, reads the no-order booking color and timeline options,
 * then switches to the saved view. wczytuje stays true until the end of Load, so the view handlers
 * skip loading, and the final dtKalDo_ValueChanged call performs the first load.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Program
{
    public partial class KalendarzSerwis : Form
    {
        /// <summary>
        /// Read once when the form is created, so a later change to the setting is not seen by this
        /// instance.
        /// </summary>
        string polacz = Properties.Settings.Default.connectString;
        /// <summary>
        /// True during start-up and searches; handlers that reload data check it so no load runs
        /// partway through those steps.
        /// </summary>
        bool wczytuje = true;
        Color kolozWizyt = Color.LightSkyBlue;
        string nazwakomputera = SystemInformation.ComputerName.ToString().Replace("'", "") + SystemInformation.UserName.ToString().Replace("'", "");

        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        public KalendarzSerwis()
        {
            InitializeComponent();
        }

        private void KalendarzSerwis_Load(object sender, EventArgs e)
        {
            // A stored range of zero or less keeps the designer's default day count.
            if (Properties.Settings.Default.oknoTerminarzZakresDni > 0)
                nrDniPlus.Value = Properties.Settings.Default.oknoTerminarzZakresDni;
            // Saved size and position are applied only when the stored width exceeds 200, so a
            // default or tiny stored size is ignored.
            if (Properties.Settings.Default.oknoTerminarzWielkosc.Width > 200)
            {
                this.Location = Properties.Settings.Default.oknoTerminarzLokalizacja;
                this.Size = Properties.Settings.Default.oknoTerminarzWielkosc;
            }
            KalendarzSerwis_Resize(null, null);
            dtKalOd.Value = DateTime.Today;
            kolorWizytOdczyt();
            ustawnieniaKalendarza();

            if (Properties.Settings.Default.oknoTerminarzWidok == "Linia czasu") tBtCalTimeLine_Click(null, null);
            else if (Properties.Settings.Default.oknoTerminarzWidok == "Dzień") tBtCalDzien_Click(null, null);
            else if (Properties.Settings.Default.oknoTerminarzWidok == "Tydzień") tBtCalTydzien_Click(null, null);
            else if (Properties.Settings.Default.oknoTerminarzWidok == "Miesiąc") tBtCalMiesiac_Click(null, null);
            else if (Properties.Settings.Default.oknoTerminarzWidok == "Rok") tBtCalRok_Click(null, null);
            else
            {
                calendarView1.Visible = false;
                dgvKalenSerwis.Visible = true;
            }

            wczytuje = false;
            dtKalDo_ValueChanged(null, null);
        }

        //kolor wizyty bez zlecenia: ustawienie 90020 (okno ustawień kalendarza)
        private void kolorWizytOdczyt()
        {
            try
            {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                SqlDataAdapter da = new SqlDataAdapter("select us_wartosc1, us_wartosc2, us_wartosc3 from [zenvodor_wyp_ustawienia] where [us_id]=90020", conn);
                DataTable dt = new DataTable();
                da.Fill(dt);
                conn.Close();
                // Row 90020 supplies R, G and B in its three value columns; a missing row or any
                // conversion failure keeps LightSkyBlue.
                if (dt.Rows.Count > 0)
                    kolozWizyt = Color.FromArgb(Convert.ToInt16(dt.Rows[0][0].ToString()), Convert.ToInt16(dt.Rows[0][1].ToString()), Convert.ToInt16(dt.Rows[0][2].ToString()));
            }
            catch { }
        }

        //ustawienia z okna KalendzrzSerwisUstawienia
        private void ustawnieniaKalendarza()
        {
            try
            {
                dgvKalenSerwis.DefaultCellStyle.Font = Properties.Settings.Default.tabelaTerminarzSerwisCzcionka;
                calendarView1.Font = Properties.Settings.Default.tabelaTerminarzSerwisCzcionka;
            }
            catch { }
            // The timeline step is 15 minutes unless the setting text matches "skok: 30 min." or
            // "skok: 1 godz." exactly; any other text keeps 15.
            calendarView1.TimeLinePeriod = DevComponents.DotNetBar.Schedule.eTimeLinePeriod.Minutes;
            calendarView1.TimeLineInterval = 15;
            if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 30 min.")
                calendarView1.TimeLineInterval = 30;
            if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 1 godz.")
            {
                calendarView1.TimeLinePeriod = DevComponents.DotNetBar.Schedule.eTimeLinePeriod.Hours;
                calendarView1.TimeLineInterval = 1;
            }
            // Only working hours are shown when the opening hour is above 0.
            calendarView1.ShowOnlyWorkDayHours = Properties.Settings.Default.oknoTerminarzCzynneOd > 0;
        }
    }
}
