namespace Program
{
    partial class KalendarzSerwis
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tBtDodaj = new System.Windows.Forms.ToolStripButton();
            this.tBtPopraw = new System.Windows.Forms.ToolStripButton();
            this.tBtUsun = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tBtGrid = new System.Windows.Forms.ToolStripButton();
            this.tBtCalTimeLine = new System.Windows.Forms.ToolStripButton();
            this.tBtCalDzien = new System.Windows.Forms.ToolStripButton();
            this.tBtCalTydzien = new System.Windows.Forms.ToolStripButton();
            this.tBtCalMiesiac = new System.Windows.Forms.ToolStripButton();
            this.tBtCalRok = new System.Windows.Forms.ToolStripButton();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.dtKalOd = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.nrDniPlus = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.dtKalDo = new System.Windows.Forms.DateTimePicker();
            this.btOdswiez = new System.Windows.Forms.Button();
            this.btUstawienia = new System.Windows.Forms.Button();
            this.btZestawienia = new System.Windows.Forms.Button();
            this.btJakDodac = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.textSzukaj = new System.Windows.Forms.TextBox();
            this.pcSzukaj = new System.Windows.Forms.PictureBox();
            this.pcCzysc = new System.Windows.Forms.PictureBox();
            this.cbSzukaj = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelLewy = new System.Windows.Forms.Panel();
            this.panelWidok = new System.Windows.Forms.Panel();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.gbWizyta = new System.Windows.Forms.GroupBox();
            this.laNazwa = new System.Windows.Forms.Label();
            this.textNazwa = new System.Windows.Forms.TextBox();
            this.laNip = new System.Windows.Forms.Label();
            this.textNip = new System.Windows.Forms.TextBox();
            this.laKod = new System.Windows.Forms.Label();
            this.textKod = new System.Windows.Forms.TextBox();
            this.laMiasto = new System.Windows.Forms.Label();
            this.textMiasto = new System.Windows.Forms.TextBox();
            this.laUlica = new System.Windows.Forms.Label();
            this.textUlica = new System.Windows.Forms.TextBox();
            this.laTel = new System.Windows.Forms.Label();
            this.textTel = new System.Windows.Forms.TextBox();
            this.laEmail = new System.Windows.Forms.Label();
            this.textEmail = new System.Windows.Forms.TextBox();
            this.laNrrej = new System.Windows.Forms.Label();
            this.textNrrej = new System.Windows.Forms.TextBox();
            this.laMarka = new System.Windows.Forms.Label();
            this.textMarka = new System.Windows.Forms.TextBox();
            this.laModel = new System.Windows.Forms.Label();
            this.textModel = new System.Windows.Forms.TextBox();
            this.laUsterka = new System.Windows.Forms.Label();
            this.textUsterka = new System.Windows.Forms.TextBox();
            this.laZnalezionoKh = new System.Windows.Forms.Label();
            this.laZnalezionoKhDaneSymbol = new System.Windows.Forms.Label();
            this.laZnalezionoKhDaneNazwa = new System.Windows.Forms.Label();
            this.btWizytaKlientAdd = new System.Windows.Forms.Button();
            this.btWizytaPojazdAdd = new System.Windows.Forms.Button();
            this.laZnalezionoPoj = new System.Windows.Forms.Label();
            this.laZnalezionoPojNrrej = new System.Windows.Forms.Label();
            this.laZnalezionoPojMarka = new System.Windows.Forms.Label();
            this.laZnalezionoPojModel = new System.Windows.Forms.Label();
            this.buWizytaDodaj = new System.Windows.Forms.Button();
            this.laWizytaOdczytana = new System.Windows.Forms.Label();
            this.textIdKh = new System.Windows.Forms.TextBox();
            this.textIdPoj = new System.Windows.Forms.TextBox();
            this.textWizytaId = new System.Windows.Forms.TextBox();
            this.dgvKalenSerwis = new System.Windows.Forms.DataGridView();
            this.calendarView1 = new DevComponents.DotNetBar.Schedule.CalendarView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1.SuspendLayout();
            this.panelMenu.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelLewy.SuspendLayout();
            this.panelWidok.SuspendLayout();
            this.gbWizyta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrDniPlus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcSzukaj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcCzysc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKalenSerwis)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tBtDodaj,
            this.tBtPopraw,
            this.tBtUsun,
            this.toolStripSeparator1,
            this.tBtGrid,
            this.tBtCalTimeLine,
            this.tBtCalDzien,
            this.tBtCalTydzien,
            this.tBtCalMiesiac,
            this.tBtCalRok});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // tBtDodaj
            // 
            this.tBtDodaj.Name = "tBtDodaj";
            this.tBtDodaj.Text = "Dodaj";
            this.tBtDodaj.Click += new System.EventHandler(this.tBtDodaj_Click);
            // 
            // tBtPopraw
            // 
            this.tBtPopraw.Name = "tBtPopraw";
            this.tBtPopraw.Text = "Popraw";
            this.tBtPopraw.Click += new System.EventHandler(this.tBtPopraw_Click);
            // 
            // tBtUsun
            // 
            this.tBtUsun.Name = "tBtUsun";
            this.tBtUsun.Text = "Usuń";
            this.tBtUsun.Click += new System.EventHandler(this.tBtUsun_Click);
            // 
            // toolStripSeparator1
            // 
            // 
            // tBtGrid
            // 
            this.tBtGrid.Name = "tBtGrid";
            this.tBtGrid.Text = "Tabela";
            this.tBtGrid.Click += new System.EventHandler(this.tBtGrid_Click);
            // 
            // tBtCalTimeLine
            // 
            this.tBtCalTimeLine.Name = "tBtCalTimeLine";
            this.tBtCalTimeLine.Text = "Linia czasu";
            this.tBtCalTimeLine.Click += new System.EventHandler(this.tBtCalTimeLine_Click);
            // 
            // tBtCalDzien
            // 
            this.tBtCalDzien.Name = "tBtCalDzien";
            this.tBtCalDzien.Text = "Dzień";
            this.tBtCalDzien.Click += new System.EventHandler(this.tBtCalDzien_Click);
            // 
            // tBtCalTydzien
            // 
            this.tBtCalTydzien.Name = "tBtCalTydzien";
            this.tBtCalTydzien.Text = "Tydzień";
            this.tBtCalTydzien.Click += new System.EventHandler(this.tBtCalTydzien_Click);
            // 
            // tBtCalMiesiac
            // 
            this.tBtCalMiesiac.Name = "tBtCalMiesiac";
            this.tBtCalMiesiac.Text = "Miesiąc";
            this.tBtCalMiesiac.Click += new System.EventHandler(this.tBtCalMiesiac_Click);
            // 
            // tBtCalRok
            // 
            this.tBtCalRok.Name = "tBtCalRok";
            this.tBtCalRok.Text = "Rok";
            this.tBtCalRok.Click += new System.EventHandler(this.tBtCalRok_Click);
            // 
            // panelMenu
            // 
            this.panelMenu.Controls.Add(this.label1);
            this.panelMenu.Controls.Add(this.dtKalOd);
            this.panelMenu.Controls.Add(this.label2);
            this.panelMenu.Controls.Add(this.nrDniPlus);
            this.panelMenu.Controls.Add(this.label3);
            this.panelMenu.Controls.Add(this.dtKalDo);
            this.panelMenu.Controls.Add(this.btOdswiez);
            this.panelMenu.Controls.Add(this.btUstawienia);
            this.panelMenu.Controls.Add(this.btZestawienia);
            this.panelMenu.Controls.Add(this.btJakDodac);
            this.panelMenu.Controls.Add(this.label4);
            this.panelMenu.Controls.Add(this.textSzukaj);
            this.panelMenu.Controls.Add(this.pcSzukaj);
            this.panelMenu.Controls.Add(this.pcCzysc);
            this.panelMenu.Controls.Add(this.cbSzukaj);
            this.panelMenu.Location = new System.Drawing.Point(10, 28);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(1170, 62);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.Text = "Od:";
            // 
            // dtKalOd
            // 
            this.dtKalOd.Location = new System.Drawing.Point(35, 5);
            this.dtKalOd.Name = "dtKalOd";
            this.dtKalOd.Size = new System.Drawing.Size(105, 20);
            this.dtKalOd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtKalOd.CustomFormat = "yyyy-MM-dd";
            this.dtKalOd.ValueChanged += new System.EventHandler(this.dtKalOd_ValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(150, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.Text = "Dni:";
            // 
            // nrDniPlus
            // 
            this.nrDniPlus.Location = new System.Drawing.Point(180, 5);
            this.nrDniPlus.Name = "nrDniPlus";
            this.nrDniPlus.Size = new System.Drawing.Size(50, 20);
            this.nrDniPlus.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nrDniPlus.Maximum = new decimal(new int[] { 366, 0, 0, 0 });
            this.nrDniPlus.Value = new decimal(new int[] { 7, 0, 0, 0 });
            this.nrDniPlus.ValueChanged += new System.EventHandler(this.nrDniPlus_ValueChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(240, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.Text = "Do:";
            // 
            // dtKalDo
            // 
            this.dtKalDo.Location = new System.Drawing.Point(270, 5);
            this.dtKalDo.Name = "dtKalDo";
            this.dtKalDo.Size = new System.Drawing.Size(105, 20);
            this.dtKalDo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtKalDo.CustomFormat = "yyyy-MM-dd";
            this.dtKalDo.ValueChanged += new System.EventHandler(this.dtKalDo_ValueChanged);
            // 
            // btOdswiez
            // 
            this.btOdswiez.Location = new System.Drawing.Point(390, 3);
            this.btOdswiez.Name = "btOdswiez";
            this.btOdswiez.Size = new System.Drawing.Size(90, 24);
            this.btOdswiez.Text = "Odśwież";
            this.btOdswiez.Click += new System.EventHandler(this.btOdswiez_Click);
            // 
            // btUstawienia
            // 
            this.btUstawienia.Location = new System.Drawing.Point(485, 3);
            this.btUstawienia.Name = "btUstawienia";
            this.btUstawienia.Size = new System.Drawing.Size(90, 24);
            this.btUstawienia.Text = "Ustawienia";
            this.btUstawienia.Click += new System.EventHandler(this.btUstawienia_Click);
            // 
            // btZestawienia
            // 
            this.btZestawienia.Location = new System.Drawing.Point(580, 3);
            this.btZestawienia.Name = "btZestawienia";
            this.btZestawienia.Size = new System.Drawing.Size(90, 24);
            this.btZestawienia.Text = "Zestawienia";
            this.btZestawienia.Click += new System.EventHandler(this.btZestawienia_Click);
            // 
            // btJakDodac
            // 
            this.btJakDodac.Location = new System.Drawing.Point(675, 3);
            this.btJakDodac.Name = "btJakDodac";
            this.btJakDodac.Size = new System.Drawing.Size(170, 24);
            this.btJakDodac.Text = "Jak dodać wizyty z www?";
            this.btJakDodac.Click += new System.EventHandler(this.btJakDodac_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(5, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.Text = "Szukaj:";
            // 
            // textSzukaj
            // 
            this.textSzukaj.Location = new System.Drawing.Point(55, 34);
            this.textSzukaj.Name = "textSzukaj";
            this.textSzukaj.Size = new System.Drawing.Size(200, 20);
            // 
            // pcSzukaj
            // 
            this.pcSzukaj.Location = new System.Drawing.Point(260, 34);
            this.pcSzukaj.Name = "pcSzukaj";
            this.pcSzukaj.Size = new System.Drawing.Size(22, 20);
            this.pcSzukaj.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pcSzukaj.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcSzukaj.Click += new System.EventHandler(this.pcSzukaj_Click);
            // 
            // pcCzysc
            // 
            this.pcCzysc.Location = new System.Drawing.Point(285, 34);
            this.pcCzysc.Name = "pcCzysc";
            this.pcCzysc.Size = new System.Drawing.Size(22, 20);
            this.pcCzysc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pcCzysc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcCzysc.Click += new System.EventHandler(this.pcCzysc_Click);
            // 
            // cbSzukaj
            // 
            this.cbSzukaj.Location = new System.Drawing.Point(315, 34);
            this.cbSzukaj.Name = "cbSzukaj";
            this.cbSzukaj.Size = new System.Drawing.Size(360, 21);
            this.cbSzukaj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSzukaj.Visible = false;
            this.cbSzukaj.SelectedIndexChanged += new System.EventHandler(this.cbSzukaj_SelectedIndexChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.panelLewy, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelWidok, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 95);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1170, 600);
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // panelLewy
            // 
            this.panelLewy.Controls.Add(this.monthCalendar1);
            this.panelLewy.Controls.Add(this.gbWizyta);
            this.panelLewy.Name = "panelLewy";
            this.panelLewy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLewy.AutoScroll = true;
            // 
            // panelWidok
            // 
            this.panelWidok.Controls.Add(this.dgvKalenSerwis);
            this.panelWidok.Controls.Add(this.calendarView1);
            this.panelWidok.Name = "panelWidok";
            this.panelWidok.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Location = new System.Drawing.Point(3, 3);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.MaxSelectionCount = 366;
            this.monthCalendar1.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateChanged);
            this.monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateSelected);
            // 
            // gbWizyta
            // 
            this.gbWizyta.Controls.Add(this.laNazwa);
            this.gbWizyta.Controls.Add(this.textNazwa);
            this.gbWizyta.Controls.Add(this.laNip);
            this.gbWizyta.Controls.Add(this.textNip);
            this.gbWizyta.Controls.Add(this.laKod);
            this.gbWizyta.Controls.Add(this.textKod);
            this.gbWizyta.Controls.Add(this.laMiasto);
            this.gbWizyta.Controls.Add(this.textMiasto);
            this.gbWizyta.Controls.Add(this.laUlica);
            this.gbWizyta.Controls.Add(this.textUlica);
            this.gbWizyta.Controls.Add(this.laTel);
            this.gbWizyta.Controls.Add(this.textTel);
            this.gbWizyta.Controls.Add(this.laEmail);
            this.gbWizyta.Controls.Add(this.textEmail);
            this.gbWizyta.Controls.Add(this.laNrrej);
            this.gbWizyta.Controls.Add(this.textNrrej);
            this.gbWizyta.Controls.Add(this.laMarka);
            this.gbWizyta.Controls.Add(this.textMarka);
            this.gbWizyta.Controls.Add(this.laModel);
            this.gbWizyta.Controls.Add(this.textModel);
            this.gbWizyta.Controls.Add(this.laUsterka);
            this.gbWizyta.Controls.Add(this.textUsterka);
            this.gbWizyta.Controls.Add(this.laZnalezionoKh);
            this.gbWizyta.Controls.Add(this.laZnalezionoKhDaneSymbol);
            this.gbWizyta.Controls.Add(this.laZnalezionoKhDaneNazwa);
            this.gbWizyta.Controls.Add(this.btWizytaKlientAdd);
            this.gbWizyta.Controls.Add(this.btWizytaPojazdAdd);
            this.gbWizyta.Controls.Add(this.laZnalezionoPoj);
            this.gbWizyta.Controls.Add(this.laZnalezionoPojNrrej);
            this.gbWizyta.Controls.Add(this.laZnalezionoPojMarka);
            this.gbWizyta.Controls.Add(this.laZnalezionoPojModel);
            this.gbWizyta.Controls.Add(this.buWizytaDodaj);
            this.gbWizyta.Controls.Add(this.laWizytaOdczytana);
            this.gbWizyta.Controls.Add(this.textIdKh);
            this.gbWizyta.Controls.Add(this.textIdPoj);
            this.gbWizyta.Controls.Add(this.textWizytaId);
            this.gbWizyta.Location = new System.Drawing.Point(3, 172);
            this.gbWizyta.Name = "gbWizyta";
            this.gbWizyta.Size = new System.Drawing.Size(235, 420);
            this.gbWizyta.Text = "Wizyta z www";
            // 
            // laNazwa
            // 
            this.laNazwa.Location = new System.Drawing.Point(6, 21);
            this.laNazwa.Name = "laNazwa";
            this.laNazwa.Size = new System.Drawing.Size(60, 13);
            this.laNazwa.Text = "Nazwa:";
            // 
            // textNazwa
            // 
            this.textNazwa.Location = new System.Drawing.Point(68, 18);
            this.textNazwa.Name = "textNazwa";
            this.textNazwa.Size = new System.Drawing.Size(160, 20);
            // 
            // laNip
            // 
            this.laNip.Location = new System.Drawing.Point(6, 44);
            this.laNip.Name = "laNip";
            this.laNip.Size = new System.Drawing.Size(60, 13);
            this.laNip.Text = "NIP:";
            // 
            // textNip
            // 
            this.textNip.Location = new System.Drawing.Point(68, 41);
            this.textNip.Name = "textNip";
            this.textNip.Size = new System.Drawing.Size(160, 20);
            // 
            // laKod
            // 
            this.laKod.Location = new System.Drawing.Point(6, 67);
            this.laKod.Name = "laKod";
            this.laKod.Size = new System.Drawing.Size(60, 13);
            this.laKod.Text = "Kod:";
            // 
            // textKod
            // 
            this.textKod.Location = new System.Drawing.Point(68, 64);
            this.textKod.Name = "textKod";
            this.textKod.Size = new System.Drawing.Size(160, 20);
            // 
            // laMiasto
            // 
            this.laMiasto.Location = new System.Drawing.Point(6, 90);
            this.laMiasto.Name = "laMiasto";
            this.laMiasto.Size = new System.Drawing.Size(60, 13);
            this.laMiasto.Text = "Miasto:";
            // 
            // textMiasto
            // 
            this.textMiasto.Location = new System.Drawing.Point(68, 87);
            this.textMiasto.Name = "textMiasto";
            this.textMiasto.Size = new System.Drawing.Size(160, 20);
            // 
            // laUlica
            // 
            this.laUlica.Location = new System.Drawing.Point(6, 113);
            this.laUlica.Name = "laUlica";
            this.laUlica.Size = new System.Drawing.Size(60, 13);
            this.laUlica.Text = "Ulica:";
            // 
            // textUlica
            // 
            this.textUlica.Location = new System.Drawing.Point(68, 110);
            this.textUlica.Name = "textUlica";
            this.textUlica.Size = new System.Drawing.Size(160, 20);
            // 
            // laTel
            // 
            this.laTel.Location = new System.Drawing.Point(6, 136);
            this.laTel.Name = "laTel";
            this.laTel.Size = new System.Drawing.Size(60, 13);
            this.laTel.Text = "Telefon:";
            // 
            // textTel
            // 
            this.textTel.Location = new System.Drawing.Point(68, 133);
            this.textTel.Name = "textTel";
            this.textTel.Size = new System.Drawing.Size(160, 20);
            // 
            // laEmail
            // 
            this.laEmail.Location = new System.Drawing.Point(6, 159);
            this.laEmail.Name = "laEmail";
            this.laEmail.Size = new System.Drawing.Size(60, 13);
            this.laEmail.Text = "E-mail:";
            // 
            // textEmail
            // 
            this.textEmail.Location = new System.Drawing.Point(68, 156);
            this.textEmail.Name = "textEmail";
            this.textEmail.Size = new System.Drawing.Size(160, 20);
            // 
            // laNrrej
            // 
            this.laNrrej.Location = new System.Drawing.Point(6, 182);
            this.laNrrej.Name = "laNrrej";
            this.laNrrej.Size = new System.Drawing.Size(60, 13);
            this.laNrrej.Text = "Nr rej.:";
            // 
            // textNrrej
            // 
            this.textNrrej.Location = new System.Drawing.Point(68, 179);
            this.textNrrej.Name = "textNrrej";
            this.textNrrej.Size = new System.Drawing.Size(160, 20);
            // 
            // laMarka
            // 
            this.laMarka.Location = new System.Drawing.Point(6, 205);
            this.laMarka.Name = "laMarka";
            this.laMarka.Size = new System.Drawing.Size(60, 13);
            this.laMarka.Text = "Marka:";
            // 
            // textMarka
            // 
            this.textMarka.Location = new System.Drawing.Point(68, 202);
            this.textMarka.Name = "textMarka";
            this.textMarka.Size = new System.Drawing.Size(160, 20);
            // 
            // laModel
            // 
            this.laModel.Location = new System.Drawing.Point(6, 228);
            this.laModel.Name = "laModel";
            this.laModel.Size = new System.Drawing.Size(60, 13);
            this.laModel.Text = "Model:";
            // 
            // textModel
            // 
            this.textModel.Location = new System.Drawing.Point(68, 225);
            this.textModel.Name = "textModel";
            this.textModel.Size = new System.Drawing.Size(160, 20);
            // 
            // laUsterka
            // 
            this.laUsterka.Location = new System.Drawing.Point(6, 251);
            this.laUsterka.Name = "laUsterka";
            this.laUsterka.Size = new System.Drawing.Size(60, 13);
            this.laUsterka.Text = "Usterka:";
            // 
            // textUsterka
            // 
            this.textUsterka.Location = new System.Drawing.Point(68, 248);
            this.textUsterka.Name = "textUsterka";
            this.textUsterka.Size = new System.Drawing.Size(160, 40);
            this.textUsterka.Multiline = true;
            // 
            // laZnalezionoKh
            // 
            this.laZnalezionoKh.Location = new System.Drawing.Point(6, 292);
            this.laZnalezionoKh.Name = "laZnalezionoKh";
            this.laZnalezionoKh.Size = new System.Drawing.Size(222, 13);
            this.laZnalezionoKh.ForeColor = System.Drawing.Color.Navy;
            this.laZnalezionoKh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.laZnalezionoKh.Click += new System.EventHandler(this.laZnalezionoKh_Click);
            // 
            // laZnalezionoKhDaneSymbol
            // 
            this.laZnalezionoKhDaneSymbol.Location = new System.Drawing.Point(6, 307);
            this.laZnalezionoKhDaneSymbol.Name = "laZnalezionoKhDaneSymbol";
            this.laZnalezionoKhDaneSymbol.Size = new System.Drawing.Size(222, 13);
            // 
            // laZnalezionoKhDaneNazwa
            // 
            this.laZnalezionoKhDaneNazwa.Location = new System.Drawing.Point(6, 322);
            this.laZnalezionoKhDaneNazwa.Name = "laZnalezionoKhDaneNazwa";
            this.laZnalezionoKhDaneNazwa.Size = new System.Drawing.Size(222, 13);
            // 
            // btWizytaKlientAdd
            // 
            this.btWizytaKlientAdd.Location = new System.Drawing.Point(6, 337);
            this.btWizytaKlientAdd.Name = "btWizytaKlientAdd";
            this.btWizytaKlientAdd.Size = new System.Drawing.Size(110, 23);
            this.btWizytaKlientAdd.Text = "Dodaj klienta";
            this.btWizytaKlientAdd.Click += new System.EventHandler(this.btWizytaKlientAdd_Click);
            // 
            // btWizytaPojazdAdd
            // 
            this.btWizytaPojazdAdd.Location = new System.Drawing.Point(118, 337);
            this.btWizytaPojazdAdd.Name = "btWizytaPojazdAdd";
            this.btWizytaPojazdAdd.Size = new System.Drawing.Size(110, 23);
            this.btWizytaPojazdAdd.Text = "Dodaj pojazd";
            this.btWizytaPojazdAdd.Click += new System.EventHandler(this.btWizytaPojazdAdd_Click);
            // 
            // laZnalezionoPoj
            // 
            this.laZnalezionoPoj.Location = new System.Drawing.Point(6, 363);
            this.laZnalezionoPoj.Name = "laZnalezionoPoj";
            this.laZnalezionoPoj.Size = new System.Drawing.Size(222, 13);
            this.laZnalezionoPoj.ForeColor = System.Drawing.Color.Navy;
            this.laZnalezionoPoj.Cursor = System.Windows.Forms.Cursors.Hand;
            this.laZnalezionoPoj.Click += new System.EventHandler(this.laZnalezionoPoj_Click);
            // 
            // laZnalezionoPojNrrej
            // 
            this.laZnalezionoPojNrrej.Location = new System.Drawing.Point(6, 378);
            this.laZnalezionoPojNrrej.Name = "laZnalezionoPojNrrej";
            this.laZnalezionoPojNrrej.Size = new System.Drawing.Size(70, 13);
            // 
            // laZnalezionoPojMarka
            // 
            this.laZnalezionoPojMarka.Location = new System.Drawing.Point(78, 378);
            this.laZnalezionoPojMarka.Name = "laZnalezionoPojMarka";
            this.laZnalezionoPojMarka.Size = new System.Drawing.Size(75, 13);
            // 
            // laZnalezionoPojModel
            // 
            this.laZnalezionoPojModel.Location = new System.Drawing.Point(155, 378);
            this.laZnalezionoPojModel.Name = "laZnalezionoPojModel";
            this.laZnalezionoPojModel.Size = new System.Drawing.Size(73, 13);
            // 
            // buWizytaDodaj
            // 
            this.buWizytaDodaj.Location = new System.Drawing.Point(6, 395);
            this.buWizytaDodaj.Name = "buWizytaDodaj";
            this.buWizytaDodaj.Size = new System.Drawing.Size(110, 23);
            this.buWizytaDodaj.Text = "Dodaj wizytę";
            this.buWizytaDodaj.Enabled = false;
            this.buWizytaDodaj.Click += new System.EventHandler(this.buWizytaDodaj_Click);
            // 
            // laWizytaOdczytana
            // 
            this.laWizytaOdczytana.Location = new System.Drawing.Point(120, 400);
            this.laWizytaOdczytana.Name = "laWizytaOdczytana";
            this.laWizytaOdczytana.Size = new System.Drawing.Size(108, 13);
            this.laWizytaOdczytana.Text = "Oznacz jako odczytaną";
            this.laWizytaOdczytana.ForeColor = System.Drawing.Color.Navy;
            this.laWizytaOdczytana.Cursor = System.Windows.Forms.Cursors.Hand;
            this.laWizytaOdczytana.Click += new System.EventHandler(this.laWizytaOdczytana_Click);
            // 
            // textIdKh
            // 
            this.textIdKh.Location = new System.Drawing.Point(6, 421);
            this.textIdKh.Name = "textIdKh";
            this.textIdKh.Size = new System.Drawing.Size(40, 20);
            this.textIdKh.Visible = false;
            // 
            // textIdPoj
            // 
            this.textIdPoj.Location = new System.Drawing.Point(50, 421);
            this.textIdPoj.Name = "textIdPoj";
            this.textIdPoj.Size = new System.Drawing.Size(40, 20);
            this.textIdPoj.Visible = false;
            // 
            // textWizytaId
            // 
            this.textWizytaId.Location = new System.Drawing.Point(94, 421);
            this.textWizytaId.Name = "textWizytaId";
            this.textWizytaId.Size = new System.Drawing.Size(40, 20);
            this.textWizytaId.Visible = false;
            // 
            // dgvKalenSerwis
            // 
            this.dgvKalenSerwis.Name = "dgvKalenSerwis";
            this.dgvKalenSerwis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvKalenSerwis.AllowUserToAddRows = false;
            this.dgvKalenSerwis.AllowUserToDeleteRows = false;
            this.dgvKalenSerwis.ReadOnly = true;
            this.dgvKalenSerwis.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvKalenSerwis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKalenSerwis.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKalenSerwis_CellDoubleClick);
            // 
            // calendarView1
            // 
            this.calendarView1.Name = "calendarView1";
            this.calendarView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calendarView1.Visible = false;
            this.calendarView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.calendarView1_MouseDoubleClick);
            this.calendarView1.ItemDoubleClick += new System.Windows.Forms.MouseEventHandler(this.calendarView1_ItemDoubleClick);
            this.calendarView1.AppointmentViewChanged += new System.EventHandler<DevComponents.DotNetBar.Schedule.AppointmentViewChangedEventArgs>(this.calendarView1_AppointmentViewChanged);
            // 
            // toolTip1
            // 
            // 
            // KalendarzSerwis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1190, 705);
            this.KeyPreview = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panelMenu);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "KalendarzSerwis";
            this.Text = "Terminarz serwisu";
            this.Load += new System.EventHandler(this.KalendarzSerwis_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KalendarzSerwis_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.KalendarzSerwis_ResizeEnd);
            this.Resize += new System.EventHandler(this.KalendarzSerwis_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KalendarzSerwis_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.nrDniPlus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcSzukaj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcCzysc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKalenSerwis)).EndInit();
            this.gbWizyta.ResumeLayout(false);
            this.gbWizyta.PerformLayout();
            this.panelWidok.ResumeLayout(false);
            this.panelWidok.PerformLayout();
            this.panelLewy.ResumeLayout(false);
            this.panelLewy.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelMenu.ResumeLayout(false);
            this.panelMenu.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tBtDodaj;
        private System.Windows.Forms.ToolStripButton tBtPopraw;
        private System.Windows.Forms.ToolStripButton tBtUsun;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tBtGrid;
        private System.Windows.Forms.ToolStripButton tBtCalTimeLine;
        private System.Windows.Forms.ToolStripButton tBtCalDzien;
        private System.Windows.Forms.ToolStripButton tBtCalTydzien;
        private System.Windows.Forms.ToolStripButton tBtCalMiesiac;
        private System.Windows.Forms.ToolStripButton tBtCalRok;
        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtKalOd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nrDniPlus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtKalDo;
        private System.Windows.Forms.Button btOdswiez;
        private System.Windows.Forms.Button btUstawienia;
        private System.Windows.Forms.Button btZestawienia;
        private System.Windows.Forms.Button btJakDodac;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textSzukaj;
        private System.Windows.Forms.PictureBox pcSzukaj;
        private System.Windows.Forms.PictureBox pcCzysc;
        private System.Windows.Forms.ComboBox cbSzukaj;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panelLewy;
        private System.Windows.Forms.Panel panelWidok;
        private System.Windows.Forms.MonthCalendar monthCalendar1;
        private System.Windows.Forms.GroupBox gbWizyta;
        private System.Windows.Forms.Label laNazwa;
        private System.Windows.Forms.TextBox textNazwa;
        private System.Windows.Forms.Label laNip;
        private System.Windows.Forms.TextBox textNip;
        private System.Windows.Forms.Label laKod;
        private System.Windows.Forms.TextBox textKod;
        private System.Windows.Forms.Label laMiasto;
        private System.Windows.Forms.TextBox textMiasto;
        private System.Windows.Forms.Label laUlica;
        private System.Windows.Forms.TextBox textUlica;
        private System.Windows.Forms.Label laTel;
        private System.Windows.Forms.TextBox textTel;
        private System.Windows.Forms.Label laEmail;
        private System.Windows.Forms.TextBox textEmail;
        private System.Windows.Forms.Label laNrrej;
        private System.Windows.Forms.TextBox textNrrej;
        private System.Windows.Forms.Label laMarka;
        private System.Windows.Forms.TextBox textMarka;
        private System.Windows.Forms.Label laModel;
        private System.Windows.Forms.TextBox textModel;
        private System.Windows.Forms.Label laUsterka;
        private System.Windows.Forms.TextBox textUsterka;
        private System.Windows.Forms.Label laZnalezionoKh;
        private System.Windows.Forms.Label laZnalezionoKhDaneSymbol;
        private System.Windows.Forms.Label laZnalezionoKhDaneNazwa;
        private System.Windows.Forms.Button btWizytaKlientAdd;
        private System.Windows.Forms.Button btWizytaPojazdAdd;
        private System.Windows.Forms.Label laZnalezionoPoj;
        private System.Windows.Forms.Label laZnalezionoPojNrrej;
        private System.Windows.Forms.Label laZnalezionoPojMarka;
        private System.Windows.Forms.Label laZnalezionoPojModel;
        private System.Windows.Forms.Button buWizytaDodaj;
        private System.Windows.Forms.Label laWizytaOdczytana;
        private System.Windows.Forms.TextBox textIdKh;
        private System.Windows.Forms.TextBox textIdPoj;
        private System.Windows.Forms.TextBox textWizytaId;
        private System.Windows.Forms.DataGridView dgvKalenSerwis;
        private DevComponents.DotNetBar.Schedule.CalendarView calendarView1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
