/*
 * Shows a checklist of distinct names read from the database and lets the user tick several of
 * them, closing with an OK result or without one. The public typ field must be set before the form
 * loads, because the Load handler uses it to pick one of three queries: visible entries of the
 * status dictionary by default, or the distinct vehicle kinds or body types for "rodzaj" and
 * "nadwozie". Each query is limited to the purpose held in settings and returns a single column
 * aliased lista, so the list box binds to the same column whatever the source.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class filtrWybrane : Form
    {
        string polacz = Properties.Settings.Default.connectString;
        /// <summary>
        /// Read only in the Load handler; any value other than "rodzaj" or "nadwozie" keeps the
        /// status query.
        /// </summary>
        public string typ = "status";

        public filtrWybrane()
        {
            InitializeComponent();
        }

        private void filtrWybrane_Load(object sender, EventArgs e)
        {
            string zap = "select zlecs_nazwa lista from zenvodor_wyp__sl_zlecstatus where zlecs_ukryj=0 and zlecs_nazwa<>'' and zlecs_del=0 and zlecs_przeznaczenie=@przeznaczenie order by zlecs_dom, zlecs_nazwa";
            // The vehicle queries group by the column, so each kind or body type appears once and
            // sorted by name; the status query is sorted by zlecs_dom first and then by name.
            if (typ == "rodzaj")
                zap = "select poj_rodzaj lista from zenvodor_wyp_pojazdy where poj_rodzaj<>'' and poj_przeznaczenie=@przeznaczenie group by poj_rodzaj order by poj_rodzaj";
            else if (typ == "nadwozie")
                zap = "select poj_nadwozie lista from zenvodor_wyp_pojazdy where poj_nadwozie<>'' and poj_przeznaczenie=@przeznaczenie group by poj_nadwozie order by poj_nadwozie";
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter(zap, con);
                da.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                con.Close();
                chWybrane.DataSource = dt;
                // Display and value both use the lista alias, so a checked item's value is the
                // same text the user sees.
                chWybrane.DisplayMember = "lista";
                chWybrane.ValueMember = "lista";
            }
            catch (Exception ex)
            {
                // A database error is only reported; the list stays empty and the form remains
                // open.
                MessageBox.Show("Błąd odczytu listy: " + ex.Message);
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void filtrWybrane_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close without the OK result clears every tick, so code that reads the checked
            // items after the dialog closes finds none.
            if (DialogResult != DialogResult.OK)
                for (int i = 0; i < chWybrane.Items.Count; i++) { chWybrane.SetItemChecked(i, false); }
        }
    }
}
