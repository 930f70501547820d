namespace tempbase2.Forms.FDA.Permission
{
    partial class Manage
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
            this.dgvUsers = new tempbase2.Controls.UserList();
            this.pnlPermissions = new System.Windows.Forms.Panel();
            this.lblPermissions = new System.Windows.Forms.Label();
            this.clbPermissions = new System.Windows.Forms.CheckedListBox();
            this.pnlPermissions.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvUsers
            // 
            this.dgvUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUsers.Name = "dgvUsers";
            this.dgvUsers.TabIndex = 0;
            // 
            // pnlPermissions
            // 
            this.pnlPermissions.Controls.Add(this.lblPermissions);
            this.pnlPermissions.Controls.Add(this.clbPermissions);
            this.pnlPermissions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPermissions.Name = "pnlPermissions";
            this.pnlPermissions.Size = new System.Drawing.Size(743, 150);
            this.pnlPermissions.TabIndex = 1;
            // 
            // lblPermissions
            // 
            this.lblPermissions.AutoSize = true;
            this.lblPermissions.Location = new System.Drawing.Point(12, 12);
            this.lblPermissions.Name = "lblPermissions";
            // 
            // clbPermissions
            // 
            this.clbPermissions.CheckOnClick = true;
            this.clbPermissions.Location = new System.Drawing.Point(12, 32);
            this.clbPermissions.Name = "clbPermissions";
            this.clbPermissions.Size = new System.Drawing.Size(300, 100);
            this.clbPermissions.TabIndex = 2;
            this.clbPermissions.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbPermissions_ItemCheck);
            // 
            // Manage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 436);
            this.Controls.Add(this.dgvUsers);
            this.Controls.Add(this.pnlPermissions);
            this.Name = "Manage";
            this.VisibleChanged += new System.EventHandler(this.Manage_VisibleChanged);
            this.pnlPermissions.ResumeLayout(false);
            this.pnlPermissions.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private tempbase2.Controls.UserList dgvUsers;
        private System.Windows.Forms.Panel pnlPermissions;
        private System.Windows.Forms.Label lblPermissions;
        private System.Windows.Forms.CheckedListBox clbPermissions;
    }
}
