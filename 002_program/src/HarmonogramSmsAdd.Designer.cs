namespace Program
{
    partial class HarmonogramSmsAdd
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
            this.components = new System.ComponentModel.Container();
            this.laOpis = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtData = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.nrGodz = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.textTelefon = new System.Windows.Forms.TextBox();
            this.textWiadomosc = new System.Windows.Forms.TextBox();
            this.btZaplanuj = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nrGodz)).BeginInit();
            this.SuspendLayout();
            this.laOpis.Location = new System.Drawing.Point(10, 10);
            this.laOpis.Name = "laOpis";
            this.laOpis.Size = new System.Drawing.Size(400, 40);
            this.label1.Location = new System.Drawing.Point(10, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.Text = "Data wysłania:";
            this.dtData.Location = new System.Drawing.Point(95, 58);
            this.dtData.Name = "dtData";
            this.dtData.Size = new System.Drawing.Size(110, 20);
            this.dtData.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtData.CustomFormat = "yyyy-MM-dd";
            this.label2.Location = new System.Drawing.Point(215, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.Text = "Godzina:";
            this.nrGodz.Location = new System.Drawing.Point(265, 58);
            this.nrGodz.Name = "nrGodz";
            this.nrGodz.Size = new System.Drawing.Size(50, 20);
            this.nrGodz.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.label3.Location = new System.Drawing.Point(10, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.Text = "Telefon:";
            this.textTelefon.Location = new System.Drawing.Point(95, 86);
            this.textTelefon.Name = "textTelefon";
            this.textTelefon.Size = new System.Drawing.Size(220, 20);
            this.textWiadomosc.Location = new System.Drawing.Point(10, 114);
            this.textWiadomosc.Name = "textWiadomosc";
            this.textWiadomosc.Size = new System.Drawing.Size(400, 120);
            this.textWiadomosc.Multiline = true;
            this.btZaplanuj.Location = new System.Drawing.Point(220, 242);
            this.btZaplanuj.Name = "btZaplanuj";
            this.btZaplanuj.Size = new System.Drawing.Size(90, 25);
            this.btZaplanuj.Text = "Zaplanuj";
            this.btZaplanuj.Click += new System.EventHandler(this.btZaplanuj_Click);
            this.btAnuluj.Location = new System.Drawing.Point(320, 242);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(90, 25);
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 277);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.Add(this.laOpis);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtData);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nrGodz);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textTelefon);
            this.Controls.Add(this.textWiadomosc);
            this.Controls.Add(this.btZaplanuj);
            this.Controls.Add(this.btAnuluj);
            this.Name = "HarmonogramSmsAdd";
            this.Text = "Przypomnienie SMS";
            this.Load += new System.EventHandler(this.HarmonogramSmsAdd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nrGodz)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label laOpis;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.DateTimePicker dtData;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nrGodz;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textTelefon;
        public System.Windows.Forms.TextBox textWiadomosc;
        private System.Windows.Forms.Button btZaplanuj;
        private System.Windows.Forms.Button btAnuluj;
    }
}
