namespace Program
{
    partial class fvZadatki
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
            this.lbDokument = new System.Windows.Forms.Label();
            this.laMaxKwota = new System.Windows.Forms.Label();
            this.dgvZadatki = new System.Windows.Forms.DataGridView();
            this.gbDodaj = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtData = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.nrKwota = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cbForma = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textUwagi = new System.Windows.Forms.TextBox();
            this.btDodaj = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.laZadatkiRozlicz = new System.Windows.Forms.Label();
            this.laID = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZadatki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrKwota)).BeginInit();
            this.gbDodaj.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.lbDokument.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbDokument.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbDokument.Name = "lbDokument";
            this.lbDokument.Size = new System.Drawing.Size(584, 24);
            this.laMaxKwota.Dock = System.Windows.Forms.DockStyle.Top;
            this.laMaxKwota.Name = "laMaxKwota";
            this.laMaxKwota.Size = new System.Drawing.Size(584, 18);
            this.dgvZadatki.AllowUserToAddRows = false;
            this.dgvZadatki.AllowUserToDeleteRows = false;
            this.dgvZadatki.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvZadatki.BackgroundColor = System.Drawing.Color.White;
            this.dgvZadatki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvZadatki.Name = "dgvZadatki";
            this.dgvZadatki.RowHeadersVisible = false;
            this.dgvZadatki.TabIndex = 0;
            this.dgvZadatki.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvZadatki_CellValueChanged);
            this.dgvZadatki.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvZadatki_CurrentCellDirtyStateChanged);
            this.gbDodaj.Controls.Add(this.label1);
            this.gbDodaj.Controls.Add(this.dtData);
            this.gbDodaj.Controls.Add(this.label2);
            this.gbDodaj.Controls.Add(this.nrKwota);
            this.gbDodaj.Controls.Add(this.label3);
            this.gbDodaj.Controls.Add(this.cbForma);
            this.gbDodaj.Controls.Add(this.label4);
            this.gbDodaj.Controls.Add(this.textUwagi);
            this.gbDodaj.Controls.Add(this.btDodaj);
            this.gbDodaj.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbDodaj.Name = "gbDodaj";
            this.gbDodaj.Size = new System.Drawing.Size(584, 75);
            this.gbDodaj.Text = "Dodaj zadatek";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Data:";
            this.dtData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtData.Location = new System.Drawing.Point(8, 36);
            this.dtData.Name = "dtData";
            this.dtData.Size = new System.Drawing.Size(95, 20);
            this.dtData.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(110, 20);
            this.label2.Name = "label2";
            this.label2.Text = "Kwota:";
            this.nrKwota.DecimalPlaces = 2;
            this.nrKwota.Location = new System.Drawing.Point(110, 36);
            this.nrKwota.Name = "nrKwota";
            this.nrKwota.Size = new System.Drawing.Size(90, 20);
            this.nrKwota.TabIndex = 2;
            this.nrKwota.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(207, 20);
            this.label3.Name = "label3";
            this.label3.Text = "Forma:";
            this.cbForma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbForma.Items.AddRange(new object[] {
            "Gotówka",
            "Przelew",
            "Karta"});
            this.cbForma.Location = new System.Drawing.Point(207, 35);
            this.cbForma.Name = "cbForma";
            this.cbForma.Size = new System.Drawing.Size(90, 21);
            this.cbForma.TabIndex = 3;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(304, 20);
            this.label4.Name = "label4";
            this.label4.Text = "Uwagi:";
            this.textUwagi.Location = new System.Drawing.Point(304, 36);
            this.textUwagi.Name = "textUwagi";
            this.textUwagi.Size = new System.Drawing.Size(180, 20);
            this.textUwagi.TabIndex = 4;
            this.btDodaj.Location = new System.Drawing.Point(495, 33);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(75, 25);
            this.btDodaj.TabIndex = 5;
            this.btDodaj.Text = "Dodaj";
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.laZadatkiRozlicz);
            this.panel1.Controls.Add(this.laID);
            this.panel1.Controls.Add(this.btOk);
            this.panel1.Controls.Add(this.btAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 40);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 13);
            this.label5.Name = "label5";
            this.label5.Text = "Do rozliczenia:";
            this.laZadatkiRozlicz.AutoSize = true;
            this.laZadatkiRozlicz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.laZadatkiRozlicz.Location = new System.Drawing.Point(95, 13);
            this.laZadatkiRozlicz.Name = "laZadatkiRozlicz";
            this.laZadatkiRozlicz.Text = "0";
            this.laID.AutoSize = true;
            this.laID.Location = new System.Drawing.Point(200, 13);
            this.laID.Name = "laID";
            this.laID.Visible = false;
            this.btOk.Location = new System.Drawing.Point(416, 8);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 25);
            this.btOk.TabIndex = 6;
            this.btOk.Text = "Rozlicz";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            this.btAnuluj.Location = new System.Drawing.Point(497, 8);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 7;
            this.btAnuluj.Text = "Zamknij";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.dgvZadatki);
            this.Controls.Add(this.gbDodaj);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.laMaxKwota);
            this.Controls.Add(this.lbDokument);
            this.Name = "fvZadatki";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zadatki";
            this.Load += new System.EventHandler(this.fvZadatki_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvZadatki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrKwota)).EndInit();
            this.gbDodaj.ResumeLayout(false);
            this.gbDodaj.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbDokument;
        private System.Windows.Forms.Label laMaxKwota;
        private System.Windows.Forms.DataGridView dgvZadatki;
        private System.Windows.Forms.GroupBox gbDodaj;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtData;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nrKwota;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbForma;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textUwagi;
        private System.Windows.Forms.Button btDodaj;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label laZadatkiRozlicz;
        public System.Windows.Forms.Label laID;
        public System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btAnuluj;
    }
}
