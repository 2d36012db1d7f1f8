namespace Program
{
    partial class slownikUprawnienia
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
            this.dgvUprawnienia = new System.Windows.Forms.DataGridView();
            this.panelDol = new System.Windows.Forms.Panel();
            this.btZapisz = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUprawnienia)).BeginInit();
            this.panelDol.SuspendLayout();
            this.SuspendLayout();
            this.dgvUprawnienia.Name = "dgvUprawnienia";
            this.dgvUprawnienia.TabIndex = 0;
            this.dgvUprawnienia.AllowUserToAddRows = false;
            this.dgvUprawnienia.AllowUserToDeleteRows = false;
            this.dgvUprawnienia.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvUprawnienia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUprawnienia.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.panelDol.Controls.Add(this.btZapisz);
            this.panelDol.Name = "panelDol";
            this.panelDol.Size = new System.Drawing.Size(600, 40);
            this.panelDol.TabIndex = 1;
            this.panelDol.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btZapisz.Location = new System.Drawing.Point(490, 6);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(100, 28);
            this.btZapisz.TabIndex = 2;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.dgvUprawnienia);
            this.Controls.Add(this.panelDol);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "slownikUprawnienia";
            this.Text = "Uprawnienia handlowca";
            this.Load += new System.EventHandler(this.slownikUprawnienia_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUprawnienia)).EndInit();
            this.panelDol.ResumeLayout(false);
            this.panelDol.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvUprawnienia;
        private System.Windows.Forms.Panel panelDol;
        private System.Windows.Forms.Button btZapisz;
    }
}
