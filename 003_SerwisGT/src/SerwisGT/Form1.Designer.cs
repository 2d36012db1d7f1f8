namespace SerwisKonwersja
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.dgvImport = new System.Windows.Forms.DataGridView();
            this.btKonwersjaFVinterteam = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.btKonwersjaWZ = new System.Windows.Forms.Button();
            this.label45 = new System.Windows.Forms.Label();
            this.textIntercars = new System.Windows.Forms.TextBox();
            this.zrodlo = new System.Windows.Forms.TextBox();
            this.btDBF = new System.Windows.Forms.Button();
            this.wynik = new System.Windows.Forms.TextBox();
            this.btKonwersjaFV = new System.Windows.Forms.Button();
            this.textImport = new System.Windows.Forms.TextBox();
            this.textSubiekt = new System.Windows.Forms.TextBox();
            this.liSubiektSciezka = new System.Windows.Forms.LinkLabel();
            this.chSubiekt = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImport)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.checkBox1);
            this.groupBox9.Controls.Add(this.dgvImport);
            this.groupBox9.Controls.Add(this.btKonwersjaFVinterteam);
            this.groupBox9.Controls.Add(this.linkLabel1);
            this.groupBox9.Controls.Add(this.btKonwersjaWZ);
            this.groupBox9.Controls.Add(this.label45);
            this.groupBox9.Controls.Add(this.textIntercars);
            this.groupBox9.Controls.Add(this.zrodlo);
            this.groupBox9.Controls.Add(this.btDBF);
            this.groupBox9.Controls.Add(this.wynik);
            this.groupBox9.Controls.Add(this.btKonwersjaFV);
            this.groupBox9.Controls.Add(this.textImport);
            this.groupBox9.Location = new System.Drawing.Point(10, 12);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(778, 146);
            this.groupBox9.TabIndex = 16;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Faktury i WZ - konwersja do epp";
            // 
            // dgvImport
            // 
            this.dgvImport.AllowUserToAddRows = false;
            this.dgvImport.AllowUserToDeleteRows = false;
            this.dgvImport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvImport.Location = new System.Drawing.Point(367, 46);
            this.dgvImport.Name = "dgvImport";
            this.dgvImport.ReadOnly = true;
            this.dgvImport.Size = new System.Drawing.Size(405, 87);
            this.dgvImport.TabIndex = 8;
            this.dgvImport.Visible = false;
            // 
            // btKonwersjaFVinterteam
            // 
            this.btKonwersjaFVinterteam.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btKonwersjaFVinterteam.Location = new System.Drawing.Point(188, 87);
            this.btKonwersjaFVinterteam.Name = "btKonwersjaFVinterteam";
            this.btKonwersjaFVinterteam.Size = new System.Drawing.Size(173, 23);
            this.btKonwersjaFVinterteam.TabIndex = 22;
            this.btKonwersjaFVinterteam.Text = "Inter-Team FV do epp";
            this.btKonwersjaFVinterteam.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btKonwersjaFVinterteam.UseVisualStyleBackColor = true;
            this.btKonwersjaFVinterteam.Click += new System.EventHandler(this.btKonwersjaFVinterteam_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(578, 22);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(59, 13);
            this.linkLabel1.TabIndex = 21;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Ustawienia";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // btKonwersjaWZ
            // 
            this.btKonwersjaWZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btKonwersjaWZ.Location = new System.Drawing.Point(9, 116);
            this.btKonwersjaWZ.Name = "btKonwersjaWZ";
            this.btKonwersjaWZ.Size = new System.Drawing.Size(173, 23);
            this.btKonwersjaWZ.TabIndex = 17;
            this.btKonwersjaWZ.Text = "InterCars WZ do epp";
            this.btKonwersjaWZ.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btKonwersjaWZ.UseVisualStyleBackColor = true;
            this.btKonwersjaWZ.Click += new System.EventHandler(this.btKonwersjaWZ_Click);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 14);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(147, 13);
            this.label45.TabIndex = 16;
            this.label45.Text = "Symbol InterCars w Subiekcie";
            this.label45.Visible = false;
            // 
            // textIntercars
            // 
            this.textIntercars.Location = new System.Drawing.Point(159, 11);
            this.textIntercars.Name = "textIntercars";
            this.textIntercars.Size = new System.Drawing.Size(225, 20);
            this.textIntercars.TabIndex = 16;
            this.textIntercars.Visible = false;
            // 
            // zrodlo
            // 
            this.zrodlo.Location = new System.Drawing.Point(6, 19);
            this.zrodlo.Name = "zrodlo";
            this.zrodlo.ReadOnly = true;
            this.zrodlo.Size = new System.Drawing.Size(378, 20);
            this.zrodlo.TabIndex = 11;
            // 
            // btDBF
            // 
            this.btDBF.Location = new System.Drawing.Point(406, 17);
            this.btDBF.Name = "btDBF";
            this.btDBF.Size = new System.Drawing.Size(166, 23);
            this.btDBF.TabIndex = 13;
            this.btDBF.Text = "Plik DBF (Latin ll)";
            this.btDBF.UseVisualStyleBackColor = true;
            this.btDBF.Click += new System.EventHandler(this.btDBF_Click);
            // 
            // wynik
            // 
            this.wynik.Location = new System.Drawing.Point(6, 44);
            this.wynik.Name = "wynik";
            this.wynik.ReadOnly = true;
            this.wynik.Size = new System.Drawing.Size(378, 20);
            this.wynik.TabIndex = 12;
            // 
            // btKonwersjaFV
            // 
            this.btKonwersjaFV.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btKonwersjaFV.Location = new System.Drawing.Point(9, 87);
            this.btKonwersjaFV.Name = "btKonwersjaFV";
            this.btKonwersjaFV.Size = new System.Drawing.Size(173, 23);
            this.btKonwersjaFV.TabIndex = 10;
            this.btKonwersjaFV.Text = "InterCars FV do epp";
            this.btKonwersjaFV.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btKonwersjaFV.UseVisualStyleBackColor = true;
            this.btKonwersjaFV.Click += new System.EventHandler(this.btKonwersjaFV_Click);
            // 
            // textImport
            // 
            this.textImport.Location = new System.Drawing.Point(64, 14);
            this.textImport.Multiline = true;
            this.textImport.Name = "textImport";
            this.textImport.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textImport.Size = new System.Drawing.Size(320, 67);
            this.textImport.TabIndex = 9;
            this.textImport.Visible = false;
            this.textImport.WordWrap = false;
            // 
            // textSubiekt
            // 
            this.textSubiekt.Location = new System.Drawing.Point(9, 19);
            this.textSubiekt.Name = "textSubiekt";
            this.textSubiekt.Size = new System.Drawing.Size(378, 20);
            this.textSubiekt.TabIndex = 18;
            // 
            // liSubiektSciezka
            // 
            this.liSubiektSciezka.AutoSize = true;
            this.liSubiektSciezka.Location = new System.Drawing.Point(393, 22);
            this.liSubiektSciezka.Name = "liSubiektSciezka";
            this.liSubiektSciezka.Size = new System.Drawing.Size(105, 13);
            this.liSubiektSciezka.TabIndex = 19;
            this.liSubiektSciezka.TabStop = true;
            this.liSubiektSciezka.Text = "Ścieżka do Subiekta";
            this.liSubiektSciezka.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liSubiektSciezka_LinkClicked);
            // 
            // chSubiekt
            // 
            this.chSubiekt.AutoSize = true;
            this.chSubiekt.Location = new System.Drawing.Point(504, 21);
            this.chSubiekt.Name = "chSubiekt";
            this.chSubiekt.Size = new System.Drawing.Size(176, 17);
            this.chSubiekt.TabIndex = 20;
            this.chSubiekt.Text = "Uruchom Subiekta po konwersji";
            this.chSubiekt.UseVisualStyleBackColor = true;
            this.chSubiekt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chSubiekt_MouseClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textSubiekt);
            this.groupBox1.Controls.Add(this.chSubiekt);
            this.groupBox1.Controls.Add(this.liSubiektSciezka);
            this.groupBox1.Location = new System.Drawing.Point(10, 164);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(778, 49);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ustawienia";
            this.groupBox1.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(9, 64);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(146, 17);
            this.checkBox1.TabIndex = 23;
            this.checkBox1.Text = "Usuwaj spacje z Symbolu";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBox1_MouseClick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 221);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox9);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "SerwisGT - Konwersja do epp";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImport)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Button btKonwersjaWZ;
        private System.Windows.Forms.DataGridView dgvImport;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox textIntercars;
        private System.Windows.Forms.TextBox zrodlo;
        private System.Windows.Forms.Button btDBF;
        private System.Windows.Forms.TextBox wynik;
        private System.Windows.Forms.Button btKonwersjaFV;
        private System.Windows.Forms.TextBox textImport;
        private System.Windows.Forms.LinkLabel liSubiektSciezka;
        private System.Windows.Forms.TextBox textSubiekt;
        private System.Windows.Forms.CheckBox chSubiekt;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Button btKonwersjaFVinterteam;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
