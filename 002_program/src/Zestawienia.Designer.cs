namespace Program
{
    partial class Zestawienia
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbRodzaj = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtOd = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtDo = new System.Windows.Forms.DateTimePicker();
            this.btSzukaj = new System.Windows.Forms.Button();
            this.btDrukuj = new System.Windows.Forms.Button();
            this.dgvZestawienie = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZestawienie)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.Controls.Add(this.cbRodzaj);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dtOd);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dtDo);
            this.panel1.Controls.Add(this.btSzukaj);
            this.panel1.Controls.Add(this.btDrukuj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 40);
            this.cbRodzaj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRodzaj.Items.AddRange(new object[] {
            "Zlecenia wg statusu",
            "Sprzedaż wg rodzaju dokumentu",
            "Rezerwacje wg statusu",
            "Rozliczenia wg formy płatności"});
            this.cbRodzaj.Location = new System.Drawing.Point(10, 10);
            this.cbRodzaj.Name = "cbRodzaj";
            this.cbRodzaj.Size = new System.Drawing.Size(200, 21);
            this.cbRodzaj.TabIndex = 0;
            this.cbRodzaj.SelectedIndexChanged += new System.EventHandler(this.cbRodzaj_SelectedIndexChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(220, 13);
            this.label1.Name = "label1";
            this.label1.Text = "Od:";
            this.dtOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtOd.Location = new System.Drawing.Point(248, 10);
            this.dtOd.Name = "dtOd";
            this.dtOd.Size = new System.Drawing.Size(95, 20);
            this.dtOd.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(350, 13);
            this.label2.Name = "label2";
            this.label2.Text = "Do:";
            this.dtDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDo.Location = new System.Drawing.Point(378, 10);
            this.dtDo.Name = "dtDo";
            this.dtDo.Size = new System.Drawing.Size(95, 20);
            this.dtDo.TabIndex = 2;
            this.btSzukaj.Location = new System.Drawing.Point(485, 8);
            this.btSzukaj.Name = "btSzukaj";
            this.btSzukaj.Size = new System.Drawing.Size(75, 25);
            this.btSzukaj.TabIndex = 3;
            this.btSzukaj.Text = "Szukaj";
            this.btSzukaj.Click += new System.EventHandler(this.btSzukaj_Click);
            this.btDrukuj.Location = new System.Drawing.Point(566, 8);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new System.Drawing.Size(75, 25);
            this.btDrukuj.TabIndex = 4;
            this.btDrukuj.Text = "Drukuj";
            this.btDrukuj.Click += new System.EventHandler(this.btDrukuj_Click);
            this.dgvZestawienie.AllowUserToAddRows = false;
            this.dgvZestawienie.AllowUserToDeleteRows = false;
            this.dgvZestawienie.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvZestawienie.BackgroundColor = System.Drawing.Color.White;
            this.dgvZestawienie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvZestawienie.Name = "dgvZestawienie";
            this.dgvZestawienie.ReadOnly = true;
            this.dgvZestawienie.RowHeadersVisible = false;
            this.dgvZestawienie.TabIndex = 5;
            this.ClientSize = new System.Drawing.Size(684, 411);
            this.Controls.Add(this.dgvZestawienie);
            this.Controls.Add(this.panel1);
            this.Name = "Zestawienia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zestawienia";
            this.Load += new System.EventHandler(this.Zestawienia_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvZestawienie)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbRodzaj;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtOd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtDo;
        private System.Windows.Forms.Button btSzukaj;
        private System.Windows.Forms.Button btDrukuj;
        private System.Windows.Forms.DataGridView dgvZestawienie;
    }
}
