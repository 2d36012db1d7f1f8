/*
 * Event handlers for the service-calendar form. They keep the date pickers and the month calendar
 * on the same day range, and they open the booking dialog for a free grid slot or for a selected
 * appointment. After a dialog returns OK, the grid or calendar data is reloaded, except while the
 * wczytuje flag is set. While buWizytaDodaj is enabled, a pending web visit pre-fills the new
 * booking, and the visit can then be marked as read in a remote MySQL table after a ping check.
 * Adding a customer follows the programWspolpraca setting: a local dialog, an external helper
 * process reached by launch or by a database request row, or a GT object. Window range, position
 * and size are saved to settings when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Program.Properties;

namespace Program
{
  public partial class KalendarzSerwis : Form
  {
    /// <summary>
    /// The range is inclusive, so the end is the start plus nrDniPlus - 1 days. For example, a
    /// value of 7 starting on day 1 ends on day 7.
    /// </summary>
    private void nrDniPlus_ValueChanged(object sender, EventArgs e)
    {
      dtKalDo.Value = dtKalOd.Value.AddDays(Convert.ToDouble(nrDniPlus.Value - 1));
    }

    /// <summary>
    /// Moving the start shifts both the month-calendar highlight and dtKalDo by the same nrDniPlus
    /// - 1 offset, so the length of the range stays fixed.
    /// </summary>
    private void dtKalOd_ValueChanged(object sender, EventArgs e)
    {
      // monthCalendar1_DateChanged copies SelectionStart back into dtKalOd, so the picker and the
      // calendar are linked in both directions.
      monthCalendar1.SelectionStart = dtKalOd.Value;
      monthCalendar1.SelectionEnd = dtKalOd.Value.AddDays(Convert.ToInt16(nrDniPlus.Value - 1));
      dtKalDo.Value = dtKalOd.Value.AddDays(Convert.ToDouble(nrDniPlus.Value - 1));
    }

    /// <summary>
    /// Returns the selected appointment id as a string, or "0" when there is none. Sources are
    /// checked in order: a value chosen in cbSzukaj, then the appointment selected in calendarView1
    /// when it is visible, then the text of the current grid cell.
    /// </summary>
    private string wybraneID(string id)
    {
      id = "0";
      if (this.cbSzukaj.SelectedValue != null)
        id = this.cbSzukaj.SelectedValue.ToString();
      else if (this.calendarView1.Visible)
      {
        try
        {
          // First throws when no appointment is selected, and the catch turns that into "0".
          DevComponents.DotNetBar.Schedule.AppointmentView appointmentView = this.calendarView1.SelectedAppointments.First<DevComponents.DotNetBar.Schedule.AppointmentView>();
          if (appointmentView != null)
          {
            DevComponents.Schedule.Model.Appointment appointment = appointmentView.Appointment;
            id = appointment.Id.ToString();
          }
          else
            id = "0";
        }
        catch
        {
          id = "0";
        }
      }
      else
      {
        try
        {
          // Only the first space-separated word of the cell counts, with brackets removed. For
          // example, "(123) text" gives "123". A non-numeric first word, or a null cell, throws
          // and yields "0". Zero or a negative number also becomes "0".
          foreach (string czesc in this.dgvKalenSerwis.CurrentCell.Value.ToString().Split(' '))
          {
            id = czesc.Replace("(", "").Replace(")", "");
            if (Convert.ToInt32(id) < 1)
              id = "0";
            break;
          }
        }
        catch
        {
          id = "0";
        }
      }
      return id;
    }

    /// <summary>
    /// Opens the add dialog for the selected grid cell. The slot's date and time come from the
    /// column Name, and the station comes from the row.
    /// </summary>
    private void cmdNew1_Click(object sender, EventArgs e)
    {
      // CurrentRow is null when the grid has no rows, so the check throws and the catch reports
      // that the branch has no stations.
      try
      {
        if (this.dgvKalenSerwis.CurrentRow.Index < 0)
          return;
      }
      catch
      {
        MessageBox.Show("Brak stanowisk dla oddziału. Proszę dodać stanowiska.");
        return;
      }
      KalendarzSerwisAdd kalendarzSerwisAdd = new KalendarzSerwisAdd();
      try
      {
        // A non-empty cell means the slot is taken. A null Value throws here and is swallowed, so
        // a null cell counts as free.
        if (this.dgvKalenSerwis.CurrentCell.Value.ToString() != "")
        {
          MessageBox.Show("Termin zajęty\r\nProsze zaznaczyć wolny termin");
          return;
        }
      }
      catch
      {
      }
      // After '-', '.' and spaces are removed, the first eight characters of the column name must
      // read as yyyyMMdd. That value becomes both the start date and the end date.
      DateTime result = DateTime.ParseExact(this.dgvKalenSerwis.Columns[this.dgvKalenSerwis.CurrentCell.ColumnIndex].Name.ToString().Replace("-", "").Replace(".", "").Replace(" ", "").Remove(8), "yyyyMMdd", CultureInfo.InvariantCulture);
      kalendarzSerwisAdd.dtKalOd.Value = result;
      kalendarzSerwisAdd.dtKalDo.Value = result;
      try
      {
        kalendarzSerwisAdd.rez_stanowiskoId = this.dgvKalenSerwis.CurrentRow.Cells["stanowisko"].Value.ToString();
        kalendarzSerwisAdd.cbStanowiska.SelectedValue = kalendarzSerwisAdd.rez_stanowiskoId;
        // The rest of the column name after the first eight characters (with '-' and spaces
        // removed) is the slot time. It goes into both time boxes, so the booking starts and ends
        // at that slot.
        kalendarzSerwisAdd.dtKalOdG.Text = this.dgvKalenSerwis.Columns[this.dgvKalenSerwis.CurrentCell.ColumnIndex].Name.ToString().Replace("-", "").Replace(" ", "").Remove(0, 8);
        kalendarzSerwisAdd.dtKalDoG.Text = this.dgvKalenSerwis.Columns[this.dgvKalenSerwis.CurrentCell.ColumnIndex].Name.ToString().Replace("-", "").Replace(" ", "").Remove(0, 8);
      }
      catch
      {
        // If the row has no "stanowisko" value or the time text cannot be read, the station id
        // falls back to "0".
        kalendarzSerwisAdd.rez_stanowiskoId = "0";
      }
      // An enabled buWizytaDodaj marks a pending web visit. The found customer and vehicle are
      // copied only when their id boxes are filled, while the fault text, phone and e-mail are
      // always copied.
      if (this.buWizytaDodaj.Enabled)
      {
        if (this.textIdKh.Text != "")
        {
          kalendarzSerwisAdd.textKhId.Text = this.textIdKh.Text;
          kalendarzSerwisAdd.lbSymbol.Text = this.laZnalezionoKhDaneSymbol.Text;
          kalendarzSerwisAdd.lbNazwa.Text = this.laZnalezionoKhDaneNazwa.Text;
        }
        if (this.textIdPoj.Text != "")
        {
          kalendarzSerwisAdd.textPojID.Text = this.textIdPoj.Text;
          kalendarzSerwisAdd.textPojNrRej.Text = this.laZnalezionoPojNrrej.Text;
          kalendarzSerwisAdd.textPojMarka.Text = this.laZnalezionoPojMarka.Text;
          kalendarzSerwisAdd.textPojModel.Text = this.laZnalezionoPojModel.Text;
        }
        kalendarzSerwisAdd.rZgloszenieKlienta.Text = this.textUsterka.Text;
        kalendarzSerwisAdd.textZlTelefon.Text = this.textTel.Text;
        kalendarzSerwisAdd.textEmail.Text = this.textEmail.Text;
      }
      kalendarzSerwisAdd.kolozWizyt = this.kolozWizyt;
      kalendarzSerwisAdd.ShowDialog();
      if (kalendarzSerwisAdd.DialogResult != DialogResult.OK)
        return;
      // Reload only when the booking was saved and no load is in progress.
      if (!this.wczytuje)
        this.tabela_rezerwacje();
      // Marking the web visit as read is offered only while it is still pending and the user
      // answers Yes.
      if (!this.buWizytaDodaj.Enabled || MessageBox.Show("Dodano wizytę z www czy zmienić status na Odczytane", "Zmiana stausu wizyty www", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
        return;
      if (!this.czyJestInternet())
      {
        MessageBox.Show("Brak dostępu do internetu");
      }
      else
      {
        // The button is disabled before the remote update runs. Even if the update fails, the
        // visit stops counting as pending in this form, and the prompt will not appear again.
        this.buWizytaDodaj.Enabled = false;
        this.oznaczWizyteWwwOdczytana();
      }
    }

    // wizyta z www (textWizytaId) oznaczona w bazie www jako odczytana; false, gdy zapis się nie udał
    private bool oznaczWizyteWwwOdczytana()
    {
      // A new connection with a 5-second connect timeout is created on every call, and the finally
      // block closes it on every path.
      MySqlConnection mySqlConnection = new MySqlConnection("server=db.example;database=serwis_zlecenia;uid=<db-user>;password=<db-password>; connectiontimeout = 5");
      try
      {
        mySqlConnection.Open();
        MySqlCommand mySqlCommand = new MySqlCommand("update zl_wizyty set wi_wstatus=1 where wi_wId=@wId", mySqlConnection);
        // The visit id is bound as a parameter straight from textWizytaId, without conversion.
        mySqlCommand.Parameters.AddWithValue("@wId", this.textWizytaId.Text);
        mySqlCommand.ExecuteNonQuery();
        return true;
      }
      catch (Exception ex)
      {
        MessageBox.Show("Błąd zmiany statusu wizyty www:\r\n" + ex.Message);
        return false;
      }
      finally
      {
        mySqlConnection.Close();
      }
    }

    /// <summary>
    /// Internet check that pings the host stored in settings. It returns true only for a round trip
    /// strictly between 0 and 5000 ms. Replies that report 0 ms, and any exception from Send, give
    /// false.
    /// </summary>
    private bool czyJestInternet()
    {
      try
      {
        PingReply pingReply = new Ping().Send(Properties.Settings.Default.programDostepDoInternetuAdres);
        return pingReply.RoundtripTime > 0L && pingReply.RoundtripTime < 5000L;
      }
      catch (Exception)
      {
        return false;
      }
    }

    /// <summary>
    /// Double-clicking the grid goes through the edit handler, which falls back to adding when the
    /// cell holds no positive id.
    /// </summary>
    private void dgvKalenSerwis_CellDoubleClick(object sender, DataGridViewCellEventArgs e) => this.tBtPopraw_Click(null, null);

    /// <summary>
    /// Persists the day count, position and size, so the next opening of the window can restore
    /// them.
    /// </summary>
    private void KalendarzSerwis_FormClosing(object sender, FormClosingEventArgs e)
    {
      Settings.Default.oknoTerminarzZakresDni = this.nrDniPlus.Value;
      Settings.Default.oknoTerminarzLokalizacja = this.Location;
      Settings.Default.oknoTerminarzWielkosc = this.Size;
      Settings.Default.Save();
    }

    /// <summary>
    /// Sizes the layout panel to the form minus a fixed margin: 20 px narrower and 150 px shorter.
    /// The Resize handler applies the same sizing.
    /// </summary>
    private void KalendarzSerwis_ResizeEnd(object sender, EventArgs e)
    {
      this.tableLayoutPanel1.Width = this.Width - 20;
      this.tableLayoutPanel1.Height = this.Height - 150;
    }

    /// <summary>
    /// Same sizing as ResizeEnd, applied during the resize as well.
    /// </summary>
    private void KalendarzSerwis_Resize(object sender, EventArgs e)
    {
      this.tableLayoutPanel1.Width = this.Width - 20;
      this.tableLayoutPanel1.Height = this.Height - 150;
    }

    private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
    {
    }

    /// <summary>
    /// Picking a day moves dtKalOd, whose handler then recomputes the end date and the calendar
    /// selection.
    /// </summary>
    private void monthCalendar1_DateChanged(object sender, DateRangeEventArgs e) => this.dtKalOd.Value = this.monthCalendar1.SelectionStart;

    /// <summary>
    /// After the settings dialog closes, the handler re-reads the calendar settings before
    /// reloading the calendar data, the visit colours and the grid. It skips all of this while a
    /// load is in progress.
    /// </summary>
    private void btUstawienia_Click(object sender, EventArgs e)
    {
      new KalendzrzSerwisUstawienia()
      {
        tryb = "kalendarzserwis",
        kolor = this.kolozWizyt
      }.ShowDialog();
      if (this.wczytuje)
        return;
      this.ustawnieniaKalendarza();
      // The date range is passed as the picker text with '-' removed.
      this.tabela_rezerwacjeCalendarz(this.dtKalOd.Text.Replace("-", ""), this.dtKalDo.Text.Replace("-", ""), false);
      this.kolorWizytOdczyt();
      this.tabela_rezerwacje();
    }

    private void btOdswiez_Click(object sender, EventArgs e)
    {
      if (this.wczytuje)
        return;
      this.tabela_rezerwacjeCalendarz(this.dtKalOd.Text.Replace("-", ""), this.dtKalDo.Text.Replace("-", ""), false);
      this.tabela_rezerwacje();
    }

    /// <summary>
    /// KeyData.ToString includes any modifiers (for example "F11, Shift"), so only a bare F11 opens
    /// the scratch form and only a bare Escape closes the window.
    /// </summary>
    private void KalendarzSerwis_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyData.ToString() == "F11")
      {
        new brudnopis().Show();
      }
      if (!(e.KeyData.ToString() == "Escape"))
        return;
      this.Close();
    }

    private void btZestawienia_Click(object sender, EventArgs e)
    {
      new Zestawienia().ShowDialog();
    }

    /// <summary>
    /// Adds nothing itself. It shows a 5-second balloon hint at the right edge of panelMenu,
    /// because adding is done by double-clicking a grid slot.
    /// </summary>
    private void buWizytaDodaj_Click(object sender, EventArgs e)
    {
      this.toolTip1.ToolTipTitle = "Dodaj spotkanie z www";
      this.toolTip1.ToolTipIcon = ToolTipIcon.Info;
      this.toolTip1.IsBalloon = true;
      this.toolTip1.Show("Aby dodać spotkanie kliknij 2x we właściwy punkt (kwadracik) w tabeli", this.panelMenu, this.panelMenu.Width, 0, 5000);
    }

    private void btJakDodac_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show("Aby dodać do własnej strony umawienie wizyt\r\npodaj swojemu informatykowi \r\nadres strony www do wklejenia w \"ifame\" \r\nKliknij TAK, aby umówić wizytę przez Własną stronę www\r\n\r\nNastępnie wybierz w oknie głównym informator \"Wizyty z www - NOWE\" \r\nlub poczekaj ok. 5 min. na odpowiedni komunikat w programie.", "Jak zrobić umawianie wizyt", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
        return;
      // The page opened depends on programWybrany and programWybranyPrzeznaczenie, and its wID is
      // SubiektNIP followed by ProgramSymbolZlec. Any other combination opens nothing.
      if (Settings.Default.programWybrany == "SerwisGT")
      {
        if (Settings.Default.programWybranyPrzeznaczenie == "Samochody")
          Process.Start("http://online.valranex.example/zgloszenia/pojazdy/?wID=" + Settings.Default.SubiektNIP + Settings.Default.ProgramSymbolZlec);
        if (!(Settings.Default.programWybranyPrzeznaczenie == "Urządzenia"))
          return;
        Process.Start("http://online.valranex.example/zgloszenia/urzadzenia/?wID=" + Settings.Default.SubiektNIP + Settings.Default.ProgramSymbolZlec);
      }
      else
      {
        if (!(Settings.Default.programWybrany == "Optyk"))
          return;
        Process.Start("http://online.valranex.example/zgloszenia/optyk/?wID=" + Settings.Default.SubiektNIP + Settings.Default.ProgramSymbolZlec);
      }
    }

    /// <summary>
    /// Looks through the processes in the current session for one named nexo004wpf. On the first
    /// match it calls ShowWindow on that process's main window and returns true. Any exception
    /// while reading the processes gives false.
    /// </summary>
    private bool WpfCzyUruchomiony()
    {
      string str = "";
      try
      {
        foreach (Process process in Process.GetProcesses().Where<Process>(p => p.SessionId == Process.GetCurrentProcess().SessionId))
        {
          str = str + process.ProcessName + "\r\n";
          if (process.ProcessName == "nexo004wpf")
          {
            KalendarzSerwis.ShowWindow(process.MainWindowHandle, 1);
            return true;
          }
        }
        return false;
      }
      catch (Exception)
      {
        return false;
      }
    }

    /// <summary>
    /// Passes a request to the helper by writing one row keyed by nazwakomputera. The delete and
    /// insert run in one batch, so this code leaves at most one row per computer name.
    /// </summary>
    private void WpfZdrzenie(
      string nexo_connect,
      string nexo_sqlSerwer,
      string nexo_sqlBaza,
      string nexo_sqlLogowanie,
      string nexo_sqlLogin,
      string nexo_sqlHaslo,
      string nexo_subiektLogin,
      string nexo_subiektHaslo,
      string nexo_program,
      string nexo_zdarzenie,
      string nexo_idGlowne,
      string nexo_subiektOddzial,
      string nexo_subiektMagazyn,
      string nexo_przeznaczenie,
      string nexo_dfOpoznienie,
      string nexo_utrzymujPolaczenie)
    {
      try
      {
        SqlConnection sqlConnection = new SqlConnection(Settings.Default.connectString);
        string cmdText = @"
delete from zenvodor_wyp_nexoZdarzenia where nexo_user=@nexo_user

INSERT INTO [zenvodor_wyp_nexoZdarzenia]
           ([nexo_user]
           ,[nexo_connect]
           ,[nexo_sqlSerwer]
           ,[nexo_sqlBaza]
           ,[nexo_sqlLogowanie]
           ,[nexo_sqlLogin]
           ,[nexo_sqlHaslo]
           ,[nexo_subiektLogin]
           ,[nexo_subiektHaslo]
           ,[nexo_program]
           ,[nexo_zdarzenie]
           ,[nexo_idGlowne]
           ,[nexo_subiektOddzial]
           ,[nexo_subiektMagazyn]
           ,[nexo_przeznaczenie]
           ,[nexo_dfOpoznienie]
           ,[nexo_utrzymujPolaczenie])
     VALUES
           (@nexo_user
           ,@nexo_connect
           ,@nexo_sqlSerwer
           ,@nexo_sqlBaza
           ,@nexo_sqlLogowanie
           ,@nexo_sqlLogin
           ,@nexo_sqlHaslo
           ,@nexo_subiektLogin
           ,@nexo_subiektHaslo
           ,@nexo_program
           ,@nexo_zdarzenie
           ,@nexo_idGlowne
           ,@nexo_subiektOddzial
           ,@nexo_subiektMagazyn
           ,@nexo_przeznaczenie
           ,@nexo_dfOpoznienie
           ,@nexo_utrzymujPolaczenie)";
        SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection);
        // Every value has null mapped to "" and every "<>" removed, so "a<>b" is stored as "ab".
        Action<string, string> dodajParametr = (nazwa, wartosc) => sqlCommand.Parameters.AddWithValue(nazwa, (wartosc ?? "").Replace("<>", ""));
        dodajParametr("@nexo_user", this.nazwakomputera);
        dodajParametr("@nexo_connect", nexo_connect);
        dodajParametr("@nexo_sqlSerwer", nexo_sqlSerwer);
        dodajParametr("@nexo_sqlBaza", nexo_sqlBaza);
        dodajParametr("@nexo_sqlLogowanie", nexo_sqlLogowanie);
        dodajParametr("@nexo_sqlLogin", nexo_sqlLogin);
        dodajParametr("@nexo_sqlHaslo", nexo_sqlHaslo);
        dodajParametr("@nexo_subiektLogin", nexo_subiektLogin);
        dodajParametr("@nexo_subiektHaslo", nexo_subiektHaslo);
        dodajParametr("@nexo_program", nexo_program);
        dodajParametr("@nexo_zdarzenie", nexo_zdarzenie);
        dodajParametr("@nexo_idGlowne", nexo_idGlowne);
        dodajParametr("@nexo_subiektOddzial", nexo_subiektOddzial);
        dodajParametr("@nexo_subiektMagazyn", nexo_subiektMagazyn);
        dodajParametr("@nexo_przeznaczenie", nexo_przeznaczenie);
        // The delay column is always written as "0" here; the nexo_dfOpoznienie argument is not
        // used.
        dodajParametr("@nexo_dfOpoznienie", "0");
        dodajParametr("@nexo_utrzymujPolaczenie", nexo_utrzymujPolaczenie);
        try
        {
          // A failed Open is swallowed, and ExecuteNonQuery then throws on the closed connection.
          // The outer catch shows the error message in that case.
          sqlConnection.Open();
        }
        catch
        {
        }
        sqlCommand.ExecuteNonQuery();
        try
        {
          sqlConnection.Close();
        }
        catch
        {
        }
      }
      catch
      {
        MessageBox.Show("Błąd dodania zdarzenia do NEXO");
      }
    }

    /// <summary>
    /// Adds a customer built from the web-visit fields. The route is chosen by the exact text of
    /// programWspolpraca, and any other value does nothing.
    /// </summary>
    private void btWizytaKlientAdd_Click(object sender, EventArgs e)
    {
      if (Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
      {
        klientAdd klientAdd = new klientAdd();
        klientAdd.nazwapelna.Text = this.textNazwa.Text;
        // The tax number fills both the tax-number field and the symbol field.
        klientAdd.nip.Text = this.textNip.Text;
        klientAdd.symbol.Text = this.textNip.Text;
        klientAdd.kod.Text = this.textKod.Text;
        klientAdd.miejscowosc.Text = this.textMiasto.Text;
        klientAdd.ulica.Text = this.textUlica.Text;
        klientAdd.textTelefon.Text = this.textTel.Text;
        klientAdd.email.Text = this.textEmail.Text;
        klientAdd.ShowDialog();
      }
      else
      {
        if (Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
        {
          bool uruchomiony = false;
          // The running helper is searched for only when SubiektUruchamianie is set. Otherwise the
          // helper is always launched fresh.
          if (Settings.Default.SubiektUruchamianie)
            uruchomiony = this.WpfCzyUruchomiony();
          if (uruchomiony)
          {
            // If a helper is already running, a "dodajkontrahenta" request row is written for it,
            // and the message box holds this form until the user is done.
            this.WpfZdrzenie(Settings.Default.connectString, AppSettingManager.GetApplicationSettingActual("sqlSerwer"), AppSettingManager.GetApplicationSettingActual("sqlBaza"), AppSettingManager.GetApplicationSettingActual("sqlLogowanie"), AppSettingManager.GetApplicationSettingActual("sqlUser"), AppSettingManager.GetApplicationSettingActual("sqlPass"), Settings.Default.subiektLoginNEXO, Settings.Default.programUzytkownikHaslo, Settings.Default.programWybrany, "dodajkontrahenta", "0", Settings.Default.SubiektOdzialSymbol, Settings.Default.SubiektMagazynSymbol, Settings.Default.programWybranyPrzeznaczenie, Settings.Default.DfCzasOpoznienia.ToString(), Convert.ToInt16(Settings.Default.SubiektUruchamianie).ToString());
            MessageBox.Show("Kliknij OK gdy zakończysz pracę z NEXO");
          }
          if (!uruchomiony)
          {
            try
            {
              string str = "";
              // Builds 16 quoted arguments in the same order as the WpfZdrzenie parameters, each
              // preceded by a space. Convert.ToInt16 of the bool gives "1" or "0". Unlike the
              // request row, this passes DfCzasOpoznienia as the delay.
              string arguments = str + " \"" + Settings.Default.connectString + "\"" + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"" + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"" + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"" + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"" + " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"" + " \"" + Settings.Default.subiektLoginNEXO + "\"" + " \"" + Settings.Default.programUzytkownikHaslo + "\"" + " \"" + Settings.Default.programWybrany + "\"" + " \"dodajkontrahenta\"" + " \"0\"" + " \"" + Settings.Default.SubiektOdzialSymbol + "\"" + " \"" + Settings.Default.SubiektMagazynSymbol + "\"" + " \"" + Settings.Default.programWybranyPrzeznaczenie + "\"" + " \"" + Settings.Default.DfCzasOpoznienia.ToString() + "\"" + " \"" + Convert.ToInt16(Settings.Default.SubiektUruchamianie).ToString() + "\"";
              string path = Application.StartupPath + "\\nexo\\nexo004wpf.exe";
              Process process = new Process();
              process.StartInfo.Arguments = arguments;
              process.StartInfo.FileName = path;
              process.StartInfo.WorkingDirectory = Path.GetDirectoryName(path);
              process.Start();
              // When the helper is not kept running, WaitForExit blocks this form until the helper
              // exits. Otherwise the user confirms through a message box.
              if (!Settings.Default.SubiektUruchamianie)
              {
                process.WaitForExit();
              }
              else
              {
                MessageBox.Show("Pierwsze uruchomienie NEXO może trwać długo.\r\nKliknij OK gdy zakończysz pracę z NEXO");
              }
            }
            catch
            {
              // Any failure to start the executable from the nexo subfolder is reported as a
              // missing add-on.
              MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Subiekt NEXO \r\ndostępny na stronie www produktu ");
            }
          }
        }
        else
        {
          if (!(Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT"))
            return;
          InsERT.GT gt = new InsERT.GT();
          gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
          gt.Serwer = AppSettingManager.GetApplicationSettingActual("sqlSerwer");
          gt.Baza = AppSettingManager.GetApplicationSettingActual("sqlBaza");
          // Windows authentication is used only when the stored sqlLogowanie text is exactly
          // "True". Otherwise the SQL user and password are set.
          if (AppSettingManager.GetApplicationSettingActual("sqlLogowanie") == "True")
          {
            gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
          }
          else
          {
            gt.Uzytkownik = AppSettingManager.GetApplicationSettingActual("sqlUser");
            gt.UzytkownikHaslo = AppSettingManager.GetApplicationSettingActual("sqlPass");
          }
          gt.Operator = Settings.Default.programUzytkownikNazwiskoImie;
          gt.OperatorHaslo = Settings.Default.programUzytkownikHaslo;
          InsERT.Subiekt subiekt = null;
          try
          {
            // SubiektUruchamianie selects which of the two argument pairs Uruchom receives.
            if (Settings.Default.SubiektUruchamianie)
            {
              subiekt = (InsERT.Subiekt) gt.Uruchom(1, 3);
            }
            else
            {
              subiekt = (InsERT.Subiekt) gt.Uruchom(2, 4);
            }
            InsERT.KontrahenciManager kontrahenciManager = subiekt.KontrahenciManager;
            // The main window is hidden, and a new contractor is filled from the visit fields,
            // again using the tax number as the symbol.
            subiekt.Okno.Widoczne = false;
            InsERT.Kontrahent kontrahent = kontrahenciManager.DodajKontrahenta();
            kontrahent.Nazwa = this.textNazwa.Text;
            kontrahent.NazwaPelna = this.textNazwa.Text;
            kontrahent.NIP = this.textNip.Text;
            kontrahent.Symbol = this.textNip.Text;
            kontrahent.KodPocztowy = this.textKod.Text;
            kontrahent.Miejscowosc = this.textMiasto.Text;
            kontrahent.Ulica = this.textUlica.Text;
            kontrahent.Email = this.textEmail.Text;
            kontrahent.Typ = 2;
            kontrahent.Wyswietl(true);
            kontrahent.Zamknij();
          }
          catch (Exception ex)
          {
            MessageBox.Show("Błąd dodawania: \r\n" + ex.Message);
          }
          finally
          {
            try
            {
              // Zakoncz runs even after an error. If Uruchom failed, subiekt is null and the
              // resulting exception is swallowed.
              subiekt.Zakoncz();
            }
            catch
            {
            }
          }
        }
      }
    }

    /// <summary>
    /// Opens the vehicle dialog in add mode with no owner, using khId "0".
    /// </summary>
    private void btWizytaPojazdAdd_Click(object sender, EventArgs e)
    {
      pojazdyAdd pojazdyAdd = new pojazdyAdd();
      pojazdyAdd.dodawanie = true;
      pojazdyAdd.textKhId.Text = "0";
      pojazdyAdd.textRej.Text = this.textNrrej.Text;
      // For devices, the entered number goes into the VIN box and the registration box is cleared.
      if (Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
      {
        pojazdyAdd.textRej.Text = "";
        pojazdyAdd.textNrVin.Text = this.textNrrej.Text;
      }
      pojazdyAdd.textMarka.Text = this.textMarka.Text;
      pojazdyAdd.textModel.Text = this.textModel.Text;
      pojazdyAdd.ShowDialog();
    }

    /// <summary>
    /// Undoes an automatic match by phone or e-mail after the user confirms; the default answer is
    /// No. Clearing textIdKh stops cmdNew1_Click from copying that customer, and the add-customer
    /// button is enabled again.
    /// </summary>
    private void laZnalezionoKh_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show("Czy to są błędne dane?\r\n\r\n" + this.laZnalezionoKhDaneSymbol.Text + "\r\n" + this.laZnalezionoKhDaneNazwa.Text, "Dane sparowane po telefonie i/lub e-mail", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
        return;
      this.textIdKh.Text = "";
      this.laZnalezionoKh.Text = "";
      this.laZnalezionoKhDaneSymbol.Text = "";
      this.laZnalezionoKhDaneNazwa.Text = "";
      this.btWizytaKlientAdd.Enabled = true;
    }

    /// <summary>
    /// Undoes the vehicle match in the same way. With textIdPoj empty, the vehicle is no longer
    /// copied into a new booking.
    /// </summary>
    private void laZnalezionoPoj_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show("Czy to są błędne dane?\r\n\r\n" + this.laZnalezionoPojNrrej.Text + "\r\n" + this.laZnalezionoPojMarka.Text + " " + this.laZnalezionoPojModel.Text, "Dane sparowane po numerze", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
        return;
      this.textIdPoj.Text = "";
      this.laZnalezionoPoj.Text = "";
      this.laZnalezionoPojNrrej.Text = "";
      this.laZnalezionoPojMarka.Text = "";
      this.laZnalezionoPojModel.Text = "";
      this.btWizytaPojazdAdd.Enabled = true;
    }

    /// <summary>
    /// Marks the web visit as read without booking it. The question is asked even if no visit is
    /// pending, and the handler then returns.
    /// </summary>
    private void laWizytaOdczytana_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show("Oznaczyć wizytę jako odczytaną?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes || !this.buWizytaDodaj.Enabled)
        return;
      if (!this.czyJestInternet())
      {
        MessageBox.Show("Brak dostępu do internetu");
      }
      else
      {
        this.buWizytaDodaj.Enabled = false;
        // The form closes only when the remote update succeeded.
        if (this.oznaczWizyteWwwOdczytana())
          this.Close();
      }
    }

    /// <summary>
    /// Chooses the add path by which view is visible: the grid or the calendar.
    /// </summary>
    private void tBtDodaj_Click(object sender, EventArgs e)
    {
      if (this.dgvKalenSerwis.Visible)
        this.cmdNew1_Click(null, null);
      else
        this.calendarView1_MouseDoubleClick(null, null);
    }

    /// <summary>
    /// Edits the selected booking. In the grid, an id of zero falls through to the add path. In
    /// that case this dialog is never shown, its DialogResult stays None and no reload happens
    /// here, because cmdNew1_Click reloads by itself.
    /// </summary>
    private void tBtPopraw_Click(object sender, EventArgs e)
    {
      KalendarzSerwisAdd kalendarzSerwisAdd = new KalendarzSerwisAdd();
      kalendarzSerwisAdd.dodawanie = false;
      if (this.dgvKalenSerwis.Visible)
      {
        kalendarzSerwisAdd.rez_nr = this.wybraneID("0");
        if (Convert.ToInt32(this.wybraneID("0")) > 0)
        {
          kalendarzSerwisAdd.kolozWizyt = this.kolozWizyt;
          kalendarzSerwisAdd.ShowDialog();
        }
        else
          this.cmdNew1_Click(null, null);
        if (kalendarzSerwisAdd.DialogResult != DialogResult.OK || this.wczytuje)
          return;
        this.tabela_rezerwacje();
      }
      else
      {
        // In the calendar view, an empty selection makes First throw, and the catch ends the
        // handler silently. A saved edit refreshes both views through btOdswiez_Click.
        try
        {
          DevComponents.DotNetBar.Schedule.AppointmentView appointmentView = this.calendarView1.SelectedAppointments.First<DevComponents.DotNetBar.Schedule.AppointmentView>();
          if (this.calendarView1.SelectedAppointments == null)
            return;
          DevComponents.Schedule.Model.Appointment appointment = appointmentView.Appointment;
          kalendarzSerwisAdd.rez_nr = appointment.Id.ToString();
          if (Convert.ToInt32(kalendarzSerwisAdd.rez_nr) <= 0)
            return;
          kalendarzSerwisAdd.kolozWizyt = this.kolozWizyt;
          kalendarzSerwisAdd.ShowDialog();
          if (kalendarzSerwisAdd.DialogResult != DialogResult.OK || this.wczytuje)
            return;
          this.btOdswiez_Click(null, null);
        }
        catch
        {
        }
      }
    }
  }
}
