namespace tempbase2.Controls
{
    partial class StartDelay
    {
        private void InitializeComponent()
        {
            this.lblCaption = new System.Windows.Forms.Label();
            this.flpValue = new System.Windows.Forms.FlowLayoutPanel();
            this.nudHour = new System.Windows.Forms.NumericUpDown();
            this.lblHour = new System.Windows.Forms.Label();
            this.nudMinute = new System.Windows.Forms.NumericUpDown();
            this.lblMinute = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinute)).BeginInit();
            this.flpValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCaption.Name = "lblCaption";
            // 
            // nudHour
            // 
            this.nudHour.Margin = new System.Windows.Forms.Padding(0);
            this.nudHour.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudHour.Name = "nudHour";
            this.nudHour.Size = new System.Drawing.Size(40, 21);
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.Margin = new System.Windows.Forms.Padding(0, 4, 2, 0);
            this.lblHour.Name = "lblHour";
            this.lblHour.Text = "H";
            // 
            // nudMinute
            // 
            this.nudMinute.Margin = new System.Windows.Forms.Padding(0);
            this.nudMinute.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nudMinute.Name = "nudMinute";
            this.nudMinute.Size = new System.Drawing.Size(40, 21);
            // 
            // lblMinute
            // 
            this.lblMinute.AutoSize = true;
            this.lblMinute.Margin = new System.Windows.Forms.Padding(0, 4, 2, 0);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Text = "M";
            // 
            // flpValue
            // 
            this.flpValue.Controls.Add(this.nudHour);
            this.flpValue.Controls.Add(this.lblHour);
            this.flpValue.Controls.Add(this.nudMinute);
            this.flpValue.Controls.Add(this.lblMinute);
            this.flpValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpValue.Margin = new System.Windows.Forms.Padding(0);
            this.flpValue.Name = "flpValue";
            this.flpValue.WrapContents = false;
            // 
            // StartDelay
            // 
            this.Controls.Add(this.flpValue);
            this.Controls.Add(this.lblCaption);
            this.Name = "StartDelay";
            this.Size = new System.Drawing.Size(165, 42);
            ((System.ComponentModel.ISupportInitialize)(this.nudHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinute)).EndInit();
            this.flpValue.ResumeLayout(false);
            this.flpValue.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.FlowLayoutPanel flpValue;
        private System.Windows.Forms.NumericUpDown nudHour;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.NumericUpDown nudMinute;
        private System.Windows.Forms.Label lblMinute;
    }
}
