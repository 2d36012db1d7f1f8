namespace Program
{
    partial class bibliotekaDodaj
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
            this.textfotosciezka = new System.Windows.Forms.TextBox();
            this.laPlik = new System.Windows.Forms.Label();
            this.textFotonazwa = new System.Windows.Forms.TextBox();
            this.textFotoopis = new System.Windows.Forms.TextBox();
            this.btWybierz = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Plik:";
            this.textfotosciezka.Location = new System.Drawing.Point(70, 12);
            this.textfotosciezka.Name = "textfotosciezka";
            this.textfotosciezka.ReadOnly = true;
            this.textfotosciezka.Size = new System.Drawing.Size(300, 20);
            this.textfotosciezka.TabIndex = 0;
            this.btWybierz.Location = new System.Drawing.Point(376, 10);
            this.btWybierz.Name = "btWybierz";
            this.btWybierz.Size = new System.Drawing.Size(75, 23);
            this.btWybierz.TabIndex = 1;
            this.btWybierz.Text = "Wybierz...";
            this.btWybierz.Click += new System.EventHandler(this.btWybierz_Click);
            this.laPlik.Location = new System.Drawing.Point(70, 36);
            this.laPlik.Name = "laPlik";
            this.laPlik.Size = new System.Drawing.Size(380, 16);
            this.laPlik.Text = "";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 61);
            this.label2.Name = "label2";
            this.label2.Text = "Nazwa:";
            this.textFotonazwa.Location = new System.Drawing.Point(70, 58);
            this.textFotonazwa.Name = "textFotonazwa";
            this.textFotonazwa.Size = new System.Drawing.Size(381, 20);
            this.textFotonazwa.TabIndex = 2;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 87);
            this.label3.Name = "label3";
            this.label3.Text = "Opis:";
            this.textFotoopis.Location = new System.Drawing.Point(70, 84);
            this.textFotoopis.Multiline = true;
            this.textFotoopis.Name = "textFotoopis";
            this.textFotoopis.Size = new System.Drawing.Size(381, 80);
            this.textFotoopis.TabIndex = 3;
            this.btZapisz.Location = new System.Drawing.Point(295, 175);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 25);
            this.btZapisz.TabIndex = 4;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            this.btAnuluj.Location = new System.Drawing.Point(376, 175);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 5;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(463, 212);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textfotosciezka);
            this.Controls.Add(this.btWybierz);
            this.Controls.Add(this.laPlik);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textFotonazwa);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textFotoopis);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "bibliotekaDodaj";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Plik";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textfotosciezka;
        public System.Windows.Forms.Label laPlik;
        public System.Windows.Forms.TextBox textFotonazwa;
        public System.Windows.Forms.TextBox textFotoopis;
        private System.Windows.Forms.Button btWybierz;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button btAnuluj;
    }
}
