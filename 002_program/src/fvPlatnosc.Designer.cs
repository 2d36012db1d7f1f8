namespace Program
{
    partial class fvPlatnosc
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cbPlatnosc = new System.Windows.Forms.ComboBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 15);
            this.label1.Text = "Forma płatności:";
            this.cbPlatnosc.Location = new System.Drawing.Point(126, 12);
            this.cbPlatnosc.Name = "cbPlatnosc";
            this.cbPlatnosc.Size = new System.Drawing.Size(170, 21);
            this.cbPlatnosc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlatnosc.Items.AddRange(new object[] { "Gotówka", "Karta płatnicza", "Przelew", "Wiele form płatności" });
            this.btOk.Location = new System.Drawing.Point(110, 46);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(90, 28);
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Text = "OK";
            this.btAnuluj.Location = new System.Drawing.Point(206, 46);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(90, 28);
            this.btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAnuluj.Text = "Anuluj";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 86);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.cbPlatnosc);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fvPlatnosc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Płatność";
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btAnuluj;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbPlatnosc;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btAnuluj;
    }
}
