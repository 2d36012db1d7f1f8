namespace Program
{
    partial class RestoZakoncz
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
            this.cbSprzedaz = new System.Windows.Forms.ComboBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Dokument sprzedaży:";
            this.cbSprzedaz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSprzedaz.Items.AddRange(new object[] {
            "Paragon",
            "Faktura",
            "Sprzedaż inna"});
            this.cbSprzedaz.Location = new System.Drawing.Point(130, 12);
            this.cbSprzedaz.Name = "cbSprzedaz";
            this.cbSprzedaz.Size = new System.Drawing.Size(142, 21);
            this.cbSprzedaz.TabIndex = 0;
            this.btOk.Location = new System.Drawing.Point(116, 45);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 25);
            this.btOk.TabIndex = 1;
            this.btOk.Text = "Wystaw";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            this.btAnuluj.Location = new System.Drawing.Point(197, 45);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 2;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(284, 82);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbSprzedaz);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestoZakoncz";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zakończ - wystaw dokument";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbSprzedaz;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btAnuluj;
    }
}
