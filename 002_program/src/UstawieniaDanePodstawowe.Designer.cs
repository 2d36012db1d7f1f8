namespace Program
{
    partial class UstawieniaDanePodstawowe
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
            this.label1 = new System.Windows.Forms.Label();
            this.btLokalny = new System.Windows.Forms.Button();
            this.btDemo = new System.Windows.Forms.Button();
            this.btRecznie = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(360, 30);
            this.label1.Text = "Nie ustawiono połączenia z bazą danych. Wybierz bazę:";
            this.btLokalny.Location = new System.Drawing.Point(12, 45);
            this.btLokalny.Name = "btLokalny";
            this.btLokalny.Size = new System.Drawing.Size(360, 30);
            this.btLokalny.TabIndex = 0;
            this.btLokalny.Text = "Serwer SQL na tym komputerze (domyślna instalacja)";
            this.btLokalny.Click += new System.EventHandler(this.btLokalny_Click);
            this.btDemo.Location = new System.Drawing.Point(12, 81);
            this.btDemo.Name = "btDemo";
            this.btDemo.Size = new System.Drawing.Size(360, 30);
            this.btDemo.TabIndex = 1;
            this.btDemo.Text = "Baza demonstracyjna on-line";
            this.btDemo.Click += new System.EventHandler(this.btDemo_Click);
            this.btRecznie.Location = new System.Drawing.Point(12, 117);
            this.btRecznie.Name = "btRecznie";
            this.btRecznie.Size = new System.Drawing.Size(360, 30);
            this.btRecznie.TabIndex = 2;
            this.btRecznie.Text = "Wpiszę ustawienia serwera samodzielnie";
            this.btRecznie.Click += new System.EventHandler(this.btRecznie_Click);
            this.CancelButton = this.btRecznie;
            this.ClientSize = new System.Drawing.Size(384, 159);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btLokalny);
            this.Controls.Add(this.btDemo);
            this.Controls.Add(this.btRecznie);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UstawieniaDanePodstawowe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dane podstawowe";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btLokalny;
        private System.Windows.Forms.Button btDemo;
        private System.Windows.Forms.Button btRecznie;
    }
}
