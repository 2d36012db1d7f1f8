namespace Program
{
    partial class powiadomienieDodaj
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
            this.dtSend = new System.Windows.Forms.DateTimePicker();
            this.cbUzytkownik = new System.Windows.Forms.ComboBox();
            this.chOddzial = new System.Windows.Forms.CheckBox();
            this.textWiadomosc = new System.Windows.Forms.TextBox();
            this.textWiadomoscMoja = new System.Windows.Forms.TextBox();
            this.chOdczytane = new System.Windows.Forms.CheckBox();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Kiedy:";
            this.dtSend.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtSend.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSend.Location = new System.Drawing.Point(90, 12);
            this.dtSend.Name = "dtSend";
            this.dtSend.Size = new System.Drawing.Size(130, 20);
            this.dtSend.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Dla kogo:";
            this.cbUzytkownik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUzytkownik.Location = new System.Drawing.Point(90, 38);
            this.cbUzytkownik.Name = "cbUzytkownik";
            this.cbUzytkownik.Size = new System.Drawing.Size(200, 21);
            this.cbUzytkownik.TabIndex = 1;
            this.chOddzial.AutoSize = true;
            this.chOddzial.Location = new System.Drawing.Point(300, 40);
            this.chOddzial.Name = "chOddzial";
            this.chOddzial.TabIndex = 2;
            this.chOddzial.Text = "tylko ten oddział";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 68);
            this.label3.Name = "label3";
            this.label3.Text = "Treść:";
            this.textWiadomosc.Location = new System.Drawing.Point(90, 65);
            this.textWiadomosc.Multiline = true;
            this.textWiadomosc.Name = "textWiadomosc";
            this.textWiadomosc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textWiadomosc.Size = new System.Drawing.Size(330, 100);
            this.textWiadomosc.TabIndex = 3;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 174);
            this.label4.Name = "label4";
            this.label4.Text = "Moja notatka:";
            this.textWiadomoscMoja.Location = new System.Drawing.Point(90, 171);
            this.textWiadomoscMoja.Multiline = true;
            this.textWiadomoscMoja.Name = "textWiadomoscMoja";
            this.textWiadomoscMoja.Size = new System.Drawing.Size(330, 50);
            this.textWiadomoscMoja.TabIndex = 4;
            this.chOdczytane.AutoSize = true;
            this.chOdczytane.Location = new System.Drawing.Point(90, 230);
            this.chOdczytane.Name = "chOdczytane";
            this.chOdczytane.TabIndex = 5;
            this.chOdczytane.Text = "oznacz jako odczytane";
            this.chOdczytane.Visible = false;
            this.btZapisz.Location = new System.Drawing.Point(264, 252);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 25);
            this.btZapisz.TabIndex = 6;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            this.btAnuluj.Location = new System.Drawing.Point(345, 252);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 7;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(432, 289);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtSend);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbUzytkownik);
            this.Controls.Add(this.chOddzial);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textWiadomosc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textWiadomoscMoja);
            this.Controls.Add(this.chOdczytane);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "powiadomienieDodaj";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dodaj powiadomienie";
            this.Load += new System.EventHandler(this.powiadomienieDodaj_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.DateTimePicker dtSend;
        private System.Windows.Forms.ComboBox cbUzytkownik;
        private System.Windows.Forms.CheckBox chOddzial;
        public System.Windows.Forms.TextBox textWiadomosc;
        private System.Windows.Forms.TextBox textWiadomoscMoja;
        private System.Windows.Forms.CheckBox chOdczytane;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button btAnuluj;
    }
}
