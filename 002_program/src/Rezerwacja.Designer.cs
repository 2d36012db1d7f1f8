namespace Program
{
    partial class Rezerwacja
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Rezerwacja));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelGora = new System.Windows.Forms.Panel();
            this.lbZlecNrPelny = new System.Windows.Forms.Label();
            this.lbZlecenie = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textSymbolZlec = new System.Windows.Forms.TextBox();
            this.lbMc = new System.Windows.Forms.Label();
            this.lbRok = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbStatusRez = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbRodzajRez = new System.Windows.Forms.ComboBox();
            this.lbUmowa = new System.Windows.Forms.Label();
            this.panelDol = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.dtZgloszenia = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.cbHandlowiec = new System.Windows.Forms.ComboBox();
            this.btZapisz = new System.Windows.Forms.Button();
            this.dgvNaglowek = new System.Windows.Forms.DataGridView();
            this.rGtInsert = new System.Windows.Forms.RichTextBox();
            this.rGtUpdate = new System.Windows.Forms.RichTextBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.gbPojazd = new System.Windows.Forms.GroupBox();
            this.btPojazd = new System.Windows.Forms.Button();
            this.textPojID = new System.Windows.Forms.TextBox();
            this.textPojSymbol = new System.Windows.Forms.TextBox();
            this.btInfo = new System.Windows.Forms.Button();
            this.tpNrRej = new System.Windows.Forms.Label();
            this.textPojNrRej = new System.Windows.Forms.TextBox();
            this.tpRodzaj = new System.Windows.Forms.Label();
            this.textPojRodzaj = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textPojMarka = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textPojModel = new System.Windows.Forms.TextBox();
            this.tpNadwozie = new System.Windows.Forms.Label();
            this.textPojNadwozie = new System.Windows.Forms.TextBox();
            this.tpPojemnosc = new System.Windows.Forms.Label();
            this.textPojPojemnosc = new System.Windows.Forms.TextBox();
            this.tpRodzajPaliwa = new System.Windows.Forms.Label();
            this.textPojPaliwo = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textPojRokprod = new System.Windows.Forms.TextBox();
            this.tpIloscOsob = new System.Windows.Forms.Label();
            this.textPojOsob = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textPojOpis = new System.Windows.Forms.TextBox();
            this.gbDaty = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.dtRezOd = new System.Windows.Forms.DateTimePicker();
            this.dtKalOdG = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.dtRezDo = new System.Windows.Forms.DateTimePicker();
            this.dtKalDoG = new System.Windows.Forms.ComboBox();
            this.chInnaDataOdbioru = new System.Windows.Forms.CheckBox();
            this.dtRezOdbior = new System.Windows.Forms.DateTimePicker();
            this.dtKalDoGOdbior = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbGodziny = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.nrDni = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.cbMwydania = new System.Windows.Forms.ComboBox();
            this.textMWydania = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cbModbioru = new System.Windows.Forms.ComboBox();
            this.textMOdbioru = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.nrPojPrzebiegStart = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.nrPojPrzebiegStop = new System.Windows.Forms.NumericUpDown();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btWyposazenieDodaj = new System.Windows.Forms.Button();
            this.rbDolicz = new System.Windows.Forms.RadioButton();
            this.rbOsobno = new System.Windows.Forms.RadioButton();
            this.rbGratis = new System.Windows.Forms.RadioButton();
            this.dgvWyposazenie = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgvTowary = new System.Windows.Forms.DataGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.gbPaliwo = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tpZbiornikPrzed = new System.Windows.Forms.TrackBar();
            this.label19 = new System.Windows.Forms.Label();
            this.tpZbiornikPo = new System.Windows.Forms.TrackBar();
            this.label20 = new System.Windows.Forms.Label();
            this.nrPaliwoZuzyte = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.nrPaliwoCena = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.nrPaliwoDoZaplaty = new System.Windows.Forms.NumericUpDown();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.btOdbiorca = new System.Windows.Forms.Button();
            this.textKhId = new System.Windows.Forms.TextBox();
            this.lbSymbol = new System.Windows.Forms.Label();
            this.lbNip = new System.Windows.Forms.Label();
            this.lbNazwa = new System.Windows.Forms.Label();
            this.lbUlica = new System.Windows.Forms.Label();
            this.lbMiasto = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.textOdebral = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textReprezentant = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textTelefon = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textEmail = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textPesel = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.textPrawojazdy = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.textDowodOsobisty = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.textAdres = new System.Windows.Forms.TextBox();
            this.laZlPW1 = new System.Windows.Forms.Label();
            this.textZlPw1 = new System.Windows.Forms.TextBox();
            this.laZlPW2 = new System.Windows.Forms.Label();
            this.textZlPw2 = new System.Windows.Forms.TextBox();
            this.laZlPW3 = new System.Windows.Forms.Label();
            this.textZlPw3 = new System.Windows.Forms.TextBox();
            this.laZlPW4 = new System.Windows.Forms.Label();
            this.textZlPw4 = new System.Windows.Forms.TextBox();
            this.laZlPW5 = new System.Windows.Forms.Label();
            this.textZlPw5 = new System.Windows.Forms.TextBox();
            this.laZlPW6 = new System.Windows.Forms.Label();
            this.textZlPw6 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textUwagi = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textUwagiUkryte = new System.Windows.Forms.TextBox();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.gbCeny = new System.Windows.Forms.GroupBox();
            this.label32 = new System.Windows.Forms.Label();
            this.nrCenaNettoDoba = new System.Windows.Forms.NumericUpDown();
            this.label33 = new System.Windows.Forms.Label();
            this.nrCenaBruttoDoba = new System.Windows.Forms.NumericUpDown();
            this.label34 = new System.Windows.Forms.Label();
            this.nrKaucjaDoba = new System.Windows.Forms.NumericUpDown();
            this.label35 = new System.Windows.Forms.Label();
            this.nrCenaNettoGodzina = new System.Windows.Forms.NumericUpDown();
            this.label36 = new System.Windows.Forms.Label();
            this.nrCenaBruttoGodzina = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.nrCenaNettoMiesiac = new System.Windows.Forms.NumericUpDown();
            this.label38 = new System.Windows.Forms.Label();
            this.nrCenaBruttoMiesiac = new System.Windows.Forms.NumericUpDown();
            this.gbRozliczenie = new System.Windows.Forms.GroupBox();
            this.label39 = new System.Windows.Forms.Label();
            this.nrCenaNetto = new System.Windows.Forms.NumericUpDown();
            this.label40 = new System.Windows.Forms.Label();
            this.nrCenaBrutto = new System.Windows.Forms.NumericUpDown();
            this.label41 = new System.Windows.Forms.Label();
            this.nrRabat = new System.Windows.Forms.NumericUpDown();
            this.label42 = new System.Windows.Forms.Label();
            this.cbVat = new System.Windows.Forms.ComboBox();
            this.cbVat2 = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.nrCenaNettoPo = new System.Windows.Forms.NumericUpDown();
            this.label44 = new System.Windows.Forms.Label();
            this.nrCenaBruttoPo = new System.Windows.Forms.NumericUpDown();
            this.label45 = new System.Windows.Forms.Label();
            this.nrWartoscNettoPo = new System.Windows.Forms.NumericUpDown();
            this.label46 = new System.Windows.Forms.Label();
            this.nrWartoscBruttoPo = new System.Windows.Forms.NumericUpDown();
            this.label47 = new System.Windows.Forms.Label();
            this.nrWartoscNettoPoRazem = new System.Windows.Forms.NumericUpDown();
            this.label49 = new System.Windows.Forms.Label();
            this.nrWartoscBruttoPoRazem = new System.Windows.Forms.NumericUpDown();
            this.label50 = new System.Windows.Forms.Label();
            this.nrZadatek = new System.Windows.Forms.NumericUpDown();
            this.pcZadatek = new System.Windows.Forms.PictureBox();
            this.label51 = new System.Windows.Forms.Label();
            this.nrKaucja = new System.Windows.Forms.NumericUpDown();
            this.pcKaucja = new System.Windows.Forms.PictureBox();
            this.label52 = new System.Windows.Forms.Label();
            this.nrDoZaplaty = new System.Windows.Forms.NumericUpDown();
            this.label53 = new System.Windows.Forms.Label();
            this.nrLimitDzienny = new System.Windows.Forms.NumericUpDown();
            this.label54 = new System.Windows.Forms.Label();
            this.nrLimitCenaNetto = new System.Windows.Forms.NumericUpDown();
            this.label55 = new System.Windows.Forms.Label();
            this.nrLimitCenaBrutto = new System.Windows.Forms.NumericUpDown();
            this.label56 = new System.Windows.Forms.Label();
            this.nrLimitDoZaplaty = new System.Windows.Forms.NumericUpDown();
            this.panelGora.SuspendLayout();
            this.panelDol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaglowek)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.gbPojazd.SuspendLayout();
            this.gbDaty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrDni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPojPrzebiegStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPojPrzebiegStop)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWyposazenie)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTowary)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.gbPaliwo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tpZbiornikPrzed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tpZbiornikPo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPaliwoZuzyte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPaliwoCena)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPaliwoDoZaplaty)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.gbCeny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaNettoDoba)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaBruttoDoba)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrKaucjaDoba)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaNettoGodzina)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaBruttoGodzina)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaNettoMiesiac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaBruttoMiesiac)).BeginInit();
            this.gbRozliczenie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaNetto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaBrutto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrRabat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaNettoPo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaBruttoPo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrWartoscNettoPo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrWartoscBruttoPo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrWartoscNettoPoRazem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrWartoscBruttoPoRazem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrZadatek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcZadatek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrKaucja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcKaucja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrDoZaplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrLimitDzienny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrLimitCenaNetto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrLimitCenaBrutto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrLimitDoZaplaty)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            // 
            // panelGora
            // 
            this.panelGora.Controls.Add(this.lbUmowa);
            this.panelGora.Controls.Add(this.cbRodzajRez);
            this.panelGora.Controls.Add(this.label5);
            this.panelGora.Controls.Add(this.cbStatusRez);
            this.panelGora.Controls.Add(this.label2);
            this.panelGora.Controls.Add(this.lbRok);
            this.panelGora.Controls.Add(this.lbMc);
            this.panelGora.Controls.Add(this.textSymbolZlec);
            this.panelGora.Controls.Add(this.label1);
            this.panelGora.Controls.Add(this.lbZlecenie);
            this.panelGora.Controls.Add(this.lbZlecNrPelny);
            this.panelGora.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGora.Name = "panelGora";
            this.panelGora.Size = new System.Drawing.Size(1000, 36);
            // 
            // lbZlecNrPelny
            // 
            this.lbZlecNrPelny.Location = new System.Drawing.Point(8, 8);
            this.lbZlecNrPelny.Name = "lbZlecNrPelny";
            this.lbZlecNrPelny.Size = new System.Drawing.Size(260, 13);
            this.lbZlecNrPelny.Text = "Rezerwacja nr: (AUTO)";
            // 
            // lbZlecenie
            // 
            this.lbZlecenie.Location = new System.Drawing.Point(274, 8);
            this.lbZlecenie.Name = "lbZlecenie";
            this.lbZlecenie.Size = new System.Drawing.Size(50, 13);
            this.lbZlecenie.Text = "(AUTO)";
            this.lbZlecenie.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(330, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.Text = "Symbol:";
            // 
            // textSymbolZlec
            // 
            this.textSymbolZlec.Location = new System.Drawing.Point(386, 8);
            this.textSymbolZlec.Name = "textSymbolZlec";
            this.textSymbolZlec.Size = new System.Drawing.Size(60, 20);
            // 
            // lbMc
            // 
            this.lbMc.Location = new System.Drawing.Point(452, 8);
            this.lbMc.Name = "lbMc";
            this.lbMc.Size = new System.Drawing.Size(25, 13);
            this.lbMc.Text = "";
            // 
            // lbRok
            // 
            this.lbRok.Location = new System.Drawing.Point(483, 8);
            this.lbRok.Name = "lbRok";
            this.lbRok.Size = new System.Drawing.Size(40, 13);
            this.lbRok.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(529, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.Text = "Status:";
            // 
            // cbStatusRez
            // 
            this.cbStatusRez.Location = new System.Drawing.Point(580, 8);
            this.cbStatusRez.Name = "cbStatusRez";
            this.cbStatusRez.Size = new System.Drawing.Size(140, 21);
            this.cbStatusRez.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(726, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 13);
            this.label5.Text = "Rodzaj:";
            this.label5.Visible = false;
            // 
            // cbRodzajRez
            // 
            this.cbRodzajRez.Location = new System.Drawing.Point(777, 8);
            this.cbRodzajRez.Name = "cbRodzajRez";
            this.cbRodzajRez.Size = new System.Drawing.Size(140, 21);
            this.cbRodzajRez.Visible = false;
            this.cbRodzajRez.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbUmowa
            // 
            this.lbUmowa.Location = new System.Drawing.Point(8, 35);
            this.lbUmowa.Name = "lbUmowa";
            this.lbUmowa.Size = new System.Drawing.Size(150, 13);
            this.lbUmowa.Text = "";
            // 
            // panelDol
            // 
            this.panelDol.Controls.Add(this.rGtUpdate);
            this.panelDol.Controls.Add(this.rGtInsert);
            this.panelDol.Controls.Add(this.dgvNaglowek);
            this.panelDol.Controls.Add(this.btZapisz);
            this.panelDol.Controls.Add(this.cbHandlowiec);
            this.panelDol.Controls.Add(this.label4);
            this.panelDol.Controls.Add(this.dtZgloszenia);
            this.panelDol.Controls.Add(this.label3);
            this.panelDol.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDol.Name = "panelDol";
            this.panelDol.Size = new System.Drawing.Size(1000, 40);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.Text = "Data wpisu:";
            // 
            // dtZgloszenia
            // 
            this.dtZgloszenia.CustomFormat = "yyyy-MM-dd";
            this.dtZgloszenia.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtZgloszenia.Location = new System.Drawing.Point(84, 8);
            this.dtZgloszenia.Name = "dtZgloszenia";
            this.dtZgloszenia.Size = new System.Drawing.Size(110, 20);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(200, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.Text = "Prowadzący:";
            // 
            // cbHandlowiec
            // 
            this.cbHandlowiec.Location = new System.Drawing.Point(281, 8);
            this.cbHandlowiec.Name = "cbHandlowiec";
            this.cbHandlowiec.Size = new System.Drawing.Size(180, 21);
            // 
            // btZapisz
            // 
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btZapisz.Location = new System.Drawing.Point(870, 6);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(120, 28);
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // dgvNaglowek
            // 
            this.dgvNaglowek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNaglowek.AllowUserToAddRows = false;
            this.dgvNaglowek.AllowUserToDeleteRows = false;
            this.dgvNaglowek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNaglowek.Location = new System.Drawing.Point(600, 6);
            this.dgvNaglowek.Name = "dgvNaglowek";
            this.dgvNaglowek.Size = new System.Drawing.Size(40, 25);
            this.dgvNaglowek.Visible = false;
            // 
            // rGtInsert
            // 
            this.rGtInsert.Location = new System.Drawing.Point(650, 6);
            this.rGtInsert.Name = "rGtInsert";
            this.rGtInsert.Size = new System.Drawing.Size(20, 20);
            this.rGtInsert.Text = resources.GetString("rGtInsert.Text");
            this.rGtInsert.Visible = false;
            // 
            // rGtUpdate
            // 
            this.rGtUpdate.Location = new System.Drawing.Point(680, 6);
            this.rGtUpdate.Name = "rGtUpdate";
            this.rGtUpdate.Size = new System.Drawing.Size(20, 20);
            this.rGtUpdate.Text = resources.GetString("rGtUpdate.Text");
            this.rGtUpdate.Visible = false;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Size = new System.Drawing.Size(1000, 624);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.tabControl1);
            this.tabPage6.Controls.Add(this.gbDaty);
            this.tabPage6.Controls.Add(this.gbPojazd);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "Rezerwacja";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // gbPojazd
            // 
            this.gbPojazd.Controls.Add(this.textPojOpis);
            this.gbPojazd.Controls.Add(this.label9);
            this.gbPojazd.Controls.Add(this.textPojOsob);
            this.gbPojazd.Controls.Add(this.tpIloscOsob);
            this.gbPojazd.Controls.Add(this.textPojRokprod);
            this.gbPojazd.Controls.Add(this.label8);
            this.gbPojazd.Controls.Add(this.textPojPaliwo);
            this.gbPojazd.Controls.Add(this.tpRodzajPaliwa);
            this.gbPojazd.Controls.Add(this.textPojPojemnosc);
            this.gbPojazd.Controls.Add(this.tpPojemnosc);
            this.gbPojazd.Controls.Add(this.textPojNadwozie);
            this.gbPojazd.Controls.Add(this.tpNadwozie);
            this.gbPojazd.Controls.Add(this.textPojModel);
            this.gbPojazd.Controls.Add(this.label7);
            this.gbPojazd.Controls.Add(this.textPojMarka);
            this.gbPojazd.Controls.Add(this.label6);
            this.gbPojazd.Controls.Add(this.textPojRodzaj);
            this.gbPojazd.Controls.Add(this.tpRodzaj);
            this.gbPojazd.Controls.Add(this.textPojNrRej);
            this.gbPojazd.Controls.Add(this.tpNrRej);
            this.gbPojazd.Controls.Add(this.btInfo);
            this.gbPojazd.Controls.Add(this.textPojSymbol);
            this.gbPojazd.Controls.Add(this.textPojID);
            this.gbPojazd.Controls.Add(this.btPojazd);
            this.gbPojazd.Location = new System.Drawing.Point(8, 6);
            this.gbPojazd.Name = "gbPojazd";
            this.gbPojazd.Size = new System.Drawing.Size(470, 238);
            this.gbPojazd.Text = "Pojazd";
            // 
            // btPojazd
            // 
            this.btPojazd.Location = new System.Drawing.Point(8, 18);
            this.btPojazd.Name = "btPojazd";
            this.btPojazd.Size = new System.Drawing.Size(90, 25);
            this.btPojazd.Text = "Pojazd";
            this.btPojazd.Click += new System.EventHandler(this.btPojazd_Click);
            // 
            // textPojID
            // 
            this.textPojID.Location = new System.Drawing.Point(104, 18);
            this.textPojID.Name = "textPojID";
            this.textPojID.Size = new System.Drawing.Size(50, 20);
            this.textPojID.ReadOnly = true;
            // 
            // textPojSymbol
            // 
            this.textPojSymbol.Location = new System.Drawing.Point(160, 18);
            this.textPojSymbol.Name = "textPojSymbol";
            this.textPojSymbol.Size = new System.Drawing.Size(120, 20);
            this.textPojSymbol.ReadOnly = true;
            // 
            // btInfo
            // 
            this.btInfo.Location = new System.Drawing.Point(286, 18);
            this.btInfo.Name = "btInfo";
            this.btInfo.Size = new System.Drawing.Size(60, 25);
            this.btInfo.Text = "Karta";
            this.btInfo.Visible = false;
            // 
            // tpNrRej
            // 
            this.tpNrRej.Location = new System.Drawing.Point(8, 49);
            this.tpNrRej.Name = "tpNrRej";
            this.tpNrRej.Size = new System.Drawing.Size(70, 13);
            this.tpNrRej.Text = "Nr rej.:";
            // 
            // textPojNrRej
            // 
            this.textPojNrRej.Location = new System.Drawing.Point(84, 49);
            this.textPojNrRej.Name = "textPojNrRej";
            this.textPojNrRej.Size = new System.Drawing.Size(120, 20);
            this.textPojNrRej.ReadOnly = true;
            // 
            // tpRodzaj
            // 
            this.tpRodzaj.Location = new System.Drawing.Point(210, 49);
            this.tpRodzaj.Name = "tpRodzaj";
            this.tpRodzaj.Size = new System.Drawing.Size(70, 13);
            this.tpRodzaj.Text = "Rodzaj:";
            // 
            // textPojRodzaj
            // 
            this.textPojRodzaj.Location = new System.Drawing.Point(286, 49);
            this.textPojRodzaj.Name = "textPojRodzaj";
            this.textPojRodzaj.Size = new System.Drawing.Size(150, 20);
            this.textPojRodzaj.ReadOnly = true;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 13);
            this.label6.Text = "Marka:";
            // 
            // textPojMarka
            // 
            this.textPojMarka.Location = new System.Drawing.Point(84, 75);
            this.textPojMarka.Name = "textPojMarka";
            this.textPojMarka.Size = new System.Drawing.Size(120, 20);
            this.textPojMarka.ReadOnly = true;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(210, 75);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.Text = "Model:";
            // 
            // textPojModel
            // 
            this.textPojModel.Location = new System.Drawing.Point(286, 75);
            this.textPojModel.Name = "textPojModel";
            this.textPojModel.Size = new System.Drawing.Size(150, 20);
            this.textPojModel.ReadOnly = true;
            // 
            // tpNadwozie
            // 
            this.tpNadwozie.Location = new System.Drawing.Point(8, 101);
            this.tpNadwozie.Name = "tpNadwozie";
            this.tpNadwozie.Size = new System.Drawing.Size(70, 13);
            this.tpNadwozie.Text = "Nadwozie:";
            // 
            // textPojNadwozie
            // 
            this.textPojNadwozie.Location = new System.Drawing.Point(84, 101);
            this.textPojNadwozie.Name = "textPojNadwozie";
            this.textPojNadwozie.Size = new System.Drawing.Size(120, 20);
            this.textPojNadwozie.ReadOnly = true;
            // 
            // tpPojemnosc
            // 
            this.tpPojemnosc.Location = new System.Drawing.Point(210, 101);
            this.tpPojemnosc.Name = "tpPojemnosc";
            this.tpPojemnosc.Size = new System.Drawing.Size(70, 13);
            this.tpPojemnosc.Text = "Pojemność:";
            // 
            // textPojPojemnosc
            // 
            this.textPojPojemnosc.Location = new System.Drawing.Point(286, 101);
            this.textPojPojemnosc.Name = "textPojPojemnosc";
            this.textPojPojemnosc.Size = new System.Drawing.Size(150, 20);
            this.textPojPojemnosc.ReadOnly = true;
            // 
            // tpRodzajPaliwa
            // 
            this.tpRodzajPaliwa.Location = new System.Drawing.Point(8, 127);
            this.tpRodzajPaliwa.Name = "tpRodzajPaliwa";
            this.tpRodzajPaliwa.Size = new System.Drawing.Size(70, 13);
            this.tpRodzajPaliwa.Text = "Paliwo:";
            // 
            // textPojPaliwo
            // 
            this.textPojPaliwo.Location = new System.Drawing.Point(84, 127);
            this.textPojPaliwo.Name = "textPojPaliwo";
            this.textPojPaliwo.Size = new System.Drawing.Size(120, 20);
            this.textPojPaliwo.ReadOnly = true;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(210, 127);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 13);
            this.label8.Text = "Rok prod.:";
            // 
            // textPojRokprod
            // 
            this.textPojRokprod.Location = new System.Drawing.Point(286, 127);
            this.textPojRokprod.Name = "textPojRokprod";
            this.textPojRokprod.Size = new System.Drawing.Size(60, 20);
            this.textPojRokprod.ReadOnly = true;
            // 
            // tpIloscOsob
            // 
            this.tpIloscOsob.Location = new System.Drawing.Point(352, 127);
            this.tpIloscOsob.Name = "tpIloscOsob";
            this.tpIloscOsob.Size = new System.Drawing.Size(55, 13);
            this.tpIloscOsob.Text = "Il. osób:";
            // 
            // textPojOsob
            // 
            this.textPojOsob.Location = new System.Drawing.Point(413, 127);
            this.textPojOsob.Name = "textPojOsob";
            this.textPojOsob.Size = new System.Drawing.Size(30, 20);
            this.textPojOsob.ReadOnly = true;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 153);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 13);
            this.label9.Text = "Opis:";
            // 
            // textPojOpis
            // 
            this.textPojOpis.Location = new System.Drawing.Point(84, 153);
            this.textPojOpis.Name = "textPojOpis";
            this.textPojOpis.Size = new System.Drawing.Size(350, 40);
            this.textPojOpis.Multiline = true;
            this.textPojOpis.ReadOnly = true;
            // 
            // gbDaty
            // 
            this.gbDaty.Controls.Add(this.nrPojPrzebiegStop);
            this.gbDaty.Controls.Add(this.label17);
            this.gbDaty.Controls.Add(this.nrPojPrzebiegStart);
            this.gbDaty.Controls.Add(this.label16);
            this.gbDaty.Controls.Add(this.textMOdbioru);
            this.gbDaty.Controls.Add(this.cbModbioru);
            this.gbDaty.Controls.Add(this.label15);
            this.gbDaty.Controls.Add(this.textMWydania);
            this.gbDaty.Controls.Add(this.cbMwydania);
            this.gbDaty.Controls.Add(this.label14);
            this.gbDaty.Controls.Add(this.nrDni);
            this.gbDaty.Controls.Add(this.label13);
            this.gbDaty.Controls.Add(this.cbGodziny);
            this.gbDaty.Controls.Add(this.label12);
            this.gbDaty.Controls.Add(this.dtKalDoGOdbior);
            this.gbDaty.Controls.Add(this.dtRezOdbior);
            this.gbDaty.Controls.Add(this.chInnaDataOdbioru);
            this.gbDaty.Controls.Add(this.dtKalDoG);
            this.gbDaty.Controls.Add(this.dtRezDo);
            this.gbDaty.Controls.Add(this.label11);
            this.gbDaty.Controls.Add(this.dtKalOdG);
            this.gbDaty.Controls.Add(this.dtRezOd);
            this.gbDaty.Controls.Add(this.label10);
            this.gbDaty.Location = new System.Drawing.Point(486, 6);
            this.gbDaty.Name = "gbDaty";
            this.gbDaty.Size = new System.Drawing.Size(490, 238);
            this.gbDaty.Text = "Termin";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 13);
            this.label10.Text = "Wydanie:";
            // 
            // dtRezOd
            // 
            this.dtRezOd.CustomFormat = "yyyy-MM-dd";
            this.dtRezOd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtRezOd.Location = new System.Drawing.Point(124, 18);
            this.dtRezOd.Name = "dtRezOd";
            this.dtRezOd.Size = new System.Drawing.Size(110, 20);
            this.dtRezOd.ValueChanged += new System.EventHandler(this.dtRezOd_ValueChanged);
            // 
            // dtKalOdG
            // 
            this.dtKalOdG.Location = new System.Drawing.Point(240, 18);
            this.dtKalOdG.Name = "dtKalOdG";
            this.dtKalOdG.Size = new System.Drawing.Size(70, 21);
            this.dtKalOdG.Items.AddRange(new object[] {"00.00", "00.15", "00.30", "00.45", "01.00", "01.15", "01.30", "01.45", "02.00", "02.15", "02.30", "02.45", "03.00", "03.15", "03.30", "03.45", "04.00", "04.15", "04.30", "04.45", "05.00", "05.15", "05.30", "05.45", "06.00", "06.15", "06.30", "06.45", "07.00", "07.15", "07.30", "07.45", "08.00", "08.15", "08.30", "08.45", "09.00", "09.15", "09.30", "09.45", "10.00", "10.15", "10.30", "10.45", "11.00", "11.15", "11.30", "11.45", "12.00", "12.15", "12.30", "12.45", "13.00", "13.15", "13.30", "13.45", "14.00", "14.15", "14.30", "14.45", "15.00", "15.15", "15.30", "15.45", "16.00", "16.15", "16.30", "16.45", "17.00", "17.15", "17.30", "17.45", "18.00", "18.15", "18.30", "18.45", "19.00", "19.15", "19.30", "19.45", "20.00", "20.15", "20.30", "20.45", "21.00", "21.15", "21.30", "21.45", "22.00", "22.15", "22.30", "22.45", "23.00", "23.15", "23.30", "23.45"});
            this.dtKalOdG.SelectedIndexChanged += new System.EventHandler(this.dtKalOdG_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 45);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 13);
            this.label11.Text = "Zwrot:";
            // 
            // dtRezDo
            // 
            this.dtRezDo.CustomFormat = "yyyy-MM-dd";
            this.dtRezDo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtRezDo.Location = new System.Drawing.Point(124, 45);
            this.dtRezDo.Name = "dtRezDo";
            this.dtRezDo.Size = new System.Drawing.Size(110, 20);
            this.dtRezDo.ValueChanged += new System.EventHandler(this.dtRezDo_ValueChanged);
            // 
            // dtKalDoG
            // 
            this.dtKalDoG.Location = new System.Drawing.Point(240, 45);
            this.dtKalDoG.Name = "dtKalDoG";
            this.dtKalDoG.Size = new System.Drawing.Size(70, 21);
            this.dtKalDoG.Items.AddRange(new object[] {"00.00", "00.15", "00.30", "00.45", "01.00", "01.15", "01.30", "01.45", "02.00", "02.15", "02.30", "02.45", "03.00", "03.15", "03.30", "03.45", "04.00", "04.15", "04.30", "04.45", "05.00", "05.15", "05.30", "05.45", "06.00", "06.15", "06.30", "06.45", "07.00", "07.15", "07.30", "07.45", "08.00", "08.15", "08.30", "08.45", "09.00", "09.15", "09.30", "09.45", "10.00", "10.15", "10.30", "10.45", "11.00", "11.15", "11.30", "11.45", "12.00", "12.15", "12.30", "12.45", "13.00", "13.15", "13.30", "13.45", "14.00", "14.15", "14.30", "14.45", "15.00", "15.15", "15.30", "15.45", "16.00", "16.15", "16.30", "16.45", "17.00", "17.15", "17.30", "17.45", "18.00", "18.15", "18.30", "18.45", "19.00", "19.15", "19.30", "19.45", "20.00", "20.15", "20.30", "20.45", "21.00", "21.15", "21.30", "21.45", "22.00", "22.15", "22.30", "22.45", "23.00", "23.15", "23.30", "23.45"});
            this.dtKalDoG.SelectedIndexChanged += new System.EventHandler(this.dtKalDoG_SelectedIndexChanged);
            // 
            // chInnaDataOdbioru
            // 
            this.chInnaDataOdbioru.Location = new System.Drawing.Point(8, 72);
            this.chInnaDataOdbioru.Name = "chInnaDataOdbioru";
            this.chInnaDataOdbioru.Size = new System.Drawing.Size(110, 17);
            this.chInnaDataOdbioru.Text = "Inna data odbioru:";
            this.chInnaDataOdbioru.CheckedChanged += new System.EventHandler(this.chInnaDataOdbioru_CheckedChanged);
            // 
            // dtRezOdbior
            // 
            this.dtRezOdbior.CustomFormat = "yyyy-MM-dd";
            this.dtRezOdbior.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtRezOdbior.Location = new System.Drawing.Point(124, 72);
            this.dtRezOdbior.Name = "dtRezOdbior";
            this.dtRezOdbior.Size = new System.Drawing.Size(110, 20);
            this.dtRezOdbior.ValueChanged += new System.EventHandler(this.dtRezOdbior_ValueChanged);
            // 
            // dtKalDoGOdbior
            // 
            this.dtKalDoGOdbior.Location = new System.Drawing.Point(240, 72);
            this.dtKalDoGOdbior.Name = "dtKalDoGOdbior";
            this.dtKalDoGOdbior.Size = new System.Drawing.Size(70, 21);
            this.dtKalDoGOdbior.Items.AddRange(new object[] {"00.00", "00.15", "00.30", "00.45", "01.00", "01.15", "01.30", "01.45", "02.00", "02.15", "02.30", "02.45", "03.00", "03.15", "03.30", "03.45", "04.00", "04.15", "04.30", "04.45", "05.00", "05.15", "05.30", "05.45", "06.00", "06.15", "06.30", "06.45", "07.00", "07.15", "07.30", "07.45", "08.00", "08.15", "08.30", "08.45", "09.00", "09.15", "09.30", "09.45", "10.00", "10.15", "10.30", "10.45", "11.00", "11.15", "11.30", "11.45", "12.00", "12.15", "12.30", "12.45", "13.00", "13.15", "13.30", "13.45", "14.00", "14.15", "14.30", "14.45", "15.00", "15.15", "15.30", "15.45", "16.00", "16.15", "16.30", "16.45", "17.00", "17.15", "17.30", "17.45", "18.00", "18.15", "18.30", "18.45", "19.00", "19.15", "19.30", "19.45", "20.00", "20.15", "20.30", "20.45", "21.00", "21.15", "21.30", "21.45", "22.00", "22.15", "22.30", "22.45", "23.00", "23.15", "23.30", "23.45"});
            this.dtKalDoGOdbior.SelectedIndexChanged += new System.EventHandler(this.dtKalDoGOdbior_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 99);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 13);
            this.label12.Text = "Jednostka:";
            // 
            // cbGodziny
            // 
            this.cbGodziny.Location = new System.Drawing.Point(124, 99);
            this.cbGodziny.Name = "cbGodziny";
            this.cbGodziny.Size = new System.Drawing.Size(70, 21);
            this.cbGodziny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGodziny.Items.AddRange(new object[] {"doba", "godz.", "m-c"});
            this.cbGodziny.SelectedIndexChanged += new System.EventHandler(this.cbGodziny_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(200, 99);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(40, 13);
            this.label13.Text = "Ilość:";
            // 
            // nrDni
            // 
            this.nrDni.DecimalPlaces = 0;
            this.nrDni.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrDni.Location = new System.Drawing.Point(246, 99);
            this.nrDni.Name = "nrDni";
            this.nrDni.Size = new System.Drawing.Size(70, 20);
            this.nrDni.ValueChanged += new System.EventHandler(this.nrDni_ValueChanged);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 126);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(110, 13);
            this.label14.Text = "Miejsce wydania:";
            // 
            // cbMwydania
            // 
            this.cbMwydania.Location = new System.Drawing.Point(124, 126);
            this.cbMwydania.Name = "cbMwydania";
            this.cbMwydania.Size = new System.Drawing.Size(140, 21);
            this.cbMwydania.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMwydania.SelectedIndexChanged += new System.EventHandler(this.cbMwydania_SelectedIndexChanged);
            // 
            // textMWydania
            // 
            this.textMWydania.Location = new System.Drawing.Point(270, 126);
            this.textMWydania.Name = "textMWydania";
            this.textMWydania.Size = new System.Drawing.Size(200, 20);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 153);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(110, 13);
            this.label15.Text = "Miejsce zwrotu:";
            // 
            // cbModbioru
            // 
            this.cbModbioru.Location = new System.Drawing.Point(124, 153);
            this.cbModbioru.Name = "cbModbioru";
            this.cbModbioru.Size = new System.Drawing.Size(140, 21);
            this.cbModbioru.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModbioru.SelectedIndexChanged += new System.EventHandler(this.cbModbioru_SelectedIndexChanged);
            // 
            // textMOdbioru
            // 
            this.textMOdbioru.Location = new System.Drawing.Point(270, 153);
            this.textMOdbioru.Name = "textMOdbioru";
            this.textMOdbioru.Size = new System.Drawing.Size(200, 20);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 180);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(110, 13);
            this.label16.Text = "Licznik wydanie:";
            // 
            // nrPojPrzebiegStart
            // 
            this.nrPojPrzebiegStart.DecimalPlaces = 0;
            this.nrPojPrzebiegStart.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrPojPrzebiegStart.Location = new System.Drawing.Point(124, 180);
            this.nrPojPrzebiegStart.Name = "nrPojPrzebiegStart";
            this.nrPojPrzebiegStart.Size = new System.Drawing.Size(100, 20);
            this.nrPojPrzebiegStart.ValueChanged += new System.EventHandler(this.nrCenaBrutto_ValueChanged);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(230, 180);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(40, 13);
            this.label17.Text = "zwrot:";
            // 
            // nrPojPrzebiegStop
            // 
            this.nrPojPrzebiegStop.DecimalPlaces = 0;
            this.nrPojPrzebiegStop.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrPojPrzebiegStop.Location = new System.Drawing.Point(276, 180);
            this.nrPojPrzebiegStop.Name = "nrPojPrzebiegStop";
            this.nrPojPrzebiegStop.Size = new System.Drawing.Size(100, 20);
            this.nrPojPrzebiegStop.ValueChanged += new System.EventHandler(this.nrCenaBrutto_ValueChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.tabControl1.Location = new System.Drawing.Point(8, 250);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(968, 340);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvWyposazenie);
            this.tabPage1.Controls.Add(this.rbGratis);
            this.tabPage1.Controls.Add(this.rbOsobno);
            this.tabPage1.Controls.Add(this.rbDolicz);
            this.tabPage1.Controls.Add(this.btWyposazenieDodaj);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Wyposażenie";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btWyposazenieDodaj
            // 
            this.btWyposazenieDodaj.Location = new System.Drawing.Point(8, 8);
            this.btWyposazenieDodaj.Name = "btWyposazenieDodaj";
            this.btWyposazenieDodaj.Size = new System.Drawing.Size(130, 25);
            this.btWyposazenieDodaj.Text = "Dodaj wyposażenie";
            // 
            // rbDolicz
            // 
            this.rbDolicz.Location = new System.Drawing.Point(144, 8);
            this.rbDolicz.Name = "rbDolicz";
            this.rbDolicz.Size = new System.Drawing.Size(120, 17);
            this.rbDolicz.Text = "Doliczaj do ceny";
            this.rbDolicz.CheckedChanged += new System.EventHandler(this.rbDolicz_CheckedChanged);
            // 
            // rbOsobno
            // 
            this.rbOsobno.Location = new System.Drawing.Point(270, 8);
            this.rbOsobno.Name = "rbOsobno";
            this.rbOsobno.Size = new System.Drawing.Size(80, 17);
            this.rbOsobno.Text = "Osobno";
            this.rbOsobno.CheckedChanged += new System.EventHandler(this.rbOsobno_CheckedChanged);
            // 
            // rbGratis
            // 
            this.rbGratis.Location = new System.Drawing.Point(356, 8);
            this.rbGratis.Name = "rbGratis";
            this.rbGratis.Size = new System.Drawing.Size(80, 17);
            this.rbGratis.Text = "Gratis";
            this.rbGratis.CheckedChanged += new System.EventHandler(this.rbGratis_CheckedChanged);
            // 
            // dgvWyposazenie
            // 
            this.dgvWyposazenie.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWyposazenie.AllowUserToAddRows = false;
            this.dgvWyposazenie.AllowUserToDeleteRows = false;
            this.dgvWyposazenie.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvWyposazenie.Location = new System.Drawing.Point(8, 39);
            this.dgvWyposazenie.Name = "dgvWyposazenie";
            this.dgvWyposazenie.Size = new System.Drawing.Size(940, 270);
            // 
            // tabPage2
            // 
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Urządzenia";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dgvTowary);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Towary i usługi";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dgvTowary
            // 
            this.dgvTowary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTowary.AllowUserToAddRows = false;
            this.dgvTowary.AllowUserToDeleteRows = false;
            this.dgvTowary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTowary.Location = new System.Drawing.Point(8, 8);
            this.dgvTowary.Name = "dgvTowary";
            this.dgvTowary.Size = new System.Drawing.Size(940, 300);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.gbPaliwo);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Paliwo";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // gbPaliwo
            // 
            this.gbPaliwo.Controls.Add(this.nrPaliwoDoZaplaty);
            this.gbPaliwo.Controls.Add(this.label22);
            this.gbPaliwo.Controls.Add(this.nrPaliwoCena);
            this.gbPaliwo.Controls.Add(this.label21);
            this.gbPaliwo.Controls.Add(this.nrPaliwoZuzyte);
            this.gbPaliwo.Controls.Add(this.label20);
            this.gbPaliwo.Controls.Add(this.tpZbiornikPo);
            this.gbPaliwo.Controls.Add(this.label19);
            this.gbPaliwo.Controls.Add(this.tpZbiornikPrzed);
            this.gbPaliwo.Controls.Add(this.label18);
            this.gbPaliwo.Location = new System.Drawing.Point(8, 8);
            this.gbPaliwo.Name = "gbPaliwo";
            this.gbPaliwo.Size = new System.Drawing.Size(600, 200);
            this.gbPaliwo.Text = "Stan paliwa przed i po";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 18);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(60, 13);
            this.label18.Text = "Przed:";
            // 
            // tpZbiornikPrzed
            // 
            this.tpZbiornikPrzed.Maximum = 100;
            this.tpZbiornikPrzed.Location = new System.Drawing.Point(74, 18);
            this.tpZbiornikPrzed.Name = "tpZbiornikPrzed";
            this.tpZbiornikPrzed.Size = new System.Drawing.Size(200, 45);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(280, 18);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(40, 13);
            this.label19.Text = "Po:";
            // 
            // tpZbiornikPo
            // 
            this.tpZbiornikPo.Maximum = 100;
            this.tpZbiornikPo.Location = new System.Drawing.Point(326, 18);
            this.tpZbiornikPo.Name = "tpZbiornikPo";
            this.tpZbiornikPo.Size = new System.Drawing.Size(200, 45);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(8, 69);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 13);
            this.label20.Text = "Zużyte [L]:";
            // 
            // nrPaliwoZuzyte
            // 
            this.nrPaliwoZuzyte.DecimalPlaces = 2;
            this.nrPaliwoZuzyte.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrPaliwoZuzyte.ThousandsSeparator = true;
            this.nrPaliwoZuzyte.Location = new System.Drawing.Point(84, 69);
            this.nrPaliwoZuzyte.Name = "nrPaliwoZuzyte";
            this.nrPaliwoZuzyte.Size = new System.Drawing.Size(100, 20);
            this.nrPaliwoZuzyte.ValueChanged += new System.EventHandler(this.nrPaliwoZuzyte_ValueChanged);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(190, 69);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(75, 13);
            this.label21.Text = "Cena za litr:";
            // 
            // nrPaliwoCena
            // 
            this.nrPaliwoCena.DecimalPlaces = 2;
            this.nrPaliwoCena.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrPaliwoCena.ThousandsSeparator = true;
            this.nrPaliwoCena.Location = new System.Drawing.Point(271, 69);
            this.nrPaliwoCena.Name = "nrPaliwoCena";
            this.nrPaliwoCena.Size = new System.Drawing.Size(100, 20);
            this.nrPaliwoCena.ValueChanged += new System.EventHandler(this.nrPaliwoCena_ValueChanged);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 95);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(70, 13);
            this.label22.Text = "Do zapłaty:";
            // 
            // nrPaliwoDoZaplaty
            // 
            this.nrPaliwoDoZaplaty.DecimalPlaces = 2;
            this.nrPaliwoDoZaplaty.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrPaliwoDoZaplaty.ThousandsSeparator = true;
            this.nrPaliwoDoZaplaty.Location = new System.Drawing.Point(84, 95);
            this.nrPaliwoDoZaplaty.Name = "nrPaliwoDoZaplaty";
            this.nrPaliwoDoZaplaty.Size = new System.Drawing.Size(100, 20);
            // 
            // tabPage5
            // 
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Dokumenty";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.textUwagiUkryte);
            this.tabPage7.Controls.Add(this.label31);
            this.tabPage7.Controls.Add(this.textUwagi);
            this.tabPage7.Controls.Add(this.label30);
            this.tabPage7.Controls.Add(this.textZlPw6);
            this.tabPage7.Controls.Add(this.laZlPW6);
            this.tabPage7.Controls.Add(this.textZlPw5);
            this.tabPage7.Controls.Add(this.laZlPW5);
            this.tabPage7.Controls.Add(this.textZlPw4);
            this.tabPage7.Controls.Add(this.laZlPW4);
            this.tabPage7.Controls.Add(this.textZlPw3);
            this.tabPage7.Controls.Add(this.laZlPW3);
            this.tabPage7.Controls.Add(this.textZlPw2);
            this.tabPage7.Controls.Add(this.laZlPW2);
            this.tabPage7.Controls.Add(this.textZlPw1);
            this.tabPage7.Controls.Add(this.laZlPW1);
            this.tabPage7.Controls.Add(this.textAdres);
            this.tabPage7.Controls.Add(this.label29);
            this.tabPage7.Controls.Add(this.textDowodOsobisty);
            this.tabPage7.Controls.Add(this.label28);
            this.tabPage7.Controls.Add(this.textPrawojazdy);
            this.tabPage7.Controls.Add(this.label48);
            this.tabPage7.Controls.Add(this.textPesel);
            this.tabPage7.Controls.Add(this.label27);
            this.tabPage7.Controls.Add(this.textEmail);
            this.tabPage7.Controls.Add(this.label26);
            this.tabPage7.Controls.Add(this.textTelefon);
            this.tabPage7.Controls.Add(this.label25);
            this.tabPage7.Controls.Add(this.textReprezentant);
            this.tabPage7.Controls.Add(this.label24);
            this.tabPage7.Controls.Add(this.textOdebral);
            this.tabPage7.Controls.Add(this.label23);
            this.tabPage7.Controls.Add(this.lbMiasto);
            this.tabPage7.Controls.Add(this.lbUlica);
            this.tabPage7.Controls.Add(this.lbNazwa);
            this.tabPage7.Controls.Add(this.lbNip);
            this.tabPage7.Controls.Add(this.lbSymbol);
            this.tabPage7.Controls.Add(this.textKhId);
            this.tabPage7.Controls.Add(this.btOdbiorca);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Text = "Klient";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // btOdbiorca
            // 
            this.btOdbiorca.Location = new System.Drawing.Point(8, 8);
            this.btOdbiorca.Name = "btOdbiorca";
            this.btOdbiorca.Size = new System.Drawing.Size(150, 25);
            this.btOdbiorca.Text = "Wybierz kontrahenta";
            this.btOdbiorca.Click += new System.EventHandler(this.btOdbiorca_Click);
            // 
            // textKhId
            // 
            this.textKhId.Location = new System.Drawing.Point(164, 8);
            this.textKhId.Name = "textKhId";
            this.textKhId.Size = new System.Drawing.Size(60, 20);
            this.textKhId.ReadOnly = true;
            // 
            // lbSymbol
            // 
            this.lbSymbol.Location = new System.Drawing.Point(230, 8);
            this.lbSymbol.Name = "lbSymbol";
            this.lbSymbol.Size = new System.Drawing.Size(200, 13);
            this.lbSymbol.Text = "";
            // 
            // lbNip
            // 
            this.lbNip.Location = new System.Drawing.Point(436, 8);
            this.lbNip.Name = "lbNip";
            this.lbNip.Size = new System.Drawing.Size(150, 13);
            this.lbNip.Text = "";
            // 
            // lbNazwa
            // 
            this.lbNazwa.Location = new System.Drawing.Point(8, 39);
            this.lbNazwa.Name = "lbNazwa";
            this.lbNazwa.Size = new System.Drawing.Size(500, 13);
            this.lbNazwa.Text = "";
            // 
            // lbUlica
            // 
            this.lbUlica.Location = new System.Drawing.Point(8, 58);
            this.lbUlica.Name = "lbUlica";
            this.lbUlica.Size = new System.Drawing.Size(300, 13);
            this.lbUlica.Text = "";
            // 
            // lbMiasto
            // 
            this.lbMiasto.Location = new System.Drawing.Point(314, 58);
            this.lbMiasto.Name = "lbMiasto";
            this.lbMiasto.Size = new System.Drawing.Size(300, 13);
            this.lbMiasto.Text = "";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(8, 77);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(100, 13);
            this.label23.Text = "Odebrał:";
            // 
            // textOdebral
            // 
            this.textOdebral.Location = new System.Drawing.Point(114, 77);
            this.textOdebral.Name = "textOdebral";
            this.textOdebral.Size = new System.Drawing.Size(250, 20);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(370, 77);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(90, 13);
            this.label24.Text = "Reprezentant:";
            // 
            // textReprezentant
            // 
            this.textReprezentant.Location = new System.Drawing.Point(466, 77);
            this.textReprezentant.Name = "textReprezentant";
            this.textReprezentant.Size = new System.Drawing.Size(250, 20);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(8, 103);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(100, 13);
            this.label25.Text = "Telefon:";
            // 
            // textTelefon
            // 
            this.textTelefon.Location = new System.Drawing.Point(114, 103);
            this.textTelefon.Name = "textTelefon";
            this.textTelefon.Size = new System.Drawing.Size(250, 20);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(370, 103);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(90, 13);
            this.label26.Text = "E-mail:";
            // 
            // textEmail
            // 
            this.textEmail.Location = new System.Drawing.Point(466, 103);
            this.textEmail.Name = "textEmail";
            this.textEmail.Size = new System.Drawing.Size(250, 20);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(8, 129);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(100, 13);
            this.label27.Text = "PESEL:";
            // 
            // textPesel
            // 
            this.textPesel.Location = new System.Drawing.Point(114, 129);
            this.textPesel.Name = "textPesel";
            this.textPesel.Size = new System.Drawing.Size(250, 20);
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(370, 129);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(90, 13);
            this.label48.Text = "Prawo jazdy:";
            // 
            // textPrawojazdy
            // 
            this.textPrawojazdy.Location = new System.Drawing.Point(466, 129);
            this.textPrawojazdy.Name = "textPrawojazdy";
            this.textPrawojazdy.Size = new System.Drawing.Size(250, 20);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(8, 155);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(100, 13);
            this.label28.Text = "Dowód osobisty:";
            // 
            // textDowodOsobisty
            // 
            this.textDowodOsobisty.Location = new System.Drawing.Point(114, 155);
            this.textDowodOsobisty.Name = "textDowodOsobisty";
            this.textDowodOsobisty.Size = new System.Drawing.Size(250, 20);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(370, 155);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(90, 13);
            this.label29.Text = "Adres:";
            // 
            // textAdres
            // 
            this.textAdres.Location = new System.Drawing.Point(466, 155);
            this.textAdres.Name = "textAdres";
            this.textAdres.Size = new System.Drawing.Size(250, 20);
            // 
            // laZlPW1
            // 
            this.laZlPW1.Location = new System.Drawing.Point(8, 181);
            this.laZlPW1.Name = "laZlPW1";
            this.laZlPW1.Size = new System.Drawing.Size(100, 13);
            this.laZlPW1.Text = "Pole 1:";
            // 
            // textZlPw1
            // 
            this.textZlPw1.Location = new System.Drawing.Point(114, 181);
            this.textZlPw1.Name = "textZlPw1";
            this.textZlPw1.Size = new System.Drawing.Size(250, 20);
            // 
            // laZlPW2
            // 
            this.laZlPW2.Location = new System.Drawing.Point(370, 181);
            this.laZlPW2.Name = "laZlPW2";
            this.laZlPW2.Size = new System.Drawing.Size(90, 13);
            this.laZlPW2.Text = "Pole 2:";
            // 
            // textZlPw2
            // 
            this.textZlPw2.Location = new System.Drawing.Point(466, 181);
            this.textZlPw2.Name = "textZlPw2";
            this.textZlPw2.Size = new System.Drawing.Size(250, 20);
            // 
            // laZlPW3
            // 
            this.laZlPW3.Location = new System.Drawing.Point(8, 207);
            this.laZlPW3.Name = "laZlPW3";
            this.laZlPW3.Size = new System.Drawing.Size(100, 13);
            this.laZlPW3.Text = "Pole 3:";
            // 
            // textZlPw3
            // 
            this.textZlPw3.Location = new System.Drawing.Point(114, 207);
            this.textZlPw3.Name = "textZlPw3";
            this.textZlPw3.Size = new System.Drawing.Size(250, 20);
            // 
            // laZlPW4
            // 
            this.laZlPW4.Location = new System.Drawing.Point(370, 207);
            this.laZlPW4.Name = "laZlPW4";
            this.laZlPW4.Size = new System.Drawing.Size(90, 13);
            this.laZlPW4.Text = "Pole 4:";
            // 
            // textZlPw4
            // 
            this.textZlPw4.Location = new System.Drawing.Point(466, 207);
            this.textZlPw4.Name = "textZlPw4";
            this.textZlPw4.Size = new System.Drawing.Size(250, 20);
            // 
            // laZlPW5
            // 
            this.laZlPW5.Location = new System.Drawing.Point(8, 233);
            this.laZlPW5.Name = "laZlPW5";
            this.laZlPW5.Size = new System.Drawing.Size(100, 13);
            this.laZlPW5.Text = "Pole 5:";
            // 
            // textZlPw5
            // 
            this.textZlPw5.Location = new System.Drawing.Point(114, 233);
            this.textZlPw5.Name = "textZlPw5";
            this.textZlPw5.Size = new System.Drawing.Size(250, 20);
            // 
            // laZlPW6
            // 
            this.laZlPW6.Location = new System.Drawing.Point(370, 233);
            this.laZlPW6.Name = "laZlPW6";
            this.laZlPW6.Size = new System.Drawing.Size(90, 13);
            this.laZlPW6.Text = "Pole 6:";
            // 
            // textZlPw6
            // 
            this.textZlPw6.Location = new System.Drawing.Point(466, 233);
            this.textZlPw6.Name = "textZlPw6";
            this.textZlPw6.Size = new System.Drawing.Size(250, 20);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(8, 259);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(100, 13);
            this.label30.Text = "Uwagi:";
            // 
            // textUwagi
            // 
            this.textUwagi.Location = new System.Drawing.Point(114, 259);
            this.textUwagi.Name = "textUwagi";
            this.textUwagi.Size = new System.Drawing.Size(600, 60);
            this.textUwagi.Multiline = true;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(8, 325);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(100, 13);
            this.label31.Text = "Uwagi ukryte:";
            // 
            // textUwagiUkryte
            // 
            this.textUwagiUkryte.Location = new System.Drawing.Point(114, 325);
            this.textUwagiUkryte.Name = "textUwagiUkryte";
            this.textUwagiUkryte.Size = new System.Drawing.Size(600, 60);
            this.textUwagiUkryte.Multiline = true;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.gbRozliczenie);
            this.tabPage8.Controls.Add(this.gbCeny);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Text = "Ceny i rozliczenie";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // gbCeny
            // 
            this.gbCeny.Controls.Add(this.nrCenaBruttoMiesiac);
            this.gbCeny.Controls.Add(this.label38);
            this.gbCeny.Controls.Add(this.nrCenaNettoMiesiac);
            this.gbCeny.Controls.Add(this.label37);
            this.gbCeny.Controls.Add(this.nrCenaBruttoGodzina);
            this.gbCeny.Controls.Add(this.label36);
            this.gbCeny.Controls.Add(this.nrCenaNettoGodzina);
            this.gbCeny.Controls.Add(this.label35);
            this.gbCeny.Controls.Add(this.nrKaucjaDoba);
            this.gbCeny.Controls.Add(this.label34);
            this.gbCeny.Controls.Add(this.nrCenaBruttoDoba);
            this.gbCeny.Controls.Add(this.label33);
            this.gbCeny.Controls.Add(this.nrCenaNettoDoba);
            this.gbCeny.Controls.Add(this.label32);
            this.gbCeny.Location = new System.Drawing.Point(8, 8);
            this.gbCeny.Name = "gbCeny";
            this.gbCeny.Size = new System.Drawing.Size(960, 110);
            this.gbCeny.Text = "Ceny";
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(8, 18);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(80, 13);
            this.label32.Text = "Doba netto:";
            // 
            // nrCenaNettoDoba
            // 
            this.nrCenaNettoDoba.DecimalPlaces = 2;
            this.nrCenaNettoDoba.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrCenaNettoDoba.ThousandsSeparator = true;
            this.nrCenaNettoDoba.Location = new System.Drawing.Point(94, 18);
            this.nrCenaNettoDoba.Name = "nrCenaNettoDoba";
            this.nrCenaNettoDoba.Size = new System.Drawing.Size(100, 20);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(200, 18);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(45, 13);
            this.label33.Text = "brutto:";
            // 
            // nrCenaBruttoDoba
            // 
            this.nrCenaBruttoDoba.DecimalPlaces = 2;
            this.nrCenaBruttoDoba.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrCenaBruttoDoba.ThousandsSeparator = true;
            this.nrCenaBruttoDoba.Location = new System.Drawing.Point(251, 18);
            this.nrCenaBruttoDoba.Name = "nrCenaBruttoDoba";
            this.nrCenaBruttoDoba.Size = new System.Drawing.Size(100, 20);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(357, 18);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(50, 13);
            this.label34.Text = "Kaucja:";
            // 
            // nrKaucjaDoba
            // 
            this.nrKaucjaDoba.DecimalPlaces = 2;
            this.nrKaucjaDoba.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrKaucjaDoba.ThousandsSeparator = true;
            this.nrKaucjaDoba.Location = new System.Drawing.Point(413, 18);
            this.nrKaucjaDoba.Name = "nrKaucjaDoba";
            this.nrKaucjaDoba.Size = new System.Drawing.Size(100, 20);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(8, 44);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(80, 13);
            this.label35.Text = "Godz. netto:";
            // 
            // nrCenaNettoGodzina
            // 
            this.nrCenaNettoGodzina.DecimalPlaces = 2;
            this.nrCenaNettoGodzina.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrCenaNettoGodzina.ThousandsSeparator = true;
            this.nrCenaNettoGodzina.Location = new System.Drawing.Point(94, 44);
            this.nrCenaNettoGodzina.Name = "nrCenaNettoGodzina";
            this.nrCenaNettoGodzina.Size = new System.Drawing.Size(100, 20);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(200, 44);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(45, 13);
            this.label36.Text = "brutto:";
            // 
            // nrCenaBruttoGodzina
            // 
            this.nrCenaBruttoGodzina.DecimalPlaces = 2;
            this.nrCenaBruttoGodzina.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrCenaBruttoGodzina.ThousandsSeparator = true;
            this.nrCenaBruttoGodzina.Location = new System.Drawing.Point(251, 44);
            this.nrCenaBruttoGodzina.Name = "nrCenaBruttoGodzina";
            this.nrCenaBruttoGodzina.Size = new System.Drawing.Size(100, 20);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(8, 70);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(80, 13);
            this.label37.Text = "M-c netto:";
            // 
            // nrCenaNettoMiesiac
            // 
            this.nrCenaNettoMiesiac.DecimalPlaces = 2;
            this.nrCenaNettoMiesiac.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrCenaNettoMiesiac.ThousandsSeparator = true;
            this.nrCenaNettoMiesiac.Location = new System.Drawing.Point(94, 70);
            this.nrCenaNettoMiesiac.Name = "nrCenaNettoMiesiac";
            this.nrCenaNettoMiesiac.Size = new System.Drawing.Size(100, 20);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(200, 70);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(45, 13);
            this.label38.Text = "brutto:";
            // 
            // nrCenaBruttoMiesiac
            // 
            this.nrCenaBruttoMiesiac.DecimalPlaces = 2;
            this.nrCenaBruttoMiesiac.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrCenaBruttoMiesiac.ThousandsSeparator = true;
            this.nrCenaBruttoMiesiac.Location = new System.Drawing.Point(251, 70);
            this.nrCenaBruttoMiesiac.Name = "nrCenaBruttoMiesiac";
            this.nrCenaBruttoMiesiac.Size = new System.Drawing.Size(100, 20);
            // 
            // gbRozliczenie
            // 
            this.gbRozliczenie.Controls.Add(this.nrLimitDoZaplaty);
            this.gbRozliczenie.Controls.Add(this.label56);
            this.gbRozliczenie.Controls.Add(this.nrLimitCenaBrutto);
            this.gbRozliczenie.Controls.Add(this.label55);
            this.gbRozliczenie.Controls.Add(this.nrLimitCenaNetto);
            this.gbRozliczenie.Controls.Add(this.label54);
            this.gbRozliczenie.Controls.Add(this.nrLimitDzienny);
            this.gbRozliczenie.Controls.Add(this.label53);
            this.gbRozliczenie.Controls.Add(this.nrDoZaplaty);
            this.gbRozliczenie.Controls.Add(this.label52);
            this.gbRozliczenie.Controls.Add(this.pcKaucja);
            this.gbRozliczenie.Controls.Add(this.nrKaucja);
            this.gbRozliczenie.Controls.Add(this.label51);
            this.gbRozliczenie.Controls.Add(this.pcZadatek);
            this.gbRozliczenie.Controls.Add(this.nrZadatek);
            this.gbRozliczenie.Controls.Add(this.label50);
            this.gbRozliczenie.Controls.Add(this.nrWartoscBruttoPoRazem);
            this.gbRozliczenie.Controls.Add(this.label49);
            this.gbRozliczenie.Controls.Add(this.nrWartoscNettoPoRazem);
            this.gbRozliczenie.Controls.Add(this.label47);
            this.gbRozliczenie.Controls.Add(this.nrWartoscBruttoPo);
            this.gbRozliczenie.Controls.Add(this.label46);
            this.gbRozliczenie.Controls.Add(this.nrWartoscNettoPo);
            this.gbRozliczenie.Controls.Add(this.label45);
            this.gbRozliczenie.Controls.Add(this.nrCenaBruttoPo);
            this.gbRozliczenie.Controls.Add(this.label44);
            this.gbRozliczenie.Controls.Add(this.nrCenaNettoPo);
            this.gbRozliczenie.Controls.Add(this.label43);
            this.gbRozliczenie.Controls.Add(this.cbVat2);
            this.gbRozliczenie.Controls.Add(this.cbVat);
            this.gbRozliczenie.Controls.Add(this.label42);
            this.gbRozliczenie.Controls.Add(this.nrRabat);
            this.gbRozliczenie.Controls.Add(this.label41);
            this.gbRozliczenie.Controls.Add(this.nrCenaBrutto);
            this.gbRozliczenie.Controls.Add(this.label40);
            this.gbRozliczenie.Controls.Add(this.nrCenaNetto);
            this.gbRozliczenie.Controls.Add(this.label39);
            this.gbRozliczenie.Location = new System.Drawing.Point(8, 124);
            this.gbRozliczenie.Name = "gbRozliczenie";
            this.gbRozliczenie.Size = new System.Drawing.Size(960, 260);
            this.gbRozliczenie.Text = "Rozliczenie";
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(8, 18);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(110, 13);
            this.label39.Text = "Cena netto:";
            // 
            // nrCenaNetto
            // 
            this.nrCenaNetto.DecimalPlaces = 2;
            this.nrCenaNetto.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrCenaNetto.ThousandsSeparator = true;
            this.nrCenaNetto.Location = new System.Drawing.Point(124, 18);
            this.nrCenaNetto.Name = "nrCenaNetto";
            this.nrCenaNetto.Size = new System.Drawing.Size(100, 20);
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(230, 18);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(80, 13);
            this.label40.Text = "Cena brutto:";
            // 
            // nrCenaBrutto
            // 
            this.nrCenaBrutto.DecimalPlaces = 2;
            this.nrCenaBrutto.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrCenaBrutto.ThousandsSeparator = true;
            this.nrCenaBrutto.Location = new System.Drawing.Point(316, 18);
            this.nrCenaBrutto.Name = "nrCenaBrutto";
            this.nrCenaBrutto.Size = new System.Drawing.Size(100, 20);
            this.nrCenaBrutto.ValueChanged += new System.EventHandler(this.nrCenaBrutto_ValueChanged);
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(422, 18);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(60, 13);
            this.label41.Text = "Rabat %:";
            // 
            // nrRabat
            // 
            this.nrRabat.DecimalPlaces = 2;
            this.nrRabat.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrRabat.ThousandsSeparator = true;
            this.nrRabat.Location = new System.Drawing.Point(488, 18);
            this.nrRabat.Name = "nrRabat";
            this.nrRabat.Size = new System.Drawing.Size(100, 20);
            this.nrRabat.ValueChanged += new System.EventHandler(this.nrRabat_ValueChanged);
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(594, 18);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(35, 13);
            this.label42.Text = "VAT:";
            // 
            // cbVat
            // 
            this.cbVat.Location = new System.Drawing.Point(635, 18);
            this.cbVat.Name = "cbVat";
            this.cbVat.Size = new System.Drawing.Size(70, 21);
            this.cbVat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVat.SelectedIndexChanged += new System.EventHandler(this.cbVat_SelectedIndexChanged);
            // 
            // cbVat2
            // 
            this.cbVat2.Location = new System.Drawing.Point(711, 18);
            this.cbVat2.Name = "cbVat2";
            this.cbVat2.Size = new System.Drawing.Size(60, 21);
            this.cbVat2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(8, 45);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(110, 13);
            this.label43.Text = "Po rabacie netto:";
            // 
            // nrCenaNettoPo
            // 
            this.nrCenaNettoPo.DecimalPlaces = 2;
            this.nrCenaNettoPo.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrCenaNettoPo.ThousandsSeparator = true;
            this.nrCenaNettoPo.Location = new System.Drawing.Point(124, 45);
            this.nrCenaNettoPo.Name = "nrCenaNettoPo";
            this.nrCenaNettoPo.Size = new System.Drawing.Size(100, 20);
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(230, 45);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(80, 13);
            this.label44.Text = "brutto:";
            // 
            // nrCenaBruttoPo
            // 
            this.nrCenaBruttoPo.DecimalPlaces = 2;
            this.nrCenaBruttoPo.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrCenaBruttoPo.ThousandsSeparator = true;
            this.nrCenaBruttoPo.Location = new System.Drawing.Point(316, 45);
            this.nrCenaBruttoPo.Name = "nrCenaBruttoPo";
            this.nrCenaBruttoPo.Size = new System.Drawing.Size(100, 20);
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(8, 71);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(110, 13);
            this.label45.Text = "Wartość netto:";
            // 
            // nrWartoscNettoPo
            // 
            this.nrWartoscNettoPo.DecimalPlaces = 2;
            this.nrWartoscNettoPo.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrWartoscNettoPo.ThousandsSeparator = true;
            this.nrWartoscNettoPo.Location = new System.Drawing.Point(124, 71);
            this.nrWartoscNettoPo.Name = "nrWartoscNettoPo";
            this.nrWartoscNettoPo.Size = new System.Drawing.Size(100, 20);
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(230, 71);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(80, 13);
            this.label46.Text = "brutto:";
            // 
            // nrWartoscBruttoPo
            // 
            this.nrWartoscBruttoPo.DecimalPlaces = 2;
            this.nrWartoscBruttoPo.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrWartoscBruttoPo.ThousandsSeparator = true;
            this.nrWartoscBruttoPo.Location = new System.Drawing.Point(316, 71);
            this.nrWartoscBruttoPo.Name = "nrWartoscBruttoPo";
            this.nrWartoscBruttoPo.Size = new System.Drawing.Size(100, 20);
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(8, 97);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(110, 13);
            this.label47.Text = "Razem netto:";
            // 
            // nrWartoscNettoPoRazem
            // 
            this.nrWartoscNettoPoRazem.DecimalPlaces = 2;
            this.nrWartoscNettoPoRazem.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrWartoscNettoPoRazem.ThousandsSeparator = true;
            this.nrWartoscNettoPoRazem.Location = new System.Drawing.Point(124, 97);
            this.nrWartoscNettoPoRazem.Name = "nrWartoscNettoPoRazem";
            this.nrWartoscNettoPoRazem.Size = new System.Drawing.Size(100, 20);
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(230, 97);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(80, 13);
            this.label49.Text = "brutto:";
            // 
            // nrWartoscBruttoPoRazem
            // 
            this.nrWartoscBruttoPoRazem.DecimalPlaces = 2;
            this.nrWartoscBruttoPoRazem.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrWartoscBruttoPoRazem.ThousandsSeparator = true;
            this.nrWartoscBruttoPoRazem.Location = new System.Drawing.Point(316, 97);
            this.nrWartoscBruttoPoRazem.Name = "nrWartoscBruttoPoRazem";
            this.nrWartoscBruttoPoRazem.Size = new System.Drawing.Size(100, 20);
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(8, 123);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(110, 13);
            this.label50.Text = "Zadatek:";
            // 
            // nrZadatek
            // 
            this.nrZadatek.DecimalPlaces = 2;
            this.nrZadatek.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrZadatek.ThousandsSeparator = true;
            this.nrZadatek.Location = new System.Drawing.Point(124, 123);
            this.nrZadatek.Name = "nrZadatek";
            this.nrZadatek.Size = new System.Drawing.Size(100, 20);
            this.nrZadatek.ValueChanged += new System.EventHandler(this.nrZadatek_ValueChanged);
            // 
            // pcZadatek
            // 
            this.pcZadatek.Location = new System.Drawing.Point(230, 123);
            this.pcZadatek.Name = "pcZadatek";
            this.pcZadatek.Size = new System.Drawing.Size(20, 20);
            this.pcZadatek.Visible = false;
            this.pcZadatek.BackColor = System.Drawing.Color.LightSteelBlue;
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(256, 123);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(55, 13);
            this.label51.Text = "Kaucja:";
            // 
            // nrKaucja
            // 
            this.nrKaucja.DecimalPlaces = 2;
            this.nrKaucja.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrKaucja.ThousandsSeparator = true;
            this.nrKaucja.Location = new System.Drawing.Point(317, 123);
            this.nrKaucja.Name = "nrKaucja";
            this.nrKaucja.Size = new System.Drawing.Size(100, 20);
            // 
            // pcKaucja
            // 
            this.pcKaucja.Location = new System.Drawing.Point(423, 123);
            this.pcKaucja.Name = "pcKaucja";
            this.pcKaucja.Size = new System.Drawing.Size(20, 20);
            this.pcKaucja.Visible = false;
            this.pcKaucja.BackColor = System.Drawing.Color.LightSteelBlue;
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(8, 149);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(110, 13);
            this.label52.Text = "Do zapłaty:";
            // 
            // nrDoZaplaty
            // 
            this.nrDoZaplaty.DecimalPlaces = 2;
            this.nrDoZaplaty.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrDoZaplaty.Minimum = new decimal(new int[] {100000000, 0, 0, -2147483648});
            this.nrDoZaplaty.ThousandsSeparator = true;
            this.nrDoZaplaty.Location = new System.Drawing.Point(124, 149);
            this.nrDoZaplaty.Name = "nrDoZaplaty";
            this.nrDoZaplaty.Size = new System.Drawing.Size(100, 20);
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(8, 175);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(110, 13);
            this.label53.Text = "Limit km/dobę:";
            // 
            // nrLimitDzienny
            // 
            this.nrLimitDzienny.DecimalPlaces = 0;
            this.nrLimitDzienny.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrLimitDzienny.Location = new System.Drawing.Point(124, 175);
            this.nrLimitDzienny.Name = "nrLimitDzienny";
            this.nrLimitDzienny.Size = new System.Drawing.Size(100, 20);
            this.nrLimitDzienny.ValueChanged += new System.EventHandler(this.nrCenaBrutto_ValueChanged);
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(230, 175);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(90, 13);
            this.label54.Text = "Nadlimit netto:";
            // 
            // nrLimitCenaNetto
            // 
            this.nrLimitCenaNetto.DecimalPlaces = 2;
            this.nrLimitCenaNetto.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrLimitCenaNetto.ThousandsSeparator = true;
            this.nrLimitCenaNetto.Location = new System.Drawing.Point(326, 175);
            this.nrLimitCenaNetto.Name = "nrLimitCenaNetto";
            this.nrLimitCenaNetto.Size = new System.Drawing.Size(100, 20);
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(432, 175);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(45, 13);
            this.label55.Text = "brutto:";
            // 
            // nrLimitCenaBrutto
            // 
            this.nrLimitCenaBrutto.DecimalPlaces = 2;
            this.nrLimitCenaBrutto.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrLimitCenaBrutto.ThousandsSeparator = true;
            this.nrLimitCenaBrutto.Location = new System.Drawing.Point(483, 175);
            this.nrLimitCenaBrutto.Name = "nrLimitCenaBrutto";
            this.nrLimitCenaBrutto.Size = new System.Drawing.Size(100, 20);
            this.nrLimitCenaBrutto.ValueChanged += new System.EventHandler(this.nrCenaBrutto_ValueChanged);
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(8, 201);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(110, 13);
            this.label56.Text = "Limit do zapłaty:";
            // 
            // nrLimitDoZaplaty
            // 
            this.nrLimitDoZaplaty.DecimalPlaces = 2;
            this.nrLimitDoZaplaty.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrLimitDoZaplaty.ThousandsSeparator = true;
            this.nrLimitDoZaplaty.Location = new System.Drawing.Point(124, 201);
            this.nrLimitDoZaplaty.Name = "nrLimitDoZaplaty";
            this.nrLimitDoZaplaty.Size = new System.Drawing.Size(100, 20);
            // 
            // Rezerwacja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.panelDol);
            this.Controls.Add(this.panelGora);
            this.KeyPreview = true;
            this.Name = "Rezerwacja";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rezerwacja";
            this.Load += new System.EventHandler(this.Rezerwacja_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Rezerwacja_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nrLimitDoZaplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrLimitCenaBrutto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrLimitCenaNetto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrLimitDzienny)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrDoZaplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcKaucja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrKaucja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcZadatek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrZadatek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrWartoscBruttoPoRazem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrWartoscNettoPoRazem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrWartoscBruttoPo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrWartoscNettoPo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaBruttoPo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaNettoPo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrRabat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaBrutto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaNetto)).EndInit();
            this.gbRozliczenie.ResumeLayout(false);
            this.gbRozliczenie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaBruttoMiesiac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaNettoMiesiac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaBruttoGodzina)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaNettoGodzina)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrKaucjaDoba)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaBruttoDoba)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaNettoDoba)).EndInit();
            this.gbCeny.ResumeLayout(false);
            this.gbCeny.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrPaliwoDoZaplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPaliwoCena)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPaliwoZuzyte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tpZbiornikPo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tpZbiornikPrzed)).EndInit();
            this.gbPaliwo.ResumeLayout(false);
            this.gbPaliwo.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTowary)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWyposazenie)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nrPojPrzebiegStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPojPrzebiegStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrDni)).EndInit();
            this.gbDaty.ResumeLayout(false);
            this.gbDaty.PerformLayout();
            this.gbPojazd.ResumeLayout(false);
            this.gbPojazd.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaglowek)).EndInit();
            this.panelDol.ResumeLayout(false);
            this.panelDol.PerformLayout();
            this.panelGora.ResumeLayout(false);
            this.panelGora.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panelGora;
        private System.Windows.Forms.Label lbZlecNrPelny;
        private System.Windows.Forms.Label lbZlecenie;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textSymbolZlec;
        private System.Windows.Forms.Label lbMc;
        private System.Windows.Forms.Label lbRok;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbStatusRez;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbRodzajRez;
        private System.Windows.Forms.Label lbUmowa;
        private System.Windows.Forms.Panel panelDol;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtZgloszenia;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbHandlowiec;
        public System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.DataGridView dgvNaglowek;
        private System.Windows.Forms.RichTextBox rGtInsert;
        private System.Windows.Forms.RichTextBox rGtUpdate;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.GroupBox gbPojazd;
        private System.Windows.Forms.Button btPojazd;
        private System.Windows.Forms.TextBox textPojID;
        private System.Windows.Forms.TextBox textPojSymbol;
        private System.Windows.Forms.Button btInfo;
        private System.Windows.Forms.Label tpNrRej;
        private System.Windows.Forms.TextBox textPojNrRej;
        private System.Windows.Forms.Label tpRodzaj;
        private System.Windows.Forms.TextBox textPojRodzaj;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textPojMarka;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textPojModel;
        private System.Windows.Forms.Label tpNadwozie;
        private System.Windows.Forms.TextBox textPojNadwozie;
        private System.Windows.Forms.Label tpPojemnosc;
        private System.Windows.Forms.TextBox textPojPojemnosc;
        private System.Windows.Forms.Label tpRodzajPaliwa;
        private System.Windows.Forms.TextBox textPojPaliwo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textPojRokprod;
        private System.Windows.Forms.Label tpIloscOsob;
        private System.Windows.Forms.TextBox textPojOsob;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textPojOpis;
        private System.Windows.Forms.GroupBox gbDaty;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.DateTimePicker dtRezOd;
        public System.Windows.Forms.ComboBox dtKalOdG;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.DateTimePicker dtRezDo;
        public System.Windows.Forms.ComboBox dtKalDoG;
        private System.Windows.Forms.CheckBox chInnaDataOdbioru;
        public System.Windows.Forms.DateTimePicker dtRezOdbior;
        public System.Windows.Forms.ComboBox dtKalDoGOdbior;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbGodziny;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown nrDni;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cbMwydania;
        private System.Windows.Forms.TextBox textMWydania;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cbModbioru;
        private System.Windows.Forms.TextBox textMOdbioru;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown nrPojPrzebiegStart;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown nrPojPrzebiegStop;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btWyposazenieDodaj;
        private System.Windows.Forms.RadioButton rbDolicz;
        private System.Windows.Forms.RadioButton rbOsobno;
        private System.Windows.Forms.RadioButton rbGratis;
        public System.Windows.Forms.DataGridView dgvWyposazenie;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridView dgvTowary;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox gbPaliwo;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TrackBar tpZbiornikPrzed;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TrackBar tpZbiornikPo;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown nrPaliwoZuzyte;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.NumericUpDown nrPaliwoCena;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown nrPaliwoDoZaplaty;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Button btOdbiorca;
        private System.Windows.Forms.TextBox textKhId;
        private System.Windows.Forms.Label lbSymbol;
        private System.Windows.Forms.Label lbNip;
        private System.Windows.Forms.Label lbNazwa;
        private System.Windows.Forms.Label lbUlica;
        private System.Windows.Forms.Label lbMiasto;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox textOdebral;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textReprezentant;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textTelefon;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textEmail;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textPesel;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox textPrawojazdy;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox textDowodOsobisty;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textAdres;
        private System.Windows.Forms.Label laZlPW1;
        private System.Windows.Forms.TextBox textZlPw1;
        private System.Windows.Forms.Label laZlPW2;
        private System.Windows.Forms.TextBox textZlPw2;
        private System.Windows.Forms.Label laZlPW3;
        private System.Windows.Forms.TextBox textZlPw3;
        private System.Windows.Forms.Label laZlPW4;
        private System.Windows.Forms.TextBox textZlPw4;
        private System.Windows.Forms.Label laZlPW5;
        private System.Windows.Forms.TextBox textZlPw5;
        private System.Windows.Forms.Label laZlPW6;
        private System.Windows.Forms.TextBox textZlPw6;
        private System.Windows.Forms.Label label30;
        public System.Windows.Forms.TextBox textUwagi;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox textUwagiUkryte;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.GroupBox gbCeny;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.NumericUpDown nrCenaNettoDoba;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.NumericUpDown nrCenaBruttoDoba;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.NumericUpDown nrKaucjaDoba;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.NumericUpDown nrCenaNettoGodzina;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.NumericUpDown nrCenaBruttoGodzina;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.NumericUpDown nrCenaNettoMiesiac;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.NumericUpDown nrCenaBruttoMiesiac;
        private System.Windows.Forms.GroupBox gbRozliczenie;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.NumericUpDown nrCenaNetto;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.NumericUpDown nrCenaBrutto;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.NumericUpDown nrRabat;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox cbVat;
        private System.Windows.Forms.ComboBox cbVat2;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.NumericUpDown nrCenaNettoPo;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.NumericUpDown nrCenaBruttoPo;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.NumericUpDown nrWartoscNettoPo;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.NumericUpDown nrWartoscBruttoPo;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.NumericUpDown nrWartoscNettoPoRazem;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.NumericUpDown nrWartoscBruttoPoRazem;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.NumericUpDown nrZadatek;
        private System.Windows.Forms.PictureBox pcZadatek;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.NumericUpDown nrKaucja;
        private System.Windows.Forms.PictureBox pcKaucja;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.NumericUpDown nrDoZaplaty;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.NumericUpDown nrLimitDzienny;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.NumericUpDown nrLimitCenaNetto;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.NumericUpDown nrLimitCenaBrutto;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.NumericUpDown nrLimitDoZaplaty;
    }
}
