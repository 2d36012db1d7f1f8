namespace Program
{
    partial class Rabat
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
            this.label2 = new System.Windows.Forms.Label();
            this.nrRabat = new System.Windows.Forms.NumericUpDown();
            this.btOk = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nrRabat)).BeginInit();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 15);
            this.label1.Text = "Rabat";
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 15);
            this.label2.Text = "Rabat %:";
            this.nrRabat.Location = new System.Drawing.Point(76, 38);
            this.nrRabat.Name = "nrRabat";
            this.nrRabat.Size = new System.Drawing.Size(100, 20);
            this.nrRabat.DecimalPlaces = 2;
            this.nrRabat.Maximum = new decimal(new int[] { 9999, 0, 0, 131072 });
            this.nrRabat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.btOk.Location = new System.Drawing.Point(12, 70);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(90, 28);
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Text = "OK";
            this.btAnuluj.Location = new System.Drawing.Point(108, 70);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(90, 28);
            this.btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAnuluj.Text = "Anuluj";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(214, 110);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.nrRabat);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Rabat";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rabat";
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btAnuluj;
            ((System.ComponentModel.ISupportInitialize)(this.nrRabat)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.NumericUpDown nrRabat;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btAnuluj;
    }
}
