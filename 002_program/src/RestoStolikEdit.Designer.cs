namespace Program
{
    partial class RestoStolikEdit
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
            this.textNazwa = new System.Windows.Forms.TextBox();
            this.nrMiejsc = new System.Windows.Forms.NumericUpDown();
            this.laMiejsc = new System.Windows.Forms.Label();
            this.nrLx = new System.Windows.Forms.NumericUpDown();
            this.laLx = new System.Windows.Forms.Label();
            this.nrLy = new System.Windows.Forms.NumericUpDown();
            this.laLy = new System.Windows.Forms.Label();
            this.nrSw = new System.Windows.Forms.NumericUpDown();
            this.laSw = new System.Windows.Forms.Label();
            this.nrSh = new System.Windows.Forms.NumericUpDown();
            this.laSh = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelKolor = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nrMiejsc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrLx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrLy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrSw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrSh)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Nazwa:";
            this.textNazwa.Location = new System.Drawing.Point(100, 12);
            this.textNazwa.Name = "textNazwa";
            this.textNazwa.Size = new System.Drawing.Size(172, 20);
            this.textNazwa.TabIndex = 0;
            this.laMiejsc.AutoSize = true;
            this.laMiejsc.Location = new System.Drawing.Point(12, 45);
            this.laMiejsc.Name = "laMiejsc";
            this.laMiejsc.Text = "Miejsc:";
            this.nrMiejsc.Location = new System.Drawing.Point(100, 42);
            this.nrMiejsc.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nrMiejsc.Name = "nrMiejsc";
            this.nrMiejsc.Size = new System.Drawing.Size(80, 20);
            this.nrMiejsc.TabIndex = 1;
            this.laLx.AutoSize = true;
            this.laLx.Location = new System.Drawing.Point(12, 73);
            this.laLx.Name = "laLx";
            this.laLx.Text = "Położenie X:";
            this.nrLx.Location = new System.Drawing.Point(100, 70);
            this.nrLx.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nrLx.Name = "nrLx";
            this.nrLx.Size = new System.Drawing.Size(80, 20);
            this.nrLx.TabIndex = 2;
            this.laLy.AutoSize = true;
            this.laLy.Location = new System.Drawing.Point(12, 101);
            this.laLy.Name = "laLy";
            this.laLy.Text = "Położenie Y:";
            this.nrLy.Location = new System.Drawing.Point(100, 98);
            this.nrLy.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nrLy.Name = "nrLy";
            this.nrLy.Size = new System.Drawing.Size(80, 20);
            this.nrLy.TabIndex = 3;
            this.laSw.AutoSize = true;
            this.laSw.Location = new System.Drawing.Point(12, 129);
            this.laSw.Name = "laSw";
            this.laSw.Text = "Szerokość:";
            this.nrSw.Location = new System.Drawing.Point(100, 126);
            this.nrSw.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nrSw.Name = "nrSw";
            this.nrSw.Size = new System.Drawing.Size(80, 20);
            this.nrSw.TabIndex = 4;
            this.laSh.AutoSize = true;
            this.laSh.Location = new System.Drawing.Point(12, 157);
            this.laSh.Name = "laSh";
            this.laSh.Text = "Wysokość:";
            this.nrSh.Location = new System.Drawing.Point(100, 154);
            this.nrSh.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nrSh.Name = "nrSh";
            this.nrSh.Size = new System.Drawing.Size(80, 20);
            this.nrSh.TabIndex = 5;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 185);
            this.label2.Name = "label2";
            this.label2.Text = "Kolor:";
            this.panelKolor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelKolor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelKolor.Location = new System.Drawing.Point(100, 182);
            this.panelKolor.Name = "panelKolor";
            this.panelKolor.Size = new System.Drawing.Size(80, 20);
            this.panelKolor.Click += new System.EventHandler(this.panelKolor_Click);
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(100, 210);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.TabIndex = 10;
            this.checkBox1.Text = "Ukryj stolik";
            this.btZapisz.Location = new System.Drawing.Point(116, 240);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 25);
            this.btZapisz.TabIndex = 11;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            this.btAnuluj.Location = new System.Drawing.Point(197, 240);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 12;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(284, 277);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textNazwa);
            this.Controls.Add(this.laMiejsc);
            this.Controls.Add(this.nrMiejsc);
            this.Controls.Add(this.laLx);
            this.Controls.Add(this.nrLx);
            this.Controls.Add(this.laLy);
            this.Controls.Add(this.nrLy);
            this.Controls.Add(this.laSw);
            this.Controls.Add(this.nrSw);
            this.Controls.Add(this.laSh);
            this.Controls.Add(this.nrSh);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panelKolor);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestoStolikEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stolik - edycja";
            ((System.ComponentModel.ISupportInitialize)(this.nrMiejsc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrLx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrLy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrSw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrSh)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textNazwa;
        private System.Windows.Forms.Label laMiejsc;
        public System.Windows.Forms.NumericUpDown nrMiejsc;
        private System.Windows.Forms.Label laLx;
        public System.Windows.Forms.NumericUpDown nrLx;
        private System.Windows.Forms.Label laLy;
        public System.Windows.Forms.NumericUpDown nrLy;
        private System.Windows.Forms.Label laSw;
        public System.Windows.Forms.NumericUpDown nrSw;
        private System.Windows.Forms.Label laSh;
        public System.Windows.Forms.NumericUpDown nrSh;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Panel panelKolor;
        public System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button btAnuluj;
    }
}
