namespace Program
{
    partial class slownik1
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvSlownik = new System.Windows.Forms.DataGridView();
            this.laOpis = new System.Windows.Forms.Label();
            this.panelDol = new System.Windows.Forms.Panel();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btZamknij = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSlownik)).BeginInit();
            this.panelDol.SuspendLayout();
            this.SuspendLayout();
            this.dgvSlownik.Name = "dgvSlownik";
            this.dgvSlownik.TabIndex = 0;
            this.dgvSlownik.AllowUserToAddRows = true;
            this.dgvSlownik.AllowUserToDeleteRows = true;
            this.dgvSlownik.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSlownik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSlownik.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.laOpis.Name = "laOpis";
            this.laOpis.Size = new System.Drawing.Size(700, 40);
            this.laOpis.TabIndex = 1;
            this.laOpis.Text = "";
            this.laOpis.Dock = System.Windows.Forms.DockStyle.Top;
            this.laOpis.Padding = new System.Windows.Forms.Padding(5);
            this.panelDol.Controls.Add(this.btZapisz);
            this.panelDol.Controls.Add(this.btZamknij);
            this.panelDol.Name = "panelDol";
            this.panelDol.Size = new System.Drawing.Size(700, 40);
            this.panelDol.TabIndex = 2;
            this.panelDol.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btZapisz.Location = new System.Drawing.Point(480, 6);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(100, 28);
            this.btZapisz.TabIndex = 3;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            this.btZamknij.Location = new System.Drawing.Point(590, 6);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(100, 28);
            this.btZamknij.TabIndex = 4;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.dgvSlownik);
            this.Controls.Add(this.laOpis);
            this.Controls.Add(this.panelDol);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "slownik1";
            this.Text = "Słownik";
            this.Load += new System.EventHandler(this.slownik1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSlownik)).EndInit();
            this.panelDol.ResumeLayout(false);
            this.panelDol.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvSlownik;
        public System.Windows.Forms.Label laOpis;
        private System.Windows.Forms.Panel panelDol;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button btZamknij;
    }
}
