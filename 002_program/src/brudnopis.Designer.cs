namespace Program
{
    partial class brudnopis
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
            this.textBrudnopis = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.textBrudnopis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBrudnopis.Multiline = true;
            this.textBrudnopis.Name = "textBrudnopis";
            this.textBrudnopis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBrudnopis.TabIndex = 0;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.textBrudnopis);
            this.KeyPreview = true;
            this.Name = "brudnopis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Brudnopis (F11)";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.brudnopis_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.brudnopis_KeyDown);
            this.Load += new System.EventHandler(this.brudnopis_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBrudnopis;
    }
}
