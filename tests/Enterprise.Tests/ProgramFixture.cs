using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    // 002 against the SQL Server stand-in: a database of its own, filled from the schema script that ships with
    // the program the way Form1's tabele() runs it, and the program's SQL settings pointing at it.
    public class ProgramFixture : IDisposable
    {
        public static readonly string Baza = Environment.GetEnvironmentVariable("VALRANEX_TESTY_BAZA") ?? "ValraNexTesty";
        public static readonly string Polaczenie = "Persist Security Info=True;User ID=sa;Password=x;Data Source=127.0.0.1,1433;Initial Catalog=" + Baza + ";Connect Timeout=22";
        readonly SqlServerStandInFixture serwer = new SqlServerStandInFixture();

        // the program runs from its own folder (Application.StartupPath, where it starts its companions), not the test host's
        [System.Runtime.InteropServices.DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        public ProgramFixture()
        {
            string[] argumenty = Environment.GetCommandLineArgs();
            argumenty[0] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Program.exe");
            mono_runtime_set_main_args(argumenty.Length, argumenty);
            using (var c = new SqlConnection(Polaczenie))
            {
                c.Open();
                new SqlCommand("drop database " + Baza + "; create database " + Baza + "; use " + Baza, c).ExecuteNonQuery();
                string katalog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql");
                foreach (string plik in Directory.GetFiles(katalog, "*.sql"))
                    new SqlCommand(File.ReadAllText(plik), c).ExecuteNonQuery();
            }
            // the run starts from the settings' defaults, as a first start does, not from what an earlier run saved
            var domyslne = (System.Configuration.ApplicationSettingsBase)ustawienia.GetProperty("Default").GetValue(null);
            foreach (System.Configuration.SettingsProperty p in domyslne.Properties)
                domyslne[p.Name] = new System.Configuration.SettingsPropertyValue(p).PropertyValue;
            Program.AppSettingManager.InitAppSettingManager();
            Program.AppSettingManager.SetApplicattionSettingActual("sqlSerwer", "127.0.0.1,1433");
            Program.AppSettingManager.SetApplicattionSettingActual("sqlLogowanie", "False");
            Program.AppSettingManager.SetApplicattionSettingActual("sqlUser", "sa");
            Program.AppSettingManager.SetApplicattionSettingActual("sqlPass", "x");
            Program.AppSettingManager.SetApplicattionSettingActual("sqlBaza", Baza);
            Program.AppSettingManager.SetApplicattionSettingActual("sqlProgram", "Tryb samodzielny ValraNex");
            Ustaw("connectString", Polaczenie);
            Ustaw("programWspolpraca", "Tryb samodzielny ValraNex");
            Ustaw("programDostepDoInternetuAdres", "127.0.0.1"); // no test pings an outside address
            Ustaw("programUprawnieniaTabela", new DataTable("uprawnienia")); // as signing in leaves it for a user with no denied permissions
        }

        static readonly Type ustawienia = typeof(Program.Form1).Assembly.GetType("Program.Properties.Settings");

        // Program.Properties.Settings.Default is internal to 002: reached by name
        public static void Ustaw(string nazwa, object wartosc)
        {
            ustawienia.GetProperty(nazwa).SetValue(ustawienia.GetProperty("Default").GetValue(null), wartosc);
        }

        public static DataTable Zapytanie(string sql)
        {
            var dt = new DataTable();
            new SqlDataAdapter(sql, Polaczenie).Fill(dt);
            return dt;
        }

        public static T Pole<T>(object o, string nazwa)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nazwa, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, nazwa);
        }

        public static object Wywolaj(object o, string metoda, params object[] argumenty)
        {
            return o.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, argumenty);
        }

        // the setting's value at a first start (its default)
        public static object Domyslne(string nazwa)
        {
            var domyslne = (System.Configuration.ApplicationSettingsBase)ustawienia.GetProperty("Default").GetValue(null);
            return new System.Configuration.SettingsPropertyValue(domyslne.Properties[nazwa]).PropertyValue;
        }

        public static object Ustawienie(string nazwa)
        {
            return ustawienia.GetProperty(nazwa).GetValue(ustawienia.GetProperty("Default").GetValue(null));
        }

        public static void Wykonaj(string sql)
        {
            using (var c = new SqlConnection(Polaczenie))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        // a button of the window pressed: its Click handler called as the button calls it
        public static void Klik(object okno, string przycisk)
        {
            Wywolaj(okno, przycisk + "_Click", null, EventArgs.Empty);
        }

        // a window shown as its caller shows it, its Load done
        public static T Pokaz<T>(T okno) where T : Form
        {
            okno.Show();
            Application.DoEvents();
            return okno;
        }

        // the first row of the grid whose cell `kolumna` holds `wartosc`, null if none
        public static DataGridViewRow Wiersz(DataGridView dgv, string kolumna, string wartosc)
        {
            return dgv.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => !r.IsNewRow && Convert.ToString(r.Cells[kolumna].Value) == wartosc);
        }

        // a message box of the program answered as the user would (Yes / No ...), its text noted in `pytania` if given
        public static Func<Form, bool> Odpowiedz(DialogResult odpowiedz, List<string> pytania = null)
        {
            return f =>
            {
                FieldInfo tekst = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (tekst == null) return false;
                if (pytania != null) pytania.Add((string)tekst.GetValue(f));
                f.DialogResult = odpowiedz;
                f.Close();
                return true;
            };
        }

        // the first window of type T that opens (modal, as its caller shows it) gets the user's work `praca` once its Load is done,
        // and is closed after it unless the work closed it
        public static Func<Form, bool> Obsluz<T>(Action<T> praca) where T : Form
        {
            bool zrobione = false;
            return f =>
            {
                var okno = f as T;
                if (okno == null) return false;
                if (!zrobione)
                {
                    zrobione = true;
                    okno.BeginInvoke(new Action(() => { praca(okno); if (!okno.IsDisposed) okno.Close(); }));
                }
                return true;
            };
        }

        // the program's open/save dialog (Mono's own window) answered with `plik`: the name typed in and Open/Save pressed
        public static Func<Form, bool> WybierzPlik(string plik)
        {
            return f =>
            {
                FieldInfo wlasciciel = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                var dialog = wlasciciel == null ? null : wlasciciel.GetValue(f) as FileDialog;
                if (dialog == null) return false;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = plik;
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                return true;
            };
        }

        // the culture of the Polish Windows the program is written for: decimal comma, dates as yyyy-MM-dd
        public static readonly System.Globalization.CultureInfo Polska = PolskaKultura();

        static System.Globalization.CultureInfo PolskaKultura()
        {
            var pl = (System.Globalization.CultureInfo)new System.Globalization.CultureInfo("pl-PL").Clone();
            pl.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            return pl;
        }

        // Runs the work on its own STA thread, as the program's UI thread on a Polish system; every other window that opens meanwhile
        // (a message box, a dialog) goes to `okno` if given, else its text is noted and it is closed.
        public static List<string> NaWatkuOkien(Action praca, Func<Form, bool> okno = null)
        {
            var komunikaty = new List<string>();
            Exception blad = null;
            var watek = new Thread(() =>
            {
                var otwarte = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                var zegar = new System.Windows.Forms.Timer { Interval = 200 };
                zegar.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !otwarte.Contains(f) && !f.InvokeRequired && f.Modal).ToList())
                    {
                        if (okno != null && okno(f)) continue;
                        FieldInfo tekst = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        komunikaty.Add(tekst != null ? (string)tekst.GetValue(f) : f.Text);
                        f.Close();
                    }
                };
                zegar.Start();
                try { praca(); }
                catch (Exception ex) { blad = ex; }
                zegar.Stop();
            });
            watek.CurrentCulture = watek.CurrentUICulture = Polska;
            watek.SetApartmentState(ApartmentState.STA);
            watek.Start();
            Assert.True(watek.Join(120000), "okno nie skończyło pracy");
            if (blad != null) throw blad;
            return komunikaty;
        }

        public void Dispose()
        {
            serwer.Dispose();
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture> { }
}
