namespace Program
{
    partial class filtrWybrane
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
            this.chWybrane = new System.Windows.Forms.CheckedListBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.chWybrane.CheckOnClick = true;
            this.chWybrane.Location = new System.Drawing.Point(12, 12);
            this.chWybrane.Name = "chWybrane";
            this.chWybrane.Size = new System.Drawing.Size(260, 304);
            this.chWybrane.TabIndex = 0;
            this.btOk.Location = new System.Drawing.Point(116, 324);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 25);
            this.btOk.TabIndex = 1;
            this.btOk.Text = "OK";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            this.btAnuluj.Location = new System.Drawing.Point(197, 324);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 2;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            this.AcceptButton = this.btOk;
            this.ClientSize = new System.Drawing.Size(284, 361);
            this.Controls.Add(this.chWybrane);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "filtrWybrane";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wybierz pozycje filtra";
            this.Load += new System.EventHandler(this.filtrWybrane_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.filtrWybrane_FormClosing);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.CheckedListBox chWybrane;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btAnuluj;
    }
}
