using System.Drawing;
namespace Program
{
    partial class TowarAdd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TowarAdd));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.rTowar = new System.Windows.Forms.RadioButton();
            this.rUsluga = new System.Windows.Forms.RadioButton();
            this.symbol = new System.Windows.Forms.TextBox();
            this.nazwa = new System.Windows.Forms.TextBox();
            this.opis = new System.Windows.Forms.TextBox();
            this.nrCena = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.nrCenaZakup = new System.Windows.Forms.NumericUpDown();
            this.wer12800n13000 = new System.Windows.Forms.RichTextBox();
            this.cbVat = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pkwiu = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cbVat2 = new System.Windows.Forms.ComboBox();
            this.nrCenaNetto = new System.Windows.Forms.NumericUpDown();
            this.nrCenaZakupBrutto = new System.Windows.Forms.NumericUpDown();
            this.wer13100n = new System.Windows.Forms.RichTextBox();
            this.wer00000n12700 = new System.Windows.Forms.RichTextBox();
            this.cbGrupa = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.rValraNexDodaj = new System.Windows.Forms.RichTextBox();
            this.textJm = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.rValraNexPopraw = new System.Windows.Forms.RichTextBox();
            this.lbLicznik = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chMpp = new System.Windows.Forms.CheckBox();
            this.pcPrzeniesMechanika = new System.Windows.Forms.PictureBox();
            this.laNarzutPoprzedni = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.btGoogle = new System.Windows.Forms.Button();
            this.gbPolaWlasne = new System.Windows.Forms.GroupBox();
            this.laTwPole1 = new System.Windows.Forms.Label();
            this.laTwPole2 = new System.Windows.Forms.Label();
            this.textTwPole1 = new System.Windows.Forms.TextBox();
            this.textTwPole2 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.nrNarzut = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.nrMarza = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.nrZysk = new System.Windows.Forms.NumericUpDown();
            this.nrExpress = new System.Windows.Forms.NumericUpDown();
            this.chExpress = new System.Windows.Forms.CheckBox();
            this.laKolor = new System.Windows.Forms.Label();
            this.towarKolor = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.kodKreskowy1 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.gbOpcje = new System.Windows.Forms.GroupBox();
            this.chLiczCzasRezerwacji = new System.Windows.Forms.CheckBox();
            this.cbBazar = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.nrMax = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.nrMin = new System.Windows.Forms.NumericUpDown();
            this.laTwPole6 = new System.Windows.Forms.Label();
            this.textTwPole6 = new System.Windows.Forms.TextBox();
            this.laTwPole5 = new System.Windows.Forms.Label();
            this.chWymuszajOpis = new System.Windows.Forms.CheckBox();
            this.textTwPole5 = new System.Windows.Forms.TextBox();
            this.chMechanikProwizja = new System.Windows.Forms.CheckBox();
            this.laTwPole4 = new System.Windows.Forms.Label();
            this.chHaldlowiecProwizja = new System.Windows.Forms.CheckBox();
            this.chWymuszajOpisUkryty = new System.Windows.Forms.CheckBox();
            this.textTwPole4 = new System.Windows.Forms.TextBox();
            this.laTwPole3 = new System.Windows.Forms.Label();
            this.textTwPole3 = new System.Windows.Forms.TextBox();
            this.gbDodatkowe = new System.Windows.Forms.GroupBox();
            this.chMarza = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.laKlient = new System.Windows.Forms.Label();
            this.cbDzial = new System.Windows.Forms.ComboBox();
            this.nrHandlowiec = new System.Windows.Forms.NumericUpDown();
            this.laMechanik = new System.Windows.Forms.Label();
            this.nrMechanik = new System.Windows.Forms.NumericUpDown();
            this.laHandlowiec = new System.Windows.Forms.Label();
            this.nrKlient = new System.Windows.Forms.NumericUpDown();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.gbInne = new System.Windows.Forms.GroupBox();
            this.textKomunikat = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textUwagi = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textKodyInne = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.chKomunikatOkno = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.gbMaterialy = new System.Windows.Forms.GroupBox();
            this.dgvMaterialy = new System.Windows.Forms.DataGridView();
            this.btMaterialUsun = new System.Windows.Forms.Button();
            this.btMaterialTowarDodaj = new System.Windows.Forms.Button();
            this.btMaterialPopraw = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nrCena)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaZakup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaNetto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaZakupBrutto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcPrzeniesMechanika)).BeginInit();
            this.gbPolaWlasne.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrNarzut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMarza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrZysk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrExpress)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.gbOpcje.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMin)).BeginInit();
            this.gbDodatkowe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrHandlowiec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMechanik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrKlient)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.gbInne.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.gbMaterialy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialy)).BeginInit();
            this.SuspendLayout();
            // 
            // rTowar
            // 
            this.rTowar.AutoSize = true;
            this.rTowar.Checked = true;
            this.rTowar.Location = new System.Drawing.Point(271, 549);
            this.rTowar.Name = "rTowar";
            this.rTowar.Size = new System.Drawing.Size(55, 17);
            this.rTowar.TabIndex = 0;
            this.rTowar.TabStop = true;
            this.rTowar.Text = "Towar";
            this.rTowar.UseVisualStyleBackColor = true;
            this.rTowar.Visible = false;
            this.rTowar.CheckedChanged += new System.EventHandler(this.rTowar_CheckedChanged);
            // 
            // rUsluga
            // 
            this.rUsluga.AutoSize = true;
            this.rUsluga.Location = new System.Drawing.Point(347, 549);
            this.rUsluga.Name = "rUsluga";
            this.rUsluga.Size = new System.Drawing.Size(60, 17);
            this.rUsluga.TabIndex = 1;
            this.rUsluga.Text = "Usługa";
            this.rUsluga.UseVisualStyleBackColor = true;
            this.rUsluga.Visible = false;
            this.rUsluga.CheckedChanged += new System.EventHandler(this.rUsluga_CheckedChanged);
            // 
            // symbol
            // 
            this.symbol.BackColor = System.Drawing.Color.Azure;
            this.symbol.Location = new System.Drawing.Point(91, 6);
            this.symbol.MaxLength = 20;
            this.symbol.Name = "symbol";
            this.symbol.Size = new System.Drawing.Size(223, 20);
            this.symbol.TabIndex = 1;
            this.symbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.symbol_KeyPress);
            // 
            // nazwa
            // 
            this.nazwa.BackColor = System.Drawing.Color.Azure;
            this.nazwa.Location = new System.Drawing.Point(91, 32);
            this.nazwa.MaxLength = 50;
            this.nazwa.Name = "nazwa";
            this.nazwa.Size = new System.Drawing.Size(311, 20);
            this.nazwa.TabIndex = 2;
            this.nazwa.TextChanged += new System.EventHandler(this.nazwa_TextChanged);
            // 
            // opis
            // 
            this.opis.BackColor = System.Drawing.Color.Azure;
            this.opis.Location = new System.Drawing.Point(91, 58);
            this.opis.MaxLength = 255;
            this.opis.Multiline = true;
            this.opis.Name = "opis";
            this.opis.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.opis.Size = new System.Drawing.Size(408, 88);
            this.opis.TabIndex = 3;
            // 
            // nrCena
            // 
            this.nrCena.BackColor = System.Drawing.Color.Azure;
            this.nrCena.DecimalPlaces = 2;
            this.nrCena.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nrCena.Location = new System.Drawing.Point(200, 256);
            this.nrCena.Maximum = new decimal(new int[] {
            -727379969,
            232,
            0,
            131072});
            this.nrCena.Name = "nrCena";
            this.nrCena.Size = new System.Drawing.Size(80, 20);
            this.nrCena.TabIndex = 5;
            this.nrCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nrCena.ValueChanged += new System.EventHandler(this.nrCena_ValueChanged);
            this.nrCena.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nrCena_MouseClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Symbol:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(8, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Nazwa:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Navy;
            this.label3.Location = new System.Drawing.Point(8, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Opis:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Location = new System.Drawing.Point(8, 258);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Cena sprzedaży:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Navy;
            this.label5.Location = new System.Drawing.Point(8, 232);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Cena ewidencyjna:";
            // 
            // nrCenaZakup
            // 
            this.nrCenaZakup.BackColor = System.Drawing.Color.Azure;
            this.nrCenaZakup.DecimalPlaces = 2;
            this.nrCenaZakup.Location = new System.Drawing.Point(114, 230);
            this.nrCenaZakup.Maximum = new decimal(new int[] {
            1215752191,
            23,
            0,
            131072});
            this.nrCenaZakup.Name = "nrCenaZakup";
            this.nrCenaZakup.Size = new System.Drawing.Size(80, 20);
            this.nrCenaZakup.TabIndex = 6;
            this.nrCenaZakup.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nrCenaZakup.ValueChanged += new System.EventHandler(this.nrCenaZakup_ValueChanged);
            this.nrCenaZakup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nrCenaZakup_MouseClick);
            // 
            // wer12800n13000
            // 
            this.wer12800n13000.Location = new System.Drawing.Point(12, 570);
            this.wer12800n13000.Name = "wer12800n13000";
            this.wer12800n13000.Size = new System.Drawing.Size(130, 44);
            this.wer12800n13000.TabIndex = 14;
            this.wer12800n13000.Text = resources.GetString("wer12800n13000.Text");
            this.wer12800n13000.Visible = false;
            // 
            // cbVat
            // 
            this.cbVat.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.cbVat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVat.FormattingEnabled = true;
            this.cbVat.ItemHeight = 13;
            this.cbVat.Location = new System.Drawing.Point(91, 179);
            this.cbVat.Name = "cbVat";
            this.cbVat.Size = new System.Drawing.Size(46, 21);
            this.cbVat.TabIndex = 15;
            this.cbVat.SelectedIndexChanged += new System.EventHandler(this.cbVat_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Navy;
            this.label6.Location = new System.Drawing.Point(8, 183);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Stawka Vat:";
            // 
            // pkwiu
            // 
            this.pkwiu.BackColor = System.Drawing.Color.Azure;
            this.pkwiu.Location = new System.Drawing.Point(272, 152);
            this.pkwiu.MaxLength = 20;
            this.pkwiu.Name = "pkwiu";
            this.pkwiu.Size = new System.Drawing.Size(227, 20);
            this.pkwiu.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Navy;
            this.label7.Location = new System.Drawing.Point(227, 156);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "PKWiU:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Navy;
            this.label8.Location = new System.Drawing.Point(245, 214);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Brutto";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Navy;
            this.label9.Location = new System.Drawing.Point(161, 214);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(33, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "Netto";
            // 
            // cbVat2
            // 
            this.cbVat2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.cbVat2.AllowDrop = true;
            this.cbVat2.FormattingEnabled = true;
            this.cbVat2.Location = new System.Drawing.Point(415, 397);
            this.cbVat2.Name = "cbVat2";
            this.cbVat2.Size = new System.Drawing.Size(49, 21);
            this.cbVat2.TabIndex = 21;
            this.cbVat2.SelectedIndexChanged += new System.EventHandler(this.cbVat2_SelectedIndexChanged);
            // 
            // nrCenaNetto
            // 
            this.nrCenaNetto.BackColor = System.Drawing.Color.Azure;
            this.nrCenaNetto.DecimalPlaces = 2;
            this.nrCenaNetto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nrCenaNetto.Location = new System.Drawing.Point(114, 256);
            this.nrCenaNetto.Maximum = new decimal(new int[] {
            1215752191,
            23,
            0,
            131072});
            this.nrCenaNetto.Name = "nrCenaNetto";
            this.nrCenaNetto.Size = new System.Drawing.Size(80, 20);
            this.nrCenaNetto.TabIndex = 4;
            this.nrCenaNetto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nrCenaNetto.ValueChanged += new System.EventHandler(this.nrCenaNetto_ValueChanged);
            this.nrCenaNetto.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nrCenaNetto_MouseClick);
            // 
            // nrCenaZakupBrutto
            // 
            this.nrCenaZakupBrutto.BackColor = System.Drawing.Color.Azure;
            this.nrCenaZakupBrutto.DecimalPlaces = 2;
            this.nrCenaZakupBrutto.Location = new System.Drawing.Point(200, 230);
            this.nrCenaZakupBrutto.Maximum = new decimal(new int[] {
            -727379969,
            232,
            0,
            131072});
            this.nrCenaZakupBrutto.Name = "nrCenaZakupBrutto";
            this.nrCenaZakupBrutto.Size = new System.Drawing.Size(80, 20);
            this.nrCenaZakupBrutto.TabIndex = 7;
            this.nrCenaZakupBrutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nrCenaZakupBrutto.ValueChanged += new System.EventHandler(this.nrCenaZakupNetto_ValueChanged);
            this.nrCenaZakupBrutto.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nrCenaZakupBrutto_MouseClick);
            // 
            // wer13100n
            // 
            this.wer13100n.Location = new System.Drawing.Point(12, 618);
            this.wer13100n.Name = "wer13100n";
            this.wer13100n.Size = new System.Drawing.Size(130, 44);
            this.wer13100n.TabIndex = 22;
            this.wer13100n.Text = resources.GetString("wer13100n.Text");
            this.wer13100n.Visible = false;
            // 
            // wer00000n12700
            // 
            this.wer00000n12700.Location = new System.Drawing.Point(12, 517);
            this.wer00000n12700.Name = "wer00000n12700";
            this.wer00000n12700.Size = new System.Drawing.Size(130, 49);
            this.wer00000n12700.TabIndex = 23;
            this.wer00000n12700.Text = resources.GetString("wer00000n12700.Text");
            this.wer00000n12700.Visible = false;
            // 
            // cbGrupa
            // 
            this.cbGrupa.BackColor = System.Drawing.Color.Azure;
            this.cbGrupa.FormattingEnabled = true;
            this.cbGrupa.Location = new System.Drawing.Point(365, 6);
            this.cbGrupa.Name = "cbGrupa";
            this.cbGrupa.Size = new System.Drawing.Size(134, 21);
            this.cbGrupa.TabIndex = 24;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Navy;
            this.label10.Location = new System.Drawing.Point(320, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(39, 13);
            this.label10.TabIndex = 25;
            this.label10.Text = "Grupa:";
            // 
            // rValraNexDodaj
            // 
            this.rValraNexDodaj.Location = new System.Drawing.Point(148, 527);
            this.rValraNexDodaj.Name = "rValraNexDodaj";
            this.rValraNexDodaj.Size = new System.Drawing.Size(130, 49);
            this.rValraNexDodaj.TabIndex = 26;
            this.rValraNexDodaj.Text = resources.GetString("rValraNexDodaj.Text");
            this.rValraNexDodaj.Visible = false;
            // 
            // textJm
            // 
            this.textJm.BackColor = System.Drawing.Color.Azure;
            this.textJm.Location = new System.Drawing.Point(457, 32);
            this.textJm.MaxLength = 4;
            this.textJm.Name = "textJm";
            this.textJm.Size = new System.Drawing.Size(42, 20);
            this.textJm.TabIndex = 27;
            this.textJm.Text = "Szt.";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Navy;
            this.label11.Location = new System.Drawing.Point(427, 35);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(24, 13);
            this.label11.TabIndex = 28;
            this.label11.Text = "JM:";
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(6, 433);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(472, 85);
            this.dataGridView1.TabIndex = 31;
            this.dataGridView1.Visible = false;
            // 
            // rValraNexPopraw
            // 
            this.rValraNexPopraw.Location = new System.Drawing.Point(148, 582);
            this.rValraNexPopraw.Name = "rValraNexPopraw";
            this.rValraNexPopraw.Size = new System.Drawing.Size(130, 49);
            this.rValraNexPopraw.TabIndex = 33;
            this.rValraNexPopraw.Text = resources.GetString("rValraNexPopraw.Text");
            this.rValraNexPopraw.Visible = false;
            // 
            // lbLicznik
            // 
            this.lbLicznik.AutoSize = true;
            this.lbLicznik.ForeColor = System.Drawing.Color.Navy;
            this.lbLicznik.Location = new System.Drawing.Point(408, 35);
            this.lbLicznik.Name = "lbLicznik";
            this.lbLicznik.Size = new System.Drawing.Size(13, 13);
            this.lbLicznik.TabIndex = 34;
            this.lbLicznik.Text = "0";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(2, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(571, 381);
            this.tabControl1.TabIndex = 35;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chMpp);
            this.tabPage1.Controls.Add(this.pcPrzeniesMechanika);
            this.tabPage1.Controls.Add(this.laNarzutPoprzedni);
            this.tabPage1.Controls.Add(this.label23);
            this.tabPage1.Controls.Add(this.btGoogle);
            this.tabPage1.Controls.Add(this.gbPolaWlasne);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.nrNarzut);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.nrMarza);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.nrZysk);
            this.tabPage1.Controls.Add(this.nrExpress);
            this.tabPage1.Controls.Add(this.chExpress);
            this.tabPage1.Controls.Add(this.laKolor);
            this.tabPage1.Controls.Add(this.towarKolor);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.kodKreskowy1);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.lbLicznik);
            this.tabPage1.Controls.Add(this.symbol);
            this.tabPage1.Controls.Add(this.nazwa);
            this.tabPage1.Controls.Add(this.opis);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.nrCena);
            this.tabPage1.Controls.Add(this.textJm);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.cbGrupa);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.nrCenaZakup);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.nrCenaZakupBrutto);
            this.tabPage1.Controls.Add(this.nrCenaNetto);
            this.tabPage1.Controls.Add(this.cbVat);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.pkwiu);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(563, 355);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Podstawowe";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // chMpp
            // 
            this.chMpp.AutoSize = true;
            this.chMpp.ForeColor = System.Drawing.Color.Navy;
            this.chMpp.Location = new System.Drawing.Point(143, 181);
            this.chMpp.Name = "chMpp";
            this.chMpp.Size = new System.Drawing.Size(49, 17);
            this.chMpp.TabIndex = 217;
            this.chMpp.Text = "MPP";
            this.chMpp.UseVisualStyleBackColor = true;
            // 
            // pcPrzeniesMechanika
            // 
            this.pcPrzeniesMechanika.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcPrzeniesMechanika.Image = global::Program.Properties.Resources.load;
            this.pcPrzeniesMechanika.Location = new System.Drawing.Point(286, 235);
            this.pcPrzeniesMechanika.Name = "pcPrzeniesMechanika";
            this.pcPrzeniesMechanika.Size = new System.Drawing.Size(17, 18);
            this.pcPrzeniesMechanika.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcPrzeniesMechanika.TabIndex = 216;
            this.pcPrzeniesMechanika.TabStop = false;
            this.toolTip1.SetToolTip(this.pcPrzeniesMechanika, "Przenieś poprzedni narzut");
            this.pcPrzeniesMechanika.Click += new System.EventHandler(this.pcPrzeniesMechanika_Click);
            // 
            // laNarzutPoprzedni
            // 
            this.laNarzutPoprzedni.AutoSize = true;
            this.laNarzutPoprzedni.ForeColor = System.Drawing.Color.Navy;
            this.laNarzutPoprzedni.Location = new System.Drawing.Point(306, 227);
            this.laNarzutPoprzedni.MinimumSize = new System.Drawing.Size(60, 13);
            this.laNarzutPoprzedni.Name = "laNarzutPoprzedni";
            this.laNarzutPoprzedni.Size = new System.Drawing.Size(60, 13);
            this.laNarzutPoprzedni.TabIndex = 215;
            this.laNarzutPoprzedni.Text = "0,00";
            this.laNarzutPoprzedni.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.Navy;
            this.label23.Location = new System.Drawing.Point(294, 214);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(72, 13);
            this.label23.TabIndex = 214;
            this.label23.Text = "Ostatni narzut";
            // 
            // btGoogle
            // 
            this.btGoogle.BackColor = System.Drawing.Color.White;
            this.btGoogle.BackgroundImage = global::Program.Properties.Resources.google1;
            this.btGoogle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btGoogle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btGoogle.Location = new System.Drawing.Point(11, 80);
            this.btGoogle.Margin = new System.Windows.Forms.Padding(0);
            this.btGoogle.Name = "btGoogle";
            this.btGoogle.Size = new System.Drawing.Size(28, 28);
            this.btGoogle.TabIndex = 213;
            this.toolTip1.SetToolTip(this.btGoogle, "Szukaj w Google");
            this.btGoogle.UseVisualStyleBackColor = false;
            this.btGoogle.Click += new System.EventHandler(this.btGoogle_Click);
            // 
            // gbPolaWlasne
            // 
            this.gbPolaWlasne.Controls.Add(this.laTwPole1);
            this.gbPolaWlasne.Controls.Add(this.laTwPole2);
            this.gbPolaWlasne.Controls.Add(this.textTwPole1);
            this.gbPolaWlasne.Controls.Add(this.textTwPole2);
            this.gbPolaWlasne.Location = new System.Drawing.Point(6, 292);
            this.gbPolaWlasne.Name = "gbPolaWlasne";
            this.gbPolaWlasne.Size = new System.Drawing.Size(551, 59);
            this.gbPolaWlasne.TabIndex = 212;
            this.gbPolaWlasne.TabStop = false;
            this.gbPolaWlasne.Text = "Pola własne - dostępne po zapisie";
            // 
            // laTwPole1
            // 
            this.laTwPole1.AutoSize = true;
            this.laTwPole1.ForeColor = System.Drawing.Color.Navy;
            this.laTwPole1.Location = new System.Drawing.Point(6, 16);
            this.laTwPole1.Name = "laTwPole1";
            this.laTwPole1.Size = new System.Drawing.Size(77, 13);
            this.laTwPole1.TabIndex = 209;
            this.laTwPole1.Text = "Kod kreskowy:";
            // 
            // laTwPole2
            // 
            this.laTwPole2.AutoSize = true;
            this.laTwPole2.ForeColor = System.Drawing.Color.Navy;
            this.laTwPole2.Location = new System.Drawing.Point(277, 16);
            this.laTwPole2.Name = "laTwPole2";
            this.laTwPole2.Size = new System.Drawing.Size(77, 13);
            this.laTwPole2.TabIndex = 211;
            this.laTwPole2.Text = "Kod kreskowy:";
            // 
            // textTwPole1
            // 
            this.textTwPole1.BackColor = System.Drawing.Color.Azure;
            this.textTwPole1.Enabled = false;
            this.textTwPole1.Location = new System.Drawing.Point(6, 32);
            this.textTwPole1.MaxLength = 100;
            this.textTwPole1.Name = "textTwPole1";
            this.textTwPole1.Size = new System.Drawing.Size(265, 20);
            this.textTwPole1.TabIndex = 208;
            // 
            // textTwPole2
            // 
            this.textTwPole2.BackColor = System.Drawing.Color.Azure;
            this.textTwPole2.Enabled = false;
            this.textTwPole2.Location = new System.Drawing.Point(280, 32);
            this.textTwPole2.MaxLength = 100;
            this.textTwPole2.Name = "textTwPole2";
            this.textTwPole2.Size = new System.Drawing.Size(265, 20);
            this.textTwPole2.TabIndex = 210;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Navy;
            this.label18.Location = new System.Drawing.Point(317, 240);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(49, 13);
            this.label18.TabIndex = 207;
            this.label18.Text = "Narzut %";
            // 
            // nrNarzut
            // 
            this.nrNarzut.BackColor = System.Drawing.Color.Azure;
            this.nrNarzut.DecimalPlaces = 2;
            this.nrNarzut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nrNarzut.Location = new System.Drawing.Point(286, 256);
            this.nrNarzut.Maximum = new decimal(new int[] {
            -727379969,
            232,
            0,
            131072});
            this.nrNarzut.Minimum = new decimal(new int[] {
            -727379969,
            232,
            0,
            -2147352576});
            this.nrNarzut.Name = "nrNarzut";
            this.nrNarzut.Size = new System.Drawing.Size(80, 20);
            this.nrNarzut.TabIndex = 206;
            this.nrNarzut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nrNarzut.ValueChanged += new System.EventHandler(this.nrNarzut_ValueChanged);
            this.nrNarzut.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nrNarzut_KeyUp);
            this.nrNarzut.Leave += new System.EventHandler(this.nrNarzut_Leave);
            this.nrNarzut.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nrNarzut_MouseClick);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Navy;
            this.label17.Location = new System.Drawing.Point(405, 240);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(47, 13);
            this.label17.TabIndex = 205;
            this.label17.Text = "Marża %";
            // 
            // nrMarza
            // 
            this.nrMarza.BackColor = System.Drawing.Color.Azure;
            this.nrMarza.DecimalPlaces = 2;
            this.nrMarza.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nrMarza.Location = new System.Drawing.Point(372, 256);
            this.nrMarza.Maximum = new decimal(new int[] {
            -727379969,
            232,
            0,
            131072});
            this.nrMarza.Minimum = new decimal(new int[] {
            -727379969,
            232,
            0,
            -2147352576});
            this.nrMarza.Name = "nrMarza";
            this.nrMarza.Size = new System.Drawing.Size(80, 20);
            this.nrMarza.TabIndex = 204;
            this.nrMarza.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nrMarza.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nrMarza_KeyUp);
            this.nrMarza.Leave += new System.EventHandler(this.nrMarza_Leave);
            this.nrMarza.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nrMarza_MouseClick);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Navy;
            this.label16.Location = new System.Drawing.Point(497, 240);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 13);
            this.label16.TabIndex = 203;
            this.label16.Text = "Zysk PLN";
            // 
            // nrZysk
            // 
            this.nrZysk.BackColor = System.Drawing.Color.Azure;
            this.nrZysk.DecimalPlaces = 2;
            this.nrZysk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nrZysk.Location = new System.Drawing.Point(458, 256);
            this.nrZysk.Maximum = new decimal(new int[] {
            -727379969,
            232,
            0,
            131072});
            this.nrZysk.Minimum = new decimal(new int[] {
            -727379969,
            232,
            0,
            -2147352576});
            this.nrZysk.Name = "nrZysk";
            this.nrZysk.Size = new System.Drawing.Size(93, 20);
            this.nrZysk.TabIndex = 202;
            this.nrZysk.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nrZysk.ValueChanged += new System.EventHandler(this.nrZysk_ValueChanged);
            this.nrZysk.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nrZysk_KeyUp);
            this.nrZysk.Leave += new System.EventHandler(this.nrZysk_Leave);
            this.nrZysk.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nrZysk_MouseClick);
            // 
            // nrExpress
            // 
            this.nrExpress.BackColor = System.Drawing.Color.Azure;
            this.nrExpress.Location = new System.Drawing.Point(457, 179);
            this.nrExpress.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nrExpress.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.nrExpress.Name = "nrExpress";
            this.nrExpress.Size = new System.Drawing.Size(42, 20);
            this.nrExpress.TabIndex = 199;
            this.nrExpress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chExpress
            // 
            this.chExpress.AutoSize = true;
            this.chExpress.ForeColor = System.Drawing.Color.Navy;
            this.chExpress.Location = new System.Drawing.Point(330, 181);
            this.chExpress.Name = "chExpress";
            this.chExpress.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chExpress.Size = new System.Drawing.Size(63, 17);
            this.chExpress.TabIndex = 198;
            this.chExpress.Text = "Express";
            this.chExpress.UseVisualStyleBackColor = true;
            // 
            // laKolor
            // 
            this.laKolor.AutoSize = true;
            this.laKolor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.laKolor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.laKolor.ForeColor = System.Drawing.Color.Navy;
            this.laKolor.Location = new System.Drawing.Point(227, 183);
            this.laKolor.Name = "laKolor";
            this.laKolor.Size = new System.Drawing.Size(34, 13);
            this.laKolor.TabIndex = 17;
            this.laKolor.Text = "Kolor:";
            // 
            // towarKolor
            // 
            this.towarKolor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.towarKolor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.towarKolor.Location = new System.Drawing.Point(272, 179);
            this.towarKolor.Name = "towarKolor";
            this.towarKolor.Size = new System.Drawing.Size(49, 21);
            this.towarKolor.TabIndex = 197;
            this.towarKolor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.towarKolor_MouseClick);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Navy;
            this.label12.Location = new System.Drawing.Point(8, 156);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 13);
            this.label12.TabIndex = 36;
            this.label12.Text = "Kod kreskowy:";
            this.label12.Visible = false;
            // 
            // kodKreskowy1
            // 
            this.kodKreskowy1.BackColor = System.Drawing.Color.Azure;
            this.kodKreskowy1.Location = new System.Drawing.Point(91, 152);
            this.kodKreskowy1.MaxLength = 50;
            this.kodKreskowy1.Name = "kodKreskowy1";
            this.kodKreskowy1.Size = new System.Drawing.Size(124, 20);
            this.kodKreskowy1.TabIndex = 35;
            this.kodKreskowy1.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Navy;
            this.label13.Location = new System.Drawing.Point(402, 183);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 13);
            this.label13.TabIndex = 200;
            this.label13.Text = "Kolejność:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.gbOpcje);
            this.tabPage2.Controls.Add(this.gbDodatkowe);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(563, 355);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Dodatkowe";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(6, 327);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(148, 13);
            this.label15.TabIndex = 203;
            this.label15.Text = "Opcja dostępna w wersji PRO";
            this.label15.Visible = false;
            // 
            // gbOpcje
            // 
            this.gbOpcje.Controls.Add(this.chLiczCzasRezerwacji);
            this.gbOpcje.Controls.Add(this.cbBazar);
            this.gbOpcje.Controls.Add(this.label24);
            this.gbOpcje.Controls.Add(this.label20);
            this.gbOpcje.Controls.Add(this.nrMax);
            this.gbOpcje.Controls.Add(this.label19);
            this.gbOpcje.Controls.Add(this.nrMin);
            this.gbOpcje.Controls.Add(this.laTwPole6);
            this.gbOpcje.Controls.Add(this.textTwPole6);
            this.gbOpcje.Controls.Add(this.laTwPole5);
            this.gbOpcje.Controls.Add(this.chWymuszajOpis);
            this.gbOpcje.Controls.Add(this.textTwPole5);
            this.gbOpcje.Controls.Add(this.chMechanikProwizja);
            this.gbOpcje.Controls.Add(this.laTwPole4);
            this.gbOpcje.Controls.Add(this.chHaldlowiecProwizja);
            this.gbOpcje.Controls.Add(this.chWymuszajOpisUkryty);
            this.gbOpcje.Controls.Add(this.textTwPole4);
            this.gbOpcje.Controls.Add(this.laTwPole3);
            this.gbOpcje.Controls.Add(this.textTwPole3);
            this.gbOpcje.Location = new System.Drawing.Point(276, 6);
            this.gbOpcje.Name = "gbOpcje";
            this.gbOpcje.Size = new System.Drawing.Size(281, 346);
            this.gbOpcje.TabIndex = 15;
            this.gbOpcje.TabStop = false;
            this.gbOpcje.Text = "Pola własne i opcje - dostępne po zapisie";
            // 
            // chLiczCzasRezerwacji
            // 
            this.chLiczCzasRezerwacji.AutoSize = true;
            this.chLiczCzasRezerwacji.ForeColor = System.Drawing.Color.Navy;
            this.chLiczCzasRezerwacji.Location = new System.Drawing.Point(9, 326);
            this.chLiczCzasRezerwacji.Name = "chLiczCzasRezerwacji";
            this.chLiczCzasRezerwacji.Size = new System.Drawing.Size(147, 17);
            this.chLiczCzasRezerwacji.TabIndex = 231;
            this.chLiczCzasRezerwacji.Text = "Licz czas w rezerwacjach";
            this.chLiczCzasRezerwacji.UseVisualStyleBackColor = true;
            // 
            // cbBazar
            // 
            this.cbBazar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBazar.Enabled = false;
            this.cbBazar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbBazar.ForeColor = System.Drawing.Color.Navy;
            this.cbBazar.FormattingEnabled = true;
            this.cbBazar.Items.AddRange(new object[] {
            "Nie",
            "Grupa",
            "Wszyscy"});
            this.cbBazar.Location = new System.Drawing.Point(193, 217);
            this.cbBazar.Name = "cbBazar";
            this.cbBazar.Size = new System.Drawing.Size(82, 21);
            this.cbBazar.TabIndex = 230;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label24.ForeColor = System.Drawing.Color.Navy;
            this.label24.Location = new System.Drawing.Point(6, 220);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(59, 13);
            this.label24.TabIndex = 229;
            this.label24.Text = "BazarZENVODOR:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Green;
            this.label20.Location = new System.Drawing.Point(6, 195);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(160, 13);
            this.label20.TabIndex = 213;
            this.label20.Text = "Stan maksymalny dla magazynu:";
            // 
            // nrMax
            // 
            this.nrMax.DecimalPlaces = 3;
            this.nrMax.Enabled = false;
            this.nrMax.ForeColor = System.Drawing.Color.Green;
            this.nrMax.Location = new System.Drawing.Point(193, 193);
            this.nrMax.Maximum = new decimal(new int[] {
            1215752191,
            23,
            0,
            131072});
            this.nrMax.Name = "nrMax";
            this.nrMax.Size = new System.Drawing.Size(82, 20);
            this.nrMax.TabIndex = 214;
            this.nrMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Location = new System.Drawing.Point(6, 171);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(148, 13);
            this.label19.TabIndex = 211;
            this.label19.Text = "Stan minimalny dla magazynu:";
            // 
            // nrMin
            // 
            this.nrMin.DecimalPlaces = 3;
            this.nrMin.Enabled = false;
            this.nrMin.ForeColor = System.Drawing.Color.Red;
            this.nrMin.Location = new System.Drawing.Point(193, 169);
            this.nrMin.Maximum = new decimal(new int[] {
            1215752191,
            23,
            0,
            131072});
            this.nrMin.Name = "nrMin";
            this.nrMin.Size = new System.Drawing.Size(82, 20);
            this.nrMin.TabIndex = 212;
            this.nrMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // laTwPole6
            // 
            this.laTwPole6.AutoSize = true;
            this.laTwPole6.ForeColor = System.Drawing.Color.Navy;
            this.laTwPole6.Location = new System.Drawing.Point(6, 129);
            this.laTwPole6.Name = "laTwPole6";
            this.laTwPole6.Size = new System.Drawing.Size(77, 13);
            this.laTwPole6.TabIndex = 210;
            this.laTwPole6.Text = "Kod kreskowy:";
            // 
            // textTwPole6
            // 
            this.textTwPole6.BackColor = System.Drawing.Color.Azure;
            this.textTwPole6.Enabled = false;
            this.textTwPole6.Location = new System.Drawing.Point(28, 144);
            this.textTwPole6.MaxLength = 100;
            this.textTwPole6.Name = "textTwPole6";
            this.textTwPole6.Size = new System.Drawing.Size(247, 20);
            this.textTwPole6.TabIndex = 209;
            // 
            // laTwPole5
            // 
            this.laTwPole5.AutoSize = true;
            this.laTwPole5.ForeColor = System.Drawing.Color.Navy;
            this.laTwPole5.Location = new System.Drawing.Point(6, 91);
            this.laTwPole5.Name = "laTwPole5";
            this.laTwPole5.Size = new System.Drawing.Size(77, 13);
            this.laTwPole5.TabIndex = 208;
            this.laTwPole5.Text = "Kod kreskowy:";
            // 
            // chWymuszajOpis
            // 
            this.chWymuszajOpis.AutoSize = true;
            this.chWymuszajOpis.Enabled = false;
            this.chWymuszajOpis.ForeColor = System.Drawing.Color.Navy;
            this.chWymuszajOpis.Location = new System.Drawing.Point(9, 244);
            this.chWymuszajOpis.Name = "chWymuszajOpis";
            this.chWymuszajOpis.Size = new System.Drawing.Size(183, 17);
            this.chWymuszajOpis.TabIndex = 199;
            this.chWymuszajOpis.Text = "Wymuszaj \"Opis nasz\" do pozycji";
            this.chWymuszajOpis.UseVisualStyleBackColor = true;
            // 
            // textTwPole5
            // 
            this.textTwPole5.BackColor = System.Drawing.Color.Azure;
            this.textTwPole5.Enabled = false;
            this.textTwPole5.Location = new System.Drawing.Point(28, 107);
            this.textTwPole5.MaxLength = 100;
            this.textTwPole5.Name = "textTwPole5";
            this.textTwPole5.Size = new System.Drawing.Size(247, 20);
            this.textTwPole5.TabIndex = 207;
            // 
            // chMechanikProwizja
            // 
            this.chMechanikProwizja.AutoSize = true;
            this.chMechanikProwizja.Enabled = false;
            this.chMechanikProwizja.ForeColor = System.Drawing.Color.Navy;
            this.chMechanikProwizja.Location = new System.Drawing.Point(9, 286);
            this.chMechanikProwizja.Name = "chMechanikProwizja";
            this.chMechanikProwizja.Size = new System.Drawing.Size(182, 17);
            this.chMechanikProwizja.TabIndex = 201;
            this.chMechanikProwizja.Text = "Nie naliczaj prowizji mechanikowi";
            this.chMechanikProwizja.UseVisualStyleBackColor = true;
            // 
            // laTwPole4
            // 
            this.laTwPole4.AutoSize = true;
            this.laTwPole4.ForeColor = System.Drawing.Color.Navy;
            this.laTwPole4.Location = new System.Drawing.Point(6, 53);
            this.laTwPole4.Name = "laTwPole4";
            this.laTwPole4.Size = new System.Drawing.Size(77, 13);
            this.laTwPole4.TabIndex = 206;
            this.laTwPole4.Text = "Kod kreskowy:";
            // 
            // chHaldlowiecProwizja
            // 
            this.chHaldlowiecProwizja.AutoSize = true;
            this.chHaldlowiecProwizja.Enabled = false;
            this.chHaldlowiecProwizja.ForeColor = System.Drawing.Color.Navy;
            this.chHaldlowiecProwizja.Location = new System.Drawing.Point(9, 307);
            this.chHaldlowiecProwizja.Name = "chHaldlowiecProwizja";
            this.chHaldlowiecProwizja.Size = new System.Drawing.Size(182, 17);
            this.chHaldlowiecProwizja.TabIndex = 202;
            this.chHaldlowiecProwizja.Text = "Nie naliczaj prowizji handlowcowi";
            this.chHaldlowiecProwizja.UseVisualStyleBackColor = true;
            // 
            // chWymuszajOpisUkryty
            // 
            this.chWymuszajOpisUkryty.AutoSize = true;
            this.chWymuszajOpisUkryty.Enabled = false;
            this.chWymuszajOpisUkryty.ForeColor = System.Drawing.Color.Navy;
            this.chWymuszajOpisUkryty.Location = new System.Drawing.Point(9, 265);
            this.chWymuszajOpisUkryty.Name = "chWymuszajOpisUkryty";
            this.chWymuszajOpisUkryty.Size = new System.Drawing.Size(189, 17);
            this.chWymuszajOpisUkryty.TabIndex = 200;
            this.chWymuszajOpisUkryty.Text = "Wymuszaj \"Opis ukryty\" do pozycji";
            this.chWymuszajOpisUkryty.UseVisualStyleBackColor = true;
            // 
            // textTwPole4
            // 
            this.textTwPole4.BackColor = System.Drawing.Color.Azure;
            this.textTwPole4.Enabled = false;
            this.textTwPole4.Location = new System.Drawing.Point(28, 68);
            this.textTwPole4.MaxLength = 100;
            this.textTwPole4.Name = "textTwPole4";
            this.textTwPole4.Size = new System.Drawing.Size(247, 20);
            this.textTwPole4.TabIndex = 205;
            // 
            // laTwPole3
            // 
            this.laTwPole3.AutoSize = true;
            this.laTwPole3.ForeColor = System.Drawing.Color.Navy;
            this.laTwPole3.Location = new System.Drawing.Point(6, 16);
            this.laTwPole3.Name = "laTwPole3";
            this.laTwPole3.Size = new System.Drawing.Size(77, 13);
            this.laTwPole3.TabIndex = 204;
            this.laTwPole3.Text = "Kod kreskowy:";
            // 
            // textTwPole3
            // 
            this.textTwPole3.BackColor = System.Drawing.Color.Azure;
            this.textTwPole3.Enabled = false;
            this.textTwPole3.Location = new System.Drawing.Point(28, 31);
            this.textTwPole3.MaxLength = 100;
            this.textTwPole3.Name = "textTwPole3";
            this.textTwPole3.Size = new System.Drawing.Size(247, 20);
            this.textTwPole3.TabIndex = 203;
            // 
            // gbDodatkowe
            // 
            this.gbDodatkowe.Controls.Add(this.chMarza);
            this.gbDodatkowe.Controls.Add(this.label14);
            this.gbDodatkowe.Controls.Add(this.laKlient);
            this.gbDodatkowe.Controls.Add(this.cbDzial);
            this.gbDodatkowe.Controls.Add(this.nrHandlowiec);
            this.gbDodatkowe.Controls.Add(this.laMechanik);
            this.gbDodatkowe.Controls.Add(this.nrMechanik);
            this.gbDodatkowe.Controls.Add(this.laHandlowiec);
            this.gbDodatkowe.Controls.Add(this.nrKlient);
            this.gbDodatkowe.Location = new System.Drawing.Point(6, 6);
            this.gbDodatkowe.Name = "gbDodatkowe";
            this.gbDodatkowe.Size = new System.Drawing.Size(264, 146);
            this.gbDodatkowe.TabIndex = 14;
            this.gbDodatkowe.TabStop = false;
            this.gbDodatkowe.Text = "Dodatkowe";
            // 
            // chMarza
            // 
            this.chMarza.AutoSize = true;
            this.chMarza.ForeColor = System.Drawing.Color.Navy;
            this.chMarza.Location = new System.Drawing.Point(9, 119);
            this.chMarza.Name = "chMarza";
            this.chMarza.Size = new System.Drawing.Size(161, 17);
            this.chMarza.TabIndex = 211;
            this.chMarza.Text = "Obrót w systemie VAT marża";
            this.chMarza.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Navy;
            this.label14.Location = new System.Drawing.Point(6, 16);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 13);
            this.label14.TabIndex = 86;
            this.label14.Text = "Dział:";
            // 
            // laKlient
            // 
            this.laKlient.AutoSize = true;
            this.laKlient.ForeColor = System.Drawing.Color.Navy;
            this.laKlient.Location = new System.Drawing.Point(6, 42);
            this.laKlient.Name = "laKlient";
            this.laKlient.Size = new System.Drawing.Size(136, 13);
            this.laKlient.TabIndex = 8;
            this.laKlient.Text = "Punkty dla klienta za 1 szt.:";
            // 
            // cbDzial
            // 
            this.cbDzial.BackColor = System.Drawing.Color.Azure;
            this.cbDzial.FormattingEnabled = true;
            this.cbDzial.Location = new System.Drawing.Point(120, 13);
            this.cbDzial.Name = "cbDzial";
            this.cbDzial.Size = new System.Drawing.Size(134, 21);
            this.cbDzial.TabIndex = 85;
            // 
            // nrHandlowiec
            // 
            this.nrHandlowiec.DecimalPlaces = 2;
            this.nrHandlowiec.Location = new System.Drawing.Point(188, 92);
            this.nrHandlowiec.Maximum = new decimal(new int[] {
            1215752191,
            23,
            0,
            131072});
            this.nrHandlowiec.Name = "nrHandlowiec";
            this.nrHandlowiec.Size = new System.Drawing.Size(66, 20);
            this.nrHandlowiec.TabIndex = 13;
            this.nrHandlowiec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // laMechanik
            // 
            this.laMechanik.AutoSize = true;
            this.laMechanik.ForeColor = System.Drawing.Color.Navy;
            this.laMechanik.Location = new System.Drawing.Point(6, 68);
            this.laMechanik.Name = "laMechanik";
            this.laMechanik.Size = new System.Drawing.Size(157, 13);
            this.laMechanik.TabIndex = 9;
            this.laMechanik.Text = "Punkty dla mechanika za 1 szt.:";
            // 
            // nrMechanik
            // 
            this.nrMechanik.DecimalPlaces = 2;
            this.nrMechanik.Location = new System.Drawing.Point(188, 66);
            this.nrMechanik.Maximum = new decimal(new int[] {
            1215752191,
            23,
            0,
            131072});
            this.nrMechanik.Name = "nrMechanik";
            this.nrMechanik.Size = new System.Drawing.Size(66, 20);
            this.nrMechanik.TabIndex = 12;
            this.nrMechanik.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // laHandlowiec
            // 
            this.laHandlowiec.AutoSize = true;
            this.laHandlowiec.ForeColor = System.Drawing.Color.Navy;
            this.laHandlowiec.Location = new System.Drawing.Point(6, 94);
            this.laHandlowiec.Name = "laHandlowiec";
            this.laHandlowiec.Size = new System.Drawing.Size(157, 13);
            this.laHandlowiec.TabIndex = 10;
            this.laHandlowiec.Text = "Punkty dla handlowca za 1 szt.:";
            // 
            // nrKlient
            // 
            this.nrKlient.DecimalPlaces = 2;
            this.nrKlient.Location = new System.Drawing.Point(188, 40);
            this.nrKlient.Maximum = new decimal(new int[] {
            1215752191,
            23,
            0,
            131072});
            this.nrKlient.Name = "nrKlient";
            this.nrKlient.Size = new System.Drawing.Size(66, 20);
            this.nrKlient.TabIndex = 11;
            this.nrKlient.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.gbInne);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(563, 355);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Inne";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // gbInne
            // 
            this.gbInne.Controls.Add(this.textKomunikat);
            this.gbInne.Controls.Add(this.label25);
            this.gbInne.Controls.Add(this.textUwagi);
            this.gbInne.Controls.Add(this.label22);
            this.gbInne.Controls.Add(this.textKodyInne);
            this.gbInne.Controls.Add(this.label21);
            this.gbInne.Controls.Add(this.chKomunikatOkno);
            this.gbInne.Location = new System.Drawing.Point(6, 6);
            this.gbInne.Name = "gbInne";
            this.gbInne.Size = new System.Drawing.Size(551, 343);
            this.gbInne.TabIndex = 0;
            this.gbInne.TabStop = false;
            this.gbInne.Text = "Inne opcje - dostępne po zapisie";
            // 
            // textKomunikat
            // 
            this.textKomunikat.BackColor = System.Drawing.Color.Azure;
            this.textKomunikat.Enabled = false;
            this.textKomunikat.Location = new System.Drawing.Point(91, 224);
            this.textKomunikat.MaxLength = 1110;
            this.textKomunikat.Multiline = true;
            this.textKomunikat.Name = "textKomunikat";
            this.textKomunikat.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textKomunikat.Size = new System.Drawing.Size(454, 72);
            this.textKomunikat.TabIndex = 13;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.Navy;
            this.label25.Location = new System.Drawing.Point(8, 224);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(64, 26);
            this.label25.TabIndex = 14;
            this.label25.Text = "Komunikat \r\npo wyborze:";
            // 
            // textUwagi
            // 
            this.textUwagi.BackColor = System.Drawing.Color.Azure;
            this.textUwagi.Enabled = false;
            this.textUwagi.Location = new System.Drawing.Point(91, 113);
            this.textUwagi.MaxLength = 1110;
            this.textUwagi.Multiline = true;
            this.textUwagi.Name = "textUwagi";
            this.textUwagi.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textUwagi.Size = new System.Drawing.Size(454, 88);
            this.textUwagi.TabIndex = 11;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Navy;
            this.label22.Location = new System.Drawing.Point(8, 116);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(40, 13);
            this.label22.TabIndex = 12;
            this.label22.Text = "Uwagi:";
            // 
            // textKodyInne
            // 
            this.textKodyInne.BackColor = System.Drawing.Color.Azure;
            this.textKodyInne.Enabled = false;
            this.textKodyInne.Location = new System.Drawing.Point(91, 19);
            this.textKodyInne.MaxLength = 1110;
            this.textKodyInne.Multiline = true;
            this.textKodyInne.Name = "textKodyInne";
            this.textKodyInne.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textKodyInne.Size = new System.Drawing.Size(454, 88);
            this.textKodyInne.TabIndex = 9;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Navy;
            this.label21.Location = new System.Drawing.Point(8, 22);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(61, 26);
            this.label21.TabIndex = 10;
            this.label21.Text = "Kody \r\npowiązane:";
            // 
            // chKomunikatOkno
            // 
            this.chKomunikatOkno.AutoSize = true;
            this.chKomunikatOkno.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chKomunikatOkno.Enabled = false;
            this.chKomunikatOkno.ForeColor = System.Drawing.Color.Navy;
            this.chKomunikatOkno.Location = new System.Drawing.Point(287, 209);
            this.chKomunikatOkno.Name = "chKomunikatOkno";
            this.chKomunikatOkno.Size = new System.Drawing.Size(258, 17);
            this.chKomunikatOkno.TabIndex = 212;
            this.chKomunikatOkno.Text = "Wyświetl okno z komunikatem (domyślnie dymek)\r\n";
            this.chKomunikatOkno.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.gbMaterialy);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(563, 355);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Materiały";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // gbMaterialy
            // 
            this.gbMaterialy.Controls.Add(this.dgvMaterialy);
            this.gbMaterialy.Controls.Add(this.btMaterialUsun);
            this.gbMaterialy.Controls.Add(this.btMaterialTowarDodaj);
            this.gbMaterialy.Controls.Add(this.btMaterialPopraw);
            this.gbMaterialy.Location = new System.Drawing.Point(6, 6);
            this.gbMaterialy.Name = "gbMaterialy";
            this.gbMaterialy.Size = new System.Drawing.Size(551, 343);
            this.gbMaterialy.TabIndex = 15;
            this.gbMaterialy.TabStop = false;
            this.gbMaterialy.Text = "Materiały";
            // 
            // dgvMaterialy
            // 
            this.dgvMaterialy.AllowUserToAddRows = false;
            this.dgvMaterialy.AllowUserToDeleteRows = false;
            this.dgvMaterialy.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMaterialy.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvMaterialy.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMaterialy.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMaterialy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMaterialy.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMaterialy.Location = new System.Drawing.Point(6, 48);
            this.dgvMaterialy.Name = "dgvMaterialy";
            this.dgvMaterialy.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMaterialy.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvMaterialy.RowHeadersVisible = false;
            this.dgvMaterialy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaterialy.Size = new System.Drawing.Size(539, 289);
            this.dgvMaterialy.TabIndex = 82;
            // 
            // btMaterialUsun
            // 
            this.btMaterialUsun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btMaterialUsun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btMaterialUsun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btMaterialUsun.Location = new System.Drawing.Point(145, 19);
            this.btMaterialUsun.Name = "btMaterialUsun";
            this.btMaterialUsun.Size = new System.Drawing.Size(62, 23);
            this.btMaterialUsun.TabIndex = 81;
            this.btMaterialUsun.Text = "Usuń";
            this.btMaterialUsun.UseVisualStyleBackColor = false;
            this.btMaterialUsun.Click += new System.EventHandler(this.btMaterialUsun_Click);
            // 
            // btMaterialTowarDodaj
            // 
            this.btMaterialTowarDodaj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.btMaterialTowarDodaj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btMaterialTowarDodaj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btMaterialTowarDodaj.Location = new System.Drawing.Point(9, 19);
            this.btMaterialTowarDodaj.Name = "btMaterialTowarDodaj";
            this.btMaterialTowarDodaj.Size = new System.Drawing.Size(62, 23);
            this.btMaterialTowarDodaj.TabIndex = 79;
            this.btMaterialTowarDodaj.Text = "Magazyn";
            this.btMaterialTowarDodaj.UseVisualStyleBackColor = false;
            this.btMaterialTowarDodaj.Click += new System.EventHandler(this.btMaterialTowarDodaj_Click);
            // 
            // btMaterialPopraw
            // 
            this.btMaterialPopraw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btMaterialPopraw.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btMaterialPopraw.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btMaterialPopraw.Location = new System.Drawing.Point(77, 19);
            this.btMaterialPopraw.Name = "btMaterialPopraw";
            this.btMaterialPopraw.Size = new System.Drawing.Size(62, 23);
            this.btMaterialPopraw.TabIndex = 80;
            this.btMaterialPopraw.Text = "Popraw";
            this.btMaterialPopraw.UseVisualStyleBackColor = false;
            this.btMaterialPopraw.Click += new System.EventHandler(this.btMaterialPopraw_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Image = ((System.Drawing.Image)(resources.GetObject("button3.Image")));
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button3.Location = new System.Drawing.Point(173, 385);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(181, 42);
            this.button3.TabIndex = 32;
            this.button3.Text = "Zapisz zmiany";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button2.Location = new System.Drawing.Point(388, 385);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(181, 42);
            this.button2.TabIndex = 9;
            this.button2.Text = "Dodaj jako\r\nUSŁUGĘ";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.Location = new System.Drawing.Point(2, 385);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(181, 42);
            this.button1.TabIndex = 8;
            this.button1.Text = "Dodaj jako\r\nTOWAR";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // TowarAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(575, 431);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.rValraNexPopraw);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.rValraNexDodaj);
            this.Controls.Add(this.wer00000n12700);
            this.Controls.Add(this.wer13100n);
            this.Controls.Add(this.wer12800n13000);
            this.Controls.Add(this.rUsluga);
            this.Controls.Add(this.rTowar);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cbVat2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "TowarAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dodaj Towar / Usługę";
            this.Load += new System.EventHandler(this.TowarAdd_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TowarAdd_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.nrCena)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaZakup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaNetto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrCenaZakupBrutto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcPrzeniesMechanika)).EndInit();
            this.gbPolaWlasne.ResumeLayout(false);
            this.gbPolaWlasne.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrNarzut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMarza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrZysk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrExpress)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.gbOpcje.ResumeLayout(false);
            this.gbOpcje.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMin)).EndInit();
            this.gbDodatkowe.ResumeLayout(false);
            this.gbDodatkowe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrHandlowiec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMechanik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrKlient)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.gbInne.ResumeLayout(false);
            this.gbInne.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.gbMaterialy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.RadioButton rTowar;
        private System.Windows.Forms.RadioButton rUsluga;

        public System.Windows.Forms.TextBox symbol;
        public System.Windows.Forms.TextBox nazwa;
        public System.Windows.Forms.TextBox opis;
        private System.Windows.Forms.NumericUpDown nrCena;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nrCenaZakup;
        private System.Windows.Forms.RichTextBox wer12800n13000;
        public System.Windows.Forms.ComboBox cbVat;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox pkwiu;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbVat2;
        private System.Windows.Forms.NumericUpDown nrCenaNetto;
        private System.Windows.Forms.NumericUpDown nrCenaZakupBrutto;
        private System.Windows.Forms.RichTextBox wer13100n;
        private System.Windows.Forms.RichTextBox wer00000n12700;
        public System.Windows.Forms.ComboBox cbGrupa;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.RichTextBox rValraNexDodaj;
        public System.Windows.Forms.TextBox textJm;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataGridView dataGridView1;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button button2;
        public System.Windows.Forms.Button button3;
        private System.Windows.Forms.RichTextBox rValraNexPopraw;
        private System.Windows.Forms.Label lbLicznik;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox gbDodatkowe;
        private System.Windows.Forms.Label laKlient;
        private System.Windows.Forms.NumericUpDown nrHandlowiec;
        private System.Windows.Forms.Label laMechanik;
        private System.Windows.Forms.NumericUpDown nrMechanik;
        private System.Windows.Forms.Label laHandlowiec;
        private System.Windows.Forms.NumericUpDown nrKlient;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox kodKreskowy1;
        private System.Windows.Forms.Label laKolor;
        private System.Windows.Forms.Panel towarKolor;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown nrExpress;
        private System.Windows.Forms.CheckBox chExpress;
        private System.Windows.Forms.GroupBox gbMaterialy;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btMaterialUsun;
        private System.Windows.Forms.Button btMaterialTowarDodaj;
        private System.Windows.Forms.DataGridView dgvMaterialy;
        private System.Windows.Forms.Button btMaterialPopraw;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.ComboBox cbDzial;
        private System.Windows.Forms.CheckBox chWymuszajOpisUkryty;
        private System.Windows.Forms.CheckBox chWymuszajOpis;
        private System.Windows.Forms.CheckBox chHaldlowiecProwizja;
        private System.Windows.Forms.CheckBox chMechanikProwizja;
        private System.Windows.Forms.GroupBox gbOpcje;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown nrMarza;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown nrZysk;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown nrNarzut;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label laTwPole2;
        private System.Windows.Forms.TextBox textTwPole2;
        private System.Windows.Forms.Label laTwPole1;
        private System.Windows.Forms.TextBox textTwPole1;
        private System.Windows.Forms.Label laTwPole6;
        private System.Windows.Forms.TextBox textTwPole6;
        private System.Windows.Forms.Label laTwPole5;
        private System.Windows.Forms.TextBox textTwPole5;
        private System.Windows.Forms.Label laTwPole4;
        private System.Windows.Forms.TextBox textTwPole4;
        private System.Windows.Forms.Label laTwPole3;
        private System.Windows.Forms.TextBox textTwPole3;
        private System.Windows.Forms.GroupBox gbPolaWlasne;
        private System.Windows.Forms.Button btGoogle;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox chMarza;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown nrMax;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown nrMin;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox gbInne;
        public System.Windows.Forms.TextBox textUwagi;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.TextBox textKodyInne;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label laNarzutPoprzedni;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.PictureBox pcPrzeniesMechanika;
        private System.Windows.Forms.ComboBox cbBazar;
        private System.Windows.Forms.Label label24;
        public System.Windows.Forms.TextBox textKomunikat;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox chKomunikatOkno;
        private System.Windows.Forms.CheckBox chLiczCzasRezerwacji;
        private System.Windows.Forms.CheckBox chMpp;
    }
}
