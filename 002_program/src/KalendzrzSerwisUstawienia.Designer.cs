namespace Program
{
    partial class KalendzrzSerwisUstawienia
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KalendzrzSerwisUstawienia));
            this.nrSzer = new System.Windows.Forms.NumericUpDown();
            this.nrWys = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.nrZamrozona = new System.Windows.Forms.NumericUpDown();
            this.button2 = new System.Windows.Forms.Button();
            this.cbSerwisPodtyp = new System.Windows.Forms.CheckBox();
            this.gbFiltrySerwis = new System.Windows.Forms.GroupBox();
            this.cbSerwisTowary = new System.Windows.Forms.CheckBox();
            this.cbSerwisInstynkt = new System.Windows.Forms.CheckBox();
            this.cbSerwisNadwozie = new System.Windows.Forms.CheckBox();
            this.cbSerwisRodzaj = new System.Windows.Forms.CheckBox();
            this.cbSerwisProwadzacy = new System.Windows.Forms.CheckBox();
            this.cbSerwisWystawil = new System.Windows.Forms.CheckBox();
            this.chWypSortujPoNazwie = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.nrLewaWstazka = new System.Windows.Forms.NumericUpDown();
            this.nrCzynneOd = new System.Windows.Forms.NumericUpDown();
            this.nrCzynneDo = new System.Windows.Forms.NumericUpDown();
            this.nrCzynneSkok = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.nrCzynneDni = new System.Windows.Forms.ComboBox();
            this.chSzukaniePrzyrostowe = new System.Windows.Forms.CheckBox();
            this.chSumowanieKolumn = new System.Windows.Forms.CheckBox();
            this.btKolor = new System.Windows.Forms.Button();
            this.btCzcionka = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chSumowanieKolumnMulti = new System.Windows.Forms.CheckBox();
            this.btKolorZparagonem = new System.Windows.Forms.Button();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.label6 = new System.Windows.Forms.Label();
            this.nrDolnaWstazka = new System.Windows.Forms.NumericUpDown();
            this.laCzcionka = new System.Windows.Forms.Label();
            this.laKolor = new System.Windows.Forms.Label();
            this.laKolorZparagonem = new System.Windows.Forms.Label();
            this.chKolorPoTerminie = new System.Windows.Forms.CheckBox();
            this.nrCzynneSkokWypozyczalnia = new System.Windows.Forms.ComboBox();
            this.chKolorTyp = new System.Windows.Forms.CheckBox();
            this.chKolorTypPod = new System.Windows.Forms.CheckBox();
            this.nrDoczytTyl = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.nrDoczytPrzod = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.nrMaxPojazdy = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.gbWypozyczalnia = new System.Windows.Forms.GroupBox();
            this.chWypDynamicznaLiniaCzasu = new System.Windows.Forms.CheckBox();
            this.chScrollPosredni = new System.Windows.Forms.CheckBox();
            this.chRokMc = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nrSzer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrWys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrZamrozona)).BeginInit();
            this.gbFiltrySerwis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrLewaWstazka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCzynneOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCzynneDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrDolnaWstazka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrDoczytTyl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrDoczytPrzod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMaxPojazdy)).BeginInit();
            this.gbWypozyczalnia.SuspendLayout();
            this.SuspendLayout();
            // 
            // nrSzer
            // 
            this.nrSzer.Location = new System.Drawing.Point(140, 29);
            this.nrSzer.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
            this.nrSzer.Minimum = new decimal(new int[] { 38, 0, 0, 0 });
            this.nrSzer.Name = "nrSzer";
            this.nrSzer.Size = new System.Drawing.Size(44, 20);
            this.nrSzer.TabIndex = 0;
            this.nrSzer.Value = new decimal(new int[] { 38, 0, 0, 0 });
            this.nrSzer.Visible = false;
            // 
            // nrWys
            // 
            this.nrWys.Location = new System.Drawing.Point(140, 55);
            this.nrWys.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.nrWys.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nrWys.Name = "nrWys";
            this.nrWys.Size = new System.Drawing.Size(44, 20);
            this.nrWys.TabIndex = 1;
            this.nrWys.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.nrWys.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Szerokość kolumn:";
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Wysokość wierszy:";
            this.label2.Visible = false;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = global::Program.Properties.Resources.ok15_16;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.button1.Location = new System.Drawing.Point(281, 362);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Zapisz";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Zamrożona kolumna:";
            this.label3.Visible = false;
            // 
            // nrZamrozona
            // 
            this.nrZamrozona.Location = new System.Drawing.Point(140, 3);
            this.nrZamrozona.Maximum = new decimal(new int[] { 70, 0, 0, 0 });
            this.nrZamrozona.Minimum = new decimal(new int[] { 38, 0, 0, 0 });
            this.nrZamrozona.Name = "nrZamrozona";
            this.nrZamrozona.Size = new System.Drawing.Size(44, 20);
            this.nrZamrozona.TabIndex = 5;
            this.nrZamrozona.Value = new decimal(new int[] { 38, 0, 0, 0 });
            this.nrZamrozona.Visible = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(12, 211);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(172, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "Przywróć kolumny - reset tabeli";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // cbSerwisPodtyp
            // 
            this.cbSerwisPodtyp.AutoSize = true;
            this.cbSerwisPodtyp.Location = new System.Drawing.Point(6, 19);
            this.cbSerwisPodtyp.Name = "cbSerwisPodtyp";
            this.cbSerwisPodtyp.Size = new System.Drawing.Size(59, 17);
            this.cbSerwisPodtyp.TabIndex = 8;
            this.cbSerwisPodtyp.Text = "Podtyp";
            this.cbSerwisPodtyp.UseVisualStyleBackColor = true;
            // 
            // gbFiltrySerwis
            // 
            this.gbFiltrySerwis.Controls.Add(this.cbSerwisTowary);
            this.gbFiltrySerwis.Controls.Add(this.cbSerwisInstynkt);
            this.gbFiltrySerwis.Controls.Add(this.cbSerwisNadwozie);
            this.gbFiltrySerwis.Controls.Add(this.cbSerwisRodzaj);
            this.gbFiltrySerwis.Controls.Add(this.cbSerwisProwadzacy);
            this.gbFiltrySerwis.Controls.Add(this.cbSerwisWystawil);
            this.gbFiltrySerwis.Controls.Add(this.cbSerwisPodtyp);
            this.gbFiltrySerwis.Location = new System.Drawing.Point(12, 243);
            this.gbFiltrySerwis.Name = "gbFiltrySerwis";
            this.gbFiltrySerwis.Size = new System.Drawing.Size(57, 113);
            this.gbFiltrySerwis.TabIndex = 9;
            this.gbFiltrySerwis.TabStop = false;
            this.gbFiltrySerwis.Text = "Filtry dodatkowe";
            this.gbFiltrySerwis.Visible = false;
            // 
            // cbSerwisTowary
            // 
            this.cbSerwisTowary.AutoSize = true;
            this.cbSerwisTowary.Location = new System.Drawing.Point(6, 88);
            this.cbSerwisTowary.Name = "cbSerwisTowary";
            this.cbSerwisTowary.Size = new System.Drawing.Size(61, 17);
            this.cbSerwisTowary.TabIndex = 14;
            this.cbSerwisTowary.Text = "Towary";
            this.cbSerwisTowary.UseVisualStyleBackColor = true;
            // 
            // cbSerwisInstynkt
            // 
            this.cbSerwisInstynkt.AutoSize = true;
            this.cbSerwisInstynkt.Location = new System.Drawing.Point(128, 19);
            this.cbSerwisInstynkt.Name = "cbSerwisInstynkt";
            this.cbSerwisInstynkt.Size = new System.Drawing.Size(179, 17);
            this.cbSerwisInstynkt.TabIndex = 13;
            this.cbSerwisInstynkt.Text = "Zlecenie: opis, uwagi, własne ...";
            this.cbSerwisInstynkt.UseVisualStyleBackColor = true;
            // 
            // cbSerwisNadwozie
            // 
            this.cbSerwisNadwozie.AutoSize = true;
            this.cbSerwisNadwozie.Location = new System.Drawing.Point(128, 65);
            this.cbSerwisNadwozie.Name = "cbSerwisNadwozie";
            this.cbSerwisNadwozie.Size = new System.Drawing.Size(73, 17);
            this.cbSerwisNadwozie.TabIndex = 12;
            this.cbSerwisNadwozie.Text = "Nadwozie";
            this.cbSerwisNadwozie.UseVisualStyleBackColor = true;
            // 
            // cbSerwisRodzaj
            // 
            this.cbSerwisRodzaj.AutoSize = true;
            this.cbSerwisRodzaj.Location = new System.Drawing.Point(128, 42);
            this.cbSerwisRodzaj.Name = "cbSerwisRodzaj";
            this.cbSerwisRodzaj.Size = new System.Drawing.Size(59, 17);
            this.cbSerwisRodzaj.TabIndex = 11;
            this.cbSerwisRodzaj.Text = "Rodzaj";
            this.cbSerwisRodzaj.UseVisualStyleBackColor = true;
            // 
            // cbSerwisProwadzacy
            // 
            this.cbSerwisProwadzacy.AutoSize = true;
            this.cbSerwisProwadzacy.Location = new System.Drawing.Point(6, 65);
            this.cbSerwisProwadzacy.Name = "cbSerwisProwadzacy";
            this.cbSerwisProwadzacy.Size = new System.Drawing.Size(84, 17);
            this.cbSerwisProwadzacy.TabIndex = 10;
            this.cbSerwisProwadzacy.Text = "Prowadzący";
            this.cbSerwisProwadzacy.UseVisualStyleBackColor = true;
            // 
            // cbSerwisWystawil
            // 
            this.cbSerwisWystawil.AutoSize = true;
            this.cbSerwisWystawil.Location = new System.Drawing.Point(6, 42);
            this.cbSerwisWystawil.Name = "cbSerwisWystawil";
            this.cbSerwisWystawil.Size = new System.Drawing.Size(70, 17);
            this.cbSerwisWystawil.TabIndex = 9;
            this.cbSerwisWystawil.Text = "Wystawił";
            this.cbSerwisWystawil.UseVisualStyleBackColor = true;
            // 
            // chWypSortujPoNazwie
            // 
            this.chWypSortujPoNazwie.AutoSize = true;
            this.chWypSortujPoNazwie.Location = new System.Drawing.Point(10, 83);
            this.chWypSortujPoNazwie.Name = "chWypSortujPoNazwie";
            this.chWypSortujPoNazwie.Size = new System.Drawing.Size(97, 17);
            this.chWypSortujPoNazwie.TabIndex = 14;
            this.chWypSortujPoNazwie.Text = "Sortuj po nr rej.";
            this.chWypSortujPoNazwie.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(124, 26);
            this.label4.TabIndex = 16;
            this.label4.Text = "Szerokość lewego okna:\r\n(zalecane min.: 250)";
            this.label4.Visible = false;
            // 
            // nrLewaWstazka
            // 
            this.nrLewaWstazka.Location = new System.Drawing.Point(140, 84);
            this.nrLewaWstazka.Maximum = new decimal(new int[] { 510, 0, 0, 0 });
            this.nrLewaWstazka.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nrLewaWstazka.Name = "nrLewaWstazka";
            this.nrLewaWstazka.Size = new System.Drawing.Size(44, 20);
            this.nrLewaWstazka.TabIndex = 15;
            this.nrLewaWstazka.Value = new decimal(new int[] { 250, 0, 0, 0 });
            this.nrLewaWstazka.Visible = false;
            // 
            // nrCzynneOd
            // 
            this.nrCzynneOd.Location = new System.Drawing.Point(243, 29);
            this.nrCzynneOd.Maximum = new decimal(new int[] { 11, 0, 0, 0 });
            this.nrCzynneOd.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.nrCzynneOd.Name = "nrCzynneOd";
            this.nrCzynneOd.Size = new System.Drawing.Size(44, 20);
            this.nrCzynneOd.TabIndex = 17;
            this.nrCzynneOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nrCzynneOd.Value = new decimal(new int[] { 8, 0, 0, 0 });
            this.nrCzynneOd.Visible = false;
            // 
            // nrCzynneDo
            // 
            this.nrCzynneDo.Location = new System.Drawing.Point(293, 29);
            this.nrCzynneDo.Maximum = new decimal(new int[] { 22, 0, 0, 0 });
            this.nrCzynneDo.Minimum = new decimal(new int[] { 16, 0, 0, 0 });
            this.nrCzynneDo.Name = "nrCzynneDo";
            this.nrCzynneDo.Size = new System.Drawing.Size(44, 20);
            this.nrCzynneDo.TabIndex = 18;
            this.nrCzynneDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nrCzynneDo.Value = new decimal(new int[] { 18, 0, 0, 0 });
            this.nrCzynneDo.Visible = false;
            // 
            // nrCzynneSkok
            // 
            this.nrCzynneSkok.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nrCzynneSkok.FormattingEnabled = true;
            this.nrCzynneSkok.Items.AddRange(new object[] {
            "skok: 1 godz.",
            "skok: 30 min.",
            "skok: 15 min."});
            this.nrCzynneSkok.Location = new System.Drawing.Point(243, 82);
            this.nrCzynneSkok.Name = "nrCzynneSkok";
            this.nrCzynneSkok.Size = new System.Drawing.Size(94, 21);
            this.nrCzynneSkok.TabIndex = 42;
            this.nrCzynneSkok.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(199, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 13);
            this.label5.TabIndex = 43;
            this.label5.Text = "Czynne:";
            this.label5.Visible = false;
            // 
            // nrCzynneDni
            // 
            this.nrCzynneDni.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nrCzynneDni.FormattingEnabled = true;
            this.nrCzynneDni.Items.AddRange(new object[] {
            "dni: Pn-Pt",
            "dni: Pn-So",
            "dni: Pn-Nd"});
            this.nrCzynneDni.Location = new System.Drawing.Point(243, 55);
            this.nrCzynneDni.Name = "nrCzynneDni";
            this.nrCzynneDni.Size = new System.Drawing.Size(94, 21);
            this.nrCzynneDni.TabIndex = 44;
            this.nrCzynneDni.Visible = false;
            // 
            // chSzukaniePrzyrostowe
            // 
            this.chSzukaniePrzyrostowe.AutoSize = true;
            this.chSzukaniePrzyrostowe.Location = new System.Drawing.Point(204, 120);
            this.chSzukaniePrzyrostowe.Name = "chSzukaniePrzyrostowe";
            this.chSzukaniePrzyrostowe.Size = new System.Drawing.Size(129, 17);
            this.chSzukaniePrzyrostowe.TabIndex = 45;
            this.chSzukaniePrzyrostowe.Text = "Szukanie przyrostowe";
            this.chSzukaniePrzyrostowe.UseVisualStyleBackColor = true;
            this.chSzukaniePrzyrostowe.Visible = false;
            // 
            // chSumowanieKolumn
            // 
            this.chSumowanieKolumn.AutoSize = true;
            this.chSumowanieKolumn.Location = new System.Drawing.Point(204, 140);
            this.chSumowanieKolumn.Name = "chSumowanieKolumn";
            this.chSumowanieKolumn.Size = new System.Drawing.Size(118, 17);
            this.chSumowanieKolumn.TabIndex = 46;
            this.chSumowanieKolumn.Text = "Sumowanie kolumn";
            this.chSumowanieKolumn.UseVisualStyleBackColor = true;
            this.chSumowanieKolumn.Visible = false;
            this.chSumowanieKolumn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chSumowanieKolumn_MouseClick);
            // 
            // btKolor
            // 
            this.btKolor.BackgroundImage = global::Program.Properties.Resources.kolor1;
            this.btKolor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btKolor.Location = new System.Drawing.Point(307, 145);
            this.btKolor.Name = "btKolor";
            this.btKolor.Size = new System.Drawing.Size(30, 30);
            this.btKolor.TabIndex = 166;
            this.btKolor.UseVisualStyleBackColor = true;
            this.btKolor.Visible = false;
            this.btKolor.Click += new System.EventHandler(this.btKolor_Click);
            // 
            // btCzcionka
            // 
            this.btCzcionka.BackgroundImage = global::Program.Properties.Resources.font2;
            this.btCzcionka.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCzcionka.Location = new System.Drawing.Point(307, 107);
            this.btCzcionka.Name = "btCzcionka";
            this.btCzcionka.Size = new System.Drawing.Size(30, 30);
            this.btCzcionka.TabIndex = 167;
            this.toolTip1.SetToolTip(this.btCzcionka, "Czcionka tabeli ");
            this.btCzcionka.UseVisualStyleBackColor = true;
            this.btCzcionka.Visible = false;
            this.btCzcionka.Click += new System.EventHandler(this.btCzcionka_Click);
            // 
            // chSumowanieKolumnMulti
            // 
            this.chSumowanieKolumnMulti.AutoSize = true;
            this.chSumowanieKolumnMulti.Location = new System.Drawing.Point(204, 160);
            this.chSumowanieKolumnMulti.Name = "chSumowanieKolumnMulti";
            this.chSumowanieKolumnMulti.Size = new System.Drawing.Size(152, 17);
            this.chSumowanieKolumnMulti.TabIndex = 174;
            this.chSumowanieKolumnMulti.Text = "Sumowanie zaznaczonych";
            this.toolTip1.SetToolTip(this.chSumowanieKolumnMulti, "Sumowanie zaznaczonych wierszy");
            this.chSumowanieKolumnMulti.UseVisualStyleBackColor = true;
            this.chSumowanieKolumnMulti.Visible = false;
            // 
            // btKolorZparagonem
            // 
            this.btKolorZparagonem.BackgroundImage = global::Program.Properties.Resources.kolor1;
            this.btKolorZparagonem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btKolorZparagonem.Location = new System.Drawing.Point(307, 181);
            this.btKolorZparagonem.Name = "btKolorZparagonem";
            this.btKolorZparagonem.Size = new System.Drawing.Size(30, 30);
            this.btKolorZparagonem.TabIndex = 170;
            this.btKolorZparagonem.UseVisualStyleBackColor = true;
            this.btKolorZparagonem.Visible = false;
            this.btKolorZparagonem.Click += new System.EventHandler(this.btKolorZparagonem_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 120);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(128, 26);
            this.label6.TabIndex = 169;
            this.label6.Text = "Wysokość dolnego okna:\r\n(zalecane min.: 140)";
            this.label6.Visible = false;
            // 
            // nrDolnaWstazka
            // 
            this.nrDolnaWstazka.Location = new System.Drawing.Point(140, 120);
            this.nrDolnaWstazka.Maximum = new decimal(new int[] { 350, 0, 0, 0 });
            this.nrDolnaWstazka.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nrDolnaWstazka.Name = "nrDolnaWstazka";
            this.nrDolnaWstazka.Size = new System.Drawing.Size(44, 20);
            this.nrDolnaWstazka.TabIndex = 168;
            this.nrDolnaWstazka.Value = new decimal(new int[] { 140, 0, 0, 0 });
            this.nrDolnaWstazka.Visible = false;
            // 
            // laCzcionka
            // 
            this.laCzcionka.AutoSize = true;
            this.laCzcionka.Location = new System.Drawing.Point(197, 124);
            this.laCzcionka.Name = "laCzcionka";
            this.laCzcionka.Size = new System.Drawing.Size(82, 13);
            this.laCzcionka.TabIndex = 171;
            this.laCzcionka.Text = "Czcionka tabeli:";
            this.laCzcionka.Visible = false;
            // 
            // laKolor
            // 
            this.laKolor.AutoSize = true;
            this.laKolor.Location = new System.Drawing.Point(197, 161);
            this.laKolor.Name = "laKolor";
            this.laKolor.Size = new System.Drawing.Size(111, 13);
            this.laKolor.TabIndex = 172;
            this.laKolor.Text = "Kolor wprowadzonych";
            this.laKolor.Visible = false;
            // 
            // laKolorZparagonem
            // 
            this.laKolorZparagonem.AutoSize = true;
            this.laKolorZparagonem.Location = new System.Drawing.Point(197, 198);
            this.laKolorZparagonem.Name = "laKolorZparagonem";
            this.laKolorZparagonem.Size = new System.Drawing.Size(103, 13);
            this.laKolorZparagonem.TabIndex = 173;
            this.laKolorZparagonem.Text = "Kolor zakończonych";
            this.laKolorZparagonem.Visible = false;
            // 
            // chKolorPoTerminie
            // 
            this.chKolorPoTerminie.AutoSize = true;
            this.chKolorPoTerminie.Location = new System.Drawing.Point(204, 180);
            this.chKolorPoTerminie.Name = "chKolorPoTerminie";
            this.chKolorPoTerminie.Size = new System.Drawing.Size(112, 17);
            this.chKolorPoTerminie.TabIndex = 175;
            this.chKolorPoTerminie.Text = "Koloruj po terminie";
            this.chKolorPoTerminie.UseVisualStyleBackColor = true;
            this.chKolorPoTerminie.Visible = false;
            // 
            // nrCzynneSkokWypozyczalnia
            // 
            this.nrCzynneSkokWypozyczalnia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nrCzynneSkokWypozyczalnia.FormattingEnabled = true;
            this.nrCzynneSkokWypozyczalnia.Items.AddRange(new object[] {
            "skok: 1 godz.",
            "skok: Jak czynne",
            "skok: 24 godz."});
            this.nrCzynneSkokWypozyczalnia.Location = new System.Drawing.Point(202, 82);
            this.nrCzynneSkokWypozyczalnia.Name = "nrCzynneSkokWypozyczalnia";
            this.nrCzynneSkokWypozyczalnia.Size = new System.Drawing.Size(135, 21);
            this.nrCzynneSkokWypozyczalnia.TabIndex = 176;
            this.nrCzynneSkokWypozyczalnia.Visible = false;
            // 
            // chKolorTyp
            // 
            this.chKolorTyp.AutoSize = true;
            this.chKolorTyp.Location = new System.Drawing.Point(204, 200);
            this.chKolorTyp.Name = "chKolorTyp";
            this.chKolorTyp.Size = new System.Drawing.Size(122, 17);
            this.chKolorTyp.TabIndex = 177;
            this.chKolorTyp.Text = "Koloruj kolumnę Typ";
            this.chKolorTyp.UseVisualStyleBackColor = true;
            this.chKolorTyp.Visible = false;
            // 
            // chKolorTypPod
            // 
            this.chKolorTypPod.AutoSize = true;
            this.chKolorTypPod.Location = new System.Drawing.Point(204, 220);
            this.chKolorTypPod.Name = "chKolorTypPod";
            this.chKolorTypPod.Size = new System.Drawing.Size(144, 17);
            this.chKolorTypPod.TabIndex = 178;
            this.chKolorTypPod.Text = "Koloruj kolumnę Pod Typ";
            this.chKolorTypPod.UseVisualStyleBackColor = true;
            this.chKolorTypPod.Visible = false;
            // 
            // nrDoczytTyl
            // 
            this.nrDoczytTyl.Location = new System.Drawing.Point(187, 39);
            this.nrDoczytTyl.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.nrDoczytTyl.Name = "nrDoczytTyl";
            this.nrDoczytTyl.Size = new System.Drawing.Size(44, 20);
            this.nrDoczytTyl.TabIndex = 179;
            this.nrDoczytTyl.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 41);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(174, 13);
            this.label7.TabIndex = 180;
            this.label7.Text = "Zakres - doczytuj rezerwacje przed:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(238, 41);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(22, 13);
            this.label8.TabIndex = 181;
            this.label8.Text = "po:";
            // 
            // nrDoczytPrzod
            // 
            this.nrDoczytPrzod.Location = new System.Drawing.Point(258, 39);
            this.nrDoczytPrzod.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.nrDoczytPrzod.Name = "nrDoczytPrzod";
            this.nrDoczytPrzod.Size = new System.Drawing.Size(44, 20);
            this.nrDoczytPrzod.TabIndex = 182;
            this.nrDoczytPrzod.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(305, 41);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 13);
            this.label9.TabIndex = 183;
            this.label9.Text = "m-cy ";
            // 
            // nrMaxPojazdy
            // 
            this.nrMaxPojazdy.Location = new System.Drawing.Point(258, 65);
            this.nrMaxPojazdy.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nrMaxPojazdy.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nrMaxPojazdy.Name = "nrMaxPojazdy";
            this.nrMaxPojazdy.Size = new System.Drawing.Size(44, 20);
            this.nrMaxPojazdy.TabIndex = 184;
            this.nrMaxPojazdy.Value = new decimal(new int[] { 150, 0, 0, 0 });
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 67);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(182, 13);
            this.label10.TabIndex = 185;
            this.label10.Text = "Maksymalna ilość pojazdów na liście:";
            // 
            // gbWypozyczalnia
            // 
            this.gbWypozyczalnia.Controls.Add(this.chRokMc);
            this.gbWypozyczalnia.Controls.Add(this.chScrollPosredni);
            this.gbWypozyczalnia.Controls.Add(this.chWypDynamicznaLiniaCzasu);
            this.gbWypozyczalnia.Controls.Add(this.label10);
            this.gbWypozyczalnia.Controls.Add(this.chWypSortujPoNazwie);
            this.gbWypozyczalnia.Controls.Add(this.nrMaxPojazdy);
            this.gbWypozyczalnia.Controls.Add(this.nrDoczytTyl);
            this.gbWypozyczalnia.Controls.Add(this.label9);
            this.gbWypozyczalnia.Controls.Add(this.label7);
            this.gbWypozyczalnia.Controls.Add(this.nrDoczytPrzod);
            this.gbWypozyczalnia.Controls.Add(this.label8);
            this.gbWypozyczalnia.Location = new System.Drawing.Point(85, 243);
            this.gbWypozyczalnia.Name = "gbWypozyczalnia";
            this.gbWypozyczalnia.Size = new System.Drawing.Size(141, 123);
            this.gbWypozyczalnia.TabIndex = 186;
            this.gbWypozyczalnia.TabStop = false;
            this.gbWypozyczalnia.Text = "Ustawienia widoku dni";
            this.gbWypozyczalnia.Visible = false;
            // 
            // chWypDynamicznaLiniaCzasu
            // 
            this.chWypDynamicznaLiniaCzasu.AutoSize = true;
            this.chWypDynamicznaLiniaCzasu.Location = new System.Drawing.Point(10, 19);
            this.chWypDynamicznaLiniaCzasu.Name = "chWypDynamicznaLiniaCzasu";
            this.chWypDynamicznaLiniaCzasu.Size = new System.Drawing.Size(191, 17);
            this.chWypDynamicznaLiniaCzasu.TabIndex = 186;
            this.chWypDynamicznaLiniaCzasu.Text = "Dynamicznie budowana linia czasu";
            this.chWypDynamicznaLiniaCzasu.UseVisualStyleBackColor = true;
            // 
            // chScrollPosredni
            // 
            this.chScrollPosredni.AutoSize = true;
            this.chScrollPosredni.Location = new System.Drawing.Point(10, 100);
            this.chScrollPosredni.Name = "chScrollPosredni";
            this.chScrollPosredni.Size = new System.Drawing.Size(180, 17);
            this.chScrollPosredni.TabIndex = 187;
            this.chScrollPosredni.Text = "Pasek czasu (min. wysokość 70)";
            this.chScrollPosredni.UseVisualStyleBackColor = true;
            // 
            // chRokMc
            // 
            this.chRokMc.AutoSize = true;
            this.chRokMc.Location = new System.Drawing.Point(196, 100);
            this.chRokMc.Name = "chRokMc";
            this.chRokMc.Size = new System.Drawing.Size(126, 17);
            this.chRokMc.TabIndex = 188;
            this.chRokMc.Text = "Pasek roku/miesiąca";
            this.chRokMc.UseVisualStyleBackColor = true;
            // 
            // KalendzrzSerwisUstawienia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 391);
            this.Controls.Add(this.gbWypozyczalnia);
            this.Controls.Add(this.chSzukaniePrzyrostowe);
            this.Controls.Add(this.chKolorTypPod);
            this.Controls.Add(this.chKolorTyp);
            this.Controls.Add(this.chKolorPoTerminie);
            this.Controls.Add(this.chSumowanieKolumnMulti);
            this.Controls.Add(this.laKolorZparagonem);
            this.Controls.Add(this.laKolor);
            this.Controls.Add(this.laCzcionka);
            this.Controls.Add(this.btKolorZparagonem);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nrDolnaWstazka);
            this.Controls.Add(this.btCzcionka);
            this.Controls.Add(this.btKolor);
            this.Controls.Add(this.chSumowanieKolumn);
            this.Controls.Add(this.nrCzynneDni);
            this.Controls.Add(this.nrCzynneSkok);
            this.Controls.Add(this.nrCzynneDo);
            this.Controls.Add(this.nrCzynneOd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nrLewaWstazka);
            this.Controls.Add(this.gbFiltrySerwis);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nrZamrozona);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nrWys);
            this.Controls.Add(this.nrSzer);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nrCzynneSkokWypozyczalnia);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "KalendzrzSerwisUstawienia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ustawienia";
            this.Load += new System.EventHandler(this.KalendzrzSerwisUstawienia_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nrSzer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrWys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrZamrozona)).EndInit();
            this.gbFiltrySerwis.ResumeLayout(false);
            this.gbFiltrySerwis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrLewaWstazka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCzynneOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCzynneDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrDolnaWstazka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrDoczytTyl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrDoczytPrzod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMaxPojazdy)).EndInit();
            this.gbWypozyczalnia.ResumeLayout(false);
            this.gbWypozyczalnia.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.NumericUpDown nrSzer;
        private System.Windows.Forms.NumericUpDown nrWys;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nrZamrozona;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox cbSerwisPodtyp;
        private System.Windows.Forms.GroupBox gbFiltrySerwis;
        private System.Windows.Forms.CheckBox cbSerwisNadwozie;
        private System.Windows.Forms.CheckBox cbSerwisRodzaj;
        private System.Windows.Forms.CheckBox cbSerwisProwadzacy;
        private System.Windows.Forms.CheckBox cbSerwisWystawil;
        private System.Windows.Forms.CheckBox cbSerwisInstynkt;
        private System.Windows.Forms.CheckBox chWypSortujPoNazwie;
        private System.Windows.Forms.NumericUpDown nrLewaWstazka;
        private System.Windows.Forms.NumericUpDown nrCzynneOd;
        private System.Windows.Forms.NumericUpDown nrCzynneDo;
        public System.Windows.Forms.ComboBox nrCzynneSkok;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox nrCzynneDni;
        private System.Windows.Forms.CheckBox chSzukaniePrzyrostowe;
        private System.Windows.Forms.CheckBox chSumowanieKolumn;
        private System.Windows.Forms.Button btKolor;
        private System.Windows.Forms.Button btCzcionka;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nrDolnaWstazka;
        private System.Windows.Forms.Button btKolorZparagonem;
        private System.Windows.Forms.Label laCzcionka;
        private System.Windows.Forms.Label laKolorZparagonem;
        public System.Windows.Forms.Label laKolor;
        public System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chSumowanieKolumnMulti;
        private System.Windows.Forms.CheckBox chKolorPoTerminie;
        private System.Windows.Forms.CheckBox cbSerwisTowary;
        public System.Windows.Forms.ComboBox nrCzynneSkokWypozyczalnia;
        private System.Windows.Forms.CheckBox chKolorTyp;
        private System.Windows.Forms.CheckBox chKolorTypPod;
        private System.Windows.Forms.NumericUpDown nrDoczytTyl;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nrDoczytPrzod;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nrMaxPojazdy;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox gbWypozyczalnia;
        private System.Windows.Forms.CheckBox chWypDynamicznaLiniaCzasu;
        private System.Windows.Forms.CheckBox chRokMc;
        private System.Windows.Forms.CheckBox chScrollPosredni;
    }
}
