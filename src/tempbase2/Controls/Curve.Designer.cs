namespace tempbase2.Controls
{
    partial class Curve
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
            this.flpnlLegends = new System.Windows.Forms.FlowLayoutPanel();
            this.picCurve = new System.Windows.Forms.PictureBox();
            this.lbMark = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picCurve)).BeginInit();
            this.SuspendLayout();
            // 
            // flpnlLegends
            // 
            this.flpnlLegends.AutoSize = true;
            this.flpnlLegends.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpnlLegends.Location = new System.Drawing.Point(0, 0);
            this.flpnlLegends.Name = "flpnlLegends";
            this.flpnlLegends.Size = new System.Drawing.Size(600, 0);
            this.flpnlLegends.TabIndex = 0;
            // 
            // picCurve
            // 
            this.picCurve.BackColor = System.Drawing.Color.White;
            this.picCurve.Controls.Add(this.lbMark);
            this.picCurve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picCurve.Location = new System.Drawing.Point(0, 0);
            this.picCurve.Name = "picCurve";
            this.picCurve.Size = new System.Drawing.Size(600, 300);
            this.picCurve.TabIndex = 1;
            this.picCurve.TabStop = false;
            this.picCurve.SizeChanged += new System.EventHandler(this.picCurve_SizeChanged);
            this.picCurve.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picCurve_MouseClick);
            // 
            // lbMark
            // 
            this.lbMark.AutoSize = true;
            this.lbMark.BackColor = System.Drawing.Color.LightYellow;
            this.lbMark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMark.Name = "lbMark";
            this.lbMark.Padding = new System.Windows.Forms.Padding(3);
            this.lbMark.TabIndex = 0;
            this.lbMark.Visible = false;
            // 
            // Curve
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picCurve);
            this.Controls.Add(this.flpnlLegends);
            this.Name = "Curve";
            this.Size = new System.Drawing.Size(600, 300);
            ((System.ComponentModel.ISupportInitialize)(this.picCurve)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpnlLegends;
        private System.Windows.Forms.PictureBox picCurve;
        private System.Windows.Forms.Label lbMark;
    }
}
