namespace Program
{
    partial class fvResztaMala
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
            this.nrGotowka = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nrIlosc = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.laReszta = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nrGotowka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrIlosc)).BeginInit();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 15);
            this.label1.Text = "Do zapłaty:";
            this.nrGotowka.Location = new System.Drawing.Point(126, 12);
            this.nrGotowka.Name = "nrGotowka";
            this.nrGotowka.Size = new System.Drawing.Size(120, 20);
            this.nrGotowka.DecimalPlaces = 2;
            this.nrGotowka.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nrGotowka.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nrGotowka.ReadOnly = true;
            this.nrGotowka.Minimum = new decimal(new int[] { 100000000, 0, 0, -2147483648 });
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 15);
            this.label2.Text = "Wpłacono:";
            this.nrIlosc.Location = new System.Drawing.Point(126, 38);
            this.nrIlosc.Name = "nrIlosc";
            this.nrIlosc.Size = new System.Drawing.Size(120, 20);
            this.nrIlosc.DecimalPlaces = 2;
            this.nrIlosc.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nrIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nrIlosc.ValueChanged += new System.EventHandler(this.nrIlosc_ValueChanged);
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 15);
            this.label3.Text = "Reszta:";
            this.laReszta.Location = new System.Drawing.Point(126, 67);
            this.laReszta.Name = "laReszta";
            this.laReszta.Size = new System.Drawing.Size(120, 15);
            this.laReszta.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.laReszta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.laReszta.Text = "0,00";
            this.btOk.Location = new System.Drawing.Point(60, 92);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(90, 28);
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Text = "OK";
            this.btAnuluj.Location = new System.Drawing.Point(156, 92);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(90, 28);
            this.btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAnuluj.Text = "Anuluj";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(258, 132);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.laReszta);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nrIlosc);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nrGotowka);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fvResztaMala";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reszta";
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btAnuluj;
            ((System.ComponentModel.ISupportInitialize)(this.nrGotowka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrIlosc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.NumericUpDown nrGotowka;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.NumericUpDown nrIlosc;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label laReszta;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btAnuluj;
    }
}
