namespace Program
{
    partial class kontrahenci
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(kontrahenci));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dgvKH = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.tMenu = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.label13 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panelBok = new System.Windows.Forms.Panel();
            this.btOK = new System.Windows.Forms.Button();
            this.btSynchronizuj = new System.Windows.Forms.Button();
            this.laWierszy = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.rValraNex = new System.Windows.Forms.RichTextBox();
            this.liTymczasowy = new System.Windows.Forms.LinkLabel();
            this.chPrzyrostoweKlient = new System.Windows.Forms.CheckBox();
            this.textKhId = new System.Windows.Forms.TextBox();
            this.rGT = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.symbol = new System.Windows.Forms.TextBox();
            this.rNexo = new System.Windows.Forms.RichTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chRodoWywolaj = new System.Windows.Forms.CheckBox();
            this.chRodoSprawdzaj = new System.Windows.Forms.CheckBox();
            this.chSzukajWzleceniach = new System.Windows.Forms.CheckBox();
            this.tabSzczegoly = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgvZlecenia = new System.Windows.Forms.DataGridView();
            this.label16 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgvPojazdy = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgvDokumenty = new System.Windows.Forms.DataGridView();
            this.label17 = new System.Windows.Forms.Label();
            this.ribbonTab1 = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel1 = new System.Windows.Forms.RibbonPanel();
            this.ribbonTextBox1 = new System.Windows.Forms.RibbonTextBox();
            this.ribbonTextBox2 = new System.Windows.Forms.RibbonTextBox();
            this.ribbonTextBox3 = new System.Windows.Forms.RibbonTextBox();
            this.ribbonPanel2 = new System.Windows.Forms.RibbonPanel();
            this.ribbonPanel3 = new System.Windows.Forms.RibbonPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tBtDodaj = new System.Windows.Forms.ToolStripButton();
            this.tBtPopraw = new System.Windows.Forms.ToolStripButton();
            this.tBtInformator = new System.Windows.Forms.ToolStripButton();
            this.tBtPojazdy = new System.Windows.Forms.ToolStripButton();
            this.tBtWydruki = new System.Windows.Forms.ToolStripButton();
            this.tBtRodo = new System.Windows.Forms.ToolStripButton();
            this.tBtPracownicy = new System.Windows.Forms.ToolStripButton();
            this.tBtRabat = new System.Windows.Forms.ToolStripButton();
            this.tBtUsun = new System.Windows.Forms.ToolStripButton();
            this.tBtPliki = new System.Windows.Forms.ToolStripButton();
            this.tBtDodajBezSfery = new System.Windows.Forms.ToolStripButton();
            this.tBtVat = new System.Windows.Forms.ToolStripButton();
            this.btEmail = new System.Windows.Forms.Button();
            this.btEmailZb = new System.Windows.Forms.Button();
            this.btTabelaCzysc = new System.Windows.Forms.Button();
            this.btTabelaZapisz = new System.Windows.Forms.Button();
            this.btTabelaCzcionka = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.pcCzyscSymbol = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKH)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelMenu.SuspendLayout();
            this.tMenu.SuspendLayout();
            this.panelBok.SuspendLayout();
            this.tabSzczegoly.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZlecenia)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPojazdy)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDokumenty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcCzyscSymbol)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dgvKH, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tabSzczegoly, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 139F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(884, 662);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // dgvKH
            // 
            this.dgvKH.AllowUserToAddRows = false;
            this.dgvKH.AllowUserToDeleteRows = false;
            this.dgvKH.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.dgvKH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvKH.Location = new System.Drawing.Point(3, 142);
            this.dgvKH.Name = "dgvKH";
            this.dgvKH.ReadOnly = true;
            this.dgvKH.RowHeadersVisible = false;
            this.dgvKH.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKH.Size = new System.Drawing.Size(878, 360);
            this.dgvKH.TabIndex = 2;
            this.dgvKH.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKH_CellClick);
            this.dgvKH.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKH_CellDoubleClick);
            this.dgvKH.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvKH_Scroll);
            this.dgvKH.Sorted += new System.EventHandler(this.dgvKH_Sorted);
            this.dgvKH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvKH_KeyDown);
            this.dgvKH.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvKH_KeyUp);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panelMenu);
            this.panel1.Controls.Add(this.btEmail);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.btEmailZb);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.panelBok);
            this.panel1.Controls.Add(this.button9);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.rValraNex);
            this.panel1.Controls.Add(this.liTymczasowy);
            this.panel1.Controls.Add(this.pcCzyscSymbol);
            this.panel1.Controls.Add(this.chPrzyrostoweKlient);
            this.panel1.Controls.Add(this.textKhId);
            this.panel1.Controls.Add(this.rGT);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.symbol);
            this.panel1.Controls.Add(this.rNexo);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.chRodoWywolaj);
            this.panel1.Controls.Add(this.chRodoSprawdzaj);
            this.panel1.Controls.Add(this.chSzukajWzleceniach);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(878, 133);
            this.panel1.TabIndex = 0;
            // 
            // panelMenu
            // 
            this.panelMenu.Controls.Add(this.tMenu);
            this.panelMenu.Location = new System.Drawing.Point(-1, 75);
            this.panelMenu.Margin = new System.Windows.Forms.Padding(0);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(596, 66);
            this.panelMenu.TabIndex = 164;
            // 
            // tMenu
            // 
            this.tMenu.BackColor = System.Drawing.Color.Transparent;
            this.tMenu.Dock = System.Windows.Forms.DockStyle.None;
            this.tMenu.GripMargin = new System.Windows.Forms.Padding(0);
            this.tMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tMenu.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.tMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tBtDodaj,
            this.toolStripSeparator2,
            this.tBtPopraw,
            this.toolStripSeparator3,
            this.tBtInformator,
            this.toolStripSeparator4,
            this.tBtPojazdy,
            this.toolStripSeparator5,
            this.tBtWydruki,
            this.toolStripSeparator10,
            this.tBtRodo,
            this.toolStripSeparator6,
            this.tBtPracownicy,
            this.toolStripSeparator8,
            this.tBtRabat,
            this.toolStripSeparator7,
            this.tBtUsun,
            this.toolStripSeparator9,
            this.tBtPliki,
            this.toolStripSeparator1,
            this.tBtDodajBezSfery,
            this.toolStripSeparator11,
            this.tBtVat});
            this.tMenu.Location = new System.Drawing.Point(0, 0);
            this.tMenu.Name = "tMenu";
            this.tMenu.Padding = new System.Windows.Forms.Padding(0);
            this.tMenu.Size = new System.Drawing.Size(615, 53);
            this.tMenu.TabIndex = 163;
            this.tMenu.Text = "toolStrip1";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 53);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 53);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 53);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 53);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 53);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 53);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 53);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 53);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 53);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 53);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label13.ForeColor = System.Drawing.Color.Navy;
            this.label13.Location = new System.Drawing.Point(453, 53);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(30, 12);
            this.label13.TabIndex = 162;
            this.label13.Text = "e-mail";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.ForeColor = System.Drawing.Color.Navy;
            this.label6.Location = new System.Drawing.Point(497, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 12);
            this.label6.TabIndex = 160;
            this.label6.Text = "e-mail";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelBok
            // 
            this.panelBok.Controls.Add(this.btTabelaCzysc);
            this.panelBok.Controls.Add(this.btTabelaZapisz);
            this.panelBok.Controls.Add(this.btTabelaCzcionka);
            this.panelBok.Controls.Add(this.btOK);
            this.panelBok.Controls.Add(this.btSynchronizuj);
            this.panelBok.Controls.Add(this.laWierszy);
            this.panelBok.Location = new System.Drawing.Point(697, 3);
            this.panelBok.Name = "panelBok";
            this.panelBok.Size = new System.Drawing.Size(176, 129);
            this.panelBok.TabIndex = 158;
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.btOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btOK.Location = new System.Drawing.Point(7, 5);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(164, 23);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "Wybierz";
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btSynchronizuj
            // 
            this.btSynchronizuj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.btSynchronizuj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSynchronizuj.Location = new System.Drawing.Point(7, 32);
            this.btSynchronizuj.Name = "btSynchronizuj";
            this.btSynchronizuj.Size = new System.Drawing.Size(164, 23);
            this.btSynchronizuj.TabIndex = 5;
            this.btSynchronizuj.Text = "Synchronizuj WF-Mag (F12)";
            this.btSynchronizuj.UseVisualStyleBackColor = false;
            this.btSynchronizuj.Visible = false;
            this.btSynchronizuj.Click += new System.EventHandler(this.btSynchronizuj_Click);
            // 
            // laWierszy
            // 
            this.laWierszy.AutoSize = true;
            this.laWierszy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.laWierszy.ForeColor = System.Drawing.Color.Navy;
            this.laWierszy.Location = new System.Drawing.Point(101, 80);
            this.laWierszy.MinimumSize = new System.Drawing.Size(70, 13);
            this.laWierszy.Name = "laWierszy";
            this.laWierszy.Size = new System.Drawing.Size(70, 13);
            this.laWierszy.TabIndex = 166;
            this.laWierszy.Text = "0";
            this.laWierszy.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label14.ForeColor = System.Drawing.Color.Navy;
            this.label14.Location = new System.Drawing.Point(408, 53);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 12);
            this.label14.TabIndex = 157;
            this.label14.Text = "Drukuj";
            this.label14.Click += new System.EventHandler(this.label14_Click);
            // 
            // rValraNex
            // 
            this.rValraNex.Location = new System.Drawing.Point(549, 1);
            this.rValraNex.Name = "rValraNex";
            this.rValraNex.Size = new System.Drawing.Size(100, 55);
            this.rValraNex.TabIndex = 150;
            this.rValraNex.Text = resources.GetString("rValraNex.Text");
            this.rValraNex.Visible = false;
            // 
            // liTymczasowy
            // 
            this.liTymczasowy.AutoSize = true;
            this.liTymczasowy.Location = new System.Drawing.Point(51, 1);
            this.liTymczasowy.Name = "liTymczasowy";
            this.liTymczasowy.Size = new System.Drawing.Size(147, 13);
            this.liTymczasowy.TabIndex = 149;
            this.liTymczasowy.TabStop = true;
            this.liTymczasowy.Text = "Wstaw klienta tymczasowego";
            this.liTymczasowy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liTymczasowy_LinkClicked);
            // 
            // chPrzyrostoweKlient
            // 
            this.chPrzyrostoweKlient.AutoSize = true;
            this.chPrzyrostoweKlient.Checked = true;
            this.chPrzyrostoweKlient.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chPrzyrostoweKlient.Location = new System.Drawing.Point(293, 21);
            this.chPrzyrostoweKlient.Name = "chPrzyrostoweKlient";
            this.chPrzyrostoweKlient.Size = new System.Drawing.Size(15, 14);
            this.chPrzyrostoweKlient.TabIndex = 147;
            this.toolTip1.SetToolTip(this.chPrzyrostoweKlient, "Szukaj przyrostowo w trakcie wpisywania");
            this.chPrzyrostoweKlient.UseVisualStyleBackColor = true;
            this.chPrzyrostoweKlient.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chPrzyrostoweKlient_MouseClick);
            // 
            // textKhId
            // 
            this.textKhId.Location = new System.Drawing.Point(565, 15);
            this.textKhId.Name = "textKhId";
            this.textKhId.Size = new System.Drawing.Size(27, 20);
            this.textKhId.TabIndex = 144;
            this.textKhId.Visible = false;
            // 
            // rGT
            // 
            this.rGT.Location = new System.Drawing.Point(591, 80);
            this.rGT.Name = "rGT";
            this.rGT.Size = new System.Drawing.Size(100, 48);
            this.rGT.TabIndex = 17;
            this.rGT.Text = resources.GetString("rGT.Text");
            this.rGT.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(2, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Szukaj:";
            // 
            // symbol
            // 
            this.symbol.Location = new System.Drawing.Point(52, 17);
            this.symbol.Name = "symbol";
            this.symbol.Size = new System.Drawing.Size(238, 20);
            this.symbol.TabIndex = 0;
            this.symbol.TextChanged += new System.EventHandler(this.symbol_TextChanged);
            this.symbol.KeyUp += new System.Windows.Forms.KeyEventHandler(this.symbol_KeyUp);
            // 
            // rNexo
            // 
            this.rNexo.Location = new System.Drawing.Point(598, 39);
            this.rNexo.Name = "rNexo";
            this.rNexo.Size = new System.Drawing.Size(100, 48);
            this.rNexo.TabIndex = 4;
            this.rNexo.Text = resources.GetString("rNexo.Text");
            this.rNexo.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label10.ForeColor = System.Drawing.Color.Navy;
            this.label10.Location = new System.Drawing.Point(364, 53);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 12);
            this.label10.TabIndex = 143;
            this.label10.Text = "Czyść";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(326, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 12);
            this.label1.TabIndex = 142;
            this.label1.Text = "Filtr";
            // 
            // chRodoWywolaj
            // 
            this.chRodoWywolaj.AutoSize = true;
            this.chRodoWywolaj.Location = new System.Drawing.Point(190, 39);
            this.chRodoWywolaj.Name = "chRodoWywolaj";
            this.chRodoWywolaj.Size = new System.Drawing.Size(58, 17);
            this.chRodoWywolaj.TabIndex = 166;
            this.chRodoWywolaj.Text = "RODO";
            this.toolTip1.SetToolTip(this.chRodoWywolaj, "Wywołaj zgody po dodaniu kontrahenta");
            this.chRodoWywolaj.UseVisualStyleBackColor = true;
            this.chRodoWywolaj.Click += new System.EventHandler(this.chRodoWywolaj_Click);
            // 
            // chRodoSprawdzaj
            // 
            this.chRodoSprawdzaj.AutoSize = true;
            this.chRodoSprawdzaj.Location = new System.Drawing.Point(175, 39);
            this.chRodoSprawdzaj.Name = "chRodoSprawdzaj";
            this.chRodoSprawdzaj.Size = new System.Drawing.Size(58, 17);
            this.chRodoSprawdzaj.TabIndex = 167;
            this.chRodoSprawdzaj.Text = "RODO";
            this.toolTip1.SetToolTip(this.chRodoSprawdzaj, "Sprawdzaj zgody po wyborze");
            this.chRodoSprawdzaj.UseVisualStyleBackColor = true;
            this.chRodoSprawdzaj.Click += new System.EventHandler(this.chRodoSprawdzaj_Click);
            // 
            // chSzukajWzleceniach
            // 
            this.chSzukajWzleceniach.AutoSize = true;
            this.chSzukajWzleceniach.Location = new System.Drawing.Point(52, 39);
            this.chSzukajWzleceniach.Name = "chSzukajWzleceniach";
            this.chSzukajWzleceniach.Size = new System.Drawing.Size(123, 17);
            this.chSzukajWzleceniach.TabIndex = 165;
            this.chSzukajWzleceniach.Text = "Szukaj w zleceniach";
            this.toolTip1.SetToolTip(this.chSzukajWzleceniach, "Szuka danych w zleceniach");
            this.chSzukajWzleceniach.UseVisualStyleBackColor = true;
            this.chSzukajWzleceniach.CheckedChanged += new System.EventHandler(this.chSzukajWzleceniach_CheckedChanged);
            // 
            // tabSzczegoly
            // 
            this.tabSzczegoly.Controls.Add(this.tabPage1);
            this.tabSzczegoly.Controls.Add(this.tabPage3);
            this.tabSzczegoly.Controls.Add(this.tabPage2);
            this.tabSzczegoly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSzczegoly.Location = new System.Drawing.Point(3, 508);
            this.tabSzczegoly.Name = "tabSzczegoly";
            this.tabSzczegoly.SelectedIndex = 0;
            this.tabSzczegoly.Size = new System.Drawing.Size(878, 151);
            this.tabSzczegoly.TabIndex = 3;
            this.tabSzczegoly.SelectedIndexChanged += new System.EventHandler(this.tabSzczegoly_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvZlecenia);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(870, 125);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Zlecenia";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dgvZlecenia
            // 
            this.dgvZlecenia.AllowUserToAddRows = false;
            this.dgvZlecenia.AllowUserToDeleteRows = false;
            this.dgvZlecenia.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvZlecenia.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvZlecenia.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.dgvZlecenia.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvZlecenia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvZlecenia.Location = new System.Drawing.Point(3, 3);
            this.dgvZlecenia.Name = "dgvZlecenia";
            this.dgvZlecenia.ReadOnly = true;
            this.dgvZlecenia.RowHeadersVisible = false;
            this.dgvZlecenia.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvZlecenia.Size = new System.Drawing.Size(864, 119);
            this.dgvZlecenia.TabIndex = 3;
            this.dgvZlecenia.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvZlecenia_CellDoubleClick);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label16.ForeColor = System.Drawing.Color.Navy;
            this.label16.Location = new System.Drawing.Point(10, 13);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(193, 40);
            this.label16.TabIndex = 20;
            this.label16.Text = "Lista zleceń \r\ndostępna w wersji PRO";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dgvPojazdy);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(870, 125);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Pojazdy";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dgvPojazdy
            // 
            this.dgvPojazdy.AllowUserToAddRows = false;
            this.dgvPojazdy.AllowUserToDeleteRows = false;
            this.dgvPojazdy.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPojazdy.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvPojazdy.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.dgvPojazdy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPojazdy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPojazdy.Location = new System.Drawing.Point(3, 3);
            this.dgvPojazdy.Name = "dgvPojazdy";
            this.dgvPojazdy.ReadOnly = true;
            this.dgvPojazdy.RowHeadersVisible = false;
            this.dgvPojazdy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPojazdy.Size = new System.Drawing.Size(864, 119);
            this.dgvPojazdy.TabIndex = 4;
            this.dgvPojazdy.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPojazdy_CellDoubleClick);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgvDokumenty);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(870, 125);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Dokumenty";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dgvDokumenty
            // 
            this.dgvDokumenty.AllowUserToAddRows = false;
            this.dgvDokumenty.AllowUserToDeleteRows = false;
            this.dgvDokumenty.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDokumenty.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvDokumenty.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.dgvDokumenty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDokumenty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDokumenty.Location = new System.Drawing.Point(3, 3);
            this.dgvDokumenty.Name = "dgvDokumenty";
            this.dgvDokumenty.ReadOnly = true;
            this.dgvDokumenty.RowHeadersVisible = false;
            this.dgvDokumenty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDokumenty.Size = new System.Drawing.Size(864, 119);
            this.dgvDokumenty.TabIndex = 3;
            this.dgvDokumenty.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDokumenty_CellDoubleClick);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label17.ForeColor = System.Drawing.Color.Navy;
            this.label17.Location = new System.Drawing.Point(8, 12);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(193, 40);
            this.label17.TabIndex = 20;
            this.label17.Text = "Lista \r\ndostępna w wersji PRO";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ribbonTab1
            // 
            this.ribbonTab1.Panels.Add(this.ribbonPanel1);
            this.ribbonTab1.Panels.Add(this.ribbonPanel2);
            this.ribbonTab1.Panels.Add(this.ribbonPanel3);
            this.ribbonTab1.Text = "ribbonTab1";
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.ButtonMoreVisible = false;
            this.ribbonPanel1.Items.Add(this.ribbonTextBox1);
            this.ribbonPanel1.Items.Add(this.ribbonTextBox2);
            this.ribbonPanel1.Items.Add(this.ribbonTextBox3);
            this.ribbonPanel1.Text = "ribbonPanel1";
            // 
            // ribbonTextBox1
            // 
            ((System.Windows.Forms.RibbonItem)this.ribbonTextBox1).Text = "ribbonTextBox1";
            this.ribbonTextBox1.TextBoxText = "";
            this.ribbonTextBox1.TextBoxWidth = 200;
            // 
            // ribbonTextBox2
            // 
            ((System.Windows.Forms.RibbonItem)this.ribbonTextBox2).Text = "ribbonTextBox2";
            this.ribbonTextBox2.TextBoxText = "";
            this.ribbonTextBox2.TextBoxWidth = 200;
            // 
            // ribbonTextBox3
            // 
            ((System.Windows.Forms.RibbonItem)this.ribbonTextBox3).Text = "ribbonTextBox3";
            this.ribbonTextBox3.TextBoxText = "";
            this.ribbonTextBox3.TextBoxWidth = 200;
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.Text = "ribbonPanel2";
            // 
            // ribbonPanel3
            // 
            this.ribbonPanel3.Text = "ribbonPanel3";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 53);
            // 
            // tBtDodaj
            // 
            this.tBtDodaj.AutoSize = false;
            this.tBtDodaj.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBtDodaj.ForeColor = System.Drawing.Color.Navy;
            this.tBtDodaj.Image = global::Program.Properties.Resources.mKHadd3;
            this.tBtDodaj.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tBtDodaj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtDodaj.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tBtDodaj.Name = "tBtDodaj";
            this.tBtDodaj.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tBtDodaj.Size = new System.Drawing.Size(40, 50);
            this.tBtDodaj.Text = "Dodaj";
            this.tBtDodaj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tBtDodaj.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tBtDodaj.ToolTipText = "Dodaj kontrahenta";
            this.tBtDodaj.Click += new System.EventHandler(this.tBtDodaj_Click);
            // 
            // tBtPopraw
            // 
            this.tBtPopraw.AutoSize = false;
            this.tBtPopraw.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBtPopraw.ForeColor = System.Drawing.Color.Navy;
            this.tBtPopraw.Image = global::Program.Properties.Resources.mKHedit3;
            this.tBtPopraw.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tBtPopraw.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtPopraw.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tBtPopraw.Name = "tBtPopraw";
            this.tBtPopraw.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tBtPopraw.Size = new System.Drawing.Size(40, 50);
            this.tBtPopraw.Text = "Popraw";
            this.tBtPopraw.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tBtPopraw.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tBtPopraw.ToolTipText = "Popraw  kontrahenta";
            this.tBtPopraw.Click += new System.EventHandler(this.tBtPopraw_Click);
            // 
            // tBtInformator
            // 
            this.tBtInformator.AutoSize = false;
            this.tBtInformator.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBtInformator.ForeColor = System.Drawing.Color.Navy;
            this.tBtInformator.Image = global::Program.Properties.Resources.infor;
            this.tBtInformator.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tBtInformator.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtInformator.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tBtInformator.Name = "tBtInformator";
            this.tBtInformator.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tBtInformator.Size = new System.Drawing.Size(40, 50);
            this.tBtInformator.Text = "Infor.";
            this.tBtInformator.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tBtInformator.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tBtInformator.ToolTipText = "Informator kontrahenta";
            this.tBtInformator.Click += new System.EventHandler(this.tBtInformator_Click);
            // 
            // tBtPojazdy
            // 
            this.tBtPojazdy.AutoSize = false;
            this.tBtPojazdy.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBtPojazdy.ForeColor = System.Drawing.Color.Navy;
            this.tBtPojazdy.Image = global::Program.Properties.Resources.cars002;
            this.tBtPojazdy.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tBtPojazdy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtPojazdy.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tBtPojazdy.Name = "tBtPojazdy";
            this.tBtPojazdy.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tBtPojazdy.Size = new System.Drawing.Size(40, 50);
            this.tBtPojazdy.Text = "Pojazdy";
            this.tBtPojazdy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tBtPojazdy.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tBtPojazdy.Click += new System.EventHandler(this.tBtPojazdy_Click);
            // 
            // tBtWydruki
            // 
            this.tBtWydruki.AutoSize = false;
            this.tBtWydruki.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBtWydruki.ForeColor = System.Drawing.Color.Navy;
            this.tBtWydruki.Image = global::Program.Properties.Resources.drukujA_podglad;
            this.tBtWydruki.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tBtWydruki.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtWydruki.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tBtWydruki.Name = "tBtWydruki";
            this.tBtWydruki.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tBtWydruki.Size = new System.Drawing.Size(40, 50);
            this.tBtWydruki.Text = "Wydruki";
            this.tBtWydruki.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tBtWydruki.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tBtWydruki.ToolTipText = "Wydruki indywidualne kontrahenta";
            this.tBtWydruki.Click += new System.EventHandler(this.tBtWydruki_Click);
            // 
            // tBtRodo
            // 
            this.tBtRodo.AutoSize = false;
            this.tBtRodo.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBtRodo.ForeColor = System.Drawing.Color.DarkGreen;
            this.tBtRodo.Image = global::Program.Properties.Resources.drukujA;
            this.tBtRodo.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tBtRodo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtRodo.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tBtRodo.Name = "tBtRodo";
            this.tBtRodo.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tBtRodo.Size = new System.Drawing.Size(40, 50);
            this.tBtRodo.Text = "RODO";
            this.tBtRodo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tBtRodo.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tBtRodo.ToolTipText = "Wydruki zgód na przetwarzanie danych";
            this.tBtRodo.Click += new System.EventHandler(this.tBtRodo_Click);
            // 
            // tBtPracownicy
            // 
            this.tBtPracownicy.AutoSize = false;
            this.tBtPracownicy.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBtPracownicy.ForeColor = System.Drawing.Color.Navy;
            this.tBtPracownicy.Image = global::Program.Properties.Resources.User_Group_01;
            this.tBtPracownicy.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tBtPracownicy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtPracownicy.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tBtPracownicy.Name = "tBtPracownicy";
            this.tBtPracownicy.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tBtPracownicy.Size = new System.Drawing.Size(40, 50);
            this.tBtPracownicy.Text = "Pracow.";
            this.tBtPracownicy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tBtPracownicy.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tBtPracownicy.ToolTipText = "Pracownicy kontrahenta";
            this.tBtPracownicy.Click += new System.EventHandler(this.tBtPracownicy_Click);
            // 
            // tBtRabat
            // 
            this.tBtRabat.AutoSize = false;
            this.tBtRabat.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBtRabat.ForeColor = System.Drawing.Color.Navy;
            this.tBtRabat.Image = global::Program.Properties.Resources.mKHrab3;
            this.tBtRabat.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tBtRabat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtRabat.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tBtRabat.Name = "tBtRabat";
            this.tBtRabat.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tBtRabat.Size = new System.Drawing.Size(40, 50);
            this.tBtRabat.Text = "Rabat";
            this.tBtRabat.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tBtRabat.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tBtRabat.ToolTipText = "Rabaty i ceny indywidualne kontrahenta";
            this.tBtRabat.Click += new System.EventHandler(this.tBtRabat_Click);
            // 
            // tBtUsun
            // 
            this.tBtUsun.AutoSize = false;
            this.tBtUsun.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBtUsun.ForeColor = System.Drawing.Color.Red;
            this.tBtUsun.Image = global::Program.Properties.Resources.mKHdel3;
            this.tBtUsun.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tBtUsun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtUsun.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tBtUsun.Name = "tBtUsun";
            this.tBtUsun.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tBtUsun.Size = new System.Drawing.Size(40, 50);
            this.tBtUsun.Text = "Usuń";
            this.tBtUsun.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tBtUsun.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tBtUsun.ToolTipText = "Usuń kontrahenta";
            this.tBtUsun.Click += new System.EventHandler(this.tBtUsun_Click);
            // 
            // tBtPliki
            // 
            this.tBtPliki.AutoSize = false;
            this.tBtPliki.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBtPliki.ForeColor = System.Drawing.Color.Navy;
            this.tBtPliki.Image = global::Program.Properties.Resources.biblioteka;
            this.tBtPliki.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tBtPliki.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtPliki.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tBtPliki.Name = "tBtPliki";
            this.tBtPliki.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tBtPliki.Size = new System.Drawing.Size(40, 50);
            this.tBtPliki.Text = "Pliki";
            this.tBtPliki.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tBtPliki.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tBtPliki.ToolTipText = "Pliki";
            this.tBtPliki.Click += new System.EventHandler(this.tBtPliki_Click);
            // 
            // tBtDodajBezSfery
            // 
            this.tBtDodajBezSfery.AutoSize = false;
            this.tBtDodajBezSfery.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBtDodajBezSfery.ForeColor = System.Drawing.Color.Navy;
            this.tBtDodajBezSfery.Image = global::Program.Properties.Resources.mKHadd3;
            this.tBtDodajBezSfery.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tBtDodajBezSfery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtDodajBezSfery.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tBtDodajBezSfery.Name = "tBtDodajBezSfery";
            this.tBtDodajBezSfery.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tBtDodajBezSfery.Size = new System.Drawing.Size(40, 50);
            this.tBtDodajBezSfery.Text = "Bez sfery";
            this.tBtDodajBezSfery.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tBtDodajBezSfery.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tBtDodajBezSfery.ToolTipText = "Dodaj bez sfery";
            this.tBtDodajBezSfery.Click += new System.EventHandler(this.tBtDodajBezSfery_Click);
            // 
            // tBtVat
            // 
            this.tBtVat.AutoSize = false;
            this.tBtVat.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBtVat.ForeColor = System.Drawing.Color.Navy;
            this.tBtVat.Image = global::Program.Properties.Resources.vat01;
            this.tBtVat.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tBtVat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtVat.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tBtVat.Name = "tBtVat";
            this.tBtVat.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tBtVat.Size = new System.Drawing.Size(40, 50);
            this.tBtVat.Text = "Spr. VAT";
            this.tBtVat.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tBtVat.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tBtVat.ToolTipText = "Sprawdzenie podatnika VAT";
            this.tBtVat.Click += new System.EventHandler(this.tBtVat_Click);
            // 
            // btEmail
            // 
            this.btEmail.BackgroundImage = global::Program.Properties.Resources.mail2;
            this.btEmail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btEmail.Location = new System.Drawing.Point(449, 17);
            this.btEmail.Name = "btEmail";
            this.btEmail.Size = new System.Drawing.Size(38, 38);
            this.btEmail.TabIndex = 161;
            this.toolTip1.SetToolTip(this.btEmail, "e-mail klient poczty");
            this.btEmail.UseVisualStyleBackColor = true;
            this.btEmail.Click += new System.EventHandler(this.btEmail_Click);
            // 
            // btEmailZb
            // 
            this.btEmailZb.BackgroundImage = global::Program.Properties.Resources.mail1;
            this.btEmailZb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btEmailZb.Location = new System.Drawing.Point(493, 17);
            this.btEmailZb.Name = "btEmailZb";
            this.btEmailZb.Size = new System.Drawing.Size(38, 38);
            this.btEmailZb.TabIndex = 159;
            this.toolTip1.SetToolTip(this.btEmailZb, "e-mail NewsZENVODOR");
            this.btEmailZb.UseVisualStyleBackColor = true;
            this.btEmailZb.Click += new System.EventHandler(this.btEmailZb_Click);
            // 
            // btTabelaCzysc
            // 
            this.btTabelaCzysc.BackgroundImage = global::Program.Properties.Resources.image020;
            this.btTabelaCzysc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btTabelaCzysc.Location = new System.Drawing.Point(69, 95);
            this.btTabelaCzysc.Name = "btTabelaCzysc";
            this.btTabelaCzysc.Size = new System.Drawing.Size(30, 30);
            this.btTabelaCzysc.TabIndex = 165;
            this.toolTip1.SetToolTip(this.btTabelaCzysc, "Przywróć ukryte kolumny - reset tabeli");
            this.btTabelaCzysc.UseVisualStyleBackColor = true;
            this.btTabelaCzysc.Visible = false;
            this.btTabelaCzysc.Click += new System.EventHandler(this.btTabelaCzysc_Click);
            // 
            // btTabelaZapisz
            // 
            this.btTabelaZapisz.BackgroundImage = global::Program.Properties.Resources.save1;
            this.btTabelaZapisz.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btTabelaZapisz.Location = new System.Drawing.Point(105, 95);
            this.btTabelaZapisz.Name = "btTabelaZapisz";
            this.btTabelaZapisz.Size = new System.Drawing.Size(30, 30);
            this.btTabelaZapisz.TabIndex = 164;
            this.toolTip1.SetToolTip(this.btTabelaZapisz, "Zapisz ustawienia tabeli");
            this.btTabelaZapisz.UseVisualStyleBackColor = true;
            this.btTabelaZapisz.Click += new System.EventHandler(this.btTabelaZapisz_Click);
            // 
            // btTabelaCzcionka
            // 
            this.btTabelaCzcionka.BackgroundImage = global::Program.Properties.Resources.font2;
            this.btTabelaCzcionka.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btTabelaCzcionka.Location = new System.Drawing.Point(141, 95);
            this.btTabelaCzcionka.Name = "btTabelaCzcionka";
            this.btTabelaCzcionka.Size = new System.Drawing.Size(30, 30);
            this.btTabelaCzcionka.TabIndex = 163;
            this.toolTip1.SetToolTip(this.btTabelaCzcionka, "Zmień czcionkę tabeli");
            this.btTabelaCzcionka.UseVisualStyleBackColor = true;
            this.btTabelaCzcionka.Click += new System.EventHandler(this.btTabelaCzcionka_Click);
            // 
            // button9
            // 
            this.button9.BackgroundImage = global::Program.Properties.Resources.drukujA;
            this.button9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button9.Location = new System.Drawing.Point(405, 17);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(38, 38);
            this.button9.TabIndex = 156;
            this.toolTip1.SetToolTip(this.button9, "Drukuj listę");
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // pcCzyscSymbol
            // 
            this.pcCzyscSymbol.BackColor = System.Drawing.Color.White;
            this.pcCzyscSymbol.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcCzyscSymbol.Image = global::Program.Properties.Resources.x002;
            this.pcCzyscSymbol.Location = new System.Drawing.Point(274, 20);
            this.pcCzyscSymbol.Name = "pcCzyscSymbol";
            this.pcCzyscSymbol.Size = new System.Drawing.Size(15, 15);
            this.pcCzyscSymbol.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcCzyscSymbol.TabIndex = 148;
            this.pcCzyscSymbol.TabStop = false;
            this.pcCzyscSymbol.Click += new System.EventHandler(this.pcCzyscSymbol_Click);
            // 
            // button1
            // 
            this.button1.BackgroundImage = global::Program.Properties.Resources.Zoom_Out_01;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.Location = new System.Drawing.Point(361, 17);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(38, 38);
            this.button1.TabIndex = 14;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button3
            // 
            this.button3.BackgroundImage = global::Program.Properties.Resources.Zoom_In_01;
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button3.Location = new System.Drawing.Point(317, 17);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(38, 38);
            this.button3.TabIndex = 13;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // kontrahenci
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(884, 662);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 500);
            this.Name = "kontrahenci";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kontrahenci";
            this.Load += new System.EventHandler(this.kontrahenci_Load);
            this.ResizeEnd += new System.EventHandler(this.kontrahenci_ResizeEnd);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kontrahenci_KeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKH)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelMenu.ResumeLayout(false);
            this.panelMenu.PerformLayout();
            this.tMenu.ResumeLayout(false);
            this.tMenu.PerformLayout();
            this.panelBok.ResumeLayout(false);
            this.panelBok.PerformLayout();
            this.tabSzczegoly.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZlecenia)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPojazdy)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDokumenty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcCzyscSymbol)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RibbonTab ribbonTab1;
        private System.Windows.Forms.RibbonPanel ribbonPanel1;
        private System.Windows.Forms.RibbonTextBox ribbonTextBox1;
        private System.Windows.Forms.RibbonTextBox ribbonTextBox2;
        private System.Windows.Forms.RibbonTextBox ribbonTextBox3;
        private System.Windows.Forms.RibbonPanel ribbonPanel2;
        private System.Windows.Forms.RibbonPanel ribbonPanel3;
        private System.Windows.Forms.RichTextBox rNexo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.DataGridView dgvKH;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.RichTextBox rGT;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textKhId;
        private System.Windows.Forms.PictureBox pcCzyscSymbol;
        private System.Windows.Forms.CheckBox chPrzyrostoweKlient;
        private System.Windows.Forms.LinkLabel liTymczasowy;
        private System.Windows.Forms.RichTextBox rValraNex;
        private System.Windows.Forms.Button btSynchronizuj;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panelBok;
        private System.Windows.Forms.TabControl tabSzczegoly;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        public System.Windows.Forms.DataGridView dgvZlecenia;
        public System.Windows.Forms.DataGridView dgvDokumenty;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.Button btTabelaCzysc;
        private System.Windows.Forms.Button btTabelaZapisz;
        private System.Windows.Forms.Button btTabelaCzcionka;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btEmailZb;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btEmail;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ToolStrip tMenu;
        private System.Windows.Forms.ToolStripButton tBtDodaj;
        private System.Windows.Forms.ToolStripButton tBtPopraw;
        private System.Windows.Forms.ToolStripButton tBtInformator;
        private System.Windows.Forms.ToolStripButton tBtPojazdy;
        private System.Windows.Forms.ToolStripButton tBtRabat;
        private System.Windows.Forms.ToolStripButton tBtUsun;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tBtDodajBezSfery;
        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.ToolStripButton tBtWydruki;
        public System.Windows.Forms.TextBox symbol;
        public System.Windows.Forms.CheckBox chSzukajWzleceniach;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tBtPracownicy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton tBtPliki;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.TabPage tabPage3;
        public System.Windows.Forms.DataGridView dgvPojazdy;
        private System.Windows.Forms.ToolStripButton tBtRodo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        public System.Windows.Forms.CheckBox chRodoWywolaj;
        public System.Windows.Forms.CheckBox chRodoSprawdzaj;
        private System.Windows.Forms.Label laWierszy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton tBtVat;
    }
}
