namespace Program
{
    partial class towarProdukcja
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(towarProdukcja));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.dgvMaterialy = new System.Windows.Forms.DataGridView();
            this.panel10 = new System.Windows.Forms.Panel();
            this.chAktualizujCene = new System.Windows.Forms.CheckBox();
            this.lKosztNettoMaterial = new System.Windows.Forms.Label();
            this.chAktualizujKoszt = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.lZyskNettoMaterial = new System.Windows.Forms.Label();
            this.lUslugiNettoMaterial = new System.Windows.Forms.Label();
            this.lUslugiBruttoMaterial = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.btMaterialUsun = new System.Windows.Forms.Button();
            this.btMaterialTowarDodaj = new System.Windows.Forms.Button();
            this.btMaterialJednorazowa = new System.Windows.Forms.Button();
            this.btMaterialPopraw = new System.Windows.Forms.Button();
            this.lRazemNettoMaterial = new System.Windows.Forms.Label();
            this.lRazemBruttoMaterial = new System.Windows.Forms.Label();
            this.lTowaryNettoMaterial = new System.Windows.Forms.Label();
            this.lTowaryBruttoMaterial = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btDrukuj = new System.Windows.Forms.Button();
            this.btDrukujKrotkie = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rFifoNexo = new System.Windows.Forms.RichTextBox();
            this.rRaport = new System.Windows.Forms.RichTextBox();
            this.rPozycjeWczytajValraNex = new System.Windows.Forms.RichTextBox();
            this.rPozycjeWczytajNEXO = new System.Windows.Forms.RichTextBox();
            this.rPozycjeWczytajGT = new System.Windows.Forms.RichTextBox();
            this.rFifoGT = new System.Windows.Forms.RichTextBox();
            this.laPw = new System.Windows.Forms.Label();
            this.laRw = new System.Windows.Forms.Label();
            this.btPw = new System.Windows.Forms.Button();
            this.btRw = new System.Windows.Forms.Button();
            this.laProwadzacy = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.nrIlosc = new System.Windows.Forms.NumericUpDown();
            this.cbMagazyn = new System.Windows.Forms.ComboBox();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dtZlecZamkniecie = new System.Windows.Forms.DateTimePicker();
            this.btRecepturaWczytaj = new System.Windows.Forms.Button();
            this.btReceptura = new System.Windows.Forms.Button();
            this.dgvFifo = new System.Windows.Forms.DataGridView();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textTwOpisNasz = new System.Windows.Forms.TextBox();
            this.textOpisUkryty = new System.Windows.Forms.TextBox();
            this.textTwOpis = new System.Windows.Forms.TextBox();
            this.textTwNazwa = new System.Windows.Forms.TextBox();
            this.textTwSymbol = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialy)).BeginInit();
            this.panel10.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrIlosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFifo)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.dgvMaterialy, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.panel10, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.panel1, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 4;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 183F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(984, 572);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // dgvMaterialy
            // 
            this.dgvMaterialy.AllowUserToAddRows = false;
            this.dgvMaterialy.AllowUserToOrderColumns = true;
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
            this.dgvMaterialy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMaterialy.Location = new System.Drawing.Point(3, 233);
            this.dgvMaterialy.Name = "dgvMaterialy";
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
            this.dgvMaterialy.Size = new System.Drawing.Size(978, 263);
            this.dgvMaterialy.TabIndex = 2;
            this.dgvMaterialy.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvMaterialy_CellMouseDoubleClick);
            this.dgvMaterialy.ColumnSortModeChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvMaterialy_ColumnSortModeChanged);
            this.dgvMaterialy.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvMaterialy_RowsRemoved);
            this.dgvMaterialy.Sorted += new System.EventHandler(this.dgvMaterialy_Sorted);
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.chAktualizujCene);
            this.panel10.Controls.Add(this.lKosztNettoMaterial);
            this.panel10.Controls.Add(this.chAktualizujKoszt);
            this.panel10.Controls.Add(this.label20);
            this.panel10.Controls.Add(this.lZyskNettoMaterial);
            this.panel10.Controls.Add(this.lUslugiNettoMaterial);
            this.panel10.Controls.Add(this.lUslugiBruttoMaterial);
            this.panel10.Controls.Add(this.label72);
            this.panel10.Controls.Add(this.btMaterialUsun);
            this.panel10.Controls.Add(this.btMaterialTowarDodaj);
            this.panel10.Controls.Add(this.btMaterialJednorazowa);
            this.panel10.Controls.Add(this.btMaterialPopraw);
            this.panel10.Controls.Add(this.lRazemNettoMaterial);
            this.panel10.Controls.Add(this.lRazemBruttoMaterial);
            this.panel10.Controls.Add(this.lTowaryNettoMaterial);
            this.panel10.Controls.Add(this.lTowaryBruttoMaterial);
            this.panel10.Controls.Add(this.label55);
            this.panel10.Controls.Add(this.label73);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(3, 186);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(978, 41);
            this.panel10.TabIndex = 4;
            // 
            // chAktualizujCene
            // 
            this.chAktualizujCene.AutoSize = true;
            this.chAktualizujCene.Location = new System.Drawing.Point(821, 2);
            this.chAktualizujCene.Name = "chAktualizujCene";
            this.chAktualizujCene.Size = new System.Drawing.Size(151, 17);
            this.chAktualizujCene.TabIndex = 56;
            this.chAktualizujCene.Text = "Aktualizuj cenę po zmianie";
            this.chAktualizujCene.UseVisualStyleBackColor = true;
            // 
            // lKosztNettoMaterial
            // 
            this.lKosztNettoMaterial.AutoSize = true;
            this.lKosztNettoMaterial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lKosztNettoMaterial.ForeColor = System.Drawing.Color.Navy;
            this.lKosztNettoMaterial.Location = new System.Drawing.Point(689, 20);
            this.lKosztNettoMaterial.MaximumSize = new System.Drawing.Size(64, 13);
            this.lKosztNettoMaterial.MinimumSize = new System.Drawing.Size(64, 13);
            this.lKosztNettoMaterial.Name = "lKosztNettoMaterial";
            this.lKosztNettoMaterial.Size = new System.Drawing.Size(64, 13);
            this.lKosztNettoMaterial.TabIndex = 90;
            this.lKosztNettoMaterial.Text = "9999999,99";
            this.lKosztNettoMaterial.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lKosztNettoMaterial.TextChanged += new System.EventHandler(this.lKosztNettoMaterial_TextChanged);
            // 
            // chAktualizujKoszt
            // 
            this.chAktualizujKoszt.AutoSize = true;
            this.chAktualizujKoszt.Location = new System.Drawing.Point(821, 19);
            this.chAktualizujKoszt.Name = "chAktualizujKoszt";
            this.chAktualizujKoszt.Size = new System.Drawing.Size(152, 17);
            this.chAktualizujKoszt.TabIndex = 55;
            this.chAktualizujKoszt.Text = "Aktualizuj koszt po zmianie";
            this.chAktualizujKoszt.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label20.ForeColor = System.Drawing.Color.Navy;
            this.label20.Location = new System.Drawing.Point(616, 20);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 13);
            this.label20.TabIndex = 88;
            this.label20.Text = "Koszt / Zysk:";
            // 
            // lZyskNettoMaterial
            // 
            this.lZyskNettoMaterial.AutoSize = true;
            this.lZyskNettoMaterial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lZyskNettoMaterial.ForeColor = System.Drawing.Color.Navy;
            this.lZyskNettoMaterial.Location = new System.Drawing.Point(751, 20);
            this.lZyskNettoMaterial.MaximumSize = new System.Drawing.Size(64, 13);
            this.lZyskNettoMaterial.MinimumSize = new System.Drawing.Size(64, 13);
            this.lZyskNettoMaterial.Name = "lZyskNettoMaterial";
            this.lZyskNettoMaterial.Size = new System.Drawing.Size(64, 13);
            this.lZyskNettoMaterial.TabIndex = 89;
            this.lZyskNettoMaterial.Text = "9999999,99";
            this.lZyskNettoMaterial.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lUslugiNettoMaterial
            // 
            this.lUslugiNettoMaterial.AutoSize = true;
            this.lUslugiNettoMaterial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lUslugiNettoMaterial.ForeColor = System.Drawing.Color.Navy;
            this.lUslugiNettoMaterial.Location = new System.Drawing.Point(474, 20);
            this.lUslugiNettoMaterial.MaximumSize = new System.Drawing.Size(74, 13);
            this.lUslugiNettoMaterial.MinimumSize = new System.Drawing.Size(74, 13);
            this.lUslugiNettoMaterial.Name = "lUslugiNettoMaterial";
            this.lUslugiNettoMaterial.Size = new System.Drawing.Size(74, 13);
            this.lUslugiNettoMaterial.TabIndex = 85;
            this.lUslugiNettoMaterial.Text = "9999999,99";
            this.lUslugiNettoMaterial.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lUslugiBruttoMaterial
            // 
            this.lUslugiBruttoMaterial.AutoSize = true;
            this.lUslugiBruttoMaterial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lUslugiBruttoMaterial.ForeColor = System.Drawing.Color.Navy;
            this.lUslugiBruttoMaterial.Location = new System.Drawing.Point(536, 20);
            this.lUslugiBruttoMaterial.MaximumSize = new System.Drawing.Size(74, 13);
            this.lUslugiBruttoMaterial.MinimumSize = new System.Drawing.Size(74, 13);
            this.lUslugiBruttoMaterial.Name = "lUslugiBruttoMaterial";
            this.lUslugiBruttoMaterial.Size = new System.Drawing.Size(74, 13);
            this.lUslugiBruttoMaterial.TabIndex = 84;
            this.lUslugiBruttoMaterial.Text = "9999999,99";
            this.lUslugiBruttoMaterial.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label72.ForeColor = System.Drawing.Color.Navy;
            this.label72.Location = new System.Drawing.Point(433, 20);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(41, 13);
            this.label72.TabIndex = 80;
            this.label72.Text = "Usługi:";
            // 
            // btMaterialUsun
            // 
            this.btMaterialUsun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btMaterialUsun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btMaterialUsun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btMaterialUsun.Location = new System.Drawing.Point(256, 3);
            this.btMaterialUsun.Name = "btMaterialUsun";
            this.btMaterialUsun.Size = new System.Drawing.Size(62, 30);
            this.btMaterialUsun.TabIndex = 78;
            this.btMaterialUsun.Text = "Usuń";
            this.btMaterialUsun.UseVisualStyleBackColor = false;
            this.btMaterialUsun.Click += new System.EventHandler(this.btMaterialUsun_Click);
            // 
            // btMaterialTowarDodaj
            // 
            this.btMaterialTowarDodaj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.btMaterialTowarDodaj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btMaterialTowarDodaj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btMaterialTowarDodaj.Location = new System.Drawing.Point(3, 3);
            this.btMaterialTowarDodaj.Name = "btMaterialTowarDodaj";
            this.btMaterialTowarDodaj.Size = new System.Drawing.Size(62, 30);
            this.btMaterialTowarDodaj.TabIndex = 75;
            this.btMaterialTowarDodaj.Text = "Magazyn";
            this.btMaterialTowarDodaj.UseVisualStyleBackColor = false;
            this.btMaterialTowarDodaj.Click += new System.EventHandler(this.btMaterialTowarDodaj_Click);
            // 
            // btMaterialJednorazowa
            // 
            this.btMaterialJednorazowa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btMaterialJednorazowa.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btMaterialJednorazowa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btMaterialJednorazowa.Location = new System.Drawing.Point(71, 3);
            this.btMaterialJednorazowa.Name = "btMaterialJednorazowa";
            this.btMaterialJednorazowa.Size = new System.Drawing.Size(111, 30);
            this.btMaterialJednorazowa.TabIndex = 76;
            this.btMaterialJednorazowa.Text = "Usł. jednorazowa";
            this.btMaterialJednorazowa.UseVisualStyleBackColor = false;
            this.btMaterialJednorazowa.Click += new System.EventHandler(this.btMaterialJednorazowa_Click);
            // 
            // btMaterialPopraw
            // 
            this.btMaterialPopraw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btMaterialPopraw.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btMaterialPopraw.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btMaterialPopraw.Location = new System.Drawing.Point(188, 3);
            this.btMaterialPopraw.Name = "btMaterialPopraw";
            this.btMaterialPopraw.Size = new System.Drawing.Size(62, 30);
            this.btMaterialPopraw.TabIndex = 77;
            this.btMaterialPopraw.Text = "Popraw";
            this.btMaterialPopraw.UseVisualStyleBackColor = false;
            this.btMaterialPopraw.Click += new System.EventHandler(this.btMaterialPopraw_Click);
            // 
            // lRazemNettoMaterial
            // 
            this.lRazemNettoMaterial.AutoSize = true;
            this.lRazemNettoMaterial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lRazemNettoMaterial.ForeColor = System.Drawing.Color.Navy;
            this.lRazemNettoMaterial.Location = new System.Drawing.Point(679, 3);
            this.lRazemNettoMaterial.MaximumSize = new System.Drawing.Size(74, 13);
            this.lRazemNettoMaterial.MinimumSize = new System.Drawing.Size(74, 13);
            this.lRazemNettoMaterial.Name = "lRazemNettoMaterial";
            this.lRazemNettoMaterial.Size = new System.Drawing.Size(74, 13);
            this.lRazemNettoMaterial.TabIndex = 87;
            this.lRazemNettoMaterial.Text = "9999999,99";
            this.lRazemNettoMaterial.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lRazemNettoMaterial.TextChanged += new System.EventHandler(this.lRazemNettoMaterial_TextChanged);
            // 
            // lRazemBruttoMaterial
            // 
            this.lRazemBruttoMaterial.AutoSize = true;
            this.lRazemBruttoMaterial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lRazemBruttoMaterial.ForeColor = System.Drawing.Color.Navy;
            this.lRazemBruttoMaterial.Location = new System.Drawing.Point(741, 3);
            this.lRazemBruttoMaterial.MaximumSize = new System.Drawing.Size(74, 13);
            this.lRazemBruttoMaterial.MinimumSize = new System.Drawing.Size(74, 13);
            this.lRazemBruttoMaterial.Name = "lRazemBruttoMaterial";
            this.lRazemBruttoMaterial.Size = new System.Drawing.Size(74, 13);
            this.lRazemBruttoMaterial.TabIndex = 86;
            this.lRazemBruttoMaterial.Text = "9999999,99";
            this.lRazemBruttoMaterial.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lTowaryNettoMaterial
            // 
            this.lTowaryNettoMaterial.AutoSize = true;
            this.lTowaryNettoMaterial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lTowaryNettoMaterial.ForeColor = System.Drawing.Color.Navy;
            this.lTowaryNettoMaterial.Location = new System.Drawing.Point(474, 3);
            this.lTowaryNettoMaterial.MaximumSize = new System.Drawing.Size(74, 13);
            this.lTowaryNettoMaterial.MinimumSize = new System.Drawing.Size(74, 13);
            this.lTowaryNettoMaterial.Name = "lTowaryNettoMaterial";
            this.lTowaryNettoMaterial.Size = new System.Drawing.Size(74, 13);
            this.lTowaryNettoMaterial.TabIndex = 83;
            this.lTowaryNettoMaterial.Text = "9999999,99";
            this.lTowaryNettoMaterial.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lTowaryBruttoMaterial
            // 
            this.lTowaryBruttoMaterial.AutoSize = true;
            this.lTowaryBruttoMaterial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lTowaryBruttoMaterial.ForeColor = System.Drawing.Color.Navy;
            this.lTowaryBruttoMaterial.Location = new System.Drawing.Point(536, 3);
            this.lTowaryBruttoMaterial.MaximumSize = new System.Drawing.Size(74, 13);
            this.lTowaryBruttoMaterial.MinimumSize = new System.Drawing.Size(74, 13);
            this.lTowaryBruttoMaterial.Name = "lTowaryBruttoMaterial";
            this.lTowaryBruttoMaterial.Size = new System.Drawing.Size(74, 13);
            this.lTowaryBruttoMaterial.TabIndex = 82;
            this.lTowaryBruttoMaterial.Text = "9999999,99";
            this.lTowaryBruttoMaterial.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label55.ForeColor = System.Drawing.Color.Navy;
            this.label55.Location = new System.Drawing.Point(616, 3);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(43, 13);
            this.label55.TabIndex = 81;
            this.label55.Text = "Razem:";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label73.ForeColor = System.Drawing.Color.Navy;
            this.label73.Location = new System.Drawing.Point(433, 3);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(45, 13);
            this.label73.TabIndex = 79;
            this.label73.Text = "Towary:";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btDrukuj);
            this.panel1.Controls.Add(this.btDrukujKrotkie);
            this.panel1.Controls.Add(this.btZapisz);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 502);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(978, 67);
            this.panel1.TabIndex = 5;
            // 
            // btDrukuj
            // 
            this.btDrukuj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.btDrukuj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDrukuj.Image = global::Program.Properties.Resources.drukujA;
            this.btDrukuj.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btDrukuj.Location = new System.Drawing.Point(8, 3);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new System.Drawing.Size(97, 57);
            this.btDrukuj.TabIndex = 119;
            this.btDrukuj.Text = "Drukuj pełne";
            this.btDrukuj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btDrukuj.UseVisualStyleBackColor = false;
            this.btDrukuj.Click += new System.EventHandler(this.btDrukuj_Click);
            // 
            // btDrukujKrotkie
            // 
            this.btDrukujKrotkie.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.btDrukujKrotkie.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDrukujKrotkie.Image = global::Program.Properties.Resources.drukujA_podglad;
            this.btDrukujKrotkie.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btDrukujKrotkie.Location = new System.Drawing.Point(111, 3);
            this.btDrukujKrotkie.Name = "btDrukujKrotkie";
            this.btDrukujKrotkie.Size = new System.Drawing.Size(97, 57);
            this.btDrukujKrotkie.TabIndex = 120;
            this.btDrukujKrotkie.Text = "Drukuj skrócone";
            this.btDrukujKrotkie.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btDrukujKrotkie.UseVisualStyleBackColor = false;
            this.btDrukujKrotkie.Click += new System.EventHandler(this.btDrukujKrotkie_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btZapisz.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btZapisz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btZapisz.Image = global::Program.Properties.Resources.ok32_32;
            this.btZapisz.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btZapisz.Location = new System.Drawing.Point(214, 3);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(97, 57);
            this.btZapisz.TabIndex = 76;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btZapisz.UseVisualStyleBackColor = false;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.rFifoNexo);
            this.panel2.Controls.Add(this.rRaport);
            this.panel2.Controls.Add(this.rPozycjeWczytajValraNex);
            this.panel2.Controls.Add(this.rPozycjeWczytajNEXO);
            this.panel2.Controls.Add(this.rPozycjeWczytajGT);
            this.panel2.Controls.Add(this.rFifoGT);
            this.panel2.Controls.Add(this.laPw);
            this.panel2.Controls.Add(this.laRw);
            this.panel2.Controls.Add(this.btPw);
            this.panel2.Controls.Add(this.btRw);
            this.panel2.Controls.Add(this.laProwadzacy);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.nrIlosc);
            this.panel2.Controls.Add(this.cbMagazyn);
            this.panel2.Controls.Add(this.cbStatus);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.dtZlecZamkniecie);
            this.panel2.Controls.Add(this.btRecepturaWczytaj);
            this.panel2.Controls.Add(this.btReceptura);
            this.panel2.Controls.Add(this.dgvFifo);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.textTwOpisNasz);
            this.panel2.Controls.Add(this.textOpisUkryty);
            this.panel2.Controls.Add(this.textTwOpis);
            this.panel2.Controls.Add(this.textTwNazwa);
            this.panel2.Controls.Add(this.textTwSymbol);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(978, 177);
            this.panel2.TabIndex = 6;
            // 
            // rFifoNexo
            // 
            this.rFifoNexo.Location = new System.Drawing.Point(710, 66);
            this.rFifoNexo.Name = "rFifoNexo";
            this.rFifoNexo.Size = new System.Drawing.Size(105, 52);
            this.rFifoNexo.TabIndex = 131;
            this.rFifoNexo.Text = resources.GetString("rFifoNexo.Text");
            this.rFifoNexo.Visible = false;
            // 
            // rRaport
            // 
            this.rRaport.Location = new System.Drawing.Point(730, 89);
            this.rRaport.Name = "rRaport";
            this.rRaport.Size = new System.Drawing.Size(100, 62);
            this.rRaport.TabIndex = 130;
            this.rRaport.Text = resources.GetString("rRaport.Text");
            this.rRaport.Visible = false;
            // 
            // rPozycjeWczytajValraNex
            // 
            this.rPozycjeWczytajValraNex.Location = new System.Drawing.Point(851, 83);
            this.rPozycjeWczytajValraNex.Name = "rPozycjeWczytajValraNex";
            this.rPozycjeWczytajValraNex.Size = new System.Drawing.Size(117, 30);
            this.rPozycjeWczytajValraNex.TabIndex = 129;
            this.rPozycjeWczytajValraNex.Text = resources.GetString("rPozycjeWczytajValraNex.Text");
            this.rPozycjeWczytajValraNex.Visible = false;
            // 
            // rPozycjeWczytajNEXO
            // 
            this.rPozycjeWczytajNEXO.Location = new System.Drawing.Point(851, 47);
            this.rPozycjeWczytajNEXO.Name = "rPozycjeWczytajNEXO";
            this.rPozycjeWczytajNEXO.Size = new System.Drawing.Size(117, 30);
            this.rPozycjeWczytajNEXO.TabIndex = 128;
            this.rPozycjeWczytajNEXO.Text = resources.GetString("rPozycjeWczytajNEXO.Text");
            this.rPozycjeWczytajNEXO.Visible = false;
            // 
            // rPozycjeWczytajGT
            // 
            this.rPozycjeWczytajGT.Location = new System.Drawing.Point(851, 5);
            this.rPozycjeWczytajGT.Name = "rPozycjeWczytajGT";
            this.rPozycjeWczytajGT.Size = new System.Drawing.Size(117, 30);
            this.rPozycjeWczytajGT.TabIndex = 127;
            this.rPozycjeWczytajGT.Text = resources.GetString("rPozycjeWczytajGT.Text");
            this.rPozycjeWczytajGT.Visible = false;
            // 
            // rFifoGT
            // 
            this.rFifoGT.Location = new System.Drawing.Point(710, 5);
            this.rFifoGT.Name = "rFifoGT";
            this.rFifoGT.Size = new System.Drawing.Size(105, 52);
            this.rFifoGT.TabIndex = 126;
            this.rFifoGT.Text = resources.GetString("rFifoGT.Text");
            this.rFifoGT.Visible = false;
            // 
            // laPw
            // 
            this.laPw.AutoSize = true;
            this.laPw.ForeColor = System.Drawing.Color.Navy;
            this.laPw.Location = new System.Drawing.Point(653, 38);
            this.laPw.Name = "laPw";
            this.laPw.Size = new System.Drawing.Size(50, 13);
            this.laPw.TabIndex = 125;
            this.laPw.Text = "Brak PW";
            // 
            // laRw
            // 
            this.laRw.AutoSize = true;
            this.laRw.ForeColor = System.Drawing.Color.Navy;
            this.laRw.Location = new System.Drawing.Point(653, 11);
            this.laRw.Name = "laRw";
            this.laRw.Size = new System.Drawing.Size(51, 13);
            this.laRw.TabIndex = 124;
            this.laRw.Text = "Brak RW";
            // 
            // btPw
            // 
            this.btPw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.btPw.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPw.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btPw.Location = new System.Drawing.Point(539, 34);
            this.btPw.Name = "btPw";
            this.btPw.Size = new System.Drawing.Size(108, 23);
            this.btPw.TabIndex = 123;
            this.btPw.Text = "Wypisz PW";
            this.btPw.UseVisualStyleBackColor = false;
            this.btPw.Click += new System.EventHandler(this.btPw_Click);
            // 
            // btRw
            // 
            this.btRw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.btRw.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btRw.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btRw.Location = new System.Drawing.Point(539, 3);
            this.btRw.Name = "btRw";
            this.btRw.Size = new System.Drawing.Size(108, 23);
            this.btRw.TabIndex = 122;
            this.btRw.Text = "Wypisz RW";
            this.btRw.UseVisualStyleBackColor = false;
            this.btRw.Click += new System.EventHandler(this.btRw_Click);
            // 
            // laProwadzacy
            // 
            this.laProwadzacy.AutoSize = true;
            this.laProwadzacy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.laProwadzacy.ForeColor = System.Drawing.Color.Navy;
            this.laProwadzacy.Location = new System.Drawing.Point(3, 158);
            this.laProwadzacy.Name = "laProwadzacy";
            this.laProwadzacy.Size = new System.Drawing.Size(68, 13);
            this.laProwadzacy.TabIndex = 121;
            this.laProwadzacy.Text = "Prowadzący:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Navy;
            this.label8.Location = new System.Drawing.Point(234, 38);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 13);
            this.label8.TabIndex = 105;
            this.label8.Text = "Ilość:";
            // 
            // nrIlosc
            // 
            this.nrIlosc.DecimalPlaces = 3;
            this.nrIlosc.Enabled = false;
            this.nrIlosc.Location = new System.Drawing.Point(272, 34);
            this.nrIlosc.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nrIlosc.Name = "nrIlosc";
            this.nrIlosc.Size = new System.Drawing.Size(66, 20);
            this.nrIlosc.TabIndex = 104;
            this.nrIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cbMagazyn
            // 
            this.cbMagazyn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMagazyn.FormattingEnabled = true;
            this.cbMagazyn.Location = new System.Drawing.Point(151, 7);
            this.cbMagazyn.Name = "cbMagazyn";
            this.cbMagazyn.Size = new System.Drawing.Size(80, 21);
            this.cbMagazyn.TabIndex = 103;
            // 
            // cbStatus
            // 
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbStatus.ForeColor = System.Drawing.Color.Navy;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Items.AddRange(new object[] {
            "Przyjęte",
            "W trakcie realizacji",
            "Produkcyjne własne",
            "Zrealizowane"});
            this.cbStatus.Location = new System.Drawing.Point(272, 7);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(185, 21);
            this.cbStatus.TabIndex = 96;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.ForeColor = System.Drawing.Color.Navy;
            this.label7.Location = new System.Drawing.Point(234, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 95;
            this.label7.Text = "Status:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.ForeColor = System.Drawing.Color.Navy;
            this.label6.Location = new System.Drawing.Point(3, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 94;
            this.label6.Text = "Termin:";
            // 
            // dtZlecZamkniecie
            // 
            this.dtZlecZamkniecie.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtZlecZamkniecie.Location = new System.Drawing.Point(53, 7);
            this.dtZlecZamkniecie.Name = "dtZlecZamkniecie";
            this.dtZlecZamkniecie.Size = new System.Drawing.Size(92, 20);
            this.dtZlecZamkniecie.TabIndex = 93;
            // 
            // btRecepturaWczytaj
            // 
            this.btRecepturaWczytaj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.btRecepturaWczytaj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btRecepturaWczytaj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btRecepturaWczytaj.Location = new System.Drawing.Point(344, 33);
            this.btRecepturaWczytaj.Name = "btRecepturaWczytaj";
            this.btRecepturaWczytaj.Size = new System.Drawing.Size(113, 23);
            this.btRecepturaWczytaj.TabIndex = 92;
            this.btRecepturaWczytaj.Text = "Receptura wczytaj";
            this.btRecepturaWczytaj.UseVisualStyleBackColor = false;
            this.btRecepturaWczytaj.Click += new System.EventHandler(this.btRecepturaWczytaj_Click);
            // 
            // btReceptura
            // 
            this.btReceptura.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.btReceptura.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btReceptura.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btReceptura.Location = new System.Drawing.Point(463, 34);
            this.btReceptura.Name = "btReceptura";
            this.btReceptura.Size = new System.Drawing.Size(68, 23);
            this.btReceptura.TabIndex = 91;
            this.btReceptura.Text = "Receptura";
            this.btReceptura.UseVisualStyleBackColor = false;
            this.btReceptura.Click += new System.EventHandler(this.btReceptura_Click);
            // 
            // dgvFifo
            // 
            this.dgvFifo.AllowUserToAddRows = false;
            this.dgvFifo.AllowUserToDeleteRows = false;
            this.dgvFifo.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFifo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvFifo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFifo.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvFifo.Location = new System.Drawing.Point(53, 94);
            this.dgvFifo.Name = "dgvFifo";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFifo.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvFifo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFifo.Size = new System.Drawing.Size(383, 42);
            this.dgvFifo.TabIndex = 77;
            this.dgvFifo.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Navy;
            this.label5.Location = new System.Drawing.Point(3, 94);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 54;
            this.label5.Text = "Opis:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Location = new System.Drawing.Point(3, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.TabIndex = 53;
            this.label4.Text = "Nazwa";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(3, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 52;
            this.label2.Text = "Symbol:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(716, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 51;
            this.label1.Text = "Opis ukryty:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Navy;
            this.label3.Location = new System.Drawing.Point(463, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 13);
            this.label3.TabIndex = 50;
            this.label3.Text = "Opis nasz do pozycji:";
            // 
            // textTwOpisNasz
            // 
            this.textTwOpisNasz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textTwOpisNasz.Location = new System.Drawing.Point(463, 89);
            this.textTwOpisNasz.MaxLength = 500;
            this.textTwOpisNasz.Multiline = true;
            this.textTwOpisNasz.Name = "textTwOpisNasz";
            this.textTwOpisNasz.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textTwOpisNasz.Size = new System.Drawing.Size(250, 66);
            this.textTwOpisNasz.TabIndex = 47;
            // 
            // textOpisUkryty
            // 
            this.textOpisUkryty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textOpisUkryty.Location = new System.Drawing.Point(719, 89);
            this.textOpisUkryty.MaxLength = 500;
            this.textOpisUkryty.Multiline = true;
            this.textOpisUkryty.Name = "textOpisUkryty";
            this.textOpisUkryty.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textOpisUkryty.Size = new System.Drawing.Size(253, 66);
            this.textOpisUkryty.TabIndex = 49;
            // 
            // textTwOpis
            // 
            this.textTwOpis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.textTwOpis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textTwOpis.Location = new System.Drawing.Point(53, 89);
            this.textTwOpis.Multiline = true;
            this.textTwOpis.Name = "textTwOpis";
            this.textTwOpis.ReadOnly = true;
            this.textTwOpis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textTwOpis.Size = new System.Drawing.Size(404, 66);
            this.textTwOpis.TabIndex = 40;
            // 
            // textTwNazwa
            // 
            this.textTwNazwa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.textTwNazwa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textTwNazwa.Location = new System.Drawing.Point(53, 61);
            this.textTwNazwa.Name = "textTwNazwa";
            this.textTwNazwa.ReadOnly = true;
            this.textTwNazwa.Size = new System.Drawing.Size(404, 22);
            this.textTwNazwa.TabIndex = 39;
            // 
            // textTwSymbol
            // 
            this.textTwSymbol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.textTwSymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textTwSymbol.Location = new System.Drawing.Point(53, 33);
            this.textTwSymbol.Name = "textTwSymbol";
            this.textTwSymbol.ReadOnly = true;
            this.textTwSymbol.Size = new System.Drawing.Size(178, 22);
            this.textTwSymbol.TabIndex = 38;
            // 
            // towarProdukcja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(984, 572);
            this.Controls.Add(this.tableLayoutPanel5);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1000, 610);
            this.Name = "towarProdukcja";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Produkcja";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.towarProdukcja_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.towarProdukcja_FormClosed);
            this.Load += new System.EventHandler(this.towarProdukcja_Load);
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialy)).EndInit();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrIlosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFifo)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label lKosztNettoMaterial;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lZyskNettoMaterial;
        private System.Windows.Forms.Label lUslugiNettoMaterial;
        private System.Windows.Forms.Label lUslugiBruttoMaterial;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Button btMaterialUsun;
        private System.Windows.Forms.Button btMaterialTowarDodaj;
        private System.Windows.Forms.Button btMaterialJednorazowa;
        private System.Windows.Forms.Button btMaterialPopraw;
        private System.Windows.Forms.Label lRazemNettoMaterial;
        private System.Windows.Forms.Label lRazemBruttoMaterial;
        private System.Windows.Forms.Label lTowaryNettoMaterial;
        private System.Windows.Forms.Label lTowaryBruttoMaterial;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.TextBox textTwOpis;
        public System.Windows.Forms.TextBox textTwNazwa;
        public System.Windows.Forms.TextBox textTwSymbol;
        public System.Windows.Forms.TextBox textTwOpisNasz;
        public System.Windows.Forms.TextBox textOpisUkryty;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chAktualizujCene;
        private System.Windows.Forms.CheckBox chAktualizujKoszt;
        private System.Windows.Forms.DataGridView dgvFifo;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btRecepturaWczytaj;
        private System.Windows.Forms.Button btReceptura;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.DateTimePicker dtZlecZamkniecie;
        public System.Windows.Forms.ComboBox cbStatus;
        public System.Windows.Forms.ComboBox cbMagazyn;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.NumericUpDown nrIlosc;
        public System.Windows.Forms.Button btDrukuj;
        public System.Windows.Forms.Button btDrukujKrotkie;
        public System.Windows.Forms.Label laProwadzacy;
        public System.Windows.Forms.Button btPw;
        public System.Windows.Forms.Button btRw;
        private System.Windows.Forms.Label laPw;
        private System.Windows.Forms.Label laRw;
        private System.Windows.Forms.RichTextBox rFifoGT;
        private System.Windows.Forms.RichTextBox rPozycjeWczytajValraNex;
        private System.Windows.Forms.RichTextBox rPozycjeWczytajNEXO;
        private System.Windows.Forms.RichTextBox rPozycjeWczytajGT;
        private System.Windows.Forms.RichTextBox rRaport;
        public System.Windows.Forms.DataGridView dgvMaterialy;
        private System.Windows.Forms.RichTextBox rFifoNexo;
    }
}
