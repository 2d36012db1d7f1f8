/*
 * Event handlers for an invoice-style document form. They keep the status colours and field locks
 * in step with the selected status, and pass selected goods rows to a commission dialog or to SQL
 * price updates. They fill the vehicle, recipient and contact-person fields from lookup dialogs
 * and the database. Shared form state steers them: `dodawanie`, `wczytuje`, `WybranyOdebral` and
 * the `zmianyGridTowary` and `reczneMpp` flags. `textPojId` and `textKhId` work as triggers,
 * because their TextChanged handlers reload labels and lists.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Schedule.Model;
namespace Program
{
	public partial class fv : Form
	{
		/// <summary>
		/// Colours the status label and combo by the selected value. The "-10" and "-20" statuses
		/// are allowed only for the document types "WZv " and "PZv " (with the trailing space).
		/// </summary>
		private void cbStatus_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbStatus.SelectedValue == (object)"1")
			{
				laStatus.ForeColor = Color.Green;
				cbStatus.ForeColor = Color.Green;
				return;
			}
			if (cbStatus.SelectedValue == (object)"0")
			{
				laStatus.ForeColor = Color.Red;
				cbStatus.ForeColor = Color.Red;
				return;
			}
			if (cbStatus.SelectedValue == (object)"10")
			{
				laStatus.ForeColor = Color.OrangeRed;
				cbStatus.ForeColor = Color.OrangeRed;
				return;
			}
			if (cbStatus.SelectedValue == (object)"-10")
			{
				// On a type mismatch a tooltip appears and the selection reverts to "1". Otherwise
				// the status is applied and the form is locked.
				if (zDokumentuTyp != "WZv ")
				{
					toolTip1.ToolTipTitle = "Uwaga";
					toolTip1.ToolTipIcon = ToolTipIcon.Info;
					toolTip1.Show("Nie można wybrać tego statusu zmieniono na Wykonany\r\n", cbStatus, cbStatus.Width, 0, 5000);
					cbStatus.SelectedValue = "1";
					return;
				}
				laStatus.ForeColor = Color.OrangeRed;
				cbStatus.ForeColor = Color.OrangeRed;
				// Locks the status combo, both panels, groupBox3 and both grids (read-only, no row
				// deletion), so the document can't be edited in this status.
				cbStatus.Enabled = false;
				groupBox3.Enabled = false;
				panel3.Enabled = false;
				dgvTowary.ReadOnly = true;
				dgvTowary.AllowUserToDeleteRows = false;
				dgvMaterialy.ReadOnly = true;
				dgvMaterialy.AllowUserToDeleteRows = false;
				panel10.Enabled = false;
			}
			else if (cbStatus.SelectedValue == (object)"-20")
			{
				if (zDokumentuTyp != "PZv ")
				{
					toolTip1.ToolTipTitle = "Uwaga";
					toolTip1.ToolTipIcon = ToolTipIcon.Info;
					toolTip1.Show("Nie można wybrać tego statusu zmieniono na Wykonany\r\n", cbStatus, cbStatus.Width, 0, 5000);
					cbStatus.SelectedValue = "1";
					return;
				}
				laStatus.ForeColor = Color.OrangeRed;
				cbStatus.ForeColor = Color.OrangeRed;
				cbStatus.Enabled = false;
				groupBox3.Enabled = false;
				panel3.Enabled = false;
				dgvTowary.ReadOnly = true;
				dgvTowary.AllowUserToDeleteRows = false;
				dgvMaterialy.ReadOnly = true;
				dgvMaterialy.AllowUserToDeleteRows = false;
				panel10.Enabled = false;
			}
		}

		private void dtPlatnoscTermin_ValueChanged(object sender, EventArgs e)
		{
			// Copies each change of the date into `terminWczytany`, so the field always holds the
			// picker's latest value.
			terminWczytany = dtPlatnoscTermin.Value;
		}

		private void btAkordDodaj_Click(object sender, EventArgs e)
		{
			// Commission entry needs a saved document, so an unsaved new one (`dodawanie`) only
			// gets a warning.
			if (dodawanie)
			{
                toolTip1.ToolTipTitle = "Zbiorcze nanoszenie prowizji";
                toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                toolTip1.Show("Najpierw zapisz dokument.", btAkordDodaj, btAkordDodaj.Width, 0, 5000);
                return;
			}
			int num = 0;
			string text = "";
			// Counts the selected rows. With more than one, the mode `text` becomes "Auto" and is
			// passed to each dialog as `tryb`.
			foreach (DataGridViewRow selectedRow in dgvTowary.SelectedRows)
			{
				num++;
				if (num > 1)
				{
					text = "Auto";
				}
			}
			// With exactly one selected row, values are read from CurrentRow rather than from the
			// selection itself.
			if (num == 1)
			{
				menadzerPoprawAkord menadzerPoprawAkord = new menadzerPoprawAkord();
				menadzerPoprawAkord.mechanik = dgvTowary.CurrentRow.Cells["Mechanik"].Value.ToString();
				menadzerPoprawAkord.laRodzaj.Text = dgvTowary.CurrentRow.Cells["R"].Value.ToString();
				menadzerPoprawAkord.textNazwa.Text = dgvTowary.CurrentRow.Cells["Nazwa"].Value.ToString() + " (" + dgvTowary.CurrentRow.Cells["cena netto po"].FormattedValue.ToString() + "zł x " + dgvTowary.CurrentRow.Cells["Ilość"].FormattedValue.ToString() + "=" + dgvTowary.CurrentRow.Cells["Wartość Netto"].FormattedValue.ToString() + ")";
				menadzerPoprawAkord.textOpis.Text = typMnemonik + lbZlecNrPelny.Text.Replace("Nr:", "");
				menadzerPoprawAkord.akIlosc = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Ilość"].FormattedValue.ToString());
				// The commission base per unit is the net price after discount minus the unit
				// cost, for example 120 − 80 = 40. Convert.ToDecimal parses the formatted text in
				// the current culture.
				menadzerPoprawAkord.akCena = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["cena netto po"].FormattedValue.ToString()) - Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Koszt szt."].FormattedValue.ToString());
				menadzerPoprawAkord.dtZlecOtwarcie.Value = dtFvWystawienia.Value;
				menadzerPoprawAkord.dokId = dgvTowary.CurrentRow.Cells["zl_id"].FormattedValue.ToString();
				// `dokTyp` "2" and `dokPozTyp` "1" are passed as fixed codes for this form's goods
				// rows.
				menadzerPoprawAkord.dokTyp = "2";
				menadzerPoprawAkord.dokPozId = dgvTowary.CurrentRow.Cells["id"].FormattedValue.ToString();
				menadzerPoprawAkord.dokTwId = dgvTowary.CurrentRow.Cells["tw_id"].FormattedValue.ToString();
				menadzerPoprawAkord.dokPozTyp = "1";
				menadzerPoprawAkord.tryb = text;
				menadzerPoprawAkord.ShowDialog();
				if (menadzerPoprawAkord.DialogResult == DialogResult.OK)
				{
                    toolTip1.ToolTipTitle = "Nanoszenie prowizji";
                    toolTip1.ToolTipIcon = ToolTipIcon.Info;
                    toolTip1.Show("Naniesiono prowizję", btAkordDodaj, btAkordDodaj.Width, 0, 5000);
                    return;
				}
                toolTip1.ToolTipTitle = "Nanoszenie prowizji";
                toolTip1.ToolTipIcon = ToolTipIcon.Error;
                toolTip1.Show("NIE Naniesiono prowizji", btAkordDodaj, btAkordDodaj.Width, 0, 5000);
                return;
			}
			if (num > 1)
			{
				// Opens one dialog per selected row in turn. Each dialog's result is not checked,
				// so the closing tooltip appears whatever was saved.
				foreach (DataGridViewRow selectedRow2 in dgvTowary.SelectedRows)
				{
					menadzerPoprawAkord menadzerPoprawAkord = new menadzerPoprawAkord();
					menadzerPoprawAkord.mechanik = selectedRow2.Cells["Mechanik"].Value.ToString();
					menadzerPoprawAkord.laRodzaj.Text = selectedRow2.Cells["R"].Value.ToString();
					menadzerPoprawAkord.textNazwa.Text = selectedRow2.Cells["Nazwa"].Value.ToString() + " (" + selectedRow2.Cells["cena netto po"].FormattedValue.ToString() + "zł x " + selectedRow2.Cells["Ilość"].FormattedValue.ToString() + "=" + selectedRow2.Cells["Wartość Netto"].FormattedValue.ToString() + ")";
					menadzerPoprawAkord.textOpis.Text = typMnemonik + lbZlecNrPelny.Text.Replace("Nr:", "");
					menadzerPoprawAkord.akIlosc = Convert.ToDecimal(selectedRow2.Cells["Ilość"].FormattedValue.ToString());
					menadzerPoprawAkord.akCena = Convert.ToDecimal(selectedRow2.Cells["cena netto po"].FormattedValue.ToString()) - Convert.ToDecimal(selectedRow2.Cells["Koszt szt."].FormattedValue.ToString());
					menadzerPoprawAkord.dtZlecOtwarcie.Value = dtFvWystawienia.Value;
					menadzerPoprawAkord.dokId = selectedRow2.Cells["zl_id"].FormattedValue.ToString();
					menadzerPoprawAkord.dokTyp = "2";
					menadzerPoprawAkord.dokPozId = selectedRow2.Cells["id"].FormattedValue.ToString();
					menadzerPoprawAkord.dokTwId = selectedRow2.Cells["tw_id"].FormattedValue.ToString();
					menadzerPoprawAkord.dokPozTyp = "1";
					menadzerPoprawAkord.tryb = text;
					menadzerPoprawAkord.ShowDialog();
				}
                toolTip1.ToolTipTitle = "Zbiorcze nanoszenie prowizji";
                toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                toolTip1.Show("Zkończono nanoszenie prowizji", btAkordDodaj, btAkordDodaj.Width, 0, 5000);
                return;
			}
            // Reached only when no row is selected.
            toolTip1.ToolTipTitle = "Zbiorcze nanoszenie prowizji";
            toolTip1.ToolTipIcon = ToolTipIcon.Warning;
            toolTip1.Show("Brak pozycji w zleceniu.", btAkordDodaj, btAkordDodaj.Width, 0, 5000);
        }

		private void btAkordZaznaczAll_Click(object sender, EventArgs e)
		{
			try
			{
				// Selecting every row makes the handler run in "Auto" mode whenever the grid has
				// more than one row.
				dgvTowary.SelectAll();
				btAkordDodaj_Click(null, null);
				dgvTowary.Select();
				dgvTowary.CurrentCell = null;
				// Moves the current cell to the last row. With an empty grid the index is -1; that
				// exception, like any other here, is silently ignored.
				dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["ilość"];
			}
			catch
			{
			}
		}

		private void dgvCenyKh_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// A double-click on a customer price row does the same as the customer discount
			// button.
			btRabatKlient_Click(null, null);
		}

		private void dgvMaterialy_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Any edit in the materials grid sets the shared `zmianyGridTowary` flag.
			zmianyGridTowary = true;
		}

		private void btWyliczCenySprzedazy_Click(object sender, EventArgs e)
		{
			// Blocked when the `programStandard` setting is on; the tooltip names the PRO version.
			if (Properties.Settings.Default.programStandard)
			{
                toolTip1.ToolTipTitle = "Wyliczanie cen";
                toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                toolTip1.Show("Dostępne w wersji PRO.", btWyliczCenySprzedazy, btWyliczCenySprzedazy.Width, 0, 5000);
                return;
			}
			// One connection serves all rows and is closed after the loop.
			SqlConnection sqlConnection = new SqlConnection(polacz);
			sqlConnection.Open();
			int num = 0;
			foreach (DataGridViewRow selectedRow in dgvTowary.SelectedRows)
			{
				// Rows whose R column is "J" are skipped.
				if (!(selectedRow.Cells["R"].Value.ToString() != "J"))
				{
					continue;
				}
				try
				{
					// Cell text is normalised for invariant parsing: the comma becomes a dot and
					// no-break spaces (group separators) are removed, for example "1 234,50" →
					// "1234.50".
					string twId = selectedRow.Cells["tw_id"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "");
					// A negative markup (-1, set by `chNarzut`) means "keep each item's stored
					// markup", so this update is skipped. Otherwise the markup is stored, rounded
					// to 2 places away from zero, and saved as the default.
					if (nrNarzut.Value >= 0m)
					{
						string cmdText = " \r\n update [zenvodor_wyp__towary] set tw_narzut= @narzut   where tw_id=@tw_id";
						SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection);
						sqlCommand.Parameters.AddWithValue("@narzut", Math.Round(nrNarzut.Value, 2, MidpointRounding.AwayFromZero));
						sqlCommand.Parameters.AddWithValue("@tw_id", long.Parse(twId, CultureInfo.InvariantCulture));
						sqlCommand.ExecuteNonQuery();
						Properties.Settings.Default.domyslnyNarzut = nrNarzut.Value;
						Properties.Settings.Default.Save();
					}
					// Stores the purchase net price. It sets gross = price × (markup + 100) / 100
					// and net = gross / ((VAT + 100) / 100), both rounded to 2 places. Example:
					// 100 at 25% markup gives gross 125.00; with VAT 23 the net is 125 / 1.23 =
					// 101.63. Items with a negative markup keep their prices.
					string cmdText2 = " \r\n update [zenvodor_wyp__towary] set tw_cenaNettoEwidencyjna= @zakup   where tw_id=@tw_id\r\nupdate [zenvodor_wyp__towary] set tw_cenaBrutto= round(@cena *((isnull(tw_narzut,0)+100)/100),2)   where tw_id=@tw_id and isnull(tw_narzut,0) >=0\r\n  \r\n  update [zenvodor_wyp__towary] set tw_cenaNetto= round(@cena *((isnull(tw_narzut,0)+100)/100) / ((vat_stawka+100)/100),2)  from zenvodor_wyp__sl_vat where tw_vatid=vat_id and tw_id=@tw_id and isnull(tw_narzut,0) >=0";
					SqlCommand sqlCommand2 = new SqlCommand(cmdText2, sqlConnection);
					sqlCommand2.Parameters.AddWithValue("@tw_id", long.Parse(twId, CultureInfo.InvariantCulture));
					sqlCommand2.Parameters.AddWithValue("@cena", decimal.Parse(selectedRow.Cells["Cena Brutto Po"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", ""), CultureInfo.InvariantCulture));
					sqlCommand2.Parameters.AddWithValue("@zakup", decimal.Parse(selectedRow.Cells["Cena Netto Po"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", ""), CultureInfo.InvariantCulture));
					sqlCommand2.ExecuteNonQuery();
					num++;
				}
				catch (Exception ex)
				{
					// A failing row shows its error and the loop continues. `num` counts only the
					// rows that succeeded.
					MessageBox.Show("Błąd: Zmiana cen\r\n" + ex.Message);
				}
			}
			sqlConnection.Close();
            toolTip1.ToolTipTitle = "Wyliczanie cen";
            toolTip1.ToolTipIcon = ToolTipIcon.Warning;
            toolTip1.Show("Zakończono\r\nZmieniono: " + num + " kartotek.", btWyliczCenySprzedazy, btWyliczCenySprzedazy.Width, 0, 5000);
        }

		private void chNarzut_CheckedChanged(object sender, EventArgs e)
		{
			if (chNarzut.Checked)
			{
				// The minimum drops to -1 before the value is set to -1, because a NumericUpDown
				// rejects values below its minimum.
				nrNarzut.Minimum = -1m;
				nrNarzut.Visible = false;
				nrNarzut.Value = -1m;
				chNarzut.Text = "Utrzymaj poprzedni narzut";
			}
			else
			{
				// The minimum goes back to 0 and the saved default markup is restored.
				nrNarzut.Minimum = 0m;
				nrNarzut.Visible = true;
				nrNarzut.Value = Properties.Settings.Default.domyslnyNarzut;
				chNarzut.Text = "Narzut %";
			}
		}

		private void textKhId_TextChanged(object sender, EventArgs e)
		{
			// Every change of the contractor id reloads that contractor's people into `cbOdebral`.
			wczytajPracownikow(cbOdebral);
		}

		private void cbOdebral_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Runs only for a real person id, outside loading, and while `WybranyOdebral` is
			// empty.
			if (Convert.ToInt64(cbOdebral.SelectedValue) > 0 && !wczytuje && WybranyOdebral == "")
			{
				classZlecenieEdytuj classZlecenieEdytuj = new classZlecenieEdytuj();
				if (classZlecenieEdytuj.wczytajPracownika(cbOdebral.SelectedValue.ToString()))
				{
					// A different non-empty phone number is replaced only after a Yes; the default
					// button is No. An empty or equal number is overwritten without asking. Email
					// follows the same rule.
					if (textZlTelefon.Text.Trim() != "" && textZlTelefon.Text != classZlecenieEdytuj.pracownikTelefon)
					{
						if (MessageBox.Show("Zmiana nr tel. z: " + textZlTelefon.Text + " na " + classZlecenieEdytuj.pracownikTelefon + "\r\nWczytać telefon wybranego pracownika?", "Zmień telefon", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
						{
							textZlTelefon.Text = classZlecenieEdytuj.pracownikTelefon;
						}
					}
					else
					{
						textZlTelefon.Text = classZlecenieEdytuj.pracownikTelefon;
					}
					if (textEmail.Text.Trim() != "" && textEmail.Text != classZlecenieEdytuj.pracownikEmail)
					{
						if (MessageBox.Show("Zmiana e-mail z: " + textEmail.Text + " na " + classZlecenieEdytuj.pracownikEmail + "\r\nWczytać e-mail wybranego pracownika?", "Zmień email", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
						{
							textEmail.Text = classZlecenieEdytuj.pracownikEmail;
						}
					}
					else
					{
						textEmail.Text = classZlecenieEdytuj.pracownikEmail;
					}
				}
			}
		}

		private void btOdebralAdd_Click(object sender, EventArgs e)
		{
			// An empty id and an id that fails Convert.ToInt64 both show the same hint. An id of 0
			// does nothing.
			if (textKhId.Text.Trim() == "")
			{
				ToolTip toolTip = new ToolTip();
				toolTip.ToolTipTitle = "Uwaga";
				toolTip.ToolTipIcon = ToolTipIcon.Info;
				toolTip.Show("Wybierz kontrahenta", btOdebralAdd, 50, 0, 5000);
				return;
			}
			try
			{
				if (Convert.ToInt64(textKhId.Text) != 0)
				{
					new slownik1
					{
						idGlowny = textKhId.Text,
						laOpis = 
						{
							Text = "Pracownicy kontrahenta:\r\n" + lbNazwa.Text
						},
						typSlownik = "Pracownicy kontrahenta"
					}.ShowDialog();
					// The typed text is saved and restored because reloading the list would reset
					// the combo's selection.
					string text = cbOdebral.Text;
					wczytajPracownikow(cbOdebral);
					cbOdebral.Text = text;
				}
			}
			catch
			{
				ToolTip toolTip2 = new ToolTip();
				toolTip2.ToolTipTitle = "Uwaga";
				toolTip2.ToolTipIcon = ToolTipIcon.Info;
				toolTip2.Show("Wybierz kontrahenta", btOdebralAdd, 50, 0, 5000);
			}
		}

		private void textPojId_TextChanged(object sender, EventArgs e)
		{
			// "-100" is the sentinel for "no vehicle"; it resets the labels without a query.
			if (textPojId.Text == "-100")
			{
				laPojNrRej.Text = "Nie wybrano";
				laPojMarkaModel.Text = "Nie wybrano";
				return;
			}
			SqlConnection sqlConnection = new SqlConnection(polacz);
			sqlConnection.Open();
			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("select * from [zenvodor_wyp_pojazdy] where poj_id=@poj_id", sqlConnection);
			sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@poj_id", textPojId.Text);
			DataTable dataTable = new DataTable();
			try
			{
				// The connection is closed in `finally` even if Fill throws. With no matching row,
				// the labels fall back to "Nie wybrano".
				sqlDataAdapter.Fill(dataTable);
			}
			finally
			{
				sqlConnection.Close();
			}
			if (dataTable.Rows.Count > 0)
			{
				laPojNrRej.Text = dataTable.Rows[0]["poj_nrrej"].ToString();
				laPojMarkaModel.Text = dataTable.Rows[0]["poj_marka"].ToString() + " " + dataTable.Rows[0]["poj_model"].ToString();
			}
			else
			{
				laPojNrRej.Text = "Nie wybrano";
				laPojMarkaModel.Text = "Nie wybrano";
			}
		}

		private void btPojazd_Click(object sender, EventArgs e)
		{
			// The permission code is checked only for existing documents; while adding, anyone may
			// pick a vehicle.
			if (!uprawnieniaOdczt("91210003") && !dodawanie)
			{
				MessageBox.Show("Nie masz uprawnień do tej czynności");
				return;
			}
			oknoPojazdy.Size = Properties.Settings.Default.OknoPojazdy;
			oknoPojazdy.ShowDialog();
			if (oknoPojazdy.DialogResult == DialogResult.OK)
			{
				// Setting the id raises `textPojId_TextChanged`, which loads the plate and
				// make/model labels.
				textPojId.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["poj_id"].Value.ToString();
			}
		}

		private void laPojUsun_Click(object sender, EventArgs e)
		{
			// Writing the sentinel clears the vehicle through `textPojId_TextChanged`.
			textPojId.Text = "-100";
		}

		private void btPojEdit_Click(object sender, EventArgs e)
		{
			// Both an empty id and the "-100" sentinel count as "no vehicle".
			if (textPojId.Text == "" || textPojId.Text == "-100")
			{
				toolTip1.ToolTipTitle = "Uwaga";
				toolTip1.ToolTipIcon = ToolTipIcon.Error;
				toolTip1.Show("Wybierz " + btPojEdit.Text, btPojEdit, btPojEdit.Width, 0, 5000);
				return;
			}
			try
			{
				// Exceptions from the edit dialog are swallowed. The labels are not reloaded after
				// editing.
				new pojazdyAdd
				{
					dodawanie = false,
					id_pojazdu = textPojId.Text
				}.ShowDialog();
			}
			catch
			{
			}
		}

		private void btOdbiorca2_Click(object sender, EventArgs e)
		{
			oknoKh.ShowDialog();
			if (oknoKh.DialogResult == DialogResult.OK)
			{
				// The id is set first. The description that follows is never empty, so
				// `textOdbiorca2_TextChanged` leaves the id alone.
				textKhId2.Text = oknoKh.dgvKH.CurrentRow.Cells["kh_id"].Value.ToString();
				textOdbiorca2.Text = "Odbiorca: " + oknoKh.dgvKH.CurrentRow.Cells["kh_NazwaPelna"].Value.ToString() + "\r\n";
				TextBox textBox = textOdbiorca2;
				textBox.Text = textBox.Text + oknoKh.dgvKH.CurrentRow.Cells["miejscowosc"].Value.ToString() + ", ";
				TextBox textBox2 = textOdbiorca2;
				textBox2.Text = textBox2.Text + oknoKh.dgvKH.CurrentRow.Cells["ulica"].Value.ToString() + "\r\n";
				TextBox textBox3 = textOdbiorca2;
				textBox3.Text = textBox3.Text + "NIP: " + oknoKh.dgvKH.CurrentRow.Cells["NIP"].Value.ToString() + "\r\n";
			}
			// A new `kontrahenci` instance replaces the dialog whether or not a contractor was
			// picked, so the next opening starts fresh.
			oknoKh = new kontrahenci();
			textSzukaj.Select();
		}

		private void textOdbiorca2_TextChanged(object sender, EventArgs e)
		{
			if (textOdbiorca2.Text.Trim() == "")
			{
				// Clearing the description sets the id to the literal string "null".
				textKhId2.Text = "null";
			}
		}

		private void chMpp_MouseClick(object sender, MouseEventArgs e)
		{
			// Only a mouse click sets the flag, so changes made in code don't count as manual.
			reczneMpp = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
