namespace Program
{
    partial class zleceniaWwwUstawienia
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
            this.chPoEmail = new System.Windows.Forms.CheckBox();
            this.chPoEmailNewsnex = new System.Windows.Forms.CheckBox();
            this.chPoSms = new System.Windows.Forms.CheckBox();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Potwierdzenie zgłoszeń ze strony www:";
            this.chPoEmail.AutoSize = true;
            this.chPoEmail.Location = new System.Drawing.Point(15, 35);
            this.chPoEmail.Name = "chPoEmail";
            this.chPoEmail.TabIndex = 0;
            this.chPoEmail.Text = "E-mail z programu pocztowego";
            this.chPoEmailNewsnex.AutoSize = true;
            this.chPoEmailNewsnex.Location = new System.Drawing.Point(15, 59);
            this.chPoEmailNewsnex.Name = "chPoEmailNewsnex";
            this.chPoEmailNewsnex.TabIndex = 1;
            this.chPoEmailNewsnex.Text = "E-mail wysyłany przez program";
            this.chPoSms.AutoSize = true;
            this.chPoSms.Location = new System.Drawing.Point(15, 83);
            this.chPoSms.Name = "chPoSms";
            this.chPoSms.TabIndex = 2;
            this.chPoSms.Text = "SMS";
            this.btZapisz.Location = new System.Drawing.Point(116, 115);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 25);
            this.btZapisz.TabIndex = 3;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            this.btAnuluj.Location = new System.Drawing.Point(197, 115);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 4;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(284, 152);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chPoEmail);
            this.Controls.Add(this.chPoEmailNewsnex);
            this.Controls.Add(this.chPoSms);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "zleceniaWwwUstawienia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zgłoszenia www - ustawienia";
            this.Load += new System.EventHandler(this.zleceniaWwwUstawienia_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chPoEmail;
        private System.Windows.Forms.CheckBox chPoEmailNewsnex;
        private System.Windows.Forms.CheckBox chPoSms;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button btAnuluj;
    }
}
