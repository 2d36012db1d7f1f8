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
    // 002 z zastępczym SQL Server: własna baza wypełniona skryptem schematu, który idzie z programem tak,
    // jak uruchamia go tabele() okna Form1, i ustawienia SQL programu wskazujące na nią.
    public class ProgramFixture : IDisposable
    {
        public static readonly string Baza = Environment.GetEnvironmentVariable("VALRANEX_TESTY_BAZA") ?? "ValraNexTesty";
        public static readonly string Polaczenie = "Persist Security Info=True;User ID=sa;Password=x;Data Source=127.0.0.1,1433;Initial Catalog=" + Baza + ";Connect Timeout=22";
        readonly SqlServerStandInFixture serwer = new SqlServerStandInFixture();

        // program działa z własnego folderu (Application.StartupPath, skąd uruchamia swoje dodatki), nie z folderu testów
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
            // przebieg zaczyna od domyślnych ustawień, jak pierwszy start, nie od tego, co zapisał wcześniejszy przebieg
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
            Ustaw("programDostepDoInternetuAdres", "127.0.0.1"); // żaden test nie pinguje adresu zewnętrznego
            Ustaw("programUprawnieniaTabela", new DataTable("uprawnienia")); // tak, jak zostawia ją logowanie użytkownika bez odebranych uprawnień
        }

        static readonly Type ustawienia = typeof(Program.Form1).Assembly.GetType("Program.Properties.Settings");

        // Program.Properties.Settings.Default jest wewnętrzne w 002: sięgane po nazwie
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

        // wartość ustawienia przy pierwszym starcie (jego domyślna)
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

        // okno główne tak, jak zostawia je jego Load: połączone, wczytywanie skończone
        public static Program.Form1 OknoGlowne()
        {
            var form = new Program.Form1();
            typeof(Program.Form1).GetField("polacz", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, Polaczenie);
            typeof(Program.Form1).GetField("wczytuje", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, false);
            return form;
        }

        // okno główne z listą zleceń zakładki SerwisGT (lub Optyk) po wyczyszczeniu filtrów, odświeżoną na zleceniu `zlId`, jak robi to program
        public static Program.Form1 ListaZlecen(string zlId, bool optyk = false)
        {
            var f = new Program.Form1();
            typeof(Program.Form1).GetField("polacz", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, Polaczenie);
            Wywolaj(f, optyk ? "filtryOptyk" : "filtryZlec");
            Klik(f, optyk ? "btOptCzysc" : "btSzukajZlecCzysc");
            foreach (string n in optyk ? new[] { "dtOptOd", "dtOptDo" } : new[] { "dtZlecOd", "dtZlecDo" }) { IntPtr uchwyt = Pole<DateTimePicker>(f, n).Handle; }
            Wywolaj(f, optyk ? "TabelaOptykZlecenia" : "TabelaSerwisZlecenia", zlId);
            return f;
        }

        // przycisk okna naciśnięty: jego obsługa Click wywołana tak, jak wywołuje ją przycisk
        public static void Klik(object okno, string przycisk)
        {
            Wywolaj(okno, przycisk + "_Click", null, EventArgs.Empty);
        }

        // okno pokazane tak, jak pokazuje je wywołujący, jego Load wykonany
        public static T Pokaz<T>(T okno) where T : Form
        {
            okno.Show();
            Application.DoEvents();
            return okno;
        }

        // pierwszy wiersz tabeli, którego komórka `kolumna` ma `wartosc`, null, gdy brak
        public static DataGridViewRow Wiersz(DataGridView dgv, string kolumna, string wartosc)
        {
            return dgv.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => !r.IsNewRow && Convert.ToString(r.Cells[kolumna].Value) == wartosc);
        }

        // lista T (kontrahenci, towary), którą otwiera okno programu: wiersz, którego komórka `kolumna` ma `wartosc`, wybrany
        // i zatwierdzony (OK), jak robi to użytkownik
        public static Func<Form, bool> Wybierz<T>(string kolumna, string wartosc) where T : Form
        {
            return f =>
            {
                if (!(f is T)) return false;
                var dgv = Pole<DataGridView>(f, "dgvKH");
                var r = Wiersz(dgv, kolumna, wartosc);
                if (r == null) return false;
                dgv.CurrentCell = r.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                f.DialogResult = DialogResult.OK;
                return true;
            };
        }

        // okno komunikatu programu z odpowiedzią jak od użytkownika (Yes / No ...), jego tekst zapisany w `pytania`, gdy podano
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

        // pierwsze okno typu T, które się otworzy (modalne, jak pokazuje je wywołujący), dostaje pracę użytkownika `praca` po swoim Load,
        // a potem jest zamykane, chyba że praca je zamknęła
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

        // towary (tw_id) wybierane po kolei z listy towarów, którą otwiera "Dodaj towar" okna programu, każdy zatwierdzony w oknie
        // ilości i ceny (TowarWstaw) po pracy użytkownika `praca` (null: bez zmian)
        public static Func<Form, bool> WstawTowary(Action<Program.TowarWstaw> praca, params int[] towary)
        {
            var kolejka = new Queue<int>(towary);
            return f =>
            {
                if (kolejka.Count > 0 && Wybierz<Program.Towary>("tw_id", kolejka.Peek().ToString())(f)) return true;
                if (!(f is Program.TowarWstaw w) || kolejka.Count == 0) return false;
                kolejka.Dequeue();
                praca?.Invoke(w);
                Klik(w, "btZapisz");
                return true;
            };
        }

        // okno otwierania/zapisu programu (własne okno Mono) z odpowiedzią `plik`: nazwa wpisana i naciśnięte Open/Save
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

        // kultura polskiego Windows, dla którego napisano program: przecinek dziesiętny, daty jako yyyy-MM-dd
        public static readonly System.Globalization.CultureInfo Polska = PolskaKultura();

        static System.Globalization.CultureInfo PolskaKultura()
        {
            var pl = (System.Globalization.CultureInfo)new System.Globalization.CultureInfo("pl-PL").Clone();
            pl.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            return pl;
        }

        // Wykonuje pracę na własnym wątku STA, jak wątek okien programu w polskim systemie; każde inne okno, które się w tym czasie
        // otworzy (komunikat, dialog), trafia do `okno`, gdy podano, inaczej jego tekst jest zapisany, a ono zamknięte.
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
