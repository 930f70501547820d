namespace tempbase2.Controls
{
    partial class labelUpDown
    {
        private void InitializeComponent()
        {
            this.lblCaption = new System.Windows.Forms.Label();
            this.nudValue = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            // 
            // nudValue
            // 
            this.nudValue.Location = new System.Drawing.Point(0, 18);
            this.nudValue.Name = "nudValue";
            this.nudValue.Size = new System.Drawing.Size(160, 21);
            // 
            // labelUpDown
            // 
            this.Controls.Add(this.nudValue);
            this.Controls.Add(this.lblCaption);
            this.Name = "labelUpDown";
            this.Size = new System.Drawing.Size(165, 42);
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.NumericUpDown nudValue;
    }
}
