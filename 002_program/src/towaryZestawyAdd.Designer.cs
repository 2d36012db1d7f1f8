namespace Program
{
    partial class towaryZestawyAdd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(towaryZestawyAdd));
            this.label1 = new System.Windows.Forms.Label();
            this.symbol = new System.Windows.Forms.TextBox();
            this.nazwa = new System.Windows.Forms.TextBox();
            this.opis = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chAktywny = new System.Windows.Forms.CheckBox();
            this.dgvZestawy = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btZapisz = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.rPozycjeDodaj = new System.Windows.Forms.RichTextBox();
            this.rZestawNaglowek = new System.Windows.Forms.RichTextBox();
            this.brDodaj = new System.Windows.Forms.Button();
            this.btUsun = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZestawy)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(7, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Symbol:";
            // 
            // symbol
            // 
            this.symbol.BackColor = System.Drawing.Color.Azure;
            this.symbol.Location = new System.Drawing.Point(90, 12);
            this.symbol.MaxLength = 20;
            this.symbol.Name = "symbol";
            this.symbol.Size = new System.Drawing.Size(223, 20);
            this.symbol.TabIndex = 9;
            // 
            // nazwa
            // 
            this.nazwa.BackColor = System.Drawing.Color.Azure;
            this.nazwa.Location = new System.Drawing.Point(90, 38);
            this.nazwa.MaxLength = 50;
            this.nazwa.Name = "nazwa";
            this.nazwa.Size = new System.Drawing.Size(311, 20);
            this.nazwa.TabIndex = 10;
            // 
            // opis
            // 
            this.opis.BackColor = System.Drawing.Color.Azure;
            this.opis.Location = new System.Drawing.Point(90, 64);
            this.opis.MaxLength = 255;
            this.opis.Multiline = true;
            this.opis.Name = "opis";
            this.opis.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.opis.Size = new System.Drawing.Size(408, 88);
            this.opis.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(7, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Nazwa:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Navy;
            this.label3.Location = new System.Drawing.Point(7, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Opis:";
            // 
            // chAktywny
            // 
            this.chAktywny.AutoSize = true;
            this.chAktywny.Checked = true;
            this.chAktywny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chAktywny.ForeColor = System.Drawing.Color.Navy;
            this.chAktywny.Location = new System.Drawing.Point(435, 14);
            this.chAktywny.Name = "chAktywny";
            this.chAktywny.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chAktywny.Size = new System.Drawing.Size(66, 17);
            this.chAktywny.TabIndex = 199;
            this.chAktywny.Text = "Aktywny";
            this.chAktywny.UseVisualStyleBackColor = true;
            // 
            // dgvZestawy
            // 
            this.dgvZestawy.AllowUserToAddRows = false;
            this.dgvZestawy.AllowUserToDeleteRows = false;
            this.dgvZestawy.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvZestawy.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvZestawy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvZestawy.Location = new System.Drawing.Point(10, 225);
            this.dgvZestawy.Name = "dgvZestawy";
            this.dgvZestawy.RowHeadersVisible = false;
            this.dgvZestawy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvZestawy.Size = new System.Drawing.Size(762, 258);
            this.dgvZestawy.TabIndex = 200;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.brDodaj);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.btUsun);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Location = new System.Drawing.Point(10, 158);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(488, 61);
            this.groupBox1.TabIndex = 201;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Pozycje zestawu towarowego";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.ForeColor = System.Drawing.Color.Navy;
            this.label7.Location = new System.Drawing.Point(7, 44);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 139;
            this.label7.Text = "Dodaj";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.ForeColor = System.Drawing.Color.Navy;
            this.label9.Location = new System.Drawing.Point(44, 44);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(27, 12);
            this.label9.TabIndex = 141;
            this.label9.Text = "Usuń";
            // 
            // btZapisz
            // 
            this.btZapisz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btZapisz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btZapisz.Image = global::Program.Properties.Resources.ok15_16;
            this.btZapisz.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btZapisz.Location = new System.Drawing.Point(636, 489);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 203;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.UseVisualStyleBackColor = false;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.Location = new System.Drawing.Point(717, 489);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(55, 23);
            this.button8.TabIndex = 202;
            this.button8.Text = "Anuluj";
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // rPozycjeDodaj
            // 
            this.rPozycjeDodaj.Location = new System.Drawing.Point(533, 38);
            this.rPozycjeDodaj.Name = "rPozycjeDodaj";
            this.rPozycjeDodaj.Size = new System.Drawing.Size(117, 97);
            this.rPozycjeDodaj.TabIndex = 204;
            this.rPozycjeDodaj.Text = resources.GetString("rPozycjeDodaj.Text");
            this.rPozycjeDodaj.Visible = false;
            // 
            // rZestawNaglowek
            // 
            this.rZestawNaglowek.Location = new System.Drawing.Point(533, 141);
            this.rZestawNaglowek.Name = "rZestawNaglowek";
            this.rZestawNaglowek.Size = new System.Drawing.Size(117, 97);
            this.rZestawNaglowek.TabIndex = 205;
            this.rZestawNaglowek.Text = resources.GetString("rZestawNaglowek.Text");
            this.rZestawNaglowek.Visible = false;
            // 
            // brDodaj
            // 
            this.brDodaj.BackgroundImage = global::Program.Properties.Resources.image013;
            this.brDodaj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.brDodaj.Location = new System.Drawing.Point(6, 16);
            this.brDodaj.Name = "brDodaj";
            this.brDodaj.Size = new System.Drawing.Size(30, 30);
            this.brDodaj.TabIndex = 15;
            this.brDodaj.UseVisualStyleBackColor = true;
            this.brDodaj.Click += new System.EventHandler(this.brDodaj_Click);
            // 
            // btUsun
            // 
            this.btUsun.BackgroundImage = global::Program.Properties.Resources.image015;
            this.btUsun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btUsun.Location = new System.Drawing.Point(42, 16);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(30, 30);
            this.btUsun.TabIndex = 138;
            this.btUsun.UseVisualStyleBackColor = true;
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            // 
            // towaryZestawyAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(784, 519);
            this.Controls.Add(this.rZestawNaglowek);
            this.Controls.Add(this.rPozycjeDodaj);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgvZestawy);
            this.Controls.Add(this.chAktywny);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.symbol);
            this.Controls.Add(this.nazwa);
            this.Controls.Add(this.opis);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "towaryZestawyAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edycja zestawu towarowego";
            this.Load += new System.EventHandler(this.towaryZestawyAdd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvZestawy)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox symbol;
        public System.Windows.Forms.TextBox nazwa;
        public System.Windows.Forms.TextBox opis;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.DataGridView dgvZestawy;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button brDodaj;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btUsun;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.RichTextBox rPozycjeDodaj;
        private System.Windows.Forms.RichTextBox rZestawNaglowek;
        public System.Windows.Forms.CheckBox chAktywny;
    }
}
