namespace tempbase2.Controls
{
    partial class LabelText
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
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AutoEllipsis = true;
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCaption.ForeColor = System.Drawing.Color.DimGray;
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(150, 16);
            this.lblCaption.TabIndex = 0;
            // 
            // lblValue
            // 
            this.lblValue.AutoEllipsis = true;
            this.lblValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblValue.Location = new System.Drawing.Point(0, 16);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(150, 16);
            this.lblValue.TabIndex = 1;
            // 
            // LabelText
            // 
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblCaption);
            this.Name = "LabelText";
            this.Size = new System.Drawing.Size(150, 31);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label lblValue;
    }
}
