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

        public ProgramFixture()
        {
            using (var c = new SqlConnection(Polaczenie))
            {
                c.Open();
                new SqlCommand("drop database " + Baza + "; create database " + Baza + "; use " + Baza, c).ExecuteNonQuery();
                string katalog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql");
                foreach (string plik in Directory.GetFiles(katalog, "*.sql"))
                    new SqlCommand(File.ReadAllText(plik), c).ExecuteNonQuery();
            }
            Program.AppSettingManager.InitAppSettingManager();
            Program.AppSettingManager.SetApplicattionSettingActual("sqlSerwer", "127.0.0.1,1433");
            Program.AppSettingManager.SetApplicattionSettingActual("sqlLogowanie", "False");
            Program.AppSettingManager.SetApplicattionSettingActual("sqlUser", "sa");
            Program.AppSettingManager.SetApplicattionSettingActual("sqlPass", "x");
            Program.AppSettingManager.SetApplicattionSettingActual("sqlBaza", Baza);
            Program.AppSettingManager.SetApplicattionSettingActual("sqlProgram", "Tryb samodzielny ValraNex");
            Ustaw("connectString", Polaczenie);
            Ustaw("programWspolpraca", "Tryb samodzielny ValraNex");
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
            watek.CurrentCulture = watek.CurrentUICulture = new System.Globalization.CultureInfo("pl-PL");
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
