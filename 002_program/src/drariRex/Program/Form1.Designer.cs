namespace Program
{
    partial class Form1
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvSerwisGt = new System.Windows.Forms.DataGridView();
            this.rZleceniaSerwisGT = new System.Windows.Forms.RichTextBox();
            this.rZleceniaSerwisNEXO = new System.Windows.Forms.RichTextBox();
            this.rZleceniaSerwisValraNex = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.dgvOptyk = new System.Windows.Forms.DataGridView();
            this.tOptInstynkt = new System.Windows.Forms.TextBox();
            this.chOptDataZamkniecia = new System.Windows.Forms.CheckBox();
            this.cbOptTypPod = new System.Windows.Forms.ComboBox();
            this.cbOptProwadzacy = new System.Windows.Forms.ComboBox();
            this.cbOptWystawil = new System.Windows.Forms.ComboBox();
            this.tOptNumer = new System.Windows.Forms.TextBox();
            this.chOptBezDokumentu = new System.Windows.Forms.CheckBox();
            this.tOptOddzial = new System.Windows.Forms.TextBox();
            this.cbOptStatus = new System.Windows.Forms.ComboBox();
            this.cbOptTyp = new System.Windows.Forms.ComboBox();
            this.dtOptDo = new System.Windows.Forms.DateTimePicker();
            this.dtOptOd = new System.Windows.Forms.DateTimePicker();
            this.laIloscOptyk = new System.Windows.Forms.Label();
            this.chOptKlientZaawansowany = new System.Windows.Forms.CheckBox();
            this.tOptKlient = new System.Windows.Forms.TextBox();
            this.tOptStatusWybrane = new System.Windows.Forms.TextBox();
            this.nrOptykDo = new System.Windows.Forms.NumericUpDown();
            this.nrOptykOd = new System.Windows.Forms.NumericUpDown();
            this.tOptykTowar = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSerwisGt)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOptyk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrOptykDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrOptykOd)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSerwisGt
            // 
            this.dgvSerwisGt.AllowUserToAddRows = false;
            this.dgvSerwisGt.AllowUserToDeleteRows = false;
            this.dgvSerwisGt.AllowUserToOrderColumns = true;
            this.dgvSerwisGt.AllowUserToResizeColumns = false;
            this.dgvSerwisGt.AllowUserToResizeRows = false;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSerwisGt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.dgvSerwisGt.Location = new System.Drawing.Point(0, 0);
            this.dgvSerwisGt.MultiSelect = false;
            this.dgvSerwisGt.Name = "dgvSerwisGt";
            this.dgvSerwisGt.ReadOnly = true;
            this.dgvSerwisGt.RowHeadersVisible = false;
            this.dgvSerwisGt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSerwisGt.ShowEditingIcon = false;
            this.dgvSerwisGt.Size = new System.Drawing.Size(200, 100);
            this.dgvSerwisGt.TabIndex = 8;
            // 
            // rZleceniaSerwisGT
            // 
            this.rZleceniaSerwisGT.BackColor = System.Drawing.SystemColors.Control;
            this.rZleceniaSerwisGT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rZleceniaSerwisGT.CausesValidation = false;
            this.rZleceniaSerwisGT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rZleceniaSerwisGT.DetectUrls = false;
            this.rZleceniaSerwisGT.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rZleceniaSerwisGT.Location = new System.Drawing.Point(0, 197);
            this.rZleceniaSerwisGT.Margin = new System.Windows.Forms.Padding(0);
            this.rZleceniaSerwisGT.Multiline = false;
            this.rZleceniaSerwisGT.Name = "rZleceniaSerwisGT";
            this.rZleceniaSerwisGT.ReadOnly = true;
            this.rZleceniaSerwisGT.Size = new System.Drawing.Size(229, 88);
            this.rZleceniaSerwisGT.TabIndex = 56;
            this.rZleceniaSerwisGT.TabStop = false;
            this.rZleceniaSerwisGT.Text = resources.GetString("rZleceniaSerwisGT.Text");
            this.rZleceniaSerwisGT.Visible = false;
            // 
            // rZleceniaSerwisNEXO
            // 
            this.rZleceniaSerwisNEXO.BackColor = System.Drawing.SystemColors.Control;
            this.rZleceniaSerwisNEXO.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rZleceniaSerwisNEXO.CausesValidation = false;
            this.rZleceniaSerwisNEXO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rZleceniaSerwisNEXO.DetectUrls = false;
            this.rZleceniaSerwisNEXO.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rZleceniaSerwisNEXO.Location = new System.Drawing.Point(231, 197);
            this.rZleceniaSerwisNEXO.Margin = new System.Windows.Forms.Padding(0);
            this.rZleceniaSerwisNEXO.Multiline = false;
            this.rZleceniaSerwisNEXO.Name = "rZleceniaSerwisNEXO";
            this.rZleceniaSerwisNEXO.ReadOnly = true;
            this.rZleceniaSerwisNEXO.Size = new System.Drawing.Size(228, 88);
            this.rZleceniaSerwisNEXO.TabIndex = 57;
            this.rZleceniaSerwisNEXO.TabStop = false;
            this.rZleceniaSerwisNEXO.Text = resources.GetString("rZleceniaSerwisNEXO.Text");
            this.rZleceniaSerwisNEXO.Visible = false;
            // 
            // rZleceniaSerwisValraNex
            // 
            this.rZleceniaSerwisValraNex.BackColor = System.Drawing.SystemColors.Control;
            this.rZleceniaSerwisValraNex.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rZleceniaSerwisValraNex.CausesValidation = false;
            this.rZleceniaSerwisValraNex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rZleceniaSerwisValraNex.DetectUrls = false;
            this.rZleceniaSerwisValraNex.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rZleceniaSerwisValraNex.Location = new System.Drawing.Point(461, 197);
            this.rZleceniaSerwisValraNex.Margin = new System.Windows.Forms.Padding(0);
            this.rZleceniaSerwisValraNex.Multiline = false;
            this.rZleceniaSerwisValraNex.Name = "rZleceniaSerwisValraNex";
            this.rZleceniaSerwisValraNex.ReadOnly = true;
            this.rZleceniaSerwisValraNex.Size = new System.Drawing.Size(231, 88);
            this.rZleceniaSerwisValraNex.TabIndex = 58;
            this.rZleceniaSerwisValraNex.TabStop = false;
            this.rZleceniaSerwisValraNex.Text = resources.GetString("rZleceniaSerwisValraNex.Text");
            this.rZleceniaSerwisValraNex.Visible = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.dgvOptyk, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.tOptInstynkt, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.chOptDataZamkniecia, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.cbOptTypPod, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.cbOptProwadzacy, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.cbOptWystawil, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tOptNumer, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.chOptBezDokumentu, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tOptOddzial, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.cbOptStatus, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.cbOptTyp, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.dtOptDo, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.dtOptOd, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.laIloscOptyk, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.chOptKlientZaawansowany, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tOptKlient, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tOptStatusWybrane, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.nrOptykDo, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.nrOptykOd, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.tOptykTowar, 0, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 5;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(181, 397);
            this.tableLayoutPanel4.TabIndex = 59;
            // 
            // dgvOptyk
            // 
            this.dgvOptyk.AllowUserToAddRows = false;
            this.dgvOptyk.AllowUserToDeleteRows = false;
            this.dgvOptyk.AllowUserToOrderColumns = true;
            this.dgvOptyk.AllowUserToResizeColumns = false;
            this.dgvOptyk.AllowUserToResizeRows = false;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOptyk.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dgvOptyk.Location = new System.Drawing.Point(3, 151);
            this.dgvOptyk.MultiSelect = false;
            this.dgvOptyk.Name = "dgvOptyk";
            this.dgvOptyk.ReadOnly = true;
            this.dgvOptyk.RowHeadersVisible = false;
            this.dgvOptyk.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOptyk.ShowEditingIcon = false;
            this.dgvOptyk.Size = new System.Drawing.Size(175, 243);
            this.dgvOptyk.TabIndex = 50;
            // 
            // tOptInstynkt
            // 
            this.tOptInstynkt.AccessibleName = "filtry_Instynkt";
            this.tOptInstynkt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tOptInstynkt.Location = new System.Drawing.Point(3, 123);
            this.tOptInstynkt.Name = "tOptInstynkt";
            this.tOptInstynkt.Size = new System.Drawing.Size(175, 21);
            this.tOptInstynkt.TabIndex = 47;
            this.tOptInstynkt.Text = "zgłoszenie, opis, uwagi, pola własne";
            // 
            // chOptDataZamkniecia
            // 
            this.chOptDataZamkniecia.AccessibleName = "filtry_DataZ";
            this.chOptDataZamkniecia.AutoSize = true;
            this.chOptDataZamkniecia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chOptDataZamkniecia.Location = new System.Drawing.Point(3, 3);
            this.chOptDataZamkniecia.Name = "chOptDataZamkniecia";
            this.chOptDataZamkniecia.Size = new System.Drawing.Size(175, 15);
            this.chOptDataZamkniecia.TabIndex = 59;
            this.chOptDataZamkniecia.Text = "Wg daty zam.";
            this.chOptDataZamkniecia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chOptDataZamkniecia.UseVisualStyleBackColor = true;
            // 
            // cbOptTypPod
            // 
            this.cbOptTypPod.AccessibleName = "filtry_TypPod";
            this.cbOptTypPod.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbOptTypPod.Items.AddRange(new object[] {
            "Podtyp - Wszystkie"});
            this.cbOptTypPod.Location = new System.Drawing.Point(3, 3);
            this.cbOptTypPod.Name = "cbOptTypPod";
            this.cbOptTypPod.Size = new System.Drawing.Size(175, 21);
            this.cbOptTypPod.TabIndex = 44;
            // 
            // cbOptProwadzacy
            // 
            this.cbOptProwadzacy.AccessibleName = "filtry_Prowadzacy";
            this.cbOptProwadzacy.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbOptProwadzacy.Items.AddRange(new object[] {
            " Prowadzący - dowolny"});
            this.cbOptProwadzacy.Location = new System.Drawing.Point(3, 3);
            this.cbOptProwadzacy.Name = "cbOptProwadzacy";
            this.cbOptProwadzacy.Size = new System.Drawing.Size(175, 21);
            this.cbOptProwadzacy.TabIndex = 48;
            // 
            // cbOptWystawil
            // 
            this.cbOptWystawil.AccessibleName = "filtry_Wystawil";
            this.cbOptWystawil.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbOptWystawil.Items.AddRange(new object[] {
            " Wystawił - dowolny"});
            this.cbOptWystawil.Location = new System.Drawing.Point(3, 3);
            this.cbOptWystawil.Name = "cbOptWystawil";
            this.cbOptWystawil.Size = new System.Drawing.Size(175, 21);
            this.cbOptWystawil.TabIndex = 41;
            // 
            // tOptNumer
            // 
            this.tOptNumer.AccessibleName = "filtry_Numer";
            this.tOptNumer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tOptNumer.Location = new System.Drawing.Point(3, 3);
            this.tOptNumer.Name = "tOptNumer";
            this.tOptNumer.Size = new System.Drawing.Size(175, 21);
            this.tOptNumer.TabIndex = 42;
            // 
            // chOptBezDokumentu
            // 
            this.chOptBezDokumentu.AccessibleName = "filtry_BezWystawionyc";
            this.chOptBezDokumentu.AutoSize = true;
            this.chOptBezDokumentu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chOptBezDokumentu.Location = new System.Drawing.Point(3, 3);
            this.chOptBezDokumentu.Name = "chOptBezDokumentu";
            this.chOptBezDokumentu.Size = new System.Drawing.Size(175, 15);
            this.chOptBezDokumentu.TabIndex = 45;
            this.chOptBezDokumentu.Text = "Bez wystawionych dok.";
            this.chOptBezDokumentu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chOptBezDokumentu.UseVisualStyleBackColor = true;
            // 
            // tOptOddzial
            // 
            this.tOptOddzial.AccessibleName = "filtry_Oddzial";
            this.tOptOddzial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tOptOddzial.Location = new System.Drawing.Point(3, 3);
            this.tOptOddzial.Name = "tOptOddzial";
            this.tOptOddzial.Size = new System.Drawing.Size(175, 21);
            this.tOptOddzial.TabIndex = 36;
            // 
            // cbOptStatus
            // 
            this.cbOptStatus.AccessibleName = "filtry_Status";
            this.cbOptStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbOptStatus.Items.AddRange(new object[] {
            " Wszystkie",
            " * Wybrane",
            "do wyceny",
            "zarezerwowane części",
            "oczekuje na towar",
            "wycenione",
            "do uzgodnienia",
            "zatwierdzone przez klienta",
            "lista zadań",
            "realizacja usług",
            "na serwisie",
            "lista zadań",
            "realizacja usług",
            "zrealizowane",
            "do wystawienia",
            "wystawione",
            "odebrane",
            "anulowane",
            "oczekuje na towar",
            "potencjalny",
            "opłacone usługi",
            "oczekuje na raport",
            "naprawiony",
            "nienaprawiony",
            "oczekuje na decyzję",
            "do zrealizowania przez dostawcę",
            "zrealizowane przez dostawcę",
            "do zreklamowania u dostawcy",
            "zreklamowane u dostawcy",
            "oczekuje na odp. od dostawcy",
            "nie zreklamowane u dostawcy",
            "odebrane od dostawcy",
            "odebrane od klienta",
            "w serwisie partnerskim",
            "do odebrania od dostawcy"});
            this.cbOptStatus.Location = new System.Drawing.Point(3, 61);
            this.cbOptStatus.Name = "cbOptStatus";
            this.cbOptStatus.Size = new System.Drawing.Size(175, 21);
            this.cbOptStatus.TabIndex = 46;
            this.cbOptStatus.Text = " Wszystkie";
            // 
            // cbOptTyp
            // 
            this.cbOptTyp.AccessibleName = "filtry_Typ";
            this.cbOptTyp.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbOptTyp.Items.AddRange(new object[] {
            " Wszystkie",
            "serwis GT",
            "serwis NEXO",
            "serwis NEXO NET",
            "serwis zis",
            "serwis ZIS NET",
            "serwis ST36",
            "serwis Optica",
            "optyk",
            "pc",
            "pc NET",
            "pos",
            "pos NET",
            "usługi zewnętrzne",
            "urządzenia",
            "załadunek / dostawa / przewóz",
            "załadunek / przewóz",
            "załadunek / dostawa",
            "zadania w biurze",
            "mobilnie",
            "mobilnie GT",
            "mobilnie nexo",
            "mobilnie pc",
            "mobilny pc net",
            "projekty robocze",
            "narzędzia wirtualne",
            "produkcja",
            "telefonia",
            "telefonia NET",
            "Jedyny serwis"});
            this.cbOptTyp.Location = new System.Drawing.Point(3, 3);
            this.cbOptTyp.Name = "cbOptTyp";
            this.cbOptTyp.Size = new System.Drawing.Size(175, 21);
            this.cbOptTyp.TabIndex = 40;
            this.cbOptTyp.Text = " Wszystkie";
            // 
            // dtOptDo
            // 
            this.dtOptDo.AccessibleName = "filtry_DataDo";
            this.dtOptDo.Dock = System.Windows.Forms.DockStyle.Right;
            this.dtOptDo.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtOptDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtOptDo.Location = new System.Drawing.Point(130, 3);
            this.dtOptDo.Name = "dtOptDo";
            this.dtOptDo.Size = new System.Drawing.Size(48, 20);
            this.dtOptDo.TabIndex = 53;
            // 
            // dtOptOd
            // 
            this.dtOptOd.AccessibleName = "filtry_DataOd";
            this.dtOptOd.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtOptOd.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtOptOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtOptOd.Location = new System.Drawing.Point(3, 3);
            this.dtOptOd.Name = "dtOptOd";
            this.dtOptOd.Size = new System.Drawing.Size(61, 20);
            this.dtOptOd.TabIndex = 38;
            // 
            // laIloscOptyk
            // 
            this.laIloscOptyk.AutoSize = true;
            this.tableLayoutPanel4.SetColumnSpan(this.laIloscOptyk, 4);
            this.laIloscOptyk.Location = new System.Drawing.Point(3, 108);
            this.laIloscOptyk.Name = "laIloscOptyk";
            this.laIloscOptyk.Padding = new System.Windows.Forms.Padding(5);
            this.laIloscOptyk.Size = new System.Drawing.Size(51, 23);
            this.laIloscOptyk.TabIndex = 54;
            this.laIloscOptyk.Text = "Ilość: 15";
            // 
            // chOptKlientZaawansowany
            // 
            this.chOptKlientZaawansowany.AccessibleName = "filtry_KlientZa";
            this.chOptKlientZaawansowany.AutoSize = true;
            this.chOptKlientZaawansowany.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chOptKlientZaawansowany.Location = new System.Drawing.Point(3, 3);
            this.chOptKlientZaawansowany.Name = "chOptKlientZaawansowany";
            this.chOptKlientZaawansowany.Size = new System.Drawing.Size(175, 15);
            this.chOptKlientZaawansowany.TabIndex = 58;
            this.chOptKlientZaawansowany.Text = "Klient zaawans.";
            this.chOptKlientZaawansowany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chOptKlientZaawansowany.UseVisualStyleBackColor = true;
            // 
            // tOptKlient
            // 
            this.tOptKlient.AccessibleName = "filtry_Klient";
            this.tOptKlient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tOptKlient.Location = new System.Drawing.Point(3, 3);
            this.tOptKlient.Name = "tOptKlient";
            this.tOptKlient.Size = new System.Drawing.Size(175, 21);
            this.tOptKlient.TabIndex = 43;
            // 
            // tOptStatusWybrane
            // 
            this.tOptStatusWybrane.AccessibleName = "filtry_StatusWybrane";
            this.tOptStatusWybrane.BackColor = System.Drawing.SystemColors.Info;
            this.tableLayoutPanel4.SetColumnSpan(this.tOptStatusWybrane, 4);
            this.tOptStatusWybrane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tOptStatusWybrane.Location = new System.Drawing.Point(3, 87);
            this.tOptStatusWybrane.Multiline = true;
            this.tOptStatusWybrane.Name = "tOptStatusWybrane";
            this.tOptStatusWybrane.ReadOnly = true;
            this.tOptStatusWybrane.Size = new System.Drawing.Size(175, 15);
            this.tOptStatusWybrane.TabIndex = 57;
            this.tOptStatusWybrane.Visible = false;
            // 
            // nrOptykDo
            // 
            this.nrOptykDo.AccessibleName = "filtry_WartoscDo";
            this.nrOptykDo.Dock = System.Windows.Forms.DockStyle.Right;
            this.nrOptykDo.Location = new System.Drawing.Point(130, 126);
            this.nrOptykDo.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.nrOptykDo.Name = "nrOptykDo";
            this.nrOptykDo.Size = new System.Drawing.Size(48, 21);
            this.nrOptykDo.TabIndex = 49;
            this.nrOptykDo.ThousandsSeparator = true;
            // 
            // nrOptykOd
            // 
            this.nrOptykOd.AccessibleName = "filtry_WartoscOd";
            this.nrOptykOd.Dock = System.Windows.Forms.DockStyle.Left;
            this.nrOptykOd.Location = new System.Drawing.Point(3, 126);
            this.nrOptykOd.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.nrOptykOd.Name = "nrOptykOd";
            this.nrOptykOd.Size = new System.Drawing.Size(61, 21);
            this.nrOptykOd.TabIndex = 39;
            this.nrOptykOd.ThousandsSeparator = true;
            // 
            // tOptykTowar
            // 
            this.tOptykTowar.AccessibleName = "filtry_Towar";
            this.tOptykTowar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tOptykTowar.Location = new System.Drawing.Point(3, 63);
            this.tOptykTowar.Name = "tOptykTowar";
            this.tOptykTowar.Size = new System.Drawing.Size(175, 21);
            this.tOptykTowar.TabIndex = 55;
            // 
            // Form1
            // 
            this.AccessibleName = "Optyk";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 397);
            this.Controls.Add(this.tableLayoutPanel4);
            this.Controls.Add(this.rZleceniaSerwisValraNex);
            this.Controls.Add(this.rZleceniaSerwisNEXO);
            this.Controls.Add(this.rZleceniaSerwisGT);
            this.Controls.Add(this.dgvSerwisGt);
            this.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSerwisGt)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOptyk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrOptykDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrOptykOd)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private string polacz;
        private System.Windows.Forms.DataGridView dgvSerwisGt;
        private System.Windows.Forms.RichTextBox rZleceniaSerwisGT;
        private System.Windows.Forms.RichTextBox rZleceniaSerwisNEXO;
        private System.Windows.Forms.RichTextBox rZleceniaSerwisValraNex;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.DataGridView dgvOptyk;
        private System.Windows.Forms.TextBox tOptInstynkt;
        private System.Windows.Forms.CheckBox chOptDataZamkniecia;
        private System.Windows.Forms.ComboBox cbOptTypPod;
        private System.Windows.Forms.ComboBox cbOptProwadzacy;
        private System.Windows.Forms.ComboBox cbOptWystawil;
        private System.Windows.Forms.TextBox tOptNumer;
        public System.Windows.Forms.CheckBox chOptBezDokumentu;
        private System.Windows.Forms.TextBox tOptOddzial;
        private System.Windows.Forms.ComboBox cbOptStatus;
        private System.Windows.Forms.ComboBox cbOptTyp;
        private System.Windows.Forms.DateTimePicker dtOptDo;
        private System.Windows.Forms.DateTimePicker dtOptOd;
        private System.Windows.Forms.Label laIloscOptyk;
        private System.Windows.Forms.CheckBox chOptKlientZaawansowany;
        private System.Windows.Forms.TextBox tOptKlient;
        private System.Windows.Forms.TextBox tOptStatusWybrane;
        private System.Windows.Forms.NumericUpDown nrOptykDo;
        private System.Windows.Forms.NumericUpDown nrOptykOd;
        private System.Windows.Forms.TextBox tOptykTowar;
    }
}
