using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Program
{
    public partial class fvRozlicz 
    {
        private DataGridView dgvNaglowek;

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

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fvRozlicz));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvNaglowek = new System.Windows.Forms.DataGridView();
            this.rNaglowekFvWczytajValraNex = new System.Windows.Forms.RichTextBox();
            this.btZapisz = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.lbDokument = new System.Windows.Forms.Label();
            this.lbWartosc = new System.Windows.Forms.Label();
            this.lbZaplacono = new System.Windows.Forms.Label();
            this.nrPlatnoscZaplaconoGotowkaPo = new System.Windows.Forms.NumericUpDown();
            this.nrPlatnoscZaplaconoKarta = new System.Windows.Forms.NumericUpDown();
            this.nrPlatnoscZaplaconoPrzelew = new System.Windows.Forms.NumericUpDown();
            this.nrPlatnoscPozostaje = new System.Windows.Forms.NumericUpDown();
            this.nrPlatnoscZaplacono = new System.Windows.Forms.NumericUpDown();
            this.lbPozostaje = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btWstawGotowka = new System.Windows.Forms.Button();
            this.btWstawPrzelew = new System.Windows.Forms.Button();
            this.btWstawKarta = new System.Windows.Forms.Button();
            this.dtDataRozliczenia = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.rZapiszRozliczenia = new System.Windows.Forms.RichTextBox();
            this.lbTermin = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.chVat = new System.Windows.Forms.CheckBox();
            this.nrPlatnoscZaplaconoPrzelewVat = new System.Windows.Forms.NumericUpDown();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvHistoria = new System.Windows.Forms.DataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.liUsunRozliczenie = new System.Windows.Forms.LinkLabel();
            this.rRozliczeniaAktualizuj = new System.Windows.Forms.RichTextBox();
            this.liDrukujTabele = new System.Windows.Forms.LinkLabel();
            this.liDrukuj = new System.Windows.Forms.LinkLabel();
            this.liPopraw = new System.Windows.Forms.LinkLabel();
            this.cbKategoria = new System.Windows.Forms.ComboBox();
            this.label82 = new System.Windows.Forms.Label();
            this.btDopelnijKarta = new System.Windows.Forms.Button();
            this.btDopelnijPrzelew = new System.Windows.Forms.Button();
            this.btDopelnijGotowka = new System.Windows.Forms.Button();
            this.textUwagi = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaglowek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPlatnoscZaplaconoGotowkaPo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPlatnoscZaplaconoKarta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPlatnoscZaplaconoPrzelew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPlatnoscPozostaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPlatnoscZaplacono)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrPlatnoscZaplaconoPrzelewVat)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistoria)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvNaglowek
            // 
            this.dgvNaglowek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNaglowek.Location = new System.Drawing.Point(442, 97);
            this.dgvNaglowek.Name = "dgvNaglowek";
            this.dgvNaglowek.Size = new System.Drawing.Size(153, 67);
            this.dgvNaglowek.TabIndex = 0;
            this.dgvNaglowek.Visible = false;
            // 
            // rNaglowekFvWczytajValraNex
            // 
            this.rNaglowekFvWczytajValraNex.Location = new System.Drawing.Point(478, 17);
            this.rNaglowekFvWczytajValraNex.Name = "rNaglowekFvWczytajValraNex";
            this.rNaglowekFvWczytajValraNex.Size = new System.Drawing.Size(117, 74);
            this.rNaglowekFvWczytajValraNex.TabIndex = 22;
            this.rNaglowekFvWczytajValraNex.Text = resources.GetString("rNaglowekFvWczytajValraNex.Text");
            this.rNaglowekFvWczytajValraNex.Visible = false;
            // 
            // btZapisz
            // 
            this.btZapisz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btZapisz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btZapisz.Image = global::Program.Properties.Resources.ok15_16;
            this.btZapisz.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btZapisz.Location = new System.Drawing.Point(556, 266);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(104, 23);
            this.btZapisz.TabIndex = 24;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.UseVisualStyleBackColor = false;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.Location = new System.Drawing.Point(666, 266);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(75, 23);
            this.button8.TabIndex = 23;
            this.button8.Text = "Anuluj";
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // lbDokument
            // 
            this.lbDokument.AutoSize = true;
            this.lbDokument.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbDokument.ForeColor = System.Drawing.Color.Navy;
            this.lbDokument.Location = new System.Drawing.Point(4, 5);
            this.lbDokument.Name = "lbDokument";
            this.lbDokument.Size = new System.Drawing.Size(87, 20);
            this.lbDokument.TabIndex = 25;
            this.lbDokument.Text = "Dokument:";
            // 
            // lbWartosc
            // 
            this.lbWartosc.AutoSize = true;
            this.lbWartosc.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbWartosc.ForeColor = System.Drawing.Color.Navy;
            this.lbWartosc.Location = new System.Drawing.Point(4, 32);
            this.lbWartosc.Name = "lbWartosc";
            this.lbWartosc.Size = new System.Drawing.Size(76, 20);
            this.lbWartosc.TabIndex = 26;
            this.lbWartosc.Text = "Wartość: ";
            // 
            // lbZaplacono
            // 
            this.lbZaplacono.AutoSize = true;
            this.lbZaplacono.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbZaplacono.ForeColor = System.Drawing.Color.Navy;
            this.lbZaplacono.Location = new System.Drawing.Point(4, 53);
            this.lbZaplacono.Name = "lbZaplacono";
            this.lbZaplacono.Size = new System.Drawing.Size(93, 20);
            this.lbZaplacono.TabIndex = 27;
            this.lbZaplacono.Text = "Zapłacono: ";
            // 
            // nrPlatnoscZaplaconoGotowkaPo
            // 
            this.nrPlatnoscZaplaconoGotowkaPo.DecimalPlaces = 2;
            this.nrPlatnoscZaplaconoGotowkaPo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nrPlatnoscZaplaconoGotowkaPo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.nrPlatnoscZaplaconoGotowkaPo.Location = new System.Drawing.Point(252, 181);
            this.nrPlatnoscZaplaconoGotowkaPo.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nrPlatnoscZaplaconoGotowkaPo.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.nrPlatnoscZaplaconoGotowkaPo.Name = "nrPlatnoscZaplaconoGotowkaPo";
            this.nrPlatnoscZaplaconoGotowkaPo.Size = new System.Drawing.Size(92, 20);
            this.nrPlatnoscZaplaconoGotowkaPo.TabIndex = 84;
            this.nrPlatnoscZaplaconoGotowkaPo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nrPlatnoscZaplaconoGotowkaPo.Validated += new System.EventHandler(this.nrPlatnoscZaplaconoGotowkaPo_Validated);
            this.nrPlatnoscZaplaconoGotowkaPo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nrPlatnoscZaplaconoGotowkaPo_MouseClick);
            // 
            // nrPlatnoscZaplaconoKarta
            // 
            this.nrPlatnoscZaplaconoKarta.DecimalPlaces = 2;
            this.nrPlatnoscZaplaconoKarta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nrPlatnoscZaplaconoKarta.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.nrPlatnoscZaplaconoKarta.Location = new System.Drawing.Point(252, 233);
            this.nrPlatnoscZaplaconoKarta.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nrPlatnoscZaplaconoKarta.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.nrPlatnoscZaplaconoKarta.Name = "nrPlatnoscZaplaconoKarta";
            this.nrPlatnoscZaplaconoKarta.Size = new System.Drawing.Size(92, 20);
            this.nrPlatnoscZaplaconoKarta.TabIndex = 87;
            this.nrPlatnoscZaplaconoKarta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nrPlatnoscZaplaconoKarta.Validated += new System.EventHandler(this.nrPlatnoscZaplaconoKarta_Validated);
            this.nrPlatnoscZaplaconoKarta.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nrPlatnoscZaplaconoKarta_MouseClick);
            // 
            // nrPlatnoscZaplaconoPrzelew
            // 
            this.nrPlatnoscZaplaconoPrzelew.DecimalPlaces = 2;
            this.nrPlatnoscZaplaconoPrzelew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nrPlatnoscZaplaconoPrzelew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.nrPlatnoscZaplaconoPrzelew.Location = new System.Drawing.Point(252, 207);
            this.nrPlatnoscZaplaconoPrzelew.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nrPlatnoscZaplaconoPrzelew.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.nrPlatnoscZaplaconoPrzelew.Name = "nrPlatnoscZaplaconoPrzelew";
            this.nrPlatnoscZaplaconoPrzelew.Size = new System.Drawing.Size(92, 20);
            this.nrPlatnoscZaplaconoPrzelew.TabIndex = 85;
            this.nrPlatnoscZaplaconoPrzelew.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nrPlatnoscZaplaconoPrzelew.Validated += new System.EventHandler(this.nrPlatnoscZaplaconoPrzelew_Validated);
            this.nrPlatnoscZaplaconoPrzelew.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nrPlatnoscZaplaconoPrzelew_MouseClick);
            // 
            // nrPlatnoscPozostaje
            // 
            this.nrPlatnoscPozostaje.DecimalPlaces = 2;
            this.nrPlatnoscPozostaje.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nrPlatnoscPozostaje.ForeColor = System.Drawing.Color.Red;
            this.nrPlatnoscPozostaje.Location = new System.Drawing.Point(122, 32);
            this.nrPlatnoscPozostaje.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nrPlatnoscPozostaje.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.nrPlatnoscPozostaje.Name = "nrPlatnoscPozostaje";
            this.nrPlatnoscPozostaje.ReadOnly = true;
            this.nrPlatnoscPozostaje.Size = new System.Drawing.Size(68, 20);
            this.nrPlatnoscPozostaje.TabIndex = 81;
            this.nrPlatnoscPozostaje.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nrPlatnoscPozostaje.Visible = false;
            // 
            // nrPlatnoscZaplacono
            // 
            this.nrPlatnoscZaplacono.DecimalPlaces = 2;
            this.nrPlatnoscZaplacono.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nrPlatnoscZaplacono.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.nrPlatnoscZaplacono.Location = new System.Drawing.Point(122, 8);
            this.nrPlatnoscZaplacono.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nrPlatnoscZaplacono.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.nrPlatnoscZaplacono.Name = "nrPlatnoscZaplacono";
            this.nrPlatnoscZaplacono.ReadOnly = true;
            this.nrPlatnoscZaplacono.Size = new System.Drawing.Size(68, 20);
            this.nrPlatnoscZaplacono.TabIndex = 80;
            this.nrPlatnoscZaplacono.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nrPlatnoscZaplacono.Visible = false;
            // 
            // lbPozostaje
            // 
            this.lbPozostaje.AutoSize = true;
            this.lbPozostaje.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbPozostaje.ForeColor = System.Drawing.Color.Navy;
            this.lbPozostaje.Location = new System.Drawing.Point(4, 76);
            this.lbPozostaje.Name = "lbPozostaje";
            this.lbPozostaje.Size = new System.Drawing.Size(98, 20);
            this.lbPozostaje.TabIndex = 85;
            this.lbPozostaje.Text = "Pozostaje: ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Location = new System.Drawing.Point(169, 181);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 20);
            this.label4.TabIndex = 89;
            this.label4.Text = "Gotówka:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.ForeColor = System.Drawing.Color.Navy;
            this.label5.Location = new System.Drawing.Point(350, 207);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 20);
            this.label5.TabIndex = 90;
            this.label5.Text = "w tym VAT:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.ForeColor = System.Drawing.Color.Navy;
            this.label6.Location = new System.Drawing.Point(127, 233);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(119, 20);
            this.label6.TabIndex = 91;
            this.label6.Text = "Karta płatnicza:";
            // 
            // btWstawGotowka
            // 
            this.btWstawGotowka.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.btWstawGotowka.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btWstawGotowka.Location = new System.Drawing.Point(556, 178);
            this.btWstawGotowka.Name = "btWstawGotowka";
            this.btWstawGotowka.Size = new System.Drawing.Size(104, 23);
            this.btWstawGotowka.TabIndex = 92;
            this.btWstawGotowka.Text = "Wstaw całość";
            this.btWstawGotowka.UseVisualStyleBackColor = false;
            this.btWstawGotowka.Click += new System.EventHandler(this.btWstawGotowka_Click);
            // 
            // btWstawPrzelew
            // 
            this.btWstawPrzelew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.btWstawPrzelew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btWstawPrzelew.Location = new System.Drawing.Point(556, 204);
            this.btWstawPrzelew.Name = "btWstawPrzelew";
            this.btWstawPrzelew.Size = new System.Drawing.Size(104, 23);
            this.btWstawPrzelew.TabIndex = 93;
            this.btWstawPrzelew.Text = "Wstaw całość";
            this.btWstawPrzelew.UseVisualStyleBackColor = false;
            this.btWstawPrzelew.Click += new System.EventHandler(this.btWstawPrzelew_Click);
            // 
            // btWstawKarta
            // 
            this.btWstawKarta.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.btWstawKarta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btWstawKarta.Location = new System.Drawing.Point(556, 230);
            this.btWstawKarta.Name = "btWstawKarta";
            this.btWstawKarta.Size = new System.Drawing.Size(104, 23);
            this.btWstawKarta.TabIndex = 94;
            this.btWstawKarta.Text = "Wstaw całość";
            this.btWstawKarta.UseVisualStyleBackColor = false;
            this.btWstawKarta.Click += new System.EventHandler(this.btWstawKarta_Click);
            // 
            // dtDataRozliczenia
            // 
            this.dtDataRozliczenia.CustomFormat = "yyyyMMdd";
            this.dtDataRozliczenia.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDataRozliczenia.Location = new System.Drawing.Point(252, 155);
            this.dtDataRozliczenia.Name = "dtDataRozliczenia";
            this.dtDataRozliczenia.Size = new System.Drawing.Size(92, 20);
            this.dtDataRozliczenia.TabIndex = 95;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.ForeColor = System.Drawing.Color.Navy;
            this.label7.Location = new System.Drawing.Point(198, 155);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 20);
            this.label7.TabIndex = 96;
            this.label7.Text = "Data:";
            // 
            // rZapiszRozliczenia
            // 
            this.rZapiszRozliczenia.Location = new System.Drawing.Point(556, 43);
            this.rZapiszRozliczenia.Name = "rZapiszRozliczenia";
            this.rZapiszRozliczenia.Size = new System.Drawing.Size(117, 74);
            this.rZapiszRozliczenia.TabIndex = 97;
            this.rZapiszRozliczenia.Text = resources.GetString("rZapiszRozliczenia.Text");
            this.rZapiszRozliczenia.Visible = false;
            // 
            // lbTermin
            // 
            this.lbTermin.AutoSize = true;
            this.lbTermin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbTermin.ForeColor = System.Drawing.Color.Navy;
            this.lbTermin.Location = new System.Drawing.Point(4, 97);
            this.lbTermin.Name = "lbTermin";
            this.lbTermin.Size = new System.Drawing.Size(65, 20);
            this.lbTermin.TabIndex = 98;
            this.lbTermin.Text = "Termin: ";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 325F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(752, 598);
            this.tableLayoutPanel1.TabIndex = 99;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.chVat);
            this.panel1.Controls.Add(this.nrPlatnoscZaplaconoPrzelewVat);
            this.panel1.Controls.Add(this.rZapiszRozliczenia);
            this.panel1.Controls.Add(this.dgvNaglowek);
            this.panel1.Controls.Add(this.rRozliczeniaAktualizuj);
            this.panel1.Controls.Add(this.rNaglowekFvWczytajValraNex);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.textUwagi);
            this.panel1.Controls.Add(this.btDopelnijKarta);
            this.panel1.Controls.Add(this.btDopelnijPrzelew);
            this.panel1.Controls.Add(this.btDopelnijGotowka);
            this.panel1.Controls.Add(this.cbKategoria);
            this.panel1.Controls.Add(this.label82);
            this.panel1.Controls.Add(this.nrPlatnoscZaplacono);
            this.panel1.Controls.Add(this.nrPlatnoscPozostaje);
            this.panel1.Controls.Add(this.liPopraw);
            this.panel1.Controls.Add(this.liDrukujTabele);
            this.panel1.Controls.Add(this.liDrukuj);
            this.panel1.Controls.Add(this.lbDokument);
            this.panel1.Controls.Add(this.lbTermin);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.button8);
            this.panel1.Controls.Add(this.dtDataRozliczenia);
            this.panel1.Controls.Add(this.btZapisz);
            this.panel1.Controls.Add(this.btWstawKarta);
            this.panel1.Controls.Add(this.lbWartosc);
            this.panel1.Controls.Add(this.btWstawPrzelew);
            this.panel1.Controls.Add(this.lbZaplacono);
            this.panel1.Controls.Add(this.btWstawGotowka);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.nrPlatnoscZaplaconoPrzelew);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.nrPlatnoscZaplaconoKarta);
            this.panel1.Controls.Add(this.nrPlatnoscZaplaconoGotowkaPo);
            this.panel1.Controls.Add(this.lbPozostaje);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(746, 294);
            this.panel1.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label10.ForeColor = System.Drawing.Color.Navy;
            this.label10.Location = new System.Drawing.Point(178, 207);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 20);
            this.label10.TabIndex = 221;
            this.label10.Text = "Przelew:";
            // 
            // chVat
            // 
            this.chVat.AutoSize = true;
            this.chVat.Location = new System.Drawing.Point(439, 211);
            this.chVat.Name = "chVat";
            this.chVat.Size = new System.Drawing.Size(15, 14);
            this.chVat.TabIndex = 220;
            this.chVat.UseVisualStyleBackColor = true;
            this.chVat.CheckedChanged += new System.EventHandler(this.chVat_CheckedChanged);
            // 
            // nrPlatnoscZaplaconoPrzelewVat
            // 
            this.nrPlatnoscZaplaconoPrzelewVat.DecimalPlaces = 2;
            this.nrPlatnoscZaplaconoPrzelewVat.Enabled = false;
            this.nrPlatnoscZaplaconoPrzelewVat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nrPlatnoscZaplaconoPrzelewVat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.nrPlatnoscZaplaconoPrzelewVat.Location = new System.Drawing.Point(458, 207);
            this.nrPlatnoscZaplaconoPrzelewVat.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nrPlatnoscZaplaconoPrzelewVat.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.nrPlatnoscZaplaconoPrzelewVat.Name = "nrPlatnoscZaplaconoPrzelewVat";
            this.nrPlatnoscZaplaconoPrzelewVat.Size = new System.Drawing.Size(92, 20);
            this.nrPlatnoscZaplaconoPrzelewVat.TabIndex = 86;
            this.nrPlatnoscZaplaconoPrzelewVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nrPlatnoscZaplaconoPrzelewVat.Validated += new System.EventHandler(this.nrPlatnoscZaplaconoPrzelewVat_Validated);
            this.nrPlatnoscZaplaconoPrzelewVat.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nrPlatnoscZaplaconoPrzelewVat_MouseClick);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.dgvHistoria);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 303);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(746, 262);
            this.panel2.TabIndex = 1;
            // 
            // dgvHistoria
            // 
            this.dgvHistoria.AllowUserToAddRows = false;
            this.dgvHistoria.AllowUserToDeleteRows = false;
            this.dgvHistoria.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHistoria.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHistoria.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvHistoria.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvHistoria.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvHistoria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHistoria.Location = new System.Drawing.Point(0, 0);
            this.dgvHistoria.Name = "dgvHistoria";
            this.dgvHistoria.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHistoria.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvHistoria.RowHeadersWidth = 25;
            this.dgvHistoria.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHistoria.Size = new System.Drawing.Size(744, 260);
            this.dgvHistoria.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.linkLabel1);
            this.panel3.Controls.Add(this.liUsunRozliczenie);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 571);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(746, 24);
            this.panel3.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.ForeColor = System.Drawing.Color.Navy;
            this.label8.Location = new System.Drawing.Point(641, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 12);
            this.label8.TabIndex = 113;
            this.label8.Text = "Zapisz ustawienia tabeli";
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(95, 5);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(88, 13);
            this.linkLabel1.TabIndex = 103;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Usuń powiązanie";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // liUsunRozliczenie
            // 
            this.liUsunRozliczenie.AutoSize = true;
            this.liUsunRozliczenie.Location = new System.Drawing.Point(5, 5);
            this.liUsunRozliczenie.Name = "liUsunRozliczenie";
            this.liUsunRozliczenie.Size = new System.Drawing.Size(82, 13);
            this.liUsunRozliczenie.TabIndex = 102;
            this.liUsunRozliczenie.TabStop = true;
            this.liUsunRozliczenie.Text = "Usuń dokument";
            this.liUsunRozliczenie.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liUsunRozliczenie_LinkClicked);
            // 
            // rRozliczeniaAktualizuj
            // 
            this.rRozliczeniaAktualizuj.Location = new System.Drawing.Point(501, 8);
            this.rRozliczeniaAktualizuj.Name = "rRozliczeniaAktualizuj";
            this.rRozliczeniaAktualizuj.Size = new System.Drawing.Size(117, 97);
            this.rRozliczeniaAktualizuj.TabIndex = 99;
            this.rRozliczeniaAktualizuj.Text = resources.GetString("rRozliczeniaAktualizuj.Text");
            this.rRozliczeniaAktualizuj.Visible = false;
            // 
            // liDrukujTabele
            // 
            this.liDrukujTabele.AutoSize = true;
            this.liDrukujTabele.Location = new System.Drawing.Point(97, 271);
            this.liDrukujTabele.Name = "liDrukujTabele";
            this.liDrukujTabele.Size = new System.Drawing.Size(70, 13);
            this.liDrukujTabele.TabIndex = 101;
            this.liDrukujTabele.TabStop = true;
            this.liDrukujTabele.Text = "Drukuj tabelę";
            this.liDrukujTabele.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liDrukujTabele_LinkClicked);
            // 
            // liDrukuj
            // 
            this.liDrukuj.AutoSize = true;
            this.liDrukuj.Location = new System.Drawing.Point(53, 271);
            this.liDrukuj.Name = "liDrukuj";
            this.liDrukuj.Size = new System.Drawing.Size(38, 13);
            this.liDrukuj.TabIndex = 100;
            this.liDrukuj.TabStop = true;
            this.liDrukuj.Text = "Drukuj";
            this.liDrukuj.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liDrukuj_LinkClicked);
            // 
            // liPopraw
            // 
            this.liPopraw.AutoSize = true;
            this.liPopraw.Location = new System.Drawing.Point(4, 271);
            this.liPopraw.Name = "liPopraw";
            this.liPopraw.Size = new System.Drawing.Size(43, 13);
            this.liPopraw.TabIndex = 103;
            this.liPopraw.TabStop = true;
            this.liPopraw.Text = "Popraw";
            this.liPopraw.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liPopraw_LinkClicked);
            // 
            // cbKategoria
            // 
            this.cbKategoria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKategoria.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbKategoria.ForeColor = System.Drawing.Color.Navy;
            this.cbKategoria.FormattingEnabled = true;
            this.cbKategoria.Location = new System.Drawing.Point(442, 3);
            this.cbKategoria.Name = "cbKategoria";
            this.cbKategoria.Size = new System.Drawing.Size(299, 24);
            this.cbKategoria.TabIndex = 214;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label82.ForeColor = System.Drawing.Color.Navy;
            this.label82.Location = new System.Drawing.Point(355, 5);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(81, 20);
            this.label82.TabIndex = 213;
            this.label82.Text = "Kategoria:";
            this.label82.Click += new System.EventHandler(this.label82_Click);
            // 
            // btDopelnijKarta
            // 
            this.btDopelnijKarta.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btDopelnijKarta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDopelnijKarta.Location = new System.Drawing.Point(666, 230);
            this.btDopelnijKarta.Name = "btDopelnijKarta";
            this.btDopelnijKarta.Size = new System.Drawing.Size(75, 23);
            this.btDopelnijKarta.TabIndex = 217;
            this.btDopelnijKarta.Text = "Dopełnij";
            this.btDopelnijKarta.UseVisualStyleBackColor = false;
            this.btDopelnijKarta.Click += new System.EventHandler(this.btDopelnijKarta_Click);
            // 
            // btDopelnijPrzelew
            // 
            this.btDopelnijPrzelew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btDopelnijPrzelew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDopelnijPrzelew.Location = new System.Drawing.Point(666, 204);
            this.btDopelnijPrzelew.Name = "btDopelnijPrzelew";
            this.btDopelnijPrzelew.Size = new System.Drawing.Size(75, 23);
            this.btDopelnijPrzelew.TabIndex = 216;
            this.btDopelnijPrzelew.Text = "Dopełnij";
            this.btDopelnijPrzelew.UseVisualStyleBackColor = false;
            this.btDopelnijPrzelew.Click += new System.EventHandler(this.btDopelnijPrzelew_Click);
            // 
            // btDopelnijGotowka
            // 
            this.btDopelnijGotowka.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btDopelnijGotowka.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDopelnijGotowka.Location = new System.Drawing.Point(666, 178);
            this.btDopelnijGotowka.Name = "btDopelnijGotowka";
            this.btDopelnijGotowka.Size = new System.Drawing.Size(75, 23);
            this.btDopelnijGotowka.TabIndex = 215;
            this.btDopelnijGotowka.Text = "Dopełnij";
            this.btDopelnijGotowka.UseVisualStyleBackColor = false;
            this.btDopelnijGotowka.Click += new System.EventHandler(this.btDopelnijGotowka_Click);
            // 
            // textUwagi
            // 
            this.textUwagi.Location = new System.Drawing.Point(442, 34);
            this.textUwagi.Multiline = true;
            this.textUwagi.Name = "textUwagi";
            this.textUwagi.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textUwagi.Size = new System.Drawing.Size(299, 83);
            this.textUwagi.TabIndex = 218;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.ForeColor = System.Drawing.Color.Navy;
            this.label9.Location = new System.Drawing.Point(355, 34);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 20);
            this.label9.TabIndex = 219;
            this.label9.Text = "Uwagi:";
            // 
            // fvRozlicz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(752, 598);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(768, 500);
            this.Name = "fvRozlicz";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rozliczanie dokumentu";
            this.Load += new System.EventHandler(this.fvRozlicz_Load);
            this.ResizeEnd += new System.EventHandler(this.fvRozlicz_ResizeEnd);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fvRozlicz_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaglowek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPlatnoscZaplaconoGotowkaPo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPlatnoscZaplaconoKarta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPlatnoscZaplaconoPrzelew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPlatnoscPozostaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrPlatnoscZaplacono)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrPlatnoscZaplaconoPrzelewVat)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistoria)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private RichTextBox rNaglowekFvWczytajValraNex;
        public Button btZapisz;
        private Button button8;
        private Label lbDokument;
        private Label lbWartosc;
        private Label lbZaplacono;
        private NumericUpDown nrPlatnoscZaplaconoGotowkaPo;
        private NumericUpDown nrPlatnoscZaplaconoKarta;
        private NumericUpDown nrPlatnoscZaplaconoPrzelew;
        private NumericUpDown nrPlatnoscPozostaje;
        private NumericUpDown nrPlatnoscZaplacono;
        private Label lbPozostaje;
        private Label label4;
        private Label label5;
        private Label label6;
        public Button btWstawGotowka;
        public Button btWstawPrzelew;
        public Button btWstawKarta;
        private DateTimePicker dtDataRozliczenia;
        private Label label7;
        private RichTextBox rZapiszRozliczenia;
        private Label lbTermin;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        private DataGridView dgvHistoria;
        private Panel panel3;
        private RichTextBox rRozliczeniaAktualizuj;
        private LinkLabel liDrukujTabele;
        private LinkLabel liDrukuj;
        private LinkLabel liUsunRozliczenie;
        private LinkLabel liPopraw;
        private LinkLabel linkLabel1;
        private Label label8;
        private ComboBox cbKategoria;
        private Label label82;
        public Button btDopelnijKarta;
        public Button btDopelnijPrzelew;
        public Button btDopelnijGotowka;
        private Label label9;
        private TextBox textUwagi;
        private CheckBox chVat;
        private NumericUpDown nrPlatnoscZaplaconoPrzelewVat;
        private Label label10;
    }
}
