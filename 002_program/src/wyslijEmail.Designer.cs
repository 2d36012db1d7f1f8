namespace Program
{
    partial class wyslijEmail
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textDo = new System.Windows.Forms.TextBox();
            this.textDw = new System.Windows.Forms.TextBox();
            this.textUdw = new System.Windows.Forms.TextBox();
            this.textTemat = new System.Windows.Forms.TextBox();
            this.textWiadomosc = new System.Windows.Forms.TextBox();
            this.laZalaczniki = new System.Windows.Forms.Label();
            this.btWyslij = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 13);
            this.label1.Text = "Do:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(12, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.Text = "DW:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Navy;
            this.label3.Location = new System.Drawing.Point(12, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.Text = "UDW:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Location = new System.Drawing.Point(12, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.Text = "Temat:";
            // 
            // textDo
            // 
            this.textDo.Location = new System.Drawing.Point(60, 9);
            this.textDo.Name = "textDo";
            this.textDo.Size = new System.Drawing.Size(400, 20);
            this.textDo.TabIndex = 0;
            // 
            // textDw
            // 
            this.textDw.Location = new System.Drawing.Point(60, 35);
            this.textDw.Name = "textDw";
            this.textDw.Size = new System.Drawing.Size(400, 20);
            this.textDw.TabIndex = 1;
            // 
            // textUdw
            // 
            this.textUdw.Location = new System.Drawing.Point(60, 61);
            this.textUdw.Name = "textUdw";
            this.textUdw.Size = new System.Drawing.Size(400, 20);
            this.textUdw.TabIndex = 2;
            // 
            // textTemat
            // 
            this.textTemat.Location = new System.Drawing.Point(60, 87);
            this.textTemat.Name = "textTemat";
            this.textTemat.Size = new System.Drawing.Size(400, 20);
            this.textTemat.TabIndex = 3;
            // 
            // textWiadomosc
            // 
            this.textWiadomosc.Location = new System.Drawing.Point(12, 113);
            this.textWiadomosc.Multiline = true;
            this.textWiadomosc.Name = "textWiadomosc";
            this.textWiadomosc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textWiadomosc.Size = new System.Drawing.Size(529, 220);
            this.textWiadomosc.TabIndex = 4;
            // 
            // laZalaczniki
            // 
            this.laZalaczniki.AutoSize = true;
            this.laZalaczniki.Location = new System.Drawing.Point(12, 340);
            this.laZalaczniki.Name = "laZalaczniki";
            this.laZalaczniki.Size = new System.Drawing.Size(0, 13);
            // 
            // btWyslij
            // 
            this.btWyslij.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btWyslij.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btWyslij.Location = new System.Drawing.Point(466, 7);
            this.btWyslij.Name = "btWyslij";
            this.btWyslij.Size = new System.Drawing.Size(75, 45);
            this.btWyslij.TabIndex = 5;
            this.btWyslij.Text = "Wyślij";
            this.btWyslij.UseVisualStyleBackColor = false;
            this.btWyslij.Click += new System.EventHandler(this.btWyslij_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAnuluj.Location = new System.Drawing.Point(466, 58);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 6;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // wyslijEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(553, 362);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textDo);
            this.Controls.Add(this.textDw);
            this.Controls.Add(this.textUdw);
            this.Controls.Add(this.textTemat);
            this.Controls.Add(this.textWiadomosc);
            this.Controls.Add(this.laZalaczniki);
            this.Controls.Add(this.btWyslij);
            this.Controls.Add(this.btAnuluj);
            this.Name = "wyslijEmail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wyślij e-mail";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textDo;
        private System.Windows.Forms.TextBox textDw;
        private System.Windows.Forms.TextBox textUdw;
        private System.Windows.Forms.TextBox textTemat;
        private System.Windows.Forms.TextBox textWiadomosc;
        private System.Windows.Forms.Label laZalaczniki;
        private System.Windows.Forms.Button btWyslij;
        private System.Windows.Forms.Button btAnuluj;
    }
}
