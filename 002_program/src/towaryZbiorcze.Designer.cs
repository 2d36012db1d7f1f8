namespace Program
{
    partial class towaryZbiorcze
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
            this.cbZbiorcze = new System.Windows.Forms.ComboBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbZbiorcze
            // 
            this.cbZbiorcze.Location = new System.Drawing.Point(12, 12);
            this.cbZbiorcze.Name = "cbZbiorcze";
            this.cbZbiorcze.Size = new System.Drawing.Size(260, 21);
            this.cbZbiorcze.TabIndex = 0;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(116, 45);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 25);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "Zmień";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Location = new System.Drawing.Point(197, 45);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 2;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // towaryZbiorcze
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(284, 82);
            this.Controls.Add(this.cbZbiorcze);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "towaryZbiorcze";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Operacje zbiorcze";
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.ComboBox cbZbiorcze;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btAnuluj;
    }
}
