namespace tempbase2.Controls
{
    partial class LabelComboBox
    {
        private void InitializeComponent()
        {
            this.lblCaption = new System.Windows.Forms.Label();
            this.cbxValue = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            // 
            // cbxValue
            // 
            this.cbxValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxValue.Location = new System.Drawing.Point(0, 18);
            this.cbxValue.Name = "cbxValue";
            this.cbxValue.Size = new System.Drawing.Size(160, 20);
            // 
            // LabelComboBox
            // 
            this.Controls.Add(this.cbxValue);
            this.Controls.Add(this.lblCaption);
            this.Name = "LabelComboBox";
            this.Size = new System.Drawing.Size(165, 42);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.ComboBox cbxValue;
    }
}
