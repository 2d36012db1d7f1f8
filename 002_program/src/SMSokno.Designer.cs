using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Program
{
    partial class SMSokno
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public TextBox textTelefon;
        public TextBox textWiadomosc;
        public Button btWyslij;
        private Label label1;
        public Button btHistoria;
        public Button btStanSMS;
        private Label label16;
        private Label label2;
        public DateTimePicker dtSend;
        private Label laLicznik;
        private Button btSlownikSMS;
        private ComboBox cbSzablonSMS;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMSokno));
            this.textTelefon = new System.Windows.Forms.TextBox();
            this.textWiadomosc = new System.Windows.Forms.TextBox();
            this.btWyslij = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btHistoria = new System.Windows.Forms.Button();
            this.btStanSMS = new System.Windows.Forms.Button();
            this.dtSend = new System.Windows.Forms.DateTimePicker();
            this.label16 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.laLicznik = new System.Windows.Forms.Label();
            this.btSlownikSMS = new System.Windows.Forms.Button();
            this.cbSzablonSMS = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // textTelefon
            // 
            this.textTelefon.Location = new System.Drawing.Point(65, 9);
            this.textTelefon.Name = "textTelefon";
            this.textTelefon.Size = new System.Drawing.Size(107, 20);
            this.textTelefon.TabIndex = 0;
            this.textTelefon.TextChanged += new System.EventHandler(this.textTelefon_TextChanged);
            // 
            // textWiadomosc
            // 
            this.textWiadomosc.Location = new System.Drawing.Point(11, 62);
            this.textWiadomosc.Multiline = true;
            this.textWiadomosc.Name = "textWiadomosc";
            this.textWiadomosc.Size = new System.Drawing.Size(341, 117);
            this.textWiadomosc.TabIndex = 2;
            this.textWiadomosc.TextChanged += new System.EventHandler(this.textWiadomosc_TextChanged);
            // 
            // btWyslij
            // 
            this.btWyslij.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btWyslij.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btWyslij.Location = new System.Drawing.Point(358, 7);
            this.btWyslij.Name = "btWyslij";
            this.btWyslij.Size = new System.Drawing.Size(75, 45);
            this.btWyslij.TabIndex = 3;
            this.btWyslij.Text = "Wyślij\r\n(0)";
            this.btWyslij.UseVisualStyleBackColor = false;
            this.btWyslij.Click += new System.EventHandler(this.btWyslij_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 182);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(249, 26);
            this.label1.TabIndex = 7;
            this.label1.Text = "Modyfikacja szablonów SMS dostępna w zakładce: \r\nUstawienia/Ustawienia programu";
            // 
            // btHistoria
            // 
            this.btHistoria.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btHistoria.Location = new System.Drawing.Point(269, 185);
            this.btHistoria.Name = "btHistoria";
            this.btHistoria.Size = new System.Drawing.Size(83, 23);
            this.btHistoria.TabIndex = 6;
            this.btHistoria.Text = "Historia SMS";
            this.btHistoria.UseVisualStyleBackColor = true;
            this.btHistoria.Click += new System.EventHandler(this.btHistoria_Click);
            // 
            // btStanSMS
            // 
            this.btStanSMS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btStanSMS.Location = new System.Drawing.Point(269, 214);
            this.btStanSMS.Name = "btStanSMS";
            this.btStanSMS.Size = new System.Drawing.Size(83, 23);
            this.btStanSMS.TabIndex = 5;
            this.btStanSMS.Text = "Stan SMS";
            this.btStanSMS.UseVisualStyleBackColor = true;
            this.btStanSMS.Click += new System.EventHandler(this.btStanSMS_Click);
            // 
            // dtSend
            // 
            this.dtSend.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtSend.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSend.Location = new System.Drawing.Point(230, 9);
            this.dtSend.Name = "dtSend";
            this.dtSend.Size = new System.Drawing.Size(122, 20);
            this.dtSend.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label16.ForeColor = System.Drawing.Color.Navy;
            this.label16.Location = new System.Drawing.Point(181, 12);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(43, 13);
            this.label16.TabIndex = 194;
            this.label16.Text = "wyślij o:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(13, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 195;
            this.label2.Text = "Telefon:";
            // 
            // laLicznik
            // 
            this.laLicznik.AutoSize = true;
            this.laLicznik.Location = new System.Drawing.Point(8, 224);
            this.laLicznik.Name = "laLicznik";
            this.laLicznik.Size = new System.Drawing.Size(16, 13);
            this.laLicznik.TabIndex = 196;
            this.laLicznik.Text = "...";
            // 
            // btSlownikSMS
            // 
            this.btSlownikSMS.BackgroundImage = global::Program.Properties.Resources.image013;
            this.btSlownikSMS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btSlownikSMS.Location = new System.Drawing.Point(331, 35);
            this.btSlownikSMS.Name = "btSlownikSMS";
            this.btSlownikSMS.Size = new System.Drawing.Size(21, 21);
            this.btSlownikSMS.TabIndex = 197;
            this.btSlownikSMS.UseVisualStyleBackColor = true;
            this.btSlownikSMS.Click += new System.EventHandler(this.btSlownikSMS_Click);
            // 
            // cbSzablonSMS
            // 
            this.cbSzablonSMS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSzablonSMS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbSzablonSMS.ForeColor = System.Drawing.Color.Navy;
            this.cbSzablonSMS.FormattingEnabled = true;
            this.cbSzablonSMS.Location = new System.Drawing.Point(11, 35);
            this.cbSzablonSMS.Name = "cbSzablonSMS";
            this.cbSzablonSMS.Size = new System.Drawing.Size(314, 21);
            this.cbSzablonSMS.TabIndex = 198;
            this.cbSzablonSMS.SelectedIndexChanged += new System.EventHandler(this.cbSzablonSMS_SelectedIndexChanged);
            // 
            // SMSokno
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(440, 240);
            this.Controls.Add(this.cbSzablonSMS);
            this.Controls.Add(this.btSlownikSMS);
            this.Controls.Add(this.laLicznik);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtSend);
            this.Controls.Add(this.btStanSMS);
            this.Controls.Add(this.btHistoria);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btWyslij);
            this.Controls.Add(this.textWiadomosc);
            this.Controls.Add(this.textTelefon);
            this.Controls.Add(this.label16);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SMSokno";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wyślij SMS";
            this.Load += new System.EventHandler(this.SMSokno_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
