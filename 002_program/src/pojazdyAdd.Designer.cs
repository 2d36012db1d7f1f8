namespace Program
{
    partial class pojazdyAdd
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pojazdyAdd));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelDol = new System.Windows.Forms.Panel();
            this.bt_zapisz = new System.Windows.Forms.Button();
            this.chSamochodyAddPodpowidz = new System.Windows.Forms.CheckBox();
            this.chUzupelniaj = new System.Windows.Forms.CheckBox();
            this.chUzupelnijSzukaniem = new System.Windows.Forms.CheckBox();
            this.fz = new System.Windows.Forms.TextBox();
            this.rGtInsert = new System.Windows.Forms.RichTextBox();
            this.rGtUpdate = new System.Windows.Forms.RichTextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.textSymbol = new System.Windows.Forms.TextBox();
            this.laSymbolGeneruj = new System.Windows.Forms.Label();
            this.chGenerujSymbolPojazd = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textRej = new System.Windows.Forms.TextBox();
            this.pcUzupelnij = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbRodzaj = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbNadwozie = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbOddzial = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textMarka = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textModel = new System.Windows.Forms.TextBox();
            this.pcUzupelnijModel = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textNrVin = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textPojemnosc = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbPaliwo = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textRokprod = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textMoc = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.nrIloscOsob = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.nrZbiornik = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.textPrzebieg = new System.Windows.Forms.TextBox();
            this.chHak = new System.Windows.Forms.CheckBox();
            this.chKlima = new System.Windows.Forms.CheckBox();
            this.chZastepcze = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.panelKolor = new System.Windows.Forms.Panel();
            this.chAktywny = new System.Windows.Forms.CheckBox();
            this.chAktywnyWyposazenie = new System.Windows.Forms.CheckBox();
            this.chAktywnyWww = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textWwwGps = new System.Windows.Forms.TextBox();
            this.btWwwGps = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.textOpis = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textOpisUkryty = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textOpisWww = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btOdbiorca = new System.Windows.Forms.Button();
            this.btInfo = new System.Windows.Forms.Button();
            this.textKhId = new System.Windows.Forms.TextBox();
            this.lbSymbol = new System.Windows.Forms.Label();
            this.lbNazwa = new System.Windows.Forms.Label();
            this.lbNip = new System.Windows.Forms.Label();
            this.lbMiasto = new System.Windows.Forms.Label();
            this.lbUlica = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.textTelefon = new System.Windows.Forms.TextBox();
            this.pcSMSszybkiKh = new System.Windows.Forms.PictureBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textEmail = new System.Windows.Forms.TextBox();
            this.btAutodata = new System.Windows.Forms.Button();
            this.liMidZmien = new System.Windows.Forms.LinkLabel();
            this.textMid = new System.Windows.Forms.TextBox();
            this.btCzytnik = new System.Windows.Forms.Button();
            this.liCzytnik = new System.Windows.Forms.LinkLabel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gbSprzedaz = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.dtSprzOd = new System.Windows.Forms.DateTimePicker();
            this.label31 = new System.Windows.Forms.Label();
            this.dtSprzDo = new System.Windows.Forms.DateTimePicker();
            this.laSprzWylicz = new System.Windows.Forms.Label();
            this.btKosztyWylicz = new System.Windows.Forms.Button();
            this.btKosztyWyliczWszystkie = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.dgvSprzedazFull = new System.Windows.Forms.DataGridView();
            this.label33 = new System.Windows.Forms.Label();
            this.dgvZakupFull = new System.Windows.Forms.DataGridView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label34 = new System.Windows.Forms.Label();
            this.nrCenaNetto = new System.Windows.Forms.NumericUpDown();
            this.label35 = new System.Windows.Forms.Label();
            this.nrCenaBrutto = new System.Windows.Forms.NumericUpDown();
            this.label36 = new System.Windows.Forms.Label();
            this.nrKaucja = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.nrCenaNettoGodzina = new System.Windows.Forms.NumericUpDown();
            this.label38 = new System.Windows.Forms.Label();
            this.nrCenaBruttoGodzina = new System.Windows.Forms.NumericUpDown();
            this.label39 = new System.Windows.Forms.Label();
            this.cbGrCenowa = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.nrCenaNettoMiesiac = new System.Windows.Forms.NumericUpDown();
            this.label41 = new System.Windows.Forms.Label();
            this.nrCenaBruttoMiesiac = new System.Windows.Forms.NumericUpDown();
            this.label42 = new System.Windows.Forms.Label();
            this.nrPriorytet = new System.Windows.Forms.NumericUpDown();
            this.label43 = new System.Windows.Forms.Label();
            this.btInneCenyAdd = new System.Windows.Forms.Button();
            this.btInneCenyPopraw = new System.Windows.Forms.Button();
            this.btInneCenyUsun = new System.Windows.Forms.Button();
            this.dgvInneCeny = new System.Windows.Forms.DataGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dtDzis = new System.Windows.Forms.LinkLabel();
            this.label13 = new System.Windows.Forms.Label();
            this.dtUbezpieczenie = new System.Windows.Forms.DateTimePicker();
            this.dtDzisOc = new System.Windows.Forms.Button();
            this.pcPowiadomieniaOc = new System.Windows.Forms.PictureBox();
            this.label45 = new System.Windows.Forms.Label();
            this.nrUbezpKwota = new System.Windows.Forms.NumericUpDown();
            this.label44 = new System.Windows.Forms.Label();
            this.dtUbezpieczenieAc = new System.Windows.Forms.DateTimePicker();
            this.dtDzisAc = new System.Windows.Forms.Button();
            this.pcPowiadomieniaAc = new System.Windows.Forms.PictureBox();
            this.pcPrzeniesOc = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dtPrzegladTechniczny = new System.Windows.Forms.DateTimePicker();
            this.dtDzisTech = new System.Windows.Forms.Button();
            this.pcPowiadomieniaPot = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.dtPrzegladOkresowy = new System.Windows.Forms.DateTimePicker();
            this.dtDzisOkres = new System.Windows.Forms.Button();
            this.pcPowiadomieniaPod = new System.Windows.Forms.PictureBox();
            this.label46 = new System.Windows.Forms.Label();
            this.nrPrzegladOkresowyLicznik = new System.Windows.Forms.NumericUpDown();
            this.label47 = new System.Windows.Forms.Label();
            this.dtNabycia = new System.Windows.Forms.DateTimePicker();
            this.dtDzisNabycie = new System.Windows.Forms.Button();
            this.label48 = new System.Windows.Forms.Label();
            this.nrKosztNabyciaNetto = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.dtGwarancja = new System.Windows.Forms.DateTimePicker();
            this.dtDzisGwar = new System.Windows.Forms.Button();
            this.pcPowiadomieniaGw = new System.Windows.Forms.PictureBox();
            this.label49 = new System.Windows.Forms.Label();
            this.dtWypKredytKoniec = new System.Windows.Forms.DateTimePicker();
            this.label50 = new System.Windows.Forms.Label();
            this.nrWypKredytKwota = new System.Windows.Forms.NumericUpDown();
            this.label51 = new System.Windows.Forms.Label();
            this.nrWypKredytWykup = new System.Windows.Forms.NumericUpDown();
            this.label52 = new System.Windows.Forms.Label();
            this.pcPowiadomieniaNp = new System.Windows.Forms.PictureBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label53 = new System.Windows.Forms.Label();
            this.textPw1 = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.textPw2 = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.textPw3 = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.textPw4 = new System.Windows.Forms.TextBox();
            this.chPolaWlasneAll = new System.Windows.Forms.CheckBox();
            this.cbPolaWlasne = new System.Windows.Forms.ComboBox();
            this.dgvPolaWlasne = new System.Windows.Forms.DataGridView();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.btFotoDodaj = new System.Windows.Forms.Button();
            this.btFotoPopraw = new System.Windows.Forms.Button();
            this.btFotoUsun = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.dgvFoto = new System.Windows.Forms.DataGridView();
            this.panelDol.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcUzupelnij)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcUzupelnijModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrIloscOsob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrZbiornik)).BeginInit();
            this.panelKolor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcSMSszybkiKh)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.gbSprzedaz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSprzedazFull)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZakupFull)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaNetto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaBrutto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrKaucja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaNettoGodzina)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaBruttoGodzina)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaNettoMiesiac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaBruttoMiesiac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPriorytet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInneCeny)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcPowiadomieniaOc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrUbezpKwota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcPowiadomieniaAc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcPrzeniesOc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcPowiadomieniaPot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcPowiadomieniaPod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPrzegladOkresowyLicznik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrKosztNabyciaNetto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcPowiadomieniaGw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrWypKredytKwota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrWypKredytWykup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcPowiadomieniaNp)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPolaWlasne)).BeginInit();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFoto)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            // 
            // panelDol
            // 
            this.panelDol.Controls.Add(this.rGtUpdate);
            this.panelDol.Controls.Add(this.rGtInsert);
            this.panelDol.Controls.Add(this.fz);
            this.panelDol.Controls.Add(this.chUzupelnijSzukaniem);
            this.panelDol.Controls.Add(this.chUzupelniaj);
            this.panelDol.Controls.Add(this.chSamochodyAddPodpowidz);
            this.panelDol.Controls.Add(this.bt_zapisz);
            this.panelDol.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDol.Name = "panelDol";
            this.panelDol.Size = new System.Drawing.Size(920, 40);
            // 
            // bt_zapisz
            // 
            this.bt_zapisz.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.bt_zapisz.Location = new System.Drawing.Point(800, 7);
            this.bt_zapisz.Name = "bt_zapisz";
            this.bt_zapisz.Size = new System.Drawing.Size(110, 27);
            this.bt_zapisz.Text = "Zapisz";
            this.bt_zapisz.Click += new System.EventHandler(this.bt_zapisz_Click);
            // 
            // chSamochodyAddPodpowidz
            // 
            this.chSamochodyAddPodpowidz.Location = new System.Drawing.Point(8, 10);
            this.chSamochodyAddPodpowidz.Name = "chSamochodyAddPodpowidz";
            this.chSamochodyAddPodpowidz.Size = new System.Drawing.Size(150, 17);
            this.chSamochodyAddPodpowidz.Text = "Podpowiadaj wartości";
            this.chSamochodyAddPodpowidz.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chSamochodyAddPodpowidz_MouseClick);
            // 
            // chUzupelniaj
            // 
            this.chUzupelniaj.Location = new System.Drawing.Point(165, 10);
            this.chUzupelniaj.Name = "chUzupelniaj";
            this.chUzupelniaj.Size = new System.Drawing.Size(150, 17);
            this.chUzupelniaj.Text = "Uzupełniaj po nazwie";
            this.chUzupelniaj.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chUzupelniaj_MouseClick);
            // 
            // chUzupelnijSzukaniem
            // 
            this.chUzupelnijSzukaniem.Location = new System.Drawing.Point(320, 10);
            this.chUzupelnijSzukaniem.Name = "chUzupelnijSzukaniem";
            this.chUzupelnijSzukaniem.Size = new System.Drawing.Size(150, 17);
            this.chUzupelnijSzukaniem.Text = "Uzupełniaj szukanym";
            this.chUzupelnijSzukaniem.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chUzupelnijSzukaniem_MouseClick);
            // 
            // fz
            // 
            this.fz.Location = new System.Drawing.Point(480, 10);
            this.fz.Name = "fz";
            this.fz.Size = new System.Drawing.Size(20, 20);
            this.fz.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fz_KeyUp);
            this.fz.TextChanged += new System.EventHandler(this.fz_TextChanged);
            // 
            // rGtInsert
            // 
            this.rGtInsert.Location = new System.Drawing.Point(510, 5);
            this.rGtInsert.Name = "rGtInsert";
            this.rGtInsert.Size = new System.Drawing.Size(20, 20);
            this.rGtInsert.Text = resources.GetString("rGtInsert.Text");
            this.rGtInsert.Visible = false;
            // 
            // rGtUpdate
            // 
            this.rGtUpdate.Location = new System.Drawing.Point(540, 5);
            this.rGtUpdate.Name = "rGtUpdate";
            this.rGtUpdate.Size = new System.Drawing.Size(20, 20);
            this.rGtUpdate.Text = resources.GetString("rGtUpdate.Text");
            this.rGtUpdate.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(920, 600);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.liCzytnik);
            this.tabPage1.Controls.Add(this.btCzytnik);
            this.tabPage1.Controls.Add(this.textMid);
            this.tabPage1.Controls.Add(this.liMidZmien);
            this.tabPage1.Controls.Add(this.btAutodata);
            this.tabPage1.Controls.Add(this.textEmail);
            this.tabPage1.Controls.Add(this.label27);
            this.tabPage1.Controls.Add(this.pcSMSszybkiKh);
            this.tabPage1.Controls.Add(this.textTelefon);
            this.tabPage1.Controls.Add(this.label26);
            this.tabPage1.Controls.Add(this.lbUlica);
            this.tabPage1.Controls.Add(this.lbMiasto);
            this.tabPage1.Controls.Add(this.lbNip);
            this.tabPage1.Controls.Add(this.lbNazwa);
            this.tabPage1.Controls.Add(this.lbSymbol);
            this.tabPage1.Controls.Add(this.textKhId);
            this.tabPage1.Controls.Add(this.btInfo);
            this.tabPage1.Controls.Add(this.btOdbiorca);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.textOpisWww);
            this.tabPage1.Controls.Add(this.label22);
            this.tabPage1.Controls.Add(this.textOpisUkryty);
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.textOpis);
            this.tabPage1.Controls.Add(this.label20);
            this.tabPage1.Controls.Add(this.btWwwGps);
            this.tabPage1.Controls.Add(this.textWwwGps);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.chAktywnyWww);
            this.tabPage1.Controls.Add(this.chAktywnyWyposazenie);
            this.tabPage1.Controls.Add(this.chAktywny);
            this.tabPage1.Controls.Add(this.panelKolor);
            this.tabPage1.Controls.Add(this.label29);
            this.tabPage1.Controls.Add(this.chZastepcze);
            this.tabPage1.Controls.Add(this.chKlima);
            this.tabPage1.Controls.Add(this.chHak);
            this.tabPage1.Controls.Add(this.textPrzebieg);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.nrZbiornik);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.nrIloscOsob);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.checkBox1);
            this.tabPage1.Controls.Add(this.label28);
            this.tabPage1.Controls.Add(this.textMoc);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.textRokprod);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.cbPaliwo);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.textPojemnosc);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.textNrVin);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.pcUzupelnijModel);
            this.tabPage1.Controls.Add(this.textModel);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.textMarka);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.cbOddzial);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.cbNadwozie);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.cbRodzaj);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.pcUzupelnij);
            this.tabPage1.Controls.Add(this.textRej);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.chGenerujSymbolPojazd);
            this.tabPage1.Controls.Add(this.laSymbolGeneruj);
            this.tabPage1.Controls.Add(this.textSymbol);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Karta";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.Text = "Symbol:";
            // 
            // textSymbol
            // 
            this.textSymbol.Location = new System.Drawing.Point(104, 8);
            this.textSymbol.Name = "textSymbol";
            this.textSymbol.Size = new System.Drawing.Size(150, 20);
            this.textSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textSymbol_KeyPress);
            // 
            // laSymbolGeneruj
            // 
            this.laSymbolGeneruj.Location = new System.Drawing.Point(260, 8);
            this.laSymbolGeneruj.Name = "laSymbolGeneruj";
            this.laSymbolGeneruj.Size = new System.Drawing.Size(50, 13);
            this.laSymbolGeneruj.Text = "Generuj";
            this.laSymbolGeneruj.Click += new System.EventHandler(this.laSymbolGeneruj_Click);
            // 
            // chGenerujSymbolPojazd
            // 
            this.chGenerujSymbolPojazd.Location = new System.Drawing.Point(316, 8);
            this.chGenerujSymbolPojazd.Name = "chGenerujSymbolPojazd";
            this.chGenerujSymbolPojazd.Size = new System.Drawing.Size(110, 17);
            this.chGenerujSymbolPojazd.Text = "Generuj zawsze";
            this.chGenerujSymbolPojazd.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chGenerujSymbolPojazd_MouseClick);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(432, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.Text = "Nr rej./Nazwa:";
            // 
            // textRej
            // 
            this.textRej.Location = new System.Drawing.Point(528, 8);
            this.textRej.Name = "textRej";
            this.textRej.Size = new System.Drawing.Size(150, 20);
            this.textRej.Leave += new System.EventHandler(this.textRej_Leave);
            this.textRej.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textRej_KeyPress);
            // 
            // pcUzupelnij
            // 
            this.pcUzupelnij.Location = new System.Drawing.Point(684, 8);
            this.pcUzupelnij.Name = "pcUzupelnij";
            this.pcUzupelnij.Size = new System.Drawing.Size(20, 20);
            this.pcUzupelnij.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pcUzupelnij.Click += new System.EventHandler(this.pcUzupelnij_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.Text = "Grupa:";
            // 
            // cbRodzaj
            // 
            this.cbRodzaj.Location = new System.Drawing.Point(104, 34);
            this.cbRodzaj.Name = "cbRodzaj";
            this.cbRodzaj.Size = new System.Drawing.Size(150, 21);
            this.cbRodzaj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbRodzaj_KeyPress);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(260, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.Text = "Rodzaj:";
            // 
            // cbNadwozie
            // 
            this.cbNadwozie.Location = new System.Drawing.Point(326, 34);
            this.cbNadwozie.Name = "cbNadwozie";
            this.cbNadwozie.Size = new System.Drawing.Size(150, 21);
            this.cbNadwozie.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbNadwozie_KeyPress);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(482, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.Text = "Oddział:";
            // 
            // cbOddzial
            // 
            this.cbOddzial.Location = new System.Drawing.Point(548, 34);
            this.cbOddzial.Name = "cbOddzial";
            this.cbOddzial.Size = new System.Drawing.Size(150, 21);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 13);
            this.label6.Text = "Marka:";
            // 
            // textMarka
            // 
            this.textMarka.Location = new System.Drawing.Point(104, 61);
            this.textMarka.Name = "textMarka";
            this.textMarka.Size = new System.Drawing.Size(160, 20);
            this.textMarka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textMarka_KeyPress);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(270, 61);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 13);
            this.label7.Text = "Model:";
            // 
            // textModel
            // 
            this.textModel.Location = new System.Drawing.Point(336, 61);
            this.textModel.Name = "textModel";
            this.textModel.Size = new System.Drawing.Size(160, 20);
            this.textModel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textModel_KeyPress);
            // 
            // pcUzupelnijModel
            // 
            this.pcUzupelnijModel.Location = new System.Drawing.Point(502, 61);
            this.pcUzupelnijModel.Name = "pcUzupelnijModel";
            this.pcUzupelnijModel.Size = new System.Drawing.Size(20, 20);
            this.pcUzupelnijModel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pcUzupelnijModel.Click += new System.EventHandler(this.pcUzupelnijModel_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(528, 61);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(40, 13);
            this.label10.Text = "VIN:";
            // 
            // textNrVin
            // 
            this.textNrVin.Location = new System.Drawing.Point(574, 61);
            this.textNrVin.Name = "textNrVin";
            this.textNrVin.Size = new System.Drawing.Size(180, 20);
            this.textNrVin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textNrVin_KeyPress);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 87);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 13);
            this.label11.Text = "Pojemność:";
            // 
            // textPojemnosc
            // 
            this.textPojemnosc.Location = new System.Drawing.Point(104, 87);
            this.textPojemnosc.Name = "textPojemnosc";
            this.textPojemnosc.Size = new System.Drawing.Size(160, 20);
            this.textPojemnosc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textPojemnosc_KeyPress);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(270, 87);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 13);
            this.label12.Text = "Paliwo:";
            // 
            // cbPaliwo
            // 
            this.cbPaliwo.Location = new System.Drawing.Point(336, 87);
            this.cbPaliwo.Name = "cbPaliwo";
            this.cbPaliwo.Size = new System.Drawing.Size(150, 21);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(492, 87);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 13);
            this.label14.Text = "Rok prod.:";
            // 
            // textRokprod
            // 
            this.textRokprod.Location = new System.Drawing.Point(558, 87);
            this.textRokprod.Name = "textRokprod";
            this.textRokprod.Size = new System.Drawing.Size(80, 20);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 114);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(90, 13);
            this.label15.Text = "Moc:";
            // 
            // textMoc
            // 
            this.textMoc.Location = new System.Drawing.Point(104, 114);
            this.textMoc.Name = "textMoc";
            this.textMoc.Size = new System.Drawing.Size(200, 20);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(310, 114);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(50, 13);
            this.label28.Text = "Generuj";
            this.label28.Click += new System.EventHandler(this.label28_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(366, 114);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(110, 17);
            this.checkBox1.Text = "Generuj zawsze";
            this.checkBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBox1_MouseClick);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(482, 114);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(60, 13);
            this.label16.Text = "Il. osób:";
            // 
            // nrIloscOsob
            // 
            this.nrIloscOsob.DecimalPlaces = 0;
            this.nrIloscOsob.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrIloscOsob.Location = new System.Drawing.Point(548, 114);
            this.nrIloscOsob.Name = "nrIloscOsob";
            this.nrIloscOsob.Size = new System.Drawing.Size(60, 20);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(614, 114);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 13);
            this.label17.Text = "Zbiornik [L]:";
            // 
            // nrZbiornik
            // 
            this.nrZbiornik.DecimalPlaces = 0;
            this.nrZbiornik.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrZbiornik.Location = new System.Drawing.Point(700, 114);
            this.nrZbiornik.Name = "nrZbiornik";
            this.nrZbiornik.Size = new System.Drawing.Size(70, 20);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 140);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(90, 13);
            this.label18.Text = "Przebieg:";
            // 
            // textPrzebieg
            // 
            this.textPrzebieg.Location = new System.Drawing.Point(104, 140);
            this.textPrzebieg.Name = "textPrzebieg";
            this.textPrzebieg.Size = new System.Drawing.Size(160, 20);
            // 
            // chHak
            // 
            this.chHak.Location = new System.Drawing.Point(270, 140);
            this.chHak.Name = "chHak";
            this.chHak.Size = new System.Drawing.Size(60, 17);
            this.chHak.Text = "Hak";
            // 
            // chKlima
            // 
            this.chKlima.Location = new System.Drawing.Point(336, 140);
            this.chKlima.Name = "chKlima";
            this.chKlima.Size = new System.Drawing.Size(100, 17);
            this.chKlima.Text = "Klimatyzacja";
            // 
            // chZastepcze
            // 
            this.chZastepcze.Location = new System.Drawing.Point(442, 140);
            this.chZastepcze.Name = "chZastepcze";
            this.chZastepcze.Size = new System.Drawing.Size(90, 17);
            this.chZastepcze.Text = "Zastępczy";
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(538, 140);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(50, 13);
            this.label29.Text = "Kolor:";
            // 
            // panelKolor
            // 
            this.panelKolor.Location = new System.Drawing.Point(594, 140);
            this.panelKolor.Name = "panelKolor";
            this.panelKolor.Size = new System.Drawing.Size(40, 20);
            this.panelKolor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelKolor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelKolor_MouseClick);
            // 
            // chAktywny
            // 
            this.chAktywny.Location = new System.Drawing.Point(8, 166);
            this.chAktywny.Name = "chAktywny";
            this.chAktywny.Size = new System.Drawing.Size(80, 17);
            this.chAktywny.Text = "Aktywny";
            this.chAktywny.CheckedChanged += new System.EventHandler(this.chAktywny_CheckedChanged);
            this.chAktywny.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chAktywny_MouseClick);
            // 
            // chAktywnyWyposazenie
            // 
            this.chAktywnyWyposazenie.Location = new System.Drawing.Point(94, 166);
            this.chAktywnyWyposazenie.Name = "chAktywnyWyposazenie";
            this.chAktywnyWyposazenie.Size = new System.Drawing.Size(170, 17);
            this.chAktywnyWyposazenie.Text = "Aktywny jako wyposażenie";
            // 
            // chAktywnyWww
            // 
            this.chAktywnyWww.Location = new System.Drawing.Point(270, 166);
            this.chAktywnyWww.Name = "chAktywnyWww";
            this.chAktywnyWww.Size = new System.Drawing.Size(130, 17);
            this.chAktywnyWww.Text = "Publikuj na www";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(406, 166);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(60, 13);
            this.label19.Text = "GPS www:";
            // 
            // textWwwGps
            // 
            this.textWwwGps.Location = new System.Drawing.Point(472, 166);
            this.textWwwGps.Name = "textWwwGps";
            this.textWwwGps.Size = new System.Drawing.Size(200, 20);
            // 
            // btWwwGps
            // 
            this.btWwwGps.Location = new System.Drawing.Point(678, 166);
            this.btWwwGps.Name = "btWwwGps";
            this.btWwwGps.Size = new System.Drawing.Size(60, 25);
            this.btWwwGps.Text = "Otwórz";
            this.btWwwGps.Click += new System.EventHandler(this.btWwwGps_Click);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(8, 197);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(90, 13);
            this.label20.Text = "Opis:";
            // 
            // textOpis
            // 
            this.textOpis.Location = new System.Drawing.Point(104, 197);
            this.textOpis.Name = "textOpis";
            this.textOpis.Size = new System.Drawing.Size(750, 40);
            this.textOpis.Multiline = true;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 243);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(90, 13);
            this.label21.Text = "Opis ukryty:";
            // 
            // textOpisUkryty
            // 
            this.textOpisUkryty.Location = new System.Drawing.Point(104, 243);
            this.textOpisUkryty.Name = "textOpisUkryty";
            this.textOpisUkryty.Size = new System.Drawing.Size(750, 40);
            this.textOpisUkryty.Multiline = true;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 289);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(90, 13);
            this.label22.Text = "Opis www:";
            // 
            // textOpisWww
            // 
            this.textOpisWww.Location = new System.Drawing.Point(104, 289);
            this.textOpisWww.Name = "textOpisWww";
            this.textOpisWww.Size = new System.Drawing.Size(750, 40);
            this.textOpisWww.Multiline = true;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(8, 335);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(90, 13);
            this.label24.Text = "Kontrahent:";
            // 
            // btOdbiorca
            // 
            this.btOdbiorca.Location = new System.Drawing.Point(104, 335);
            this.btOdbiorca.Name = "btOdbiorca";
            this.btOdbiorca.Size = new System.Drawing.Size(70, 25);
            this.btOdbiorca.Text = "Wybierz";
            this.btOdbiorca.Click += new System.EventHandler(this.btOdbiorca_Click);
            // 
            // btInfo
            // 
            this.btInfo.Location = new System.Drawing.Point(180, 335);
            this.btInfo.Name = "btInfo";
            this.btInfo.Size = new System.Drawing.Size(60, 25);
            this.btInfo.Text = "Karta";
            this.btInfo.Click += new System.EventHandler(this.btInfo_Click);
            // 
            // textKhId
            // 
            this.textKhId.Location = new System.Drawing.Point(246, 335);
            this.textKhId.Name = "textKhId";
            this.textKhId.Size = new System.Drawing.Size(60, 20);
            this.textKhId.ReadOnly = true;
            this.textKhId.TextChanged += new System.EventHandler(this.textKhId_TextChanged);
            // 
            // lbSymbol
            // 
            this.lbSymbol.Location = new System.Drawing.Point(312, 335);
            this.lbSymbol.Name = "lbSymbol";
            this.lbSymbol.Size = new System.Drawing.Size(120, 13);
            this.lbSymbol.Text = "";
            // 
            // lbNazwa
            // 
            this.lbNazwa.Location = new System.Drawing.Point(438, 335);
            this.lbNazwa.Name = "lbNazwa";
            this.lbNazwa.Size = new System.Drawing.Size(250, 13);
            this.lbNazwa.Text = "";
            // 
            // lbNip
            // 
            this.lbNip.Location = new System.Drawing.Point(694, 335);
            this.lbNip.Name = "lbNip";
            this.lbNip.Size = new System.Drawing.Size(120, 13);
            this.lbNip.Text = "";
            // 
            // lbMiasto
            // 
            this.lbMiasto.Location = new System.Drawing.Point(8, 366);
            this.lbMiasto.Name = "lbMiasto";
            this.lbMiasto.Size = new System.Drawing.Size(200, 13);
            this.lbMiasto.Text = "";
            // 
            // lbUlica
            // 
            this.lbUlica.Location = new System.Drawing.Point(214, 366);
            this.lbUlica.Name = "lbUlica";
            this.lbUlica.Size = new System.Drawing.Size(200, 13);
            this.lbUlica.Text = "";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(420, 366);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(60, 13);
            this.label26.Text = "Telefon:";
            // 
            // textTelefon
            // 
            this.textTelefon.Location = new System.Drawing.Point(486, 366);
            this.textTelefon.Name = "textTelefon";
            this.textTelefon.Size = new System.Drawing.Size(120, 20);
            // 
            // pcSMSszybkiKh
            // 
            this.pcSMSszybkiKh.Location = new System.Drawing.Point(612, 366);
            this.pcSMSszybkiKh.Name = "pcSMSszybkiKh";
            this.pcSMSszybkiKh.Size = new System.Drawing.Size(20, 20);
            this.pcSMSszybkiKh.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pcSMSszybkiKh.Click += new System.EventHandler(this.pcSMSszybkiKh_Click);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(638, 366);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(50, 13);
            this.label27.Text = "E-mail:";
            // 
            // textEmail
            // 
            this.textEmail.Location = new System.Drawing.Point(694, 366);
            this.textEmail.Name = "textEmail";
            this.textEmail.Size = new System.Drawing.Size(150, 20);
            // 
            // btAutodata
            // 
            this.btAutodata.Location = new System.Drawing.Point(8, 392);
            this.btAutodata.Name = "btAutodata";
            this.btAutodata.Size = new System.Drawing.Size(90, 25);
            this.btAutodata.Text = "AutoData";
            this.btAutodata.Click += new System.EventHandler(this.btAutodata_Click);
            // 
            // liMidZmien
            // 
            this.liMidZmien.Location = new System.Drawing.Point(104, 392);
            this.liMidZmien.Name = "liMidZmien";
            this.liMidZmien.Size = new System.Drawing.Size(220, 13);
            this.liMidZmien.Text = "Zmień MID AutoData";
            this.liMidZmien.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liMidZmien_LinkClicked);
            // 
            // textMid
            // 
            this.textMid.Location = new System.Drawing.Point(330, 392);
            this.textMid.Name = "textMid";
            this.textMid.Size = new System.Drawing.Size(120, 20);
            this.textMid.ReadOnly = true;
            this.textMid.TextChanged += new System.EventHandler(this.textMid_TextChanged);
            // 
            // btCzytnik
            // 
            this.btCzytnik.Location = new System.Drawing.Point(456, 392);
            this.btCzytnik.Name = "btCzytnik";
            this.btCzytnik.Size = new System.Drawing.Size(90, 25);
            this.btCzytnik.Text = "Czytnik 2D";
            this.btCzytnik.Click += new System.EventHandler(this.btCzytnik_Click);
            // 
            // liCzytnik
            // 
            this.liCzytnik.Location = new System.Drawing.Point(552, 392);
            this.liCzytnik.Name = "liCzytnik";
            this.liCzytnik.Size = new System.Drawing.Size(300, 13);
            this.liCzytnik.Text = "Wczytaj dane z czytnika 2D";
            this.liCzytnik.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liCzytnik_LinkClicked);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gbSprzedaz);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Sprzedaż i koszty";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
            // 
            // gbSprzedaz
            // 
            this.gbSprzedaz.Controls.Add(this.dgvZakupFull);
            this.gbSprzedaz.Controls.Add(this.label33);
            this.gbSprzedaz.Controls.Add(this.dgvSprzedazFull);
            this.gbSprzedaz.Controls.Add(this.label32);
            this.gbSprzedaz.Controls.Add(this.btKosztyWyliczWszystkie);
            this.gbSprzedaz.Controls.Add(this.btKosztyWylicz);
            this.gbSprzedaz.Controls.Add(this.laSprzWylicz);
            this.gbSprzedaz.Controls.Add(this.dtSprzDo);
            this.gbSprzedaz.Controls.Add(this.label31);
            this.gbSprzedaz.Controls.Add(this.dtSprzOd);
            this.gbSprzedaz.Controls.Add(this.label30);
            this.gbSprzedaz.Location = new System.Drawing.Point(8, 8);
            this.gbSprzedaz.Name = "gbSprzedaz";
            this.gbSprzedaz.Size = new System.Drawing.Size(880, 520);
            this.gbSprzedaz.Text = "Dokumenty pojazdu";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(8, 18);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(30, 13);
            this.label30.Text = "Od:";
            // 
            // dtSprzOd
            // 
            this.dtSprzOd.CustomFormat = "yyyy-MM-dd";
            this.dtSprzOd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSprzOd.Location = new System.Drawing.Point(44, 18);
            this.dtSprzOd.Name = "dtSprzOd";
            this.dtSprzOd.Size = new System.Drawing.Size(110, 20);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(160, 18);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(30, 13);
            this.label31.Text = "Do:";
            // 
            // dtSprzDo
            // 
            this.dtSprzDo.CustomFormat = "yyyy-MM-dd";
            this.dtSprzDo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSprzDo.Location = new System.Drawing.Point(196, 18);
            this.dtSprzDo.Name = "dtSprzDo";
            this.dtSprzDo.Size = new System.Drawing.Size(110, 20);
            // 
            // laSprzWylicz
            // 
            this.laSprzWylicz.Location = new System.Drawing.Point(312, 18);
            this.laSprzWylicz.Name = "laSprzWylicz";
            this.laSprzWylicz.Size = new System.Drawing.Size(60, 13);
            this.laSprzWylicz.Text = "Wylicz";
            this.laSprzWylicz.Click += new System.EventHandler(this.laSprzWylicz_Click);
            // 
            // btKosztyWylicz
            // 
            this.btKosztyWylicz.Location = new System.Drawing.Point(378, 18);
            this.btKosztyWylicz.Name = "btKosztyWylicz";
            this.btKosztyWylicz.Size = new System.Drawing.Size(140, 25);
            this.btKosztyWylicz.Text = "Historia rezerwacji";
            this.btKosztyWylicz.Click += new System.EventHandler(this.btKosztyWylicz_Click);
            // 
            // btKosztyWyliczWszystkie
            // 
            this.btKosztyWyliczWszystkie.Location = new System.Drawing.Point(524, 18);
            this.btKosztyWyliczWszystkie.Name = "btKosztyWyliczWszystkie";
            this.btKosztyWyliczWszystkie.Size = new System.Drawing.Size(140, 25);
            this.btKosztyWyliczWszystkie.Text = "Historia wszystkich";
            this.btKosztyWyliczWszystkie.Click += new System.EventHandler(this.btKosztyWyliczWszystkie_Click);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(8, 49);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(100, 13);
            this.label32.Text = "Sprzedaż:";
            // 
            // dgvSprzedazFull
            // 
            this.dgvSprzedazFull.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSprzedazFull.AllowUserToAddRows = false;
            this.dgvSprzedazFull.AllowUserToDeleteRows = false;
            this.dgvSprzedazFull.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSprzedazFull.Location = new System.Drawing.Point(8, 68);
            this.dgvSprzedazFull.Name = "dgvSprzedazFull";
            this.dgvSprzedazFull.Size = new System.Drawing.Size(860, 200);
            this.dgvSprzedazFull.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSprzedazFull_CellDoubleClick);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(8, 274);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(100, 13);
            this.label33.Text = "Zakup i koszty:";
            // 
            // dgvZakupFull
            // 
            this.dgvZakupFull.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvZakupFull.AllowUserToAddRows = false;
            this.dgvZakupFull.AllowUserToDeleteRows = false;
            this.dgvZakupFull.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvZakupFull.Location = new System.Drawing.Point(8, 293);
            this.dgvZakupFull.Name = "dgvZakupFull";
            this.dgvZakupFull.Size = new System.Drawing.Size(860, 200);
            this.dgvZakupFull.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvZakupFull_CellDoubleClick);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dgvInneCeny);
            this.tabPage3.Controls.Add(this.btInneCenyUsun);
            this.tabPage3.Controls.Add(this.btInneCenyPopraw);
            this.tabPage3.Controls.Add(this.btInneCenyAdd);
            this.tabPage3.Controls.Add(this.label43);
            this.tabPage3.Controls.Add(this.nrPriorytet);
            this.tabPage3.Controls.Add(this.label42);
            this.tabPage3.Controls.Add(this.nrCenaBruttoMiesiac);
            this.tabPage3.Controls.Add(this.label41);
            this.tabPage3.Controls.Add(this.nrCenaNettoMiesiac);
            this.tabPage3.Controls.Add(this.label40);
            this.tabPage3.Controls.Add(this.cbGrCenowa);
            this.tabPage3.Controls.Add(this.label39);
            this.tabPage3.Controls.Add(this.nrCenaBruttoGodzina);
            this.tabPage3.Controls.Add(this.label38);
            this.tabPage3.Controls.Add(this.nrCenaNettoGodzina);
            this.tabPage3.Controls.Add(this.label37);
            this.tabPage3.Controls.Add(this.nrKaucja);
            this.tabPage3.Controls.Add(this.label36);
            this.tabPage3.Controls.Add(this.nrCenaBrutto);
            this.tabPage3.Controls.Add(this.label35);
            this.tabPage3.Controls.Add(this.nrCenaNetto);
            this.tabPage3.Controls.Add(this.label34);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Ceny";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(8, 8);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(90, 13);
            this.label34.Text = "Doba netto:";
            // 
            // nrCenaNetto
            // 
            this.nrCenaNetto.DecimalPlaces = 2;
            this.nrCenaNetto.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrCenaNetto.ThousandsSeparator = true;
            this.nrCenaNetto.Location = new System.Drawing.Point(104, 8);
            this.nrCenaNetto.Name = "nrCenaNetto";
            this.nrCenaNetto.Size = new System.Drawing.Size(100, 20);
            this.nrCenaNetto.ValueChanged += new System.EventHandler(this.nrCenaNetto_ValueChanged);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(210, 8);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(50, 13);
            this.label35.Text = "brutto:";
            // 
            // nrCenaBrutto
            // 
            this.nrCenaBrutto.DecimalPlaces = 2;
            this.nrCenaBrutto.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrCenaBrutto.ThousandsSeparator = true;
            this.nrCenaBrutto.Location = new System.Drawing.Point(266, 8);
            this.nrCenaBrutto.Name = "nrCenaBrutto";
            this.nrCenaBrutto.Size = new System.Drawing.Size(100, 20);
            this.nrCenaBrutto.ValueChanged += new System.EventHandler(this.nrCenaBrutto_ValueChanged);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(372, 8);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(60, 13);
            this.label36.Text = "Kaucja:";
            // 
            // nrKaucja
            // 
            this.nrKaucja.DecimalPlaces = 2;
            this.nrKaucja.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrKaucja.ThousandsSeparator = true;
            this.nrKaucja.Location = new System.Drawing.Point(438, 8);
            this.nrKaucja.Name = "nrKaucja";
            this.nrKaucja.Size = new System.Drawing.Size(100, 20);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(8, 34);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(90, 13);
            this.label37.Text = "Godz. netto:";
            // 
            // nrCenaNettoGodzina
            // 
            this.nrCenaNettoGodzina.DecimalPlaces = 2;
            this.nrCenaNettoGodzina.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrCenaNettoGodzina.ThousandsSeparator = true;
            this.nrCenaNettoGodzina.Location = new System.Drawing.Point(104, 34);
            this.nrCenaNettoGodzina.Name = "nrCenaNettoGodzina";
            this.nrCenaNettoGodzina.Size = new System.Drawing.Size(100, 20);
            this.nrCenaNettoGodzina.ValueChanged += new System.EventHandler(this.nrCenaNettoGodzina_ValueChanged);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(210, 34);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(50, 13);
            this.label38.Text = "brutto:";
            // 
            // nrCenaBruttoGodzina
            // 
            this.nrCenaBruttoGodzina.DecimalPlaces = 2;
            this.nrCenaBruttoGodzina.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrCenaBruttoGodzina.ThousandsSeparator = true;
            this.nrCenaBruttoGodzina.Location = new System.Drawing.Point(266, 34);
            this.nrCenaBruttoGodzina.Name = "nrCenaBruttoGodzina";
            this.nrCenaBruttoGodzina.Size = new System.Drawing.Size(100, 20);
            this.nrCenaBruttoGodzina.ValueChanged += new System.EventHandler(this.nrCenaBruttoGodzina_ValueChanged);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(372, 34);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(60, 13);
            this.label39.Text = "Grupa cen.:";
            // 
            // cbGrCenowa
            // 
            this.cbGrCenowa.Location = new System.Drawing.Point(438, 34);
            this.cbGrCenowa.Name = "cbGrCenowa";
            this.cbGrCenowa.Size = new System.Drawing.Size(150, 21);
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(8, 61);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(90, 13);
            this.label40.Text = "M-c netto:";
            // 
            // nrCenaNettoMiesiac
            // 
            this.nrCenaNettoMiesiac.DecimalPlaces = 2;
            this.nrCenaNettoMiesiac.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrCenaNettoMiesiac.ThousandsSeparator = true;
            this.nrCenaNettoMiesiac.Location = new System.Drawing.Point(104, 61);
            this.nrCenaNettoMiesiac.Name = "nrCenaNettoMiesiac";
            this.nrCenaNettoMiesiac.Size = new System.Drawing.Size(100, 20);
            this.nrCenaNettoMiesiac.ValueChanged += new System.EventHandler(this.nrCenaNettoMiesiac_ValueChanged);
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(210, 61);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(50, 13);
            this.label41.Text = "brutto:";
            // 
            // nrCenaBruttoMiesiac
            // 
            this.nrCenaBruttoMiesiac.DecimalPlaces = 2;
            this.nrCenaBruttoMiesiac.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrCenaBruttoMiesiac.ThousandsSeparator = true;
            this.nrCenaBruttoMiesiac.Location = new System.Drawing.Point(266, 61);
            this.nrCenaBruttoMiesiac.Name = "nrCenaBruttoMiesiac";
            this.nrCenaBruttoMiesiac.Size = new System.Drawing.Size(100, 20);
            this.nrCenaBruttoMiesiac.ValueChanged += new System.EventHandler(this.nrCenaBruttoMiesiac_ValueChanged);
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(372, 61);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(60, 13);
            this.label42.Text = "Priorytet:";
            // 
            // nrPriorytet
            // 
            this.nrPriorytet.DecimalPlaces = 0;
            this.nrPriorytet.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrPriorytet.Location = new System.Drawing.Point(438, 61);
            this.nrPriorytet.Name = "nrPriorytet";
            this.nrPriorytet.Size = new System.Drawing.Size(60, 20);
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(8, 87);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(90, 13);
            this.label43.Text = "Inne ceny:";
            // 
            // btInneCenyAdd
            // 
            this.btInneCenyAdd.Location = new System.Drawing.Point(104, 87);
            this.btInneCenyAdd.Name = "btInneCenyAdd";
            this.btInneCenyAdd.Size = new System.Drawing.Size(70, 25);
            this.btInneCenyAdd.Text = "Dodaj";
            this.btInneCenyAdd.Click += new System.EventHandler(this.btInneCenyAdd_Click);
            // 
            // btInneCenyPopraw
            // 
            this.btInneCenyPopraw.Location = new System.Drawing.Point(180, 87);
            this.btInneCenyPopraw.Name = "btInneCenyPopraw";
            this.btInneCenyPopraw.Size = new System.Drawing.Size(70, 25);
            this.btInneCenyPopraw.Text = "Popraw";
            this.btInneCenyPopraw.Click += new System.EventHandler(this.btInneCenyPopraw_Click);
            // 
            // btInneCenyUsun
            // 
            this.btInneCenyUsun.Location = new System.Drawing.Point(256, 87);
            this.btInneCenyUsun.Name = "btInneCenyUsun";
            this.btInneCenyUsun.Size = new System.Drawing.Size(70, 25);
            this.btInneCenyUsun.Text = "Usuń";
            this.btInneCenyUsun.Click += new System.EventHandler(this.btInneCenyUsun_Click);
            // 
            // dgvInneCeny
            // 
            this.dgvInneCeny.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInneCeny.AllowUserToAddRows = false;
            this.dgvInneCeny.AllowUserToDeleteRows = false;
            this.dgvInneCeny.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInneCeny.Location = new System.Drawing.Point(8, 118);
            this.dgvInneCeny.Name = "dgvInneCeny";
            this.dgvInneCeny.Size = new System.Drawing.Size(400, 250);
            this.dgvInneCeny.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInneCeny_CellDoubleClick);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.pcPowiadomieniaNp);
            this.tabPage4.Controls.Add(this.label52);
            this.tabPage4.Controls.Add(this.nrWypKredytWykup);
            this.tabPage4.Controls.Add(this.label51);
            this.tabPage4.Controls.Add(this.nrWypKredytKwota);
            this.tabPage4.Controls.Add(this.label50);
            this.tabPage4.Controls.Add(this.dtWypKredytKoniec);
            this.tabPage4.Controls.Add(this.label49);
            this.tabPage4.Controls.Add(this.pcPowiadomieniaGw);
            this.tabPage4.Controls.Add(this.dtDzisGwar);
            this.tabPage4.Controls.Add(this.dtGwarancja);
            this.tabPage4.Controls.Add(this.label25);
            this.tabPage4.Controls.Add(this.nrKosztNabyciaNetto);
            this.tabPage4.Controls.Add(this.label48);
            this.tabPage4.Controls.Add(this.dtDzisNabycie);
            this.tabPage4.Controls.Add(this.dtNabycia);
            this.tabPage4.Controls.Add(this.label47);
            this.tabPage4.Controls.Add(this.nrPrzegladOkresowyLicznik);
            this.tabPage4.Controls.Add(this.label46);
            this.tabPage4.Controls.Add(this.pcPowiadomieniaPod);
            this.tabPage4.Controls.Add(this.dtDzisOkres);
            this.tabPage4.Controls.Add(this.dtPrzegladOkresowy);
            this.tabPage4.Controls.Add(this.label9);
            this.tabPage4.Controls.Add(this.pcPowiadomieniaPot);
            this.tabPage4.Controls.Add(this.dtDzisTech);
            this.tabPage4.Controls.Add(this.dtPrzegladTechniczny);
            this.tabPage4.Controls.Add(this.label8);
            this.tabPage4.Controls.Add(this.pcPrzeniesOc);
            this.tabPage4.Controls.Add(this.pcPowiadomieniaAc);
            this.tabPage4.Controls.Add(this.dtDzisAc);
            this.tabPage4.Controls.Add(this.dtUbezpieczenieAc);
            this.tabPage4.Controls.Add(this.label44);
            this.tabPage4.Controls.Add(this.nrUbezpKwota);
            this.tabPage4.Controls.Add(this.label45);
            this.tabPage4.Controls.Add(this.pcPowiadomieniaOc);
            this.tabPage4.Controls.Add(this.dtDzisOc);
            this.tabPage4.Controls.Add(this.dtUbezpieczenie);
            this.tabPage4.Controls.Add(this.label13);
            this.tabPage4.Controls.Add(this.dtDzis);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Terminy";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dtDzis
            // 
            this.dtDzis.Location = new System.Drawing.Point(8, 8);
            this.dtDzis.Name = "dtDzis";
            this.dtDzis.Size = new System.Drawing.Size(200, 13);
            this.dtDzis.Text = "Ustaw wszystkie na dziś";
            this.dtDzis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.dtDzis_LinkClicked);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 27);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(120, 13);
            this.label13.Text = "Ubezpieczenie OC:";
            // 
            // dtUbezpieczenie
            // 
            this.dtUbezpieczenie.CustomFormat = "yyyy-MM-dd";
            this.dtUbezpieczenie.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtUbezpieczenie.Location = new System.Drawing.Point(134, 27);
            this.dtUbezpieczenie.Name = "dtUbezpieczenie";
            this.dtUbezpieczenie.Size = new System.Drawing.Size(110, 20);
            // 
            // dtDzisOc
            // 
            this.dtDzisOc.Location = new System.Drawing.Point(250, 27);
            this.dtDzisOc.Name = "dtDzisOc";
            this.dtDzisOc.Size = new System.Drawing.Size(50, 25);
            this.dtDzisOc.Text = "Dziś";
            this.dtDzisOc.Click += new System.EventHandler(this.dtDzisOc_Click);
            // 
            // pcPowiadomieniaOc
            // 
            this.pcPowiadomieniaOc.Location = new System.Drawing.Point(306, 27);
            this.pcPowiadomieniaOc.Name = "pcPowiadomieniaOc";
            this.pcPowiadomieniaOc.Size = new System.Drawing.Size(20, 20);
            this.pcPowiadomieniaOc.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pcPowiadomieniaOc.Click += new System.EventHandler(this.pcPowiadomieniaOc_Click);
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(332, 27);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(50, 13);
            this.label45.Text = "Kwota:";
            // 
            // nrUbezpKwota
            // 
            this.nrUbezpKwota.DecimalPlaces = 2;
            this.nrUbezpKwota.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrUbezpKwota.ThousandsSeparator = true;
            this.nrUbezpKwota.Location = new System.Drawing.Point(388, 27);
            this.nrUbezpKwota.Name = "nrUbezpKwota";
            this.nrUbezpKwota.Size = new System.Drawing.Size(100, 20);
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(8, 58);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(120, 13);
            this.label44.Text = "Ubezpieczenie AC:";
            // 
            // dtUbezpieczenieAc
            // 
            this.dtUbezpieczenieAc.CustomFormat = "yyyy-MM-dd";
            this.dtUbezpieczenieAc.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtUbezpieczenieAc.Location = new System.Drawing.Point(134, 58);
            this.dtUbezpieczenieAc.Name = "dtUbezpieczenieAc";
            this.dtUbezpieczenieAc.Size = new System.Drawing.Size(110, 20);
            // 
            // dtDzisAc
            // 
            this.dtDzisAc.Location = new System.Drawing.Point(250, 58);
            this.dtDzisAc.Name = "dtDzisAc";
            this.dtDzisAc.Size = new System.Drawing.Size(50, 25);
            this.dtDzisAc.Text = "Dziś";
            this.dtDzisAc.Click += new System.EventHandler(this.dtDzisAc_Click);
            // 
            // pcPowiadomieniaAc
            // 
            this.pcPowiadomieniaAc.Location = new System.Drawing.Point(306, 58);
            this.pcPowiadomieniaAc.Name = "pcPowiadomieniaAc";
            this.pcPowiadomieniaAc.Size = new System.Drawing.Size(20, 20);
            this.pcPowiadomieniaAc.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pcPowiadomieniaAc.Click += new System.EventHandler(this.pcPowiadomieniaAc_Click);
            // 
            // pcPrzeniesOc
            // 
            this.pcPrzeniesOc.Location = new System.Drawing.Point(332, 58);
            this.pcPrzeniesOc.Name = "pcPrzeniesOc";
            this.pcPrzeniesOc.Size = new System.Drawing.Size(20, 20);
            this.pcPrzeniesOc.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pcPrzeniesOc.Click += new System.EventHandler(this.pcPrzeniesOc_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 89);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 13);
            this.label8.Text = "Przegląd techniczny:";
            // 
            // dtPrzegladTechniczny
            // 
            this.dtPrzegladTechniczny.CustomFormat = "yyyy-MM-dd";
            this.dtPrzegladTechniczny.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPrzegladTechniczny.Location = new System.Drawing.Point(134, 89);
            this.dtPrzegladTechniczny.Name = "dtPrzegladTechniczny";
            this.dtPrzegladTechniczny.Size = new System.Drawing.Size(110, 20);
            // 
            // dtDzisTech
            // 
            this.dtDzisTech.Location = new System.Drawing.Point(250, 89);
            this.dtDzisTech.Name = "dtDzisTech";
            this.dtDzisTech.Size = new System.Drawing.Size(50, 25);
            this.dtDzisTech.Text = "Dziś";
            this.dtDzisTech.Click += new System.EventHandler(this.dtDzisTech_Click);
            // 
            // pcPowiadomieniaPot
            // 
            this.pcPowiadomieniaPot.Location = new System.Drawing.Point(306, 89);
            this.pcPowiadomieniaPot.Name = "pcPowiadomieniaPot";
            this.pcPowiadomieniaPot.Size = new System.Drawing.Size(20, 20);
            this.pcPowiadomieniaPot.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pcPowiadomieniaPot.Click += new System.EventHandler(this.pcPowiadomieniaPot_Click);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 120);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 13);
            this.label9.Text = "Przegląd okresowy:";
            // 
            // dtPrzegladOkresowy
            // 
            this.dtPrzegladOkresowy.CustomFormat = "yyyy-MM-dd";
            this.dtPrzegladOkresowy.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPrzegladOkresowy.Location = new System.Drawing.Point(134, 120);
            this.dtPrzegladOkresowy.Name = "dtPrzegladOkresowy";
            this.dtPrzegladOkresowy.Size = new System.Drawing.Size(110, 20);
            // 
            // dtDzisOkres
            // 
            this.dtDzisOkres.Location = new System.Drawing.Point(250, 120);
            this.dtDzisOkres.Name = "dtDzisOkres";
            this.dtDzisOkres.Size = new System.Drawing.Size(50, 25);
            this.dtDzisOkres.Text = "Dziś";
            this.dtDzisOkres.Click += new System.EventHandler(this.dtDzisOkres_Click);
            // 
            // pcPowiadomieniaPod
            // 
            this.pcPowiadomieniaPod.Location = new System.Drawing.Point(306, 120);
            this.pcPowiadomieniaPod.Name = "pcPowiadomieniaPod";
            this.pcPowiadomieniaPod.Size = new System.Drawing.Size(20, 20);
            this.pcPowiadomieniaPod.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pcPowiadomieniaPod.Click += new System.EventHandler(this.pcPowiadomieniaPod_Click);
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(332, 120);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(80, 13);
            this.label46.Text = "przy liczniku:";
            // 
            // nrPrzegladOkresowyLicznik
            // 
            this.nrPrzegladOkresowyLicznik.DecimalPlaces = 0;
            this.nrPrzegladOkresowyLicznik.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrPrzegladOkresowyLicznik.Location = new System.Drawing.Point(418, 120);
            this.nrPrzegladOkresowyLicznik.Name = "nrPrzegladOkresowyLicznik";
            this.nrPrzegladOkresowyLicznik.Size = new System.Drawing.Size(100, 20);
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(8, 151);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(120, 13);
            this.label47.Text = "Data nabycia:";
            // 
            // dtNabycia
            // 
            this.dtNabycia.CustomFormat = "yyyy-MM-dd";
            this.dtNabycia.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtNabycia.Location = new System.Drawing.Point(134, 151);
            this.dtNabycia.Name = "dtNabycia";
            this.dtNabycia.Size = new System.Drawing.Size(110, 20);
            this.dtNabycia.ValueChanged += new System.EventHandler(this.dtNabycia_ValueChanged);
            // 
            // dtDzisNabycie
            // 
            this.dtDzisNabycie.Location = new System.Drawing.Point(250, 151);
            this.dtDzisNabycie.Name = "dtDzisNabycie";
            this.dtDzisNabycie.Size = new System.Drawing.Size(50, 25);
            this.dtDzisNabycie.Text = "Dziś";
            this.dtDzisNabycie.Click += new System.EventHandler(this.dtDzisNabycie_Click);
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(306, 151);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(80, 13);
            this.label48.Text = "Koszt netto:";
            // 
            // nrKosztNabyciaNetto
            // 
            this.nrKosztNabyciaNetto.DecimalPlaces = 2;
            this.nrKosztNabyciaNetto.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrKosztNabyciaNetto.ThousandsSeparator = true;
            this.nrKosztNabyciaNetto.Location = new System.Drawing.Point(392, 151);
            this.nrKosztNabyciaNetto.Name = "nrKosztNabyciaNetto";
            this.nrKosztNabyciaNetto.Size = new System.Drawing.Size(100, 20);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(8, 182);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(120, 13);
            this.label25.Text = "Gwarancja:";
            // 
            // dtGwarancja
            // 
            this.dtGwarancja.CustomFormat = "yyyy-MM-dd";
            this.dtGwarancja.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtGwarancja.Location = new System.Drawing.Point(134, 182);
            this.dtGwarancja.Name = "dtGwarancja";
            this.dtGwarancja.Size = new System.Drawing.Size(110, 20);
            // 
            // dtDzisGwar
            // 
            this.dtDzisGwar.Location = new System.Drawing.Point(250, 182);
            this.dtDzisGwar.Name = "dtDzisGwar";
            this.dtDzisGwar.Size = new System.Drawing.Size(50, 25);
            this.dtDzisGwar.Text = "Dziś";
            this.dtDzisGwar.Click += new System.EventHandler(this.dtDzisGwar_Click);
            // 
            // pcPowiadomieniaGw
            // 
            this.pcPowiadomieniaGw.Location = new System.Drawing.Point(306, 182);
            this.pcPowiadomieniaGw.Name = "pcPowiadomieniaGw";
            this.pcPowiadomieniaGw.Size = new System.Drawing.Size(20, 20);
            this.pcPowiadomieniaGw.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pcPowiadomieniaGw.Click += new System.EventHandler(this.pcPowiadomieniaGw_Click);
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(8, 213);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(120, 13);
            this.label49.Text = "Kredyt/leasing do:";
            // 
            // dtWypKredytKoniec
            // 
            this.dtWypKredytKoniec.CustomFormat = "yyyy-MM-dd";
            this.dtWypKredytKoniec.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtWypKredytKoniec.Location = new System.Drawing.Point(134, 213);
            this.dtWypKredytKoniec.Name = "dtWypKredytKoniec";
            this.dtWypKredytKoniec.Size = new System.Drawing.Size(110, 20);
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(250, 213);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(40, 13);
            this.label50.Text = "Rata:";
            // 
            // nrWypKredytKwota
            // 
            this.nrWypKredytKwota.DecimalPlaces = 2;
            this.nrWypKredytKwota.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrWypKredytKwota.ThousandsSeparator = true;
            this.nrWypKredytKwota.Location = new System.Drawing.Point(296, 213);
            this.nrWypKredytKwota.Name = "nrWypKredytKwota";
            this.nrWypKredytKwota.Size = new System.Drawing.Size(100, 20);
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(402, 213);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(50, 13);
            this.label51.Text = "Wykup:";
            // 
            // nrWypKredytWykup
            // 
            this.nrWypKredytWykup.DecimalPlaces = 2;
            this.nrWypKredytWykup.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
            this.nrWypKredytWykup.ThousandsSeparator = true;
            this.nrWypKredytWykup.Location = new System.Drawing.Point(458, 213);
            this.nrWypKredytWykup.Name = "nrWypKredytWykup";
            this.nrWypKredytWykup.Size = new System.Drawing.Size(100, 20);
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(8, 239);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(120, 13);
            this.label52.Text = "Powiadomienie:";
            // 
            // pcPowiadomieniaNp
            // 
            this.pcPowiadomieniaNp.Location = new System.Drawing.Point(134, 239);
            this.pcPowiadomieniaNp.Name = "pcPowiadomieniaNp";
            this.pcPowiadomieniaNp.Size = new System.Drawing.Size(20, 20);
            this.pcPowiadomieniaNp.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pcPowiadomieniaNp.Click += new System.EventHandler(this.pcPowiadomieniaNp_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.dgvPolaWlasne);
            this.tabPage5.Controls.Add(this.cbPolaWlasne);
            this.tabPage5.Controls.Add(this.chPolaWlasneAll);
            this.tabPage5.Controls.Add(this.textPw4);
            this.tabPage5.Controls.Add(this.label56);
            this.tabPage5.Controls.Add(this.textPw3);
            this.tabPage5.Controls.Add(this.label55);
            this.tabPage5.Controls.Add(this.textPw2);
            this.tabPage5.Controls.Add(this.label54);
            this.tabPage5.Controls.Add(this.textPw1);
            this.tabPage5.Controls.Add(this.label53);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Pola własne";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(8, 8);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(60, 13);
            this.label53.Text = "Pole 1:";
            // 
            // textPw1
            // 
            this.textPw1.Location = new System.Drawing.Point(74, 8);
            this.textPw1.Name = "textPw1";
            this.textPw1.Size = new System.Drawing.Size(160, 20);
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(240, 8);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(60, 13);
            this.label54.Text = "Pole 2:";
            // 
            // textPw2
            // 
            this.textPw2.Location = new System.Drawing.Point(306, 8);
            this.textPw2.Name = "textPw2";
            this.textPw2.Size = new System.Drawing.Size(160, 20);
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(8, 34);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(60, 13);
            this.label55.Text = "Pole 3:";
            // 
            // textPw3
            // 
            this.textPw3.Location = new System.Drawing.Point(74, 34);
            this.textPw3.Name = "textPw3";
            this.textPw3.Size = new System.Drawing.Size(160, 20);
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(240, 34);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(60, 13);
            this.label56.Text = "Pole 4:";
            // 
            // textPw4
            // 
            this.textPw4.Location = new System.Drawing.Point(306, 34);
            this.textPw4.Name = "textPw4";
            this.textPw4.Size = new System.Drawing.Size(160, 20);
            // 
            // chPolaWlasneAll
            // 
            this.chPolaWlasneAll.Location = new System.Drawing.Point(8, 60);
            this.chPolaWlasneAll.Name = "chPolaWlasneAll";
            this.chPolaWlasneAll.Size = new System.Drawing.Size(130, 17);
            this.chPolaWlasneAll.Text = "Pokaż wszystkie";
            this.chPolaWlasneAll.CheckedChanged += new System.EventHandler(this.chPolaWlasneAll_CheckedChanged);
            // 
            // cbPolaWlasne
            // 
            this.cbPolaWlasne.Location = new System.Drawing.Point(144, 60);
            this.cbPolaWlasne.Name = "cbPolaWlasne";
            this.cbPolaWlasne.Size = new System.Drawing.Size(150, 21);
            this.cbPolaWlasne.Visible = false;
            this.cbPolaWlasne.DropDownClosed += new System.EventHandler(this.cbPolaWlasne_DropDownClosed);
            this.cbPolaWlasne.SelectedIndexChanged += new System.EventHandler(this.cbPolaWlasne_SelectedIndexChanged);
            // 
            // dgvPolaWlasne
            // 
            this.dgvPolaWlasne.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPolaWlasne.Location = new System.Drawing.Point(8, 87);
            this.dgvPolaWlasne.Name = "dgvPolaWlasne";
            this.dgvPolaWlasne.Size = new System.Drawing.Size(600, 380);
            this.dgvPolaWlasne.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPolaWlasne_CellClick);
            this.dgvPolaWlasne.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPolaWlasne_CellEndEdit);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.dgvFoto);
            this.tabPage6.Controls.Add(this.label23);
            this.tabPage6.Controls.Add(this.btFotoUsun);
            this.tabPage6.Controls.Add(this.btFotoPopraw);
            this.tabPage6.Controls.Add(this.btFotoDodaj);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "Zdjęcia i pliki";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // btFotoDodaj
            // 
            this.btFotoDodaj.Location = new System.Drawing.Point(8, 8);
            this.btFotoDodaj.Name = "btFotoDodaj";
            this.btFotoDodaj.Size = new System.Drawing.Size(80, 25);
            this.btFotoDodaj.Text = "Dodaj";
            this.btFotoDodaj.Click += new System.EventHandler(this.btFotoDodaj_Click);
            // 
            // btFotoPopraw
            // 
            this.btFotoPopraw.Location = new System.Drawing.Point(94, 8);
            this.btFotoPopraw.Name = "btFotoPopraw";
            this.btFotoPopraw.Size = new System.Drawing.Size(80, 25);
            this.btFotoPopraw.Text = "Popraw";
            this.btFotoPopraw.Click += new System.EventHandler(this.btFotoPopraw_Click);
            // 
            // btFotoUsun
            // 
            this.btFotoUsun.Location = new System.Drawing.Point(180, 8);
            this.btFotoUsun.Name = "btFotoUsun";
            this.btFotoUsun.Size = new System.Drawing.Size(80, 25);
            this.btFotoUsun.Text = "Usuń";
            this.btFotoUsun.Click += new System.EventHandler(this.btFotoUsun_Click);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(266, 8);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(160, 13);
            this.label23.Text = "Zapisz szerokości kolumn";
            this.label23.Click += new System.EventHandler(this.label23_Click);
            // 
            // dgvFoto
            // 
            this.dgvFoto.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFoto.AllowUserToAddRows = false;
            this.dgvFoto.AllowUserToDeleteRows = false;
            this.dgvFoto.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFoto.Location = new System.Drawing.Point(8, 39);
            this.dgvFoto.Name = "dgvFoto";
            this.dgvFoto.Columns.Add(new System.Windows.Forms.DataGridViewImageColumn { Name = "Zdjęcie", HeaderText = "Zdjęcie", DataPropertyName = "Zdjęcie" });
            this.dgvFoto.Size = new System.Drawing.Size(880, 480);
            this.dgvFoto.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvFoto_DataError);
            this.dgvFoto.RowHeightChanged += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvFoto_RowHeightChanged);
            this.dgvFoto.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFoto_CellClick);
            this.dgvFoto.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFoto_CellDoubleClick);
            // 
            // pojazdyAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 640);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panelDol);
            this.KeyPreview = true;
            this.Name = "pojazdyAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pojazd";
            this.Load += new System.EventHandler(this.pojazdyAdd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFoto)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPolaWlasne)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcPowiadomieniaNp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrWypKredytWykup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrWypKredytKwota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcPowiadomieniaGw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrKosztNabyciaNetto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPrzegladOkresowyLicznik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcPowiadomieniaPod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcPowiadomieniaPot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcPrzeniesOc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcPowiadomieniaAc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrUbezpKwota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcPowiadomieniaOc)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInneCeny)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPriorytet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaBruttoMiesiac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaNettoMiesiac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaBruttoGodzina)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaNettoGodzina)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrKaucja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaBrutto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaNetto)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZakupFull)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSprzedazFull)).EndInit();
            this.gbSprzedaz.ResumeLayout(false);
            this.gbSprzedaz.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcSMSszybkiKh)).EndInit();
            this.panelKolor.ResumeLayout(false);
            this.panelKolor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrZbiornik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrIloscOsob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcUzupelnijModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcUzupelnij)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.panelDol.ResumeLayout(false);
            this.panelDol.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panelDol;
        private System.Windows.Forms.Button bt_zapisz;
        private System.Windows.Forms.CheckBox chSamochodyAddPodpowidz;
        private System.Windows.Forms.CheckBox chUzupelniaj;
        private System.Windows.Forms.CheckBox chUzupelnijSzukaniem;
        private System.Windows.Forms.TextBox fz;
        private System.Windows.Forms.RichTextBox rGtInsert;
        private System.Windows.Forms.RichTextBox rGtUpdate;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textSymbol;
        private System.Windows.Forms.Label laSymbolGeneruj;
        private System.Windows.Forms.CheckBox chGenerujSymbolPojazd;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textRej;
        private System.Windows.Forms.PictureBox pcUzupelnij;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox cbRodzaj;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox cbNadwozie;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbOddzial;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox textMarka;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox textModel;
        private System.Windows.Forms.PictureBox pcUzupelnijModel;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox textNrVin;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox textPojemnosc;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.ComboBox cbPaliwo;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox textRokprod;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.TextBox textMoc;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown nrIloscOsob;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown nrZbiornik;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textPrzebieg;
        private System.Windows.Forms.CheckBox chHak;
        private System.Windows.Forms.CheckBox chKlima;
        private System.Windows.Forms.CheckBox chZastepcze;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Panel panelKolor;
        private System.Windows.Forms.CheckBox chAktywny;
        private System.Windows.Forms.CheckBox chAktywnyWyposazenie;
        private System.Windows.Forms.CheckBox chAktywnyWww;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textWwwGps;
        private System.Windows.Forms.Button btWwwGps;
        private System.Windows.Forms.Label label20;
        public System.Windows.Forms.TextBox textOpis;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textOpisUkryty;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.TextBox textOpisWww;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btOdbiorca;
        private System.Windows.Forms.Button btInfo;
        public System.Windows.Forms.TextBox textKhId;
        private System.Windows.Forms.Label lbSymbol;
        private System.Windows.Forms.Label lbNazwa;
        private System.Windows.Forms.Label lbNip;
        private System.Windows.Forms.Label lbMiasto;
        private System.Windows.Forms.Label lbUlica;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textTelefon;
        private System.Windows.Forms.PictureBox pcSMSszybkiKh;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textEmail;
        private System.Windows.Forms.Button btAutodata;
        private System.Windows.Forms.LinkLabel liMidZmien;
        public System.Windows.Forms.TextBox textMid;
        private System.Windows.Forms.Button btCzytnik;
        private System.Windows.Forms.LinkLabel liCzytnik;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox gbSprzedaz;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.DateTimePicker dtSprzOd;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.DateTimePicker dtSprzDo;
        private System.Windows.Forms.Label laSprzWylicz;
        private System.Windows.Forms.Button btKosztyWylicz;
        private System.Windows.Forms.Button btKosztyWyliczWszystkie;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.DataGridView dgvSprzedazFull;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.DataGridView dgvZakupFull;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.NumericUpDown nrCenaNetto;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.NumericUpDown nrCenaBrutto;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.NumericUpDown nrKaucja;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.NumericUpDown nrCenaNettoGodzina;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.NumericUpDown nrCenaBruttoGodzina;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox cbGrCenowa;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.NumericUpDown nrCenaNettoMiesiac;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.NumericUpDown nrCenaBruttoMiesiac;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.NumericUpDown nrPriorytet;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Button btInneCenyAdd;
        private System.Windows.Forms.Button btInneCenyPopraw;
        private System.Windows.Forms.Button btInneCenyUsun;
        private System.Windows.Forms.DataGridView dgvInneCeny;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.LinkLabel dtDzis;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DateTimePicker dtUbezpieczenie;
        private System.Windows.Forms.Button dtDzisOc;
        private System.Windows.Forms.PictureBox pcPowiadomieniaOc;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.NumericUpDown nrUbezpKwota;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.DateTimePicker dtUbezpieczenieAc;
        private System.Windows.Forms.Button dtDzisAc;
        private System.Windows.Forms.PictureBox pcPowiadomieniaAc;
        private System.Windows.Forms.PictureBox pcPrzeniesOc;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dtPrzegladTechniczny;
        private System.Windows.Forms.Button dtDzisTech;
        private System.Windows.Forms.PictureBox pcPowiadomieniaPot;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dtPrzegladOkresowy;
        private System.Windows.Forms.Button dtDzisOkres;
        private System.Windows.Forms.PictureBox pcPowiadomieniaPod;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.NumericUpDown nrPrzegladOkresowyLicznik;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.DateTimePicker dtNabycia;
        private System.Windows.Forms.Button dtDzisNabycie;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.NumericUpDown nrKosztNabyciaNetto;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.DateTimePicker dtGwarancja;
        private System.Windows.Forms.Button dtDzisGwar;
        private System.Windows.Forms.PictureBox pcPowiadomieniaGw;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.DateTimePicker dtWypKredytKoniec;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.NumericUpDown nrWypKredytKwota;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.NumericUpDown nrWypKredytWykup;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.PictureBox pcPowiadomieniaNp;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label53;
        public System.Windows.Forms.TextBox textPw1;
        private System.Windows.Forms.Label label54;
        public System.Windows.Forms.TextBox textPw2;
        private System.Windows.Forms.Label label55;
        public System.Windows.Forms.TextBox textPw3;
        private System.Windows.Forms.Label label56;
        public System.Windows.Forms.TextBox textPw4;
        private System.Windows.Forms.CheckBox chPolaWlasneAll;
        private System.Windows.Forms.ComboBox cbPolaWlasne;
        private System.Windows.Forms.DataGridView dgvPolaWlasne;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Button btFotoDodaj;
        private System.Windows.Forms.Button btFotoPopraw;
        private System.Windows.Forms.Button btFotoUsun;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.DataGridView dgvFoto;
    }
}
