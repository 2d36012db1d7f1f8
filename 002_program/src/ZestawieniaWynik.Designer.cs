namespace Program
{
    partial class ZestawieniaWynik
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
            this.laIlosc = new System.Windows.Forms.Label();
            this.btDrukuj = new System.Windows.Forms.Button();
            this.btZamknij = new System.Windows.Forms.Button();
            this.dgvWynik = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWynik)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.Controls.Add(this.laIlosc);
            this.panel1.Controls.Add(this.btDrukuj);
            this.panel1.Controls.Add(this.btZamknij);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 40);
            this.laIlosc.AutoSize = true;
            this.laIlosc.Location = new System.Drawing.Point(10, 13);
            this.laIlosc.Name = "laIlosc";
            this.laIlosc.Text = "Pozycji: 0";
            this.btDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDrukuj.Location = new System.Drawing.Point(516, 8);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new System.Drawing.Size(75, 25);
            this.btDrukuj.TabIndex = 1;
            this.btDrukuj.Text = "Drukuj";
            this.btDrukuj.Click += new System.EventHandler(this.btDrukuj_Click);
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(597, 8);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 25);
            this.btZamknij.TabIndex = 2;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            this.dgvWynik.AllowUserToAddRows = false;
            this.dgvWynik.AllowUserToDeleteRows = false;
            this.dgvWynik.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvWynik.BackgroundColor = System.Drawing.Color.White;
            this.dgvWynik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvWynik.Name = "dgvWynik";
            this.dgvWynik.ReadOnly = true;
            this.dgvWynik.RowHeadersVisible = false;
            this.dgvWynik.TabIndex = 0;
            this.ClientSize = new System.Drawing.Size(684, 411);
            this.Controls.Add(this.dgvWynik);
            this.Controls.Add(this.panel1);
            this.Name = "ZestawieniaWynik";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zestawienie";
            this.Load += new System.EventHandler(this.ZestawieniaWynik_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWynik)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label laIlosc;
        private System.Windows.Forms.Button btDrukuj;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.DataGridView dgvWynik;
    }
}
