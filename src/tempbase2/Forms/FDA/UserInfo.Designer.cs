namespace tempbase2.Forms.FDA
{
    partial class UserInfo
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

        private void InitializeComponent()
        {
            this.tabcUser = new System.Windows.Forms.TabControl();
            this.tabpUserInfo = new System.Windows.Forms.TabPage();
            this.txtJoinTime = new System.Windows.Forms.Label();
            this.lblJoinTime = new System.Windows.Forms.Label();
            this.txtRealname = new System.Windows.Forms.TextBox();
            this.lblRealname = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.tabpChangePwd = new System.Windows.Forms.TabPage();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSavePwd = new System.Windows.Forms.Button();
            this.lblConfirmPwd = new System.Windows.Forms.Label();
            this.txtConfirmPwd = new System.Windows.Forms.MaskedTextBox();
            this.lblNewPwd = new System.Windows.Forms.Label();
            this.txtNewPwd = new System.Windows.Forms.MaskedTextBox();
            this.lblOldPwd = new System.Windows.Forms.Label();
            this.txtOldPwd = new System.Windows.Forms.MaskedTextBox();
            this.tabcUser.SuspendLayout();
            this.tabpUserInfo.SuspendLayout();
            this.tabpChangePwd.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabcUser
            // 
            this.tabcUser.Controls.Add(this.tabpUserInfo);
            this.tabcUser.Controls.Add(this.tabpChangePwd);
            this.tabcUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabcUser.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabcUser.Location = new System.Drawing.Point(0, 0);
            this.tabcUser.Name = "tabcUser";
            this.tabcUser.SelectedIndex = 0;
            this.tabcUser.Size = new System.Drawing.Size(307, 249);
            this.tabcUser.TabIndex = 0;
            // 
            // tabpUserInfo
            // 
            this.tabpUserInfo.Controls.Add(this.txtJoinTime);
            this.tabpUserInfo.Controls.Add(this.lblJoinTime);
            this.tabpUserInfo.Controls.Add(this.txtRealname);
            this.tabpUserInfo.Controls.Add(this.lblRealname);
            this.tabpUserInfo.Controls.Add(this.txtUsername);
            this.tabpUserInfo.Controls.Add(this.lblUsername);
            this.tabpUserInfo.Location = new System.Drawing.Point(4, 24);
            this.tabpUserInfo.Name = "tabpUserInfo";
            this.tabpUserInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabpUserInfo.Size = new System.Drawing.Size(299, 221);
            this.tabpUserInfo.TabIndex = 0;
            this.tabpUserInfo.Text = "用户信息";
            this.tabpUserInfo.UseVisualStyleBackColor = true;
            // 
            // txtJoinTime
            // 
            this.txtJoinTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJoinTime.Location = new System.Drawing.Point(25, 151);
            this.txtJoinTime.Name = "txtJoinTime";
            this.txtJoinTime.Size = new System.Drawing.Size(243, 22);
            this.txtJoinTime.TabIndex = 6;
            this.txtJoinTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblJoinTime
            // 
            this.lblJoinTime.AutoSize = true;
            this.lblJoinTime.Location = new System.Drawing.Point(26, 127);
            this.lblJoinTime.Name = "lblJoinTime";
            this.lblJoinTime.Size = new System.Drawing.Size(67, 15);
            this.lblJoinTime.TabIndex = 4;
            this.lblJoinTime.Text = "加入时间：";
            // 
            // txtRealname
            // 
            this.txtRealname.Location = new System.Drawing.Point(28, 89);
            this.txtRealname.Name = "txtRealname";
            this.txtRealname.ReadOnly = true;
            this.txtRealname.Size = new System.Drawing.Size(215, 21);
            this.txtRealname.TabIndex = 3;
            // 
            // lblRealname
            // 
            this.lblRealname.AutoSize = true;
            this.lblRealname.Location = new System.Drawing.Point(26, 73);
            this.lblRealname.Name = "lblRealname";
            this.lblRealname.Size = new System.Drawing.Size(67, 15);
            this.lblRealname.TabIndex = 2;
            this.lblRealname.Text = "真实姓名：";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(28, 42);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.ReadOnly = true;
            this.txtUsername.Size = new System.Drawing.Size(215, 21);
            this.txtUsername.TabIndex = 1;
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(26, 26);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(55, 15);
            this.lblUsername.TabIndex = 0;
            this.lblUsername.Text = "用户名：";
            // 
            // tabpChangePwd
            // 
            this.tabpChangePwd.Controls.Add(this.btnCancel);
            this.tabpChangePwd.Controls.Add(this.btnSavePwd);
            this.tabpChangePwd.Controls.Add(this.lblConfirmPwd);
            this.tabpChangePwd.Controls.Add(this.txtConfirmPwd);
            this.tabpChangePwd.Controls.Add(this.lblNewPwd);
            this.tabpChangePwd.Controls.Add(this.txtNewPwd);
            this.tabpChangePwd.Controls.Add(this.lblOldPwd);
            this.tabpChangePwd.Controls.Add(this.txtOldPwd);
            this.tabpChangePwd.Location = new System.Drawing.Point(4, 24);
            this.tabpChangePwd.Name = "tabpChangePwd";
            this.tabpChangePwd.Padding = new System.Windows.Forms.Padding(3);
            this.tabpChangePwd.Size = new System.Drawing.Size(299, 221);
            this.tabpChangePwd.TabIndex = 1;
            this.tabpChangePwd.Text = "修改密码";
            this.tabpChangePwd.UseVisualStyleBackColor = true;
            this.tabpChangePwd.Enter += new System.EventHandler(this.tabPage2_Enter);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(157, 177);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSavePwd
            // 
            this.btnSavePwd.Location = new System.Drawing.Point(48, 177);
            this.btnSavePwd.Name = "btnSavePwd";
            this.btnSavePwd.Size = new System.Drawing.Size(89, 23);
            this.btnSavePwd.TabIndex = 3;
            this.btnSavePwd.Text = "确定";
            this.btnSavePwd.UseVisualStyleBackColor = true;
            this.btnSavePwd.Click += new System.EventHandler(this.btnSavePwd_Click);
            // 
            // lblConfirmPwd
            // 
            this.lblConfirmPwd.AutoSize = true;
            this.lblConfirmPwd.Location = new System.Drawing.Point(23, 117);
            this.lblConfirmPwd.Name = "lblConfirmPwd";
            this.lblConfirmPwd.Size = new System.Drawing.Size(67, 15);
            this.lblConfirmPwd.TabIndex = 13;
            this.lblConfirmPwd.Text = "确认新密码";
            // 
            // txtConfirmPwd
            // 
            this.txtConfirmPwd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConfirmPwd.AsciiOnly = true;
            this.txtConfirmPwd.Location = new System.Drawing.Point(25, 132);
            this.txtConfirmPwd.Name = "txtConfirmPwd";
            this.txtConfirmPwd.Size = new System.Drawing.Size(242, 21);
            this.txtConfirmPwd.TabIndex = 2;
            this.txtConfirmPwd.UseSystemPasswordChar = true;
            this.txtConfirmPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConfirmPwd_KeyDown);
            // 
            // lblNewPwd
            // 
            this.lblNewPwd.AutoSize = true;
            this.lblNewPwd.Location = new System.Drawing.Point(23, 73);
            this.lblNewPwd.Name = "lblNewPwd";
            this.lblNewPwd.Size = new System.Drawing.Size(43, 15);
            this.lblNewPwd.TabIndex = 11;
            this.lblNewPwd.Text = "新密码";
            // 
            // txtNewPwd
            // 
            this.txtNewPwd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNewPwd.AsciiOnly = true;
            this.txtNewPwd.Location = new System.Drawing.Point(25, 88);
            this.txtNewPwd.Name = "txtNewPwd";
            this.txtNewPwd.Size = new System.Drawing.Size(242, 21);
            this.txtNewPwd.TabIndex = 1;
            this.txtNewPwd.UseSystemPasswordChar = true;
            // 
            // lblOldPwd
            // 
            this.lblOldPwd.AutoSize = true;
            this.lblOldPwd.Location = new System.Drawing.Point(23, 25);
            this.lblOldPwd.Name = "lblOldPwd";
            this.lblOldPwd.Size = new System.Drawing.Size(43, 15);
            this.lblOldPwd.TabIndex = 9;
            this.lblOldPwd.Text = "原密码";
            // 
            // txtOldPwd
            // 
            this.txtOldPwd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOldPwd.AsciiOnly = true;
            this.txtOldPwd.Location = new System.Drawing.Point(25, 40);
            this.txtOldPwd.Name = "txtOldPwd";
            this.txtOldPwd.Size = new System.Drawing.Size(242, 21);
            this.txtOldPwd.TabIndex = 0;
            this.txtOldPwd.UseSystemPasswordChar = true;
            // 
            // UserInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(307, 249);
            this.Controls.Add(this.tabcUser);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "用户信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserInfo_FormClosing);
            this.Shown += new System.EventHandler(this.UserInfo_Shown);
            this.tabcUser.ResumeLayout(false);
            this.tabpUserInfo.ResumeLayout(false);
            this.tabpUserInfo.PerformLayout();
            this.tabpChangePwd.ResumeLayout(false);
            this.tabpChangePwd.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabcUser;
        private System.Windows.Forms.TabPage tabpUserInfo;
        private System.Windows.Forms.TabPage tabpChangePwd;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSavePwd;
        private System.Windows.Forms.Label lblConfirmPwd;
        private System.Windows.Forms.MaskedTextBox txtConfirmPwd;
        private System.Windows.Forms.Label lblNewPwd;
        private System.Windows.Forms.MaskedTextBox txtNewPwd;
        private System.Windows.Forms.Label lblOldPwd;
        private System.Windows.Forms.MaskedTextBox txtOldPwd;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.Label lblRealname;
        private System.Windows.Forms.Label lblJoinTime;
        private System.Windows.Forms.Label txtJoinTime;
        private System.Windows.Forms.TextBox txtRealname;
        private System.Windows.Forms.TextBox txtUsername;
    }
}
