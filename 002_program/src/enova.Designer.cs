namespace Program
{
    partial class enova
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
            this.textBaza = new System.Windows.Forms.TextBox();
            this.btMagazyny = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textPodmiot = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textOperator = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textHaslo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbMagazyn = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textCena = new System.Windows.Forms.TextBox();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Baza enova (SQL):";
            this.textBaza.Location = new System.Drawing.Point(140, 12);
            this.textBaza.Name = "textBaza";
            this.textBaza.Size = new System.Drawing.Size(180, 21);
            this.btMagazyny.Location = new System.Drawing.Point(326, 11);
            this.btMagazyny.Name = "btMagazyny";
            this.btMagazyny.Size = new System.Drawing.Size(80, 23);
            this.btMagazyny.Text = "Magazyny";
            this.btMagazyny.Click += new System.EventHandler(this.btMagazyny_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Baza w enova:";
            this.textPodmiot.Location = new System.Drawing.Point(140, 38);
            this.textPodmiot.Name = "textPodmiot";
            this.textPodmiot.Size = new System.Drawing.Size(180, 21);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Text = "Operator:";
            this.textOperator.Location = new System.Drawing.Point(140, 64);
            this.textOperator.Name = "textOperator";
            this.textOperator.Size = new System.Drawing.Size(180, 21);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 93);
            this.label4.Name = "label4";
            this.label4.Text = "Hasło operatora:";
            this.textHaslo.Location = new System.Drawing.Point(140, 90);
            this.textHaslo.Name = "textHaslo";
            this.textHaslo.Size = new System.Drawing.Size(180, 21);
            this.textHaslo.PasswordChar = '*';
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 119);
            this.label5.Name = "label5";
            this.label5.Text = "Magazyn:";
            this.cbMagazyn.Location = new System.Drawing.Point(140, 116);
            this.cbMagazyn.Name = "cbMagazyn";
            this.cbMagazyn.Size = new System.Drawing.Size(180, 21);
            this.cbMagazyn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 145);
            this.label6.Name = "label6";
            this.label6.Text = "Nazwa ceny sprzedaży:";
            this.textCena.Location = new System.Drawing.Point(140, 142);
            this.textCena.Name = "textCena";
            this.textCena.Size = new System.Drawing.Size(180, 21);
            this.btZapisz.Location = new System.Drawing.Point(250, 174);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 25);
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            this.btAnuluj.Location = new System.Drawing.Point(331, 174);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(420, 211);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBaza);
            this.Controls.Add(this.btMagazyny);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textPodmiot);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textOperator);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textHaslo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbMagazyn);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textCena);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "enova";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ustawienia enova";
            this.Load += new System.EventHandler(this.enova_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBaza;
        private System.Windows.Forms.Button btMagazyny;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textPodmiot;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textOperator;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textHaslo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbMagazyn;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textCena;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button btAnuluj;
    }
}
