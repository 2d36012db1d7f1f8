/*
 * Handles a set of ribbon and menu actions on the main form: issuing rental contracts for one or
 * several reservations, opening, adding, editing and deleting attachments for service, optician
 * and sales records, adding a history note while freeing a document lock, starting an external JPK
 * exporter, and running the notification panel. Most handlers open a modal form, check its
 * DialogResult and then reload the details or grid they came from. The notification panel is
 * rebuilt by pcPowiadomieniaOdswiez_Click, which keeps the selection and scroll position, and
 * timerPowiadomienia_Tick calls it repeatedly to open the panel and raise desktop alerts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO; //czytanie plików
using System.Net.Mail; //wysyłanie poczty
using System.Diagnostics;
using System.ServiceModel;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Linq.Expressions;
using System.Drawing.Imaging; //flaga
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MySql.Data.MySqlClient;
using DevComponents;
using System.Xml.Serialization;
using System.Security;
using System.Xml.Linq;
using System.CodeDom.Compiler;

namespace Program {
	public partial class Form1 : Form {
		//-----------------------------------------------------------------------  
		//-----------------------------------------------------------------------  
		//-----------------------------------------------------------------------  extra
		//-----------------------------------------------------------------------  

		private void ribbonButton172_Click(object sender, EventArgs e) {
			// Resets the shared invoicing and print choices; wypiszUmowe writes back what the user
			// picked in each dialog, so in batch mode the first contract's choices are passed to
			// the following ones.
			umowaDataFakturowania = "stop";
			umowaDrukujPo = false;
			if (wypSzczWypRezSymbol.Text == "") { return; }
			// A reservation from another branch needs permission 91106001 and then a confirmation
			// whose default button is No.
			if(wypSzczWypRezSymbol.Text.ToString() != Program.Properties.Settings.Default.ProgramSymbolZlec)
			{
				if (!uprawnieniaOdczt("91106001")) { MessageBox.Show("Uwaga wystawiasz Umowę z innego oddziału niż Rezerwacja\r\n\r\n" +
					"Nie masz uprawnień do tej czynności. Zmień oddział", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return; }
				if (MessageBox.Show("Uwaga wystawiasz Umowę z innego oddziału niż Rezerwacja\r\n\r\n"+
					"Czy kontynuować?", "Uwaga",
					 MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No) { return; }
			}
			// Batch mode works only with several rows selected and the table in "Lista rezerwacji"
			// layout; otherwise the single selected reservation is used.
			if (dgvZleceniaLista.SelectedRows.Count > 1 && Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista rezerwacji")
			{
				bool autoZapisUmowy = false;
				string klientTmp = "";
				// Asks once when the selected rows belong to different clients: rows A, A, B
				// prompt at B, and Yes breaks out so no further prompt comes.
				foreach (DataGridViewRow selectedRow in dgvZleceniaLista.SelectedRows)
				{
					if(klientTmp != "" && klientTmp != selectedRow.Cells["Klient"].Value.ToString()) 
					{
						if (MessageBox.Show("Zaznaczyłeś rezerwacje różnych klientów, czy kontynuować?", "Uwaga",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) { 
							return; 
						}
						else { break; }
					}
					klientTmp = selectedRow.Cells["Klient"].Value.ToString();
				}
				// Reservations that already have a contract are skipped; the first contract issued
				// opens without auto save and every later one with it.
				foreach (DataGridViewRow selectedRow in dgvZleceniaLista.SelectedRows)
				{
					if (!zlecenieClass.czyUmowaDoRezerwacji(selectedRow.Cells["rez_id"].Value.ToString()))
					{
						wypiszUmowe(selectedRow.Cells["rez_id"].Value.ToString(), autoZapisUmowy, false, umowaDataFakturowania, umowaDrukujPo);
						autoZapisUmowy = true;
					}
				}
				// The list is reloaded once after the batch, since wypiszUmowe refreshes only when
				// it is checking against the details panel.
				tabela_rezerwacje(true);
			}
			else{ wypiszUmowe(wybraneID("0"), false, true, "stop", true); }//9 wypisuje umowe na szczegółach
		}
		/// <summary>
		/// Opens the contract form for a reservation, in edit mode when a contract already exists,
		/// and prints it after OK when asked. "0" means no reservation and does nothing; any
		/// failure after the contract lookup is swallowed and no form appears.
		/// </summary>
		private void wypiszUmowe(string idRezerwacji, bool autoZapis, bool sprawdzIdZeSzczegolem, string dataFakturowania, bool drukujPo)
		{
			if (idRezerwacji != "0")
			{
				string umowaNrPelny = "";
				string umowaId = "0";
				//-------------------------------
				//sprawdzenie czy umowa istnieje
				SqlConnection cn = new SqlConnection(polacz);
				cn.Open();
				// umo_idRez links a contract to its reservation; only the first match is used.
				SqlDataAdapter daa = new SqlDataAdapter("select * from zenvodor_wyp_umowy where umo_idRez = @idRez", cn);
				daa.SelectCommand.Parameters.AddWithValue("@idRez", idRezerwacji);
				DataTable dtt = new DataTable();
				daa.Fill(dtt);
				if (dtt.Rows.Count > 0)
				{
					umowaNrPelny = dtt.Rows[0]["umo_nrpelny"].ToString();
					umowaId = dtt.Rows[0]["umo_id"].ToString();
				}
				//-------------------------------
				//dodaj nową umowę
				try
				{
					daa = new SqlDataAdapter("select * from zenvodor_wyp__rezerwacje inner join zenvodor_wyp__sl_rezrodzaj on rez_rodzaj=rezr_id where rez_id= @idRez", cn);
					daa.SelectCommand.Parameters.AddWithValue("@idRez", idRezerwacji);
					dtt = new DataTable();
					daa.Fill(dtt);
					cn.Close();
					if (dtt.Rows.Count > 0)
					{
						// Client symbol, name and tax number are copied from the details panel, so
						// with the check on, the form opens only when that panel shows this same
						// reservation.
						if (sprawdzIdZeSzczegolem && wypSzczWypId.Text != idRezerwacji) { return; }
						Umowa f = new Umowa();
						f.dodawanie = true;
						f.lbRodzajUmowy.Text = dtt.Rows[0]["rezr_nazwa"].ToString();
						f.lbRodzajFakturowania.Text = dtt.Rows[0]["rezr_fakturowanie"].ToString();
						f.lbZlecNrPelny.Text = "Rezerwacja nr: "+ dtt.Rows[0]["rez_nrpelny"].ToString();
						f.textIdRezerwacja.Text = dtt.Rows[0]["rez_id"].ToString();
						f.textKhId.Text = dtt.Rows[0]["rez_platnikid"].ToString();
						f.lbSymbol.Text = wypSzczKhSymbol.Text;
						f.lbNazwa.Text = wypSzczKhNazwa.Text;
						f.lbMiasto.Visible = false;
						f.lbUlica.Visible = false;
						f.lbNip.Text = wypSzczKhNip.Text;

						// Dates are parsed by removing dashes and keeping eight characters, so
						// "yyyy-MM-dd hh:mm" becomes "yyyyMMdd"; a shorter value throws and ends
						// in the catch. Invoicing defaults to the reservation's end date.
						f.dtFakturowania.Value = DateTime.ParseExact(dtt.Rows[0]["rez_stop"].ToString().Replace("-", "").Remove(8), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
						f.dtUmowaOd.Value = DateTime.ParseExact(dtt.Rows[0]["rez_start"].ToString().Replace("-", "").Remove(8), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
						f.dtUmowaDo.Value = DateTime.ParseExact(dtt.Rows[0]["rez_stop"].ToString().Replace("-", "").Remove(8), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
						f.dtUmowaZwrot.Value = DateTime.ParseExact(dtt.Rows[0]["rez_stopOdbior"].ToString().Replace("-", "").Remove(8), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
						f.dataFakturowania = dataFakturowania;
						f.autoZapis = autoZapis;
						f.chDrukujPo.Checked = drukujPo;
						if (umowaNrPelny != "")
						{
							f.dodawanie = false;
							// Shows the existing number after "Umowa nr: ", without any "Umowa: "
							// prefix stored with it.
							f.lbUmowaNrPelny.Text = "Umowa nr: (AUTO)".Replace("(AUTO)", umowaNrPelny.Replace("Umowa: ", ""));
							f.textIdUmowa.Text = umowaId;
						}
						f.ShowDialog();
						// Choices are written back whatever the result, so a cancelled dialog
						// still sets what the next batch call receives.
						umowaDataFakturowania = f.dataFakturowania;
						umowaDrukujPo = f.chDrukujPo.Checked;
						if (f.DialogResult == DialogResult.OK)
						{
							if (sprawdzIdZeSzczegolem)
							{
								tabela_rezerwacje(true);
							}
							if (f.chDrukujPo.Checked) { drukujUmoweDoRezerwacji(idRezerwacji); }
						}
					}
				}
				catch { }
			} 
		}
		private void textSerwisFiltrTowar_KeyUp(object sender, KeyEventArgs e)
		{
			// KeyData text is exactly "Return" or "Space" only without modifiers, so Shift+Enter
			// does not start the search.
			if (e.KeyData.ToString() == "Return" || e.KeyData.ToString() == "Space") { btSzukajZlec_Click(null, null); }
		}
		private void tOptykTowar_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyData.ToString() == "Return" || e.KeyData.ToString() == "Space") { btOptSzukaj_Click(null, null); }
		}
		private void wypisujParagonyImienneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			wypisujParagonyImenneToolStripMenuItem_Click(null, null);
		}
		private void wypisujParagonyZwykleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			wypisujParagonyZwykłeToolStripMenuItem_Click(null, null);
		}
		

		#region pliki
		private void dgvFoto_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header row or column clicks (index -1) are ignored.
			if (e.RowIndex > -1 && e.ColumnIndex > -1)
			{
				biblioteka f = new biblioteka();
				f.odczytajPlik(dgvFoto.CurrentRow.Cells["pojf_id"].Value.ToString());
			}
		}
		private void btFotoDodaj_Click(object sender, EventArgs e)
		{
			try
			{
				// A new attachment is tied to the current service order's zl_id under type
				// "zlecSerw"; the details are reloaded only after OK, and errors are shown.
				bibliotekaDodaj f = new bibliotekaDodaj();
				f.idKartoteki = dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString();
				f.typKartoteki = "zlecSerw";
				f.ShowDialog();
				if (f.DialogResult == DialogResult.OK)
				{
					szczegolyZlecenia(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString());
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("błąd dodania foto: " + ex.Message.ToString());
			}
		}
		private void btFotoPopraw_Click(object sender, EventArgs e)
		{
			try
			{
				// The edit form is filled from the selected attachment row; pojf_id tells it which
				// record to update.
				bibliotekaDodaj f = new bibliotekaDodaj();
				f.idZdjecia = dgvFoto.CurrentRow.Cells["pojf_id"].Value.ToString();
				f.textfotosciezka.Text = dgvFoto.CurrentRow.Cells["Plik"].Value.ToString();
				f.laPlik.Text = dgvFoto.CurrentRow.Cells["Plik"].Value.ToString();
				f.textFotonazwa.Text = dgvFoto.CurrentRow.Cells["Nazwa"].Value.ToString();
				f.textFotoopis.Text = dgvFoto.CurrentRow.Cells["Opis"].Value.ToString();
				f.ShowDialog();
				if (f.DialogResult == DialogResult.OK)
				{
					szczegolyZlecenia(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString());
				}
			}
			catch { }
		}

		private void dgvFotoOptyk_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex > -1 && e.ColumnIndex > -1)
			{
				biblioteka f = new biblioteka();
				f.odczytajPlik(dgvFotoOptyk.CurrentRow.Cells["pojf_id"].Value.ToString());
			}
		}
		private void btFotoDodajOptyk_Click(object sender, EventArgs e)
		{
			try
			{
				bibliotekaDodaj f = new bibliotekaDodaj();
				// Optician orders use the same "zlecSerw" type, keyed by zl_id from dgvOptyk.
				f.idKartoteki =dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString();
				f.typKartoteki = "zlecSerw";
				f.ShowDialog();
				if (f.DialogResult == DialogResult.OK)
				{
					szczegolyZleceniaOptyk(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("błąd dodania foto: " + ex.Message.ToString());
			}
		}
		private void btFotoPoprawOptyk_Click(object sender, EventArgs e)
		{
			try
			{
				bibliotekaDodaj f = new bibliotekaDodaj();
				f.idZdjecia = dgvFotoOptyk.CurrentRow.Cells["pojf_id"].Value.ToString();
				f.textfotosciezka.Text = dgvFotoOptyk.CurrentRow.Cells["Plik"].Value.ToString();
				f.laPlik.Text = dgvFotoOptyk.CurrentRow.Cells["Plik"].Value.ToString();
				f.textFotonazwa.Text = dgvFotoOptyk.CurrentRow.Cells["Nazwa"].Value.ToString();
				f.textFotoopis.Text = dgvFotoOptyk.CurrentRow.Cells["Opis"].Value.ToString();
				f.ShowDialog();
				if (f.DialogResult == DialogResult.OK)
				{
					szczegolyZleceniaOptyk(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
				}
			}
			catch { }
		}

		private void dgvFotoSprzedaz_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex > -1 && e.ColumnIndex > -1)
			{
				biblioteka f = new biblioteka();
				f.odczytajPlik(dgvFotoSprzedaz.CurrentRow.Cells["pojf_id"].Value.ToString());
			}
		}
		private void btFotoDodajSprzedaz_Click(object sender, EventArgs e)
		{
			try
			{
				bibliotekaDodaj f = new bibliotekaDodaj();
				// Sales documents use type "dokSprz" keyed by dok_id.
				f.idKartoteki = dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString();
				f.typKartoteki = "dokSprz";
				f.ShowDialog();
				if (f.DialogResult == DialogResult.OK)
				{
					szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("błąd dodania foto: " + ex.Message.ToString());
			}
		}
		private void btFotoPoprawSprzedaz_Click(object sender, EventArgs e)
		{
			try
			{
				bibliotekaDodaj f = new bibliotekaDodaj();
				f.idZdjecia = dgvFotoSprzedaz.CurrentRow.Cells["pojf_id"].Value.ToString();
				f.textfotosciezka.Text = dgvFotoSprzedaz.CurrentRow.Cells["Plik"].Value.ToString();
				f.laPlik.Text = dgvFotoSprzedaz.CurrentRow.Cells["Plik"].Value.ToString();
				f.textFotonazwa.Text = dgvFotoSprzedaz.CurrentRow.Cells["Nazwa"].Value.ToString();
				f.textFotoopis.Text = dgvFotoSprzedaz.CurrentRow.Cells["Opis"].Value.ToString();
				f.ShowDialog();
				if (f.DialogResult == DialogResult.OK)
				{
					szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
				}
			}
			catch { }
		}
		private void btFotoUsunSprzedaz_Click(object sender, EventArgs e)
		{
			try
			{
				// Deletes only the database row of the selected attachment, after a confirmation
				// whose default button is No, then reloads the sales details.
				DialogResult dialogResult = MessageBox.Show("Usunąć plik : " + dgvFotoSprzedaz.CurrentRow.Cells["Nazwa"].Value.ToString() + "?", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
				if (dialogResult == DialogResult.Yes)
				{
					SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectString);
					conn.Open();
					SqlCommand command = new SqlCommand("delete from zenvodor_wyp_pojazdyFoto  where pojf_id= @pojfId", conn);
					command.Parameters.AddWithValue("@pojfId", dgvFotoSprzedaz.CurrentRow.Cells["pojf_id"].Value.ToString());
					command.ExecuteNonQuery();
					conn.Close();
					szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
				}
			}
			catch { }
		}

		private void ustawieniaStronyWwwToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ustawieniaWww f = new ustawieniaWww();
			f.ShowDialog();
		}
		#endregion

		#region rezerwacje rejestracja wozow
		private void ribbonButton177_Click(object sender, EventArgs e)
		{
			try
			{
				// The timer is started even when no reservation is selected; an id that does not
				// convert ends in the catch.
				timer1.Start();
				if (Convert.ToInt64(wybraneID("0")) > 0)
				{
					bibliotekaPliki f = new bibliotekaPliki();
					f.rodzajKartoteki = "rezWyp";
					f.idKartoteki = wybraneID("0");
					f.ShowDialog();
				}
			}
			catch { }
		}
		private void synchronizyjRezerwacjeZWwwToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ustawieniaWwwSynchronizacja f = new ustawieniaWwwSynchronizacja();
			// The tooltip with the changed record count appears only when synchronisation reports
			// success.
			if (f.rezerwacje(true))
			{
				toolTip11.ToolTipTitle = "Info";
				toolTip11.ToolTipIcon = ToolTipIcon.Info;
				toolTip11.Show("Zaktualizowano lub dodano: " + f.wykonano.ToString() + " rekordów", btUstawieniaWypTabela, btUstawieniaWypTabela.Width, 0, 5000);
			}
		}
		private void ribbonButton7_Click(object sender, EventArgs e)
		{
			synchronizyjRezerwacjeZWwwToolStripMenuItem_Click(null, null);
		}
		private void dtRezOd_Validated(object sender, EventArgs e)
		{
			// Both date pickers save the rental date range through the same method once their
			// value is validated.
			datyWypozyczalniaWgListyZapis();
		}

		private void dtRezDo_Validated(object sender, EventArgs e)
		{
			datyWypozyczalniaWgListyZapis();
		}
		#endregion

		#region rezerwacje informacje o wyglądzie strony www
		private void stronaWwwEdycjaStronyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			wyslijEmailEdycja w = new wyslijEmailEdycja();
			w.Text = "Edycja strony www";
			w.tryb = "www";
			w.ShowDialog();
		}
		#endregion

		#region powielanie zleceń
		private void powielZlecenieToolStripMenuItem_Click(object sender, EventArgs e)
		{
			poprawZlecenie(true);
		}
		#endregion
		#region historia
		/// <summary>
		/// Picks the grid and warning label by program mode; other modes do nothing. It asks for a
		/// note, prepends it to the order notes, then removes the lock row for this document and
		/// program.
		/// </summary>
		private void btHistoriaDodajSg_Click(object sender, EventArgs e)
		{
			DataGridView dgvZlecenia = null; Label laTytul = null;
			if (Properties.Settings.Default.programWybrany == "SerwisGT") { laTytul = label11; dgvZlecenia = dgvSerwisGt; }
			else if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja") { laTytul = label37; dgvZlecenia = dgvOptyk; }
			else if (Properties.Settings.Default.programWybrany == "Sprzedaż") { laTytul = laZakresyDatSprzedaz; dgvZlecenia = dgvSprzedazFV; }
			else { return; }

			try
			{
				long id = 0;
				// Service, optician and production modes use zl_id and sales uses dok_id; an empty
				// or missing current row throws and shows the warning tooltip.
				if (Properties.Settings.Default.programWybrany == "SerwisGT" || Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja") { id = Convert.ToInt64(dgvZlecenia.CurrentRow.Cells["zl_id"].Value.ToString()); }
				else if (Properties.Settings.Default.programWybrany == "Sprzedaż") { id = Convert.ToInt64(dgvZlecenia.CurrentRow.Cells["dok_id"].Value.ToString()); }
				if (id > 0)
				{
					// Runs only when czyEdytowanyDokumentZlecenie returns false for this id.
					if (!zlecenieClass.czyEdytowanyDokumentZlecenie(id.ToString()))
					{
						SqlConnection conn = new SqlConnection(polacz);
						conn.Open();
						ZlecenieHistoria f = new ZlecenieHistoria();
						f.ShowDialog();
						// In sales mode the dialog still opens but the note is not saved.
						if (f.DialogResult == DialogResult.OK && Properties.Settings.Default.programWybrany != "Sprzedaż")
						{
							// The note line is "date - text / user", apostrophes removed, followed
							// by a dashed separator and then the earlier notes, so the newest
							// entry stays on top.
							this.textHistoriaZleceniasg.Text = f.dateTimePicker1.Text + " - " + f.textBox1.Text.Replace("'", "") + " / " + Properties.Settings.Default.programUzytkownikNazwiskoImie + "\r\n------------------------------------------------------------------------------------------------------------\r\n" + this.textHistoriaZleceniasg.Text;
							string zapytanie2 = " update [zenvodor_wyp_SerZlecenia] set zl_notatka = @notatka where zl_id=" + id.ToString();
							SqlCommand cmd2 = new SqlCommand(zapytanie2, conn);
							cmd2.Parameters.AddWithValue("@notatka", this.textHistoriaZleceniasg.Text);
							cmd2.ExecuteNonQuery();
						}

						try
						{
							// The lock row is removed whether the dialog was confirmed or
							// cancelled.
							string zapytanie = "delete from  [zenvodor_wyp_zdok] where zd_dokid=" + id.ToString() + " and zd_program = @program ";
							SqlCommand cmd = new SqlCommand(zapytanie, conn);
							cmd.Parameters.AddWithValue("@program", Properties.Settings.Default.programWybrany);
							cmd.ExecuteNonQuery();
						}
						catch { MessageBox.Show("Błąd odblokowania dokumentu"); }
						conn.Close();
					}
				}
				else { 
					toolTip11.ToolTipTitle = "Zaznacz dokument";
					toolTip11.ToolTipIcon = ToolTipIcon.Warning;
					toolTip11.Show("\r\nProszę zaznaczyć zlecenie", laTytul, 50, 50, 3000);
				}
			}
			catch { 					
				toolTip11.ToolTipTitle = "Zaznacz dokument";
				toolTip11.ToolTipIcon = ToolTipIcon.Warning;
				toolTip11.Show("\r\nProszę zaznaczyć zlecenie", laTytul, 50, 50, 3000);
			}
		}
		#endregion

		#region jpk
		private void jPKVATToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Needs permission 000000000, a non-standard licence and a subscription whose yyyyMMdd
			// number is not lower than today's.
			if (!uprawnieniaOdczt("000000000"))
			{
				MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			if(Properties.Settings.Default.programStandard)
			{
				MessageBox.Show("Opcja dostępna tylko w wersji PRO.");
				return;
			}
			if (Properties.Settings.Default.programAbonamentData < Convert.ToInt64(DateTime.Now.ToString("yyyyMMdd")))
			{
				MessageBox.Show("Abonament na ulepszenia wygasł,\r\nopcja dostępna tylko dla posiadaczy aktywnego abonamentu.");
				return;
			}
     
			string Command_line = "";
			// First parameter: SQL Server connection string.
			string Connection_string = Properties.Settings.Default.connectString;
			// Passes the connection string and "JPK_VAT" as two quoted arguments to jpk.exe in the
			// jpk subfolder, which is also its working directory; the process is not waited for.
			Command_line +=  " \"" + Connection_string + "\"";
			Command_line +=  " \"JPK_VAT\"";
					
			string Launch_file = Application.StartupPath + "\\jpk\\jpk.exe";
			
			Process process = new Process();
			process.StartInfo.FileName = Launch_file;
			 process.StartInfo.Arguments = Command_line; 
			 process.StartInfo.WorkingDirectory = System.IO.Path.GetDirectoryName(Launch_file);
			 process.Start();
			
		}
		#endregion

		#region powiadomienia
		private void pcPowiadomieniaClose_Click(object sender, EventArgs e)
		{
			// Sets the reference time to now, so on the next refresh only notifications due by now
			// are listed.
			dtPowiadomienia.Value = DateTime.Now;
			panelPowiadomienia.Visible = false;
		}

		private void pcPowiadomieniaMin_Click(object sender, EventArgs e)
		{
			// Does nothing while the form is smaller than 999×699. Widths below 200 count as
			// collapsed.
			if (this.Width< 999 || this.Height< 699) { return; }

			pcPowiadomieniaOdswiez_Click(null, null);
			if(panelPowiadomienia.Width<200) 
			{
				pcPowiadomieniaMin.Image = Properties.Resources._002;
				// A saved size is used only if it is wider than 200 and taller than 300; otherwise
				// the panel is 333 wide and 300 pixels shorter than the form.
				if (Properties.Settings.Default.PanelPowiadomieniaWielkosc.Width>200 && Properties.Settings.Default.PanelPowiadomieniaWielkosc.Height > 300) { 
					panelPowiadomienia.Size = Properties.Settings.Default.PanelPowiadomieniaWielkosc; }
				else{ panelPowiadomienia.Size=new System.Drawing.Size(333, this.Height-300); }
			}
			else{
				dtPowiadomienia.Value = DateTime.Now;
				pcPowiadomieniaMin.Image = Properties.Resources.load;
				panelPowiadomienia.Size = new System.Drawing.Size(100, 30);
			}
			// Keeps the panel 30 pixels from the form's right edge, at the top.
			panelPowiadomienia.Location = new System.Drawing.Point(this.Width - panelPowiadomienia.Width-30, 1);
			panelPowiadomienia.Visible = true;
			panelPowiadomienia.BringToFront();
		}

		private void laPowiadomieniaTytul_Click(object sender, EventArgs e)
		{
			powiadomieniaOtwórzF9ToolStripMenuItem_Click(null, null);
		}

		private void pcPowiadomieniaDodaj_Click(object sender, EventArgs e)
		{
			try
			{
				powiadomienieDodaj f = new powiadomienieDodaj();
				f.ShowDialog();
				pcPowiadomieniaOdswiez_Click(null, null);
			}
			catch (Exception ex) { MessageBox.Show(ex.Message); }
		}

		/// <summary>
		/// Reloads the notifications for the current user, branch and purpose up to the chosen
		/// time, showing only one wrapped text column, and restores the selected row and scroll
		/// position when the panel is expanded. Any failure stops timerPowiadomienia.
		/// </summary>
		private void pcPowiadomieniaOdswiez_Click(object sender, EventArgs e)
		{
			try
			{
				// Skips the reload while several rows are selected, so a multi-selection is not
				// lost.
				if (dgvPowiadomienia.SelectedRows.Count >1) { return; }
				// A past time is moved up to now; a future time is kept, which also lists
				// notifications due up to it.
				if (dtPowiadomienia.Value < DateTime.Now) { dtPowiadomienia.Value=DateTime.Now; }
				string narzedzie = "0" ;
				try { narzedzie = dgvPowiadomienia.CurrentRow.Cells["pow_id"].Value.ToString(); } catch { }
				int pierwszywidoczny = dgvPowiadomienia.FirstDisplayedScrollingRowIndex;
				SqlConnection cn = new SqlConnection(Properties.Settings.Default.connectString);
				cn.Open();
				// The time text is built by inserting characters into pow_data, so "yyyyMMddHHmm"
				// becomes "yyyy-MM-dd godz.: HH:mm". "NOWE" marks rows with no read record for
				// this user, and the outer REPLACE calls drop an empty "-- " line and double line
				// breaks.
				SqlDataAdapter da = new SqlDataAdapter(@"
SELECT distinct [pow_id]
      , [pow_data]
      ,[pow_oddzial]
      ,[pow_uzytkownikId]
      ,[pow_doktyp]
      ,[pow_dokId]
      ,[pow_przeznaczenie]
      ,[pow_wiadomosc]
      ,[pow_dodalId]
	  , STUFF(STUFF(STUFF(STUFF(CONVERT(varchar(50),pow_data),5,0,'-'),8,0,'-'),11,0,' godz.: '),21,0,':') czas
	  ,replace (replace(STUFF(STUFF(STUFF(STUFF(CONVERT(varchar(50),pow_data),5,0,'-'),8,0,'-'),11,0,' godz.: '),21,0,':') 
	  + case when  CONVERT(varchar(50),isnull(powo_powId,-1)) ='-1' then ' NOWE' else ' Odczyt.' end
	  +' ('+pow_doktyp+')'
	  + CHAR(13)+CHAR(10) 
	  + left(pow_wiadomosc,100)
      + CHAR(13)+CHAR(10) 
	  + '-- ' + left(pow_wiadomoscMoja,200)
      + CHAR(13)+CHAR(10) 
	  + '  dodał: ' + pow_dodalNazwisko
      + CHAR(13)+CHAR(10)
	  ,CHAR(13)+CHAR(10)+ '-- '+ CHAR(13)+CHAR(10),CHAR(13)+CHAR(10))
	  ,CHAR(13)+CHAR(10)+ CHAR(13)+CHAR(10),CHAR(13)+CHAR(10))
	  [Powiadomienie]

  FROM [zenvodor_wyp_powiadomienia] left join zenvodor_wyp_powiadomieniaOdczytane on pow_id=powo_powId  
and powo_powUzytkownikId=@uzytkownikId where pow_oddzial in ('',@oddzial) and pow_data<=@data and pow_uzytkownikId in(-1,@uzytkownikId) and (pow_przeznaczenie=@przeznaczenie  or pow_przeznaczenie='') {odczytane} order by pow_data desc", cn);
				// With the read box unchecked, notifications this user has already read are left
				// out; otherwise the placeholder is just removed.
				if (!chPowiadomieniaOdczytane.Checked)
				{
					da.SelectCommand.CommandText = da.SelectCommand.CommandText.ToString().Replace("{odczytane}", " and pow_id not in (select powo_powid from zenvodor_wyp_powiadomieniaOdczytane where powo_powUzytkownikId=@uzytkownikId) ");
				}else{
				da.SelectCommand.CommandText = da.SelectCommand.CommandText.ToString().Replace("{odczytane}", "");
				}
				da.SelectCommand.Parameters.AddWithValue("@uzytkownikId", Properties.Settings.Default.programUzytkownikId);
				da.SelectCommand.Parameters.AddWithValue("@oddzial", Properties.Settings.Default.ProgramSymbolZlec);
				// The time is compared as a yyyyMMddHHmm number, so 13:05 ends in 1305.
				da.SelectCommand.Parameters.AddWithValue("@data", Convert.ToInt64(dtPowiadomienia.Value.ToString("yyyyMMddHHmm")));
				da.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie);
				DataTable dt = new DataTable();
				da.Fill(dt);
				cn.Close();
				dgvPowiadomienia.DataSource = dt;
				// The title label shows how many notifications are listed.
				laPowiadomieniaTytul.Text = dgvPowiadomienia.Rows.Count.ToString();
				foreach (DataGridViewColumn column in dgvPowiadomienia.Columns)
				{
					column.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
					if (column.Name != "Powiadomienie") { column.Visible = false; }
				}

				// Restores the selection only when the panel is open and expanded; rows no longer
				// listed are simply not found.
				if (narzedzie != "0" && panelPowiadomienia.Width > 200 && panelPowiadomienia.Visible)
				{
				foreach (DataGridViewRow gridRow in dgvPowiadomienia.Rows)
					{
						string idt = gridRow.Cells["pow_id"].Value.ToString();
						if (narzedzie == idt)
						{
							dgvPowiadomienia.CurrentCell = gridRow.Cells["Powiadomienie"];
							try { dgvPowiadomienia.FirstDisplayedScrollingRowIndex = pierwszywidoczny; } catch { }
							scrollBarCalendarz(3, "Powiadomienia");
							break;
						}
					}
				}
			}
			catch { timerPowiadomienia.Stop(); }
		}

		private void backPowiadomieniaTlo_DoWork(object sender, DoWorkEventArgs e)
		{

		}

		private void timerPowiadomienia_Tick(object sender, EventArgs e)
		{
			// Runs only while the form is active and connected. A hidden or collapsed panel always
			// shows unread notifications only.
			if (activeForm && polaczono)
			{
				if (!panelPowiadomienia.Visible || panelPowiadomienia.Width < 200)
				{
					chPowiadomieniaOdczytane.Checked = false;
				}
				string tmp = dgvPowiadomienia.Rows.Count.ToString();
				pcPowiadomieniaOdswiez_Click(null, null);
				// A hidden panel is opened as soon as any notification is listed.
				if (!panelPowiadomienia.Visible && dgvPowiadomienia.Rows.Count > 0)
				{
					powiadomieniaOtwórzF9ToolStripMenuItem_Click(null, null);
				}
				// A changed count while collapsed expands the panel and, if enabled, raises one
				// desktop alert per listed row with its pow_id as the alert id.
				if (dgvPowiadomienia.Rows.Count.ToString() != tmp && panelPowiadomienia.Visible && panelPowiadomienia.Width < 200)
				{
					pcPowiadomieniaMin_Click(null, null);
					if (Properties.Settings.Default.PanelPowiadomieniaDymki > 0)
					{
						foreach (DataGridViewRow row in dgvPowiadomienia.Rows)
						{
							DevComponents.DotNetBar.Controls.DesktopAlert.Show(row.Cells["Powiadomienie"].Value.ToString(), "\uF005", eSymbolSet.Awesome, Color.Empty, eDesktopAlertColor.Default, eAlertPosition.BottomRight, 6, Convert.ToInt64(row.Cells["pow_id"].Value.ToString()), new Action<long>(AlertClicked));
						}
					}
				}
			}
		}
		/// <summary>
		/// A clicked alert opens that notification for editing in a modal form.
		/// </summary>
		void AlertClicked(long alertId)
		{
			poprawPowiadomienie(alertId.ToString(), false);
		}
		/// <summary>
		/// Opens a notification in edit mode; from an alert it opens modeless and the list is
		/// reloaded at once, otherwise after the form closes.
		/// </summary>
		private void poprawPowiadomienie(string idPowiadomienia, bool zDymka)
		{
			powiadomienieDodaj f = new powiadomienieDodaj();
			f.idPow = idPowiadomienia;
			f.tryb = "popraw";
			if (zDymka) { f.Show(); } else { f.ShowDialog(); }
			pcPowiadomieniaOdswiez_Click(null, null);
		}
		private void pcPowiadomieniaPopraw_Click(object sender, EventArgs e)
		{
			try
			{
				poprawPowiadomienie(dgvPowiadomienia.CurrentRow.Cells["pow_id"].Value.ToString(), false);
			}
			catch(Exception ex) { MessageBox.Show(ex.Message); }	
		}
		#endregion
	}
}
