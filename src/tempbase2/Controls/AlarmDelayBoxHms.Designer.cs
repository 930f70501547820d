namespace tempbase2.Controls
{
    partial class AlarmDelayBoxHms
    {
        private void InitializeComponent()
        {
            this.flpValue = new System.Windows.Forms.FlowLayoutPanel();
            this.nudHour = new System.Windows.Forms.NumericUpDown();
            this.lblHour = new System.Windows.Forms.Label();
            this.nudMinute = new System.Windows.Forms.NumericUpDown();
            this.lblMinute = new System.Windows.Forms.Label();
            this.nudSecond = new System.Windows.Forms.NumericUpDown();
            this.lblSecond = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSecond)).BeginInit();
            this.flpValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // nudHour
            // 
            this.nudHour.Margin = new System.Windows.Forms.Padding(0);
            this.nudHour.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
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
            // nudSecond
            // 
            this.nudSecond.Margin = new System.Windows.Forms.Padding(0);
            this.nudSecond.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nudSecond.Name = "nudSecond";
            this.nudSecond.Size = new System.Drawing.Size(40, 21);
            // 
            // lblSecond
            // 
            this.lblSecond.AutoSize = true;
            this.lblSecond.Margin = new System.Windows.Forms.Padding(0, 4, 2, 0);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Text = "S";
            // 
            // flpValue
            // 
            this.flpValue.Controls.Add(this.nudHour);
            this.flpValue.Controls.Add(this.lblHour);
            this.flpValue.Controls.Add(this.nudMinute);
            this.flpValue.Controls.Add(this.lblMinute);
            this.flpValue.Controls.Add(this.nudSecond);
            this.flpValue.Controls.Add(this.lblSecond);
            this.flpValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpValue.Margin = new System.Windows.Forms.Padding(0);
            this.flpValue.Name = "flpValue";
            this.flpValue.WrapContents = false;
            // 
            // AlarmDelayBoxHms
            // 
            this.Controls.Add(this.flpValue);
            this.Name = "AlarmDelayBoxHms";
            this.Size = new System.Drawing.Size(180, 23);
            ((System.ComponentModel.ISupportInitialize)(this.nudHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSecond)).EndInit();
            this.flpValue.ResumeLayout(false);
            this.flpValue.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel flpValue;
        private System.Windows.Forms.NumericUpDown nudHour;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.NumericUpDown nudMinute;
        private System.Windows.Forms.Label lblMinute;
        private System.Windows.Forms.NumericUpDown nudSecond;
        private System.Windows.Forms.Label lblSecond;
    }
}
