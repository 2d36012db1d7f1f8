namespace Program
{
    partial class Umowy
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Umowy));
            this.panelMenu = new System.Windows.Forms.Panel();
            this.tMenu = new System.Windows.Forms.ToolStrip();
            this.tBtPopraw = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tBtUsun = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tBtDrukuj = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tbtWypiszFV = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtWypiszPA = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtWypiszZk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtWypiszSI = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtWypiszWzv = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.symbol = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbRodzaj = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbFakturowanie = new System.Windows.Forms.ComboBox();
            this.chAktywny = new System.Windows.Forms.CheckBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.chUmowy = new System.Windows.Forms.CheckBox();
            this.dtUmowyOd = new System.Windows.Forms.DateTimePicker();
            this.dtUmowyDo = new System.Windows.Forms.DateTimePicker();
            this.chFakturowanie = new System.Windows.Forms.CheckBox();
            this.dtFakturyOd = new System.Windows.Forms.DateTimePicker();
            this.dtFakturyDo = new System.Windows.Forms.DateTimePicker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelBok = new System.Windows.Forms.Panel();
            this.laLicznik = new System.Windows.Forms.Label();
            this.btTabelaZapisz = new System.Windows.Forms.Button();
            this.btTabelaCzysc = new System.Windows.Forms.Button();
            this.btTabelaCzcionka = new System.Windows.Forms.Button();
            this.dgvUmowy = new System.Windows.Forms.DataGridView();
            this.rUmowyGT = new System.Windows.Forms.RichTextBox();
            this.rUmowyNEXO = new System.Windows.Forms.RichTextBox();
            this.rUmowyValraNex = new System.Windows.Forms.RichTextBox();
            this.dgvNaglowekWyposazenie = new System.Windows.Forms.DataGridView();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.panelMenu.SuspendLayout();
            this.tMenu.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelBok.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUmowy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaglowekWyposazenie)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMenu
            // 
            this.panelMenu.Controls.Add(this.tMenu);
            this.panelMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(1100, 27);
            // 
            // tMenu
            // 
            this.tMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tBtPopraw,
            this.toolStripSeparator4,
            this.tBtUsun,
            this.toolStripSeparator6,
            this.tBtDrukuj,
            this.toolStripSeparator7,
            this.toolStripLabel1,
            this.tbtWypiszFV,
            this.toolStripSeparator3,
            this.tbtWypiszPA,
            this.toolStripSeparator1,
            this.tbtWypiszZk,
            this.toolStripSeparator8,
            this.tbtWypiszSI,
            this.toolStripSeparator2,
            this.tbtWypiszWzv,
            this.toolStripSeparator5});
            this.tMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tMenu.Location = new System.Drawing.Point(8, 8);
            this.tMenu.Name = "tMenu";
            this.tMenu.Size = new System.Drawing.Size(0, 25);
            // 
            // tBtPopraw
            // 
            this.tBtPopraw.Name = "tBtPopraw";
            this.tBtPopraw.Text = "Popraw";
            this.tBtPopraw.Click += new System.EventHandler(this.tBtPopraw_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // tBtUsun
            // 
            this.tBtUsun.Name = "tBtUsun";
            this.tBtUsun.Text = "Usuń";
            this.tBtUsun.Click += new System.EventHandler(this.tBtUsun_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // tBtDrukuj
            // 
            this.tBtDrukuj.Name = "tBtDrukuj";
            this.tBtDrukuj.Text = "Drukuj";
            this.tBtDrukuj.Click += new System.EventHandler(this.tBtDrukuj_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "Wypisz:";
            // 
            // tbtWypiszFV
            // 
            this.tbtWypiszFV.Name = "tbtWypiszFV";
            this.tbtWypiszFV.Text = "FV";
            this.tbtWypiszFV.Click += new System.EventHandler(this.tbtWypiszFV_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // tbtWypiszPA
            // 
            this.tbtWypiszPA.Name = "tbtWypiszPA";
            this.tbtWypiszPA.Text = "PA";
            this.tbtWypiszPA.Click += new System.EventHandler(this.tbtWypiszPA_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tbtWypiszZk
            // 
            this.tbtWypiszZk.Name = "tbtWypiszZk";
            this.tbtWypiszZk.Text = "ZK";
            this.tbtWypiszZk.Click += new System.EventHandler(this.tbtWypiszZk_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // tbtWypiszSI
            // 
            this.tbtWypiszSI.Name = "tbtWypiszSI";
            this.tbtWypiszSI.Text = "SI";
            this.tbtWypiszSI.Click += new System.EventHandler(this.tbtWypiszSI_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tbtWypiszWzv
            // 
            this.tbtWypiszWzv.Name = "tbtWypiszWzv";
            this.tbtWypiszWzv.Text = "WZ";
            this.tbtWypiszWzv.Click += new System.EventHandler(this.tbtWypiszWzv_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dtFakturyDo);
            this.panel2.Controls.Add(this.dtFakturyOd);
            this.panel2.Controls.Add(this.chFakturowanie);
            this.panel2.Controls.Add(this.dtUmowyDo);
            this.panel2.Controls.Add(this.dtUmowyOd);
            this.panel2.Controls.Add(this.chUmowy);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.button3);
            this.panel2.Controls.Add(this.chAktywny);
            this.panel2.Controls.Add(this.cbFakturowanie);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cbRodzaj);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.symbol);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1100, 64);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 8);
            this.label4.Name = "label4";
            this.label4.Text = "Szukaj:";
            // 
            // symbol
            // 
            this.symbol.Location = new System.Drawing.Point(63, 8);
            this.symbol.Name = "symbol";
            this.symbol.Size = new System.Drawing.Size(200, 20);
            this.symbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.symbol_KeyPress);
            this.symbol.TextChanged += new System.EventHandler(this.symbol_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(269, 8);
            this.label3.Name = "label3";
            this.label3.Text = "Rodzaj:";
            // 
            // cbRodzaj
            // 
            this.cbRodzaj.Location = new System.Drawing.Point(324, 8);
            this.cbRodzaj.Name = "cbRodzaj";
            this.cbRodzaj.Size = new System.Drawing.Size(150, 21);
            this.cbRodzaj.SelectedIndexChanged += new System.EventHandler(this.cbRodzaj_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(480, 8);
            this.label2.Name = "label2";
            this.label2.Text = "Fakturowanie:";
            // 
            // cbFakturowanie
            // 
            this.cbFakturowanie.Location = new System.Drawing.Point(577, 8);
            this.cbFakturowanie.Name = "cbFakturowanie";
            this.cbFakturowanie.Size = new System.Drawing.Size(150, 21);
            // 
            // chAktywny
            // 
            this.chAktywny.Location = new System.Drawing.Point(733, 8);
            this.chAktywny.Name = "chAktywny";
            this.chAktywny.Size = new System.Drawing.Size(120, 17);
            this.chAktywny.Text = "Niezafakturowane";
            this.chAktywny.CheckedChanged += new System.EventHandler(this.chAktywny_CheckedChanged);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(859, 8);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(80, 25);
            this.button3.Text = "Szukaj";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(945, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 25);
            this.button1.Text = "Wyczyść";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // chUmowy
            // 
            this.chUmowy.Location = new System.Drawing.Point(8, 39);
            this.chUmowy.Name = "chUmowy";
            this.chUmowy.Size = new System.Drawing.Size(100, 17);
            this.chUmowy.Text = "Data umowy:";
            this.chUmowy.CheckedChanged += new System.EventHandler(this.chUmowy_CheckedChanged);
            // 
            // dtUmowyOd
            // 
            this.dtUmowyOd.CustomFormat = "yyyy-MM-dd";
            this.dtUmowyOd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtUmowyOd.Location = new System.Drawing.Point(114, 39);
            this.dtUmowyOd.Name = "dtUmowyOd";
            this.dtUmowyOd.Size = new System.Drawing.Size(110, 20);
            // 
            // dtUmowyDo
            // 
            this.dtUmowyDo.CustomFormat = "yyyy-MM-dd";
            this.dtUmowyDo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtUmowyDo.Location = new System.Drawing.Point(230, 39);
            this.dtUmowyDo.Name = "dtUmowyDo";
            this.dtUmowyDo.Size = new System.Drawing.Size(110, 20);
            // 
            // chFakturowanie
            // 
            this.chFakturowanie.Location = new System.Drawing.Point(346, 39);
            this.chFakturowanie.Name = "chFakturowanie";
            this.chFakturowanie.Size = new System.Drawing.Size(130, 17);
            this.chFakturowanie.Text = "Data fakturowania:";
            this.chFakturowanie.CheckedChanged += new System.EventHandler(this.chFakturowanie_CheckedChanged);
            // 
            // dtFakturyOd
            // 
            this.dtFakturyOd.CustomFormat = "yyyy-MM-dd";
            this.dtFakturyOd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFakturyOd.Location = new System.Drawing.Point(482, 39);
            this.dtFakturyOd.Name = "dtFakturyOd";
            this.dtFakturyOd.Size = new System.Drawing.Size(110, 20);
            // 
            // dtFakturyDo
            // 
            this.dtFakturyDo.CustomFormat = "yyyy-MM-dd";
            this.dtFakturyDo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFakturyDo.Location = new System.Drawing.Point(598, 39);
            this.dtFakturyDo.Name = "dtFakturyDo";
            this.dtFakturyDo.Size = new System.Drawing.Size(110, 20);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvNaglowekWyposazenie);
            this.panel1.Controls.Add(this.rUmowyValraNex);
            this.panel1.Controls.Add(this.rUmowyNEXO);
            this.panel1.Controls.Add(this.rUmowyGT);
            this.panel1.Controls.Add(this.dgvUmowy);
            this.panel1.Controls.Add(this.panelBok);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1100, 509);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // panelBok
            // 
            this.panelBok.Controls.Add(this.btTabelaCzcionka);
            this.panelBok.Controls.Add(this.btTabelaCzysc);
            this.panelBok.Controls.Add(this.btTabelaZapisz);
            this.panelBok.Controls.Add(this.laLicznik);
            this.panelBok.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.panelBok.Location = new System.Drawing.Point(676, 473);
            this.panelBok.Name = "panelBok";
            this.panelBok.Size = new System.Drawing.Size(420, 34);
            // 
            // laLicznik
            // 
            this.laLicznik.Location = new System.Drawing.Point(8, 8);
            this.laLicznik.Name = "laLicznik";
            this.laLicznik.Size = new System.Drawing.Size(90, 13);
            this.laLicznik.Text = "Ilość: 0";
            // 
            // btTabelaZapisz
            // 
            this.btTabelaZapisz.Location = new System.Drawing.Point(104, 8);
            this.btTabelaZapisz.Name = "btTabelaZapisz";
            this.btTabelaZapisz.Size = new System.Drawing.Size(100, 25);
            this.btTabelaZapisz.Text = "Zapisz układ";
            this.btTabelaZapisz.Click += new System.EventHandler(this.btTabelaZapisz_Click);
            // 
            // btTabelaCzysc
            // 
            this.btTabelaCzysc.Location = new System.Drawing.Point(210, 8);
            this.btTabelaCzysc.Name = "btTabelaCzysc";
            this.btTabelaCzysc.Size = new System.Drawing.Size(100, 25);
            this.btTabelaCzysc.Text = "Domyślny układ";
            this.btTabelaCzysc.Click += new System.EventHandler(this.btTabelaCzysc_Click);
            // 
            // btTabelaCzcionka
            // 
            this.btTabelaCzcionka.Location = new System.Drawing.Point(316, 8);
            this.btTabelaCzcionka.Name = "btTabelaCzcionka";
            this.btTabelaCzcionka.Size = new System.Drawing.Size(90, 25);
            this.btTabelaCzcionka.Text = "Czcionka";
            this.btTabelaCzcionka.Click += new System.EventHandler(this.btTabelaCzcionka_Click);
            // 
            // dgvUmowy
            // 
            this.dgvUmowy.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dgvUmowy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUmowy.AllowUserToAddRows = false;
            this.dgvUmowy.AllowUserToDeleteRows = false;
            this.dgvUmowy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUmowy.Location = new System.Drawing.Point(0, 0);
            this.dgvUmowy.Name = "dgvUmowy";
            this.dgvUmowy.Size = new System.Drawing.Size(1100, 470);
            this.dgvUmowy.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKH_CellDoubleClick);
            this.dgvUmowy.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUmowy_CellClick);
            this.dgvUmowy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvUmowy_KeyUp);
            this.dgvUmowy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvUmowy_KeyDown);
            this.dgvUmowy.Sorted += new System.EventHandler(this.dgvUmowy_Sorted);
            // 
            // rUmowyGT
            // 
            this.rUmowyGT.Location = new System.Drawing.Point(10, 475);
            this.rUmowyGT.Name = "rUmowyGT";
            this.rUmowyGT.Size = new System.Drawing.Size(100, 40);
            this.rUmowyGT.Text = resources.GetString("rUmowyGT.Text");
            this.rUmowyGT.Visible = false;
            // 
            // rUmowyNEXO
            // 
            this.rUmowyNEXO.Location = new System.Drawing.Point(120, 475);
            this.rUmowyNEXO.Name = "rUmowyNEXO";
            this.rUmowyNEXO.Size = new System.Drawing.Size(100, 40);
            this.rUmowyNEXO.Text = resources.GetString("rUmowyNEXO.Text");
            this.rUmowyNEXO.Visible = false;
            // 
            // rUmowyValraNex
            // 
            this.rUmowyValraNex.Location = new System.Drawing.Point(230, 475);
            this.rUmowyValraNex.Name = "rUmowyValraNex";
            this.rUmowyValraNex.Size = new System.Drawing.Size(100, 40);
            this.rUmowyValraNex.Text = resources.GetString("rUmowyValraNex.Text");
            this.rUmowyValraNex.Visible = false;
            // 
            // dgvNaglowekWyposazenie
            // 
            this.dgvNaglowekWyposazenie.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNaglowekWyposazenie.AllowUserToAddRows = false;
            this.dgvNaglowekWyposazenie.AllowUserToDeleteRows = false;
            this.dgvNaglowekWyposazenie.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNaglowekWyposazenie.Location = new System.Drawing.Point(340, 475);
            this.dgvNaglowekWyposazenie.Name = "dgvNaglowekWyposazenie";
            this.dgvNaglowekWyposazenie.Size = new System.Drawing.Size(100, 30);
            this.dgvNaglowekWyposazenie.Visible = false;
            // 
            // fontDialog1
            // 
            // 
            // Umowy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelMenu);
            this.Name = "Umowy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Umowy";
            this.Load += new System.EventHandler(this.Umowy_Load);
            this.ResizeEnd += new System.EventHandler(this.Towary_ResizeEnd);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.pojazdy_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaglowekWyposazenie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUmowy)).EndInit();
            this.panelBok.ResumeLayout(false);
            this.panelBok.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tMenu.ResumeLayout(false);
            this.tMenu.PerformLayout();
            this.panelMenu.ResumeLayout(false);
            this.panelMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
