namespace Program
{
    partial class towaryZestawy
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
            this.dgvZestawy = new System.Windows.Forms.DataGridView();
            this.btDodaj = new System.Windows.Forms.Button();
            this.btPopraw = new System.Windows.Forms.Button();
            this.btUsun = new System.Windows.Forms.Button();
            this.btZamknij = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZestawy)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvZestawy
            // 
            this.dgvZestawy.AllowUserToAddRows = false;
            this.dgvZestawy.AllowUserToDeleteRows = false;
            this.dgvZestawy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvZestawy.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvZestawy.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.dgvZestawy.Location = new System.Drawing.Point(12, 12);
            this.dgvZestawy.MultiSelect = false;
            this.dgvZestawy.Name = "dgvZestawy";
            this.dgvZestawy.ReadOnly = true;
            this.dgvZestawy.RowHeadersVisible = false;
            this.dgvZestawy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvZestawy.Size = new System.Drawing.Size(560, 300);
            this.dgvZestawy.TabIndex = 0;
            this.dgvZestawy.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvZestawy_CellDoubleClick);
            // 
            // btDodaj
            // 
            this.btDodaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDodaj.Location = new System.Drawing.Point(12, 320);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(90, 28);
            this.btDodaj.TabIndex = 1;
            this.btDodaj.Text = "Dodaj";
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            // 
            // btPopraw
            // 
            this.btPopraw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btPopraw.Location = new System.Drawing.Point(108, 320);
            this.btPopraw.Name = "btPopraw";
            this.btPopraw.Size = new System.Drawing.Size(90, 28);
            this.btPopraw.TabIndex = 2;
            this.btPopraw.Text = "Popraw";
            this.btPopraw.Click += new System.EventHandler(this.btPopraw_Click);
            // 
            // btUsun
            // 
            this.btUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btUsun.Location = new System.Drawing.Point(204, 320);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(90, 28);
            this.btUsun.TabIndex = 3;
            this.btUsun.Text = "Usuń";
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(482, 320);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(90, 28);
            this.btZamknij.TabIndex = 4;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // towaryZestawy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.dgvZestawy);
            this.Controls.Add(this.btDodaj);
            this.Controls.Add(this.btPopraw);
            this.Controls.Add(this.btUsun);
            this.Controls.Add(this.btZamknij);
            this.Name = "towaryZestawy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zestawy towarów";
            this.Load += new System.EventHandler(this.towaryZestawy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvZestawy)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvZestawy;
        private System.Windows.Forms.Button btDodaj;
        private System.Windows.Forms.Button btPopraw;
        private System.Windows.Forms.Button btUsun;
        private System.Windows.Forms.Button btZamknij;
    }
}
