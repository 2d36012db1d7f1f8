namespace Program
{
    partial class kontrahenciWydruki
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(kontrahenciWydruki));
            this.label4 = new System.Windows.Forms.Label();
            this.dgvWydruki = new System.Windows.Forms.DataGridView();
            this.btDodaj = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.cbWydruki = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chWszystkie = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btDrukuj = new System.Windows.Forms.Button();
            this.btUstawienia = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWydruki)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Location = new System.Drawing.Point(6, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Wydruk:";
            // 
            // dgvWydruki
            // 
            this.dgvWydruki.AllowUserToAddRows = false;
            this.dgvWydruki.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvWydruki.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvWydruki.BackgroundColor = System.Drawing.Color.White;
            this.dgvWydruki.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWydruki.Location = new System.Drawing.Point(9, 68);
            this.dgvWydruki.Name = "dgvWydruki";
            this.dgvWydruki.RowHeadersVisible = false;
            this.dgvWydruki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvWydruki.Size = new System.Drawing.Size(863, 439);
            this.dgvWydruki.TabIndex = 15;
            // 
            // btDodaj
            // 
            this.btDodaj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btDodaj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btDodaj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDodaj.Location = new System.Drawing.Point(426, 41);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(145, 23);
            this.btDodaj.TabIndex = 16;
            this.btDodaj.Text = "Dodaj wydruk";
            this.btDodaj.UseVisualStyleBackColor = false;
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btZapisz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btZapisz.Image = global::Program.Properties.Resources.ok15_16;
            this.btZapisz.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btZapisz.Location = new System.Drawing.Point(736, 513);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 18;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.UseVisualStyleBackColor = false;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.btAnuluj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAnuluj.Location = new System.Drawing.Point(817, 513);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(55, 23);
            this.btAnuluj.TabIndex = 17;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = false;
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // cbWydruki
            // 
            this.cbWydruki.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWydruki.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbWydruki.ForeColor = System.Drawing.Color.Navy;
            this.cbWydruki.FormattingEnabled = true;
            this.cbWydruki.Location = new System.Drawing.Point(59, 13);
            this.cbWydruki.Name = "cbWydruki";
            this.cbWydruki.Size = new System.Drawing.Size(512, 21);
            this.cbWydruki.TabIndex = 20;
            // 
            // chWszystkie
            // 
            this.chWszystkie.AutoSize = true;
            this.chWszystkie.Location = new System.Drawing.Point(579, 15);
            this.chWszystkie.Name = "chWszystkie";
            this.chWszystkie.Size = new System.Drawing.Size(74, 17);
            this.chWszystkie.TabIndex = 23;
            this.chWszystkie.Text = "Wszystkie";
            this.toolTip1.SetToolTip(this.chWszystkie, "Pokaż również wydruki Standardowe");
            this.chWszystkie.UseVisualStyleBackColor = true;
            this.chWszystkie.CheckedChanged += new System.EventHandler(this.chWszystkie_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(582, 518);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(148, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "Opcja dostępna w wersji PRO";
            this.label3.Visible = false;
            // 
            // btDrukuj
            // 
            this.btDrukuj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btDrukuj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btDrukuj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDrukuj.Location = new System.Drawing.Point(9, 40);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new System.Drawing.Size(113, 23);
            this.btDrukuj.TabIndex = 22;
            this.btDrukuj.Text = "Drukuj zgodę";
            this.btDrukuj.UseVisualStyleBackColor = false;
            this.btDrukuj.Visible = false;
            this.btDrukuj.Click += new System.EventHandler(this.btDrukuj_Click);
            // 
            // btUstawienia
            // 
            this.btUstawienia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btUstawienia.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btUstawienia.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btUstawienia.Location = new System.Drawing.Point(763, 6);
            this.btUstawienia.Name = "btUstawienia";
            this.btUstawienia.Size = new System.Drawing.Size(109, 23);
            this.btUstawienia.TabIndex = 24;
            this.btUstawienia.Text = "Ustawienia RODO";
            this.btUstawienia.UseVisualStyleBackColor = false;
            this.btUstawienia.Visible = false;
            this.btUstawienia.Click += new System.EventHandler(this.btUstawienia_Click);
            // 
            // kontrahenciWydruki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(881, 545);
            this.Controls.Add(this.btUstawienia);
            this.Controls.Add(this.chWszystkie);
            this.Controls.Add(this.btDrukuj);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbWydruki);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btDodaj);
            this.Controls.Add(this.dgvWydruki);
            this.Controls.Add(this.label4);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "kontrahenciWydruki";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wydruki indywidualne kontrahenta";
            this.Load += new System.EventHandler(this.kontrahenciWydruki_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWydruki)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.DataGridView dgvWydruki;
        private System.Windows.Forms.Button btDodaj;
        public System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button btAnuluj;
        private System.Windows.Forms.ComboBox cbWydruki;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btDrukuj;
        private System.Windows.Forms.CheckBox chWszystkie;
        private System.Windows.Forms.Button btUstawienia;
    }
}
