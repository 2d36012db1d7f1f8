namespace Program
{
    partial class licencja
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
            this.panelLicencja = new System.Windows.Forms.Panel();
            this.richLicencja = new System.Windows.Forms.RichTextBox();
            this.laStan = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textKlucz = new System.Windows.Forms.TextBox();
            this.chZgoda = new System.Windows.Forms.CheckBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelLicencja.SuspendLayout();
            this.SuspendLayout();
            this.panelLicencja.Controls.Add(this.richLicencja);
            this.panelLicencja.Controls.Add(this.laStan);
            this.panelLicencja.Controls.Add(this.label1);
            this.panelLicencja.Controls.Add(this.textKlucz);
            this.panelLicencja.Controls.Add(this.chZgoda);
            this.panelLicencja.Controls.Add(this.btOk);
            this.panelLicencja.Controls.Add(this.btAnuluj);
            this.panelLicencja.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLicencja.Name = "panelLicencja";
            this.richLicencja.Location = new System.Drawing.Point(12, 12);
            this.richLicencja.Name = "richLicencja";
            this.richLicencja.ReadOnly = true;
            this.richLicencja.Size = new System.Drawing.Size(460, 220);
            this.richLicencja.TabIndex = 0;
            this.richLicencja.Text = "WARUNKI LICENCJI PROGRAMU\n\n1. Program jest udostępniany na podstawie licencji, nie na własność.\n2. Licencja dotyczy podmiotu o numerze NIP podanym w programie i wykupionej liczby stanowisk.\n3. Bez ważnego klucza licencji program pracuje w wersji DEMO z ograniczoną liczbą dokumentów.\n4. Zabronione jest kopiowanie, odsprzedaż i modyfikowanie programu oraz obchodzenie zabezpieczeń licencji.\n5. Użytkownik odpowiada za dane wprowadzane do programu i za wykonywanie ich kopii zapasowych.\n6. Producent nie odpowiada za szkody wynikłe z nieprawidłowego użytkowania programu.";
            this.laStan.Location = new System.Drawing.Point(12, 240);
            this.laStan.Name = "laStan";
            this.laStan.Size = new System.Drawing.Size(460, 60);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 307);
            this.label1.Name = "label1";
            this.label1.Text = "Klucz licencji:";
            this.textKlucz.Location = new System.Drawing.Point(100, 304);
            this.textKlucz.Name = "textKlucz";
            this.textKlucz.Size = new System.Drawing.Size(372, 20);
            this.textKlucz.TabIndex = 1;
            this.chZgoda.AutoSize = true;
            this.chZgoda.Location = new System.Drawing.Point(12, 335);
            this.chZgoda.Name = "chZgoda";
            this.chZgoda.TabIndex = 2;
            this.chZgoda.Text = "Akceptuję warunki licencji";
            this.btOk.Location = new System.Drawing.Point(316, 360);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 25);
            this.btOk.TabIndex = 3;
            this.btOk.Text = "OK";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            this.btAnuluj.Location = new System.Drawing.Point(397, 360);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 4;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.ClientSize = new System.Drawing.Size(484, 397);
            this.Controls.Add(this.panelLicencja);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "licencja";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Licencja";
            this.Load += new System.EventHandler(this.licencja_Load);
            this.panelLicencja.ResumeLayout(false);
            this.panelLicencja.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelLicencja;
        private System.Windows.Forms.RichTextBox richLicencja;
        private System.Windows.Forms.Label laStan;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textKlucz;
        private System.Windows.Forms.CheckBox chZgoda;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btAnuluj;
        private System.Windows.Forms.Timer timer1;
    }
}
