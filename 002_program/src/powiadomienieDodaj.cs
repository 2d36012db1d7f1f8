using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    // dodanie / poprawa powiadomienia (zenvodor_wyp_powiadomienia)
    public partial class powiadomienieDodaj : Form
    {
        string polacz = Properties.Settings.Default.connectString;
        public string idPow = "0";
        public string tryb = "dodaj";
        public string typDokumentu = "Użytkownika";
        public string idDokumentu = "0";
        string link = "";

        public powiadomienieDodaj()
        {
            InitializeComponent();
            dtSend.Value = DateTime.Now;
        }

        private void powiadomienieDodaj_Load(object sender, EventArgs e)
        {
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter("select -1 id, ' Wszyscy' nazwa union all select rezh_id id, rezh_nazwisko+' '+rezh_imie nazwa from zenvodor_wyp__sl_handlowcy where rezh_del=0 order by nazwa", con);
                DataTable dt = new DataTable();
                da.Fill(dt);
                cbUzytkownik.ValueMember = "id";
                cbUzytkownik.DisplayMember = "nazwa";
                cbUzytkownik.DataSource = dt;
                cbUzytkownik.SelectedValue = -1;
                if (tryb == "popraw")
                {
                    da = new SqlDataAdapter("select *, (select count(*) from zenvodor_wyp_powiadomieniaOdczytane where powo_powId=pow_id and powo_powUzytkownikId=@uzytkownikId) odczytane from zenvodor_wyp_powiadomienia where pow_id=@id", con);
                    da.SelectCommand.Parameters.AddWithValue("@id", idPow);
                    da.SelectCommand.Parameters.AddWithValue("@uzytkownikId", Properties.Settings.Default.programUzytkownikId);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        DataRow r = dt.Rows[0];
                        dtSend.Value = DateTime.ParseExact(r["pow_data"].ToString(), "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture);
                        chOddzial.Checked = r["pow_oddzial"].ToString().Trim() != "";
                        foreach (DataRowView u in cbUzytkownik.Items)
                        {
                            if (u["id"].ToString() == r["pow_uzytkownikId"].ToString()) cbUzytkownik.SelectedItem = u;
                        }
                        typDokumentu = r["pow_doktyp"].ToString();
                        idDokumentu = r["pow_dokId"].ToString();
                        textWiadomosc.Text = r["pow_wiadomosc"].ToString();
                        textWiadomoscMoja.Text = r["pow_wiadomoscMoja"].ToString();
                        link = r["pow_link"].ToString();
                        chOdczytane.Checked = r["odczytane"].ToString() != "0";
                    }
                    chOdczytane.Visible = true;
                    Text = "Popraw powiadomienie";
                }
                con.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd odczytu powiadomienia: " + ex.Message);
            }
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            if (textWiadomosc.Text.Trim() == "")
            {
                MessageBox.Show("Wpisz treść powiadomienia");
                return;
            }
            string uzytkownik = cbUzytkownik.SelectedValue == null ? "-1" : cbUzytkownik.SelectedValue.ToString();
            string oddzial = chOddzial.Checked ? Properties.Settings.Default.ProgramSymbolZlec : "";
            classZlecenieEdytuj z = new classZlecenieEdytuj();
            bool ok;
            if (tryb == "popraw")
            {
                ok = z.powiadomieniePopraw(idPow, dtSend.Value.ToString("yyyyMMddHHmm"), oddzial, uzytkownik, typDokumentu, idDokumentu,
                    Properties.Settings.Default.programWybranyPrzeznaczenie, textWiadomosc.Text, Properties.Settings.Default.programUzytkownikId,
                    Properties.Settings.Default.programUzytkownikNazwiskoImie, chOdczytane.Checked ? "1" : "0", link, textWiadomoscMoja.Text);
            }
            else
            {
                ok = z.powiadomienieDodaj(dtSend.Value.ToString("yyyyMMddHHmm"), oddzial, uzytkownik, typDokumentu, idDokumentu,
                    Properties.Settings.Default.programWybranyPrzeznaczenie, textWiadomosc.Text, Properties.Settings.Default.programUzytkownikId,
                    Properties.Settings.Default.programUzytkownikNazwiskoImie, link, textWiadomoscMoja.Text);
            }
            if (ok)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
