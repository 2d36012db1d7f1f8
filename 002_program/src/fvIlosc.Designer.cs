namespace Program
{
    partial class fvIlosc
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
            this.nrIlosc = new System.Windows.Forms.NumericUpDown();
            this.lbJm = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nrIlosc)).BeginInit();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 15);
            this.label1.Text = "Ilość:";
            this.nrIlosc.Location = new System.Drawing.Point(76, 12);
            this.nrIlosc.Name = "nrIlosc";
            this.nrIlosc.Size = new System.Drawing.Size(120, 20);
            this.nrIlosc.DecimalPlaces = 3;
            this.nrIlosc.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nrIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.lbJm.Location = new System.Drawing.Point(202, 15);
            this.lbJm.Name = "lbJm";
            this.lbJm.Size = new System.Drawing.Size(60, 15);
            this.lbJm.Text = "szt.";
            this.btOk.Location = new System.Drawing.Point(76, 46);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(90, 28);
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Text = "OK";
            this.btAnuluj.Location = new System.Drawing.Point(172, 46);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(90, 28);
            this.btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAnuluj.Text = "Anuluj";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 86);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.lbJm);
            this.Controls.Add(this.nrIlosc);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fvIlosc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ilość";
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btAnuluj;
            ((System.ComponentModel.ISupportInitialize)(this.nrIlosc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.NumericUpDown nrIlosc;
        public System.Windows.Forms.Label lbJm;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btAnuluj;
    }
}
