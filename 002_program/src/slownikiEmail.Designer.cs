namespace Program
{
    partial class slownikiEmail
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textNadawca = new System.Windows.Forms.TextBox();
            this.textSmtp = new System.Windows.Forms.TextBox();
            this.nrPort = new System.Windows.Forms.NumericUpDown();
            this.textLogin = new System.Windows.Forms.TextBox();
            this.textHaslo = new System.Windows.Forms.TextBox();
            this.chSsl = new System.Windows.Forms.CheckBox();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nrPort)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Nadawca (e-mail):";
            this.textNadawca.Location = new System.Drawing.Point(120, 12);
            this.textNadawca.Name = "textNadawca";
            this.textNadawca.Size = new System.Drawing.Size(220, 20);
            this.textNadawca.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Serwer SMTP:";
            this.textSmtp.Location = new System.Drawing.Point(120, 38);
            this.textSmtp.Name = "textSmtp";
            this.textSmtp.Size = new System.Drawing.Size(220, 20);
            this.textSmtp.TabIndex = 1;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Text = "Port:";
            this.nrPort.Location = new System.Drawing.Point(120, 64);
            this.nrPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nrPort.Name = "nrPort";
            this.nrPort.Size = new System.Drawing.Size(80, 20);
            this.nrPort.TabIndex = 2;
            this.nrPort.Value = new decimal(new int[] { 25, 0, 0, 0 });
            this.chSsl.AutoSize = true;
            this.chSsl.Location = new System.Drawing.Point(220, 65);
            this.chSsl.Name = "chSsl";
            this.chSsl.TabIndex = 3;
            this.chSsl.Text = "SSL";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 93);
            this.label4.Name = "label4";
            this.label4.Text = "Użytkownik:";
            this.textLogin.Location = new System.Drawing.Point(120, 90);
            this.textLogin.Name = "textLogin";
            this.textLogin.Size = new System.Drawing.Size(220, 20);
            this.textLogin.TabIndex = 4;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 119);
            this.label5.Name = "label5";
            this.label5.Text = "Hasło:";
            this.textHaslo.Location = new System.Drawing.Point(120, 116);
            this.textHaslo.Name = "textHaslo";
            this.textHaslo.PasswordChar = '*';
            this.textHaslo.Size = new System.Drawing.Size(220, 20);
            this.textHaslo.TabIndex = 5;
            this.btZapisz.Location = new System.Drawing.Point(184, 148);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 25);
            this.btZapisz.TabIndex = 6;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            this.btAnuluj.Location = new System.Drawing.Point(265, 148);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 7;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(352, 185);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textNadawca);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textSmtp);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nrPort);
            this.Controls.Add(this.chSsl);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textLogin);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textHaslo);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "slownikiEmail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parametry poczty e-mail";
            this.Load += new System.EventHandler(this.slownikiEmail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nrPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textNadawca;
        private System.Windows.Forms.TextBox textSmtp;
        private System.Windows.Forms.NumericUpDown nrPort;
        private System.Windows.Forms.TextBox textLogin;
        private System.Windows.Forms.TextBox textHaslo;
        private System.Windows.Forms.CheckBox chSsl;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button btAnuluj;
    }
}
