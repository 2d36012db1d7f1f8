namespace Program
{
    partial class slownikiEdytorHtml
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
            this.components = new System.ComponentModel.Container();
            this.textHtml = new System.Windows.Forms.TextBox();
            this.panelDol = new System.Windows.Forms.Panel();
            this.btZapisz = new System.Windows.Forms.Button();
            this.panelDol.SuspendLayout();
            this.SuspendLayout();
            this.textHtml.Name = "textHtml";
            this.textHtml.TabIndex = 0;
            this.textHtml.Multiline = true;
            this.textHtml.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textHtml.WordWrap = false;
            this.textHtml.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textHtml.Font = new System.Drawing.Font("Courier New", 9F);
            this.panelDol.Controls.Add(this.btZapisz);
            this.panelDol.Name = "panelDol";
            this.panelDol.Size = new System.Drawing.Size(800, 40);
            this.panelDol.TabIndex = 1;
            this.panelDol.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btZapisz.Location = new System.Drawing.Point(690, 6);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(100, 28);
            this.btZapisz.TabIndex = 2;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.textHtml);
            this.Controls.Add(this.panelDol);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "slownikiEdytorHtml";
            this.Text = "Edycja wzorca wydruku HTML";
            this.Load += new System.EventHandler(this.slownikiEdytorHtml_Load);
            this.panelDol.ResumeLayout(false);
            this.panelDol.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textHtml;
        private System.Windows.Forms.Panel panelDol;
        private System.Windows.Forms.Button btZapisz;
    }
}
