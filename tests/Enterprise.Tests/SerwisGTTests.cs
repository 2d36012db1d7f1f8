/*
 * Builds small dBASE III files in a temporary folder and starts the converter from its own entry
 * point on an STA thread. A timer drives the converter's main window and dialogs. UruchomOkno sets
 * private fields of the new main window, clicks the named buttons and returns the text of every
 * message it closes. CzytajEpp reads the EPP file written next to the input, and Sekcja cuts it
 * into the line lists the tests compare. An exception from the window thread is rethrown on the
 * test thread once that thread has ended.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    public class SerwisGTTests
    {
        // najprostszy zapis pliku dBASE III: pola (nazwa, typ C/N, długość, miejsca po przecinku), tekst w Windows-1250
        static string ZapiszDbf(string nazwa, (string Nazwa, char Typ, int Dlugosc, int Miejsca)[] pola, params object[][] wiersze)
        {
            // Each call gets its own new folder, so file names such as fv1.dbf can repeat across
            // tests and the EPP written beside the input never meets an older one.
            string katalog = Path.Combine(Path.GetTempPath(), "serwisgt" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(katalog);
            string sciezka = Path.Combine(katalog, nazwa);
            Encoding kodowanie = Encoding.GetEncoding(1250);
            // Each record starts with a one-byte deletion flag before the field data; for the six
            // fields of fv1.dbf this gives 1 + 20 + 40 + 20 + 10 + 12 + 5 = 108 bytes.
            int dlugoscRekordu = 1 + pola.Sum(f => f.Dlugosc);
            // The header is 32 fixed bytes, then one 32-byte descriptor per field, then one byte
            // for the 0x0D terminator written after the descriptors; six fields give 32 + 192 + 1
            // = 225.
            int dlugoscNaglowka = 32 + 32 * pola.Length + 1;
            // The fixed part holds a version byte and three last-update bytes, the record count (4
            // bytes), then header length and record length (2 bytes each) in machine byte order,
            // then 20 zero bytes: 32 bytes in all.
            var b = new List<byte> { 0x03, 124, 1, 1 };
            b.AddRange(BitConverter.GetBytes(wiersze.Length));
            b.AddRange(BitConverter.GetBytes((ushort)dlugoscNaglowka));
            b.AddRange(BitConverter.GetBytes((ushort)dlugoscRekordu));
            b.AddRange(new byte[20]);
            foreach (var f in pola)
            {
                // In each descriptor the name starts at offset 0 and is padded with zero bytes, so
                // it must fit the first 11 bytes; the type letter sits at 11, the width at 16 and
                // the decimal places at 17.
                var d = new byte[32];
                Encoding.ASCII.GetBytes(f.Nazwa).CopyTo(d, 0);
                d[11] = (byte)f.Typ;
                d[16] = (byte)f.Dlugosc;
                d[17] = (byte)f.Miejsca;
                b.AddRange(d);
            }
            b.Add(0x0D);
            foreach (var wiersz in wiersze)
            {
                // A space as the deletion flag marks the record as live.
                b.Add((byte)' ');
                for (int i = 0; i < pola.Length; i++)
                {
                    // Numbers are written with a dot, a fixed number of decimals and right
                    // alignment; text is left-aligned. For example, 10.5m in a 12-wide, 2-decimal
                    // field becomes "10.50" preceded by seven spaces. Nothing is cut, so each
                    // value must fit its width or every later field shifts. Windows-1250 gives one
                    // byte per character, so padding by characters matches the byte width.
                    string v = pola[i].Typ == 'N'
                        ? Convert.ToDecimal(wiersz[i]).ToString("F" + pola[i].Miejsca, System.Globalization.CultureInfo.InvariantCulture).PadLeft(pola[i].Dlugosc)
                        : Convert.ToString(wiersz[i]).PadRight(pola[i].Dlugosc);
                    b.AddRange(kodowanie.GetBytes(v));
                }
            }
            // 0x1A is the end-of-file marker after the last record.
            b.Add(0x1A);
            File.WriteAllBytes(sciezka, b.ToArray());
            return sciezka;
        }

        // Konwerter uruchomiony od startu (Main) na własnym wątku STA; gdy jego okno się otworzy, pola są ustawiane i przyciski wciskane;
        // otwarte dialogi dostają odpowiedź jak od użytkownika: okno pliku wpisaną ścieżkę i potwierdzenie, komunikaty są czytane i zamykane.
        static List<string> UruchomOkno(string dbf, string dostawca, bool zachowajSpacje, params string[] przyciski)
        {
            // Both the list and the exception are written on the window thread and are read here
            // only after Join has returned.
            var komunikaty = new List<string>();
            Exception blad = null;
            var watek = new Thread(() =>
            {
                try
                {
                    // Forms already open before the run are ignored, so only windows this run
                    // creates are matched.
                    var wczesniejsze = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                    SerwisKonwersja.Form1 form = null;
                    // A Windows Forms timer ticks on the thread that pumps its messages. Its ticks
                    // therefore come from the loop started by the program's Main, and they keep
                    // coming while a modal dialog runs its own nested loop.
                    var zegar = new System.Windows.Forms.Timer { Interval = 200 };
                    zegar.Tick += (s, e) =>
                    {
                        if (form == null)
                        {
                            // First phase: wait until the program's main window exists on this
                            // thread (InvokeRequired is false). The work is then queued with
                            // BeginInvoke, so it runs after this tick handler has returned.
                            form = Application.OpenForms.OfType<SerwisKonwersja.Form1>().FirstOrDefault(f => !wczesniejsze.Contains(f) && !f.InvokeRequired);
                            if (form != null)
                                form.BeginInvoke(new Action(() =>
                                {
                                    try
                                    {
                                        Pole<TextBox>(form, "textIntercars").Text = dostawca;
                                        // The checkbox is the inverse of the keep-spaces flag.
                                        // With false, "AB 123" is written as "AB123"; with true,
                                        // "IT 55" stays as it is.
                                        Pole<CheckBox>(form, "checkBox1").Checked = !zachowajSpacje;
                                        Pole<CheckBox>(form, "chSubiekt").Checked = false;
                                        // Each PerformClick runs its handler to the end. A handler
                                        // that opens a modal dialog waits inside it while the
                                        // timer's second phase answers that dialog.
                                        foreach (string przycisk in przyciski)
                                            Pole<Button>(form, przycisk).PerformClick();
                                    }
                                    catch (Exception ex) { blad = ex; }
                                    // The main window is closed after the clicks, and also after a
                                    // failure, so the program's Main returns and the thread can
                                    // end.
                                    form.Close();
                                }));
                            return;
                        }
                        // Second phase: every other new form on this thread is either the file
                        // window or a message. ToList takes a copy because closing forms changes
                        // Application.OpenForms during the loop.
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form && !wczesniejsze.Contains(f) && !f.InvokeRequired).ToList())
                        {
                            // The file window is recognised as the form holding an exact ComboBox
                            // (not a subclass) in DropDown style. The DBF path is typed into it
                            // and its accept button is pressed.
                            var lista = Kontrolki(f).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                            if (lista != null)
                            {
                                lista.Text = dbf;
                                ((IButtonControl)f.AcceptButton).PerformClick();
                                continue;
                            }
                            // A message form keeps its text in the private field msgbox_text; a
                            // form without that field is recorded by its title.
                            var tekst = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                            komunikaty.Add(tekst != null ? (string)tekst.GetValue(f) : f.Text);
                            f.Close();
                        }
                    };
                    zegar.Start();
                    // Runs the program's entry point on this thread, and the call returns when its
                    // message loop ends. Passing a null argument list only works for a
                    // parameterless Main.
                    typeof(SerwisKonwersja.Form1).Assembly.EntryPoint.Invoke(null, null);
                    zegar.Stop();
                }
                catch (Exception ex) { blad = ex; }
            });
            // Windows Forms windows and dialogs created on this thread need a single-threaded
            // apartment.
            watek.SetApartmentState(ApartmentState.STA);
            watek.Start();
            // Waits at most 60 seconds for the window thread; a run still open after that fails
            // the test.
            Assert.True(watek.Join(60000), "okno nie skończyło pracy");
            if (blad != null) throw blad;
            return komunikaty;
        }

        /// <summary>
        /// Depth-first walk: each control is yielded before its children, at any nesting depth.
        /// </summary>
        static IEnumerable<Control> Kontrolki(Control rodzic)
        {
            foreach (Control c in rodzic.Controls)
            {
                yield return c;
                foreach (Control d in Kontrolki(c)) yield return d;
            }
        }

        /// <summary>
        /// Reads a non-public instance field by name from the object's runtime type. If the name is
        /// not found there, GetField returns null and the call throws.
        /// </summary>
        static T Pole<T>(object o, string nazwa)
        {
            return (T)o.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// Returns the lines of the first [ZAWARTOSC] block after the first occurrence of naglowek,
        /// up to the next [NAGLOWEK], with empty lines dropped. A missing header, or a block that
        /// is the last one in the file, makes the call throw.
        /// </summary>
        static string[] Sekcja(string epp, string naglowek)
        {
            int start = epp.IndexOf("[ZAWARTOSC]\r\n", epp.IndexOf(naglowek)) + "[ZAWARTOSC]\r\n".Length;
            return epp.Substring(start, epp.IndexOf("[NAGLOWEK]", start) - start).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// The converter writes the EPP beside the DBF under the same name. It is read back as
        /// Windows-1250 so Polish letters compare correctly.
        /// </summary>
        static string CzytajEpp(string dbf)
        {
            return File.ReadAllText(Path.ChangeExtension(dbf, ".epp"), Encoding.GetEncoding(1250));
        }

        [Fact]
        public void FakturaInterCarsJakoDokumentFz()
        {
            string dbf = ZapiszDbf("fv1.dbf",
                new[] { ("EINDEKS", 'C', 20, 0), ("ENAZWA", 'C', 40, 0), ("EOPIS", 'C', 20, 0), ("EILOSC", 'N', 10, 2), ("ECENAZAK", 'N', 12, 2), ("EVAT", 'N', 5, 0) },
                new object[] { "AB 123", "Filtr oleju", "FO-1", 2, 10.5m, 23 },
                new object[] { "XY9", "Klocki hamulcowe", "KH-7", 1.5m, 100, 8 });

            // Loads the DBF first, then runs the InterCars invoice conversion with the checkbox
            // that drops spaces set.
            var komunikaty = UruchomOkno(dbf, "INTERCARS", false, "btDBF", "btKonwersjaFV");

            string epp = CzytajEpp(dbf);
            // A single message, the save confirmation, shows that no error dialog appeared.
            Assert.Equal(new[] { "Plik epp zapisanow w: " + Path.ChangeExtension(dbf, ".epp") }, komunikaty);
            Assert.StartsWith("[INFO]\r\n\"1.05\",3,1250,\"Subiekt GT\"", epp);
            Assert.Contains("[NAGLOWEK]\r\n\"FZ\",1,0,872,\"\",,\"fv1\",,,,,\"INTERCARS\",\"abc\",\"abc\"", epp);
            string dzis = DateTime.Now.ToString("yyyyMMdd"); // daty nagłówka jak w polskim systemie: najpierw rok
            Assert.Contains("\"ValraNex\",\"ValraNex\",," + dzis + "," + dzis + "," + dzis + ",", epp);
            // The item lines check the arithmetic. First line: 2 × 10.5 = 21.0 net, 10.5 × 1.23 =
            // 12.915 gross unit price, VAT 4.830, gross 25.830. The second line uses its own 8 %
            // rate: 1.5 × 100 = 150.0, VAT 12.000, gross 162.000.
            Assert.Equal(new[]
            {
                "1,1,\"AB123\",1,0,0,0,0.0000,0.0000,\"szt.\",2,2,10.5,10.5,12.915,23,21.0,4.830,25.830,21.0,,",
                "2,1,\"XY9\",1,0,0,0,0.0000,0.0000,\"szt.\",1.5,1.5,100,100,108.00,8,150.0,12.000,162.000,150.0,,"
            }, Sekcja(epp, "\"FZ\""));
            // The product lines carry the name, the EOPIS value in the second text column and the
            // rate from EVAT, both as text and as a number.
            Assert.Equal(new[]
            {
                "1,\"AB123\",,,\"Filtr oleju\",\"FO-1\",,,,\"szt.\",\"23\",23,\"23\",23,0.0000,0.0000,,0,,,,0.0000,0,,,0,\"szt.\",0.0000,0.0000,,0,,0,0,,,,\"10.5\",,\"10.5\",\"10.5\",\"10.5\"",
                "1,\"XY9\",,,\"Klocki hamulcowe\",\"KH-7\",,,,\"szt.\",\"8\",8,\"8\",8,0.0000,0.0000,,0,,,,0.0000,0,,,0,\"szt.\",0.0000,0.0000,,0,,0,0,,,,\"100\",,\"100\",\"100\",\"100\""
            }, Sekcja(epp, "\"TOWARY\""));
        }

        [Fact]
        public void FakturaInterTeamZachowujeJednostkeProducentaISpacje()
        {
            string dbf = ZapiszDbf("it1.dbf",
                new[] { ("NRKAT", 'C', 20, 0), ("NAZWA", 'C', 40, 0), ("PRODUCENT", 'C', 15, 0), ("NRKATPROD", 'C', 20, 0), ("ILOSC", 'N', 10, 2), ("JM", 'C', 5, 0), ("CENA", 'N', 12, 2), ("VAT", 'N', 5, 0) },
                new object[] { "IT 55", "Pasek klinowy", "GATES", "6PK1070", 3, "kpl", 12.34m, 23 });

            // Keeping spaces leaves the checkbox unchecked, so "IT 55" stays as it is in the
            // output.
            var komunikaty = UruchomOkno(dbf, "INTERTEAM", true, "btDBF", "btKonwersjaFVinterteam");

            string epp = CzytajEpp(dbf);
            Assert.Equal(new[] { "Plik epp zapisanow w: " + Path.ChangeExtension(dbf, ".epp") }, komunikaty);
            Assert.Contains("[NAGLOWEK]\r\n\"FZ\",1,0,872,\"\",,\"it1\",,,,,\"INTERTEAM\"", epp);
            // Arithmetic: 3 × 12.34 = 37.02 net, 23 % VAT 8.5146, gross 45.5346. The unit comes
            // from the JM column ("kpl") instead of "szt.".
            Assert.Equal(new[] { "1,1,\"IT 55\",1,0,0,0,0.0000,0.0000,\"kpl\",3,3,12.34,12.34,15.1782,23,37.02,8.5146,45.5346,37.02,," }, Sekcja(epp, "\"FZ\""));
            // The producer and the producer's catalogue number are joined with a space in the
            // second text column.
            Assert.Equal(new[] { "1,\"IT 55\",,,\"Pasek klinowy\",\"GATES 6PK1070\",,,,\"kpl\",\"23\",23,\"23\",23,0.0000,0.0000,,0,,,,0.0000,0,,,0,\"kpl\",0.0000,0.0000,,0,,0,0,,,,\"12.34\",,\"12.34\",\"12.34\",\"12.34\"" }, Sekcja(epp, "\"TOWARY\""));
            Assert.Contains("0,\"INTERTEAM\",\"abc\",\"abc\"", epp);
        }

        [Fact]
        public void WzZVat23IPolskimiLiterami()
        {
            string dbf = ZapiszDbf("wz1.dbf",
                new[] { ("EINDEKS", 'C', 20, 0), ("ENAZWA", 'C', 40, 0), ("EILOSC", 'N', 10, 2), ("ECENA", 'N', 12, 2) },
                new object[] { "LZ1", "Łożysko koła", 4, 2.5m },
                new object[] { "SW2", "Świeca żarowa ęóń", 1, 20 });

            var komunikaty = UruchomOkno(dbf, "INTERCARS", false, "btDBF", "btKonwersjaWZ");

            string epp = CzytajEpp(dbf);
            Assert.Equal(new[] { "Plik epp zapisanow w: " + Path.ChangeExtension(dbf, ".epp") }, komunikaty);
            // The file has no VAT column, so both lines get 23 %. For example, 4 × 2.5 = 10.0 net,
            // VAT 2.300, gross 12.300, and 1 × 20 gives VAT 4.60, gross 24.60.
            Assert.Equal(new[]
            {
                "1,1,\"LZ1\",1,0,0,0,0.0000,0.0000,\"szt.\",4,4,2.5,2.5,3.075,23,10.0,2.300,12.300,10.0,,",
                "2,1,\"SW2\",1,0,0,0,0.0000,0.0000,\"szt.\",1,1,20,20,24.60,23,20,4.60,24.60,20,,"
            }, Sekcja(epp, "\"FZ\""));
            var towary = Sekcja(epp, "\"TOWARY\"");
            Assert.StartsWith("1,\"LZ1\",,,\"Łożysko koła\",\"\",,,,\"szt.\",\"23\",23,", towary[0]);
            Assert.StartsWith("1,\"SW2\",,,\"Świeca żarowa ęóń\",\"\",", towary[1]);
            Assert.EndsWith(",\"20\",,\"20\",\"20\",\"20\"", towary[1]);
        }

        [Fact]
        public void KonwersjaBezPlikowProsiOPliki()
        {
            // No DBF was loaded, so each of the three conversion buttons shows the same request
            // for files.
            var komunikaty = UruchomOkno(null, "", false, "btKonwersjaFV", "btKonwersjaFVinterteam", "btKonwersjaWZ");

            Assert.Equal(new[] { "Podaj plik dbf i epp", "Podaj plik dbf i epp", "Podaj plik dbf i epp" }, komunikaty);
        }

        [Fact]
        public void FakturaInnegoDostawcyZglaszaBlad()
        {
            string dbf = ZapiszDbf("fv2.dbf",
                new[] { ("EINDEKS", 'C', 20, 0), ("ENAZWA", 'C', 40, 0), ("EILOSC", 'N', 10, 2), ("ECENA", 'N', 12, 2) },
                new object[] { "LZ1", "Filtr", 1, 5 });

            // A file with the InterCars WZ columns is run through the InterTeam conversion. The
            // expected result is one error message and no EPP left behind.
            var komunikaty = UruchomOkno(dbf, "INTERTEAM", false, "btDBF", "btKonwersjaFVinterteam");

            Assert.Equal(new[] { "Błąd wykonania pliku" }, komunikaty);
            Assert.False(File.Exists(Path.ChangeExtension(dbf, ".epp")));
        }
    }
}
