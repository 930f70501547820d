namespace tempbase2.Controls
{
    partial class LabelTextBox
    {
        private void InitializeComponent()
        {
            this.lblCaption = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(0, 18);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(160, 21);
            // 
            // LabelTextBox
            // 
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblCaption);
            this.Name = "LabelTextBox";
            this.Size = new System.Drawing.Size(165, 42);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCaption;
        protected System.Windows.Forms.TextBox txtValue;
    }
}
