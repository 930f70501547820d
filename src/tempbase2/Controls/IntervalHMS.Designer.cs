namespace tempbase2.Controls
{
    partial class IntervalHMS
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
            this.cbxHour = new System.Windows.Forms.ComboBox();
            this.lblHour = new System.Windows.Forms.Label();
            this.cbxMinute = new System.Windows.Forms.ComboBox();
            this.lblMinute = new System.Windows.Forms.Label();
            this.cbxSecond = new System.Windows.Forms.ComboBox();
            this.lblSecond = new System.Windows.Forms.Label();
            this.flpBase = new System.Windows.Forms.FlowLayoutPanel();
            this.flpBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxHour
            // 
            this.cbxHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHour.Font = new System.Drawing.Font("Times New Roman", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxHour.FormattingEnabled = true;
            this.cbxHour.Location = new System.Drawing.Point(3, 0);
            this.cbxHour.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cbxHour.Name = "cbxHour";
            this.cbxHour.Size = new System.Drawing.Size(35, 20);
            this.cbxHour.TabIndex = 8;
            this.cbxHour.SelectedIndexChanged += new System.EventHandler(this.cbxHour_SelectedIndexChanged);
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.Font = new System.Drawing.Font("Times New Roman", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHour.Location = new System.Drawing.Point(44, 3);
            this.lblHour.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(12, 12);
            this.lblHour.TabIndex = 9;
            this.lblHour.Text = "H";
            // 
            // cbxMinute
            // 
            this.cbxMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMinute.Font = new System.Drawing.Font("Times New Roman", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxMinute.FormattingEnabled = true;
            this.cbxMinute.Location = new System.Drawing.Point(62, 0);
            this.cbxMinute.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cbxMinute.Name = "cbxMinute";
            this.cbxMinute.Size = new System.Drawing.Size(35, 20);
            this.cbxMinute.TabIndex = 10;
            this.cbxMinute.SelectedIndexChanged += new System.EventHandler(this.cbxMinute_SelectedIndexChanged);
            // 
            // lblMinute
            // 
            this.lblMinute.AutoSize = true;
            this.lblMinute.Font = new System.Drawing.Font("Times New Roman", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinute.Location = new System.Drawing.Point(103, 3);
            this.lblMinute.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new System.Drawing.Size(14, 12);
            this.lblMinute.TabIndex = 11;
            this.lblMinute.Text = "M";
            // 
            // cbxSecond
            // 
            this.cbxSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSecond.Font = new System.Drawing.Font("Times New Roman", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxSecond.FormattingEnabled = true;
            this.cbxSecond.Location = new System.Drawing.Point(123, 0);
            this.cbxSecond.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cbxSecond.Name = "cbxSecond";
            this.cbxSecond.Size = new System.Drawing.Size(34, 20);
            this.cbxSecond.TabIndex = 12;
            this.cbxSecond.SelectedIndexChanged += new System.EventHandler(this.cbxSecond_SelectedIndexChanged);
            // 
            // lblSecond
            // 
            this.lblSecond.AutoSize = true;
            this.lblSecond.Font = new System.Drawing.Font("Times New Roman", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecond.Location = new System.Drawing.Point(163, 3);
            this.lblSecond.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Size = new System.Drawing.Size(11, 12);
            this.lblSecond.TabIndex = 13;
            this.lblSecond.Text = "S";
            // 
            // flpBase
            // 
            this.flpBase.AutoSize = true;
            this.flpBase.Controls.Add(this.cbxHour);
            this.flpBase.Controls.Add(this.lblHour);
            this.flpBase.Controls.Add(this.cbxMinute);
            this.flpBase.Controls.Add(this.lblMinute);
            this.flpBase.Controls.Add(this.cbxSecond);
            this.flpBase.Controls.Add(this.lblSecond);
            this.flpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpBase.Location = new System.Drawing.Point(0, 0);
            this.flpBase.Margin = new System.Windows.Forms.Padding(0);
            this.flpBase.Name = "flpBase";
            this.flpBase.Size = new System.Drawing.Size(177, 20);
            this.flpBase.TabIndex = 14;
            // 
            // IntervalHMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.flpBase);
            this.Name = "IntervalHMS";
            this.Size = new System.Drawing.Size(177, 20);
            this.SizeChanged += new System.EventHandler(this.IntervalHMS_SizeChanged);
            this.flpBase.ResumeLayout(false);
            this.flpBase.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cbxHour;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.ComboBox cbxMinute;
        private System.Windows.Forms.Label lblMinute;
        private System.Windows.Forms.ComboBox cbxSecond;
        private System.Windows.Forms.Label lblSecond;
        private System.Windows.Forms.FlowLayoutPanel flpBase;
    }
}
