namespace tempbase2.Controls
{
    partial class lableProcessBar
    {
        private void InitializeComponent()
        {
            this.lblCaption = new System.Windows.Forms.Label();
            this.pbValue = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            // 
            // pbValue
            // 
            this.pbValue.Maximum = 5;
            this.pbValue.Location = new System.Drawing.Point(0, 18);
            this.pbValue.Name = "pbValue";
            this.pbValue.Size = new System.Drawing.Size(160, 20);
            // 
            // lableProcessBar
            // 
            this.Controls.Add(this.pbValue);
            this.Controls.Add(this.lblCaption);
            this.Name = "lableProcessBar";
            this.Size = new System.Drawing.Size(165, 42);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.ProgressBar pbValue;
    }
}
