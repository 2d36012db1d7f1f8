namespace Program
{
    partial class bibliotekaPliki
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
            this.dgvPliki = new System.Windows.Forms.DataGridView();
            this.btDodaj = new System.Windows.Forms.Button();
            this.btPopraw = new System.Windows.Forms.Button();
            this.btUsun = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPliki)).BeginInit();
            this.SuspendLayout();
            this.btDodaj.Location = new System.Drawing.Point(12, 12);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(75, 25);
            this.btDodaj.TabIndex = 0;
            this.btDodaj.Text = "Dodaj";
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            this.btPopraw.Location = new System.Drawing.Point(93, 12);
            this.btPopraw.Name = "btPopraw";
            this.btPopraw.Size = new System.Drawing.Size(75, 25);
            this.btPopraw.TabIndex = 1;
            this.btPopraw.Text = "Popraw";
            this.btPopraw.Click += new System.EventHandler(this.btPopraw_Click);
            this.btUsun.Location = new System.Drawing.Point(174, 12);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(75, 25);
            this.btUsun.TabIndex = 2;
            this.btUsun.Text = "Usuń";
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            this.dgvPliki.AllowUserToAddRows = false;
            this.dgvPliki.AllowUserToDeleteRows = false;
            this.dgvPliki.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPliki.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPliki.Location = new System.Drawing.Point(12, 43);
            this.dgvPliki.MultiSelect = false;
            this.dgvPliki.Name = "dgvPliki";
            this.dgvPliki.ReadOnly = true;
            this.dgvPliki.RowHeadersVisible = false;
            this.dgvPliki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPliki.Size = new System.Drawing.Size(560, 306);
            this.dgvPliki.TabIndex = 3;
            this.dgvPliki.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPliki_CellDoubleClick);
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.btDodaj);
            this.Controls.Add(this.btPopraw);
            this.Controls.Add(this.btUsun);
            this.Controls.Add(this.dgvPliki);
            this.Name = "bibliotekaPliki";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pliki (podwójne kliknięcie otwiera plik)";
            this.Load += new System.EventHandler(this.bibliotekaPliki_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPliki)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvPliki;
        private System.Windows.Forms.Button btDodaj;
        private System.Windows.Forms.Button btPopraw;
        private System.Windows.Forms.Button btUsun;
    }
}
