namespace Program
{
    partial class fvRozliczKp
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.dtData = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.textTytulem = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textUwagi = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.laKwota = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 15);
            this.label1.Text = "Data:";
            this.dtData.Location = new System.Drawing.Point(96, 12);
            this.dtData.Name = "dtData";
            this.dtData.Size = new System.Drawing.Size(200, 20);
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 15);
            this.label2.Text = "Tytułem:";
            this.textTytulem.Location = new System.Drawing.Point(96, 38);
            this.textTytulem.Name = "textTytulem";
            this.textTytulem.Size = new System.Drawing.Size(300, 20);
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 15);
            this.label3.Text = "Uwagi:";
            this.textUwagi.Location = new System.Drawing.Point(96, 64);
            this.textUwagi.Name = "textUwagi";
            this.textUwagi.Size = new System.Drawing.Size(300, 60);
            this.textUwagi.Multiline = true;
            this.label4.Location = new System.Drawing.Point(12, 133);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 15);
            this.label4.Text = "Kwota:";
            this.laKwota.Location = new System.Drawing.Point(96, 133);
            this.laKwota.Name = "laKwota";
            this.laKwota.Size = new System.Drawing.Size(150, 15);
            this.laKwota.Text = "";
            this.btOk.Location = new System.Drawing.Point(210, 160);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(90, 28);
            this.btOk.Text = "Zapisz";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            this.btAnuluj.Location = new System.Drawing.Point(306, 160);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(90, 28);
            this.btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAnuluj.Text = "Anuluj";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(408, 200);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.laKwota);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textUwagi);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textTytulem);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtData);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fvRozliczKp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rozliczenie";
            this.CancelButton = this.btAnuluj;
            this.Load += new System.EventHandler(this.fvRozliczKp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtData;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textTytulem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textUwagi;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label laKwota;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btAnuluj;
    }
}
