namespace Program
{
    partial class zgloszenia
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
            this.components = new System.ComponentModel.Container();
            this.dgvZgloszenia = new System.Windows.Forms.DataGridView();
            this.textOpis = new System.Windows.Forms.TextBox();
            this.btDodaj = new System.Windows.Forms.Button();
            this.btUsun = new System.Windows.Forms.Button();
            this.btZamknij = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZgloszenia)).BeginInit();
            this.SuspendLayout();
            this.dgvZgloszenia.Location = new System.Drawing.Point(10, 10);
            this.dgvZgloszenia.Name = "dgvZgloszenia";
            this.dgvZgloszenia.Size = new System.Drawing.Size(420, 300);
            this.dgvZgloszenia.AllowUserToAddRows = false;
            this.dgvZgloszenia.AllowUserToDeleteRows = false;
            this.dgvZgloszenia.ReadOnly = true;
            this.dgvZgloszenia.RowHeadersVisible = false;
            this.dgvZgloszenia.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.textOpis.Location = new System.Drawing.Point(10, 320);
            this.textOpis.Name = "textOpis";
            this.textOpis.Size = new System.Drawing.Size(250, 20);
            this.btDodaj.Location = new System.Drawing.Point(265, 318);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(80, 24);
            this.btDodaj.Text = "Dodaj";
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            this.btUsun.Location = new System.Drawing.Point(350, 318);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(80, 24);
            this.btUsun.Text = "Usuń";
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            this.btZamknij.Location = new System.Drawing.Point(350, 350);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(80, 24);
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 385);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.Add(this.dgvZgloszenia);
            this.Controls.Add(this.textOpis);
            this.Controls.Add(this.btDodaj);
            this.Controls.Add(this.btUsun);
            this.Controls.Add(this.btZamknij);
            this.Name = "zgloszenia";
            this.Text = "Opisy zgłoszeń";
            this.Load += new System.EventHandler(this.zgloszenia_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvZgloszenia)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvZgloszenia;
        private System.Windows.Forms.TextBox textOpis;
        private System.Windows.Forms.Button btDodaj;
        private System.Windows.Forms.Button btUsun;
        private System.Windows.Forms.Button btZamknij;
    }
}
