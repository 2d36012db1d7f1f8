namespace Program
{
    partial class Towary
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Towary));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.symbol = new System.Windows.Forms.TextBox();
            this.pcCzyscSymbol = new System.Windows.Forms.PictureBox();
            this.chPrzyrostoweTowar = new System.Windows.Forms.CheckBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cbgrupa = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cbDzial = new System.Windows.Forms.ComboBox();
            this.cbInne = new System.Windows.Forms.ComboBox();
            this.chTowary = new System.Windows.Forms.CheckBox();
            this.chUslugi = new System.Windows.Forms.CheckBox();
            this.chStan = new System.Windows.Forms.CheckBox();
            this.chReceptury = new System.Windows.Forms.CheckBox();
            this.chPetlaSzukaj = new System.Windows.Forms.CheckBox();
            this.chAktywne = new System.Windows.Forms.CheckBox();
            this.rGT = new System.Windows.Forms.RichTextBox();
            this.rNexo = new System.Windows.Forms.RichTextBox();
            this.rValraNex = new System.Windows.Forms.RichTextBox();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.tMenu = new System.Windows.Forms.ToolStrip();
            this.tBtDodajT = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tBtDodajU = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tBtPopraw = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tBtInformator = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tBtUsun = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tBtDodajBezSfery = new System.Windows.Forms.ToolStripButton();
            this.panelBok = new System.Windows.Forms.Panel();
            this.btTabelaCzysc = new System.Windows.Forms.Button();
            this.btTabelaZapisz = new System.Windows.Forms.Button();
            this.btTabelaCzcionka = new System.Windows.Forms.Button();
            this.btSynchronizuj = new System.Windows.Forms.Button();
            this.chSynchronizuj = new System.Windows.Forms.CheckBox();
            this.laWierszy = new System.Windows.Forms.Label();
            this.tabTowary = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dgvKH = new System.Windows.Forms.DataGridView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dgvTowaryBazar = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBazarGrupa = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbBranza = new System.Windows.Forms.ComboBox();
            this.tabSzczegoly = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgvZlecenia = new System.Windows.Forms.DataGridView();
            this.label16 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgvZamienniki = new System.Windows.Forms.DataGridView();
            this.label15 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgvDokumenty = new System.Windows.Forms.DataGridView();
            this.label17 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dodajZamiennikiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powielTowarLubUsługęToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usunZamiennikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operacjeZbiorczeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zmienGrupeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zmienDzialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mPPVATAktywujToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mPPVATDeaktywujToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.towaryOpcjeDodatkoweToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcCzyscSymbol)).BeginInit();
            this.panelMenu.SuspendLayout();
            this.tMenu.SuspendLayout();
            this.panelBok.SuspendLayout();
            this.tabTowary.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKH)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTowaryBazar)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabSzczegoly.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZlecenia)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZamienniki)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDokumenty)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tabTowary, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tabSzczegoly, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 165F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(884, 662);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.symbol);
            this.panel1.Controls.Add(this.pcCzyscSymbol);
            this.panel1.Controls.Add(this.chPrzyrostoweTowar);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cbgrupa);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.cbDzial);
            this.panel1.Controls.Add(this.cbInne);
            this.panel1.Controls.Add(this.chTowary);
            this.panel1.Controls.Add(this.chUslugi);
            this.panel1.Controls.Add(this.chStan);
            this.panel1.Controls.Add(this.chReceptury);
            this.panel1.Controls.Add(this.chPetlaSzukaj);
            this.panel1.Controls.Add(this.chAktywne);
            this.panel1.Controls.Add(this.rGT);
            this.panel1.Controls.Add(this.rNexo);
            this.panel1.Controls.Add(this.rValraNex);
            this.panel1.Controls.Add(this.panelMenu);
            this.panel1.Controls.Add(this.panelBok);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(878, 159);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(2, 11);
            this.label2.Name = "label2";
            this.label2.Text = "Szukaj:";
            // 
            // symbol
            // 
            this.symbol.Location = new System.Drawing.Point(52, 8);
            this.symbol.Name = "symbol";
            this.symbol.Size = new System.Drawing.Size(238, 20);
            this.symbol.TabIndex = 0;
            this.symbol.TextChanged += new System.EventHandler(this.symbol_TextChanged);
            this.symbol.KeyUp += new System.Windows.Forms.KeyEventHandler(this.symbol_KeyUp);
            // 
            // pcCzyscSymbol
            // 
            this.pcCzyscSymbol.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcCzyscSymbol.Image = global::Program.Properties.Resources.x002;
            this.pcCzyscSymbol.Location = new System.Drawing.Point(292, 10);
            this.pcCzyscSymbol.Name = "pcCzyscSymbol";
            this.pcCzyscSymbol.Size = new System.Drawing.Size(16, 16);
            this.pcCzyscSymbol.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.toolTip1.SetToolTip(this.pcCzyscSymbol, "Czyść pole szukania (F8)");
            this.pcCzyscSymbol.Click += new System.EventHandler(this.pcCzyscSymbol_Click);
            // 
            // chPrzyrostoweTowar
            // 
            this.chPrzyrostoweTowar.AutoSize = true;
            this.chPrzyrostoweTowar.Location = new System.Drawing.Point(312, 11);
            this.chPrzyrostoweTowar.Name = "chPrzyrostoweTowar";
            this.chPrzyrostoweTowar.Size = new System.Drawing.Size(15, 14);
            this.toolTip1.SetToolTip(this.chPrzyrostoweTowar, "Szukaj przyrostowo w trakcie wpisywania");
            this.chPrzyrostoweTowar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chPrzyrostoweTowar_MouseClick);
            // 
            // button3
            // 
            this.button3.BackgroundImage = global::Program.Properties.Resources.Zoom_In_01;
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button3.Location = new System.Drawing.Point(335, 3);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(30, 30);
            this.toolTip1.SetToolTip(this.button3, "Szukaj");
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button1
            // 
            this.button1.BackgroundImage = global::Program.Properties.Resources.Zoom_Out_01;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.Location = new System.Drawing.Point(369, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(30, 30);
            this.toolTip1.SetToolTip(this.button1, "Czyść filtry");
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button4
            // 
            this.button4.BackgroundImage = global::Program.Properties.Resources.drukujA;
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button4.Location = new System.Drawing.Point(403, 3);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(30, 30);
            this.toolTip1.SetToolTip(this.button4, "Drukuj tabelę");
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Location = new System.Drawing.Point(2, 40);
            this.label4.Name = "label4";
            this.label4.Text = "Grupa:";
            // 
            // cbgrupa
            // 
            this.cbgrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbgrupa.Location = new System.Drawing.Point(52, 37);
            this.cbgrupa.Name = "cbgrupa";
            this.cbgrupa.Size = new System.Drawing.Size(160, 21);
            this.cbgrupa.TabIndex = 1;
            this.cbgrupa.SelectedIndexChanged += new System.EventHandler(this.cbgrupa_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Navy;
            this.label18.Location = new System.Drawing.Point(218, 40);
            this.label18.Name = "label18";
            this.label18.Text = "Dział:";
            // 
            // cbDzial
            // 
            this.cbDzial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDzial.Location = new System.Drawing.Point(254, 37);
            this.cbDzial.Name = "cbDzial";
            this.cbDzial.Size = new System.Drawing.Size(130, 21);
            this.cbDzial.TabIndex = 2;
            this.cbDzial.SelectedIndexChanged += new System.EventHandler(this.cbDzial_SelectedIndexChanged);
            // 
            // cbInne
            // 
            this.cbInne.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInne.Items.AddRange(new object[] {
            "Inne filtry",
            "Zerowe stany towarów",
            "Ujemne stany towarów",
            "Poniżej stanu minimalnego",
            "Powyżej stanu maksymalnego",
            "MPP aktywne",
            "MPP nieaktywne"});
            this.cbInne.Location = new System.Drawing.Point(390, 37);
            this.cbInne.Name = "cbInne";
            this.cbInne.Size = new System.Drawing.Size(175, 21);
            this.cbInne.TabIndex = 3;
            this.cbInne.SelectedIndexChanged += new System.EventHandler(this.cbInne_SelectedIndexChanged);
            // 
            // chTowary
            // 
            this.chTowary.AutoSize = true;
            this.chTowary.Location = new System.Drawing.Point(52, 64);
            this.chTowary.Name = "chTowary";
            this.chTowary.Text = "Towary";
            this.chTowary.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chTowary_MouseClick);
            // 
            // chUslugi
            // 
            this.chUslugi.AutoSize = true;
            this.chUslugi.Location = new System.Drawing.Point(122, 64);
            this.chUslugi.Name = "chUslugi";
            this.chUslugi.Text = "Usługi";
            this.chUslugi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chUslugi_MouseClick);
            // 
            // chStan
            // 
            this.chStan.AutoSize = true;
            this.chStan.Location = new System.Drawing.Point(190, 64);
            this.chStan.Name = "chStan";
            this.chStan.Text = "Stany dodatnie";
            this.chStan.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chStan_MouseClick);
            // 
            // chReceptury
            // 
            this.chReceptury.AutoSize = true;
            this.chReceptury.Location = new System.Drawing.Point(295, 64);
            this.chReceptury.Name = "chReceptury";
            this.chReceptury.Text = "Receptury";
            this.chReceptury.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chReceptury_MouseClick);
            // 
            // chPetlaSzukaj
            // 
            this.chPetlaSzukaj.AutoSize = true;
            this.chPetlaSzukaj.Location = new System.Drawing.Point(375, 64);
            this.chPetlaSzukaj.Name = "chPetlaSzukaj";
            this.chPetlaSzukaj.Text = "Szukaj w pętli";
            this.toolTip1.SetToolTip(this.chPetlaSzukaj, "Szukaj słów w dowolnej kolejności w symbolu, nazwie i opisie");
            this.chPetlaSzukaj.Visible = false;
            this.chPetlaSzukaj.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chPetlaSzukaj_MouseClick);
            // 
            // chAktywne
            // 
            this.chAktywne.AutoSize = true;
            this.chAktywne.Checked = true;
            this.chAktywne.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chAktywne.Location = new System.Drawing.Point(480, 64);
            this.chAktywne.Name = "chAktywne";
            this.chAktywne.Text = "Aktywne";
            this.chAktywne.Visible = false;
            // 
            // rGT
            // 
            this.rGT.Location = new System.Drawing.Point(600, 3);
            this.rGT.Name = "rGT";
            this.rGT.Size = new System.Drawing.Size(60, 30);
            this.rGT.Text = resources.GetString("rGT.Text");
            this.rGT.Visible = false;
            // 
            // rNexo
            // 
            this.rNexo.Location = new System.Drawing.Point(600, 36);
            this.rNexo.Name = "rNexo";
            this.rNexo.Size = new System.Drawing.Size(60, 30);
            this.rNexo.Text = resources.GetString("rNexo.Text");
            this.rNexo.Visible = false;
            // 
            // rValraNex
            // 
            this.rValraNex.Location = new System.Drawing.Point(600, 69);
            this.rValraNex.Name = "rValraNex";
            this.rValraNex.Size = new System.Drawing.Size(60, 30);
            this.rValraNex.Text = resources.GetString("rValraNex.Text");
            this.rValraNex.Visible = false;
            // 
            // panelMenu
            // 
            this.panelMenu.Controls.Add(this.tMenu);
            this.panelMenu.Location = new System.Drawing.Point(-1, 84);
            this.panelMenu.Margin = new System.Windows.Forms.Padding(0);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(600, 72);
            // 
            // tMenu
            // 
            this.tMenu.BackColor = System.Drawing.Color.Transparent;
            this.tMenu.Dock = System.Windows.Forms.DockStyle.None;
            this.tMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.tMenu.ForeColor = System.Drawing.Color.Navy;
            this.tMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tBtDodajT,
            this.toolStripSeparator2,
            this.tBtDodajU,
            this.toolStripSeparator3,
            this.tBtPopraw,
            this.toolStripSeparator4,
            this.tBtInformator,
            this.toolStripSeparator5,
            this.tBtUsun,
            this.toolStripSeparator6,
            this.toolStripButton2,
            this.toolStripSeparator7,
            this.toolStripButton3,
            this.toolStripSeparator1,
            this.tBtDodajBezSfery});
            this.tMenu.Location = new System.Drawing.Point(0, 0);
            this.tMenu.Name = "tMenu";
            this.tMenu.Padding = new System.Windows.Forms.Padding(0);
            this.tMenu.Size = new System.Drawing.Size(600, 53);
            this.tMenu.Text = "toolStrip1";
            // 
            // tBtDodajT
            // 
            this.tBtDodajT.Image = global::Program.Properties.Resources.mKHadd3;
            this.tBtDodajT.Name = "tBtDodajT";
            this.tBtDodajT.Text = "Dodaj towar";
            this.tBtDodajT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tBtDodajT.Click += new System.EventHandler(this.tBtDodajT_Click);
            // 
            // tBtDodajU
            // 
            this.tBtDodajU.Image = global::Program.Properties.Resources.mKHadd3;
            this.tBtDodajU.Name = "tBtDodajU";
            this.tBtDodajU.Text = "Dodaj usługę";
            this.tBtDodajU.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tBtDodajU.Click += new System.EventHandler(this.tBtDodajU_Click);
            // 
            // tBtPopraw
            // 
            this.tBtPopraw.Image = global::Program.Properties.Resources.mKHedit3;
            this.tBtPopraw.Name = "tBtPopraw";
            this.tBtPopraw.Text = "Popraw";
            this.tBtPopraw.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tBtPopraw.Click += new System.EventHandler(this.tBtPopraw_Click);
            // 
            // tBtInformator
            // 
            this.tBtInformator.Image = global::Program.Properties.Resources.infor;
            this.tBtInformator.Name = "tBtInformator";
            this.tBtInformator.Text = "Informator";
            this.tBtInformator.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tBtInformator.Click += new System.EventHandler(this.tBtInformator_Click);
            // 
            // tBtUsun
            // 
            this.tBtUsun.Image = global::Program.Properties.Resources.mKHdel3;
            this.tBtUsun.Name = "tBtUsun";
            this.tBtUsun.Text = "Usuń";
            this.tBtUsun.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tBtUsun.Click += new System.EventHandler(this.tBtUsun_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = global::Program.Properties.Resources.przenies;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "Zestawy";
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = global::Program.Properties.Resources.przenies;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Text = "Receptura";
            this.toolStripButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // tBtDodajBezSfery
            // 
            this.tBtDodajBezSfery.Image = global::Program.Properties.Resources.mKHadd3;
            this.tBtDodajBezSfery.Name = "tBtDodajBezSfery";
            this.tBtDodajBezSfery.Text = "Dodaj (bez Sfery)";
            this.tBtDodajBezSfery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tBtDodajBezSfery.Click += new System.EventHandler(this.tBtDodajBezSfery_Click);
            // 
            // panelBok
            // 
            this.panelBok.Controls.Add(this.btTabelaCzysc);
            this.panelBok.Controls.Add(this.btTabelaZapisz);
            this.panelBok.Controls.Add(this.btTabelaCzcionka);
            this.panelBok.Controls.Add(this.btSynchronizuj);
            this.panelBok.Controls.Add(this.chSynchronizuj);
            this.panelBok.Controls.Add(this.laWierszy);
            this.panelBok.Location = new System.Drawing.Point(697, 3);
            this.panelBok.Name = "panelBok";
            this.panelBok.Size = new System.Drawing.Size(176, 136);
            // 
            // btTabelaCzysc
            // 
            this.btTabelaCzysc.BackgroundImage = global::Program.Properties.Resources.x002;
            this.btTabelaCzysc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btTabelaCzysc.Location = new System.Drawing.Point(99, 3);
            this.btTabelaCzysc.Name = "btTabelaCzysc";
            this.btTabelaCzysc.Size = new System.Drawing.Size(22, 22);
            this.toolTip1.SetToolTip(this.btTabelaCzysc, "Przywróć domyślny układ tabeli");
            this.btTabelaCzysc.Click += new System.EventHandler(this.btTabelaCzysc_Click);
            // 
            // btTabelaZapisz
            // 
            this.btTabelaZapisz.BackgroundImage = global::Program.Properties.Resources.save1;
            this.btTabelaZapisz.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btTabelaZapisz.Location = new System.Drawing.Point(124, 3);
            this.btTabelaZapisz.Name = "btTabelaZapisz";
            this.btTabelaZapisz.Size = new System.Drawing.Size(22, 22);
            this.toolTip1.SetToolTip(this.btTabelaZapisz, "Zapisz układ tabeli");
            this.btTabelaZapisz.Click += new System.EventHandler(this.btTabelaZapisz_Click);
            // 
            // btTabelaCzcionka
            // 
            this.btTabelaCzcionka.BackgroundImage = global::Program.Properties.Resources.font2;
            this.btTabelaCzcionka.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btTabelaCzcionka.Location = new System.Drawing.Point(149, 3);
            this.btTabelaCzcionka.Name = "btTabelaCzcionka";
            this.btTabelaCzcionka.Size = new System.Drawing.Size(22, 22);
            this.toolTip1.SetToolTip(this.btTabelaCzcionka, "Czcionka tabeli");
            this.btTabelaCzcionka.Click += new System.EventHandler(this.btTabelaCzcionka_Click);
            // 
            // btSynchronizuj
            // 
            this.btSynchronizuj.Location = new System.Drawing.Point(7, 32);
            this.btSynchronizuj.Name = "btSynchronizuj";
            this.btSynchronizuj.Size = new System.Drawing.Size(164, 23);
            this.btSynchronizuj.Text = "Synchronizuj WF-Mag (F12)";
            this.btSynchronizuj.Visible = false;
            this.btSynchronizuj.Click += new System.EventHandler(this.btSynchronizuj_Click);
            // 
            // chSynchronizuj
            // 
            this.chSynchronizuj.AutoSize = true;
            this.chSynchronizuj.Location = new System.Drawing.Point(7, 59);
            this.chSynchronizuj.Name = "chSynchronizuj";
            this.chSynchronizuj.Text = "Synchronizuj przy otwarciu";
            this.chSynchronizuj.Visible = false;
            // 
            // laWierszy
            // 
            this.laWierszy.ForeColor = System.Drawing.Color.Navy;
            this.laWierszy.Location = new System.Drawing.Point(71, 115);
            this.laWierszy.Name = "laWierszy";
            this.laWierszy.Size = new System.Drawing.Size(100, 13);
            this.laWierszy.Text = "0";
            this.laWierszy.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tabTowary
            // 
            this.tabTowary.Controls.Add(this.tabPage4);
            this.tabTowary.Controls.Add(this.tabPage5);
            this.tabTowary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTowary.Name = "tabTowary";
            this.tabTowary.SelectedIndex = 0;
            this.tabTowary.TabIndex = 1;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dgvKH);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Towary i usługi";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dgvKH
            // 
            this.dgvKH.AllowUserToAddRows = false;
            this.dgvKH.AllowUserToDeleteRows = false;
            this.dgvKH.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.dgvKH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvKH.Name = "dgvKH";
            this.dgvKH.ReadOnly = true;
            this.dgvKH.RowHeadersVisible = false;
            this.dgvKH.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKH.TabIndex = 4;
            this.dgvKH.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKH_CellClick);
            this.dgvKH.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKH_CellDoubleClick);
            this.dgvKH.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvKH_CellMouseClick);
            this.dgvKH.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvKH_Scroll);
            this.dgvKH.Sorted += new System.EventHandler(this.dgvKH_Sorted);
            this.dgvKH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvKH_KeyDown);
            this.dgvKH.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvKH_KeyUp);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.dgvTowaryBazar);
            this.tabPage5.Controls.Add(this.panel2);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Bazar ZENVODOR";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // dgvTowaryBazar
            // 
            this.dgvTowaryBazar.AllowUserToAddRows = false;
            this.dgvTowaryBazar.AllowUserToDeleteRows = false;
            this.dgvTowaryBazar.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.dgvTowaryBazar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTowaryBazar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTowaryBazar.Name = "dgvTowaryBazar";
            this.dgvTowaryBazar.ReadOnly = true;
            this.dgvTowaryBazar.RowHeadersVisible = false;
            this.dgvTowaryBazar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.cbBazarGrupa);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cbBranza);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(870, 30);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Text = "Grupa:";
            // 
            // cbBazarGrupa
            // 
            this.cbBazarGrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBazarGrupa.Items.AddRange(new object[] {
            "Wszyscy",
            "Moja grupa",
            "Moje oferty"});
            this.cbBazarGrupa.Location = new System.Drawing.Point(52, 5);
            this.cbBazarGrupa.Name = "cbBazarGrupa";
            this.cbBazarGrupa.Size = new System.Drawing.Size(150, 21);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Navy;
            this.label3.Location = new System.Drawing.Point(215, 9);
            this.label3.Name = "label3";
            this.label3.Text = "Branża:";
            // 
            // cbBranza
            // 
            this.cbBranza.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranza.Location = new System.Drawing.Point(264, 5);
            this.cbBranza.Name = "cbBranza";
            this.cbBranza.Size = new System.Drawing.Size(170, 21);
            // 
            // tabSzczegoly
            // 
            this.tabSzczegoly.Controls.Add(this.tabPage1);
            this.tabSzczegoly.Controls.Add(this.tabPage2);
            this.tabSzczegoly.Controls.Add(this.tabPage3);
            this.tabSzczegoly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSzczegoly.Name = "tabSzczegoly";
            this.tabSzczegoly.SelectedIndex = 0;
            this.tabSzczegoly.TabIndex = 5;
            this.tabSzczegoly.SelectedIndexChanged += new System.EventHandler(this.tabSzczegoly_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvZlecenia);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Name = "tabPage1";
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
            this.dgvZlecenia.Name = "dgvZlecenia";
            this.dgvZlecenia.ReadOnly = true;
            this.dgvZlecenia.RowHeadersVisible = false;
            this.dgvZlecenia.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvZlecenia.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvZlecenia_CellDoubleClick);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label16.ForeColor = System.Drawing.Color.Navy;
            this.label16.Location = new System.Drawing.Point(8, 12);
            this.label16.Name = "label16";
            this.label16.Text = "Lista \r\ndostępna w wersji PRO";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgvZamienniki);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Zamienniki";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dgvZamienniki
            // 
            this.dgvZamienniki.AllowUserToAddRows = false;
            this.dgvZamienniki.AllowUserToDeleteRows = false;
            this.dgvZamienniki.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.dgvZamienniki.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvZamienniki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvZamienniki.Name = "dgvZamienniki";
            this.dgvZamienniki.ReadOnly = true;
            this.dgvZamienniki.RowHeadersVisible = false;
            this.dgvZamienniki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvZamienniki.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvZamienniki_CellDoubleClick);
            this.dgvZamienniki.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvZamienniki_CellMouseClick);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.Navy;
            this.label15.Location = new System.Drawing.Point(8, 12);
            this.label15.Name = "label15";
            this.label15.Text = "Lista \r\ndostępna w wersji PRO";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dgvDokumenty);
            this.tabPage3.Controls.Add(this.label17);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Dokumenty";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dgvDokumenty
            // 
            this.dgvDokumenty.AllowUserToAddRows = false;
            this.dgvDokumenty.AllowUserToDeleteRows = false;
            this.dgvDokumenty.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDokumenty.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.dgvDokumenty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDokumenty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDokumenty.Name = "dgvDokumenty";
            this.dgvDokumenty.ReadOnly = true;
            this.dgvDokumenty.RowHeadersVisible = false;
            this.dgvDokumenty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDokumenty.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDokumenty_CellDoubleClick);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label17.ForeColor = System.Drawing.Color.Navy;
            this.label17.Location = new System.Drawing.Point(8, 12);
            this.label17.Name = "label17";
            this.label17.Text = "Lista \r\ndostępna w wersji PRO";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dodajZamiennikiToolStripMenuItem,
            this.powielTowarLubUsługęToolStripMenuItem,
            this.usunZamiennikToolStripMenuItem,
            this.operacjeZbiorczeToolStripMenuItem,
            this.towaryOpcjeDodatkoweToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.dodajZamiennikiToolStripMenuItem.Name = "dodajZamiennikiToolStripMenuItem";
            this.dodajZamiennikiToolStripMenuItem.Text = "Dodaj zamienniki";
            this.dodajZamiennikiToolStripMenuItem.Click += new System.EventHandler(this.dodajZamiennikiToolStripMenuItem_Click);
            this.powielTowarLubUsługęToolStripMenuItem.Name = "powielTowarLubUsługęToolStripMenuItem";
            this.powielTowarLubUsługęToolStripMenuItem.Text = "Powiel towar lub usługę";
            this.powielTowarLubUsługęToolStripMenuItem.Click += new System.EventHandler(this.powielTowarLubUsługęToolStripMenuItem_Click);
            this.usunZamiennikToolStripMenuItem.Name = "usunZamiennikToolStripMenuItem";
            this.usunZamiennikToolStripMenuItem.Text = "Usuń zamiennik";
            this.usunZamiennikToolStripMenuItem.Click += new System.EventHandler(this.usunZamiennikToolStripMenuItem_Click);
            this.operacjeZbiorczeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zmienGrupeToolStripMenuItem,
            this.zmienDzialToolStripMenuItem,
            this.mPPVATAktywujToolStripMenuItem,
            this.mPPVATDeaktywujToolStripMenuItem});
            this.operacjeZbiorczeToolStripMenuItem.Name = "operacjeZbiorczeToolStripMenuItem";
            this.operacjeZbiorczeToolStripMenuItem.Text = "Operacje zbiorcze";
            this.zmienGrupeToolStripMenuItem.Name = "zmienGrupeToolStripMenuItem";
            this.zmienGrupeToolStripMenuItem.Text = "Zmień grupę";
            this.zmienGrupeToolStripMenuItem.Click += new System.EventHandler(this.zmienGrupeToolStripMenuItem_Click);
            this.zmienDzialToolStripMenuItem.Name = "zmienDzialToolStripMenuItem";
            this.zmienDzialToolStripMenuItem.Text = "Zmień dział";
            this.zmienDzialToolStripMenuItem.Click += new System.EventHandler(this.zmienDzialToolStripMenuItem_Click);
            this.mPPVATAktywujToolStripMenuItem.Name = "mPPVATAktywujToolStripMenuItem";
            this.mPPVATAktywujToolStripMenuItem.Text = "MPP VAT aktywuj";
            this.mPPVATAktywujToolStripMenuItem.Click += new System.EventHandler(this.mPPVATAktywujToolStripMenuItem_Click);
            this.mPPVATDeaktywujToolStripMenuItem.Name = "mPPVATDeaktywujToolStripMenuItem";
            this.mPPVATDeaktywujToolStripMenuItem.Text = "MPP VAT deaktywuj";
            this.mPPVATDeaktywujToolStripMenuItem.Click += new System.EventHandler(this.mPPVATDeaktywujToolStripMenuItem_Click);
            this.towaryOpcjeDodatkoweToolStripMenuItem.Name = "towaryOpcjeDodatkoweToolStripMenuItem";
            this.towaryOpcjeDodatkoweToolStripMenuItem.Text = "Opcje dodatkowe towaru";
            this.towaryOpcjeDodatkoweToolStripMenuItem.Click += new System.EventHandler(this.towaryOpcjeDodatkoweToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 750;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Towary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(884, 662);
            this.Controls.Add(this.tableLayoutPanel1);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(700, 500);
            this.Name = "Towary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Towary";
            this.Load += new System.EventHandler(this.Towary_Load);
            this.ResizeEnd += new System.EventHandler(this.Towary_ResizeEnd);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Towary_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Towary_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Towary_FormClosed);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcCzyscSymbol)).EndInit();
            this.panelMenu.ResumeLayout(false);
            this.panelMenu.PerformLayout();
            this.tMenu.ResumeLayout(false);
            this.tMenu.PerformLayout();
            this.panelBok.ResumeLayout(false);
            this.panelBok.PerformLayout();
            this.tabTowary.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKH)).EndInit();
            this.tabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTowaryBazar)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabSzczegoly.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZlecenia)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZamienniki)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDokumenty)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
