namespace Program
{
    partial class zlecenieCzasPracy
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
            this.dgvCzas = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbPracownik = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textTyp = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dtStop = new System.Windows.Forms.DateTimePicker();
            this.btDodaj = new System.Windows.Forms.Button();
            this.btUsun = new System.Windows.Forms.Button();
            this.laRazem = new System.Windows.Forms.Label();
            this.btZamknij = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCzas)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.dgvCzas.AllowUserToAddRows = false;
            this.dgvCzas.AllowUserToDeleteRows = false;
            this.dgvCzas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCzas.BackgroundColor = System.Drawing.Color.White;
            this.dgvCzas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCzas.Name = "dgvCzas";
            this.dgvCzas.ReadOnly = true;
            this.dgvCzas.RowHeadersVisible = false;
            this.dgvCzas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCzas.TabIndex = 0;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbPracownik);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textTyp);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dtStart);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.dtStop);
            this.panel1.Controls.Add(this.btDodaj);
            this.panel1.Controls.Add(this.btUsun);
            this.panel1.Controls.Add(this.laRazem);
            this.panel1.Controls.Add(this.btZamknij);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 90);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Text = "Pracownik:";
            this.cbPracownik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPracownik.Location = new System.Drawing.Point(8, 24);
            this.cbPracownik.Name = "cbPracownik";
            this.cbPracownik.Size = new System.Drawing.Size(160, 21);
            this.cbPracownik.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(175, 8);
            this.label2.Name = "label2";
            this.label2.Text = "Rodzaj pracy:";
            this.textTyp.Location = new System.Drawing.Point(175, 24);
            this.textTyp.Name = "textTyp";
            this.textTyp.Size = new System.Drawing.Size(140, 20);
            this.textTyp.TabIndex = 2;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(322, 8);
            this.label3.Name = "label3";
            this.label3.Text = "Rozpoczęcie:";
            this.dtStart.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStart.Location = new System.Drawing.Point(322, 24);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(120, 20);
            this.dtStart.TabIndex = 3;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(449, 8);
            this.label4.Name = "label4";
            this.label4.Text = "Zakończenie:";
            this.dtStop.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtStop.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStop.Location = new System.Drawing.Point(449, 24);
            this.dtStop.Name = "dtStop";
            this.dtStop.Size = new System.Drawing.Size(120, 20);
            this.dtStop.TabIndex = 4;
            this.btDodaj.Location = new System.Drawing.Point(578, 21);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(95, 25);
            this.btDodaj.TabIndex = 5;
            this.btDodaj.Text = "Dodaj";
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            this.btUsun.Location = new System.Drawing.Point(8, 56);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(95, 25);
            this.btUsun.TabIndex = 6;
            this.btUsun.Text = "Usuń wpis";
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            this.laRazem.AutoSize = true;
            this.laRazem.Location = new System.Drawing.Point(120, 62);
            this.laRazem.Name = "laRazem";
            this.btZamknij.Location = new System.Drawing.Point(578, 56);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(95, 25);
            this.btZamknij.TabIndex = 7;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            this.CancelButton = this.btZamknij;
            this.ClientSize = new System.Drawing.Size(684, 361);
            this.Controls.Add(this.dgvCzas);
            this.Controls.Add(this.panel1);
            this.Name = "zlecenieCzasPracy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Karta czasu pracy";
            this.Load += new System.EventHandler(this.zlecenieCzasPracy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCzas)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvCzas;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbPracownik;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textTyp;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtStart;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtStop;
        private System.Windows.Forms.Button btDodaj;
        private System.Windows.Forms.Button btUsun;
        private System.Windows.Forms.Label laRazem;
        private System.Windows.Forms.Button btZamknij;
    }
}
