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
        static string ZapiszDbf(string name, (string Name, char Type, int Length, int Decimals)[] fields, params object[][] rows)
        {
            string dir = Path.Combine(Path.GetTempPath(), "serwisgt" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            Encoding enc = Encoding.GetEncoding(1250);
            int recordLength = 1 + fields.Sum(f => f.Length);
            int headerLength = 32 + 32 * fields.Length + 1;
            var b = new List<byte> { 0x03, 124, 1, 1 };
            b.AddRange(BitConverter.GetBytes(rows.Length));
            b.AddRange(BitConverter.GetBytes((ushort)headerLength));
            b.AddRange(BitConverter.GetBytes((ushort)recordLength));
            b.AddRange(new byte[20]);
            foreach (var f in fields)
            {
                var d = new byte[32];
                Encoding.ASCII.GetBytes(f.Name).CopyTo(d, 0);
                d[11] = (byte)f.Type;
                d[16] = (byte)f.Length;
                d[17] = (byte)f.Decimals;
                b.AddRange(d);
            }
            b.Add(0x0D);
            foreach (var row in rows)
            {
                b.Add((byte)' ');
                for (int i = 0; i < fields.Length; i++)
                {
                    string v = fields[i].Type == 'N'
                        ? Convert.ToDecimal(row[i]).ToString("F" + fields[i].Decimals, System.Globalization.CultureInfo.InvariantCulture).PadLeft(fields[i].Length)
                        : Convert.ToString(row[i]).PadRight(fields[i].Length);
                    b.AddRange(enc.GetBytes(v));
                }
            }
            b.Add(0x1A);
            File.WriteAllBytes(path, b.ToArray());
            return path;
        }

        // Konwerter uruchomiony od startu (Main) na własnym wątku STA; gdy jego okno się otworzy, pola są ustawiane i przyciski wciskane;
        // otwarte dialogi dostają odpowiedź jak od użytkownika: okno pliku wpisaną ścieżkę i potwierdzenie, komunikaty są czytane i zamykane.
        static List<string> UruchomOkno(string dbf, string supplier, bool keepSpacesUnchecked, params string[] buttons)
        {
            var messages = new List<string>();
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    var earlier = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                    SerwisKonwersja.Form1 form = null;
                    var timer = new System.Windows.Forms.Timer { Interval = 200 };
                    timer.Tick += (s, e) =>
                    {
                        if (form == null)
                        {
                            form = Application.OpenForms.OfType<SerwisKonwersja.Form1>().FirstOrDefault(f => !earlier.Contains(f) && !f.InvokeRequired);
                            if (form != null)
                                form.BeginInvoke(new Action(() =>
                                {
                                    try
                                    {
                                        Field<TextBox>(form, "textIntercars").Text = supplier;
                                        Field<CheckBox>(form, "checkBox1").Checked = !keepSpacesUnchecked;
                                        Field<CheckBox>(form, "chSubiekt").Checked = false;
                                        foreach (string button in buttons)
                                            Field<Button>(form, button).PerformClick();
                                    }
                                    catch (Exception ex) { error = ex; }
                                    form.Close();
                                }));
                            return;
                        }
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form && !earlier.Contains(f) && !f.InvokeRequired).ToList())
                        {
                            var combo = Controls(f).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                            if (combo != null)
                            {
                                combo.Text = dbf;
                                ((IButtonControl)f.AcceptButton).PerformClick();
                                continue;
                            }
                            var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                            messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                            f.Close();
                        }
                    };
                    timer.Start();
                    typeof(SerwisKonwersja.Form1).Assembly.EntryPoint.Invoke(null, null);
                    timer.Stop();
                }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "form did not finish");
            if (error != null) throw error;
            return messages;
        }

        static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Controls(c)) yield return d;
            }
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        static string[] Section(string epp, string header)
        {
            int start = epp.IndexOf("[ZAWARTOSC]\r\n", epp.IndexOf(header)) + "[ZAWARTOSC]\r\n".Length;
            return epp.Substring(start, epp.IndexOf("[NAGLOWEK]", start) - start).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        static string ReadEpp(string dbf)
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

            var messages = UruchomOkno(dbf, "INTERCARS", false, "btDBF", "btKonwersjaFV");

            string epp = ReadEpp(dbf);
            Assert.Equal(new[] { "Plik epp zapisanow w: " + Path.ChangeExtension(dbf, ".epp") }, messages);
            Assert.StartsWith("[INFO]\r\n\"1.05\",3,1250,\"Subiekt GT\"", epp);
            Assert.Contains("[NAGLOWEK]\r\n\"FZ\",1,0,872,\"\",,\"fv1\",,,,,\"INTERCARS\",\"abc\",\"abc\"", epp);
            string dzis = DateTime.Now.ToString("yyyyMMdd"); // daty nagłówka jak w polskim systemie: najpierw rok
            Assert.Contains("\"ValraNex\",\"ValraNex\",," + dzis + "," + dzis + "," + dzis + ",", epp);
            Assert.Equal(new[]
            {
                "1,1,\"AB123\",1,0,0,0,0.0000,0.0000,\"szt.\",2,2,10.5,10.5,12.915,23,21.0,4.830,25.830,21.0,,",
                "2,1,\"XY9\",1,0,0,0,0.0000,0.0000,\"szt.\",1.5,1.5,100,100,108.00,8,150.0,12.000,162.000,150.0,,"
            }, Section(epp, "\"FZ\""));
            Assert.Equal(new[]
            {
                "1,\"AB123\",,,\"Filtr oleju\",\"FO-1\",,,,\"szt.\",\"23\",23,\"23\",23,0.0000,0.0000,,0,,,,0.0000,0,,,0,\"szt.\",0.0000,0.0000,,0,,0,0,,,,\"10.5\",,\"10.5\",\"10.5\",\"10.5\"",
                "1,\"XY9\",,,\"Klocki hamulcowe\",\"KH-7\",,,,\"szt.\",\"8\",8,\"8\",8,0.0000,0.0000,,0,,,,0.0000,0,,,0,\"szt.\",0.0000,0.0000,,0,,0,0,,,,\"100\",,\"100\",\"100\",\"100\""
            }, Section(epp, "\"TOWARY\""));
        }

        [Fact]
        public void FakturaInterTeamZachowujeJednostkeProducentaISpacje()
        {
            string dbf = ZapiszDbf("it1.dbf",
                new[] { ("NRKAT", 'C', 20, 0), ("NAZWA", 'C', 40, 0), ("PRODUCENT", 'C', 15, 0), ("NRKATPROD", 'C', 20, 0), ("ILOSC", 'N', 10, 2), ("JM", 'C', 5, 0), ("CENA", 'N', 12, 2), ("VAT", 'N', 5, 0) },
                new object[] { "IT 55", "Pasek klinowy", "GATES", "6PK1070", 3, "kpl", 12.34m, 23 });

            var messages = UruchomOkno(dbf, "INTERTEAM", true, "btDBF", "btKonwersjaFVinterteam");

            string epp = ReadEpp(dbf);
            Assert.Equal(new[] { "Plik epp zapisanow w: " + Path.ChangeExtension(dbf, ".epp") }, messages);
            Assert.Contains("[NAGLOWEK]\r\n\"FZ\",1,0,872,\"\",,\"it1\",,,,,\"INTERTEAM\"", epp);
            Assert.Equal(new[] { "1,1,\"IT 55\",1,0,0,0,0.0000,0.0000,\"kpl\",3,3,12.34,12.34,15.1782,23,37.02,8.5146,45.5346,37.02,," }, Section(epp, "\"FZ\""));
            Assert.Equal(new[] { "1,\"IT 55\",,,\"Pasek klinowy\",\"GATES 6PK1070\",,,,\"kpl\",\"23\",23,\"23\",23,0.0000,0.0000,,0,,,,0.0000,0,,,0,\"kpl\",0.0000,0.0000,,0,,0,0,,,,\"12.34\",,\"12.34\",\"12.34\",\"12.34\"" }, Section(epp, "\"TOWARY\""));
            Assert.Contains("0,\"INTERTEAM\",\"abc\",\"abc\"", epp);
        }

        [Fact]
        public void WzZVat23IPolskimiLiterami()
        {
            string dbf = ZapiszDbf("wz1.dbf",
                new[] { ("EINDEKS", 'C', 20, 0), ("ENAZWA", 'C', 40, 0), ("EILOSC", 'N', 10, 2), ("ECENA", 'N', 12, 2) },
                new object[] { "LZ1", "Łożysko koła", 4, 2.5m },
                new object[] { "SW2", "Świeca żarowa ęóń", 1, 20 });

            var messages = UruchomOkno(dbf, "INTERCARS", false, "btDBF", "btKonwersjaWZ");

            string epp = ReadEpp(dbf);
            Assert.Equal(new[] { "Plik epp zapisanow w: " + Path.ChangeExtension(dbf, ".epp") }, messages);
            Assert.Equal(new[]
            {
                "1,1,\"LZ1\",1,0,0,0,0.0000,0.0000,\"szt.\",4,4,2.5,2.5,3.075,23,10.0,2.300,12.300,10.0,,",
                "2,1,\"SW2\",1,0,0,0,0.0000,0.0000,\"szt.\",1,1,20,20,24.60,23,20,4.60,24.60,20,,"
            }, Section(epp, "\"FZ\""));
            var towary = Section(epp, "\"TOWARY\"");
            Assert.StartsWith("1,\"LZ1\",,,\"Łożysko koła\",\"\",,,,\"szt.\",\"23\",23,", towary[0]);
            Assert.StartsWith("1,\"SW2\",,,\"Świeca żarowa ęóń\",\"\",", towary[1]);
            Assert.EndsWith(",\"20\",,\"20\",\"20\",\"20\"", towary[1]);
        }

        [Fact]
        public void KonwersjaBezPlikowProsiOPliki()
        {
            var messages = UruchomOkno(null, "", false, "btKonwersjaFV", "btKonwersjaFVinterteam", "btKonwersjaWZ");

            Assert.Equal(new[] { "Podaj plik dbf i epp", "Podaj plik dbf i epp", "Podaj plik dbf i epp" }, messages);
        }

        [Fact]
        public void FakturaInnegoDostawcyZglaszaBlad()
        {
            string dbf = ZapiszDbf("fv2.dbf",
                new[] { ("EINDEKS", 'C', 20, 0), ("ENAZWA", 'C', 40, 0), ("EILOSC", 'N', 10, 2), ("ECENA", 'N', 12, 2) },
                new object[] { "LZ1", "Filtr", 1, 5 });

            var messages = UruchomOkno(dbf, "INTERTEAM", false, "btDBF", "btKonwersjaFVinterteam");

            Assert.Equal(new[] { "Błąd wykonania pliku" }, messages);
            Assert.False(File.Exists(Path.ChangeExtension(dbf, ".epp")));
        }
    }
}
