namespace Program
{
    partial class KalendarzSerwisAdd
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KalendarzSerwisAdd));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtKalOd = new System.Windows.Forms.DateTimePicker();
            this.dtKalOdG = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtKalDo = new System.Windows.Forms.DateTimePicker();
            this.dtKalDoG = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cbStanowiska = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbMechanik = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cbWizyta = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbUzytkownik = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panelKolor = new System.Windows.Forms.Panel();
            this.gbKlient = new System.Windows.Forms.GroupBox();
            this.btOdbiorca = new System.Windows.Forms.Button();
            this.btInfo = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.lbSymbol = new System.Windows.Forms.Label();
            this.lbNazwa = new System.Windows.Forms.Label();
            this.lbMiasto = new System.Windows.Forms.Label();
            this.lbUlica = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbNip = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.textTelefon = new System.Windows.Forms.TextBox();
            this.pcTelKartotekaKh = new System.Windows.Forms.PictureBox();
            this.pcSMSszybkiKh = new System.Windows.Forms.PictureBox();
            this.label84 = new System.Windows.Forms.Label();
            this.cbOdebral = new System.Windows.Forms.ComboBox();
            this.btOdebralAdd = new System.Windows.Forms.Button();
            this.textKhId = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.cbZgloszenia = new System.Windows.Forms.ComboBox();
            this.button7 = new System.Windows.Forms.Button();
            this.rZgloszenieKlienta = new System.Windows.Forms.RichTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.rOpisSerwisu = new System.Windows.Forms.RichTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textZlTelefon = new System.Windows.Forms.TextBox();
            this.pcTelKartoteka = new System.Windows.Forms.PictureBox();
            this.pcTelPoprzedniaWizyta = new System.Windows.Forms.PictureBox();
            this.pcSMSszybki = new System.Windows.Forms.PictureBox();
            this.label38 = new System.Windows.Forms.Label();
            this.textEmail = new System.Windows.Forms.TextBox();
            this.pcEmail = new System.Windows.Forms.PictureBox();
            this.pcEmailPoprzedniaWizyta = new System.Windows.Forms.PictureBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textUwagi = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textUwagiUkryte = new System.Windows.Forms.TextBox();
            this.laZlPW1 = new System.Windows.Forms.Label();
            this.textZlPw1 = new System.Windows.Forms.TextBox();
            this.laZlPW2 = new System.Windows.Forms.Label();
            this.textZlPw2 = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textWiadomosc = new System.Windows.Forms.TextBox();
            this.lbZapiszSmsSzablon = new System.Windows.Forms.Label();
            this.btPowiadomienieSMS = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.chTrasa = new System.Windows.Forms.CheckBox();
            this.laTrasaKlient = new System.Windows.Forms.Label();
            this.textTrasaKlient = new System.Windows.Forms.TextBox();
            this.laTrasaMiasto = new System.Windows.Forms.Label();
            this.textTrasaMiasto = new System.Windows.Forms.TextBox();
            this.laTrasaUlica = new System.Windows.Forms.Label();
            this.textTrasaUlica = new System.Windows.Forms.TextBox();
            this.laTrasaUwagi = new System.Windows.Forms.Label();
            this.textTrasaUwagi = new System.Windows.Forms.TextBox();
            this.laTrasaWspolrzedne = new System.Windows.Forms.Label();
            this.textTrasaWspolrzedne = new System.Windows.Forms.TextBox();
            this.pcTrasaPrzepiszOdbiorce = new System.Windows.Forms.PictureBox();
            this.pcTrasaZnajdzWspolrzedne = new System.Windows.Forms.PictureBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.chAutomatOdbiorca = new System.Windows.Forms.CheckBox();
            this.chAutomatPojazd = new System.Windows.Forms.CheckBox();
            this.chPrzepiszNrZostatniejSerwis = new System.Windows.Forms.CheckBox();
            this.chPrzepiszEmailZostatniejSerwis = new System.Windows.Forms.CheckBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btPojazd = new System.Windows.Forms.Button();
            this.textPojNrRej = new System.Windows.Forms.TextBox();
            this.btPojazdKarta = new System.Windows.Forms.Button();
            this.btPojazdy = new System.Windows.Forms.Button();
            this.btHistoria = new System.Windows.Forms.Button();
            this.tpMarka = new System.Windows.Forms.Label();
            this.textPojMarka = new System.Windows.Forms.TextBox();
            this.tpModel = new System.Windows.Forms.Label();
            this.textPojModel = new System.Windows.Forms.TextBox();
            this.tpPojemnosc = new System.Windows.Forms.Label();
            this.textPojPojemnosc = new System.Windows.Forms.TextBox();
            this.tpMoc = new System.Windows.Forms.Label();
            this.textMoc = new System.Windows.Forms.TextBox();
            this.tpRokProd = new System.Windows.Forms.Label();
            this.textPojRokprod = new System.Windows.Forms.TextBox();
            this.tpRodzajPaliwa = new System.Windows.Forms.Label();
            this.textPojPaliwo = new System.Windows.Forms.TextBox();
            this.tpVin = new System.Windows.Forms.Label();
            this.textPojVin = new System.Windows.Forms.TextBox();
            this.tpW1 = new System.Windows.Forms.Label();
            this.textPojW1 = new System.Windows.Forms.TextBox();
            this.tpW2 = new System.Windows.Forms.Label();
            this.textPojW2 = new System.Windows.Forms.TextBox();
            this.tpW3 = new System.Windows.Forms.Label();
            this.textPojW3 = new System.Windows.Forms.TextBox();
            this.tpW4 = new System.Windows.Forms.Label();
            this.textPojW4 = new System.Windows.Forms.TextBox();
            this.tpPrzebieg = new System.Windows.Forms.Label();
            this.textPojID = new System.Windows.Forms.TextBox();
            this.laWizyty = new System.Windows.Forms.Label();
            this.laZlecenia = new System.Windows.Forms.Label();
            this.laSprzedaz = new System.Windows.Forms.Label();
            this.laPojazdy = new System.Windows.Forms.Label();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.dgvWizytyHistoria = new System.Windows.Forms.DataGridView();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.dgvZleceniaHistoria = new System.Windows.Forms.DataGridView();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.dgvSprzedazHistoria = new System.Windows.Forms.DataGridView();
            this.laZlecenie = new System.Windows.Forms.Label();
            this.cbZlecenieWybierz = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.textZlId = new System.Windows.Forms.TextBox();
            this.dgvNaglowek = new System.Windows.Forms.DataGridView();
            this.rGtInsert = new System.Windows.Forms.RichTextBox();
            this.rGtUpdate = new System.Windows.Forms.RichTextBox();
            this.rNaglowekWczytajNEXO = new System.Windows.Forms.RichTextBox();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.panelKolor.SuspendLayout();
            this.gbKlient.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcTelKartotekaKh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcSMSszybkiKh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcTelKartoteka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcTelPoprzedniaWizyta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcSMSszybki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcEmailPoprzedniaWizyta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcTrasaPrzepiszOdbiorce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcTrasaZnajdzWspolrzedne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWizytyHistoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZleceniaHistoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSprzedazHistoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaglowek)).BeginInit();
            this.SuspendLayout();
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dtKalOd);
            this.groupBox1.Controls.Add(this.dtKalOdG);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtKalDo);
            this.groupBox1.Controls.Add(this.dtKalDoG);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.cbStanowiska);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.cbMechanik);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.cbWizyta);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.cbUzytkownik);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.panelKolor);
            this.groupBox1.Location = new System.Drawing.Point(10, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(430, 130);
            this.groupBox1.Text = "Termin";
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.Text = "Od:";
            this.dtKalOd.Location = new System.Drawing.Point(75, 18);
            this.dtKalOd.Name = "dtKalOd";
            this.dtKalOd.Size = new System.Drawing.Size(105, 20);
            this.dtKalOd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtKalOd.CustomFormat = "yyyy-MM-dd";
            this.dtKalOd.ValueChanged += new System.EventHandler(this.dtKalOd_ValueChanged);
            this.dtKalOdG.Location = new System.Drawing.Point(185, 18);
            this.dtKalOdG.Name = "dtKalOdG";
            this.dtKalOdG.Size = new System.Drawing.Size(60, 21);
            this.dtKalOdG.Items.AddRange(new object[] {
            "06.00",
            "06.15",
            "06.30",
            "06.45",
            "07.00",
            "07.15",
            "07.30",
            "07.45",
            "08.00",
            "08.15",
            "08.30",
            "08.45",
            "09.00",
            "09.15",
            "09.30",
            "09.45",
            "10.00",
            "10.15",
            "10.30",
            "10.45",
            "11.00",
            "11.15",
            "11.30",
            "11.45",
            "12.00",
            "12.15",
            "12.30",
            "12.45",
            "13.00",
            "13.15",
            "13.30",
            "13.45",
            "14.00",
            "14.15",
            "14.30",
            "14.45",
            "15.00",
            "15.15",
            "15.30",
            "15.45",
            "16.00",
            "16.15",
            "16.30",
            "16.45",
            "17.00",
            "17.15",
            "17.30",
            "17.45",
            "18.00",
            "18.15",
            "18.30",
            "18.45",
            "19.00",
            "19.15",
            "19.30",
            "19.45",
            "20.00",
            "20.15",
            "20.30",
            "20.45",
            "21.00",
            "21.15",
            "21.30",
            "21.45",
            "22.00"});
            this.dtKalOdG.SelectedIndexChanged += new System.EventHandler(this.dtKalOdG_SelectedIndexChanged);
            this.label2.Location = new System.Drawing.Point(8, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.Text = "Do:";
            this.dtKalDo.Location = new System.Drawing.Point(75, 42);
            this.dtKalDo.Name = "dtKalDo";
            this.dtKalDo.Size = new System.Drawing.Size(105, 20);
            this.dtKalDo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtKalDo.CustomFormat = "yyyy-MM-dd";
            this.dtKalDo.ValueChanged += new System.EventHandler(this.dtKalDo_ValueChanged);
            this.dtKalDoG.Location = new System.Drawing.Point(185, 42);
            this.dtKalDoG.Name = "dtKalDoG";
            this.dtKalDoG.Size = new System.Drawing.Size(60, 21);
            this.dtKalDoG.Items.AddRange(new object[] {
            "06.00",
            "06.15",
            "06.30",
            "06.45",
            "07.00",
            "07.15",
            "07.30",
            "07.45",
            "08.00",
            "08.15",
            "08.30",
            "08.45",
            "09.00",
            "09.15",
            "09.30",
            "09.45",
            "10.00",
            "10.15",
            "10.30",
            "10.45",
            "11.00",
            "11.15",
            "11.30",
            "11.45",
            "12.00",
            "12.15",
            "12.30",
            "12.45",
            "13.00",
            "13.15",
            "13.30",
            "13.45",
            "14.00",
            "14.15",
            "14.30",
            "14.45",
            "15.00",
            "15.15",
            "15.30",
            "15.45",
            "16.00",
            "16.15",
            "16.30",
            "16.45",
            "17.00",
            "17.15",
            "17.30",
            "17.45",
            "18.00",
            "18.15",
            "18.30",
            "18.45",
            "19.00",
            "19.15",
            "19.30",
            "19.45",
            "20.00",
            "20.15",
            "20.30",
            "20.45",
            "21.00",
            "21.15",
            "21.30",
            "21.45",
            "22.00"});
            this.dtKalDoG.SelectedIndexChanged += new System.EventHandler(this.dtKalDoG_SelectedIndexChanged);
            this.label15.Location = new System.Drawing.Point(8, 70);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 13);
            this.label15.Text = "Stanowisko:";
            this.cbStanowiska.Location = new System.Drawing.Point(75, 66);
            this.cbStanowiska.Name = "cbStanowiska";
            this.cbStanowiska.Size = new System.Drawing.Size(170, 21);
            this.cbStanowiska.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStanowiska.SelectedIndexChanged += new System.EventHandler(this.cbStanowiska_SelectedIndexChanged);
            this.label14.Location = new System.Drawing.Point(8, 94);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 13);
            this.label14.Text = "Mechanik:";
            this.cbMechanik.Location = new System.Drawing.Point(75, 90);
            this.cbMechanik.Name = "cbMechanik";
            this.cbMechanik.Size = new System.Drawing.Size(170, 21);
            this.label16.Location = new System.Drawing.Point(255, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(45, 13);
            this.label16.Text = "Wizyta:";
            this.cbWizyta.Location = new System.Drawing.Point(300, 18);
            this.cbWizyta.Name = "cbWizyta";
            this.cbWizyta.Size = new System.Drawing.Size(120, 21);
            this.cbWizyta.Items.AddRange(new object[] {
            "Rezerwacja",
            "Urlop",
            "Zmiana",
            "Zwolnienie",
            "Anulowane"});
            this.cbWizyta.SelectedIndexChanged += new System.EventHandler(this.cbWizyta_SelectedIndexChanged);
            this.label13.Location = new System.Drawing.Point(255, 94);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 13);
            this.label13.Text = "Przyjął:";
            this.cbUzytkownik.Location = new System.Drawing.Point(300, 90);
            this.cbUzytkownik.Name = "cbUzytkownik";
            this.cbUzytkownik.Size = new System.Drawing.Size(120, 21);
            this.label4.Location = new System.Drawing.Point(255, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.Text = "Kolor:";
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label4.Click += new System.EventHandler(this.label4_Click);
            this.panelKolor.Location = new System.Drawing.Point(300, 45);
            this.panelKolor.Name = "panelKolor";
            this.panelKolor.Size = new System.Drawing.Size(120, 22);
            this.panelKolor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelKolor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelKolor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelKolor_MouseClick);
            this.gbKlient.Controls.Add(this.btOdbiorca);
            this.gbKlient.Controls.Add(this.btInfo);
            this.gbKlient.Controls.Add(this.label7);
            this.gbKlient.Controls.Add(this.lbSymbol);
            this.gbKlient.Controls.Add(this.lbNazwa);
            this.gbKlient.Controls.Add(this.lbMiasto);
            this.gbKlient.Controls.Add(this.lbUlica);
            this.gbKlient.Controls.Add(this.label9);
            this.gbKlient.Controls.Add(this.lbNip);
            this.gbKlient.Controls.Add(this.label50);
            this.gbKlient.Controls.Add(this.textTelefon);
            this.gbKlient.Controls.Add(this.pcTelKartotekaKh);
            this.gbKlient.Controls.Add(this.pcSMSszybkiKh);
            this.gbKlient.Controls.Add(this.label84);
            this.gbKlient.Controls.Add(this.cbOdebral);
            this.gbKlient.Controls.Add(this.btOdebralAdd);
            this.gbKlient.Controls.Add(this.textKhId);
            this.gbKlient.Location = new System.Drawing.Point(450, 5);
            this.gbKlient.Name = "gbKlient";
            this.gbKlient.Size = new System.Drawing.Size(430, 130);
            this.gbKlient.Text = "Klient";
            this.btOdbiorca.Location = new System.Drawing.Point(8, 16);
            this.btOdbiorca.Name = "btOdbiorca";
            this.btOdbiorca.Size = new System.Drawing.Size(75, 23);
            this.btOdbiorca.Text = "Klient";
            this.btOdbiorca.Click += new System.EventHandler(this.btOdbiorca_Click);
            this.btInfo.Location = new System.Drawing.Point(88, 16);
            this.btInfo.Name = "btInfo";
            this.btInfo.Size = new System.Drawing.Size(75, 23);
            this.btInfo.Text = "Karta";
            this.btInfo.Click += new System.EventHandler(this.btInfo_Click);
            this.label7.Location = new System.Drawing.Point(170, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 13);
            this.label7.Text = "Symbol:";
            this.label7.ForeColor = System.Drawing.Color.Navy;
            this.label7.Click += new System.EventHandler(this.label7_Click);
            this.lbSymbol.Location = new System.Drawing.Point(222, 21);
            this.lbSymbol.Name = "lbSymbol";
            this.lbSymbol.Size = new System.Drawing.Size(200, 13);
            this.lbSymbol.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSymbol.Click += new System.EventHandler(this.lbSymbol_Click);
            this.lbNazwa.Location = new System.Drawing.Point(8, 44);
            this.lbNazwa.Name = "lbNazwa";
            this.lbNazwa.Size = new System.Drawing.Size(414, 13);
            this.lbNazwa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbMiasto.Location = new System.Drawing.Point(8, 60);
            this.lbMiasto.Name = "lbMiasto";
            this.lbMiasto.Size = new System.Drawing.Size(200, 13);
            this.lbUlica.Location = new System.Drawing.Point(210, 60);
            this.lbUlica.Name = "lbUlica";
            this.lbUlica.Size = new System.Drawing.Size(212, 13);
            this.label9.Location = new System.Drawing.Point(8, 78);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(30, 13);
            this.label9.Text = "NIP:";
            this.lbNip.Location = new System.Drawing.Point(40, 78);
            this.lbNip.Name = "lbNip";
            this.lbNip.Size = new System.Drawing.Size(130, 13);
            this.label50.Location = new System.Drawing.Point(175, 78);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(30, 13);
            this.label50.Text = "Tel.:";
            this.textTelefon.Location = new System.Drawing.Point(205, 75);
            this.textTelefon.Name = "textTelefon";
            this.textTelefon.Size = new System.Drawing.Size(160, 20);
            this.pcTelKartotekaKh.Location = new System.Drawing.Point(370, 75);
            this.pcTelKartotekaKh.Name = "pcTelKartotekaKh";
            this.pcTelKartotekaKh.Size = new System.Drawing.Size(22, 20);
            this.pcTelKartotekaKh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pcTelKartotekaKh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcTelKartotekaKh.Click += new System.EventHandler(this.pcTelKartotekaKh_Click);
            this.pcSMSszybkiKh.Location = new System.Drawing.Point(396, 75);
            this.pcSMSszybkiKh.Name = "pcSMSszybkiKh";
            this.pcSMSszybkiKh.Size = new System.Drawing.Size(22, 20);
            this.pcSMSszybkiKh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pcSMSszybkiKh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcSMSszybkiKh.Click += new System.EventHandler(this.pcSMSszybkiKh_Click);
            this.label84.Location = new System.Drawing.Point(8, 104);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(50, 13);
            this.label84.Text = "Odebrał:";
            this.cbOdebral.Location = new System.Drawing.Point(60, 100);
            this.cbOdebral.Name = "cbOdebral";
            this.cbOdebral.Size = new System.Drawing.Size(305, 21);
            this.cbOdebral.SelectedIndexChanged += new System.EventHandler(this.cbOdebral_SelectedIndexChanged);
            this.btOdebralAdd.Location = new System.Drawing.Point(370, 99);
            this.btOdebralAdd.Name = "btOdebralAdd";
            this.btOdebralAdd.Size = new System.Drawing.Size(48, 23);
            this.btOdebralAdd.Text = "+";
            this.btOdebralAdd.Click += new System.EventHandler(this.btOdebralAdd_Click);
            this.textKhId.Location = new System.Drawing.Point(370, 16);
            this.textKhId.Name = "textKhId";
            this.textKhId.Size = new System.Drawing.Size(50, 20);
            this.textKhId.Visible = false;
            this.textKhId.TextChanged += new System.EventHandler(this.textKhId_TextChanged);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Location = new System.Drawing.Point(10, 140);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(430, 300);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.cbZgloszenia);
            this.tabPage1.Controls.Add(this.button7);
            this.tabPage1.Controls.Add(this.rZgloszenieKlienta);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.rOpisSerwisu);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.textZlTelefon);
            this.tabPage1.Controls.Add(this.pcTelKartoteka);
            this.tabPage1.Controls.Add(this.pcTelPoprzedniaWizyta);
            this.tabPage1.Controls.Add(this.pcSMSszybki);
            this.tabPage1.Controls.Add(this.label38);
            this.tabPage1.Controls.Add(this.textEmail);
            this.tabPage1.Controls.Add(this.pcEmail);
            this.tabPage1.Controls.Add(this.pcEmailPoprzedniaWizyta);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.textUwagi);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.textUwagiUkryte);
            this.tabPage1.Controls.Add(this.laZlPW1);
            this.tabPage1.Controls.Add(this.textZlPw1);
            this.tabPage1.Controls.Add(this.laZlPW2);
            this.tabPage1.Controls.Add(this.textZlPw2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Wizyta";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.label6.Location = new System.Drawing.Point(6, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 13);
            this.label6.Text = "Zgłoszenie klienta";
            this.cbZgloszenia.Location = new System.Drawing.Point(170, 3);
            this.cbZgloszenia.Name = "cbZgloszenia";
            this.cbZgloszenia.Size = new System.Drawing.Size(200, 21);
            this.cbZgloszenia.SelectedIndexChanged += new System.EventHandler(this.cbZgloszenia_SelectedIndexChanged);
            this.button7.Location = new System.Drawing.Point(375, 2);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(40, 23);
            this.button7.Text = "...";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            this.rZgloszenieKlienta.Location = new System.Drawing.Point(6, 27);
            this.rZgloszenieKlienta.Name = "rZgloszenieKlienta";
            this.rZgloszenieKlienta.Size = new System.Drawing.Size(410, 55);
            this.label10.Location = new System.Drawing.Point(6, 86);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 13);
            this.label10.Text = "Opis serwisu";
            this.rOpisSerwisu.Location = new System.Drawing.Point(6, 102);
            this.rOpisSerwisu.Name = "rOpisSerwisu";
            this.rOpisSerwisu.Size = new System.Drawing.Size(410, 45);
            this.label12.Location = new System.Drawing.Point(6, 155);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 13);
            this.label12.Text = "Telefon:";
            this.textZlTelefon.Location = new System.Drawing.Point(70, 152);
            this.textZlTelefon.Name = "textZlTelefon";
            this.textZlTelefon.Size = new System.Drawing.Size(200, 20);
            this.pcTelKartoteka.Location = new System.Drawing.Point(275, 152);
            this.pcTelKartoteka.Name = "pcTelKartoteka";
            this.pcTelKartoteka.Size = new System.Drawing.Size(22, 20);
            this.pcTelKartoteka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pcTelKartoteka.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcTelKartoteka.Click += new System.EventHandler(this.pcTelKartoteka_Click);
            this.pcTelPoprzedniaWizyta.Location = new System.Drawing.Point(300, 152);
            this.pcTelPoprzedniaWizyta.Name = "pcTelPoprzedniaWizyta";
            this.pcTelPoprzedniaWizyta.Size = new System.Drawing.Size(22, 20);
            this.pcTelPoprzedniaWizyta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pcTelPoprzedniaWizyta.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcTelPoprzedniaWizyta.Click += new System.EventHandler(this.pcTelPoprzedniaWizyta_Click);
            this.pcSMSszybki.Location = new System.Drawing.Point(325, 152);
            this.pcSMSszybki.Name = "pcSMSszybki";
            this.pcSMSszybki.Size = new System.Drawing.Size(22, 20);
            this.pcSMSszybki.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pcSMSszybki.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcSMSszybki.Click += new System.EventHandler(this.pcSMSszybki_Click);
            this.label38.Location = new System.Drawing.Point(6, 178);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(50, 13);
            this.label38.Text = "E-mail:";
            this.textEmail.Location = new System.Drawing.Point(70, 175);
            this.textEmail.Name = "textEmail";
            this.textEmail.Size = new System.Drawing.Size(200, 20);
            this.pcEmail.Location = new System.Drawing.Point(275, 175);
            this.pcEmail.Name = "pcEmail";
            this.pcEmail.Size = new System.Drawing.Size(22, 20);
            this.pcEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pcEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcEmail.Click += new System.EventHandler(this.pcEmail_Click);
            this.pcEmailPoprzedniaWizyta.Location = new System.Drawing.Point(300, 175);
            this.pcEmailPoprzedniaWizyta.Name = "pcEmailPoprzedniaWizyta";
            this.pcEmailPoprzedniaWizyta.Size = new System.Drawing.Size(22, 20);
            this.pcEmailPoprzedniaWizyta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pcEmailPoprzedniaWizyta.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcEmailPoprzedniaWizyta.Click += new System.EventHandler(this.pcEmailPoprzedniaWizyta_Click);
            this.label17.Location = new System.Drawing.Point(6, 201);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 13);
            this.label17.Text = "Uwagi:";
            this.textUwagi.Location = new System.Drawing.Point(70, 198);
            this.textUwagi.Name = "textUwagi";
            this.textUwagi.Size = new System.Drawing.Size(345, 20);
            this.label18.Location = new System.Drawing.Point(6, 224);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(60, 13);
            this.label18.Text = "Ukryte:";
            this.textUwagiUkryte.Location = new System.Drawing.Point(70, 221);
            this.textUwagiUkryte.Name = "textUwagiUkryte";
            this.textUwagiUkryte.Size = new System.Drawing.Size(345, 20);
            this.laZlPW1.Location = new System.Drawing.Point(6, 247);
            this.laZlPW1.Name = "laZlPW1";
            this.laZlPW1.Size = new System.Drawing.Size(60, 13);
            this.laZlPW1.Text = "Pole 1:";
            this.textZlPw1.Location = new System.Drawing.Point(70, 244);
            this.textZlPw1.Name = "textZlPw1";
            this.textZlPw1.Size = new System.Drawing.Size(130, 20);
            this.laZlPW2.Location = new System.Drawing.Point(210, 247);
            this.laZlPW2.Name = "laZlPW2";
            this.laZlPW2.Size = new System.Drawing.Size(60, 13);
            this.laZlPW2.Text = "Pole 2:";
            this.textZlPw2.Location = new System.Drawing.Point(275, 244);
            this.textZlPw2.Name = "textZlPw2";
            this.textZlPw2.Size = new System.Drawing.Size(140, 20);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.textWiadomosc);
            this.tabPage2.Controls.Add(this.lbZapiszSmsSzablon);
            this.tabPage2.Controls.Add(this.btPowiadomienieSMS);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "SMS";
            this.label3.Location = new System.Drawing.Point(6, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 13);
            this.label3.Text = "Treść powiadomienia:";
            this.label5.Location = new System.Drawing.Point(300, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 13);
            this.label5.Text = "Autoteksty";
            this.label5.ForeColor = System.Drawing.Color.Navy;
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.Click += new System.EventHandler(this.label5_Click);
            this.textWiadomosc.Location = new System.Drawing.Point(6, 24);
            this.textWiadomosc.Name = "textWiadomosc";
            this.textWiadomosc.Size = new System.Drawing.Size(410, 160);
            this.textWiadomosc.Multiline = true;
            this.lbZapiszSmsSzablon.Location = new System.Drawing.Point(6, 192);
            this.lbZapiszSmsSzablon.Name = "lbZapiszSmsSzablon";
            this.lbZapiszSmsSzablon.Size = new System.Drawing.Size(150, 13);
            this.lbZapiszSmsSzablon.Text = "Zapisz jako szablon";
            this.lbZapiszSmsSzablon.ForeColor = System.Drawing.Color.Navy;
            this.lbZapiszSmsSzablon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbZapiszSmsSzablon.Click += new System.EventHandler(this.lbZapiszSmsSzablon_Click);
            this.btPowiadomienieSMS.Location = new System.Drawing.Point(266, 188);
            this.btPowiadomienieSMS.Name = "btPowiadomienieSMS";
            this.btPowiadomienieSMS.Size = new System.Drawing.Size(150, 25);
            this.btPowiadomienieSMS.Text = "Powiadomienie SMS";
            this.btPowiadomienieSMS.Click += new System.EventHandler(this.btPowiadomienieSMS_Click);
            this.tabPage5.Controls.Add(this.chTrasa);
            this.tabPage5.Controls.Add(this.laTrasaKlient);
            this.tabPage5.Controls.Add(this.textTrasaKlient);
            this.tabPage5.Controls.Add(this.laTrasaMiasto);
            this.tabPage5.Controls.Add(this.textTrasaMiasto);
            this.tabPage5.Controls.Add(this.laTrasaUlica);
            this.tabPage5.Controls.Add(this.textTrasaUlica);
            this.tabPage5.Controls.Add(this.laTrasaUwagi);
            this.tabPage5.Controls.Add(this.textTrasaUwagi);
            this.tabPage5.Controls.Add(this.laTrasaWspolrzedne);
            this.tabPage5.Controls.Add(this.textTrasaWspolrzedne);
            this.tabPage5.Controls.Add(this.pcTrasaPrzepiszOdbiorce);
            this.tabPage5.Controls.Add(this.pcTrasaZnajdzWspolrzedne);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Trasa";
            this.chTrasa.Location = new System.Drawing.Point(6, 8);
            this.chTrasa.Name = "chTrasa";
            this.chTrasa.Size = new System.Drawing.Size(250, 17);
            this.chTrasa.Text = "Wizyta u klienta (trasa)";
            this.chTrasa.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chTrasa_MouseClick);
            this.laTrasaKlient.Location = new System.Drawing.Point(6, 37);
            this.laTrasaKlient.Name = "laTrasaKlient";
            this.laTrasaKlient.Size = new System.Drawing.Size(75, 13);
            this.laTrasaKlient.Text = "Klient:";
            this.textTrasaKlient.Location = new System.Drawing.Point(85, 34);
            this.textTrasaKlient.Name = "textTrasaKlient";
            this.textTrasaKlient.Size = new System.Drawing.Size(300, 20);
            this.laTrasaMiasto.Location = new System.Drawing.Point(6, 62);
            this.laTrasaMiasto.Name = "laTrasaMiasto";
            this.laTrasaMiasto.Size = new System.Drawing.Size(75, 13);
            this.laTrasaMiasto.Text = "Miasto:";
            this.textTrasaMiasto.Location = new System.Drawing.Point(85, 59);
            this.textTrasaMiasto.Name = "textTrasaMiasto";
            this.textTrasaMiasto.Size = new System.Drawing.Size(300, 20);
            this.laTrasaUlica.Location = new System.Drawing.Point(6, 87);
            this.laTrasaUlica.Name = "laTrasaUlica";
            this.laTrasaUlica.Size = new System.Drawing.Size(75, 13);
            this.laTrasaUlica.Text = "Ulica:";
            this.textTrasaUlica.Location = new System.Drawing.Point(85, 84);
            this.textTrasaUlica.Name = "textTrasaUlica";
            this.textTrasaUlica.Size = new System.Drawing.Size(300, 20);
            this.laTrasaUwagi.Location = new System.Drawing.Point(6, 112);
            this.laTrasaUwagi.Name = "laTrasaUwagi";
            this.laTrasaUwagi.Size = new System.Drawing.Size(75, 13);
            this.laTrasaUwagi.Text = "Uwagi:";
            this.textTrasaUwagi.Location = new System.Drawing.Point(85, 109);
            this.textTrasaUwagi.Name = "textTrasaUwagi";
            this.textTrasaUwagi.Size = new System.Drawing.Size(300, 20);
            this.laTrasaWspolrzedne.Location = new System.Drawing.Point(6, 137);
            this.laTrasaWspolrzedne.Name = "laTrasaWspolrzedne";
            this.laTrasaWspolrzedne.Size = new System.Drawing.Size(75, 13);
            this.laTrasaWspolrzedne.Text = "Współrzędne:";
            this.textTrasaWspolrzedne.Location = new System.Drawing.Point(85, 134);
            this.textTrasaWspolrzedne.Name = "textTrasaWspolrzedne";
            this.textTrasaWspolrzedne.Size = new System.Drawing.Size(300, 20);
            this.pcTrasaPrzepiszOdbiorce.Location = new System.Drawing.Point(390, 34);
            this.pcTrasaPrzepiszOdbiorce.Name = "pcTrasaPrzepiszOdbiorce";
            this.pcTrasaPrzepiszOdbiorce.Size = new System.Drawing.Size(22, 20);
            this.pcTrasaPrzepiszOdbiorce.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pcTrasaPrzepiszOdbiorce.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcTrasaPrzepiszOdbiorce.Click += new System.EventHandler(this.pcTrasaPrzepiszOdbiorce_Click);
            this.pcTrasaZnajdzWspolrzedne.Location = new System.Drawing.Point(390, 134);
            this.pcTrasaZnajdzWspolrzedne.Name = "pcTrasaZnajdzWspolrzedne";
            this.pcTrasaZnajdzWspolrzedne.Size = new System.Drawing.Size(22, 20);
            this.pcTrasaZnajdzWspolrzedne.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pcTrasaZnajdzWspolrzedne.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcTrasaZnajdzWspolrzedne.Click += new System.EventHandler(this.pcTrasaZnajdzWspolrzedne_Click);
            this.tabPage6.Controls.Add(this.chAutomatOdbiorca);
            this.tabPage6.Controls.Add(this.chAutomatPojazd);
            this.tabPage6.Controls.Add(this.chPrzepiszNrZostatniejSerwis);
            this.tabPage6.Controls.Add(this.chPrzepiszEmailZostatniejSerwis);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "Ustawienia";
            this.chAutomatOdbiorca.Location = new System.Drawing.Point(6, 8);
            this.chAutomatOdbiorca.Name = "chAutomatOdbiorca";
            this.chAutomatOdbiorca.Size = new System.Drawing.Size(400, 17);
            this.chAutomatOdbiorca.Text = "Automatycznie wybieraj klienta";
            this.chAutomatPojazd.Location = new System.Drawing.Point(6, 32);
            this.chAutomatPojazd.Name = "chAutomatPojazd";
            this.chAutomatPojazd.Size = new System.Drawing.Size(400, 17);
            this.chAutomatPojazd.Text = "Automatycznie wybieraj pojazdy";
            this.chPrzepiszNrZostatniejSerwis.Location = new System.Drawing.Point(6, 56);
            this.chPrzepiszNrZostatniejSerwis.Name = "chPrzepiszNrZostatniejSerwis";
            this.chPrzepiszNrZostatniejSerwis.Size = new System.Drawing.Size(400, 17);
            this.chPrzepiszNrZostatniejSerwis.Text = "Przepisz telefon z ostatniej wizyty";
            this.chPrzepiszEmailZostatniejSerwis.Location = new System.Drawing.Point(6, 80);
            this.chPrzepiszEmailZostatniejSerwis.Name = "chPrzepiszEmailZostatniejSerwis";
            this.chPrzepiszEmailZostatniejSerwis.Size = new System.Drawing.Size(400, 17);
            this.chPrzepiszEmailZostatniejSerwis.Text = "Przepisz e-mail z ostatniej wizyty";
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Location = new System.Drawing.Point(450, 140);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Size = new System.Drawing.Size(430, 300);
            this.tabPage3.Controls.Add(this.btPojazd);
            this.tabPage3.Controls.Add(this.textPojNrRej);
            this.tabPage3.Controls.Add(this.btPojazdKarta);
            this.tabPage3.Controls.Add(this.btPojazdy);
            this.tabPage3.Controls.Add(this.btHistoria);
            this.tabPage3.Controls.Add(this.tpMarka);
            this.tabPage3.Controls.Add(this.textPojMarka);
            this.tabPage3.Controls.Add(this.tpModel);
            this.tabPage3.Controls.Add(this.textPojModel);
            this.tabPage3.Controls.Add(this.tpPojemnosc);
            this.tabPage3.Controls.Add(this.textPojPojemnosc);
            this.tabPage3.Controls.Add(this.tpMoc);
            this.tabPage3.Controls.Add(this.textMoc);
            this.tabPage3.Controls.Add(this.tpRokProd);
            this.tabPage3.Controls.Add(this.textPojRokprod);
            this.tabPage3.Controls.Add(this.tpRodzajPaliwa);
            this.tabPage3.Controls.Add(this.textPojPaliwo);
            this.tabPage3.Controls.Add(this.tpVin);
            this.tabPage3.Controls.Add(this.textPojVin);
            this.tabPage3.Controls.Add(this.tpW1);
            this.tabPage3.Controls.Add(this.textPojW1);
            this.tabPage3.Controls.Add(this.tpW2);
            this.tabPage3.Controls.Add(this.textPojW2);
            this.tabPage3.Controls.Add(this.tpW3);
            this.tabPage3.Controls.Add(this.textPojW3);
            this.tabPage3.Controls.Add(this.tpW4);
            this.tabPage3.Controls.Add(this.textPojW4);
            this.tabPage3.Controls.Add(this.tpPrzebieg);
            this.tabPage3.Controls.Add(this.textPojID);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Pojazd";
            this.btPojazd.Location = new System.Drawing.Point(6, 6);
            this.btPojazd.Name = "btPojazd";
            this.btPojazd.Size = new System.Drawing.Size(80, 23);
            this.btPojazd.Text = "Pojazd";
            this.btPojazd.Click += new System.EventHandler(this.btPojazd_Click);
            this.textPojNrRej.Location = new System.Drawing.Point(90, 7);
            this.textPojNrRej.Name = "textPojNrRej";
            this.textPojNrRej.Size = new System.Drawing.Size(120, 20);
            this.btPojazdKarta.Location = new System.Drawing.Point(215, 6);
            this.btPojazdKarta.Name = "btPojazdKarta";
            this.btPojazdKarta.Size = new System.Drawing.Size(60, 23);
            this.btPojazdKarta.Text = "Karta";
            this.btPojazdKarta.Click += new System.EventHandler(this.btPojazdKarta_Click);
            this.btPojazdy.Location = new System.Drawing.Point(280, 6);
            this.btPojazdy.Name = "btPojazdy";
            this.btPojazdy.Size = new System.Drawing.Size(70, 23);
            this.btPojazdy.Text = "Pojazdy";
            this.btPojazdy.Click += new System.EventHandler(this.btPojazdy_Click);
            this.btHistoria.Location = new System.Drawing.Point(355, 6);
            this.btHistoria.Name = "btHistoria";
            this.btHistoria.Size = new System.Drawing.Size(65, 23);
            this.btHistoria.Text = "Historia";
            this.btHistoria.Click += new System.EventHandler(this.btHistoria_Click);
            this.tpMarka.Location = new System.Drawing.Point(6, 40);
            this.tpMarka.Name = "tpMarka";
            this.tpMarka.Size = new System.Drawing.Size(85, 13);
            this.tpMarka.Text = "Marka:";
            this.textPojMarka.Location = new System.Drawing.Point(95, 37);
            this.textPojMarka.Name = "textPojMarka";
            this.textPojMarka.Size = new System.Drawing.Size(325, 20);
            this.tpModel.Location = new System.Drawing.Point(6, 62);
            this.tpModel.Name = "tpModel";
            this.tpModel.Size = new System.Drawing.Size(85, 13);
            this.tpModel.Text = "Model:";
            this.textPojModel.Location = new System.Drawing.Point(95, 59);
            this.textPojModel.Name = "textPojModel";
            this.textPojModel.Size = new System.Drawing.Size(325, 20);
            this.tpPojemnosc.Location = new System.Drawing.Point(6, 84);
            this.tpPojemnosc.Name = "tpPojemnosc";
            this.tpPojemnosc.Size = new System.Drawing.Size(85, 13);
            this.tpPojemnosc.Text = "Pojemność:";
            this.textPojPojemnosc.Location = new System.Drawing.Point(95, 81);
            this.textPojPojemnosc.Name = "textPojPojemnosc";
            this.textPojPojemnosc.Size = new System.Drawing.Size(325, 20);
            this.tpMoc.Location = new System.Drawing.Point(6, 106);
            this.tpMoc.Name = "tpMoc";
            this.tpMoc.Size = new System.Drawing.Size(85, 13);
            this.tpMoc.Text = "Moc:";
            this.textMoc.Location = new System.Drawing.Point(95, 103);
            this.textMoc.Name = "textMoc";
            this.textMoc.Size = new System.Drawing.Size(325, 20);
            this.tpRokProd.Location = new System.Drawing.Point(6, 128);
            this.tpRokProd.Name = "tpRokProd";
            this.tpRokProd.Size = new System.Drawing.Size(85, 13);
            this.tpRokProd.Text = "Rok prod.:";
            this.textPojRokprod.Location = new System.Drawing.Point(95, 125);
            this.textPojRokprod.Name = "textPojRokprod";
            this.textPojRokprod.Size = new System.Drawing.Size(325, 20);
            this.tpRodzajPaliwa.Location = new System.Drawing.Point(6, 150);
            this.tpRodzajPaliwa.Name = "tpRodzajPaliwa";
            this.tpRodzajPaliwa.Size = new System.Drawing.Size(85, 13);
            this.tpRodzajPaliwa.Text = "Paliwo:";
            this.textPojPaliwo.Location = new System.Drawing.Point(95, 147);
            this.textPojPaliwo.Name = "textPojPaliwo";
            this.textPojPaliwo.Size = new System.Drawing.Size(325, 20);
            this.tpVin.Location = new System.Drawing.Point(6, 172);
            this.tpVin.Name = "tpVin";
            this.tpVin.Size = new System.Drawing.Size(85, 13);
            this.tpVin.Text = "VIN:";
            this.textPojVin.Location = new System.Drawing.Point(95, 169);
            this.textPojVin.Name = "textPojVin";
            this.textPojVin.Size = new System.Drawing.Size(325, 20);
            this.tpW1.Location = new System.Drawing.Point(6, 194);
            this.tpW1.Name = "tpW1";
            this.tpW1.Size = new System.Drawing.Size(85, 13);
            this.tpW1.Text = "Pole 1:";
            this.textPojW1.Location = new System.Drawing.Point(95, 191);
            this.textPojW1.Name = "textPojW1";
            this.textPojW1.Size = new System.Drawing.Size(325, 20);
            this.tpW2.Location = new System.Drawing.Point(6, 216);
            this.tpW2.Name = "tpW2";
            this.tpW2.Size = new System.Drawing.Size(85, 13);
            this.tpW2.Text = "Pole 2:";
            this.textPojW2.Location = new System.Drawing.Point(95, 213);
            this.textPojW2.Name = "textPojW2";
            this.textPojW2.Size = new System.Drawing.Size(325, 20);
            this.tpW3.Location = new System.Drawing.Point(6, 238);
            this.tpW3.Name = "tpW3";
            this.tpW3.Size = new System.Drawing.Size(85, 13);
            this.tpW3.Text = "Pole 3:";
            this.textPojW3.Location = new System.Drawing.Point(95, 235);
            this.textPojW3.Name = "textPojW3";
            this.textPojW3.Size = new System.Drawing.Size(325, 20);
            this.tpW4.Location = new System.Drawing.Point(6, 260);
            this.tpW4.Name = "tpW4";
            this.tpW4.Size = new System.Drawing.Size(85, 13);
            this.tpW4.Text = "Pole 4:";
            this.textPojW4.Location = new System.Drawing.Point(95, 257);
            this.textPojW4.Name = "textPojW4";
            this.textPojW4.Size = new System.Drawing.Size(325, 20);
            this.tpPrzebieg.Location = new System.Drawing.Point(6, 282);
            this.tpPrzebieg.Name = "tpPrzebieg";
            this.tpPrzebieg.Size = new System.Drawing.Size(85, 13);
            this.tpPrzebieg.Text = "Przebieg:";
            this.textPojID.Location = new System.Drawing.Point(360, 279);
            this.textPojID.Name = "textPojID";
            this.textPojID.Size = new System.Drawing.Size(60, 20);
            this.textPojID.Text = "0";
            this.textPojID.Visible = false;
            this.laWizyty.Location = new System.Drawing.Point(10, 446);
            this.laWizyty.Name = "laWizyty";
            this.laWizyty.Size = new System.Drawing.Size(280, 13);
            this.laWizyty.Text = "Wizyty:";
            this.laZlecenia.Location = new System.Drawing.Point(300, 446);
            this.laZlecenia.Name = "laZlecenia";
            this.laZlecenia.Size = new System.Drawing.Size(280, 13);
            this.laZlecenia.Text = "Zlecenia:";
            this.laSprzedaz.Location = new System.Drawing.Point(590, 446);
            this.laSprzedaz.Name = "laSprzedaz";
            this.laSprzedaz.Size = new System.Drawing.Size(200, 13);
            this.laSprzedaz.Text = "Sprzedaż:";
            this.laPojazdy.Location = new System.Drawing.Point(795, 446);
            this.laPojazdy.Name = "laPojazdy";
            this.laPojazdy.Size = new System.Drawing.Size(90, 13);
            this.laPojazdy.Text = "Pojazdów:";
            this.tabControl3.Controls.Add(this.tabPage7);
            this.tabControl3.Controls.Add(this.tabPage8);
            this.tabControl3.Controls.Add(this.tabPage9);
            this.tabControl3.Location = new System.Drawing.Point(10, 462);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.Size = new System.Drawing.Size(870, 140);
            this.tabPage7.Controls.Add(this.dgvWizytyHistoria);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Text = "Wizyty";
            this.dgvWizytyHistoria.Name = "dgvWizytyHistoria";
            this.dgvWizytyHistoria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvWizytyHistoria.AllowUserToAddRows = false;
            this.dgvWizytyHistoria.AllowUserToDeleteRows = false;
            this.dgvWizytyHistoria.ReadOnly = true;
            this.dgvWizytyHistoria.RowHeadersVisible = false;
            this.tabPage8.Controls.Add(this.dgvZleceniaHistoria);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Text = "Zlecenia";
            this.dgvZleceniaHistoria.Name = "dgvZleceniaHistoria";
            this.dgvZleceniaHistoria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvZleceniaHistoria.AllowUserToAddRows = false;
            this.dgvZleceniaHistoria.AllowUserToDeleteRows = false;
            this.dgvZleceniaHistoria.ReadOnly = true;
            this.dgvZleceniaHistoria.RowHeadersVisible = false;
            this.tabPage9.Controls.Add(this.dgvSprzedazHistoria);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Text = "Sprzedaż";
            this.dgvSprzedazHistoria.Name = "dgvSprzedazHistoria";
            this.dgvSprzedazHistoria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSprzedazHistoria.AllowUserToAddRows = false;
            this.dgvSprzedazHistoria.AllowUserToDeleteRows = false;
            this.dgvSprzedazHistoria.ReadOnly = true;
            this.dgvSprzedazHistoria.RowHeadersVisible = false;
            this.laZlecenie.Location = new System.Drawing.Point(10, 615);
            this.laZlecenie.Name = "laZlecenie";
            this.laZlecenie.Size = new System.Drawing.Size(200, 13);
            this.laZlecenie.Text = "Nie wypisano zlecenia";
            this.cbZlecenieWybierz.Location = new System.Drawing.Point(215, 611);
            this.cbZlecenieWybierz.Name = "cbZlecenieWybierz";
            this.cbZlecenieWybierz.Size = new System.Drawing.Size(200, 21);
            this.cbZlecenieWybierz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZlecenieWybierz.Enabled = false;
            this.cbZlecenieWybierz.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbZlecenieWybierz_MouseClick);
            this.cbZlecenieWybierz.SelectedIndexChanged += new System.EventHandler(this.cbZlecenieWybierz_SelectedIndexChanged);
            this.cbZlecenieWybierz.MouseCaptureChanged += new System.EventHandler(this.cbZlecenieWybierz_MouseCaptureChanged);
            this.button1.Location = new System.Drawing.Point(420, 609);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(130, 25);
            this.button1.Text = "Wypisz zlecenie";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.btZapisz.Location = new System.Drawing.Point(660, 609);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(105, 25);
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            this.button8.Location = new System.Drawing.Point(775, 609);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(105, 25);
            this.button8.Text = "Anuluj";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            this.textZlId.Location = new System.Drawing.Point(560, 611);
            this.textZlId.Name = "textZlId";
            this.textZlId.Size = new System.Drawing.Size(40, 20);
            this.textZlId.Text = "0";
            this.textZlId.Visible = false;
            this.dgvNaglowek.Location = new System.Drawing.Point(605, 611);
            this.dgvNaglowek.Name = "dgvNaglowek";
            this.dgvNaglowek.Size = new System.Drawing.Size(20, 20);
            this.dgvNaglowek.Visible = false;
            this.rGtInsert.Location = new System.Drawing.Point(630, 611);
            this.rGtInsert.Name = "rGtInsert";
            this.rGtInsert.Size = new System.Drawing.Size(5, 5);
            this.rGtInsert.Text = resources.GetString("rGtInsert.Text");
            this.rGtInsert.Visible = false;
            this.rGtUpdate.Location = new System.Drawing.Point(637, 611);
            this.rGtUpdate.Name = "rGtUpdate";
            this.rGtUpdate.Size = new System.Drawing.Size(5, 5);
            this.rGtUpdate.Text = resources.GetString("rGtUpdate.Text");
            this.rGtUpdate.Visible = false;
            this.rNaglowekWczytajNEXO.Location = new System.Drawing.Point(644, 611);
            this.rNaglowekWczytajNEXO.Name = "rNaglowekWczytajNEXO";
            this.rNaglowekWczytajNEXO.Size = new System.Drawing.Size(5, 5);
            this.rNaglowekWczytajNEXO.Text = resources.GetString("rNaglowekWczytajNEXO.Text");
            this.rNaglowekWczytajNEXO.Visible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(890, 645);
            this.KeyPreview = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbKlient);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.laWizyty);
            this.Controls.Add(this.laZlecenia);
            this.Controls.Add(this.laSprzedaz);
            this.Controls.Add(this.laPojazdy);
            this.Controls.Add(this.tabControl3);
            this.Controls.Add(this.laZlecenie);
            this.Controls.Add(this.cbZlecenieWybierz);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.textZlId);
            this.Controls.Add(this.dgvNaglowek);
            this.Controls.Add(this.rGtInsert);
            this.Controls.Add(this.rGtUpdate);
            this.Controls.Add(this.rNaglowekWczytajNEXO);
            this.Name = "KalendarzSerwisAdd";
            this.Text = "Wizyta";
            this.Load += new System.EventHandler(this.KalendarzSerwisAdd_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KalendarzSerwisAdd_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KalendarzSerwisAdd_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pcTelKartotekaKh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcSMSszybkiKh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcTelKartoteka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcTelPoprzedniaWizyta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcSMSszybki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcEmailPoprzedniaWizyta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcTrasaPrzepiszOdbiorce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcTrasaZnajdzWspolrzedne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWizytyHistoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZleceniaHistoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSprzedazHistoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaglowek)).EndInit();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabControl3.ResumeLayout(false);
            this.tabControl3.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabControl2.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl1.PerformLayout();
            this.gbKlient.ResumeLayout(false);
            this.gbKlient.PerformLayout();
            this.panelKolor.ResumeLayout(false);
            this.panelKolor.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.DateTimePicker dtKalOd;
        public System.Windows.Forms.ComboBox dtKalOdG;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.DateTimePicker dtKalDo;
        public System.Windows.Forms.ComboBox dtKalDoG;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.ComboBox cbStanowiska;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cbMechanik;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cbWizyta;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbUzytkownik;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelKolor;
        private System.Windows.Forms.GroupBox gbKlient;
        private System.Windows.Forms.Button btOdbiorca;
        private System.Windows.Forms.Button btInfo;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label lbSymbol;
        public System.Windows.Forms.Label lbNazwa;
        private System.Windows.Forms.Label lbMiasto;
        private System.Windows.Forms.Label lbUlica;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbNip;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox textTelefon;
        private System.Windows.Forms.PictureBox pcTelKartotekaKh;
        private System.Windows.Forms.PictureBox pcSMSszybkiKh;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.ComboBox cbOdebral;
        private System.Windows.Forms.Button btOdebralAdd;
        public System.Windows.Forms.TextBox textKhId;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbZgloszenia;
        private System.Windows.Forms.Button button7;
        public System.Windows.Forms.RichTextBox rZgloszenieKlienta;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.RichTextBox rOpisSerwisu;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox textZlTelefon;
        private System.Windows.Forms.PictureBox pcTelKartoteka;
        private System.Windows.Forms.PictureBox pcTelPoprzedniaWizyta;
        private System.Windows.Forms.PictureBox pcSMSszybki;
        private System.Windows.Forms.Label label38;
        public System.Windows.Forms.TextBox textEmail;
        private System.Windows.Forms.PictureBox pcEmail;
        private System.Windows.Forms.PictureBox pcEmailPoprzedniaWizyta;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textUwagi;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textUwagiUkryte;
        private System.Windows.Forms.Label laZlPW1;
        private System.Windows.Forms.TextBox textZlPw1;
        private System.Windows.Forms.Label laZlPW2;
        private System.Windows.Forms.TextBox textZlPw2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textWiadomosc;
        private System.Windows.Forms.Label lbZapiszSmsSzablon;
        private System.Windows.Forms.Button btPowiadomienieSMS;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.CheckBox chTrasa;
        private System.Windows.Forms.Label laTrasaKlient;
        private System.Windows.Forms.TextBox textTrasaKlient;
        private System.Windows.Forms.Label laTrasaMiasto;
        private System.Windows.Forms.TextBox textTrasaMiasto;
        private System.Windows.Forms.Label laTrasaUlica;
        private System.Windows.Forms.TextBox textTrasaUlica;
        private System.Windows.Forms.Label laTrasaUwagi;
        private System.Windows.Forms.TextBox textTrasaUwagi;
        private System.Windows.Forms.Label laTrasaWspolrzedne;
        private System.Windows.Forms.TextBox textTrasaWspolrzedne;
        private System.Windows.Forms.PictureBox pcTrasaPrzepiszOdbiorce;
        private System.Windows.Forms.PictureBox pcTrasaZnajdzWspolrzedne;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.CheckBox chAutomatOdbiorca;
        private System.Windows.Forms.CheckBox chAutomatPojazd;
        private System.Windows.Forms.CheckBox chPrzepiszNrZostatniejSerwis;
        private System.Windows.Forms.CheckBox chPrzepiszEmailZostatniejSerwis;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btPojazd;
        public System.Windows.Forms.TextBox textPojNrRej;
        private System.Windows.Forms.Button btPojazdKarta;
        private System.Windows.Forms.Button btPojazdy;
        private System.Windows.Forms.Button btHistoria;
        private System.Windows.Forms.Label tpMarka;
        public System.Windows.Forms.TextBox textPojMarka;
        private System.Windows.Forms.Label tpModel;
        public System.Windows.Forms.TextBox textPojModel;
        private System.Windows.Forms.Label tpPojemnosc;
        private System.Windows.Forms.TextBox textPojPojemnosc;
        private System.Windows.Forms.Label tpMoc;
        private System.Windows.Forms.TextBox textMoc;
        private System.Windows.Forms.Label tpRokProd;
        private System.Windows.Forms.TextBox textPojRokprod;
        private System.Windows.Forms.Label tpRodzajPaliwa;
        private System.Windows.Forms.TextBox textPojPaliwo;
        private System.Windows.Forms.Label tpVin;
        private System.Windows.Forms.TextBox textPojVin;
        private System.Windows.Forms.Label tpW1;
        private System.Windows.Forms.TextBox textPojW1;
        private System.Windows.Forms.Label tpW2;
        private System.Windows.Forms.TextBox textPojW2;
        private System.Windows.Forms.Label tpW3;
        private System.Windows.Forms.TextBox textPojW3;
        private System.Windows.Forms.Label tpW4;
        private System.Windows.Forms.TextBox textPojW4;
        private System.Windows.Forms.Label tpPrzebieg;
        public System.Windows.Forms.TextBox textPojID;
        private System.Windows.Forms.Label laWizyty;
        private System.Windows.Forms.Label laZlecenia;
        private System.Windows.Forms.Label laSprzedaz;
        private System.Windows.Forms.Label laPojazdy;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.DataGridView dgvWizytyHistoria;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.DataGridView dgvZleceniaHistoria;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.DataGridView dgvSprzedazHistoria;
        private System.Windows.Forms.Label laZlecenie;
        private System.Windows.Forms.ComboBox cbZlecenieWybierz;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.TextBox textZlId;
        private System.Windows.Forms.DataGridView dgvNaglowek;
        private System.Windows.Forms.RichTextBox rGtInsert;
        private System.Windows.Forms.RichTextBox rGtUpdate;
        private System.Windows.Forms.RichTextBox rNaglowekWczytajNEXO;
        private System.Windows.Forms.ToolTip toolTip2;
    }
}
