namespace tempbase2.Forms.FDA
{
    partial class SecurityPolicy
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
            this.lblMinLength = new System.Windows.Forms.Label();
            this.nudMinLength = new System.Windows.Forms.NumericUpDown();
            this.lblExpires = new System.Windows.Forms.Label();
            this.nudExpires = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudExpires)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMinLength
            // 
            this.lblMinLength.AutoSize = true;
            this.lblMinLength.Location = new System.Drawing.Point(30, 34);
            this.lblMinLength.Name = "lblMinLength";
            // 
            // nudMinLength
            // 
            this.nudMinLength.Location = new System.Drawing.Point(160, 30);
            this.nudMinLength.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.nudMinLength.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.nudMinLength.Name = "nudMinLength";
            this.nudMinLength.Size = new System.Drawing.Size(80, 21);
            this.nudMinLength.TabIndex = 1;
            this.nudMinLength.Value = new decimal(new int[] { 6, 0, 0, 0 });
            // 
            // lblExpires
            // 
            this.lblExpires.AutoSize = true;
            this.lblExpires.Location = new System.Drawing.Point(30, 74);
            this.lblExpires.Name = "lblExpires";
            // 
            // nudExpires
            // 
            this.nudExpires.Location = new System.Drawing.Point(160, 70);
            this.nudExpires.Maximum = new decimal(new int[] { 3650, 0, 0, 0 });
            this.nudExpires.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudExpires.Name = "nudExpires";
            this.nudExpires.Size = new System.Drawing.Size(80, 21);
            this.nudExpires.TabIndex = 2;
            this.nudExpires.Value = new decimal(new int[] { 90, 0, 0, 0 });
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(160, 114);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 28);
            this.btnSave.TabIndex = 3;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // SecurityPolicy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 436);
            this.Controls.Add(this.lblMinLength);
            this.Controls.Add(this.nudMinLength);
            this.Controls.Add(this.lblExpires);
            this.Controls.Add(this.nudExpires);
            this.Controls.Add(this.btnSave);
            this.Name = "SecurityPolicy";
            ((System.ComponentModel.ISupportInitialize)(this.nudMinLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudExpires)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblMinLength;
        private System.Windows.Forms.NumericUpDown nudMinLength;
        private System.Windows.Forms.Label lblExpires;
        private System.Windows.Forms.NumericUpDown nudExpires;
        private System.Windows.Forms.Button btnSave;
    }
}
