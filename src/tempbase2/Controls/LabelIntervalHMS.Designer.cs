namespace tempbase2.Controls
{
    partial class LabelIntervalHMS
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
            this.Label = new System.Windows.Forms.Label();
            this.lblSecond = new System.Windows.Forms.Label();
            this.cbxSecond = new System.Windows.Forms.ComboBox();
            this.lblMinute = new System.Windows.Forms.Label();
            this.cbxMinute = new System.Windows.Forms.ComboBox();
            this.lblHour = new System.Windows.Forms.Label();
            this.cbxHour = new System.Windows.Forms.ComboBox();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.flpValue = new System.Windows.Forms.FlowLayoutPanel();
            this.tlpBase.SuspendLayout();
            this.flpValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label
            // 
            this.Label.AutoSize = true;
            this.Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label.Location = new System.Drawing.Point(0, 0);
            this.Label.Margin = new System.Windows.Forms.Padding(0);
            this.Label.Name = "Label";
            this.Label.Size = new System.Drawing.Size(46, 15);
            this.Label.TabIndex = 3;
            this.Label.Text = "Interval";
            // 
            // lblSecond
            // 
            this.lblSecond.AutoSize = true;
            this.lblSecond.Font = new System.Drawing.Font("Times New Roman", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecond.Location = new System.Drawing.Point(147, 3);
            this.lblSecond.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblSecond.MaximumSize = new System.Drawing.Size(18, 17);
            this.lblSecond.MinimumSize = new System.Drawing.Size(18, 17);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Size = new System.Drawing.Size(18, 17);
            this.lblSecond.TabIndex = 14;
            this.lblSecond.Text = "S";
            // 
            // cbxSecond
            // 
            this.cbxSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSecond.Font = new System.Drawing.Font("Times New Roman", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxSecond.FormattingEnabled = true;
            this.cbxSecond.Location = new System.Drawing.Point(110, 0);
            this.cbxSecond.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.cbxSecond.Name = "cbxSecond";
            this.cbxSecond.Size = new System.Drawing.Size(34, 20);
            this.cbxSecond.TabIndex = 13;
            this.cbxSecond.SelectedIndexChanged += new System.EventHandler(this.cbxSecond_SelectedIndexChanged);
            // 
            // lblMinute
            // 
            this.lblMinute.AutoSize = true;
            this.lblMinute.Font = new System.Drawing.Font("Times New Roman", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinute.Location = new System.Drawing.Point(92, 3);
            this.lblMinute.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblMinute.MaximumSize = new System.Drawing.Size(18, 17);
            this.lblMinute.MinimumSize = new System.Drawing.Size(18, 17);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new System.Drawing.Size(18, 17);
            this.lblMinute.TabIndex = 12;
            this.lblMinute.Text = "M";
            // 
            // cbxMinute
            // 
            this.cbxMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMinute.Font = new System.Drawing.Font("Times New Roman", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxMinute.FormattingEnabled = true;
            this.cbxMinute.Location = new System.Drawing.Point(55, 0);
            this.cbxMinute.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.cbxMinute.Name = "cbxMinute";
            this.cbxMinute.Size = new System.Drawing.Size(34, 20);
            this.cbxMinute.TabIndex = 11;
            this.cbxMinute.SelectedIndexChanged += new System.EventHandler(this.cbxMinute_SelectedIndexChanged);
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.Font = new System.Drawing.Font("Times New Roman", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHour.Location = new System.Drawing.Point(37, 3);
            this.lblHour.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblHour.MaximumSize = new System.Drawing.Size(18, 17);
            this.lblHour.MinimumSize = new System.Drawing.Size(18, 17);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(18, 17);
            this.lblHour.TabIndex = 10;
            this.lblHour.Text = "H";
            // 
            // cbxHour
            // 
            this.cbxHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHour.Font = new System.Drawing.Font("Times New Roman", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxHour.FormattingEnabled = true;
            this.cbxHour.Location = new System.Drawing.Point(0, 0);
            this.cbxHour.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.cbxHour.Name = "cbxHour";
            this.cbxHour.Size = new System.Drawing.Size(34, 20);
            this.cbxHour.TabIndex = 9;
            this.cbxHour.SelectedIndexChanged += new System.EventHandler(this.cbxHour_SelectedIndexChanged);
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 1;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Controls.Add(this.Label, 0, 0);
            this.tlpBase.Controls.Add(this.flpValue, 0, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBase.Size = new System.Drawing.Size(165, 34);
            this.tlpBase.TabIndex = 16;
            // 
            // flpValue
            // 
            this.flpValue.Controls.Add(this.cbxHour);
            this.flpValue.Controls.Add(this.lblHour);
            this.flpValue.Controls.Add(this.cbxMinute);
            this.flpValue.Controls.Add(this.lblMinute);
            this.flpValue.Controls.Add(this.cbxSecond);
            this.flpValue.Controls.Add(this.lblSecond);
            this.flpValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpValue.Location = new System.Drawing.Point(0, 15);
            this.flpValue.Margin = new System.Windows.Forms.Padding(0);
            this.flpValue.Name = "flpValue";
            this.flpValue.Size = new System.Drawing.Size(165, 20);
            this.flpValue.TabIndex = 4;
            // 
            // LabelIntervalHMS
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.tlpBase);
            this.Name = "LabelIntervalHMS";
            this.Size = new System.Drawing.Size(165, 34);
            this.tlpBase.ResumeLayout(false);
            this.tlpBase.PerformLayout();
            this.flpValue.ResumeLayout(false);
            this.flpValue.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label Label;
        private System.Windows.Forms.ComboBox cbxHour;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.ComboBox cbxMinute;
        private System.Windows.Forms.Label lblMinute;
        private System.Windows.Forms.ComboBox cbxSecond;
        private System.Windows.Forms.Label lblSecond;
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.FlowLayoutPanel flpValue;
    }
}
