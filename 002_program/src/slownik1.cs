using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class slownik1 : Form
    {
        string polacz = Properties.Settings.Default.connectString;
        public string idGlowny = "0";
        public string typSlownik = "";
        DataTable dt = new DataTable();
        string tabela = "", kolumnaId = "", kolumnaGlowna = "";
        Dictionary<string, string> naglowki = new Dictionary<string, string>();

        public slownik1()
        {
            InitializeComponent();
        }

        private void slownik1_Load(object sender, EventArgs e)
        {
            this.Text = typSlownik;
            if (laOpis.Text == "")
            {
                laOpis.Text = typSlownik;
            }
            string sql = "";
            if (typSlownik == "Pracownicy kontrahenta")
            {
                tabela = "zenvodor_wyp__kontrahenciPracownicy"; kolumnaId = "khp_id"; kolumnaGlowna = "khp_khId";
                sql = "select khp_id,khp_nazwisko,khp_telefon,khp_email,khp_dowod,khp_pesel,khp_uprawnienia,khp_adres from zenvodor_wyp__kontrahenciPracownicy where khp_khId=@idGlowny order by khp_nazwisko";
                naglowki["khp_nazwisko"] = "Nazwisko i imię"; naglowki["khp_telefon"] = "Telefon"; naglowki["khp_email"] = "E-mail";
                naglowki["khp_dowod"] = "Dowód"; naglowki["khp_pesel"] = "PESEL"; naglowki["khp_uprawnienia"] = "Uprawnienia"; naglowki["khp_adres"] = "Adres";
            }
            if (typSlownik == "Szablony SMS")
            {
                tabela = "zenvodor_wyp__sl_SMS"; kolumnaId = "sms_id";
                sql = "select sms_id,sms_nazwa,sms_tresc from zenvodor_wyp__sl_SMS order by sms_nazwa";
                naglowki["sms_nazwa"] = "Nazwa"; naglowki["sms_tresc"] = "Treść";
            }
            if (sql == "")
            {
                return;
            }
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@idGlowny", idGlowny);
                dt = new DataTable();
                da.Fill(dt);
                con.Close();
                dgvSlownik.DataSource = dt;
                foreach (DataGridViewColumn kol in dgvSlownik.Columns)
                {
                    if (kol.Name == kolumnaId)
                    {
                        kol.Visible = false;
                    }
                    if (naglowki.ContainsKey(kol.Name))
                    {
                        kol.HeaderText = naglowki[kol.Name];
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            if (tabela == "")
            {
                return;
            }
            dgvSlownik.EndEdit();
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                foreach (DataRow r in dt.Rows)
                {
                    SqlCommand cmd = new SqlCommand("", con);
                    if (r.RowState == DataRowState.Deleted)
                    {
                        cmd.CommandText = "delete from " + tabela + " where " + kolumnaId + "=@id";
                        cmd.Parameters.AddWithValue("@id", r[kolumnaId, DataRowVersion.Original]);
                    }
                    else if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
                    {
                        string kolumny = "", wartosci = "", zmiany = "";
                        foreach (DataColumn c in dt.Columns)
                        {
                            if (c.ColumnName == kolumnaId)
                            {
                                continue;
                            }
                            kolumny += "," + c.ColumnName;
                            wartosci += ",@" + c.ColumnName;
                            zmiany += "," + c.ColumnName + "=@" + c.ColumnName;
                            cmd.Parameters.AddWithValue("@" + c.ColumnName, r[c].ToString());
                        }
                        if (r.RowState == DataRowState.Added)
                        {
                            string glowna = kolumnaGlowna == "" ? "" : "," + kolumnaGlowna;
                            string glownaWartosc = kolumnaGlowna == "" ? "" : ",@idGlowny";
                            cmd.CommandText = "insert into " + tabela + " (" + kolumnaId + glowna + kolumny + ") values ((select isnull(max(" + kolumnaId + "),0)+1 from " + tabela + ")" + glownaWartosc + wartosci + ")";
                            cmd.Parameters.AddWithValue("@idGlowny", idGlowny);
                        }
                        else
                        {
                            cmd.CommandText = "update " + tabela + " set " + zmiany.TrimStart(',') + " where " + kolumnaId + "=@id";
                            cmd.Parameters.AddWithValue("@id", r[kolumnaId]);
                        }
                    }
                    else
                    {
                        continue;
                    }
                    cmd.ExecuteNonQuery();
                }
                con.Close();
                slownik1_Load(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
