namespace Program
{
    partial class ustawieniaWersje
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
            this.chSprzedaz = new System.Windows.Forms.CheckBox();
            this.chSerwisGT = new System.Windows.Forms.CheckBox();
            this.chWypozyczalnia = new System.Windows.Forms.CheckBox();
            this.chOptyk = new System.Windows.Forms.CheckBox();
            this.chTimeZENVODOR = new System.Windows.Forms.CheckBox();
            this.chRestoZENVODOR = new System.Windows.Forms.CheckBox();
            this.chProdukcja = new System.Windows.Forms.CheckBox();
            this.chMenadzer = new System.Windows.Forms.CheckBox();
            this.chUstawienia = new System.Windows.Forms.CheckBox();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Zaznacz programy, które mają być ukryte:";
            this.chSprzedaz.AutoSize = true;
            this.chSprzedaz.Location = new System.Drawing.Point(15, 35);
            this.chSprzedaz.Name = "chSprzedaz";
            this.chSprzedaz.TabIndex = 0;
            this.chSprzedaz.Text = "Sprzedaż";
            this.chSerwisGT.AutoSize = true;
            this.chSerwisGT.Location = new System.Drawing.Point(15, 59);
            this.chSerwisGT.Name = "chSerwisGT";
            this.chSerwisGT.TabIndex = 1;
            this.chSerwisGT.Text = "SerwisGT";
            this.chWypozyczalnia.AutoSize = true;
            this.chWypozyczalnia.Location = new System.Drawing.Point(15, 83);
            this.chWypozyczalnia.Name = "chWypozyczalnia";
            this.chWypozyczalnia.TabIndex = 2;
            this.chWypozyczalnia.Text = "Wypożyczalnia";
            this.chOptyk.AutoSize = true;
            this.chOptyk.Location = new System.Drawing.Point(15, 107);
            this.chOptyk.Name = "chOptyk";
            this.chOptyk.TabIndex = 3;
            this.chOptyk.Text = "Optyk";
            this.chTimeZENVODOR.AutoSize = true;
            this.chTimeZENVODOR.Location = new System.Drawing.Point(15, 131);
            this.chTimeZENVODOR.Name = "chTimeZENVODOR";
            this.chTimeZENVODOR.TabIndex = 4;
            this.chTimeZENVODOR.Text = "TimeZENVODOR";
            this.chRestoZENVODOR.AutoSize = true;
            this.chRestoZENVODOR.Location = new System.Drawing.Point(15, 155);
            this.chRestoZENVODOR.Name = "chRestoZENVODOR";
            this.chRestoZENVODOR.TabIndex = 5;
            this.chRestoZENVODOR.Text = "RestoZENVODOR";
            this.chProdukcja.AutoSize = true;
            this.chProdukcja.Location = new System.Drawing.Point(15, 179);
            this.chProdukcja.Name = "chProdukcja";
            this.chProdukcja.TabIndex = 6;
            this.chProdukcja.Text = "Produkcja";
            this.chMenadzer.AutoSize = true;
            this.chMenadzer.Location = new System.Drawing.Point(15, 203);
            this.chMenadzer.Name = "chMenadzer";
            this.chMenadzer.TabIndex = 7;
            this.chMenadzer.Text = "Menadżer";
            this.chUstawienia.AutoSize = true;
            this.chUstawienia.Location = new System.Drawing.Point(15, 227);
            this.chUstawienia.Name = "chUstawienia";
            this.chUstawienia.TabIndex = 8;
            this.chUstawienia.Text = "Ustawienia";
            this.btZapisz.Location = new System.Drawing.Point(60, 261);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 25);
            this.btZapisz.TabIndex = 20;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            this.btAnuluj.Location = new System.Drawing.Point(141, 261);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 21;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(230, 298);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chSprzedaz);
            this.Controls.Add(this.chSerwisGT);
            this.Controls.Add(this.chWypozyczalnia);
            this.Controls.Add(this.chOptyk);
            this.Controls.Add(this.chTimeZENVODOR);
            this.Controls.Add(this.chRestoZENVODOR);
            this.Controls.Add(this.chProdukcja);
            this.Controls.Add(this.chMenadzer);
            this.Controls.Add(this.chUstawienia);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ustawieniaWersje";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wersje programów";
            this.Load += new System.EventHandler(this.ustawieniaWersje_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chSprzedaz;
        private System.Windows.Forms.CheckBox chSerwisGT;
        private System.Windows.Forms.CheckBox chWypozyczalnia;
        private System.Windows.Forms.CheckBox chOptyk;
        private System.Windows.Forms.CheckBox chTimeZENVODOR;
        private System.Windows.Forms.CheckBox chRestoZENVODOR;
        private System.Windows.Forms.CheckBox chProdukcja;
        private System.Windows.Forms.CheckBox chMenadzer;
        private System.Windows.Forms.CheckBox chUstawienia;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button btAnuluj;
    }
}
