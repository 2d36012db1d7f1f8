namespace Program
{
    partial class wyszukiwarkaSerwer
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
            this.cbSerwer = new System.Windows.Forms.ComboBox();
            this.btSzukaj = new System.Windows.Forms.Button();
            this.chWindows = new System.Windows.Forms.CheckBox();
            this.textLogin = new System.Windows.Forms.TextBox();
            this.textHaslo = new System.Windows.Forms.TextBox();
            this.btBazy = new System.Windows.Forms.Button();
            this.lbBazy = new System.Windows.Forms.ListBox();
            this.btWybierz = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Serwer:";
            this.cbSerwer.Location = new System.Drawing.Point(90, 12);
            this.cbSerwer.Name = "cbSerwer";
            this.cbSerwer.Size = new System.Drawing.Size(200, 21);
            this.cbSerwer.TabIndex = 0;
            this.btSzukaj.Location = new System.Drawing.Point(296, 11);
            this.btSzukaj.Name = "btSzukaj";
            this.btSzukaj.Size = new System.Drawing.Size(75, 23);
            this.btSzukaj.TabIndex = 1;
            this.btSzukaj.Text = "Szukaj";
            this.btSzukaj.Click += new System.EventHandler(this.btSzukaj_Click);
            this.chWindows.AutoSize = true;
            this.chWindows.Location = new System.Drawing.Point(90, 40);
            this.chWindows.Name = "chWindows";
            this.chWindows.TabIndex = 2;
            this.chWindows.Text = "Logowanie Windows";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 67);
            this.label2.Name = "label2";
            this.label2.Text = "Użytkownik:";
            this.textLogin.Location = new System.Drawing.Point(90, 64);
            this.textLogin.Name = "textLogin";
            this.textLogin.Size = new System.Drawing.Size(200, 20);
            this.textLogin.TabIndex = 3;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 93);
            this.label3.Name = "label3";
            this.label3.Text = "Hasło:";
            this.textHaslo.Location = new System.Drawing.Point(90, 90);
            this.textHaslo.Name = "textHaslo";
            this.textHaslo.PasswordChar = '*';
            this.textHaslo.Size = new System.Drawing.Size(200, 20);
            this.textHaslo.TabIndex = 4;
            this.btBazy.Location = new System.Drawing.Point(296, 89);
            this.btBazy.Name = "btBazy";
            this.btBazy.Size = new System.Drawing.Size(75, 23);
            this.btBazy.TabIndex = 5;
            this.btBazy.Text = "Bazy";
            this.btBazy.Click += new System.EventHandler(this.btBazy_Click);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 120);
            this.label4.Name = "label4";
            this.label4.Text = "Baza:";
            this.lbBazy.Location = new System.Drawing.Point(90, 118);
            this.lbBazy.Name = "lbBazy";
            this.lbBazy.Size = new System.Drawing.Size(281, 108);
            this.lbBazy.TabIndex = 6;
            this.lbBazy.DoubleClick += new System.EventHandler(this.lbBazy_DoubleClick);
            this.btWybierz.Location = new System.Drawing.Point(215, 236);
            this.btWybierz.Name = "btWybierz";
            this.btWybierz.Size = new System.Drawing.Size(75, 25);
            this.btWybierz.TabIndex = 7;
            this.btWybierz.Text = "Wybierz";
            this.btWybierz.Click += new System.EventHandler(this.btWybierz_Click);
            this.btAnuluj.Location = new System.Drawing.Point(296, 236);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 8;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(383, 273);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbSerwer);
            this.Controls.Add(this.btSzukaj);
            this.Controls.Add(this.chWindows);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textLogin);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textHaslo);
            this.Controls.Add(this.btBazy);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbBazy);
            this.Controls.Add(this.btWybierz);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wyszukiwarkaSerwer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wyszukaj serwer SQL";
            this.Load += new System.EventHandler(this.wyszukiwarkaSerwer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbSerwer;
        private System.Windows.Forms.Button btSzukaj;
        private System.Windows.Forms.CheckBox chWindows;
        private System.Windows.Forms.TextBox textLogin;
        private System.Windows.Forms.TextBox textHaslo;
        private System.Windows.Forms.Button btBazy;
        private System.Windows.Forms.ListBox lbBazy;
        private System.Windows.Forms.Button btWybierz;
        private System.Windows.Forms.Button btAnuluj;
    }
}
