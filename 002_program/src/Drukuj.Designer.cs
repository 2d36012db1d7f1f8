namespace Program
{
    partial class Drukuj
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Drukuj));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btPodglad = new System.Windows.Forms.Button();
            this.btDrukuj = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.nrWzorceKopii = new System.Windows.Forms.NumericUpDown();
            this.chDrukarkaDomyslna = new System.Windows.Forms.CheckBox();
            this.btUstawienia = new System.Windows.Forms.Button();
            this.btDoPdf = new System.Windows.Forms.Button();
            this.btEmail = new System.Windows.Forms.Button();
            this.btPotwierdz = new System.Windows.Forms.Button();
            this.btDoPlikow = new System.Windows.Forms.Button();
            this.btCsv = new System.Windows.Forms.Button();
            this.btPublikacja = new System.Windows.Forms.Button();
            this.btZamknij = new System.Windows.Forms.Button();
            this.cbWzorceWydrukow = new System.Windows.Forms.ComboBox();
            this.btEdytujWzorzec = new System.Windows.Forms.Button();
            this.chZapisujWzorzec = new System.Windows.Forms.CheckBox();
            this.chFiskalizuj = new System.Windows.Forms.CheckBox();
            this.liFiskalizuj = new System.Windows.Forms.LinkLabel();
            this.chNrSeryjny = new System.Windows.Forms.CheckBox();
            this.webBrowser1 = new WebBrowser();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgvNaglowek = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgvPozycje = new System.Windows.Forms.DataGridView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgvMaterialy = new System.Windows.Forms.DataGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dgvVat = new System.Windows.Forms.DataGridView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dgvDodatkowa1 = new System.Windows.Forms.DataGridView();
            this.dgvDodatkowa2 = new System.Windows.Forms.DataGridView();
            this.dgvDodatkowa3 = new System.Windows.Forms.DataGridView();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.richTowaryNaglowek = new System.Windows.Forms.RichTextBox();
            this.richTowaryPozycje = new System.Windows.Forms.RichTextBox();
            this.richTowaryNaglowekBezRabatu = new System.Windows.Forms.RichTextBox();
            this.richTowaryPozycjeBezRabatu = new System.Windows.Forms.RichTextBox();
            this.richTowaryNaglowekBezSymbolu = new System.Windows.Forms.RichTextBox();
            this.richTowaryPozycjeBezSymbolu = new System.Windows.Forms.RichTextBox();
            this.richTowaryVatNaglowek = new System.Windows.Forms.RichTextBox();
            this.richTowaryVatPozycje = new System.Windows.Forms.RichTextBox();
            this.richTabelaNaglowekOponyStandard = new System.Windows.Forms.RichTextBox();
            this.richTabelaPozycjeOponyStandard = new System.Windows.Forms.RichTextBox();
            this.richStopka = new System.Windows.Forms.RichTextBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.rNaglowekSerZlecWczytajNEXO = new System.Windows.Forms.RichTextBox();
            this.rNaglowekRezerwacjaWczytajNEXO = new System.Windows.Forms.RichTextBox();
            this.rNaglowekRozliczenie = new System.Windows.Forms.RichTextBox();
            this.rHistoriaNaprawGT = new System.Windows.Forms.RichTextBox();
            this.rHistoriaNaprawGTPlus = new System.Windows.Forms.RichTextBox();
            this.rHistoriaNaprawNEXO = new System.Windows.Forms.RichTextBox();
            this.rHistoriaNaprawValraNex = new System.Windows.Forms.RichTextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.operacjeDodatkoweToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ustawWybranyWzorzecJakoDomyslnyDlaUzytkownikaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ustawZworzecDomyślnyDlaWydrukuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.laFiskalna = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrWzorceKopii)).BeginInit();
            this.tabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaglowek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPozycje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDodatkowa1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDodatkowa2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDodatkowa3)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.webBrowser1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(884, 615);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btPodglad);
            this.panel1.Controls.Add(this.btDrukuj);
            this.panel1.Controls.Add(this.label27);
            this.panel1.Controls.Add(this.nrWzorceKopii);
            this.panel1.Controls.Add(this.chDrukarkaDomyslna);
            this.panel1.Controls.Add(this.btUstawienia);
            this.panel1.Controls.Add(this.btDoPdf);
            this.panel1.Controls.Add(this.btEmail);
            this.panel1.Controls.Add(this.btPotwierdz);
            this.panel1.Controls.Add(this.btDoPlikow);
            this.panel1.Controls.Add(this.btCsv);
            this.panel1.Controls.Add(this.btPublikacja);
            this.panel1.Controls.Add(this.btZamknij);
            this.panel1.Controls.Add(this.cbWzorceWydrukow);
            this.panel1.Controls.Add(this.btEdytujWzorzec);
            this.panel1.Controls.Add(this.chZapisujWzorzec);
            this.panel1.Controls.Add(this.chFiskalizuj);
            this.panel1.Controls.Add(this.liFiskalizuj);
            this.panel1.Controls.Add(this.chNrSeryjny);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(878, 58);
            this.panel1.TabIndex = 0;
            // 
            // btPodglad
            // 
            this.btPodglad.Location = new System.Drawing.Point(3, 3);
            this.btPodglad.Name = "btPodglad";
            this.btPodglad.Size = new System.Drawing.Size(75, 23);
            this.btPodglad.TabIndex = 0;
            this.btPodglad.Text = "Podgląd";
            this.btPodglad.UseVisualStyleBackColor = true;
            this.btPodglad.Click += new System.EventHandler(this.btPodglad_Click);
            // 
            // btDrukuj
            // 
            this.btDrukuj.Location = new System.Drawing.Point(84, 3);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new System.Drawing.Size(75, 23);
            this.btDrukuj.TabIndex = 1;
            this.btDrukuj.Text = "Drukuj";
            this.btDrukuj.UseVisualStyleBackColor = true;
            this.btDrukuj.Click += new System.EventHandler(this.btDrukuj_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(165, 8);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(35, 13);
            this.label27.TabIndex = 2;
            this.label27.Text = "Kopii:";
            // 
            // nrWzorceKopii
            // 
            this.nrWzorceKopii.Location = new System.Drawing.Point(202, 5);
            this.nrWzorceKopii.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nrWzorceKopii.Name = "nrWzorceKopii";
            this.nrWzorceKopii.Size = new System.Drawing.Size(40, 20);
            this.nrWzorceKopii.TabIndex = 3;
            this.nrWzorceKopii.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // chDrukarkaDomyslna
            // 
            this.chDrukarkaDomyslna.AutoSize = true;
            this.chDrukarkaDomyslna.Location = new System.Drawing.Point(248, 7);
            this.chDrukarkaDomyslna.Name = "chDrukarkaDomyslna";
            this.chDrukarkaDomyslna.Size = new System.Drawing.Size(73, 17);
            this.chDrukarkaDomyslna.TabIndex = 4;
            this.chDrukarkaDomyslna.Text = "Domyślna";
            this.toolTip1.SetToolTip(this.chDrukarkaDomyslna, "Drukuj bez okna wyboru drukarki");
            this.chDrukarkaDomyslna.UseVisualStyleBackColor = true;
            this.chDrukarkaDomyslna.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chDrukarkaDomyslna_MouseClick);
            // 
            // btUstawienia
            // 
            this.btUstawienia.Location = new System.Drawing.Point(327, 3);
            this.btUstawienia.Name = "btUstawienia";
            this.btUstawienia.Size = new System.Drawing.Size(75, 23);
            this.btUstawienia.TabIndex = 5;
            this.btUstawienia.Text = "Strona...";
            this.toolTip1.SetToolTip(this.btUstawienia, "Ustawienia strony wydruku");
            this.btUstawienia.UseVisualStyleBackColor = true;
            this.btUstawienia.Click += new System.EventHandler(this.btUstawienia_Click);
            // 
            // btDoPdf
            // 
            this.btDoPdf.Location = new System.Drawing.Point(408, 3);
            this.btDoPdf.Name = "btDoPdf";
            this.btDoPdf.Size = new System.Drawing.Size(75, 23);
            this.btDoPdf.TabIndex = 6;
            this.btDoPdf.Text = "PDF";
            this.toolTip1.SetToolTip(this.btDoPdf, "Zapisz wydruk do pliku PDF");
            this.btDoPdf.UseVisualStyleBackColor = true;
            this.btDoPdf.Click += new System.EventHandler(this.btDoPdf_Click);
            // 
            // btEmail
            // 
            this.btEmail.Location = new System.Drawing.Point(489, 3);
            this.btEmail.Name = "btEmail";
            this.btEmail.Size = new System.Drawing.Size(75, 23);
            this.btEmail.TabIndex = 7;
            this.btEmail.Text = "E-mail PDF";
            this.toolTip1.SetToolTip(this.btEmail, "Wyślij wydruk jako PDF w kliencie poczty");
            this.btEmail.UseVisualStyleBackColor = true;
            this.btEmail.Click += new System.EventHandler(this.btEmail_Click);
            // 
            // btPotwierdz
            // 
            this.btPotwierdz.Location = new System.Drawing.Point(570, 3);
            this.btPotwierdz.Name = "btPotwierdz";
            this.btPotwierdz.Size = new System.Drawing.Size(75, 23);
            this.btPotwierdz.TabIndex = 8;
            this.btPotwierdz.Text = "E-mail";
            this.toolTip1.SetToolTip(this.btPotwierdz, "Wyślij wydruk w treści wiadomości e-mail");
            this.btPotwierdz.UseVisualStyleBackColor = true;
            this.btPotwierdz.Click += new System.EventHandler(this.btPotwierdz_Click);
            // 
            // btDoPlikow
            // 
            this.btDoPlikow.Location = new System.Drawing.Point(651, 3);
            this.btDoPlikow.Name = "btDoPlikow";
            this.btDoPlikow.Size = new System.Drawing.Size(75, 23);
            this.btDoPlikow.TabIndex = 9;
            this.btDoPlikow.Text = "Do plików";
            this.toolTip1.SetToolTip(this.btDoPlikow, "Dodaj wydruk PDF do plików dokumentu");
            this.btDoPlikow.UseVisualStyleBackColor = true;
            this.btDoPlikow.Click += new System.EventHandler(this.btDoPlikow_Click);
            // 
            // btCsv
            // 
            this.btCsv.Location = new System.Drawing.Point(732, 3);
            this.btCsv.Name = "btCsv";
            this.btCsv.Size = new System.Drawing.Size(60, 23);
            this.btCsv.TabIndex = 10;
            this.btCsv.Text = "CSV";
            this.btCsv.UseVisualStyleBackColor = true;
            this.btCsv.Visible = false;
            this.btCsv.Click += new System.EventHandler(this.btCsv_Click);
            // 
            // btPublikacja
            // 
            this.btPublikacja.Location = new System.Drawing.Point(732, 32);
            this.btPublikacja.Name = "btPublikacja";
            this.btPublikacja.Size = new System.Drawing.Size(60, 23);
            this.btPublikacja.TabIndex = 11;
            this.btPublikacja.Text = "WWW";
            this.toolTip1.SetToolTip(this.btPublikacja, "Publikacja zlecenia na stronie www");
            this.btPublikacja.UseVisualStyleBackColor = true;
            this.btPublikacja.Visible = false;
            this.btPublikacja.Click += new System.EventHandler(this.btPublikacja_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Location = new System.Drawing.Point(798, 3);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 12;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // cbWzorceWydrukow
            // 
            this.cbWzorceWydrukow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWzorceWydrukow.FormattingEnabled = true;
            this.cbWzorceWydrukow.Location = new System.Drawing.Point(3, 33);
            this.cbWzorceWydrukow.Name = "cbWzorceWydrukow";
            this.cbWzorceWydrukow.Size = new System.Drawing.Size(318, 21);
            this.cbWzorceWydrukow.TabIndex = 13;
            this.cbWzorceWydrukow.SelectedIndexChanged += new System.EventHandler(this.cbWzorceWydrukow_SelectedIndexChanged);
            // 
            // btEdytujWzorzec
            // 
            this.btEdytujWzorzec.Location = new System.Drawing.Point(327, 32);
            this.btEdytujWzorzec.Name = "btEdytujWzorzec";
            this.btEdytujWzorzec.Size = new System.Drawing.Size(75, 23);
            this.btEdytujWzorzec.TabIndex = 14;
            this.btEdytujWzorzec.Text = "Edytuj";
            this.toolTip1.SetToolTip(this.btEdytujWzorzec, "Edycja wzorca wydruku");
            this.btEdytujWzorzec.UseVisualStyleBackColor = true;
            this.btEdytujWzorzec.Click += new System.EventHandler(this.btEdytujWzorzec_Click);
            // 
            // chZapisujWzorzec
            // 
            this.chZapisujWzorzec.AutoSize = true;
            this.chZapisujWzorzec.Location = new System.Drawing.Point(408, 36);
            this.chZapisujWzorzec.Name = "chZapisujWzorzec";
            this.chZapisujWzorzec.Size = new System.Drawing.Size(154, 17);
            this.chZapisujWzorzec.TabIndex = 15;
            this.chZapisujWzorzec.Text = "Zapamiętaj wzorzec";
            this.chZapisujWzorzec.UseVisualStyleBackColor = true;
            this.chZapisujWzorzec.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chZapisujWzorzec_MouseClick);
            // 
            // chFiskalizuj
            // 
            this.chFiskalizuj.AutoSize = true;
            this.chFiskalizuj.Enabled = false;
            this.chFiskalizuj.Location = new System.Drawing.Point(570, 36);
            this.chFiskalizuj.Name = "chFiskalizuj";
            this.chFiskalizuj.Size = new System.Drawing.Size(70, 17);
            this.chFiskalizuj.TabIndex = 16;
            this.chFiskalizuj.Text = "Fiskalizuj";
            this.toolTip1.SetToolTip(this.chFiskalizuj, "Drukuj paragon na drukarce fiskalnej");
            this.chFiskalizuj.UseVisualStyleBackColor = true;
            // 
            // liFiskalizuj
            // 
            this.liFiskalizuj.AutoSize = true;
            this.liFiskalizuj.Location = new System.Drawing.Point(646, 37);
            this.liFiskalizuj.Name = "liFiskalizuj";
            this.liFiskalizuj.Size = new System.Drawing.Size(71, 13);
            this.liFiskalizuj.TabIndex = 17;
            this.liFiskalizuj.TabStop = true;
            this.liFiskalizuj.Text = "test drukarki";
            this.liFiskalizuj.Visible = false;
            this.liFiskalizuj.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liFiskalizuj_LinkClicked);
            // 
            // chNrSeryjny
            // 
            this.chNrSeryjny.AutoSize = true;
            this.chNrSeryjny.Location = new System.Drawing.Point(798, 36);
            this.chNrSeryjny.Name = "chNrSeryjny";
            this.chNrSeryjny.Size = new System.Drawing.Size(80, 17);
            this.chNrSeryjny.TabIndex = 18;
            this.chNrSeryjny.Text = "scalaj po VIN";
            this.chNrSeryjny.UseVisualStyleBackColor = true;
            this.chNrSeryjny.Visible = false;
            this.chNrSeryjny.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chNrSeryjny_MouseClick);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(3, 67);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(878, 545);
            this.webBrowser1.TabIndex = 1;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 615);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(878, 1);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvNaglowek);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Nagłówek";
            // 
            // dgvNaglowek
            // 
            this.dgvNaglowek.AllowUserToAddRows = false;
            this.dgvNaglowek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNaglowek.Name = "dgvNaglowek";
            this.dgvNaglowek.RowHeadersVisible = false;
            this.dgvNaglowek.TabIndex = 0;
            this.dgvNaglowek.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvNaglowek_DataError);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgvPozycje);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Pozycje";
            // 
            // dgvPozycje
            // 
            this.dgvPozycje.AllowUserToAddRows = false;
            this.dgvPozycje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPozycje.Name = "dgvPozycje";
            this.dgvPozycje.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dgvMaterialy);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Materiały";
            // 
            // dgvMaterialy
            // 
            this.dgvMaterialy.AllowUserToAddRows = false;
            this.dgvMaterialy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMaterialy.Name = "dgvMaterialy";
            this.dgvMaterialy.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dgvVat);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "VAT";
            // 
            // dgvVat
            // 
            this.dgvVat.AllowUserToAddRows = false;
            this.dgvVat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvVat.Name = "dgvVat";
            this.dgvVat.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.dgvDodatkowa3);
            this.tabPage5.Controls.Add(this.dgvDodatkowa2);
            this.tabPage5.Controls.Add(this.dgvDodatkowa1);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Tabele dodatkowe";
            // 
            // dgvDodatkowa1
            // 
            this.dgvDodatkowa1.AllowUserToAddRows = false;
            this.dgvDodatkowa1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgvDodatkowa1.Name = "dgvDodatkowa1";
            this.dgvDodatkowa1.Size = new System.Drawing.Size(290, 100);
            this.dgvDodatkowa1.TabIndex = 0;
            this.dgvDodatkowa1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvDodatkowa1_DataError);
            // 
            // dgvDodatkowa2
            // 
            this.dgvDodatkowa2.AllowUserToAddRows = false;
            this.dgvDodatkowa2.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgvDodatkowa2.Name = "dgvDodatkowa2";
            this.dgvDodatkowa2.Size = new System.Drawing.Size(290, 100);
            this.dgvDodatkowa2.TabIndex = 1;
            this.dgvDodatkowa2.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvDodatkowa2_DataError);
            // 
            // dgvDodatkowa3
            // 
            this.dgvDodatkowa3.AllowUserToAddRows = false;
            this.dgvDodatkowa3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDodatkowa3.Name = "dgvDodatkowa3";
            this.dgvDodatkowa3.TabIndex = 2;
            this.dgvDodatkowa3.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvDodatkowa3_DataError);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.richTowaryNaglowek);
            this.tabPage6.Controls.Add(this.richTowaryPozycje);
            this.tabPage6.Controls.Add(this.richTowaryNaglowekBezRabatu);
            this.tabPage6.Controls.Add(this.richTowaryPozycjeBezRabatu);
            this.tabPage6.Controls.Add(this.richTowaryNaglowekBezSymbolu);
            this.tabPage6.Controls.Add(this.richTowaryPozycjeBezSymbolu);
            this.tabPage6.Controls.Add(this.richTowaryVatNaglowek);
            this.tabPage6.Controls.Add(this.richTowaryVatPozycje);
            this.tabPage6.Controls.Add(this.richTabelaNaglowekOponyStandard);
            this.tabPage6.Controls.Add(this.richTabelaPozycjeOponyStandard);
            this.tabPage6.Controls.Add(this.richStopka);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "Tabele HTML";
            // 
            // richTowaryNaglowek
            // 
            this.richTowaryNaglowek.Location = new System.Drawing.Point(3, 3);
            this.richTowaryNaglowek.Name = "richTowaryNaglowek";
            this.richTowaryNaglowek.Size = new System.Drawing.Size(150, 60);
            this.richTowaryNaglowek.Text = resources.GetString("richTowaryNaglowek.Text");
            // 
            // richTowaryPozycje
            // 
            this.richTowaryPozycje.Location = new System.Drawing.Point(159, 3);
            this.richTowaryPozycje.Name = "richTowaryPozycje";
            this.richTowaryPozycje.Size = new System.Drawing.Size(150, 60);
            this.richTowaryPozycje.Text = resources.GetString("richTowaryPozycje.Text");
            // 
            // richTowaryNaglowekBezRabatu
            // 
            this.richTowaryNaglowekBezRabatu.Location = new System.Drawing.Point(315, 3);
            this.richTowaryNaglowekBezRabatu.Name = "richTowaryNaglowekBezRabatu";
            this.richTowaryNaglowekBezRabatu.Size = new System.Drawing.Size(150, 60);
            this.richTowaryNaglowekBezRabatu.Text = resources.GetString("richTowaryNaglowekBezRabatu.Text");
            // 
            // richTowaryPozycjeBezRabatu
            // 
            this.richTowaryPozycjeBezRabatu.Location = new System.Drawing.Point(471, 3);
            this.richTowaryPozycjeBezRabatu.Name = "richTowaryPozycjeBezRabatu";
            this.richTowaryPozycjeBezRabatu.Size = new System.Drawing.Size(150, 60);
            this.richTowaryPozycjeBezRabatu.Text = resources.GetString("richTowaryPozycjeBezRabatu.Text");
            // 
            // richTowaryNaglowekBezSymbolu
            // 
            this.richTowaryNaglowekBezSymbolu.Location = new System.Drawing.Point(3, 69);
            this.richTowaryNaglowekBezSymbolu.Name = "richTowaryNaglowekBezSymbolu";
            this.richTowaryNaglowekBezSymbolu.Size = new System.Drawing.Size(150, 60);
            this.richTowaryNaglowekBezSymbolu.Text = resources.GetString("richTowaryNaglowekBezSymbolu.Text");
            // 
            // richTowaryPozycjeBezSymbolu
            // 
            this.richTowaryPozycjeBezSymbolu.Location = new System.Drawing.Point(159, 69);
            this.richTowaryPozycjeBezSymbolu.Name = "richTowaryPozycjeBezSymbolu";
            this.richTowaryPozycjeBezSymbolu.Size = new System.Drawing.Size(150, 60);
            this.richTowaryPozycjeBezSymbolu.Text = resources.GetString("richTowaryPozycjeBezSymbolu.Text");
            // 
            // richTowaryVatNaglowek
            // 
            this.richTowaryVatNaglowek.Location = new System.Drawing.Point(315, 69);
            this.richTowaryVatNaglowek.Name = "richTowaryVatNaglowek";
            this.richTowaryVatNaglowek.Size = new System.Drawing.Size(150, 60);
            this.richTowaryVatNaglowek.Text = resources.GetString("richTowaryVatNaglowek.Text");
            // 
            // richTowaryVatPozycje
            // 
            this.richTowaryVatPozycje.Location = new System.Drawing.Point(471, 69);
            this.richTowaryVatPozycje.Name = "richTowaryVatPozycje";
            this.richTowaryVatPozycje.Size = new System.Drawing.Size(150, 60);
            this.richTowaryVatPozycje.Text = resources.GetString("richTowaryVatPozycje.Text");
            // 
            // richTabelaNaglowekOponyStandard
            // 
            this.richTabelaNaglowekOponyStandard.Location = new System.Drawing.Point(3, 135);
            this.richTabelaNaglowekOponyStandard.Name = "richTabelaNaglowekOponyStandard";
            this.richTabelaNaglowekOponyStandard.Size = new System.Drawing.Size(150, 60);
            this.richTabelaNaglowekOponyStandard.Text = resources.GetString("richTabelaNaglowekOponyStandard.Text");
            // 
            // richTabelaPozycjeOponyStandard
            // 
            this.richTabelaPozycjeOponyStandard.Location = new System.Drawing.Point(159, 135);
            this.richTabelaPozycjeOponyStandard.Name = "richTabelaPozycjeOponyStandard";
            this.richTabelaPozycjeOponyStandard.Size = new System.Drawing.Size(150, 60);
            this.richTabelaPozycjeOponyStandard.Text = resources.GetString("richTabelaPozycjeOponyStandard.Text");
            // 
            // richStopka
            // 
            this.richStopka.Location = new System.Drawing.Point(315, 135);
            this.richStopka.Name = "richStopka";
            this.richStopka.Size = new System.Drawing.Size(306, 60);
            this.richStopka.Text = resources.GetString("richStopka.Text");
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.rNaglowekSerZlecWczytajNEXO);
            this.tabPage7.Controls.Add(this.rNaglowekRezerwacjaWczytajNEXO);
            this.tabPage7.Controls.Add(this.rNaglowekRozliczenie);
            this.tabPage7.Controls.Add(this.rHistoriaNaprawGT);
            this.tabPage7.Controls.Add(this.rHistoriaNaprawGTPlus);
            this.tabPage7.Controls.Add(this.rHistoriaNaprawNEXO);
            this.tabPage7.Controls.Add(this.rHistoriaNaprawValraNex);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Text = "Zapytania";
            // 
            // rNaglowekSerZlecWczytajNEXO
            // 
            this.rNaglowekSerZlecWczytajNEXO.Location = new System.Drawing.Point(3, 3);
            this.rNaglowekSerZlecWczytajNEXO.Name = "rNaglowekSerZlecWczytajNEXO";
            this.rNaglowekSerZlecWczytajNEXO.Size = new System.Drawing.Size(150, 60);
            this.rNaglowekSerZlecWczytajNEXO.Text = resources.GetString("rNaglowekSerZlecWczytajNEXO.Text");
            // 
            // rNaglowekRezerwacjaWczytajNEXO
            // 
            this.rNaglowekRezerwacjaWczytajNEXO.Location = new System.Drawing.Point(159, 3);
            this.rNaglowekRezerwacjaWczytajNEXO.Name = "rNaglowekRezerwacjaWczytajNEXO";
            this.rNaglowekRezerwacjaWczytajNEXO.Size = new System.Drawing.Size(150, 60);
            this.rNaglowekRezerwacjaWczytajNEXO.Text = resources.GetString("rNaglowekRezerwacjaWczytajNEXO.Text");
            // 
            // rNaglowekRozliczenie
            // 
            this.rNaglowekRozliczenie.Location = new System.Drawing.Point(315, 3);
            this.rNaglowekRozliczenie.Name = "rNaglowekRozliczenie";
            this.rNaglowekRozliczenie.Size = new System.Drawing.Size(150, 60);
            this.rNaglowekRozliczenie.Text = resources.GetString("rNaglowekRozliczenie.Text");
            // 
            // rHistoriaNaprawGT
            // 
            this.rHistoriaNaprawGT.Location = new System.Drawing.Point(3, 69);
            this.rHistoriaNaprawGT.Name = "rHistoriaNaprawGT";
            this.rHistoriaNaprawGT.Size = new System.Drawing.Size(150, 60);
            this.rHistoriaNaprawGT.Text = resources.GetString("rHistoriaNaprawGT.Text");
            // 
            // rHistoriaNaprawGTPlus
            // 
            this.rHistoriaNaprawGTPlus.Location = new System.Drawing.Point(159, 69);
            this.rHistoriaNaprawGTPlus.Name = "rHistoriaNaprawGTPlus";
            this.rHistoriaNaprawGTPlus.Size = new System.Drawing.Size(150, 60);
            this.rHistoriaNaprawGTPlus.Text = resources.GetString("rHistoriaNaprawGTPlus.Text");
            // 
            // rHistoriaNaprawNEXO
            // 
            this.rHistoriaNaprawNEXO.Location = new System.Drawing.Point(315, 69);
            this.rHistoriaNaprawNEXO.Name = "rHistoriaNaprawNEXO";
            this.rHistoriaNaprawNEXO.Size = new System.Drawing.Size(150, 60);
            this.rHistoriaNaprawNEXO.Text = resources.GetString("rHistoriaNaprawNEXO.Text");
            // 
            // rHistoriaNaprawValraNex
            // 
            this.rHistoriaNaprawValraNex.Location = new System.Drawing.Point(471, 69);
            this.rHistoriaNaprawValraNex.Name = "rHistoriaNaprawValraNex";
            this.rHistoriaNaprawValraNex.Size = new System.Drawing.Size(150, 60);
            this.rHistoriaNaprawValraNex.Text = resources.GetString("rHistoriaNaprawValraNex.Text");
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.operacjeDodatkoweToolStripMenuItem });
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(884, 24);
            this.menuStrip1.TabIndex = 1;
            // 
            // operacjeDodatkoweToolStripMenuItem
            // 
            this.operacjeDodatkoweToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ustawWybranyWzorzecJakoDomyslnyDlaUzytkownikaToolStripMenuItem,
            this.ustawZworzecDomyślnyDlaWydrukuToolStripMenuItem});
            this.operacjeDodatkoweToolStripMenuItem.Name = "operacjeDodatkoweToolStripMenuItem";
            this.operacjeDodatkoweToolStripMenuItem.Text = "Operacje dodatkowe";
            // 
            // ustawWybranyWzorzecJakoDomyslnyDlaUzytkownikaToolStripMenuItem
            // 
            this.ustawWybranyWzorzecJakoDomyslnyDlaUzytkownikaToolStripMenuItem.Name = "ustawWybranyWzorzecJakoDomyslnyDlaUzytkownikaToolStripMenuItem";
            this.ustawWybranyWzorzecJakoDomyslnyDlaUzytkownikaToolStripMenuItem.Text = "Ustaw wybrany wzorzec jako domyślny dla użytkownika";
            this.ustawWybranyWzorzecJakoDomyslnyDlaUzytkownikaToolStripMenuItem.Click += new System.EventHandler(this.ustawWybranyWzorzecJakoDomyslnyDlaUzytkownikaToolStripMenuItem_Click);
            // 
            // ustawZworzecDomyślnyDlaWydrukuToolStripMenuItem
            // 
            this.ustawZworzecDomyślnyDlaWydrukuToolStripMenuItem.Name = "ustawZworzecDomyślnyDlaWydrukuToolStripMenuItem";
            this.ustawZworzecDomyślnyDlaWydrukuToolStripMenuItem.Text = "Usuń wzorzec domyślny użytkownika dla wydruku";
            this.ustawZworzecDomyślnyDlaWydrukuToolStripMenuItem.Click += new System.EventHandler(this.ustawZworzecDomyślnyDlaWydrukuToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatusLabel1, this.laFiskalna });
            this.statusStrip1.Location = new System.Drawing.Point(0, 639);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(884, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "Wzorzec domyślny";
            // 
            // laFiskalna
            // 
            this.laFiskalna.Name = "laFiskalna";
            this.laFiskalna.Text = "";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // Drukuj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 661);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Drukuj";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Drukuj";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Drukuj_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Drukuj_FormClosed);
            this.Load += new System.EventHandler(this.Drukuj_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Drukuj_KeyDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Drukuj_Click);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrWzorceKopii)).EndInit();
            this.tabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaglowek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPozycje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDodatkowa1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDodatkowa2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDodatkowa3)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
