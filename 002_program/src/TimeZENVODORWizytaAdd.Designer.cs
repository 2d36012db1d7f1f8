namespace Program
{
    partial class TimeZENVODORWizytaAdd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeZENVODORWizytaAdd));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pcSmsMechanik = new System.Windows.Forms.PictureBox();
            this.panelKolor = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.cbWizyta = new System.Windows.Forms.ComboBox();
            this.cbMechanik = new System.Windows.Forms.ComboBox();
            this.cbStanowiska = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtKalDoG = new System.Windows.Forms.ComboBox();
            this.dtKalOdG = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtKalDo = new System.Windows.Forms.DateTimePicker();
            this.dtKalOd = new System.Windows.Forms.DateTimePicker();
            this.tabControl4 = new System.Windows.Forms.TabControl();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.rNaglowekWczytajNEXO = new System.Windows.Forms.RichTextBox();
            this.btInfo = new System.Windows.Forms.Button();
            this.laHistoriaZakupy = new System.Windows.Forms.Label();
            this.dgvSprzedazHistoria = new System.Windows.Forms.DataGridView();
            this.pcTelKartotekaKh = new System.Windows.Forms.PictureBox();
            this.pcSMSszybkiKh = new System.Windows.Forms.PictureBox();
            this.btOdbiorca = new System.Windows.Forms.Button();
            this.textTelefon = new System.Windows.Forms.TextBox();
            this.lbUlica = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.lbMiasto = new System.Windows.Forms.Label();
            this.textKhId = new System.Windows.Forms.TextBox();
            this.lbNazwa = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lbSymbol = new System.Windows.Forms.Label();
            this.tpPrzebieg = new System.Windows.Forms.Label();
            this.lbNip = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textPrzebieg = new System.Windows.Forms.TextBox();
            this.laSprzedaz = new System.Windows.Forms.Label();
            this.laWizyty = new System.Windows.Forms.Label();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btOdebralAdd = new System.Windows.Forms.Button();
            this.label84 = new System.Windows.Forms.Label();
            this.cbOdebral = new System.Windows.Forms.ComboBox();
            this.btPowiadomienieSMS = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.textZlTelefon = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.textEmail = new System.Windows.Forms.TextBox();
            this.pcEmailPoprzedniaWizyta = new System.Windows.Forms.PictureBox();
            this.laZlPW1 = new System.Windows.Forms.Label();
            this.laZlPW2 = new System.Windows.Forms.Label();
            this.pcEmail = new System.Windows.Forms.PictureBox();
            this.textZlPw2 = new System.Windows.Forms.TextBox();
            this.textZlPw1 = new System.Windows.Forms.TextBox();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.pcTelPoprzedniaWizyta = new System.Windows.Forms.PictureBox();
            this.pcTelKartoteka = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textUwagiUkryte = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textUwagi = new System.Windows.Forms.TextBox();
            this.cbUzytkownik = new System.Windows.Forms.ComboBox();
            this.pcSMSszybki = new System.Windows.Forms.PictureBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.chTimeZENVODORSprzedazDrukuj = new System.Windows.Forms.CheckBox();
            this.chTimeZENVODORZkDrukuj = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lbZapiszSmsSzablon = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textWiadomosc = new System.Windows.Forms.TextBox();
            this.chTimeZENVODORAutomatOdbiorca = new System.Windows.Forms.CheckBox();
            this.textZkId = new System.Windows.Forms.TextBox();
            this.btZk = new System.Windows.Forms.Button();
            this.panelSpotkania = new System.Windows.Forms.Panel();
            this.rGtUpdate = new System.Windows.Forms.RichTextBox();
            this.rGtInsert = new System.Windows.Forms.RichTextBox();
            this.dgvNaglowek = new System.Windows.Forms.DataGridView();
            this.button7 = new System.Windows.Forms.Button();
            this.cbZgloszenia = new System.Windows.Forms.ComboBox();
            this.rOpisSerwisu = new System.Windows.Forms.RichTextBox();
            this.rZgloszenieKlienta = new System.Windows.Forms.RichTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btZkPodlacz = new System.Windows.Forms.Button();
            this.cbZkWybierz = new System.Windows.Forms.ComboBox();
            this.panelKolorTowar = new System.Windows.Forms.Panel();
            this.chKolorTowarAutomat = new System.Windows.Forms.CheckBox();
            this.textDokId = new System.Windows.Forms.TextBox();
            this.laSprzedazOpisy = new System.Windows.Forms.Label();
            this.laZKopisy = new System.Windows.Forms.Label();
            this.laSprzedWartosc = new System.Windows.Forms.Label();
            this.laZkWartosc = new System.Windows.Forms.Label();
            this.dgvSprzedaz = new System.Windows.Forms.DataGridView();
            this.dgvZK = new System.Windows.Forms.DataGridView();
            this.cbSprzedaz = new System.Windows.Forms.ComboBox();
            this.btSprzedaz = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcSmsMechanik)).BeginInit();
            this.panelKolor.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSprzedazHistoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcTelKartotekaKh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcSMSszybkiKh)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcEmailPoprzedniaWizyta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcTelPoprzedniaWizyta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcTelKartoteka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcSMSszybki)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.panelSpotkania.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaglowek)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panelKolorTowar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSprzedaz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZK)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pcSmsMechanik);
            this.groupBox1.Controls.Add(this.panelKolor);
            this.groupBox1.Controls.Add(this.cbWizyta);
            this.groupBox1.Controls.Add(this.cbMechanik);
            this.groupBox1.Controls.Add(this.cbStanowiska);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtKalDoG);
            this.groupBox1.Controls.Add(this.dtKalOdG);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dtKalDo);
            this.groupBox1.Controls.Add(this.dtKalOd);
            this.groupBox1.Location = new System.Drawing.Point(3, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(971, 45);
            this.groupBox1.TabIndex = 72;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Zakres Dat";
            // 
            // pcSmsMechanik
            // 
            this.pcSmsMechanik.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcSmsMechanik.Image = global::Program.Properties.Resources.sms1;
            this.pcSmsMechanik.Location = new System.Drawing.Point(792, 16);
            this.pcSmsMechanik.Name = "pcSmsMechanik";
            this.pcSmsMechanik.Size = new System.Drawing.Size(23, 21);
            this.pcSmsMechanik.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcSmsMechanik.TabIndex = 215;
            this.pcSmsMechanik.TabStop = false;
            this.pcSmsMechanik.Click += new System.EventHandler(this.pcSmsMechanik_Click);
            // 
            // panelKolor
            // 
            this.panelKolor.Controls.Add(this.label4);
            this.panelKolor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelKolor.Location = new System.Drawing.Point(918, 16);
            this.panelKolor.Name = "panelKolor";
            this.panelKolor.Size = new System.Drawing.Size(49, 21);
            this.panelKolor.TabIndex = 196;
            this.panelKolor.Click += new System.EventHandler(this.panelKolor_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Location = new System.Drawing.Point(10, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "Kolor";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // cbWizyta
            // 
            this.cbWizyta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWizyta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbWizyta.ForeColor = System.Drawing.Color.Navy;
            this.cbWizyta.FormattingEnabled = true;
            this.cbWizyta.Items.AddRange(new object[] {
            "Rezerwacja",
            "Anulowane",
            "Zmiana",
            "Urlop",
            "Zwolnienie"});
            this.cbWizyta.Location = new System.Drawing.Point(828, 16);
            this.cbWizyta.Name = "cbWizyta";
            this.cbWizyta.Size = new System.Drawing.Size(84, 21);
            this.cbWizyta.TabIndex = 195;
            this.cbWizyta.SelectedIndexChanged += new System.EventHandler(this.cbWizyta_SelectedIndexChanged);
            // 
            // cbMechanik
            // 
            this.cbMechanik.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbMechanik.ForeColor = System.Drawing.Color.Black;
            this.cbMechanik.FormattingEnabled = true;
            this.cbMechanik.Location = new System.Drawing.Point(651, 16);
            this.cbMechanik.Name = "cbMechanik";
            this.cbMechanik.Size = new System.Drawing.Size(137, 21);
            this.cbMechanik.TabIndex = 191;
            // 
            // cbStanowiska
            // 
            this.cbStanowiska.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStanowiska.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbStanowiska.ForeColor = System.Drawing.Color.Navy;
            this.cbStanowiska.FormattingEnabled = true;
            this.cbStanowiska.Location = new System.Drawing.Point(439, 16);
            this.cbStanowiska.Name = "cbStanowiska";
            this.cbStanowiska.Size = new System.Drawing.Size(137, 21);
            this.cbStanowiska.TabIndex = 194;
            this.cbStanowiska.SelectedIndexChanged += new System.EventHandler(this.cbStanowiska_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label16.ForeColor = System.Drawing.Color.Navy;
            this.label16.Location = new System.Drawing.Point(377, 20);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 13);
            this.label16.TabIndex = 193;
            this.label16.Text = "Stanowisko:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label14.ForeColor = System.Drawing.Color.Navy;
            this.label14.Location = new System.Drawing.Point(582, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 13);
            this.label14.TabIndex = 192;
            this.label14.Text = "Prowadzący:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(192, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 13);
            this.label2.TabIndex = 42;
            this.label2.Text = "Do:";
            // 
            // dtKalDoG
            // 
            this.dtKalDoG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtKalDoG.FormattingEnabled = true;
            this.dtKalDoG.Items.AddRange(new object[] {
            "06.00", "06.15", "06.30", "06.45",
            "07.00", "07.15", "07.30", "07.45",
            "08.00", "08.15", "08.30", "08.45",
            "09.00", "09.15", "09.30", "09.45",
            "10.00", "10.15", "10.30", "10.45",
            "11.00", "11.15", "11.30", "11.45",
            "12.00", "12.15", "12.30", "12.45",
            "13.00", "13.15", "13.30", "13.45",
            "14.00", "14.15", "14.30", "14.45",
            "15.00", "15.15", "15.30", "15.45",
            "16.00", "16.15", "16.30", "16.45",
            "17.00", "17.15", "17.30", "17.45",
            "18.00", "18.15", "18.30", "18.45",
            "19.00", "19.15", "19.30", "19.45",
            "20.00", "20.15", "20.30", "20.45",
            "21.00", "21.15", "21.30", "21.45",
            "22.00"});
            this.dtKalDoG.Location = new System.Drawing.Point(320, 16);
            this.dtKalDoG.Name = "dtKalDoG";
            this.dtKalDoG.Size = new System.Drawing.Size(51, 21);
            this.dtKalDoG.TabIndex = 41;
            // 
            // dtKalOdG
            // 
            this.dtKalOdG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtKalOdG.FormattingEnabled = true;
            this.dtKalOdG.Items.AddRange(new object[] {
            "06.00", "06.15", "06.30", "06.45",
            "07.00", "07.15", "07.30", "07.45",
            "08.00", "08.15", "08.30", "08.45",
            "09.00", "09.15", "09.30", "09.45",
            "10.00", "10.15", "10.30", "10.45",
            "11.00", "11.15", "11.30", "11.45",
            "12.00", "12.15", "12.30", "12.45",
            "13.00", "13.15", "13.30", "13.45",
            "14.00", "14.15", "14.30", "14.45",
            "15.00", "15.15", "15.30", "15.45",
            "16.00", "16.15", "16.30", "16.45",
            "17.00", "17.15", "17.30", "17.45",
            "18.00", "18.15", "18.30", "18.45",
            "19.00", "19.15", "19.30", "19.45",
            "20.00", "20.15", "20.30", "20.45",
            "21.00", "21.15", "21.30", "21.45",
            "22.00"});
            this.dtKalOdG.Location = new System.Drawing.Point(135, 16);
            this.dtKalOdG.Name = "dtKalOdG";
            this.dtKalOdG.Size = new System.Drawing.Size(51, 21);
            this.dtKalOdG.TabIndex = 40;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(7, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Od:";
            // 
            // dtKalDo
            // 
            this.dtKalDo.CustomFormat = "yyyy-MM-dd";
            this.dtKalDo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtKalDo.Location = new System.Drawing.Point(222, 16);
            this.dtKalDo.Name = "dtKalDo";
            this.dtKalDo.Size = new System.Drawing.Size(92, 20);
            this.dtKalDo.TabIndex = 36;
            // 
            // dtKalOd
            // 
            this.dtKalOd.CustomFormat = "yyyy-MM-dd";
            this.dtKalOd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtKalOd.Location = new System.Drawing.Point(37, 16);
            this.dtKalOd.Name = "dtKalOd";
            this.dtKalOd.Size = new System.Drawing.Size(92, 20);
            this.dtKalOd.TabIndex = 35;
            // 
            // tabControl4
            // 
            this.tabControl4.Controls.Add(this.tabPage8);
            this.tabControl4.Controls.Add(this.tabPage9);
            this.tabControl4.Location = new System.Drawing.Point(3, 56);
            this.tabControl4.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl4.Multiline = true;
            this.tabControl4.Name = "tabControl4";
            this.tabControl4.SelectedIndex = 0;
            this.tabControl4.Size = new System.Drawing.Size(478, 237);
            this.tabControl4.TabIndex = 73;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.rNaglowekWczytajNEXO);
            this.tabPage8.Controls.Add(this.btInfo);
            this.tabPage8.Controls.Add(this.laHistoriaZakupy);
            this.tabPage8.Controls.Add(this.dgvSprzedazHistoria);
            this.tabPage8.Controls.Add(this.pcTelKartotekaKh);
            this.tabPage8.Controls.Add(this.pcSMSszybkiKh);
            this.tabPage8.Controls.Add(this.btOdbiorca);
            this.tabPage8.Controls.Add(this.textTelefon);
            this.tabPage8.Controls.Add(this.lbUlica);
            this.tabPage8.Controls.Add(this.label50);
            this.tabPage8.Controls.Add(this.lbMiasto);
            this.tabPage8.Controls.Add(this.textKhId);
            this.tabPage8.Controls.Add(this.lbNazwa);
            this.tabPage8.Controls.Add(this.label19);
            this.tabPage8.Controls.Add(this.lbSymbol);
            this.tabPage8.Controls.Add(this.tpPrzebieg);
            this.tabPage8.Controls.Add(this.lbNip);
            this.tabPage8.Controls.Add(this.label9);
            this.tabPage8.Controls.Add(this.label8);
            this.tabPage8.Controls.Add(this.label7);
            this.tabPage8.Controls.Add(this.textPrzebieg);
            this.tabPage8.Controls.Add(this.laSprzedaz);
            this.tabPage8.Controls.Add(this.laWizyty);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(470, 211);
            this.tabPage8.TabIndex = 0;
            this.tabPage8.Text = "Podst.";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // rNaglowekWczytajNEXO
            // 
            this.rNaglowekWczytajNEXO.Location = new System.Drawing.Point(108, 150);
            this.rNaglowekWczytajNEXO.Name = "rNaglowekWczytajNEXO";
            this.rNaglowekWczytajNEXO.Size = new System.Drawing.Size(117, 36);
            this.rNaglowekWczytajNEXO.TabIndex = 201;
            this.rNaglowekWczytajNEXO.Text = resources.GetString("rNaglowekWczytajNEXO.Text");
            this.rNaglowekWczytajNEXO.Visible = false;
            // 
            // btInfo
            // 
            this.btInfo.BackgroundImage = global::Program.Properties.Resources.infor;
            this.btInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btInfo.Location = new System.Drawing.Point(71, 3);
            this.btInfo.Name = "btInfo";
            this.btInfo.Size = new System.Drawing.Size(25, 25);
            this.btInfo.TabIndex = 214;
            this.btInfo.UseVisualStyleBackColor = true;
            this.btInfo.Click += new System.EventHandler(this.btInfo_Click);
            // 
            // laHistoriaZakupy
            // 
            this.laHistoriaZakupy.AutoSize = true;
            this.laHistoriaZakupy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.laHistoriaZakupy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.laHistoriaZakupy.ForeColor = System.Drawing.Color.Navy;
            this.laHistoriaZakupy.Location = new System.Drawing.Point(0, 119);
            this.laHistoriaZakupy.Name = "laHistoriaZakupy";
            this.laHistoriaZakupy.Size = new System.Drawing.Size(110, 13);
            this.laHistoriaZakupy.TabIndex = 205;
            this.laHistoriaZakupy.Text = "Historia sprzedaży";
            this.laHistoriaZakupy.Click += new System.EventHandler(this.laHistoriaZakupy_Click);
            // 
            // dgvSprzedazHistoria
            // 
            this.dgvSprzedazHistoria.AllowUserToAddRows = false;
            this.dgvSprzedazHistoria.AllowUserToDeleteRows = false;
            this.dgvSprzedazHistoria.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSprzedazHistoria.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSprzedazHistoria.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSprzedazHistoria.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSprzedazHistoria.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSprzedazHistoria.ColumnHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSprzedazHistoria.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSprzedazHistoria.Location = new System.Drawing.Point(5, 138);
            this.dgvSprzedazHistoria.Name = "dgvSprzedazHistoria";
            this.dgvSprzedazHistoria.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSprzedazHistoria.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSprzedazHistoria.RowHeadersVisible = false;
            this.dgvSprzedazHistoria.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSprzedazHistoria.Size = new System.Drawing.Size(464, 70);
            this.dgvSprzedazHistoria.TabIndex = 204;
            this.dgvSprzedazHistoria.Visible = false;
            // 
            // pcTelKartotekaKh
            // 
            this.pcTelKartotekaKh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcTelKartotekaKh.Image = global::Program.Properties.Resources.tel12;
            this.pcTelKartotekaKh.Location = new System.Drawing.Point(395, 51);
            this.pcTelKartotekaKh.Name = "pcTelKartotekaKh";
            this.pcTelKartotekaKh.Size = new System.Drawing.Size(21, 21);
            this.pcTelKartotekaKh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcTelKartotekaKh.TabIndex = 203;
            this.pcTelKartotekaKh.TabStop = false;
            this.pcTelKartotekaKh.Visible = false;
            // 
            // pcSMSszybkiKh
            // 
            this.pcSMSszybkiKh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcSMSszybkiKh.Image = global::Program.Properties.Resources.sms1;
            this.pcSMSszybkiKh.Location = new System.Drawing.Point(418, 52);
            this.pcSMSszybkiKh.Name = "pcSMSszybkiKh";
            this.pcSMSszybkiKh.Size = new System.Drawing.Size(23, 21);
            this.pcSMSszybkiKh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcSMSszybkiKh.TabIndex = 202;
            this.pcSMSszybkiKh.TabStop = false;
            this.pcSMSszybkiKh.Visible = false;
            // 
            // btOdbiorca
            // 
            this.btOdbiorca.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.btOdbiorca.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btOdbiorca.Location = new System.Drawing.Point(6, 3);
            this.btOdbiorca.Name = "btOdbiorca";
            this.btOdbiorca.Size = new System.Drawing.Size(63, 23);
            this.btOdbiorca.TabIndex = 3;
            this.btOdbiorca.Text = "Klient";
            this.btOdbiorca.UseVisualStyleBackColor = false;
            this.btOdbiorca.Click += new System.EventHandler(this.btOdbiorca_Click);
            // 
            // textTelefon
            // 
            this.textTelefon.BackColor = System.Drawing.Color.Azure;
            this.textTelefon.Location = new System.Drawing.Point(368, 26);
            this.textTelefon.Name = "textTelefon";
            this.textTelefon.ReadOnly = true;
            this.textTelefon.Size = new System.Drawing.Size(73, 20);
            this.textTelefon.TabIndex = 67;
            // 
            // lbUlica
            // 
            this.lbUlica.AutoSize = true;
            this.lbUlica.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbUlica.ForeColor = System.Drawing.Color.Navy;
            this.lbUlica.Location = new System.Drawing.Point(52, 74);
            this.lbUlica.Name = "lbUlica";
            this.lbUlica.Size = new System.Drawing.Size(16, 13);
            this.lbUlica.TabIndex = 20;
            this.lbUlica.Text = "   ";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label50.ForeColor = System.Drawing.Color.Navy;
            this.label50.Location = new System.Drawing.Point(318, 5);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(32, 13);
            this.label50.TabIndex = 64;
            this.label50.Text = "NIP:";
            // 
            // lbMiasto
            // 
            this.lbMiasto.AutoSize = true;
            this.lbMiasto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbMiasto.ForeColor = System.Drawing.Color.Navy;
            this.lbMiasto.Location = new System.Drawing.Point(52, 61);
            this.lbMiasto.Name = "lbMiasto";
            this.lbMiasto.Size = new System.Drawing.Size(16, 13);
            this.lbMiasto.TabIndex = 19;
            this.lbMiasto.Text = "   ";
            // 
            // textKhId
            // 
            this.textKhId.Enabled = false;
            this.textKhId.Location = new System.Drawing.Point(6, 42);
            this.textKhId.MaxLength = 55;
            this.textKhId.Name = "textKhId";
            this.textKhId.Size = new System.Drawing.Size(76, 20);
            this.textKhId.TabIndex = 13;
            this.textKhId.Visible = false;
            this.textKhId.TextChanged += new System.EventHandler(this.textKhId_TextChanged);
            // 
            // lbNazwa
            // 
            this.lbNazwa.AutoSize = true;
            this.lbNazwa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbNazwa.ForeColor = System.Drawing.Color.Navy;
            this.lbNazwa.Location = new System.Drawing.Point(52, 26);
            this.lbNazwa.Name = "lbNazwa";
            this.lbNazwa.Size = new System.Drawing.Size(19, 13);
            this.lbNazwa.TabIndex = 18;
            this.lbNazwa.Text = "   ";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label19.ForeColor = System.Drawing.Color.Navy;
            this.label19.Location = new System.Drawing.Point(318, 26);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(46, 13);
            this.label19.TabIndex = 66;
            this.label19.Text = "Telefon:";
            // 
            // lbSymbol
            // 
            this.lbSymbol.AutoSize = true;
            this.lbSymbol.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbSymbol.ForeColor = System.Drawing.Color.Navy;
            this.lbSymbol.Location = new System.Drawing.Point(146, 5);
            this.lbSymbol.Name = "lbSymbol";
            this.lbSymbol.Size = new System.Drawing.Size(19, 13);
            this.lbSymbol.TabIndex = 17;
            this.lbSymbol.Text = "   ";
            this.lbSymbol.Click += new System.EventHandler(this.lbSymbol_Click);
            // 
            // tpPrzebieg
            // 
            this.tpPrzebieg.AutoSize = true;
            this.tpPrzebieg.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tpPrzebieg.ForeColor = System.Drawing.Color.Navy;
            this.tpPrzebieg.Location = new System.Drawing.Point(133, 75);
            this.tpPrzebieg.Name = "tpPrzebieg";
            this.tpPrzebieg.Size = new System.Drawing.Size(52, 12);
            this.tpPrzebieg.TabIndex = 185;
            this.tpPrzebieg.Text = "Przebieg:";
            this.tpPrzebieg.Visible = false;
            // 
            // lbNip
            // 
            this.lbNip.AutoSize = true;
            this.lbNip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbNip.ForeColor = System.Drawing.Color.Navy;
            this.lbNip.Location = new System.Drawing.Point(367, 5);
            this.lbNip.Name = "lbNip";
            this.lbNip.Size = new System.Drawing.Size(19, 13);
            this.lbNip.TabIndex = 65;
            this.lbNip.Text = "   ";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.ForeColor = System.Drawing.Color.Navy;
            this.label9.Location = new System.Drawing.Point(3, 61);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "Adres:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.ForeColor = System.Drawing.Color.Navy;
            this.label8.Location = new System.Drawing.Point(3, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Nazwa:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.ForeColor = System.Drawing.Color.Navy;
            this.label7.Location = new System.Drawing.Point(96, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Symbol:";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // textPrzebieg
            // 
            this.textPrzebieg.BackColor = System.Drawing.Color.Azure;
            this.textPrzebieg.Location = new System.Drawing.Point(138, 88);
            this.textPrzebieg.Name = "textPrzebieg";
            this.textPrzebieg.Size = new System.Drawing.Size(148, 20);
            this.textPrzebieg.TabIndex = 186;
            this.textPrzebieg.Visible = false;
            // 
            // laSprzedaz
            // 
            this.laSprzedaz.AutoSize = true;
            this.laSprzedaz.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.laSprzedaz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.laSprzedaz.ForeColor = System.Drawing.Color.Navy;
            this.laSprzedaz.Location = new System.Drawing.Point(0, 158);
            this.laSprzedaz.Name = "laSprzedaz";
            this.laSprzedaz.Size = new System.Drawing.Size(68, 16);
            this.laSprzedaz.TabIndex = 213;
            this.laSprzedaz.Text = "Sprzedaż:";
            // 
            // laWizyty
            // 
            this.laWizyty.AutoSize = true;
            this.laWizyty.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.laWizyty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.laWizyty.ForeColor = System.Drawing.Color.Navy;
            this.laWizyty.Location = new System.Drawing.Point(0, 138);
            this.laWizyty.Name = "laWizyty";
            this.laWizyty.Size = new System.Drawing.Size(50, 16);
            this.laWizyty.TabIndex = 211;
            this.laWizyty.Text = "Wizyty:";
            // 
            // tabPage9
            // 
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(470, 211);
            this.tabPage9.TabIndex = 1;
            this.tabPage9.Text = "Dodat.";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(3, 491);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(971, 169);
            this.tabControl1.TabIndex = 74;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btOdebralAdd);
            this.tabPage1.Controls.Add(this.label84);
            this.tabPage1.Controls.Add(this.cbOdebral);
            this.tabPage1.Controls.Add(this.btPowiadomienieSMS);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.textZlTelefon);
            this.tabPage1.Controls.Add(this.label38);
            this.tabPage1.Controls.Add(this.textEmail);
            this.tabPage1.Controls.Add(this.pcEmailPoprzedniaWizyta);
            this.tabPage1.Controls.Add(this.laZlPW1);
            this.tabPage1.Controls.Add(this.laZlPW2);
            this.tabPage1.Controls.Add(this.pcEmail);
            this.tabPage1.Controls.Add(this.textZlPw2);
            this.tabPage1.Controls.Add(this.textZlPw1);
            this.tabPage1.Controls.Add(this.btZapisz);
            this.tabPage1.Controls.Add(this.btAnuluj);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.pcTelPoprzedniaWizyta);
            this.tabPage1.Controls.Add(this.pcTelKartoteka);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.textUwagiUkryte);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.textUwagi);
            this.tabPage1.Controls.Add(this.cbUzytkownik);
            this.tabPage1.Controls.Add(this.pcSMSszybki);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(963, 143);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Podstawowe";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btOdebralAdd
            // 
            this.btOdebralAdd.BackgroundImage = global::Program.Properties.Resources.image013;
            this.btOdebralAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btOdebralAdd.Location = new System.Drawing.Point(788, 74);
            this.btOdebralAdd.Name = "btOdebralAdd";
            this.btOdebralAdd.Size = new System.Drawing.Size(23, 23);
            this.btOdebralAdd.TabIndex = 214;
            this.toolTip2.SetToolTip(this.btOdebralAdd, "Dodaj pracowników kontrahenta");
            this.btOdebralAdd.UseVisualStyleBackColor = true;
            this.btOdebralAdd.Click += new System.EventHandler(this.btOdebralAdd_Click);
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label84.ForeColor = System.Drawing.Color.Navy;
            this.label84.Location = new System.Drawing.Point(654, 66);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(43, 12);
            this.label84.TabIndex = 213;
            this.label84.Text = "Zgłosił:";
            // 
            // cbOdebral
            // 
            this.cbOdebral.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbOdebral.ForeColor = System.Drawing.Color.Black;
            this.cbOdebral.FormattingEnabled = true;
            this.cbOdebral.Location = new System.Drawing.Point(658, 75);
            this.cbOdebral.Name = "cbOdebral";
            this.cbOdebral.Size = new System.Drawing.Size(130, 21);
            this.cbOdebral.TabIndex = 212;
            this.cbOdebral.SelectedIndexChanged += new System.EventHandler(this.cbOdebral_SelectedIndexChanged);
            // 
            // btPowiadomienieSMS
            // 
            this.btPowiadomienieSMS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.btPowiadomienieSMS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPowiadomienieSMS.Location = new System.Drawing.Point(818, 11);
            this.btPowiadomienieSMS.Name = "btPowiadomienieSMS";
            this.btPowiadomienieSMS.Size = new System.Drawing.Size(136, 23);
            this.btPowiadomienieSMS.TabIndex = 206;
            this.btPowiadomienieSMS.Text = "Powiadomienie SMS";
            this.btPowiadomienieSMS.UseVisualStyleBackColor = false;
            this.btPowiadomienieSMS.Click += new System.EventHandler(this.btPowiadomienieSMS_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label12.ForeColor = System.Drawing.Color.Navy;
            this.label12.Location = new System.Drawing.Point(654, 2);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(45, 12);
            this.label12.TabIndex = 189;
            this.label12.Text = "Telefon:";
            // 
            // textZlTelefon
            // 
            this.textZlTelefon.Location = new System.Drawing.Point(658, 13);
            this.textZlTelefon.Name = "textZlTelefon";
            this.textZlTelefon.Size = new System.Drawing.Size(130, 20);
            this.textZlTelefon.TabIndex = 68;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label38.ForeColor = System.Drawing.Color.Navy;
            this.label38.Location = new System.Drawing.Point(654, 33);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(42, 12);
            this.label38.TabIndex = 203;
            this.label38.Text = "E-mail:";
            // 
            // textEmail
            // 
            this.textEmail.BackColor = System.Drawing.SystemColors.Window;
            this.textEmail.Location = new System.Drawing.Point(658, 44);
            this.textEmail.Name = "textEmail";
            this.textEmail.Size = new System.Drawing.Size(154, 20);
            this.textEmail.TabIndex = 69;
            // 
            // pcEmailPoprzedniaWizyta
            // 
            this.pcEmailPoprzedniaWizyta.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcEmailPoprzedniaWizyta.Image = global::Program.Properties.Resources.mail4;
            this.pcEmailPoprzedniaWizyta.Location = new System.Drawing.Point(818, 44);
            this.pcEmailPoprzedniaWizyta.Name = "pcEmailPoprzedniaWizyta";
            this.pcEmailPoprzedniaWizyta.Size = new System.Drawing.Size(23, 21);
            this.pcEmailPoprzedniaWizyta.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcEmailPoprzedniaWizyta.TabIndex = 204;
            this.pcEmailPoprzedniaWizyta.TabStop = false;
            // 
            // laZlPW1
            // 
            this.laZlPW1.AutoSize = true;
            this.laZlPW1.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.laZlPW1.ForeColor = System.Drawing.Color.Navy;
            this.laZlPW1.Location = new System.Drawing.Point(400, 2);
            this.laZlPW1.Name = "laZlPW1";
            this.laZlPW1.Size = new System.Drawing.Size(45, 12);
            this.laZlPW1.TabIndex = 201;
            this.laZlPW1.Text = "Własny:";
            // 
            // laZlPW2
            // 
            this.laZlPW2.AutoSize = true;
            this.laZlPW2.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.laZlPW2.ForeColor = System.Drawing.Color.Navy;
            this.laZlPW2.Location = new System.Drawing.Point(400, 33);
            this.laZlPW2.Name = "laZlPW2";
            this.laZlPW2.Size = new System.Drawing.Size(45, 12);
            this.laZlPW2.TabIndex = 200;
            this.laZlPW2.Text = "Własny:";
            // 
            // pcEmail
            // 
            this.pcEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcEmail.Image = global::Program.Properties.Resources.mail1;
            this.pcEmail.Location = new System.Drawing.Point(842, 44);
            this.pcEmail.Name = "pcEmail";
            this.pcEmail.Size = new System.Drawing.Size(23, 21);
            this.pcEmail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcEmail.TabIndex = 200;
            this.pcEmail.TabStop = false;
            // 
            // textZlPw2
            // 
            this.textZlPw2.BackColor = System.Drawing.Color.White;
            this.textZlPw2.Location = new System.Drawing.Point(402, 44);
            this.textZlPw2.Name = "textZlPw2";
            this.textZlPw2.Size = new System.Drawing.Size(250, 20);
            this.textZlPw2.TabIndex = 199;
            // 
            // textZlPw1
            // 
            this.textZlPw1.BackColor = System.Drawing.Color.White;
            this.textZlPw1.Location = new System.Drawing.Point(402, 13);
            this.textZlPw1.Name = "textZlPw1";
            this.textZlPw1.Size = new System.Drawing.Size(250, 20);
            this.textZlPw1.TabIndex = 198;
            // 
            // btZapisz
            // 
            this.btZapisz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btZapisz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btZapisz.Image = global::Program.Properties.Resources.ok15_16;
            this.btZapisz.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btZapisz.Location = new System.Drawing.Point(818, 112);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 196;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.UseVisualStyleBackColor = false;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.btAnuluj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAnuluj.Location = new System.Drawing.Point(899, 112);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(55, 23);
            this.btAnuluj.TabIndex = 195;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = false;
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label13.ForeColor = System.Drawing.Color.Navy;
            this.label13.Location = new System.Drawing.Point(814, 66);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 190;
            this.label13.Text = "Wystawił:";
            // 
            // pcTelPoprzedniaWizyta
            // 
            this.pcTelPoprzedniaWizyta.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcTelPoprzedniaWizyta.Image = global::Program.Properties.Resources.tel11;
            this.pcTelPoprzedniaWizyta.Location = new System.Drawing.Point(658, 112);
            this.pcTelPoprzedniaWizyta.Name = "pcTelPoprzedniaWizyta";
            this.pcTelPoprzedniaWizyta.Size = new System.Drawing.Size(21, 21);
            this.pcTelPoprzedniaWizyta.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcTelPoprzedniaWizyta.TabIndex = 196;
            this.pcTelPoprzedniaWizyta.TabStop = false;
            this.pcTelPoprzedniaWizyta.Visible = false;
            // 
            // pcTelKartoteka
            // 
            this.pcTelKartoteka.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcTelKartoteka.Image = global::Program.Properties.Resources.tel12;
            this.pcTelKartoteka.Location = new System.Drawing.Point(680, 112);
            this.pcTelKartoteka.Name = "pcTelKartoteka";
            this.pcTelKartoteka.Size = new System.Drawing.Size(21, 21);
            this.pcTelKartoteka.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcTelKartoteka.TabIndex = 18;
            this.pcTelKartoteka.TabStop = false;
            this.pcTelKartoteka.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label18.ForeColor = System.Drawing.Color.Navy;
            this.label18.Location = new System.Drawing.Point(1, 78);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(133, 12);
            this.label18.TabIndex = 195;
            this.label18.Text = "Uwagi do wizyty (Ukryte):";
            // 
            // textUwagiUkryte
            // 
            this.textUwagiUkryte.Location = new System.Drawing.Point(3, 88);
            this.textUwagiUkryte.Multiline = true;
            this.textUwagiUkryte.Name = "textUwagiUkryte";
            this.textUwagiUkryte.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textUwagiUkryte.Size = new System.Drawing.Size(393, 49);
            this.textUwagiUkryte.TabIndex = 194;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label17.ForeColor = System.Drawing.Color.Navy;
            this.label17.Location = new System.Drawing.Point(1, 1);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(88, 12);
            this.label17.TabIndex = 193;
            this.label17.Text = "Uwagi do wizyty:";
            // 
            // textUwagi
            // 
            this.textUwagi.Location = new System.Drawing.Point(3, 11);
            this.textUwagi.Multiline = true;
            this.textUwagi.Name = "textUwagi";
            this.textUwagi.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textUwagi.Size = new System.Drawing.Size(393, 64);
            this.textUwagi.TabIndex = 0;
            // 
            // cbUzytkownik
            // 
            this.cbUzytkownik.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbUzytkownik.ForeColor = System.Drawing.Color.Black;
            this.cbUzytkownik.FormattingEnabled = true;
            this.cbUzytkownik.Location = new System.Drawing.Point(818, 75);
            this.cbUzytkownik.Name = "cbUzytkownik";
            this.cbUzytkownik.Size = new System.Drawing.Size(136, 21);
            this.cbUzytkownik.TabIndex = 15;
            // 
            // pcSMSszybki
            // 
            this.pcSMSszybki.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcSMSszybki.Image = global::Program.Properties.Resources.sms1;
            this.pcSMSszybki.Location = new System.Drawing.Point(790, 13);
            this.pcSMSszybki.Name = "pcSMSszybki";
            this.pcSMSszybki.Size = new System.Drawing.Size(23, 21);
            this.pcSMSszybki.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcSMSszybki.TabIndex = 18;
            this.pcSMSszybki.TabStop = false;
            this.pcSMSszybki.Click += new System.EventHandler(this.pcSMSszybki_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.chTimeZENVODORSprzedazDrukuj);
            this.tabPage2.Controls.Add(this.chTimeZENVODORZkDrukuj);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.lbZapiszSmsSzablon);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.textWiadomosc);
            this.tabPage2.Controls.Add(this.chTimeZENVODORAutomatOdbiorca);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(963, 143);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Ustawienia";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // chTimeZENVODORSprzedazDrukuj
            // 
            this.chTimeZENVODORSprzedazDrukuj.AutoSize = true;
            this.chTimeZENVODORSprzedazDrukuj.BackColor = System.Drawing.Color.Transparent;
            this.chTimeZENVODORSprzedazDrukuj.Location = new System.Drawing.Point(3, 43);
            this.chTimeZENVODORSprzedazDrukuj.Name = "chTimeZENVODORSprzedazDrukuj";
            this.chTimeZENVODORSprzedazDrukuj.Size = new System.Drawing.Size(207, 17);
            this.chTimeZENVODORSprzedazDrukuj.TabIndex = 213;
            this.chTimeZENVODORSprzedazDrukuj.Text = "Drukuj dokument sprzedaży po zapisie";
            this.chTimeZENVODORSprzedazDrukuj.UseVisualStyleBackColor = false;
            // 
            // chTimeZENVODORZkDrukuj
            // 
            this.chTimeZENVODORZkDrukuj.AutoSize = true;
            this.chTimeZENVODORZkDrukuj.BackColor = System.Drawing.Color.Transparent;
            this.chTimeZENVODORZkDrukuj.Location = new System.Drawing.Point(3, 24);
            this.chTimeZENVODORZkDrukuj.Name = "chTimeZENVODORZkDrukuj";
            this.chTimeZENVODORZkDrukuj.Size = new System.Drawing.Size(165, 17);
            this.chTimeZENVODORZkDrukuj.TabIndex = 212;
            this.chTimeZENVODORZkDrukuj.Text = "Drukuj zamówienie po zapisie";
            this.chTimeZENVODORZkDrukuj.UseVisualStyleBackColor = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.ForeColor = System.Drawing.Color.Navy;
            this.label5.Location = new System.Drawing.Point(842, 84);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 12);
            this.label5.TabIndex = 211;
            this.label5.Text = "Pomoc";
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // lbZapiszSmsSzablon
            // 
            this.lbZapiszSmsSzablon.AutoSize = true;
            this.lbZapiszSmsSzablon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbZapiszSmsSzablon.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbZapiszSmsSzablon.ForeColor = System.Drawing.Color.Navy;
            this.lbZapiszSmsSzablon.Location = new System.Drawing.Point(886, 84);
            this.lbZapiszSmsSzablon.Name = "lbZapiszSmsSzablon";
            this.lbZapiszSmsSzablon.Size = new System.Drawing.Size(38, 12);
            this.lbZapiszSmsSzablon.TabIndex = 210;
            this.lbZapiszSmsSzablon.Text = "Zapisz";
            this.lbZapiszSmsSzablon.Click += new System.EventHandler(this.lbZapiszSmsSzablon_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.ForeColor = System.Drawing.Color.Navy;
            this.label3.Location = new System.Drawing.Point(637, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(263, 12);
            this.label3.TabIndex = 209;
            this.label3.Text = "Domyślna treść wiadomości SMS z przypomnieniem";
            // 
            // textWiadomosc
            // 
            this.textWiadomosc.Location = new System.Drawing.Point(639, 18);
            this.textWiadomosc.Multiline = true;
            this.textWiadomosc.Name = "textWiadomosc";
            this.textWiadomosc.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textWiadomosc.Size = new System.Drawing.Size(285, 63);
            this.textWiadomosc.TabIndex = 71;
            // 
            // chTimeZENVODORAutomatOdbiorca
            // 
            this.chTimeZENVODORAutomatOdbiorca.AutoSize = true;
            this.chTimeZENVODORAutomatOdbiorca.BackColor = System.Drawing.Color.Transparent;
            this.chTimeZENVODORAutomatOdbiorca.Location = new System.Drawing.Point(3, 6);
            this.chTimeZENVODORAutomatOdbiorca.Name = "chTimeZENVODORAutomatOdbiorca";
            this.chTimeZENVODORAutomatOdbiorca.Size = new System.Drawing.Size(228, 17);
            this.chTimeZENVODORAutomatOdbiorca.TabIndex = 0;
            this.chTimeZENVODORAutomatOdbiorca.Text = "Wywołaj odbiorców przy dodawaniu wizyty";
            this.chTimeZENVODORAutomatOdbiorca.UseVisualStyleBackColor = false;
            // 
            // textZkId
            // 
            this.textZkId.BackColor = System.Drawing.Color.Azure;
            this.textZkId.Location = new System.Drawing.Point(106, 8);
            this.textZkId.Name = "textZkId";
            this.textZkId.Size = new System.Drawing.Size(30, 20);
            this.textZkId.TabIndex = 198;
            this.textZkId.Text = "0";
            this.textZkId.Visible = false;
            // 
            // btZk
            // 
            this.btZk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.btZk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btZk.Location = new System.Drawing.Point(4, 6);
            this.btZk.Name = "btZk";
            this.btZk.Size = new System.Drawing.Size(136, 23);
            this.btZk.TabIndex = 197;
            this.btZk.Text = "Wypisz zamówienie";
            this.btZk.UseVisualStyleBackColor = false;
            this.btZk.Click += new System.EventHandler(this.btZk_Click);
            // 
            // panelSpotkania
            // 
            this.panelSpotkania.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.panelSpotkania.Controls.Add(this.rGtUpdate);
            this.panelSpotkania.Controls.Add(this.rGtInsert);
            this.panelSpotkania.Controls.Add(this.dgvNaglowek);
            this.panelSpotkania.Controls.Add(this.button7);
            this.panelSpotkania.Controls.Add(this.cbZgloszenia);
            this.panelSpotkania.Controls.Add(this.rOpisSerwisu);
            this.panelSpotkania.Controls.Add(this.rZgloszenieKlienta);
            this.panelSpotkania.Controls.Add(this.label10);
            this.panelSpotkania.Controls.Add(this.label6);
            this.panelSpotkania.Location = new System.Drawing.Point(496, 54);
            this.panelSpotkania.Name = "panelSpotkania";
            this.panelSpotkania.Size = new System.Drawing.Size(478, 260);
            this.panelSpotkania.TabIndex = 75;
            // 
            // rGtUpdate
            // 
            this.rGtUpdate.Location = new System.Drawing.Point(321, 165);
            this.rGtUpdate.Name = "rGtUpdate";
            this.rGtUpdate.Size = new System.Drawing.Size(76, 78);
            this.rGtUpdate.TabIndex = 135;
            this.rGtUpdate.Text = resources.GetString("rGtUpdate.Text");
            this.rGtUpdate.Visible = false;
            // 
            // rGtInsert
            // 
            this.rGtInsert.Location = new System.Drawing.Point(184, 162);
            this.rGtInsert.Name = "rGtInsert";
            this.rGtInsert.Size = new System.Drawing.Size(111, 75);
            this.rGtInsert.TabIndex = 134;
            this.rGtInsert.Text = resources.GetString("rGtInsert.Text");
            this.rGtInsert.Visible = false;
            // 
            // dgvNaglowek
            // 
            this.dgvNaglowek.AllowUserToAddRows = false;
            this.dgvNaglowek.AllowUserToDeleteRows = false;
            this.dgvNaglowek.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNaglowek.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNaglowek.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvNaglowek.Location = new System.Drawing.Point(3, 165);
            this.dgvNaglowek.Name = "dgvNaglowek";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNaglowek.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvNaglowek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNaglowek.Size = new System.Drawing.Size(418, 62);
            this.dgvNaglowek.TabIndex = 71;
            this.dgvNaglowek.Visible = false;
            // 
            // button7
            // 
            this.button7.BackgroundImage = global::Program.Properties.Resources.image013;
            this.button7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button7.Location = new System.Drawing.Point(403, 1);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(21, 21);
            this.button7.TabIndex = 70;
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // cbZgloszenia
            // 
            this.cbZgloszenia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZgloszenia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbZgloszenia.ForeColor = System.Drawing.Color.Navy;
            this.cbZgloszenia.FormattingEnabled = true;
            this.cbZgloszenia.Items.AddRange(new object[] {
            "Przyjęte",
            "W trakcie realizacji",
            "Produkcyjne własne",
            "Zrealizowane"});
            this.cbZgloszenia.Location = new System.Drawing.Point(128, 1);
            this.cbZgloszenia.Name = "cbZgloszenia";
            this.cbZgloszenia.Size = new System.Drawing.Size(269, 21);
            this.cbZgloszenia.TabIndex = 69;
            this.cbZgloszenia.SelectedIndexChanged += new System.EventHandler(this.cbZgloszenia_SelectedIndexChanged);
            // 
            // rOpisSerwisu
            // 
            this.rOpisSerwisu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rOpisSerwisu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rOpisSerwisu.Location = new System.Drawing.Point(3, 159);
            this.rOpisSerwisu.Name = "rOpisSerwisu";
            this.rOpisSerwisu.Size = new System.Drawing.Size(465, 95);
            this.rOpisSerwisu.TabIndex = 67;
            this.rOpisSerwisu.Text = "";
            // 
            // rZgloszenieKlienta
            // 
            this.rZgloszenieKlienta.BackColor = System.Drawing.Color.White;
            this.rZgloszenieKlienta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rZgloszenieKlienta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rZgloszenieKlienta.Location = new System.Drawing.Point(3, 25);
            this.rZgloszenieKlienta.Name = "rZgloszenieKlienta";
            this.rZgloszenieKlienta.Size = new System.Drawing.Size(465, 112);
            this.rZgloszenieKlienta.TabIndex = 13;
            this.rZgloszenieKlienta.Text = "";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label10.ForeColor = System.Drawing.Color.Navy;
            this.label10.Location = new System.Drawing.Point(0, 140);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 16);
            this.label10.TabIndex = 68;
            this.label10.Text = "Uwagi:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.ForeColor = System.Drawing.Color.Navy;
            this.label6.Location = new System.Drawing.Point(0, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 16);
            this.label6.TabIndex = 66;
            this.label6.Text = "Opis spotkania:";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Location = new System.Drawing.Point(3, 295);
            this.tabControl2.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(971, 190);
            this.tabControl2.TabIndex = 76;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.btZkPodlacz);
            this.tabPage3.Controls.Add(this.cbZkWybierz);
            this.tabPage3.Controls.Add(this.panelKolorTowar);
            this.tabPage3.Controls.Add(this.textDokId);
            this.tabPage3.Controls.Add(this.textZkId);
            this.tabPage3.Controls.Add(this.laSprzedazOpisy);
            this.tabPage3.Controls.Add(this.laZKopisy);
            this.tabPage3.Controls.Add(this.laSprzedWartosc);
            this.tabPage3.Controls.Add(this.laZkWartosc);
            this.tabPage3.Controls.Add(this.dgvSprzedaz);
            this.tabPage3.Controls.Add(this.dgvZK);
            this.tabPage3.Controls.Add(this.cbSprzedaz);
            this.tabPage3.Controls.Add(this.btSprzedaz);
            this.tabPage3.Controls.Add(this.btZk);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(963, 164);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Podstawowe";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // btZkPodlacz
            // 
            this.btZkPodlacz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.btZkPodlacz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btZkPodlacz.Location = new System.Drawing.Point(148, 6);
            this.btZkPodlacz.Name = "btZkPodlacz";
            this.btZkPodlacz.Size = new System.Drawing.Size(136, 23);
            this.btZkPodlacz.TabIndex = 210;
            this.btZkPodlacz.Text = "Podłącz ZK";
            this.btZkPodlacz.UseVisualStyleBackColor = false;
            this.btZkPodlacz.Click += new System.EventHandler(this.btZkPodlacz_Click);
            // 
            // cbZkWybierz
            // 
            this.cbZkWybierz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZkWybierz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbZkWybierz.ForeColor = System.Drawing.Color.Navy;
            this.cbZkWybierz.FormattingEnabled = true;
            this.cbZkWybierz.Location = new System.Drawing.Point(148, 7);
            this.cbZkWybierz.Name = "cbZkWybierz";
            this.cbZkWybierz.Size = new System.Drawing.Size(160, 21);
            this.cbZkWybierz.TabIndex = 209;
            this.toolTip2.SetToolTip(this.cbZkWybierz, "Aby podłączyć istniejące ZK wypełnij klienta");
            this.cbZkWybierz.Visible = false;
            this.cbZkWybierz.SelectedIndexChanged += new System.EventHandler(this.cbZkWybierz_SelectedIndexChanged);
            // 
            // panelKolorTowar
            // 
            this.panelKolorTowar.Controls.Add(this.chKolorTowarAutomat);
            this.panelKolorTowar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelKolorTowar.Location = new System.Drawing.Point(400, 8);
            this.panelKolorTowar.Name = "panelKolorTowar";
            this.panelKolorTowar.Size = new System.Drawing.Size(74, 21);
            this.panelKolorTowar.TabIndex = 208;
            // 
            // chKolorTowarAutomat
            // 
            this.chKolorTowarAutomat.AutoSize = true;
            this.chKolorTowarAutomat.BackColor = System.Drawing.Color.Transparent;
            this.chKolorTowarAutomat.Location = new System.Drawing.Point(3, 2);
            this.chKolorTowarAutomat.Name = "chKolorTowarAutomat";
            this.chKolorTowarAutomat.Size = new System.Drawing.Size(64, 17);
            this.chKolorTowarAutomat.TabIndex = 1;
            this.chKolorTowarAutomat.Text = "Przenoś";
            this.toolTip2.SetToolTip(this.chKolorTowarAutomat, "Przenoś kolor pierwszego towaru/usługi na wizytę");
            this.chKolorTowarAutomat.UseVisualStyleBackColor = false;
            // 
            // textDokId
            // 
            this.textDokId.BackColor = System.Drawing.Color.Azure;
            this.textDokId.Location = new System.Drawing.Point(594, 6);
            this.textDokId.Name = "textDokId";
            this.textDokId.Size = new System.Drawing.Size(30, 20);
            this.textDokId.TabIndex = 200;
            this.textDokId.Text = "0";
            this.textDokId.Visible = false;
            // 
            // laSprzedazOpisy
            // 
            this.laSprzedazOpisy.AutoSize = true;
            this.laSprzedazOpisy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.laSprzedazOpisy.ForeColor = System.Drawing.Color.Navy;
            this.laSprzedazOpisy.Location = new System.Drawing.Point(482, 142);
            this.laSprzedazOpisy.Name = "laSprzedazOpisy";
            this.laSprzedazOpisy.Size = new System.Drawing.Size(66, 16);
            this.laSprzedazOpisy.TabIndex = 207;
            this.laSprzedazOpisy.Text = "Płatność:";
            // 
            // laZKopisy
            // 
            this.laZKopisy.AutoSize = true;
            this.laZKopisy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.laZKopisy.ForeColor = System.Drawing.Color.Navy;
            this.laZKopisy.Location = new System.Drawing.Point(2, 142);
            this.laZKopisy.Name = "laZKopisy";
            this.laZKopisy.Size = new System.Drawing.Size(66, 16);
            this.laZKopisy.TabIndex = 206;
            this.laZKopisy.Text = "Płatność:";
            // 
            // laSprzedWartosc
            // 
            this.laSprzedWartosc.AutoSize = true;
            this.laSprzedWartosc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.laSprzedWartosc.ForeColor = System.Drawing.Color.Navy;
            this.laSprzedWartosc.Location = new System.Drawing.Point(880, 142);
            this.laSprzedWartosc.MinimumSize = new System.Drawing.Size(75, 16);
            this.laSprzedWartosc.Name = "laSprzedWartosc";
            this.laSprzedWartosc.Size = new System.Drawing.Size(75, 16);
            this.laSprzedWartosc.TabIndex = 205;
            this.laSprzedWartosc.Text = "0,00";
            this.laSprzedWartosc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laZkWartosc
            // 
            this.laZkWartosc.AutoSize = true;
            this.laZkWartosc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.laZkWartosc.ForeColor = System.Drawing.Color.Navy;
            this.laZkWartosc.Location = new System.Drawing.Point(396, 142);
            this.laZkWartosc.MinimumSize = new System.Drawing.Size(75, 16);
            this.laZkWartosc.Name = "laZkWartosc";
            this.laZkWartosc.Size = new System.Drawing.Size(75, 16);
            this.laZkWartosc.TabIndex = 204;
            this.laZkWartosc.Text = "0,00";
            this.laZkWartosc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dgvSprzedaz
            // 
            this.dgvSprzedaz.AllowUserToAddRows = false;
            this.dgvSprzedaz.AllowUserToDeleteRows = false;
            this.dgvSprzedaz.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSprzedaz.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSprzedaz.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSprzedaz.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvSprzedaz.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSprzedaz.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvSprzedaz.Location = new System.Drawing.Point(488, 35);
            this.dgvSprzedaz.Name = "dgvSprzedaz";
            this.dgvSprzedaz.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSprzedaz.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvSprzedaz.RowHeadersVisible = false;
            this.dgvSprzedaz.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSprzedaz.Size = new System.Drawing.Size(470, 107);
            this.dgvSprzedaz.TabIndex = 203;
            // 
            // dgvZK
            // 
            this.dgvZK.AllowUserToAddRows = false;
            this.dgvZK.AllowUserToDeleteRows = false;
            this.dgvZK.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvZK.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvZK.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvZK.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvZK.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvZK.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgvZK.Location = new System.Drawing.Point(4, 35);
            this.dgvZK.Name = "dgvZK";
            this.dgvZK.ReadOnly = true;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvZK.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvZK.RowHeadersVisible = false;
            this.dgvZK.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvZK.Size = new System.Drawing.Size(470, 107);
            this.dgvZK.TabIndex = 202;
            // 
            // cbSprzedaz
            // 
            this.cbSprzedaz.DisplayMember = "0";
            this.cbSprzedaz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSprzedaz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbSprzedaz.ForeColor = System.Drawing.Color.Navy;
            this.cbSprzedaz.FormattingEnabled = true;
            this.cbSprzedaz.Items.AddRange(new object[] {
            "Paragon",
            "Faktura",
            "Sprzedaż inna"});
            this.cbSprzedaz.Location = new System.Drawing.Point(815, 8);
            this.cbSprzedaz.Name = "cbSprzedaz";
            this.cbSprzedaz.Size = new System.Drawing.Size(137, 21);
            this.cbSprzedaz.TabIndex = 201;
            this.cbSprzedaz.ValueMember = "0";
            // 
            // btSprzedaz
            // 
            this.btSprzedaz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.btSprzedaz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSprzedaz.Location = new System.Drawing.Point(488, 6);
            this.btSprzedaz.Name = "btSprzedaz";
            this.btSprzedaz.Size = new System.Drawing.Size(136, 23);
            this.btSprzedaz.TabIndex = 199;
            this.btSprzedaz.Text = "Wypisz sprzedaż";
            this.btSprzedaz.UseVisualStyleBackColor = false;
            this.btSprzedaz.Click += new System.EventHandler(this.btSprzedaz_Click);
            // 
            // TimeZENVODORWizytaAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(976, 684);
            this.ControlBox = false;
            this.Controls.Add(this.panelSpotkania);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tabControl4);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(962, 700);
            this.Name = "TimeZENVODORWizytaAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dodaj / popraw wizytę";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TimeZENVODORWizytaAdd_FormClosing);
            this.Load += new System.EventHandler(this.TimeZENVODORWizytaAdd_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcSmsMechanik)).EndInit();
            this.panelKolor.ResumeLayout(false);
            this.panelKolor.PerformLayout();
            this.tabControl4.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSprzedazHistoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcTelKartotekaKh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcSMSszybkiKh)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcEmailPoprzedniaWizyta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcTelPoprzedniaWizyta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcTelKartoteka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcSMSszybki)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panelSpotkania.ResumeLayout(false);
            this.panelSpotkania.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaglowek)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.panelKolorTowar.ResumeLayout(false);
            this.panelKolorTowar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSprzedaz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZK)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.ComboBox cbMechanik;
        public System.Windows.Forms.ComboBox cbStanowiska;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox dtKalDoG;
        public System.Windows.Forms.ComboBox dtKalOdG;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.DateTimePicker dtKalDo;
        public System.Windows.Forms.DateTimePicker dtKalOd;
        private System.Windows.Forms.TabControl tabControl4;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.PictureBox pcTelKartotekaKh;
        private System.Windows.Forms.PictureBox pcSMSszybkiKh;
        private System.Windows.Forms.RichTextBox rNaglowekWczytajNEXO;
        private System.Windows.Forms.Button btOdbiorca;
        private System.Windows.Forms.TextBox textTelefon;
        private System.Windows.Forms.Label lbUlica;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label lbMiasto;
        public System.Windows.Forms.TextBox textKhId;
        public System.Windows.Forms.Label lbNazwa;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.Label lbSymbol;
        private System.Windows.Forms.Label tpPrzebieg;
        private System.Windows.Forms.Label lbNip;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textPrzebieg;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btPowiadomienieSMS;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox textZlTelefon;
        private System.Windows.Forms.Label label38;
        public System.Windows.Forms.TextBox textEmail;
        private System.Windows.Forms.PictureBox pcEmailPoprzedniaWizyta;
        private System.Windows.Forms.TextBox textZkId;
        private System.Windows.Forms.Label laZlPW1;
        private System.Windows.Forms.Label laZlPW2;
        private System.Windows.Forms.PictureBox pcEmail;
        public System.Windows.Forms.TextBox textZlPw2;
        public System.Windows.Forms.TextBox textZlPw1;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button btAnuluj;
        private System.Windows.Forms.Button btZk;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.PictureBox pcTelPoprzedniaWizyta;
        private System.Windows.Forms.PictureBox pcTelKartoteka;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textUwagiUkryte;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textUwagi;
        private System.Windows.Forms.ComboBox cbUzytkownik;
        private System.Windows.Forms.PictureBox pcSMSszybki;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbZapiszSmsSzablon;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textWiadomosc;
        private System.Windows.Forms.CheckBox chTimeZENVODORAutomatOdbiorca;
        private System.Windows.Forms.Panel panelSpotkania;
        private System.Windows.Forms.DataGridView dgvNaglowek;
        private System.Windows.Forms.RichTextBox rGtUpdate;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.RichTextBox rGtInsert;
        private System.Windows.Forms.ComboBox cbZgloszenia;
        private System.Windows.Forms.RichTextBox rOpisSerwisu;
        public System.Windows.Forms.RichTextBox rZgloszenieKlienta;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btSprzedaz;
        private System.Windows.Forms.TextBox textDokId;
        public System.Windows.Forms.ComboBox cbSprzedaz;
        public System.Windows.Forms.ComboBox cbWizyta;
        private System.Windows.Forms.Panel panelKolor;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dgvSprzedaz;
        private System.Windows.Forms.DataGridView dgvZK;
        private System.Windows.Forms.Label laSprzedWartosc;
        private System.Windows.Forms.Label laZkWartosc;
        private System.Windows.Forms.Label laSprzedazOpisy;
        private System.Windows.Forms.Label laZKopisy;
        private System.Windows.Forms.Panel panelKolorTowar;
        private System.Windows.Forms.CheckBox chKolorTowarAutomat;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.CheckBox chTimeZENVODORSprzedazDrukuj;
        private System.Windows.Forms.CheckBox chTimeZENVODORZkDrukuj;
        private System.Windows.Forms.DataGridView dgvSprzedazHistoria;
        private System.Windows.Forms.Label laHistoriaZakupy;
        private System.Windows.Forms.Label laSprzedaz;
        private System.Windows.Forms.Label laWizyty;
        private System.Windows.Forms.Button btInfo;
        private System.Windows.Forms.Button btZkPodlacz;
        public System.Windows.Forms.ComboBox cbZkWybierz;
        private System.Windows.Forms.Button btOdebralAdd;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.ComboBox cbOdebral;
        private System.Windows.Forms.PictureBox pcSmsMechanik;
    }
}
