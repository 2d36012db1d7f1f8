namespace Program
{
    partial class ustawieniaWww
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
            this.textPanelId = new System.Windows.Forms.TextBox();
            this.laNip = new System.Windows.Forms.Label();
            this.chAutomat = new System.Windows.Forms.CheckBox();
            this.chSms = new System.Windows.Forms.CheckBox();
            this.chMail0 = new System.Windows.Forms.CheckBox();
            this.chMail1 = new System.Windows.Forms.CheckBox();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Identyfikator panelu www:";
            this.textPanelId.Location = new System.Drawing.Point(160, 12);
            this.textPanelId.Name = "textPanelId";
            this.textPanelId.Size = new System.Drawing.Size(180, 20);
            this.textPanelId.TabIndex = 0;
            this.laNip.AutoSize = true;
            this.laNip.Location = new System.Drawing.Point(12, 38);
            this.laNip.Name = "laNip";
            this.laNip.Text = "NIP";
            this.chAutomat.AutoSize = true;
            this.chAutomat.Location = new System.Drawing.Point(15, 64);
            this.chAutomat.Name = "chAutomat";
            this.chAutomat.TabIndex = 1;
            this.chAutomat.Text = "Publikuj rezerwacje i pojazdy automatycznie po zapisie";
            this.chSms.AutoSize = true;
            this.chSms.Location = new System.Drawing.Point(15, 88);
            this.chSms.Name = "chSms";
            this.chSms.TabIndex = 2;
            this.chSms.Text = "Po przyjęciu rezerwacji on-line wyślij SMS";
            this.chMail0.AutoSize = true;
            this.chMail0.Location = new System.Drawing.Point(15, 112);
            this.chMail0.Name = "chMail0";
            this.chMail0.TabIndex = 3;
            this.chMail0.Text = "Po przyjęciu rezerwacji on-line otwórz e-mail w programie pocztowym";
            this.chMail1.AutoSize = true;
            this.chMail1.Location = new System.Drawing.Point(15, 136);
            this.chMail1.Name = "chMail1";
            this.chMail1.TabIndex = 4;
            this.chMail1.Text = "Po przyjęciu rezerwacji on-line wyślij e-mail z programu";
            this.btZapisz.Location = new System.Drawing.Point(264, 166);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 25);
            this.btZapisz.TabIndex = 5;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            this.btAnuluj.Location = new System.Drawing.Point(345, 166);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 6;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(432, 203);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textPanelId);
            this.Controls.Add(this.laNip);
            this.Controls.Add(this.chAutomat);
            this.Controls.Add(this.chSms);
            this.Controls.Add(this.chMail0);
            this.Controls.Add(this.chMail1);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ustawieniaWww";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ustawienia strony www";
            this.Load += new System.EventHandler(this.ustawieniaWww_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textPanelId;
        private System.Windows.Forms.Label laNip;
        private System.Windows.Forms.CheckBox chAutomat;
        private System.Windows.Forms.CheckBox chSms;
        private System.Windows.Forms.CheckBox chMail0;
        private System.Windows.Forms.CheckBox chMail1;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button btAnuluj;
    }
}
