using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    // panel produkcji: zlecenia z okresu i zmiana ich statusu
    public partial class produkcjaPanel : Form
    {
        string polacz = Properties.Settings.Default.connectString;
        public string zlecenieId = "0";

        public produkcjaPanel()
        {
            InitializeComponent();
        }

        private void produkcjaPanel_Load(object sender, EventArgs e)
        {
            try
            {
                SqlConnection cn = new SqlConnection(polacz);
                cn.Open();
                SqlDataAdapter da = new SqlDataAdapter("select zlecs_id, replace(zlecs_nazwa,'na serwisie','SKŁADANE') zlecs_nazwa from zenvodor_wyp__sl_zlecstatus where zlecs_nazwa<>'' and zlecs_del=0 and zlecs_przeznaczenie=@przeznaczenie order by zlecs_dom, zlecs_nazwa", cn);
                da.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                cn.Close();
                cbStatus.ValueMember = "zlecs_id";
                cbStatus.DisplayMember = "zlecs_nazwa";
                cbStatus.DataSource = dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd odczytu statusów: " + ex.Message);
            }
            tabela();
        }

        void tabela()
        {
            try
            {
                string sql = @"select zl_id, zl_nrpelny Numer, zl_dataOtwarcia Otwarcie, s.zlecs_nazwa Status, zl_uwagi Uwagi
 from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecstatus s on zl_status=s.zlecs_id
 where zl_przeznaczenie=@przeznaczenie and zl_program='Produkcja' and zl_dataOtwarcia between @od and @do order by zl_id";
                if (zlecenieId != "0")
                    sql = sql.Replace("and zl_dataOtwarcia between @od and @do", "and zl_id=@zlId");
                SqlConnection cn = new SqlConnection(polacz);
                cn.Open();
                SqlDataAdapter da = new SqlDataAdapter(sql, cn);
                da.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                da.SelectCommand.Parameters.AddWithValue("@od", dtDataOd.Value.ToString("yyyyMMdd"));
                da.SelectCommand.Parameters.AddWithValue("@do", dtDataDo.Value.ToString("yyyyMMdd"));
                da.SelectCommand.Parameters.AddWithValue("@zlId", zlecenieId ?? "0");
                DataTable dt = new DataTable();
                da.Fill(dt);
                cn.Close();
                dgvZlecenia.DataSource = dt;
                dgvZlecenia.Columns["zl_id"].Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd odczytu zleceń: " + ex.Message);
            }
        }

        private void btOdswiez_Click(object sender, EventArgs e)
        {
            zlecenieId = "0";
            tabela();
        }

        private void btZmienStatus_Click(object sender, EventArgs e)
        {
            if (dgvZlecenia.SelectedRows.Count == 0 || cbStatus.SelectedValue == null) return;
            try
            {
                SqlConnection cn = new SqlConnection(polacz);
                cn.Open();
                foreach (DataGridViewRow r in dgvZlecenia.SelectedRows)
                {
                    SqlCommand cmd = new SqlCommand("update zenvodor_wyp_SerZlecenia set zl_status=@status where zl_id=@zlId", cn);
                    cmd.Parameters.AddWithValue("@status", cbStatus.SelectedValue);
                    cmd.Parameters.AddWithValue("@zlId", r.Cells["zl_id"].Value.ToString());
                    cmd.ExecuteNonQuery();
                }
                cn.Close();
                tabela();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd zmiany statusu: " + ex.Message);
            }
        }
    }
}
