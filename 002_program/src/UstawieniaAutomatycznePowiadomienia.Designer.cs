namespace Program
{
    partial class UstawieniaAutomatycznePowiadomienia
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
            this.label1 = new System.Windows.Forms.Label();
            this.nrOdswiez = new System.Windows.Forms.NumericUpDown();
            this.chDymki = new System.Windows.Forms.CheckBox();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nrOdswiez)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Sprawdzaj powiadomienia co (sek., 0 = nie):";
            this.nrOdswiez.Location = new System.Drawing.Point(240, 12);
            this.nrOdswiez.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.nrOdswiez.Name = "nrOdswiez";
            this.nrOdswiez.Size = new System.Drawing.Size(70, 20);
            this.nrOdswiez.TabIndex = 0;
            this.chDymki.AutoSize = true;
            this.chDymki.Location = new System.Drawing.Point(15, 42);
            this.chDymki.Name = "chDymki";
            this.chDymki.TabIndex = 1;
            this.chDymki.Text = "Pokazuj nowe powiadomienia w dymkach na pulpicie";
            this.btZapisz.Location = new System.Drawing.Point(154, 72);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 25);
            this.btZapisz.TabIndex = 2;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            this.btAnuluj.Location = new System.Drawing.Point(235, 72);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 3;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(322, 109);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nrOdswiez);
            this.Controls.Add(this.chDymki);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UstawieniaAutomatycznePowiadomienia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ustawienia powiadomień";
            this.Load += new System.EventHandler(this.UstawieniaAutomatycznePowiadomienia_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nrOdswiez)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nrOdswiez;
        private System.Windows.Forms.CheckBox chDymki;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button btAnuluj;
    }
}
