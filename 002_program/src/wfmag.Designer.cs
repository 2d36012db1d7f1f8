namespace Program
{
    partial class wfmag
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wfmag));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cbMagazyn = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btZapisz = new System.Windows.Forms.Button();
            this.cbPodmiot = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbMagazyn);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btZapisz);
            this.groupBox1.Controls.Add(this.cbPodmiot);
            this.groupBox1.Location = new System.Drawing.Point(2, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(399, 158);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ustawienia WF-Mag";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(194, 217, 240);
            this.button1.Enabled = false;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(9, 115);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(128, 23);
            this.button1.TabIndex = 126;
            this.button1.Text = "Synchronizuj WF-Mag";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 13);
            this.label2.TabIndex = 122;
            this.label2.Text = "Wybierz magazyn:";
            // 
            // cbMagazyn
            // 
            this.cbMagazyn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMagazyn.FormattingEnabled = true;
            this.cbMagazyn.Location = new System.Drawing.Point(146, 61);
            this.cbMagazyn.Name = "cbMagazyn";
            this.cbMagazyn.Size = new System.Drawing.Size(66, 21);
            this.cbMagazyn.TabIndex = 121;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 120;
            this.label1.Text = "Wybierz podmiot:";
            // 
            // btZapisz
            // 
            this.btZapisz.BackColor = System.Drawing.Color.FromArgb(194, 217, 240);
            this.btZapisz.Enabled = false;
            this.btZapisz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btZapisz.Location = new System.Drawing.Point(298, 115);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(92, 23);
            this.btZapisz.TabIndex = 119;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.UseVisualStyleBackColor = false;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // cbPodmiot
            // 
            this.cbPodmiot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPodmiot.FormattingEnabled = true;
            this.cbPodmiot.Location = new System.Drawing.Point(146, 34);
            this.cbPodmiot.Name = "cbPodmiot";
            this.cbPodmiot.Size = new System.Drawing.Size(244, 21);
            this.cbPodmiot.TabIndex = 0;
            this.cbPodmiot.SelectedIndexChanged += new System.EventHandler(this.cbPodmiot_SelectedIndexChanged);
            // 
            // wfmag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(217, 231, 247);
            this.ClientSize = new System.Drawing.Size(404, 172);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "wfmag";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WF-Mag";
            this.Load += new System.EventHandler(this.wfmag_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbPodmiot;
        public System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbMagazyn;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button button1;
    }
}
