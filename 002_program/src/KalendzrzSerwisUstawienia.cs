/*
 * A mode-driven settings dialog: the caller-set string tryb decides which controls Load reveals
 * and fills from Properties.Settings.Default, and which branch of the Save handler writes them
 * back. Save then persists all settings in one call and closes the form. The reset, font and
 * colour buttons do not wait for Save. Reset and font changes are written to the settings store at
 * once, and colours go straight to the database with an SQL update. Each handler branches on the
 * same exact, case-sensitive mode strings, so a new mode needs matching branches in Load, Save and
 * every button it uses.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;

namespace Program
{
    public partial class KalendzrzSerwisUstawienia : Form
    {
        /// <summary>
        /// Builds the dialog's controls; tryb and the colour fields must be set on the new instance
        /// before it is shown, since Load reads them.
        /// </summary>
        public KalendzrzSerwisUstawienia()
        {
            // After this call every mode-specific control and both group boxes are hidden and only
            // the Save button shows, so with an unmatched tryb the dialog is empty apart from
            // Save.
            InitializeComponent();
        }

        /// <summary>
        /// Mode selector compared against "kalendarzserwis", "kalendarzserwisPion",
        /// "RestoZENVODOR", "wypozyczalnia", "serwis", "optyk" and "sprzedaz"; nothing in this
        /// class assigns it, so it stays empty, and no branch runs, unless it is set from outside.
        /// </summary>
        public String tryb = "";
        /// <summary>
        /// Starting colour for the colour dialog opened by btKolor; this class only reads it, so
        /// the dialog opens on the default Color value unless it is set from outside.
        /// </summary>
        public Color kolor = new Color();
        /// <summary>
        /// Starting colour for the dialog opened by btKolorZparagonem, read the same way as kolor
        /// and likewise never assigned here.
        /// </summary>
        public Color kolorParagon = new Color();
      
        /// <summary>
        /// Copies the visible controls back into the settings of the current mode, persists them
        /// with one Save call and closes the dialog; the branches are independent if blocks, but
        /// the mode strings differ, so at most one runs.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Horizontal calendar mode writes the grid size, opening hours and working days, plus
            // the two checkboxes that Load relabels for this mode.
            if (tryb == "kalendarzserwis")
            {
                Properties.Settings.Default.oknoTerminarzSzerokoscKolumn    = (int)this.nrSzer.Value;
                Properties.Settings.Default.oknoTerminarzWysokoscWierszy    = (int)this.nrWys.Value;
                // The step is stored as the combo's displayed text, e.g. "skok: 30 min.", rather
                // than as an index, and Load restores it by assigning the same text back.
                Properties.Settings.Default.oknoTerminarzCzynneSkok         = this.nrCzynneSkok.Text;
                Properties.Settings.Default.oknoTerminarzCzynneOd           = (int)this.nrCzynneOd.Value;
                Properties.Settings.Default.oknoTerminarzCzynneDo           = (int)this.nrCzynneDo.Value;
                Properties.Settings.Default.oknoTerminarzCzynneDni          = this.nrCzynneDni.Text;
                // chKolorTyp and chKolorTypPod are reused here as "Zezwalaj na zmiany terminu" and
                // "Sprawdzaj zajętość", so their state goes to the calendar settings and not to
                // the filtryKolorTyp pair used by serwis and optyk.
                Properties.Settings.Default.oknoTerminarzZmianaTerminu      = this.chKolorTyp.Checked;
                Properties.Settings.Default.oknoTerminarzSprawdzajZajetosc  = this.chKolorTypPod.Checked;
            }
            // Vertical calendar mode keeps its own column width and row height, but the step,
            // hours and days keys are shared with "kalendarzserwis", so saving in either mode
            // changes both.
            if (tryb == "kalendarzserwisPion")
            {
                Properties.Settings.Default.oknoTerminarzSzerokoscKolumnPion = (int)this.nrSzer.Value;
                Properties.Settings.Default.oknoTerminarzWysokoscWierszyPion = (int)this.nrWys.Value;
                Properties.Settings.Default.oknoTerminarzCzynneSkok          = this.nrCzynneSkok.Text;
                Properties.Settings.Default.oknoTerminarzCzynneOd            = (int)this.nrCzynneOd.Value;
                Properties.Settings.Default.oknoTerminarzCzynneDo            = (int)this.nrCzynneDo.Value;
                Properties.Settings.Default.oknoTerminarzCzynneDni           = this.nrCzynneDni.Text;

                // Only this calendar mode shows nrLewaWstazka, so only it writes the left panel
                // width.
                Properties.Settings.Default.tabelaTimeZENVODORLewa1Szerokosc      = (int)this.nrLewaWstazka.Value;
            }
            // This mode shows no other savable control; its font and colour are persisted by their
            // own buttons.
            if (tryb == "RestoZENVODOR")
            {
                Properties.Settings.Default.tabelaRestoZENVODORLewa1Szerokosc     = (int)this.nrLewaWstazka.Value;
            }
            // Rental mode saves the grid, the bar options, the lower panel height, opening hours
            // and the reservation loading range.
            if (tryb == "wypozyczalnia" )
            {
                Properties.Settings.Default.oknoWypozyczalniaSzerokoscKolumn = (int)this.nrSzer.Value;
                Properties.Settings.Default.oknoWypozyczalniaWysokoscWierszy = (int)this.nrWys.Value;
                Properties.Settings.Default.oknoWypozyczalniaSortujPoNazwie  = this.chWypSortujPoNazwie.Checked;
                Properties.Settings.Default.oknoWypozyczalniaScrollPosredni  = this.chScrollPosredni.Checked;
                Properties.Settings.Default.oknoWypozyczalniaRokMc           = this.chRokMc.Checked;
                Properties.Settings.Default.oknoWypozyczalniaDolnaWysokosc   = (int)this.nrDolnaWstazka.Value;
                Properties.Settings.Default.oknoWypozyczalniaCzynneOd        = (int)this.nrCzynneOd.Value;
                Properties.Settings.Default.oknoWypozyczalniaCzynneDo        = (int)this.nrCzynneDo.Value;
                Properties.Settings.Default.oknoWypozyczalniaCzynneDni       = this.nrCzynneDni.Text;
                // This mode reads the second step combo, whose items ("1 godz.", "Jak czynne", "24
                // godz.") differ from nrCzynneSkok, so the two modes store different text sets.
                Properties.Settings.Default.oknoWypozyczalniaCzynneSkok      = this.nrCzynneSkokWypozyczalnia.Text;

                // Months to load before and after the current date (0–12 each) and the vehicle
                // list cap (20–1000), all held in the hidden-by-default group gbWypozyczalnia.
                Properties.Settings.Default.tabelaRezerwacjeDoczytujTyl      = (int)this.nrDoczytTyl.Value;
                Properties.Settings.Default.tabelaRezerwacjeDoczytujPrzod    = (int)this.nrDoczytPrzod.Value;
                Properties.Settings.Default.tabelaRezerwacjePojazdyMax       = (int)this.nrMaxPojazdy.Value;
                Properties.Settings.Default.tabelaRezerwacjeDynamiczneTimeLine = this.chWypDynamicznaLiniaCzasu.Checked;

            }

            // Service orders mode: row height, frozen column, extra filter checkboxes, left width,
            // list options and the lower panel height.
            if (tryb == "serwis")
            {
                Properties.Settings.Default.oknoZleceniaSerwisWysokoscWierszy        = (int)this.nrWys.Value;
                // A restart warning appears only when the frozen column moves left, e.g. a stored
                // 5 replaced by 2; raising it from 2 to 5 saves with no message.
                if (Properties.Settings.Default.oknoZleceniaSerwisKolumnaZamrozona > (int)this.nrZamrozona.Value)
                {
                    MessageBox.Show("Uruchom ponownie program aby zastosować zmiany.");
                }
                // Written after the comparison above, because writing first would make the stored
                // and new values equal and the warning could never show.
                Properties.Settings.Default.oknoZleceniaSerwisKolumnaZamrozona      = (int)this.nrZamrozona.Value;
                Properties.Settings.Default.filtrySerwisPodtyp                       = this.cbSerwisPodtyp.Checked;
                Properties.Settings.Default.filtrySerwisWystawil                     = this.cbSerwisWystawil.Checked;
                Properties.Settings.Default.filtrySerwisProwadzacy                   = this.cbSerwisProwadzacy.Checked;
                Properties.Settings.Default.filtrySerwisRodzaj                       = this.cbSerwisRodzaj.Checked;
                Properties.Settings.Default.filtrySerwisNadwozie                     = this.cbSerwisNadwozie.Checked;
                Properties.Settings.Default.filtrySerwisInstynkt                     = this.cbSerwisInstynkt.Checked;

                Properties.Settings.Default.tabelaZleceniaSerwisLewa1Szerokosc       = (int)this.nrLewaWstazka.Value;

                // These four filter/list keys are shared with "optyk" and "sprzedaz" (and the
                // colour ones with "optyk"), so a change in one mode carries over to the others.
                Properties.Settings.Default.filtrySzukaniePrzyrostowe                = this.chSzukaniePrzyrostowe.Checked;
                Properties.Settings.Default.filtrySumowanieKolumn                    = this.chSumowanieKolumn.Checked;
                Properties.Settings.Default.filtrySumowanieKolumnMulti               = this.chSumowanieKolumnMulti.Checked;
                Properties.Settings.Default.oknoSerwisDolnaWysokosc                  = (int)this.nrDolnaWstazka.Value;
                Properties.Settings.Default.filtryKolorPoTerminie                    = this.chKolorPoTerminie.Checked;
                Properties.Settings.Default.filtrySerwisTowary                       = this.cbSerwisTowary.Checked;
                Properties.Settings.Default.filtryKolorTyp                           = this.chKolorTyp.Checked;
                Properties.Settings.Default.filtryKolorTypPod                        = this.chKolorTypPod.Checked;
            }
            // Optician orders mode mirrors "serwis" but has no extra-filter checkboxes and uses
            // its own row height, frozen column, left width and lower height keys.
            if (tryb == "optyk")
            {
                Properties.Settings.Default.oknoZleceniaOptykWysokoscWierszy        = (int)this.nrWys.Value;
                if (Properties.Settings.Default.oknoZleceniaOptykKolumnaZamrozona > (int)this.nrZamrozona.Value)
                {
                    MessageBox.Show("Uruchom ponownie program aby zastosować zmiany.");
                }
                Properties.Settings.Default.oknoZleceniaOptykKolumnaZamrozona       = (int)this.nrZamrozona.Value;
                Properties.Settings.Default.tabelaZleceniaOptykLewa1Szerokosc        = (int)this.nrLewaWstazka.Value;

                Properties.Settings.Default.filtrySzukaniePrzyrostowe                = this.chSzukaniePrzyrostowe.Checked;
                Properties.Settings.Default.filtrySumowanieKolumn                    = this.chSumowanieKolumn.Checked;
                Properties.Settings.Default.filtrySumowanieKolumnMulti               = this.chSumowanieKolumnMulti.Checked;
                Properties.Settings.Default.oknoOptykDolnaWysokosc                   = (int)this.nrDolnaWstazka.Value;
                Properties.Settings.Default.filtryKolorPoTerminie                    = this.chKolorPoTerminie.Checked;
                Properties.Settings.Default.filtryKolorTyp                           = this.chKolorTyp.Checked;
                Properties.Settings.Default.filtryKolorTypPod                        = this.chKolorTypPod.Checked;
            }
            // Sales documents mode saves no colouring options, matching Load, which does not show
            // those checkboxes for it.
            if (tryb == "sprzedaz")
            {
                Properties.Settings.Default.oknoSprzedazDokumentyWysokoscWierszy    = (int)this.nrWys.Value;
                if (Properties.Settings.Default.oknoSprzedazDokumentyKolumnaZamrozona > (int)this.nrZamrozona.Value)
                {
                    MessageBox.Show("Uruchom ponownie program aby zastosować zmiany.");
                }
                Properties.Settings.Default.oknoSprzedazDokumentyKolumnaZamrozona   = (int)this.nrZamrozona.Value;

                Properties.Settings.Default.filtrySzukaniePrzyrostowe             = this.chSzukaniePrzyrostowe.Checked;
                Properties.Settings.Default.filtrySumowanieKolumn                    = this.chSumowanieKolumn.Checked;
                Properties.Settings.Default.filtrySumowanieKolumnMulti               = this.chSumowanieKolumnMulti.Checked;
                Properties.Settings.Default.oknoSprzedazDolnaWysokosc                = (int)this.nrDolnaWstazka.Value;
                Properties.Settings.Default.tabelaSprzedazDokumentyLewa1Szerokosc    = (int)this.nrLewaWstazka.Value;
            }
            // Runs for every mode, including an unmatched one, in which case it only re-saves
            // unchanged settings before the form closes.
            Properties.Settings.Default.Save();
            Close();
        }

        /// <summary>
        /// Moves the two group boxes into place, then reveals, relabels and fills the controls for
        /// the current mode. Each NumericUpDown range must be widened or narrowed before its Value
        /// is assigned, because a stored value outside the range makes the setter throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void KalendzrzSerwisUstawienia_Load(object sender, EventArgs e)
        {
            // Both group boxes are placed over the same area and widened to 340 pixels; this works
            // because no mode shows both, since only "serwis" shows gbFiltrySerwis and only
            // "wypozyczalnia" shows gbWypozyczalnia.
            gbFiltrySerwis.Location = new Point(12, 243);
            gbFiltrySerwis.Size = new Size(340, 113);
            gbWypozyczalnia.Location = new Point(12, 238);
            gbWypozyczalnia.Size = new Size(340, 121);

            // Stored values must fit the designer ranges here: width 38–250, height 20–200,
            // opening 6–11 and closing 16–22.
            if (tryb == "kalendarzserwis")
            {
                label1.Visible                  = true;
                label2.Visible                  = true;
                nrWys.Visible                   = true;
                nrSzer.Visible                  = true;
                nrCzynneSkok.Visible            = true;
                nrCzynneOd.Visible              = true;
                nrCzynneDo.Visible              = true;
                label5.Visible                  = true;
                nrCzynneDni.Visible             = true;
                btKolor.Visible                 = true;
                laKolor.Visible                 = true;
                btCzcionka.Visible              = true;
                laCzcionka.Visible              = true;
                chKolorTyp.Visible              = true;
                // These two checkboxes are relabelled for the calendar, and Save maps them to the
                // calendar keys for this mode only.
                chKolorTyp.Text                 = "Zezwalaj na zmiany terminu";
                chKolorTypPod.Visible           = true;
                chKolorTypPod.Text              = "Sprawdzaj zajętość";

                nrSzer.Value                    = Properties.Settings.Default.oknoTerminarzSzerokoscKolumn;
                nrWys.Value                     = Properties.Settings.Default.oknoTerminarzWysokoscWierszy;
                nrCzynneSkok.Text               = Properties.Settings.Default.oknoTerminarzCzynneSkok;
                nrCzynneDni.Text                = Properties.Settings.Default.oknoTerminarzCzynneDni;
                nrCzynneOd.Value                = Properties.Settings.Default.oknoTerminarzCzynneOd;
                nrCzynneDo.Value                = Properties.Settings.Default.oknoTerminarzCzynneDo;
                chKolorTyp.Checked              = Properties.Settings.Default.oknoTerminarzZmianaTerminu;
                chKolorTypPod.Checked           = Properties.Settings.Default.oknoTerminarzSprawdzajZajetosc;
            }
            // Same controls as the horizontal calendar plus the left panel width and the second
            // colour button; the two relabelled checkboxes stay hidden here.
            if (tryb == "kalendarzserwisPion")
            {
                label1.Visible = true;
                label2.Visible = true;
                nrWys.Visible = true;
                nrSzer.Visible = true;
                nrCzynneSkok.Visible = true;
                nrCzynneOd.Visible = true;
                nrCzynneDo.Visible = true;
                label5.Visible = true;
                nrCzynneDni.Visible = true;
               
                nrSzer.Value                    = Properties.Settings.Default.oknoTerminarzSzerokoscKolumnPion;
                nrWys.Value                     = Properties.Settings.Default.oknoTerminarzWysokoscWierszyPion;
                nrCzynneSkok.Text               = Properties.Settings.Default.oknoTerminarzCzynneSkok;
                nrCzynneDni.Text                = Properties.Settings.Default.oknoTerminarzCzynneDni;
                nrCzynneOd.Value                = Properties.Settings.Default.oknoTerminarzCzynneOd;
                nrCzynneDo.Value                = Properties.Settings.Default.oknoTerminarzCzynneDo;
                btKolor.Visible                 = true;
                laKolor.Visible                 = true;
                btCzcionka.Visible              = true;
                laCzcionka.Visible              = true;
                btKolorZparagonem.Visible       = true;
                laKolorZparagonem.Visible       = true;

                label4.Visible                  = true;
                // The maximum is raised from the designer's 510 to 1000 before the stored width is
                // assigned, so widths such as 800 load without throwing.
                nrLewaWstazka.Maximum           = 1000;         
                nrLewaWstazka.Visible           = true;

                nrLewaWstazka.Value             = Properties.Settings.Default.tabelaTimeZENVODORLewa1Szerokosc;
            }

            // Only the font, colour and left width controls are shown; the minimum is raised
            // before the stored width is read, so values below 280 are not allowed in this mode.
            if (tryb == "RestoZENVODOR")
            {
                btKolor.Visible = true;
                laKolor.Visible = true;
                btCzcionka.Visible = true;
                laCzcionka.Visible = true;

                label4.Visible = true;
                // With the designer default of 250, raising Minimum to 280 lifts the displayed
                // value to 280 until the stored width replaces it on the next line.
                nrLewaWstazka.Minimum = 280;
                nrLewaWstazka.Visible = true;

                nrLewaWstazka.Value = Properties.Settings.Default.tabelaRestoZENVODORLewa1Szerokosc;
            }

            // Service mode shows the row height, frozen column, left width, reset button and the
            // extra-filter group, and loads each from its own keys.
            if (tryb == "serwis")
            {
                label2.Visible                          = true;
                nrWys.Visible                           = true;
                label4.Visible                          = true;
                nrLewaWstazka.Visible                   = true;
                nrWys.Value                             = Properties.Settings.Default.oknoZleceniaSerwisWysokoscWierszy;
                label3.Visible                          = true;
                nrZamrozona.Visible                     = true;
                // The designer range 38–70 would reject typical frozen-column numbers; narrowing
                // it to 0–15 first lets, for example, a stored 1 load without an exception.
                nrZamrozona.Minimum                     = 0;
                nrZamrozona.Maximum                     = 15;
                nrLewaWstazka.Value                     = Properties.Settings.Default.tabelaZleceniaSerwisLewa1Szerokosc;
                nrZamrozona.Value                       = Properties.Settings.Default.oknoZleceniaSerwisKolumnaZamrozona;
                button2.Visible                         = true;
                gbFiltrySerwis.Visible                  = true;
                // For the "Urządzenia" profile only the captions change; the checkbox states are
                // still saved under filtrySerwisRodzaj and filtrySerwisNadwozie.
                if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                {
                    cbSerwisRodzaj.Text = "Grupa";
                    cbSerwisNadwozie.Text = "Rodzaj";
                }
                  cbSerwisPodtyp.Checked                  = Properties.Settings.Default.filtrySerwisPodtyp;
                  cbSerwisWystawil.Checked                = Properties.Settings.Default.filtrySerwisWystawil;
                  cbSerwisProwadzacy.Checked              = Properties.Settings.Default.filtrySerwisProwadzacy;
                  cbSerwisRodzaj.Checked                  = Properties.Settings.Default.filtrySerwisRodzaj;
                  cbSerwisNadwozie.Checked                = Properties.Settings.Default.filtrySerwisNadwozie;
                  cbSerwisInstynkt.Checked                = Properties.Settings.Default.filtrySerwisInstynkt;
                  cbSerwisTowary.Checked                  = Properties.Settings.Default.filtrySerwisTowary;
                  chSzukaniePrzyrostowe.Visible           = true;
                  chSzukaniePrzyrostowe.Checked           = Properties.Settings.Default.filtrySzukaniePrzyrostowe;
                  chSumowanieKolumn.Visible               = true;
                  chSumowanieKolumn.Checked               = Properties.Settings.Default.filtrySumowanieKolumn;
                  chSumowanieKolumnMulti.Visible          = true;
                  chSumowanieKolumnMulti.Checked          = Properties.Settings.Default.filtrySumowanieKolumnMulti;
                  label6.Visible                          = true;
                  nrDolnaWstazka.Visible                  = true;
                  nrDolnaWstazka.Value                    = Properties.Settings.Default.oknoSerwisDolnaWysokosc;
                  chKolorPoTerminie.Visible               = true;
                  chKolorPoTerminie.Checked               = Properties.Settings.Default.filtryKolorPoTerminie;
                  chKolorTyp.Visible                      = true;
                  chKolorTyp.Checked                      = Properties.Settings.Default.filtryKolorTyp;
                  chKolorTypPod.Visible                   = true;
                  chKolorTypPod.Checked                   = Properties.Settings.Default.filtryKolorTypPod;

            }
            // Sales mode loads its own row height, frozen column and panel sizes, plus the list
            // options shared with the other order modes.
            if (tryb == "sprzedaz")
            {
                label2.Visible = true;
                nrWys.Visible = true;
              nrWys.Value                             = Properties.Settings.Default.oknoSprzedazDokumentyWysokoscWierszy;
                label3.Visible                       = true;
                nrZamrozona.Visible                = true;
                // Same reason as in "serwis": the range is set to 0–15 before the stored frozen
                // column is assigned.
                nrZamrozona.Minimum                  = 0;
                nrZamrozona.Maximum                  = 15;
                nrZamrozona.Value                    = Properties.Settings.Default.oknoSprzedazDokumentyKolumnaZamrozona;
              button2.Visible                           = true;
                chSzukaniePrzyrostowe.Visible           = true;
                chSzukaniePrzyrostowe.Checked           = Properties.Settings.Default.filtrySzukaniePrzyrostowe;
                chSumowanieKolumn.Visible               = true;
                chSumowanieKolumn.Checked               = Properties.Settings.Default.filtrySumowanieKolumn;
                chSumowanieKolumnMulti.Visible          = true;
                chSumowanieKolumnMulti.Checked          = Properties.Settings.Default.filtrySumowanieKolumnMulti;
                label6.Visible                          = true;
                nrDolnaWstazka.Visible                  = true;
                nrDolnaWstazka.Value                    = Properties.Settings.Default.oknoSprzedazDolnaWysokosc;

                nrLewaWstazka.Visible                   = true;
                label4.Visible                          = true;
                nrLewaWstazka.Value                     = Properties.Settings.Default.tabelaSprzedazDokumentyLewa1Szerokosc;

            }
            // Optician mode repeats the service setup without the extra-filter group, reading the
            // Optyk-specific keys for sizes and the frozen column.
            if (tryb == "optyk")
            {
                label2.Visible                      = true;
                nrWys.Visible                       = true;
                label4.Visible                      = true;
                nrLewaWstazka.Visible               = true;
                nrWys.Value                         = Properties.Settings.Default.oknoZleceniaOptykWysokoscWierszy;
                label3.Visible                      = true;
                nrZamrozona.Visible                 = true;
                nrZamrozona.Minimum                 = 0;
                nrZamrozona.Maximum                 = 15;
                nrLewaWstazka.Value                 = Properties.Settings.Default.tabelaZleceniaOptykLewa1Szerokosc;
                nrZamrozona.Value                   = Properties.Settings.Default.oknoZleceniaOptykKolumnaZamrozona;
                button2.Visible                     = true;
                chSzukaniePrzyrostowe.Visible       = true;
                chSzukaniePrzyrostowe.Checked       = Properties.Settings.Default.filtrySzukaniePrzyrostowe;
                chSumowanieKolumn.Visible           = true;
                chSumowanieKolumn.Checked           = Properties.Settings.Default.filtrySumowanieKolumn;
                chSumowanieKolumnMulti.Visible      = true;
                chSumowanieKolumnMulti.Checked      = Properties.Settings.Default.filtrySumowanieKolumnMulti;
                label6.Visible                      = true;
                nrDolnaWstazka.Visible              = true;
                nrDolnaWstazka.Value                = Properties.Settings.Default.oknoOptykDolnaWysokosc;
                chKolorPoTerminie.Visible           = true;
                chKolorPoTerminie.Checked           = Properties.Settings.Default.filtryKolorPoTerminie;
                chKolorTyp.Visible                  = true;
                chKolorTyp.Checked                  = Properties.Settings.Default.filtryKolorTyp;
                chKolorTypPod.Visible               = true;
                chKolorTypPod.Checked               = Properties.Settings.Default.filtryKolorTypPod;
            }

            // Rental mode sets new height and width ranges before loading its stored grid size,
            // then reveals the rental group box and the opening-hours controls.
            if (tryb == "wypozyczalnia")
            {
                label1.Visible = true;
                label2.Visible = true;
                // The designer's value of 30 is below the new minimum of 45; if raising Minimum
                // throws, the catch sets the value to 75 instead.
                try
                {
                    nrWys.Minimum = 45;
                }
                catch
                {
                    nrWys.Value = 75;
                };

                
                nrWys.Visible = true;
                // The width range is narrowed to 45–100 before the stored width is loaded, so
                // stored widths must fall inside it.
                nrSzer.Minimum = 45;
                nrSzer.Maximum = 100;
                nrSzer.Visible = true;
                nrSzer.Value = Properties.Settings.Default.oknoWypozyczalniaSzerokoscKolumn;
                nrWys.Value = Properties.Settings.Default.oknoWypozyczalniaWysokoscWierszy;
                gbWypozyczalnia.Visible = true;

                // These controls keep their designer ranges, 0–12 months each way and 20–1000
                // vehicles, and stored values must fall inside them.
                nrDoczytTyl.Value                                   = Properties.Settings.Default.tabelaRezerwacjeDoczytujTyl;
                nrDoczytPrzod.Value                                 = Properties.Settings.Default.tabelaRezerwacjeDoczytujPrzod;
                nrMaxPojazdy.Value                                  = Properties.Settings.Default.tabelaRezerwacjePojazdyMax;
                chWypDynamicznaLiniaCzasu.Checked                   = Properties.Settings.Default.tabelaRezerwacjeDynamiczneTimeLine;
                // The "Urządzenia" profile only changes the captions; the same sort and
                // maximum-count keys are read and saved.
                if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                {
                    chWypSortujPoNazwie.Text = "Sortuj po nazwie urządzenia";
                    label10.Text = "Maksymalna ilość urządzeń na liście:";
                }
                chWypSortujPoNazwie.Checked = Properties.Settings.Default.oknoWypozyczalniaSortujPoNazwie;
                chScrollPosredni.Checked = Properties.Settings.Default.oknoWypozyczalniaScrollPosredni;
                chRokMc.Checked = Properties.Settings.Default.oknoWypozyczalniaRokMc;
                label6.Visible = true;
                nrDolnaWstazka.Visible = true;
                nrDolnaWstazka.Value = Properties.Settings.Default.oknoWypozyczalniaDolnaWysokosc;
                label5.Visible = true;
                nrCzynneOd.Visible = true;
                nrCzynneDo.Visible = true;
                nrCzynneDni.Visible = true;
                // This mode shows the second step combo, not nrCzynneSkok, matching the key Save
                // writes for it.
                nrCzynneSkokWypozyczalnia.Visible = true;

                nrCzynneOd.Value = Properties.Settings.Default.oknoWypozyczalniaCzynneOd;
                nrCzynneDo.Value = Properties.Settings.Default.oknoWypozyczalniaCzynneDo;
                nrCzynneDni.Text = Properties.Settings.Default.oknoWypozyczalniaCzynneDni;
                nrCzynneSkokWypozyczalnia.Text = Properties.Settings.Default.oknoWypozyczalniaCzynneSkok;

                btCzcionka.Visible = true;
                laCzcionka.Visible = true;
                // The reset button shown here clears the rental list layouts in button2_Click
                // rather than any frozen-column setting.
                button2.Visible = true;
        }
    }
  
        /// <summary>
        /// Clears the stored table layout strings for the current mode and saves them at once,
        /// independent of the Save button; the cleared layouts take effect only after a program
        /// restart. It does nothing in the calendar and Resto modes.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (tryb == "serwis")
            {
                Properties.Settings.Default.tabelaZleceniaSerwis                = "";
                Properties.Settings.Default.tabelaZleceniaSerwisKolejnosc       = "";
                // The control is set to 1 as well, so that a later click on Save writes 1 again
                // instead of restoring the old frozen column.
                nrZamrozona.Value                                               = 1;
                Properties.Settings.Default.oknoZleceniaSerwisKolumnaZamrozona  = 1;
                Properties.Settings.Default.tabelaZleceniaSerwisSzczegoly       = "";
                // Saving here makes the reset stick even if the dialog is then closed without
                // pressing Save.
                Properties.Settings.Default.Save();
                MessageBox.Show("Tabela przywrócona do podstawowych ustawień.\r\nTa zmiana wymaga ponownego uruchomienia programu.");
            }

            // Rental mode clears the column order, sort and width strings of both the vehicle list
            // and the reservation list; there is no frozen column to reset.
            if (tryb == "wypozyczalnia")
            {
                Properties.Settings.Default.tabelaRezListaPojazdowKolumnaKolejnosc     = "";
                Properties.Settings.Default.tabelaRezListaPojazdowKolumnaSort           = "";
                Properties.Settings.Default.tabelaRezListaPojazdowKolumnaSzerokosc   = "";
                Properties.Settings.Default.tabelaRezListaRezerwKolumnaKolejnosc         = "";
                Properties.Settings.Default.tabelaRezListaRezerwKolumnaSort               = "";
                Properties.Settings.Default.tabelaRezListaRezerwKolumnaSzerokosc       = "";
                Properties.Settings.Default.Save();
                MessageBox.Show("Tabela przywrócona do podstawowych ustawień.\r\nTa zmiana wymaga ponownego uruchomienia programu.");
            }

            if (tryb == "optyk")
            {
                Properties.Settings.Default.tabelaZleceniaOptyk                 = "";
                Properties.Settings.Default.tabelaZleceniaOptykKolejnosc        = "";
                nrZamrozona.Value                                               = 1;
                Properties.Settings.Default.oknoZleceniaOptykKolumnaZamrozona   = 1;
                Properties.Settings.Default.tabelaZleceniaOptykSzczegoly        = "";
                Properties.Settings.Default.Save();
                MessageBox.Show("Tabela przywrócona do podstawowych ustawień.\r\nTa zmiana wymaga ponownego uruchomienia programu.");
            }

            if (tryb == "sprzedaz")
            {
                Properties.Settings.Default.tabelaSprzedazDokumenty                 = "";
                Properties.Settings.Default.tabelaSprzedazDokumentyKolejnosc        = "";
                nrZamrozona.Value                                                   = 1;
                Properties.Settings.Default.oknoSprzedazDokumentyKolumnaZamrozona   = 1;
                Properties.Settings.Default.tabelaSprzedazDokumentySzczegoly        = "";
                Properties.Settings.Default.Save();
                MessageBox.Show("Tabela przywrócona do podstawowych ustawień.\r\nTa zmiana wymaga ponownego uruchomienia programu.");
            }
        }

        /// <summary>
        /// Shows a restart warning whenever the checkbox is clicked with the mouse; a keyboard
        /// toggle raises no MouseClick, so it shows no tip.
        /// </summary>
        private void chSumowanieKolumn_MouseClick(object sender, MouseEventArgs e)
        {
            ToolTip tt = new ToolTip();
            tt.ToolTipTitle = "Sumowanie kolumn";
            tt.ToolTipIcon = ToolTipIcon.Warning;
            // A new ToolTip is created on each click and shown 50 pixels right of and below the
            // checkbox's corner for 3000 ms.
            tt.Show("\r\nZmiana wymaga ponownego uruchomienia programu.", this.chSumowanieKolumn, 50, 50, 3000);
        }

        /// <summary>
        /// Picks the main colour and stores it in the database rather than in Settings, so it takes
        /// effect even if the dialog is then closed without Save.
        /// </summary>
        private void btKolor_Click(object sender, EventArgs e)
        {
            if (tryb == "kalendarzserwis" || tryb=="kalendarzserwisPion" || tryb=="RestoZENVODOR")
            {
                ColorDialog dialog1 = new ColorDialog();
                dialog1.FullOpen = true;
                // The full colour dialog opens on kolor; choosing Cancel leaves the database
                // untouched.
                dialog1.Color = kolor;

                if (dialog1.ShowDialog() == DialogResult.OK)
                {
                    // Opens a new connection from the stored connection string for this single
                    // update and closes it once the update completes.
                    SqlConnection conn1 = new SqlConnection(Program.Properties.Settings.Default.connectString);
                    conn1.Open();
                    // Overwrites the three value columns of the fixed row with id 90020; the
                    // parameters keep the colour values out of the SQL text.
                    String cmd = " update " + "[zenvodor_wyp_ustawienia]" + " set [us_wartosc1]=@wartosc1,[us_wartosc2]=@wartosc2,[us_wartosc3]=@wartosc3 where [us_id]=90020";
                    SqlCommand comm1 = new SqlCommand(cmd, conn1);
                    // Each channel is stored as decimal text, e.g. a colour of (255, 128, 0)
                    // becomes "255", "128" and "0".
                    comm1.Parameters.AddWithValue("@wartosc1", dialog1.Color.R.ToString());
                    comm1.Parameters.AddWithValue("@wartosc2", dialog1.Color.G.ToString());
                    comm1.Parameters.AddWithValue("@wartosc3", dialog1.Color.B.ToString());
                    // A CommandTimeout of 0 makes the update wait without a time limit.
                    comm1.CommandTimeout = 0;
                    comm1.ExecuteNonQuery();
                    conn1.Close();
                }                
            }
        }

        /// <summary>
        /// Edits the table font for the current mode and saves it at once. The two calendar modes
        /// share one font setting, and Resto and rental use their own; any error, e.g. from a font
        /// the dialog cannot use, is reported in a message box.
        /// </summary>
        private void btCzcionka_Click(object sender, EventArgs e)
        {
            if (tryb == "kalendarzserwis" || tryb == "kalendarzserwisPion")
            {
                try
                {
                    fontDialog1.Font = Program.Properties.Settings.Default.tabelaTerminarzSerwisCzcionka;
                    // The dialog result is ignored; after Cancel, fontDialog1.Font still holds the
                    // font seeded above, so the same font is written back.
                    fontDialog1.ShowDialog();
                    Program.Properties.Settings.Default.tabelaTerminarzSerwisCzcionka = fontDialog1.Font;
                    Properties.Settings.Default.Save();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            // Resto mode stores its own font under a separate key from the calendar modes.
            if (tryb == "RestoZENVODOR")
            {
                try
                {
                    fontDialog1.Font = Program.Properties.Settings.Default.tabelaRestoZENVODORCzcionka;
                    fontDialog1.ShowDialog();
                    Program.Properties.Settings.Default.tabelaRestoZENVODORCzcionka = fontDialog1.Font;
                    Properties.Settings.Default.Save();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            // Rental mode stores the font used by its list under its own key.
            if (tryb == "wypozyczalnia")
            {
                try
                {
                    fontDialog1.Font = Program.Properties.Settings.Default.tabelaRezListaKolumnaCzcionka;
                    fontDialog1.ShowDialog();
                    Program.Properties.Settings.Default.tabelaRezListaKolumnaCzcionka = fontDialog1.Font;
                    Properties.Settings.Default.Save();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same flow as btKolor_Click but for the second colour, seeded from kolorParagon and
        /// written to row 90030. It reacts only in the two calendar modes, and Load makes the
        /// button visible only in "kalendarzserwisPion".
        /// </summary>
        private void btKolorZparagonem_Click(object sender, EventArgs e)
        {
            if (tryb == "kalendarzserwis" || tryb == "kalendarzserwisPion")
            {
                ColorDialog dialog1 = new ColorDialog();
                dialog1.FullOpen = true;
                dialog1.Color = kolorParagon;

                if (dialog1.ShowDialog() == DialogResult.OK)
                {
                    SqlConnection conn1 = new SqlConnection(Program.Properties.Settings.Default.connectString);
                    conn1.Open();
                    // The same update as for the main colour, differing only in the row id it
                    // targets.
                    String cmd = " update " + "[zenvodor_wyp_ustawienia]" + " set [us_wartosc1]=@wartosc1,[us_wartosc2]=@wartosc2,[us_wartosc3]=@wartosc3 where [us_id]=90030";
                    SqlCommand comm1 = new SqlCommand(cmd, conn1);
                    comm1.Parameters.AddWithValue("@wartosc1", dialog1.Color.R.ToString());
                    comm1.Parameters.AddWithValue("@wartosc2", dialog1.Color.G.ToString());
                    comm1.Parameters.AddWithValue("@wartosc3", dialog1.Color.B.ToString());
                    comm1.CommandTimeout = 0;
                    comm1.ExecuteNonQuery();
                    conn1.Close();
                }
            }
        }
    }
}
