namespace tempbase2.Controls
{
    partial class LableAndText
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlColour = new System.Windows.Forms.Panel();
            this.lbText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pnlColour
            // 
            this.pnlColour.Location = new System.Drawing.Point(3, 8);
            this.pnlColour.Name = "pnlColour";
            this.pnlColour.Size = new System.Drawing.Size(20, 4);
            this.pnlColour.TabIndex = 0;
            // 
            // lbText
            // 
            this.lbText.AutoSize = true;
            this.lbText.Location = new System.Drawing.Point(26, 3);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(0, 12);
            this.lbText.TabIndex = 1;
            // 
            // LableAndText
            // 
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.pnlColour);
            this.Name = "LableAndText";
            this.Size = new System.Drawing.Size(130, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlColour;
        private System.Windows.Forms.Label lbText;
    }
}
