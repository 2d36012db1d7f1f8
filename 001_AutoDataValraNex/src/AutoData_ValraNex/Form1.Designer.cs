namespace AutoData_ValraNex
{
    partial class Form1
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
            this.panelWybor = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbMarki = new System.Windows.Forms.ListBox();
            this.lbModele = new System.Windows.Forms.ListBox();
            this.lbWersje = new System.Windows.Forms.ListBox();
            this.btWybierz = new System.Windows.Forms.Button();
            this.panelDane = new System.Windows.Forms.Panel();
            this.tvDane = new System.Windows.Forms.TreeView();
            this.lbPojazd = new System.Windows.Forms.Label();
            this.lbInfo = new System.Windows.Forms.Label();
            this.panelWybor.SuspendLayout();
            this.panelDane.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelWybor
            // 
            this.panelWybor.Controls.Add(this.label1);
            this.panelWybor.Controls.Add(this.label2);
            this.panelWybor.Controls.Add(this.label3);
            this.panelWybor.Controls.Add(this.lbMarki);
            this.panelWybor.Controls.Add(this.lbModele);
            this.panelWybor.Controls.Add(this.lbWersje);
            this.panelWybor.Controls.Add(this.btWybierz);
            this.panelWybor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWybor.Location = new System.Drawing.Point(0, 0);
            this.panelWybor.Name = "panelWybor";
            this.panelWybor.Size = new System.Drawing.Size(984, 537);
            this.panelWybor.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Marka";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(218, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Model";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(474, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Silnik";
            // 
            // lbMarki
            // 
            this.lbMarki.FormattingEnabled = true;
            this.lbMarki.Location = new System.Drawing.Point(12, 28);
            this.lbMarki.Name = "lbMarki";
            this.lbMarki.Size = new System.Drawing.Size(200, 459);
            this.lbMarki.TabIndex = 3;
            this.lbMarki.SelectedIndexChanged += new System.EventHandler(this.lbMarki_SelectedIndexChanged);
            // 
            // lbModele
            // 
            this.lbModele.FormattingEnabled = true;
            this.lbModele.Location = new System.Drawing.Point(218, 28);
            this.lbModele.Name = "lbModele";
            this.lbModele.Size = new System.Drawing.Size(250, 459);
            this.lbModele.TabIndex = 4;
            this.lbModele.SelectedIndexChanged += new System.EventHandler(this.lbModele_SelectedIndexChanged);
            // 
            // lbWersje
            // 
            this.lbWersje.FormattingEnabled = true;
            this.lbWersje.Location = new System.Drawing.Point(474, 28);
            this.lbWersje.Name = "lbWersje";
            this.lbWersje.Size = new System.Drawing.Size(498, 459);
            this.lbWersje.TabIndex = 5;
            // 
            // btWybierz
            // 
            this.btWybierz.Location = new System.Drawing.Point(852, 496);
            this.btWybierz.Name = "btWybierz";
            this.btWybierz.Size = new System.Drawing.Size(120, 30);
            this.btWybierz.TabIndex = 6;
            this.btWybierz.Text = "Wybierz pojazd";
            this.btWybierz.UseVisualStyleBackColor = true;
            this.btWybierz.Click += new System.EventHandler(this.btWybierz_Click);
            // 
            // panelDane
            // 
            this.panelDane.Controls.Add(this.tvDane);
            this.panelDane.Controls.Add(this.lbPojazd);
            this.panelDane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDane.Location = new System.Drawing.Point(0, 0);
            this.panelDane.Name = "panelDane";
            this.panelDane.Size = new System.Drawing.Size(984, 537);
            this.panelDane.TabIndex = 1;
            // 
            // tvDane
            // 
            this.tvDane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDane.Location = new System.Drawing.Point(0, 30);
            this.tvDane.Name = "tvDane";
            this.tvDane.Size = new System.Drawing.Size(984, 507);
            this.tvDane.TabIndex = 1;
            // 
            // lbPojazd
            // 
            this.lbPojazd.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbPojazd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbPojazd.Location = new System.Drawing.Point(0, 0);
            this.lbPojazd.Name = "lbPojazd";
            this.lbPojazd.Size = new System.Drawing.Size(984, 30);
            this.lbPojazd.TabIndex = 0;
            this.lbPojazd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbInfo
            // 
            this.lbInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbInfo.ForeColor = System.Drawing.Color.Red;
            this.lbInfo.Location = new System.Drawing.Point(0, 537);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(984, 24);
            this.lbInfo.TabIndex = 2;
            this.lbInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.panelDane);
            this.Controls.Add(this.panelWybor);
            this.Controls.Add(this.lbInfo);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AutoData - ValraNex";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panelWybor.ResumeLayout(false);
            this.panelWybor.PerformLayout();
            this.panelDane.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelWybor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox lbMarki;
        private System.Windows.Forms.ListBox lbModele;
        private System.Windows.Forms.ListBox lbWersje;
        private System.Windows.Forms.Button btWybierz;
        private System.Windows.Forms.Panel panelDane;
        private System.Windows.Forms.TreeView tvDane;
        private System.Windows.Forms.Label lbPojazd;
        private System.Windows.Forms.Label lbInfo;
    }
}
