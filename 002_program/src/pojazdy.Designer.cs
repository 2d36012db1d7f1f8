namespace Program
{
    partial class pojazdy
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
            this.panelMenu = new System.Windows.Forms.Panel();
            this.tMenu = new System.Windows.Forms.ToolStrip();
            this.tBtDodaj = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tBtPopraw = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.symbol = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.chAktywny = new System.Windows.Forms.CheckBox();
            this.chTylkoDostepne = new System.Windows.Forms.CheckBox();
            this.chKontrahent = new System.Windows.Forms.CheckBox();
            this.textPojId = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvPojazdy = new System.Windows.Forms.DataGridView();
            this.panelBok = new System.Windows.Forms.Panel();
            this.laLicznik = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.panelMenu.SuspendLayout();
            this.tMenu.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPojazdy)).BeginInit();
            this.panelBok.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMenu
            // 
            this.panelMenu.Controls.Add(this.tMenu);
            this.panelMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMenu.Location = new System.Drawing.Point(0, 0);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(884, 27);
            this.panelMenu.TabIndex = 0;
            // 
            // tMenu
            // 
            this.tMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tBtDodaj,
            this.toolStripSeparator1,
            this.tBtPopraw});
            this.tMenu.Location = new System.Drawing.Point(0, 0);
            this.tMenu.Name = "tMenu";
            this.tMenu.Size = new System.Drawing.Size(884, 25);
            this.tMenu.TabIndex = 0;
            // 
            // tBtDodaj
            // 
            this.tBtDodaj.Name = "tBtDodaj";
            this.tBtDodaj.Text = "Dodaj";
            this.tBtDodaj.Click += new System.EventHandler(this.tBtDodaj_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tBtPopraw
            // 
            this.tBtPopraw.Name = "tBtPopraw";
            this.tBtPopraw.Text = "Popraw";
            this.tBtPopraw.Click += new System.EventHandler(this.tBtPopraw_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.symbol);
            this.panel2.Controls.Add(this.button3);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.chAktywny);
            this.panel2.Controls.Add(this.chTylkoDostepne);
            this.panel2.Controls.Add(this.chKontrahent);
            this.panel2.Controls.Add(this.textPojId);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 27);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(884, 36);
            this.panel2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.Text = "Szukaj:";
            // 
            // symbol
            // 
            this.symbol.Location = new System.Drawing.Point(60, 8);
            this.symbol.Name = "symbol";
            this.symbol.Size = new System.Drawing.Size(220, 20);
            this.symbol.TabIndex = 0;
            this.symbol.KeyUp += new System.Windows.Forms.KeyEventHandler(this.symbol_KeyUp);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(286, 6);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 1;
            this.button3.Text = "Szukaj";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(367, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Wyczyść";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // chAktywny
            // 
            this.chAktywny.AutoSize = true;
            this.chAktywny.Checked = true;
            this.chAktywny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chAktywny.Location = new System.Drawing.Point(455, 10);
            this.chAktywny.Name = "chAktywny";
            this.chAktywny.TabIndex = 3;
            this.chAktywny.Text = "Tylko aktywne";
            this.chAktywny.CheckedChanged += new System.EventHandler(this.chAktywny_CheckedChanged);
            // 
            // chTylkoDostepne
            // 
            this.chTylkoDostepne.AutoSize = true;
            this.chTylkoDostepne.Checked = true;
            this.chTylkoDostepne.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chTylkoDostepne.Location = new System.Drawing.Point(560, 10);
            this.chTylkoDostepne.Name = "chTylkoDostepne";
            this.chTylkoDostepne.TabIndex = 4;
            this.chTylkoDostepne.Text = "Tylko dostępne w terminie";
            this.chTylkoDostepne.Visible = false;
            this.chTylkoDostepne.CheckedChanged += new System.EventHandler(this.chTylkoDostepne_CheckedChanged);
            // 
            // chKontrahent
            // 
            this.chKontrahent.AutoSize = true;
            this.chKontrahent.Location = new System.Drawing.Point(720, 10);
            this.chKontrahent.Name = "chKontrahent";
            this.chKontrahent.TabIndex = 5;
            this.chKontrahent.Text = "Tylko kontrahenta";
            this.chKontrahent.Visible = false;
            this.chKontrahent.CheckedChanged += new System.EventHandler(this.chKontrahent_CheckedChanged);
            // 
            // textPojId
            // 
            this.textPojId.Location = new System.Drawing.Point(850, 8);
            this.textPojId.Name = "textPojId";
            this.textPojId.Size = new System.Drawing.Size(20, 20);
            this.textPojId.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelBok);
            this.panel1.Controls.Add(this.dgvPojazdy);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 63);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(884, 448);
            this.panel1.TabIndex = 2;
            // 
            // dgvPojazdy
            // 
            this.dgvPojazdy.AllowUserToAddRows = false;
            this.dgvPojazdy.AllowUserToDeleteRows = false;
            this.dgvPojazdy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPojazdy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPojazdy.Location = new System.Drawing.Point(0, 0);
            this.dgvPojazdy.MultiSelect = false;
            this.dgvPojazdy.Name = "dgvPojazdy";
            this.dgvPojazdy.ReadOnly = true;
            this.dgvPojazdy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPojazdy.Size = new System.Drawing.Size(884, 408);
            this.dgvPojazdy.TabIndex = 0;
            this.dgvPojazdy.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPojazdy_CellDoubleClick);
            this.dgvPojazdy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvPojazdy_KeyDown);
            // 
            // panelBok
            // 
            this.panelBok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBok.Controls.Add(this.laLicznik);
            this.panelBok.Controls.Add(this.btOK);
            this.panelBok.Location = new System.Drawing.Point(584, 410);
            this.panelBok.Name = "panelBok";
            this.panelBok.Size = new System.Drawing.Size(300, 38);
            this.panelBok.TabIndex = 1;
            // 
            // laLicznik
            // 
            this.laLicznik.AutoSize = true;
            this.laLicznik.Location = new System.Drawing.Point(6, 12);
            this.laLicznik.Name = "laLicznik";
            this.laLicznik.Text = "Ilość: 0";
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(200, 6);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(94, 27);
            this.btOK.TabIndex = 0;
            this.btOK.Text = "Wybierz";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // pojazdy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 511);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelMenu);
            this.KeyPreview = true;
            this.Name = "pojazdy";
            this.Text = "Pojazdy";
            this.Load += new System.EventHandler(this.pojazdy_Load);
            this.ResizeEnd += new System.EventHandler(this.pojazdy_ResizeEnd);
            this.panelMenu.ResumeLayout(false);
            this.panelMenu.PerformLayout();
            this.tMenu.ResumeLayout(false);
            this.tMenu.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPojazdy)).EndInit();
            this.panelBok.ResumeLayout(false);
            this.panelBok.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.ToolStrip tMenu;
        private System.Windows.Forms.ToolStripButton tBtDodaj;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tBtPopraw;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox symbol;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.CheckBox chAktywny;
        public System.Windows.Forms.CheckBox chTylkoDostepne;
        private System.Windows.Forms.CheckBox chKontrahent;
        public System.Windows.Forms.TextBox textPojId;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.DataGridView dgvPojazdy;
        private System.Windows.Forms.Panel panelBok;
        private System.Windows.Forms.Label laLicznik;
        private System.Windows.Forms.Button btOK;
    }
}
