namespace Program
{
    partial class logowanie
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
            this.cbUzytkownik = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textHaslo = new System.Windows.Forms.TextBox();
            this.btZaloguj = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Użytkownik:";
            this.cbUzytkownik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUzytkownik.Location = new System.Drawing.Point(90, 12);
            this.cbUzytkownik.Name = "cbUzytkownik";
            this.cbUzytkownik.Size = new System.Drawing.Size(200, 21);
            this.cbUzytkownik.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Text = "Hasło:";
            this.textHaslo.Location = new System.Drawing.Point(90, 42);
            this.textHaslo.Name = "textHaslo";
            this.textHaslo.PasswordChar = '*';
            this.textHaslo.Size = new System.Drawing.Size(200, 20);
            this.textHaslo.TabIndex = 1;
            this.btZaloguj.Location = new System.Drawing.Point(134, 76);
            this.btZaloguj.Name = "btZaloguj";
            this.btZaloguj.Size = new System.Drawing.Size(75, 25);
            this.btZaloguj.TabIndex = 2;
            this.btZaloguj.Text = "Zaloguj";
            this.btZaloguj.Click += new System.EventHandler(this.btZaloguj_Click);
            this.btAnuluj.Location = new System.Drawing.Point(215, 76);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 3;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            this.AcceptButton = this.btZaloguj;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(304, 113);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbUzytkownik);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textHaslo);
            this.Controls.Add(this.btZaloguj);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "logowanie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Logowanie";
            this.Load += new System.EventHandler(this.logowanie_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbUzytkownik;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textHaslo;
        private System.Windows.Forms.Button btZaloguj;
        private System.Windows.Forms.Button btAnuluj;
    }
}
