namespace Program
{
    partial class kontrahenciRabat
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(kontrahenciRabat));
            this.nrTowary = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nrUslugi = new System.Windows.Forms.NumericUpDown();
            this.btZapisz = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btTowaryDodaj = new System.Windows.Forms.Button();
            this.btTowarDrukuj = new System.Windows.Forms.Button();
            this.dgvTowary = new System.Windows.Forms.DataGridView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nrTowary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrUslugi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTowary)).BeginInit();
            this.SuspendLayout();
            // 
            // nrTowary
            // 
            this.nrTowary.DecimalPlaces = 2;
            this.nrTowary.Location = new System.Drawing.Point(153, 12);
            this.nrTowary.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.nrTowary.Name = "nrTowary";
            this.nrTowary.Size = new System.Drawing.Size(60, 20);
            this.nrTowary.TabIndex = 0;
            this.nrTowary.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(12, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Rabat na towary:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Rabat na usługi i wynajem:";
            // 
            // nrUslugi
            // 
            this.nrUslugi.DecimalPlaces = 2;
            this.nrUslugi.Location = new System.Drawing.Point(153, 38);
            this.nrUslugi.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.nrUslugi.Name = "nrUslugi";
            this.nrUslugi.Size = new System.Drawing.Size(60, 20);
            this.nrUslugi.TabIndex = 12;
            this.nrUslugi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btZapisz
            // 
            this.btZapisz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btZapisz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btZapisz.Image = global::Program.Properties.Resources.ok15_16;
            this.btZapisz.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btZapisz.Location = new System.Drawing.Point(711, 9);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 14;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.UseVisualStyleBackColor = false;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(557, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(148, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Opcja dostępna w wersji PRO";
            this.label3.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Location = new System.Drawing.Point(12, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(187, 13);
            this.label4.TabIndex = 206;
            this.label4.Text = "Ceny indywidualne na wybrane towary";
            // 
            // btTowaryDodaj
            // 
            this.btTowaryDodaj.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btTowaryDodaj.BackgroundImage")));
            this.btTowaryDodaj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btTowaryDodaj.Location = new System.Drawing.Point(6, 87);
            this.btTowaryDodaj.Name = "btTowaryDodaj";
            this.btTowaryDodaj.Size = new System.Drawing.Size(30, 30);
            this.btTowaryDodaj.TabIndex = 205;
            this.btTowaryDodaj.UseVisualStyleBackColor = true;
            this.btTowaryDodaj.Click += new System.EventHandler(this.btTowaryDodaj_Click);
            // 
            // btTowarDrukuj
            // 
            this.btTowarDrukuj.BackgroundImage = global::Program.Properties.Resources.image019;
            this.btTowarDrukuj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btTowarDrukuj.Location = new System.Drawing.Point(6, 123);
            this.btTowarDrukuj.Name = "btTowarDrukuj";
            this.btTowarDrukuj.Size = new System.Drawing.Size(30, 30);
            this.btTowarDrukuj.TabIndex = 204;
            this.btTowarDrukuj.UseVisualStyleBackColor = true;
            this.btTowarDrukuj.Click += new System.EventHandler(this.btTowarDrukuj_Click);
            // 
            // dgvTowary
            // 
            this.dgvTowary.AllowUserToAddRows = false;
            this.dgvTowary.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTowary.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvTowary.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.dgvTowary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTowary.Location = new System.Drawing.Point(42, 87);
            this.dgvTowary.Name = "dgvTowary";
            this.dgvTowary.RowHeadersVisible = false;
            this.dgvTowary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTowary.Size = new System.Drawing.Size(744, 236);
            this.dgvTowary.TabIndex = 203;
            this.dgvTowary.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvTowary_CellBeginEdit);
            this.dgvTowary.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTowary_CellClick);
            this.dgvTowary.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTowary_CellEndEdit);
            this.dgvTowary.CurrentCellChanged += new System.EventHandler(this.dgvTowary_CurrentCellChanged);
            this.dgvTowary.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvTowary_DataError);
            this.dgvTowary.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvTowary_KeyDown);
            // 
            // kontrahenciRabat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(795, 332);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btTowaryDodaj);
            this.Controls.Add(this.btTowarDrukuj);
            this.Controls.Add(this.dgvTowary);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.nrUslugi);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nrTowary);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "kontrahenciRabat";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rabaty";
            this.Load += new System.EventHandler(this.kontrahenciRabat_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nrTowary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrUslugi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTowary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
