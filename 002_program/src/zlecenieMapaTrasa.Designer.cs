namespace Program
{
    partial class zlecenieMapaTrasa
    {
        private System.Windows.Forms.PictureBox pcUp;
        private System.Windows.Forms.PictureBox pcDown;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.Button btGenerujLink;
        private System.Windows.Forms.DataGridView dgvTrasa;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.DateTimePicker dtTrasa;
        private System.Windows.Forms.Label label85;
        public System.Windows.Forms.ComboBox cbTrasaPracownik;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Button btDrukuj;
        private System.Windows.Forms.PictureBox pcAdresWynik;
        public System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtLokalDo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtLokalOd;
        public System.Windows.Forms.ComboBox cbLokalPracownik;
        public System.Windows.Forms.Button btLokalOtworzZew;
        public System.Windows.Forms.Button btLokalDrukujLista;
        private System.Windows.Forms.DataGridView dgvLokalizacja;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.PictureBox pcLokalDoPlus;
        private System.Windows.Forms.PictureBox pcLokalDoMinus;
        private System.Windows.Forms.PictureBox pcLokalOdPlus;
        private System.Windows.Forms.PictureBox pcLokalOdMinus;
        private System.Windows.Forms.PictureBox pcTrasaOdPlus;
        private System.Windows.Forms.PictureBox pcTrasaOdMinus;
        public System.Windows.Forms.Button btLokalDrukujMapa;
        public System.Windows.Forms.Button bTrasaDrukujMapa;
        public System.Windows.Forms.Button btTrasaOdswiez;
        public System.Windows.Forms.Button btLokalOdswiez;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox cbTrasaWybor;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(zlecenieMapaTrasa));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.dgvTrasa = new System.Windows.Forms.DataGridView();
            this.label86 = new System.Windows.Forms.Label();
            this.dtTrasa = new System.Windows.Forms.DateTimePicker();
            this.label85 = new System.Windows.Forms.Label();
            this.cbTrasaPracownik = new System.Windows.Forms.ComboBox();
            this.btGenerujLink = new System.Windows.Forms.Button();
            this.pcDown = new System.Windows.Forms.PictureBox();
            this.pcUp = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pcAdresWynik = new System.Windows.Forms.PictureBox();
            this.btDrukuj = new System.Windows.Forms.Button();
            this.btLokalDrukujLista = new System.Windows.Forms.Button();
            this.btLokalDrukujMapa = new System.Windows.Forms.Button();
            this.bTrasaDrukujMapa = new System.Windows.Forms.Button();
            this.btTrasaOdswiez = new System.Windows.Forms.Button();
            this.btLokalOdswiez = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pcLokalDoPlus = new System.Windows.Forms.PictureBox();
            this.pcLokalDoMinus = new System.Windows.Forms.PictureBox();
            this.pcLokalOdPlus = new System.Windows.Forms.PictureBox();
            this.pcLokalOdMinus = new System.Windows.Forms.PictureBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtLokalDo = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtLokalOd = new System.Windows.Forms.DateTimePicker();
            this.cbLokalPracownik = new System.Windows.Forms.ComboBox();
            this.btLokalOtworzZew = new System.Windows.Forms.Button();
            this.dgvLokalizacja = new System.Windows.Forms.DataGridView();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pcTrasaOdPlus = new System.Windows.Forms.PictureBox();
            this.pcTrasaOdMinus = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.cbTrasaWybor = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrasa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcAdresWynik)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcLokalDoPlus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcLokalDoMinus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcLokalOdPlus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcLokalOdMinus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLokalizacja)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcTrasaOdPlus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcTrasaOdMinus)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(2, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(205, 12);
            this.label1.TabIndex = 205;
            this.label1.Text = "np.: 00-001 Miasto, Przykładowa 1";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.Location = new System.Drawing.Point(5, 61);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(270, 20);
            this.textBox1.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.ForeColor = System.Drawing.Color.Navy;
            this.label9.Location = new System.Drawing.Point(2, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(220, 12);
            this.label9.TabIndex = 208;
            this.label9.Text = "Adres startowy (przypisany do stanowiska)";
            // 
            // dgvTrasa
            // 
            this.dgvTrasa.AllowUserToAddRows = false;
            this.dgvTrasa.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvTrasa.BackgroundColor = System.Drawing.Color.FromArgb(217, 231, 247);
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTrasa.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTrasa.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTrasa.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTrasa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTrasa.Location = new System.Drawing.Point(3, 161);
            this.dgvTrasa.MultiSelect = false;
            this.dgvTrasa.Name = "dgvTrasa";
            this.dgvTrasa.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTrasa.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTrasa.RowHeadersVisible = false;
            this.dgvTrasa.RowHeadersWidth = 25;
            this.dgvTrasa.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTrasa.Size = new System.Drawing.Size(274, 488);
            this.dgvTrasa.TabIndex = 211;
            this.dgvTrasa.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTrasa_CellDoubleClick);
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label86.ForeColor = System.Drawing.Color.Navy;
            this.label86.Location = new System.Drawing.Point(3, 10);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(75, 12);
            this.label86.TabIndex = 217;
            this.label86.Text = "Data wyjazdu:";
            // 
            // dtTrasa
            // 
            this.dtTrasa.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtTrasa.Location = new System.Drawing.Point(23, 24);
            this.dtTrasa.Name = "dtTrasa";
            this.dtTrasa.Size = new System.Drawing.Size(92, 20);
            this.dtTrasa.TabIndex = 0;
            this.dtTrasa.ValueChanged += new System.EventHandler(this.dtTrasa_ValueChanged);
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label85.ForeColor = System.Drawing.Color.Navy;
            this.label85.Location = new System.Drawing.Point(140, 10);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(60, 12);
            this.label85.TabIndex = 215;
            this.label85.Text = "Pracownik:";
            // 
            // cbTrasaPracownik
            // 
            this.cbTrasaPracownik.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbTrasaPracownik.ForeColor = System.Drawing.Color.Black;
            this.cbTrasaPracownik.FormattingEnabled = true;
            this.cbTrasaPracownik.Location = new System.Drawing.Point(142, 24);
            this.cbTrasaPracownik.Name = "cbTrasaPracownik";
            this.cbTrasaPracownik.Size = new System.Drawing.Size(133, 21);
            this.cbTrasaPracownik.TabIndex = 1;
            this.cbTrasaPracownik.SelectedIndexChanged += new System.EventHandler(this.cbTrasaPracownik_SelectedIndexChanged);
            this.cbTrasaPracownik.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbTrasaPracownik_MouseClick);
            // 
            // btGenerujLink
            // 
            this.btGenerujLink.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btGenerujLink.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btGenerujLink.Image = global::Program.Properties.Resources.Mapa1;
            this.btGenerujLink.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btGenerujLink.Location = new System.Drawing.Point(96, 92);
            this.btGenerujLink.Name = "btGenerujLink";
            this.btGenerujLink.Size = new System.Drawing.Size(113, 40);
            this.btGenerujLink.TabIndex = 4;
            this.btGenerujLink.Text = "Generuj trasę\r\n(przeglądarka)";
            this.btGenerujLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btGenerujLink, "Otwiera mapę w przeglądarce");
            this.btGenerujLink.UseVisualStyleBackColor = false;
            this.btGenerujLink.Click += new System.EventHandler(this.btGenerujLink_Click);
            // 
            // pcDown
            // 
            this.pcDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcDown.Image = global::Program.Properties.Resources.stDown;
            this.pcDown.Location = new System.Drawing.Point(36, 138);
            this.pcDown.Name = "pcDown";
            this.pcDown.Size = new System.Drawing.Size(25, 16);
            this.pcDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcDown.TabIndex = 200;
            this.pcDown.TabStop = false;
            this.toolTip1.SetToolTip(this.pcDown, "Przesuń w dół");
            this.pcDown.Click += new System.EventHandler(this.pcDown_Click);
            // 
            // pcUp
            // 
            this.pcUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcUp.Image = global::Program.Properties.Resources.stUp;
            this.pcUp.Location = new System.Drawing.Point(5, 138);
            this.pcUp.Name = "pcUp";
            this.pcUp.Size = new System.Drawing.Size(25, 16);
            this.pcUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcUp.TabIndex = 199;
            this.pcUp.TabStop = false;
            this.toolTip1.SetToolTip(this.pcUp, "Przesuń do góry");
            this.pcUp.Click += new System.EventHandler(this.pcUp_Click);
            // 
            // pcAdresWynik
            // 
            this.pcAdresWynik.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcAdresWynik.Image = global::Program.Properties.Resources.stDown;
            this.pcAdresWynik.Location = new System.Drawing.Point(67, 138);
            this.pcAdresWynik.Name = "pcAdresWynik";
            this.pcAdresWynik.Size = new System.Drawing.Size(25, 16);
            this.pcAdresWynik.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcAdresWynik.TabIndex = 218;
            this.pcAdresWynik.TabStop = false;
            this.toolTip1.SetToolTip(this.pcAdresWynik, "Przesuń w dół");
            this.pcAdresWynik.Visible = false;
            this.pcAdresWynik.Click += new System.EventHandler(this.pcAdresWynik_Click);
            // 
            // btDrukuj
            // 
            this.btDrukuj.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btDrukuj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDrukuj.Image = global::Program.Properties.Resources.drukujA;
            this.btDrukuj.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btDrukuj.Location = new System.Drawing.Point(4, 92);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new System.Drawing.Size(40, 40);
            this.btDrukuj.TabIndex = 3;
            this.btDrukuj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btDrukuj, "Drukuj listę");
            this.btDrukuj.UseVisualStyleBackColor = false;
            this.btDrukuj.Click += new System.EventHandler(this.btDrukuj_Click);
            // 
            // btLokalDrukujLista
            // 
            this.btLokalDrukujLista.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btLokalDrukujLista.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btLokalDrukujLista.Image = global::Program.Properties.Resources.drukujA;
            this.btLokalDrukujLista.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btLokalDrukujLista.Location = new System.Drawing.Point(3, 100);
            this.btLokalDrukujLista.Name = "btLokalDrukujLista";
            this.btLokalDrukujLista.Size = new System.Drawing.Size(40, 40);
            this.btLokalDrukujLista.TabIndex = 3;
            this.btLokalDrukujLista.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btLokalDrukujLista, "Drukuj listę");
            this.btLokalDrukujLista.UseVisualStyleBackColor = false;
            this.btLokalDrukujLista.Click += new System.EventHandler(this.btLokalDrukujLista_Click);
            // 
            // btLokalDrukujMapa
            // 
            this.btLokalDrukujMapa.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btLokalDrukujMapa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btLokalDrukujMapa.Image = global::Program.Properties.Resources.drukujA_podglad;
            this.btLokalDrukujMapa.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btLokalDrukujMapa.Location = new System.Drawing.Point(49, 100);
            this.btLokalDrukujMapa.Name = "btLokalDrukujMapa";
            this.btLokalDrukujMapa.Size = new System.Drawing.Size(40, 40);
            this.btLokalDrukujMapa.TabIndex = 230;
            this.btLokalDrukujMapa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btLokalDrukujMapa, "Drukuj mapę");
            this.btLokalDrukujMapa.UseVisualStyleBackColor = false;
            this.btLokalDrukujMapa.Click += new System.EventHandler(this.btLokalDrukujMapa_Click);
            // 
            // bTrasaDrukujMapa
            // 
            this.bTrasaDrukujMapa.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.bTrasaDrukujMapa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bTrasaDrukujMapa.Image = global::Program.Properties.Resources.drukujA_podglad;
            this.bTrasaDrukujMapa.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.bTrasaDrukujMapa.Location = new System.Drawing.Point(50, 92);
            this.bTrasaDrukujMapa.Name = "bTrasaDrukujMapa";
            this.bTrasaDrukujMapa.Size = new System.Drawing.Size(40, 40);
            this.bTrasaDrukujMapa.TabIndex = 231;
            this.bTrasaDrukujMapa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.bTrasaDrukujMapa, "Drukuj mapę");
            this.bTrasaDrukujMapa.UseVisualStyleBackColor = false;
            this.bTrasaDrukujMapa.Click += new System.EventHandler(this.bTrasaDrukujMapa_Click);
            // 
            // btTrasaOdswiez
            // 
            this.btTrasaOdswiez.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btTrasaOdswiez.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btTrasaOdswiez.Image = global::Program.Properties.Resources.odswiez2;
            this.btTrasaOdswiez.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btTrasaOdswiez.Location = new System.Drawing.Point(235, 92);
            this.btTrasaOdswiez.Name = "btTrasaOdswiez";
            this.btTrasaOdswiez.Size = new System.Drawing.Size(40, 40);
            this.btTrasaOdswiez.TabIndex = 232;
            this.btTrasaOdswiez.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btTrasaOdswiez, "Odśwież");
            this.btTrasaOdswiez.UseVisualStyleBackColor = false;
            this.btTrasaOdswiez.Click += new System.EventHandler(this.btTrasaOdswiez_Click);
            // 
            // btLokalOdswiez
            // 
            this.btLokalOdswiez.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btLokalOdswiez.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btLokalOdswiez.Image = global::Program.Properties.Resources.odswiez2;
            this.btLokalOdswiez.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btLokalOdswiez.Location = new System.Drawing.Point(235, 100);
            this.btLokalOdswiez.Name = "btLokalOdswiez";
            this.btLokalOdswiez.Size = new System.Drawing.Size(40, 40);
            this.btLokalOdswiez.TabIndex = 233;
            this.btLokalOdswiez.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btLokalOdswiez, "Odśwież");
            this.btLokalOdswiez.UseVisualStyleBackColor = false;
            this.btLokalOdswiez.Click += new System.EventHandler(this.btLokalOdswiez_Click);
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.White;
            this.textBox2.Location = new System.Drawing.Point(118, 134);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(40, 20);
            this.textBox2.TabIndex = 219;
            this.textBox2.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 288F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.webBrowser1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1125, 707);
            this.tableLayoutPanel1.TabIndex = 220;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(291, 3);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(831, 701);
            this.webBrowser1.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Controls.Add(this.tabControl1, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(288, 707);
            this.tableLayoutPanel4.TabIndex = 2;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 29);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(288, 678);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tableLayoutPanel3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(280, 652);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Lokalizacja";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.dgvLokalizacja, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(280, 652);
            this.tableLayoutPanel3.TabIndex = 221;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btLokalOdswiez);
            this.panel2.Controls.Add(this.btLokalDrukujMapa);
            this.panel2.Controls.Add(this.pcLokalDoPlus);
            this.panel2.Controls.Add(this.pcLokalDoMinus);
            this.panel2.Controls.Add(this.pcLokalOdPlus);
            this.panel2.Controls.Add(this.pcLokalOdMinus);
            this.panel2.Controls.Add(this.richTextBox1);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.dtLokalDo);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.dtLokalOd);
            this.panel2.Controls.Add(this.cbLokalPracownik);
            this.panel2.Controls.Add(this.btLokalOtworzZew);
            this.panel2.Controls.Add(this.btLokalDrukujLista);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(280, 158);
            this.panel2.TabIndex = 0;
            // 
            // pcLokalDoPlus
            // 
            this.pcLokalDoPlus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcLokalDoPlus.Image = global::Program.Properties.Resources.btPlus;
            this.pcLokalDoPlus.Location = new System.Drawing.Point(254, 22);
            this.pcLokalDoPlus.Name = "pcLokalDoPlus";
            this.pcLokalDoPlus.Size = new System.Drawing.Size(21, 20);
            this.pcLokalDoPlus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcLokalDoPlus.TabIndex = 229;
            this.pcLokalDoPlus.TabStop = false;
            this.pcLokalDoPlus.Click += new System.EventHandler(this.pcLokalDoPlus_Click);
            // 
            // pcLokalDoMinus
            // 
            this.pcLokalDoMinus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcLokalDoMinus.Image = global::Program.Properties.Resources.btMinus;
            this.pcLokalDoMinus.Location = new System.Drawing.Point(142, 22);
            this.pcLokalDoMinus.Name = "pcLokalDoMinus";
            this.pcLokalDoMinus.Size = new System.Drawing.Size(21, 20);
            this.pcLokalDoMinus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcLokalDoMinus.TabIndex = 228;
            this.pcLokalDoMinus.TabStop = false;
            this.pcLokalDoMinus.Click += new System.EventHandler(this.pcLokalDoMinus_Click);
            // 
            // pcLokalOdPlus
            // 
            this.pcLokalOdPlus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcLokalOdPlus.Image = global::Program.Properties.Resources.btPlus;
            this.pcLokalOdPlus.Location = new System.Drawing.Point(115, 22);
            this.pcLokalOdPlus.Name = "pcLokalOdPlus";
            this.pcLokalOdPlus.Size = new System.Drawing.Size(21, 20);
            this.pcLokalOdPlus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcLokalOdPlus.TabIndex = 227;
            this.pcLokalOdPlus.TabStop = false;
            this.pcLokalOdPlus.Click += new System.EventHandler(this.pcLokalOdPlus_Click);
            // 
            // pcLokalOdMinus
            // 
            this.pcLokalOdMinus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcLokalOdMinus.Image = global::Program.Properties.Resources.btMinus;
            this.pcLokalOdMinus.Location = new System.Drawing.Point(3, 22);
            this.pcLokalOdMinus.Name = "pcLokalOdMinus";
            this.pcLokalOdMinus.Size = new System.Drawing.Size(21, 20);
            this.pcLokalOdMinus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcLokalOdMinus.TabIndex = 226;
            this.pcLokalOdMinus.TabStop = false;
            this.pcLokalOdMinus.Click += new System.EventHandler(this.pcLokalOdMinus_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(99, 25);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(100, 54);
            this.richTextBox1.TabIndex = 222;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            this.richTextBox1.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Location = new System.Drawing.Point(160, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 12);
            this.label4.TabIndex = 221;
            this.label4.Text = "Do:";
            // 
            // dtLokalDo
            // 
            this.dtLokalDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtLokalDo.Location = new System.Drawing.Point(162, 22);
            this.dtLokalDo.Name = "dtLokalDo";
            this.dtLokalDo.Size = new System.Drawing.Size(92, 20);
            this.dtLokalDo.TabIndex = 220;
            this.dtLokalDo.ValueChanged += new System.EventHandler(this.dtLokalDo_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(21, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 12);
            this.label2.TabIndex = 217;
            this.label2.Text = "Od:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.ForeColor = System.Drawing.Color.Navy;
            this.label3.Location = new System.Drawing.Point(6, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 12);
            this.label3.TabIndex = 215;
            this.label3.Text = "Pracownik:";
            // 
            // dtLokalOd
            // 
            this.dtLokalOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtLokalOd.Location = new System.Drawing.Point(23, 22);
            this.dtLokalOd.Name = "dtLokalOd";
            this.dtLokalOd.Size = new System.Drawing.Size(92, 20);
            this.dtLokalOd.TabIndex = 0;
            this.dtLokalOd.ValueChanged += new System.EventHandler(this.dtLokalOd_ValueChanged);
            // 
            // cbLokalPracownik
            // 
            this.cbLokalPracownik.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbLokalPracownik.ForeColor = System.Drawing.Color.Black;
            this.cbLokalPracownik.FormattingEnabled = true;
            this.cbLokalPracownik.Location = new System.Drawing.Point(8, 59);
            this.cbLokalPracownik.Name = "cbLokalPracownik";
            this.cbLokalPracownik.Size = new System.Drawing.Size(191, 21);
            this.cbLokalPracownik.TabIndex = 1;
            this.cbLokalPracownik.SelectedIndexChanged += new System.EventHandler(this.cbLokalPracownik_SelectedIndexChanged);
            // 
            // btLokalOtworzZew
            // 
            this.btLokalOtworzZew.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btLokalOtworzZew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btLokalOtworzZew.Image = global::Program.Properties.Resources.Mapa1;
            this.btLokalOtworzZew.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btLokalOtworzZew.Location = new System.Drawing.Point(95, 100);
            this.btLokalOtworzZew.Name = "btLokalOtworzZew";
            this.btLokalOtworzZew.Size = new System.Drawing.Size(113, 40);
            this.btLokalOtworzZew.TabIndex = 4;
            this.btLokalOtworzZew.Text = "Generuj trasę\r\n(przeglądarka)";
            this.btLokalOtworzZew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btLokalOtworzZew.UseVisualStyleBackColor = false;
            this.btLokalOtworzZew.Visible = false;
            this.btLokalOtworzZew.Click += new System.EventHandler(this.btLokalOtworzZew_Click);
            // 
            // dgvLokalizacja
            // 
            this.dgvLokalizacja.AllowUserToAddRows = false;
            this.dgvLokalizacja.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvLokalizacja.BackgroundColor = System.Drawing.Color.FromArgb(217, 231, 247);
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLokalizacja.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvLokalizacja.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLokalizacja.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvLokalizacja.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLokalizacja.Location = new System.Drawing.Point(3, 161);
            this.dgvLokalizacja.MultiSelect = false;
            this.dgvLokalizacja.Name = "dgvLokalizacja";
            this.dgvLokalizacja.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLokalizacja.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvLokalizacja.RowHeadersVisible = false;
            this.dgvLokalizacja.RowHeadersWidth = 25;
            this.dgvLokalizacja.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLokalizacja.Size = new System.Drawing.Size(274, 488);
            this.dgvLokalizacja.TabIndex = 211;
            this.dgvLokalizacja.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLokalizacja_CellDoubleClick);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(280, 652);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Trasa";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.dgvTrasa, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(280, 652);
            this.tableLayoutPanel2.TabIndex = 220;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btTrasaOdswiez);
            this.panel1.Controls.Add(this.bTrasaDrukujMapa);
            this.panel1.Controls.Add(this.pcTrasaOdPlus);
            this.panel1.Controls.Add(this.pcTrasaOdMinus);
            this.panel1.Controls.Add(this.label86);
            this.panel1.Controls.Add(this.label85);
            this.panel1.Controls.Add(this.pcAdresWynik);
            this.panel1.Controls.Add(this.dtTrasa);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.cbTrasaPracownik);
            this.panel1.Controls.Add(this.pcDown);
            this.panel1.Controls.Add(this.btGenerujLink);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.pcUp);
            this.panel1.Controls.Add(this.btDrukuj);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(280, 158);
            this.panel1.TabIndex = 0;
            // 
            // pcTrasaOdPlus
            // 
            this.pcTrasaOdPlus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcTrasaOdPlus.Image = global::Program.Properties.Resources.btPlus;
            this.pcTrasaOdPlus.Location = new System.Drawing.Point(115, 24);
            this.pcTrasaOdPlus.Name = "pcTrasaOdPlus";
            this.pcTrasaOdPlus.Size = new System.Drawing.Size(21, 20);
            this.pcTrasaOdPlus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcTrasaOdPlus.TabIndex = 229;
            this.pcTrasaOdPlus.TabStop = false;
            this.pcTrasaOdPlus.Click += new System.EventHandler(this.pcTrasaOdPlus_Click);
            // 
            // pcTrasaOdMinus
            // 
            this.pcTrasaOdMinus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcTrasaOdMinus.Image = global::Program.Properties.Resources.btMinus;
            this.pcTrasaOdMinus.Location = new System.Drawing.Point(3, 24);
            this.pcTrasaOdMinus.Name = "pcTrasaOdMinus";
            this.pcTrasaOdMinus.Size = new System.Drawing.Size(21, 20);
            this.pcTrasaOdMinus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcTrasaOdMinus.TabIndex = 228;
            this.pcTrasaOdMinus.TabStop = false;
            this.pcTrasaOdMinus.Click += new System.EventHandler(this.pcTrasaOdMinus_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.cbTrasaWybor);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(288, 29);
            this.panel3.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.ForeColor = System.Drawing.Color.Navy;
            this.label5.Location = new System.Drawing.Point(2, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 12);
            this.label5.TabIndex = 218;
            this.label5.Text = "Pobieraj dane z:";
            // 
            // cbTrasaWybor
            // 
            this.cbTrasaWybor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTrasaWybor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbTrasaWybor.ForeColor = System.Drawing.Color.Black;
            this.cbTrasaWybor.FormattingEnabled = true;
            this.cbTrasaWybor.Items.AddRange(new object[] {
            "Terminarz wizyt",
            "Zlecenia (Otwarte)"});
            this.cbTrasaWybor.Location = new System.Drawing.Point(103, 5);
            this.cbTrasaWybor.Name = "cbTrasaWybor";
            this.cbTrasaWybor.Size = new System.Drawing.Size(176, 21);
            this.cbTrasaWybor.TabIndex = 2;
            this.cbTrasaWybor.SelectedIndexChanged += new System.EventHandler(this.cbTrasaWybor_SelectedIndexChanged);
            // 
            // zlecenieMapaTrasa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(217, 231, 247);
            this.ClientSize = new System.Drawing.Size(1125, 707);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "zlecenieMapaTrasa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Planowanie trasy";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.zlecenieMapaTrasa_FormClosing);
            this.Load += new System.EventHandler(this.zlecenieMapaTrasa_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrasa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcAdresWynik)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcLokalDoPlus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcLokalDoMinus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcLokalOdPlus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcLokalOdMinus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLokalizacja)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcTrasaOdPlus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcTrasaOdMinus)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
