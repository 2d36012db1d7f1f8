namespace Program
{
    partial class menadzerPoprawAkord
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(menadzerPoprawAkord));
            this.label14 = new System.Windows.Forms.Label();
            this.cbMechanik = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtZlecOtwarcie = new System.Windows.Forms.DateTimePicker();
            this.label56 = new System.Windows.Forms.Label();
            this.nrStawka = new System.Windows.Forms.NumericUpDown();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.nrRazem = new System.Windows.Forms.NumericUpDown();
            this.nrIlosc = new System.Windows.Forms.NumericUpDown();
            this.label38 = new System.Windows.Forms.Label();
            this.textNazwa = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textOpis = new System.Windows.Forms.TextBox();
            this.nrProwizja = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.laRodzaj = new System.Windows.Forms.Label();
            this.btZapisz = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nrStawka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrRazem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrIlosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrProwizja)).BeginInit();
            this.SuspendLayout();
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label14.ForeColor = System.Drawing.Color.Navy;
            this.label14.Location = new System.Drawing.Point(106, 3);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 12);
            this.label14.TabIndex = 194;
            this.label14.Text = "Pracownik:";
            // 
            // cbMechanik
            // 
            this.cbMechanik.Enabled = false;
            this.cbMechanik.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbMechanik.ForeColor = System.Drawing.Color.Black;
            this.cbMechanik.FormattingEnabled = true;
            this.cbMechanik.Location = new System.Drawing.Point(110, 15);
            this.cbMechanik.Name = "cbMechanik";
            this.cbMechanik.Size = new System.Drawing.Size(121, 21);
            this.cbMechanik.TabIndex = 193;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(9, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 196;
            this.label2.Text = "Data wpisu:";
            // 
            // dtZlecOtwarcie
            // 
            this.dtZlecOtwarcie.CustomFormat = "yyyyMMdd";
            this.dtZlecOtwarcie.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtZlecOtwarcie.Location = new System.Drawing.Point(12, 15);
            this.dtZlecOtwarcie.Name = "dtZlecOtwarcie";
            this.dtZlecOtwarcie.Size = new System.Drawing.Size(92, 20);
            this.dtZlecOtwarcie.TabIndex = 195;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(208, 113);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(43, 13);
            this.label56.TabIndex = 202;
            this.label56.Text = "Stawka";
            // 
            // nrStawka
            // 
            this.nrStawka.AllowDrop = true;
            this.nrStawka.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.nrStawka.DecimalPlaces = 2;
            this.nrStawka.Enabled = false;
            this.nrStawka.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nrStawka.Location = new System.Drawing.Point(211, 129);
            this.nrStawka.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            131072});
            this.nrStawka.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147352576});
            this.nrStawka.Name = "nrStawka";
            this.nrStawka.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nrStawka.Size = new System.Drawing.Size(78, 20);
            this.nrStawka.TabIndex = 201;
            this.nrStawka.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(291, 113);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(40, 13);
            this.label32.TabIndex = 200;
            this.label32.Text = "Razem";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(124, 113);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(29, 13);
            this.label31.TabIndex = 199;
            this.label31.Text = "Ilość";
            // 
            // nrRazem
            // 
            this.nrRazem.AllowDrop = true;
            this.nrRazem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.nrRazem.DecimalPlaces = 2;
            this.nrRazem.Enabled = false;
            this.nrRazem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nrRazem.Location = new System.Drawing.Point(295, 129);
            this.nrRazem.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            131072});
            this.nrRazem.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147352576});
            this.nrRazem.Name = "nrRazem";
            this.nrRazem.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nrRazem.Size = new System.Drawing.Size(78, 20);
            this.nrRazem.TabIndex = 198;
            this.nrRazem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nrIlosc
            // 
            this.nrIlosc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.nrIlosc.DecimalPlaces = 2;
            this.nrIlosc.Enabled = false;
            this.nrIlosc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nrIlosc.Location = new System.Drawing.Point(127, 129);
            this.nrIlosc.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            131072});
            this.nrIlosc.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147352576});
            this.nrIlosc.Name = "nrIlosc";
            this.nrIlosc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nrIlosc.Size = new System.Drawing.Size(78, 20);
            this.nrIlosc.TabIndex = 197;
            this.nrIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label38.ForeColor = System.Drawing.Color.Navy;
            this.label38.Location = new System.Drawing.Point(8, 41);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(41, 12);
            this.label38.TabIndex = 204;
            this.label38.Text = "Nazwa:";
            // 
            // textNazwa
            // 
            this.textNazwa.BackColor = System.Drawing.SystemColors.Window;
            this.textNazwa.Location = new System.Drawing.Point(12, 54);
            this.textNazwa.Name = "textNazwa";
            this.textNazwa.Size = new System.Drawing.Size(361, 20);
            this.textNazwa.TabIndex = 203;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(8, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 12);
            this.label1.TabIndex = 206;
            this.label1.Text = "Opis:";
            // 
            // textOpis
            // 
            this.textOpis.BackColor = System.Drawing.SystemColors.Window;
            this.textOpis.Location = new System.Drawing.Point(12, 89);
            this.textOpis.Name = "textOpis";
            this.textOpis.Size = new System.Drawing.Size(361, 20);
            this.textOpis.TabIndex = 205;
            // 
            // nrProwizja
            // 
            this.nrProwizja.AllowDrop = true;
            this.nrProwizja.BackColor = System.Drawing.Color.White;
            this.nrProwizja.DecimalPlaces = 2;
            this.nrProwizja.Enabled = false;
            this.nrProwizja.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nrProwizja.Location = new System.Drawing.Point(239, 15);
            this.nrProwizja.Name = "nrProwizja";
            this.nrProwizja.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nrProwizja.Size = new System.Drawing.Size(62, 20);
            this.nrProwizja.TabIndex = 210;
            this.nrProwizja.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.ForeColor = System.Drawing.Color.Navy;
            this.label6.Location = new System.Drawing.Point(237, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 12);
            this.label6.TabIndex = 211;
            this.label6.Text = "Prowizja %:";
            // 
            // laRodzaj
            // 
            this.laRodzaj.AutoSize = true;
            this.laRodzaj.Location = new System.Drawing.Point(307, 18);
            this.laRodzaj.Name = "laRodzaj";
            this.laRodzaj.Size = new System.Drawing.Size(40, 13);
            this.laRodzaj.TabIndex = 212;
            this.laRodzaj.Text = "Rodzaj";
            // 
            // btZapisz
            // 
            this.btZapisz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btZapisz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btZapisz.Image = global::Program.Properties.Resources.ok15_16;
            this.btZapisz.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btZapisz.Location = new System.Drawing.Point(298, 167);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 214;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.UseVisualStyleBackColor = false;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.Location = new System.Drawing.Point(237, 167);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(55, 23);
            this.button8.TabIndex = 213;
            this.button8.Text = "Anuluj";
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // menadzerPoprawAkord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 193);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.laRodzaj);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nrProwizja);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textOpis);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.textNazwa);
            this.Controls.Add(this.label56);
            this.Controls.Add(this.nrStawka);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.nrRazem);
            this.Controls.Add(this.nrIlosc);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtZlecOtwarcie);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cbMechanik);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "menadzerPoprawAkord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Prowizja";
            this.Load += new System.EventHandler(this.menadzerPoprawAkord_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nrStawka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrRazem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrIlosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrProwizja)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.ComboBox cbMechanik;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label56;
        public System.Windows.Forms.NumericUpDown nrStawka;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        public System.Windows.Forms.NumericUpDown nrRazem;
        public System.Windows.Forms.NumericUpDown nrIlosc;
        private System.Windows.Forms.Label label38;
        public System.Windows.Forms.TextBox textNazwa;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textOpis;
        public System.Windows.Forms.NumericUpDown nrProwizja;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label laRodzaj;
        public System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button button8;
        public System.Windows.Forms.DateTimePicker dtZlecOtwarcie;
    }
}
