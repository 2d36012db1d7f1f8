/*
 * Rebuilds the booking calendar grid dgvKalenSerwis from scratch. It creates one column per time
 * slot for each day counted from dtKalOd, one row per service station read from SQL Server, and it
 * fills booked slots with text and merges each run into one spanning cell. The steps run in a
 * fixed order because painting matches bookings against column names and against each row's hidden
 * Stanowisko cell, so columns come first, rows second and bookings last. Layout comes from
 * Properties.Settings, and the booking query text depends on the application setting sqlProgram.
 * The user's current cell and scroll position are saved at the start and restored at the end.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using MySql.Data.MySqlClient;
using System.Net.Mail;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using DevComponents.DotNetBar.Schedule;
namespace Program
{
    public partial class KalendarzSerwis : Form
    {
        #region "tabela rezerwacje"
        /// <summary>
        /// Takes no parameters and returns nothing. It reads dtKalOd, dtKalDo and nrDniPlus, the
        /// settings and the database, and rewrites the whole grid on every call, so repeated calls
        /// never accumulate columns or rows. Failures are swallowed at many levels. The exceptions
        /// are the one message shown when a day's columns cannot be built, and errors from the
        /// database calls, which are not wrapped and leave the method.
        /// </summary>
        private void tabela_rezerwacje()
        {
            // Nothing is queued for later. A grid that was hidden while bookings changed keeps
            // showing its old contents until a call arrives while it is visible, and its saved
            // selection is neither read nor changed.
            if(dgvKalenSerwis.Visible == false)
            {
                return;
            }
            // Position state used at the very end to put the user back where they were. A value of
            // -1 in the two cell indexes means there is nothing to restore, and that sentinel
            // survives only if reading CurrentCell fails.
            int currentColIndex = -1;
            int currentRowIndex = -1;
            int currentScrolLColumn = 0;
            int currentScrolLRow = 0;
            try
            {
                // The two scroll offsets are read before CurrentCell. When no cell is current,
                // CurrentCell is null and the row read throws, so both cell indexes stay -1. The
                // scroll values already captured are then never used, because the restore step is
                // gated on the column index.
                currentScrolLRow = dgvKalenSerwis.FirstDisplayedScrollingRowIndex;
                currentScrolLColumn = dgvKalenSerwis.FirstDisplayedScrollingColumnIndex;
                currentRowIndex = dgvKalenSerwis.CurrentCell.RowIndex;
                currentColIndex = dgvKalenSerwis.CurrentCell.ColumnIndex;
            }
            catch
            {

            }
            // Both collections are emptied so every call starts from an empty grid. The set of
            // columns depends on settings and dates that may have changed since the previous call,
            // so nothing from the old layout is reused.
            dgvKalenSerwis.Rows.Clear();
            dgvKalenSerwis.Columns.Clear(); 
            dgvKalenSerwis.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            DateTime dtp = dtKalOd.Value;
            // nrDniPlus holds a decimal Value that becomes the number of day blocks. The loop
            // below spends its first pass on the Stanowisko column and the remaining passes on
            // days.
            double nrDni = Convert.ToDouble(nrDniPlus.Value);
            // col is only ever tested against zero. It records whether the Stanowisko column has
            // been added, and each later col++ just keeps it non-zero.
            int col = 0;
            // i runs from 0 to nrDni inclusive, and day i uses offset i - 1. Pass 0 adds the
            // station column, and passes 1 to nrDni cover dtKalOd through dtKalOd plus nrDni - 1
            // days. Example: nrDni = 3 gives four passes, the key column plus three days. A
            // negative nrDni runs no pass, so the grid gets no column at all.
            for (int i = 0; i <= nrDni; i++)
            { if (col == 0)
                {
                    // Column 0 carries each row's station id from the database. It is hidden after
                    // the loop and read back by name while painting bookings, so its name has to
                    // stay Stanowisko.
                    dgvKalenSerwis.Columns.Add("Stanowisko", "Stanowisko");
                    col++;
                }
                else
                {
                    // Everything for one day sits in a single try. If any step throws, that day is
                    // abandoned half-built, the message box appears and the whole method returns.
                    // The columns already added stay in the grid, but no station rows or bookings
                    // are loaded.
                    try
                    {
                        // Saturdays are skipped only when the working-days setting is exactly
                        // "dni: Pn-Pt". DayOfWeek.ToString() yields the English enum name whatever
                        // the culture, and the Replace chain turns "Saturday" into "(So)" before
                        // the comparison. A skipped day still uses up a pass, so nrDni = 7 under
                        // this setting shows five day blocks, not seven.
                        if (Properties.Settings.Default.oknoTerminarzCzynneDni == "dni: Pn-Pt" && (dtKalOd.Value.Date.AddDays(i-1).DayOfWeek).ToString().Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") == "(So)") { continue; }
                        // Sundays are dropped under both "dni: Pn-Pt" and "dni: Pn-So". Any other
                        // value keeps all seven days. Taken with the line above, Pn-Pt removes
                        // Saturday and Sunday, and Pn-So removes only Sunday.
                        if ((Properties.Settings.Default.oknoTerminarzCzynneDni == "dni: Pn-Pt" || Properties.Settings.Default.oknoTerminarzCzynneDni == "dni: Pn-So" )&& (dtKalOd.Value.Date.AddDays(i-1).DayOfWeek).ToString().Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") == "(Nd)") { continue; }
                        // The sixty-four strings from here down are column names, one per quarter
                        // hour from 06.00 to 21.45. Each is the culture's short date, a space, and
                        // the time with a dot. Painting strips dashes, spaces and dots and parses
                        // the rest as a decimal, so the name acts as the slot key. With a
                        // year-month-day dash pattern, "<date> 08.30" becomes YYYYMMDD0830, the
                        // same layout as zlk_start and zlk_stop. Any other pattern makes the parse
                        // fail or sort wrongly, and no booking lands in that column.
                        string w = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 06.00";
                        string x = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 06.15";
                        string y = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 06.30";
                        string z = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 06.45";
                        string aa = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 07.00";
                        string bb = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 07.15";
                        string cc = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 07.30";
                        string dd = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 07.45";
                        string ee = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 08.00";
                        string ff = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 08.15";
                        string gg = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 08.30";
                        string hh = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 08.45";
                        string ii = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 09.00";
                        string jj = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 09.15";
                        string kk = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 09.30";
                        string ll = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 09.45";
                        string mm = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 10.00";
                        string nn = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 10.15";
                        string oo = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 10.30";
                        string pp = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 10.45";
                        string qq = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 11.00";
                        string rr = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 11.15";
                        string ss = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 11.30";
                        string tt = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 11.45";
                        string uu = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 12.00";
                        string vv = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 12.15";
                        string ww = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 12.30";
                        string xx = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 12.45";
                        string yy = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 13.00";
                        string zz = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 13.15";
                        string aaa = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 13.30";
                        string bbb = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 13.45";
                        string ccc = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 14.00";
                        string ddd = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 14.15";
                        string eee = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 14.30";
                        string fff = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 14.45";
                        string ggg = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 15.00";
                        string hhh = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 15.15";
                        string iii = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 15.30";
                        string jjj = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 15.45";
                        string kkk = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 16.00";
                        string lll = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 16.15";
                        string mmm = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 16.30";
                        string nnn = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 16.45";
                        string ooo = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 17.00";
                        string ppp = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 17.15";
                        string qqq = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 17.30";
                        string rrr = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 17.45";
                        string sss = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 18.00";
                        string ttt = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 18.15";
                        string uuu = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 18.30";
                        string vvv = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 18.45";
                        string www = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 19.00";
                        string xxx = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 19.15";
                        string yyy = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 19.30";
                        string zzz = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 19.45";
                        string aaaa = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 20.00";
                        string bbbb = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 20.15";
                        string cccc = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 20.30";
                        string dddd = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 20.45";
                        string eeee = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 21.00";
                        string ffff = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 21.15";
                        string gggg = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 21.30";
                        string hhhh = (((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()) + " 21.45";
                        // These are the matching header texts: the same short date with the year
                        // and its following dash removed, then a two-letter weekday code in
                        // parentheses, then the time. The year removal only takes effect when the
                        // short date holds the year followed by a dash. The weekday mapping works
                        // on English enum names, so every day gets a code. Every quarter hour gets
                        // a name and header pair, even when the step or hour range leaves it
                        // unused.
                        string ww1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 06.00";
                        string xx1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 06.15";
                        string yy1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 06.30";
                        string zz1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 06.45";
                        string aa1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 07.00";
                        string bb1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 07.15";
                        string cc1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 07.30";
                        string dd1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 07.45";
                        string ee1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 08.00";
                        string ff1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 08.15";
                        string gg1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 08.30";
                        string hh1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 08.45";
                        string ii1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 09.00";
                        string jj1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 09.15";
                        string kk1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 09.30";
                        string ll1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 09.45";
                        string mm1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 10.00";
                        string nn1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 10.15";
                        string oo1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 10.30";
                        string pp1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 10.45";
                        string qq1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 11.00";
                        string rr1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 11.15";
                        string ss1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 11.30";
                        string tt1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 11.45";
                        string uu1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 12.00";
                        string vv1 = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 12.15";
                        string ww1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 12.30";
                        string xx1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 12.45";
                        string yy1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 13.00";
                        string zz1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 13.15";
                        string aa1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 13.30";
                        string bb1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 13.45";
                        string cc1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 14.00";
                        string dd1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 14.15";
                        string ee1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 14.30";
                        string ff1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 14.45";
                        string gg1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 15.00";
                        string hh1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 15.15";
                        string ii1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 15.30";
                        string jj1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 15.45";
                        string kk1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 16.00";
                        string ll1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 16.15";
                        string mm1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 16.30";
                        string nn1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 16.45";
                        string oo1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 17.00";
                        string pp1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 17.15";
                        string qq1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 17.30";
                        string rr1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 17.45";
                        string ss1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 18.00";
                        string tt1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 18.15";
                        string uu1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 18.30";
                        string vv1r = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 18.45";
                        string ww1rr = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 19.00";
                        string xx1rr = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 19.15";
                        string yy1rr = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 19.30";
                        string zz1rr = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 19.45";
                        string aa1rr = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 20.00";
                        string bb1rr = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 20.15";
                        string cc1rr = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 20.30";
                        string dd1rr = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 20.45";
                        string ee1rr = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 21.00";
                        string ff1rr = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 21.15";
                        string gg1rr = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 21.30";
                        string hh1rr = ((((dtKalOd.Value.Date)).AddDays(i - 1).ToShortDateString()).Replace((dtKalOd.Value.Year) + "-", "")) + " " + ((dtKalOd.Value.Date)).AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)") + " 21.45";
                        // kolOd and kolDo are whole hours. kolOd sets the first morning hour
                        // between 6 and 11, and hours 12 to 15 are always shown. Hour h from 16 to
                        // 21 appears only when kolDo > h, so kolDo is the first hour not shown.
                        // Example: kolOd = 8 and kolDo = 18 show hours 8 to 17. A kolOd above 12
                        // still starts at 12, and a kolDo of 16 or less ends after 15.
                        int kolOd = Properties.Settings.Default.oknoTerminarzCzynneOd;
                        int kolDo = Properties.Settings.Default.oknoTerminarzCzynneDo;
                        // The 6 o'clock block is added whenever kolOd <= 6. Its full-hour column
                        // is always light green, and its sub-hour columns get no background colour
                        // of their own. Each column gets the configured width. It is made
                        // non-sortable, so a header click cannot reorder the station rows.
                        // Wrapping is on, so the multi-line booking text breaks inside the cell.
                        if (kolOd <= 6) { dgvKalenSerwis.Columns.Add(w, ww1); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFCC"); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            // The step setting decides how many columns each hour gets. A value
                            // containing "min" and equal to "skok: 15 min." adds the :15, :30 and
                            // :45 columns, any other value containing "min" adds only :30, and a
                            // value without "min" leaves just the full hour. Example for hours 8
                            // to 17: 40 columns per day in quarter steps, 20 in half-hour steps,
                            // 10 in hourly steps.
                            if (Properties.Settings.Default.oknoTerminarzCzynneSkok.Contains("min"))
                            {
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    // The .15 and .45 columns exist only in quarter-hour mode.
                                    // Like every sub-hour column they have no tint, so within an
                                    // hour only the full-hour column is coloured.
                                    dgvKalenSerwis.Columns.Add(x, xx1); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                                // The half-hour column sits outside the 15-minute test, so it
                                // appears in every "min" mode. Columns are appended in time order,
                                // and painting depends on this when it counts consecutive matching
                                // columns into one span.
                                dgvKalenSerwis.Columns.Add(y, yy1); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(z, zz1); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                            }
                        }
                        // From 7 o'clock on, the full-hour column is green only when its hour
                        // equals kolOd, and light cyan otherwise. So exactly one morning hour is
                        // highlighted when kolOd lies between 7 and 11. With kolOd <= 6 the green
                        // falls on 6 o'clock, and with kolOd of 12 or more no column is green.
                        if (kolOd <= 7) { dgvKalenSerwis.Columns.Add(aa, aa1); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; if (kolOd == 7) { dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFCC"); } else { dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFFF"); } dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            if (Properties.Settings.Default.oknoTerminarzCzynneSkok.Contains("min"))
                            {
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(bb, bb1); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                                dgvKalenSerwis.Columns.Add(cc, cc1); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(dd, dd1); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                            }
                        }
                        // Hours 8 to 11 repeat the 7 o'clock block with their own names. When
                        // editing one, change its four Add calls, their conditions and the colour
                        // test together. Painting assumes each day's columns ascend in time, and a
                        // misordered Add would split or misplace a booking's span.
                        if (kolOd <= 8) { dgvKalenSerwis.Columns.Add(ee, ee1); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; if (kolOd == 8) { dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFCC"); } else { dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFFF"); } dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            if (Properties.Settings.Default.oknoTerminarzCzynneSkok.Contains("min"))
                            {
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(ff, ff1.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                                dgvKalenSerwis.Columns.Add(gg, gg1.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(hh, hh1.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                            }
                        }
                        // The names for an hour stay the same in every step mode; only the number
                        // of them added changes. So the decimal keys parsed during painting are
                        // valid whichever step is configured.
                        if (kolOd <= 9) { dgvKalenSerwis.Columns.Add(ii, ii1.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; if (kolOd == 9) { dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFCC"); } else { dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFFF"); } dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            if (Properties.Settings.Default.oknoTerminarzCzynneSkok.Contains("min"))
                            {
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(jj, jj1.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                                dgvKalenSerwis.Columns.Add(kk, kk1.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(ll, ll1.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                            }
                        }
                        // With kolOd = 10, hours 6 to 9 are absent, and this 10 o'clock column is
                        // the first, green, column of each day block.
                        if (kolOd <= 10) { dgvKalenSerwis.Columns.Add(mm, mm1.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; if (kolOd == 10) { dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFCC"); } else { dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFFF"); } dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            if (Properties.Settings.Default.oknoTerminarzCzynneSkok.Contains("min"))
                            {
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(nn, nn1.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                                dgvKalenSerwis.Columns.Add(oo, oo1.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(pp, pp1.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                            }
                        }
                        // 11 o'clock is the last hour that kolOd can remove. A kolOd of 12 or more
                        // therefore removes the whole morning, and each day block starts at 12.00
                        // in cyan.
                        if (kolOd <= 11) { dgvKalenSerwis.Columns.Add(qq, qq1.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; if (kolOd == 11) { dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFCC"); } else { dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFFF"); } dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            if (Properties.Settings.Default.oknoTerminarzCzynneSkok.Contains("min"))
                            {
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(rr, rr1.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                                dgvKalenSerwis.Columns.Add(ss, ss1.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(tt, tt1.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                            }
                        }
                        // Hours 12 to 15 have no range test. Every displayed day has at least
                        // these four hours whatever kolOd and kolDo say, and their full-hour
                        // columns are always cyan.
                        dgvKalenSerwis.Columns.Add(uu, uu1.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFFF"); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                        if (Properties.Settings.Default.oknoTerminarzCzynneSkok.Contains("min"))
                        {
                            if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                            {
                                dgvKalenSerwis.Columns.Add(vv, vv1.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            }
                            // Header variables with r and rr suffixes continue the sequence after
                            // the first run of letters. ww1r is the header for 12.30, while ww1 is
                            // the header for 06.00. A name and its header must therefore be paired
                            // by time, not by matching letters.
                            dgvKalenSerwis.Columns.Add(ww, ww1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                            {
                                dgvKalenSerwis.Columns.Add(xx, xx1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            }
                        }
                        // The 13 o'clock block has the same shape as 12. Its half-hour name aaa
                        // pairs with header aa1r, again matched by time.
                        dgvKalenSerwis.Columns.Add(yy, yy1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFFF"); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                        if (Properties.Settings.Default.oknoTerminarzCzynneSkok.Contains("min"))
                        {
                            if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                            {
                                dgvKalenSerwis.Columns.Add(zz, zz1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            }
                            dgvKalenSerwis.Columns.Add(aaa, aa1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                            {
                                dgvKalenSerwis.Columns.Add(bbb, bb1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            }
                        }
                        dgvKalenSerwis.Columns.Add(ccc, cc1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFFF"); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                        if (Properties.Settings.Default.oknoTerminarzCzynneSkok.Contains("min"))
                        {
                            if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                            {
                                dgvKalenSerwis.Columns.Add(ddd, dd1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            }
                            dgvKalenSerwis.Columns.Add(eee, ee1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                            {
                                dgvKalenSerwis.Columns.Add(fff, ff1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            }
                        }
                        // 15 o'clock is the last unconditional hour. With kolDo at 16 or below,
                        // the day ends at 15.45 in quarter mode, 15.30 in half-hour mode or 15.00
                        // in hourly mode.
                        dgvKalenSerwis.Columns.Add(ggg, gg1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFFF"); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                        if (Properties.Settings.Default.oknoTerminarzCzynneSkok.Contains("min"))
                        {
                            if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                            {
                                dgvKalenSerwis.Columns.Add(hhh, hh1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            }
                            dgvKalenSerwis.Columns.Add(iii, ii1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                            {
                                dgvKalenSerwis.Columns.Add(jjj, jj1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            }
                        }
                        // Evening hours use a strict test. Example: kolDo = 17 adds the 16 o'clock
                        // block, up to 16.45 in quarter mode, and stops before 17.00. Evening
                        // full-hour columns are always cyan, so no column marks the end of the
                        // working day.
                        if (kolDo > 16) { dgvKalenSerwis.Columns.Add(kkk, kk1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFFF"); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            if (Properties.Settings.Default.oknoTerminarzCzynneSkok.Contains("min"))
                            {
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(lll, ll1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                                dgvKalenSerwis.Columns.Add(mmm, mm1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(nnn, nn1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                            }
                        }
                        // Each evening block tests only kolDo, not the block before it. Because
                        // the test is h < kolDo for rising h, the evening hours shown always form
                        // an unbroken run starting at 16.
                        if (kolDo > 17) { dgvKalenSerwis.Columns.Add(ooo, oo1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFFF"); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            if (Properties.Settings.Default.oknoTerminarzCzynneSkok.Contains("min"))
                            {
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(ppp, pp1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                                dgvKalenSerwis.Columns.Add(qqq, qq1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(rrr, rr1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                            }
                        }
                        if (kolDo > 18) { dgvKalenSerwis.Columns.Add(sss, ss1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFFF"); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            if (Properties.Settings.Default.oknoTerminarzCzynneSkok.Contains("min"))
                            {
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(ttt, tt1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                                dgvKalenSerwis.Columns.Add(uuu, uu1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(vvv, vv1r.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                            }
                        }
                        if (kolDo > 19) { dgvKalenSerwis.Columns.Add(www, ww1rr.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFFF"); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            if (Properties.Settings.Default.oknoTerminarzCzynneSkok.Contains("min"))
                            {
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(xxx, xx1rr.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                                dgvKalenSerwis.Columns.Add(yyy, yy1rr.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(zzz, zz1rr.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                            }
                        }
                        if (kolDo > 20) { dgvKalenSerwis.Columns.Add(aaaa, aa1rr.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFFF"); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            if (Properties.Settings.Default.oknoTerminarzCzynneSkok.Contains("min"))
                            {
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(bbbb, bb1rr.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                                dgvKalenSerwis.Columns.Add(cccc, cc1rr.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(dddd, dd1rr.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                            }
                        }
                        // The last block covers 21 o'clock and needs a kolDo of 22 or more. Larger
                        // kolDo values add nothing, so no column exists after 21.45.
                        if (kolDo > 21) { dgvKalenSerwis.Columns.Add(eeee, ee1rr.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFFF"); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                            if (Properties.Settings.Default.oknoTerminarzCzynneSkok.Contains("min"))
                            {
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(ffff, ff1rr.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                                dgvKalenSerwis.Columns.Add(gggg, gg1rr.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 15 min.")
                                {
                                    dgvKalenSerwis.Columns.Add(hhhh, hh1rr.Replace((dtKalOd.Value.Year) + "-", "")); dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].Width = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable; dgvKalenSerwis.Columns[dgvKalenSerwis.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True; col++;
                                }
                            }
                        }
                    }
                    catch
                    {
                        // Reached for any exception in the day's block, such as AddDays throwing
                        // when dtKalOd plus the offset passes DateTime's last supported date. The
                        // message is shown once per call, since the return below ends the method
                        // before stations and bookings are loaded.
                        MessageBox.Show("Zbyt duży zakres dat");
                        // Repaints the form so the partly built header row is drawn at once after
                        // the message box closes.
                        this.Refresh();
                        return;
                    }
                }
            }
            // Hides the station-id column. The try covers the case where it was never added, which
            // happens when nrDni is negative and the loop body never ran. The grid then has no
            // columns, and adding the first station row below throws, which that loop's catch
            // absorbs, leaving an empty grid.
            try { dgvKalenSerwis.Columns["Stanowisko"].Visible = false; } catch { }
            // RowTemplate only affects rows created later, which is why the height is set before
            // the station rows are added.
            dgvKalenSerwis.RowTemplate.Height = Properties.Settings.Default.oknoTerminarzWysokoscWierszy;
            // Row headers hold the station names set below, so they get a fixed width of 200
            // pixels instead of the default.
            dgvKalenSerwis.RowHeadersWidth = 200;
            // polacz is the connection string held by the form. The same connection object is
            // opened for the station query, closed, then reopened for the booking query. Neither
            // Open nor Fill is inside a try, so a connection or query failure leaves this method
            // with columns built but no rows.
            SqlConnection cnn = new SqlConnection(polacz);
            cnn.Open();
            // Reads the active stations for the selected purpose, branch and program, ordered by
            // name; zls_del = 0 drops rows flagged as deleted. The column order is used by index
            // below: field 0 (zls_id) becomes the row key and field 1 (zls_nazwa) the row header.
            SqlDataAdapter daStanowiska = new SqlDataAdapter("select zls_id,zls_nazwa from zenvodor_wyp_SerStanowiska where zls_przeznaczenie =@przeznaczenie and zls_oddzial = @oddzial and zls_program=@program and zls_del=0 order by zls_nazwa", cnn);
            // Each of these settings may be null, and ?? substitutes an empty string so every
            // parameter carries a value. An empty value then matches only stations whose column
            // holds an empty string.
            daStanowiska.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
            daStanowiska.SelectCommand.Parameters.AddWithValue("@oddzial", Properties.Settings.Default.ProgramSymbolZlec ?? "");
            daStanowiska.SelectCommand.Parameters.AddWithValue("@program", Properties.Settings.Default.programWybrany ?? "");
            DataTable dtStanowiska = new DataTable();
            daStanowiska.Fill(dtStanowiska);
            cnn.Close();
            // ri is one-based, while row indexes are zero-based, hence ri - 1 below. That
            // expression equals the new row's index because the grid was emptied before this loop.
            int ri = 1;
            // One try wraps the whole loop. An exception on any station stops the remaining ones
            // from being added and keeps the stations already added.
            try
            {
                foreach (DataRow drStanow in dtStanowiska.Rows)
                {
                    // Adds a row with ri as the value of its first cell. That cell is replaced
                    // right below, so the number never reaches the screen, and the Stanowisko
                    // value is written afresh.
                    dgvKalenSerwis.Rows.Add(ri.ToString());
                    // Every cell of the new row, including the hidden key cell, is replaced by a
                    // DataGridViewTextBoxCellEx. Painting later casts each booking's first cell to
                    // that type to set ColumnSpan. A cell left as a plain text box cell would make
                    // that cast throw, and the booking's merge would be dropped.
                    for (int currCell = 0; currCell < dgvKalenSerwis.Columns.Count; currCell++)
                    {
                        dgvKalenSerwis[currCell, dgvKalenSerwis.Rows.Count - 1] = new SpannedDataGridView.DataGridViewTextBoxCellEx();
                    }
                    // The station name goes into the row header rather than a cell, so it stays at
                    // the left edge while the user scrolls through the time columns.
                    dgvKalenSerwis.Rows[ri - 1].HeaderCell.Value = drStanow[1].ToString();
                    // The station id is stored as text. Painting compares it with zlk_stanowisko,
                    // also turned into text, so both sides must keep the same plain ToString form
                    // for a match.
                    dgvKalenSerwis.Rows[ri - 1].Cells["stanowisko"].Value = drStanow[0].ToString();
                    ri = ri + 1;
                }
            }
            catch
            {

            }
            // Forces a repaint with the empty station rows before the booking query runs, so the
            // new layout is on screen while that query is still pending.
            dgvKalenSerwis.Refresh();
            cnn.Open();
            // The default booking query has two halves joined by union all. The first returns
            // bookings lying wholly inside the period, starting after @dataOd and ending no later
            // than @dataDo. The second returns bookings that contain either endpoint, which
            // catches those starting before the period or running past its end. The station join
            // is inner, so bookings on unknown stations are dropped. The payer's address is joined
            // only for contractors not marked blocked and for addresses of type 1.
            string kom = "select * from zenvodor_wyp_SerKalendarz left join zenvodor_wyp_SerZlecenia on zl_id=zlk_zlid left join zenvodor_wyp__sl_zlecStatus on zl_status =zlecs_id inner join zenvodor_wyp_SerStanowiska on zlk_stanowisko=zls_id left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id left join kh__Kontrahent on kh_Id=zlk_platnikid left join adr__Ewid on adr_IdObiektu=kh_id and kh_zablokowany<>1 and adr_TypAdresu=1 and kh_symbol not like '********************'  where zlk_start> @dataOd and zlk_stop <= @dataDo  and zls_oddzial=@oddzial";
            string kom2 = kom;
            kom = kom + " union all select * from zenvodor_wyp_SerKalendarz left join zenvodor_wyp_SerZlecenia on zl_id=zlk_zlid left join zenvodor_wyp__sl_zlecStatus on zl_status =zlecs_id inner join zenvodor_wyp_SerStanowiska on zlk_stanowisko=zls_id left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id left join kh__Kontrahent on kh_Id=zlk_platnikid left join adr__Ewid on adr_IdObiektu=kh_id and kh_zablokowany<>1 and adr_TypAdresu=1 and kh_symbol not like '********************'  where (@dataOd between zlk_start and zlk_stop or @dataDo between zlk_start and zlk_stop )  and zls_oddzial=@oddzial";
            // The application setting sqlProgram chooses where the customer name comes from. Each
            // recognised value replaces both halves of the query and aliases its name column as
            // adr_nazwa, the column painting reads. The three values are tested in turn, and any
            // other value keeps the default query above.
            if(AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
            {
                // In this variant the payer comes through an inner join on a separate entity
                // table. A booking whose zlk_platnikid has no match there is not returned, unlike
                // the left joins used in the other variants.
                kom = "select NazwaSkrocona adr_nazwa, * from zenvodor_wyp_SerKalendarz left join zenvodor_wyp_SerZlecenia on zl_id=zlk_zlid left join zenvodor_wyp__sl_zlecStatus on zl_status =zlecs_id inner join zenvodor_wyp_SerStanowiska on zlk_stanowisko=zls_id left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id  inner join [ModelDanychContainer].[Podmioty] podm on zlk_platnikid=podm.id  where zlk_start> @dataOd and zlk_stop <= @dataDo  and zls_oddzial=@oddzial";
                kom2 = kom;
                kom = kom + " union all select NazwaSkrocona adr_nazwa, * from zenvodor_wyp_SerKalendarz left join zenvodor_wyp_SerZlecenia on zl_id=zlk_zlid left join zenvodor_wyp__sl_zlecStatus on zl_status =zlecs_id inner join zenvodor_wyp_SerStanowiska on zlk_stanowisko=zls_id left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id  inner join [ModelDanychContainer].[Podmioty] podm on zlk_platnikid=podm.id  where (@dataOd between zlk_start and zlk_stop or @dataDo between zlk_start and zlk_stop )  and zls_oddzial=@oddzial";
            }
            if(AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
            {
                // This variant reads the name from a contractor table through a left join.
                // Bookings without a matching payer still appear, with an empty name.
                kom = "select kh_nazwa adr_nazwa, * from zenvodor_wyp_SerKalendarz left join zenvodor_wyp_SerZlecenia on zl_id=zlk_zlid left join zenvodor_wyp__sl_zlecStatus on zl_status =zlecs_id inner join zenvodor_wyp_SerStanowiska on zlk_stanowisko=zls_id left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id left join zenvodor_wyp__kontrahenci on kh_Id=zlk_platnikid  and kh_symbol not like '********************'   where zlk_start> @dataOd and zlk_stop <= @dataDo  and zls_oddzial=@oddzial";
                kom2 = kom;
                kom = kom + " union all select kh_nazwa adr_nazwa, * from zenvodor_wyp_SerKalendarz left join zenvodor_wyp_SerZlecenia on zl_id=zlk_zlid left join zenvodor_wyp__sl_zlecStatus on zl_status =zlecs_id inner join zenvodor_wyp_SerStanowiska on zlk_stanowisko=zls_id left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id left join zenvodor_wyp__kontrahenci on kh_Id=zlk_platnikid  and kh_symbol not like '********************'   where (@dataOd between zlk_start and zlk_stop or @dataDo between zlk_start and zlk_stop )   and zls_oddzial=@oddzial";
            }
            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
            {
                // This variant joins no contractor table and takes the name already stored on the
                // booking row in zlk_kontrahentNazwa.
                kom = "select zlk_kontrahentNazwa adr_nazwa, * from zenvodor_wyp_SerKalendarz left join zenvodor_wyp_SerZlecenia on zl_id=zlk_zlid left join zenvodor_wyp__sl_zlecStatus on zl_status =zlecs_id inner join zenvodor_wyp_SerStanowiska on zlk_stanowisko=zls_id left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id where zlk_start> @dataOd and zlk_stop <= @dataDo  and zls_oddzial=@oddzial";
                kom2 = kom;
                kom = kom + " union all select zlk_kontrahentNazwa adr_nazwa, * from zenvodor_wyp_SerKalendarz left join zenvodor_wyp_SerZlecenia on zl_id=zlk_zlid left join zenvodor_wyp__sl_zlecStatus on zl_status =zlecs_id inner join zenvodor_wyp_SerStanowiska on zlk_stanowisko=zls_id left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id where (@dataOd between zlk_start and zlk_stop or @dataDo between zlk_start and zlk_stop )   and zls_oddzial=@oddzial";
            }
            SqlDataAdapter daKalendarz = new SqlDataAdapter(kom, cnn);
            // Both endpoints are passed as decimals in the YYYYMMDDhhmm layout used by zlk_start
            // and zlk_stop. Removing dashes from the picker text and adding "0000" gives midnight
            // of dtKalOd's day. The conversion only works when the picker shows digits and dashes,
            // and otherwise it throws out of the method.
            daKalendarz.SelectCommand.Parameters.AddWithValue("@dataOd", Convert.ToDecimal(dtKalOd.Text.Replace("-", "") + "0000"));
            // Adding "2359" gives the last minute of dtKalDo's day. dtKalDo is read independently
            // of nrDni, so bookings after the last displayed day can be returned; they find no
            // column and stay undrawn.
            daKalendarz.SelectCommand.Parameters.AddWithValue("@dataDo", Convert.ToDecimal(dtKalDo.Text.Replace("-", "") + "2359"));
            // Bookings are filtered by branch through the station's zls_oddzial, with the same
            // setting as the station query. Bookings on stations excluded by purpose or program
            // still come back, but they match no row.
            daKalendarz.SelectCommand.Parameters.AddWithValue("@oddzial", Properties.Settings.Default.ProgramSymbolZlec ?? "");
            DataTable dtKalendarz = new DataTable();
            // Fill loads every matching booking into memory, so the painting loops below run
            // without touching the database.
            daKalendarz.Fill(dtKalendarz);
            cnn.Close();
            // Painting is a nested scan: every station row against every booking against every
            // column, so the work grows with rows × bookings × columns. Only bookings whose
            // zlk_stanowisko equals the row's key reach the column loop.
            foreach (DataGridViewRow dgvRow in dgvKalenSerwis.Rows)
            {
                try
                {
                    // Each booking has its own try, so a bad booking only affects its own cells in
                    // this row.
                    foreach (DataRow dr in dtKalendarz.Rows)
                    {
                        try
                        {
                            // The row key comes from the hidden Stanowisko cell. If that Value is
                            // null, the ToString call throws and the catch below skips the booking
                            // for this row.
                            if (dr["zlk_stanowisko"].ToString() == dgvRow.Cells["stanowisko"].Value.ToString())
                            {
                                try
                                {
                                    // Span bookkeeping for one booking in one row. kolind and
                                    // currRow locate the first matching cell, currzl holds the
                                    // booking id once that cell is found, and currkol counts
                                    // matching columns so far. All four are reset for each
                                    // booking, so a span never carries over from one booking to
                                    // another.
                                    int currkol = 0;
                                    string currzl = "";
                                    int currRow = 0;
                                    int kolind = 0;
                                    // Columns are visited in display order, ascending in time
                                    // within each day and day after day. So a booking's matching
                                    // columns form one run, and its anchor is the earliest slot.
                                    foreach (DataGridViewColumn dgvCol in dgvKalenSerwis.Columns)
                                    {
                                        // The key column holds no time and would fail the decimal
                                        // parse, so it is skipped by name.
                                        if (dgvCol.Name == "Stanowisko")
                                        {
                                            continue;
                                        }
                                        try
                                        {
                                            // A column belongs to the booking when start <= slot <
                                            // stop, both compared as YYYYMMDDhhmm decimals.
                                            // Example with half-hour columns and a booking from
                                            // 08.00 to 09.30: 08.00, 08.30 and 09.00 match, and
                                            // 09.30 does not because the stop is exclusive. A
                                            // column whose name fails to parse throws and is
                                            // skipped by the catch below.
                                            if (Convert.ToDecimal(dgvCol.Name.Replace("-", "").Replace(" ", "").Replace(".", "")) >= Convert.ToDecimal(dr["zlk_start"].ToString()) && Convert.ToDecimal(dgvCol.Name.Replace("-", "").Replace(" ", "").Replace(".", "")) < Convert.ToDecimal(dr["zlk_stop"].ToString()))
                                            {
                                                DataGridViewCell cell = dgvKalenSerwis.Rows[dgvRow.Index].Cells[dgvCol.Index];
                                                // Every matching cell gets the full text on three CR
                                                // LF separated lines. The first holds the booking id
                                                // in parentheses, the customer name and the phone;
                                                // the second the registration, make and model; the
                                                // third the customer's reported issue. Values
                                                // missing from left joins print as empty text, since
                                                // DBNull.ToString() returns an empty string.
                                                cell.Value = "(" + dr["zlk_id"].ToString() + ") " + dr["adr_nazwa"].ToString() + ", tel.: " + dr["zlk_tel"].ToString() + "\r\n" + dr["poj_nrrej"].ToString() + " " + dr["poj_marka"].ToString() + " " + dr["poj_model"].ToString() + "\r\n" + dr["zlk_zgloszenieklienta"].ToString();
                                                // The first matching column of a booking starts its
                                                // span, and later matches for the same booking only
                                                // widen it.
                                                if (currzl != dr["zlk_id"].ToString())
                                                {
                                                    kolind = dgvCol.Index;
                                                    currRow = dgvRow.Index;
                                                    currzl = dr["zlk_id"].ToString();
                                                    currkol = 1;
                                                    // A booking linked to an order, meaning the left
                                                    // join found one and zl_id is not empty, takes its
                                                    // order status's colour. A booking without an order
                                                    // uses its own RGB columns.
                                                    if (dr["zl_id"].ToString() != "")
                                                    {
                                                        // Convert.ToInt16 rejects empty text, and
                                                        // Color.FromArgb rejects components outside 0 to
                                                        // 255. A failure here goes to the column-level catch
                                                        // and leaves this cell uncoloured. The span still
                                                        // grows on the following columns, because currzl was
                                                        // already set.
                                                        dgvKalenSerwis.Rows[currRow].Cells[kolind].Style.BackColor = Color.FromArgb(Convert.ToInt16(dr["zlecs_kR"].ToString()), Convert.ToInt16(dr["zlecs_kG"].ToString()), Convert.ToInt16(dr["zlecs_kB"].ToString()));
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {
                                                            // Bookings without an order fall back to kolozWizyt,
                                                            // a colour field of the form, when their own colour
                                                            // columns are empty or out of range.
                                                            dgvKalenSerwis.Rows[currRow].Cells[kolind].Style.BackColor = Color.FromArgb(Convert.ToInt16(dr["zlk_kR"].ToString()), Convert.ToInt16(dr["zlk_kG"].ToString()), Convert.ToInt16(dr["zlk_kB"].ToString()));
                                                        }
                                                        catch { dgvKalenSerwis.Rows[currRow].Cells[kolind].Style.BackColor = kolozWizyt; }
                                                    }
                                                    // Top-left alignment keeps the first line of the
                                                    // booking text at the top of the merged cell,
                                                    // whatever the configured row height.
                                                    dgvKalenSerwis.Rows[currRow].Cells[kolind].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                                }
                                                else
                                                {
                                                    // Each further matching column of the same booking
                                                    // widens the span by one.
                                                    currkol++;
                                                }
                                                if (currkol >= 1)
                                                {
                                                    // currkol is at least 1 here, so the anchor's
                                                    // ColumnSpan is rewritten on every matching column
                                                    // and ends equal to the number of matched columns.
                                                    // The cast relies on all cells having been replaced
                                                    // when the rows were added. Example: the 08.00 to
                                                    // 09.30 booking above ends with span 3 on its 08.00
                                                    // cell, and an overnight booking keeps counting into
                                                    // the next displayed day's first columns.
                                                    var cell1 = (SpannedDataGridView.DataGridViewTextBoxCellEx)dgvKalenSerwis[kolind, currRow];
                                                    cell1.ColumnSpan = currkol;
                                                }
                                            }
                                        }
                                        catch (Exception e)
                                        {

                                        }
                                    }
                                }
                                catch (Exception e)
                                {

                                }
                            }
                        }
                        catch (Exception e)
                        {

                        }
                    }
                }
                catch
                {

                }
            }
            // Restores the saved position only if a cell was current before the rebuild. The
            // indexes are positions, not slots, so after a change of settings or dates they point
            // at whatever sits there now. An index past the new grid throws, as does a saved
            // column 0, which is now hidden and cannot become current. The catch then skips the
            // scroll restore as well.
            if (currentColIndex > -1)
            {
                try
                {
                    // CurrentCell is set first because making a cell current scrolls it into view.
                    // The two scroll assignments after it then put back the exact offsets the user
                    // had.
                    dgvKalenSerwis.CurrentCell = dgvKalenSerwis.Rows[currentRowIndex].Cells[currentColIndex];
                    dgvKalenSerwis.FirstDisplayedScrollingRowIndex = currentScrolLRow;
                    dgvKalenSerwis.FirstDisplayedScrollingColumnIndex = currentScrolLColumn;
                }
                catch { }
            }
        } 
        #endregion
    }
}
