namespace tempbase2.Forms.FDA
{
    partial class SecurityEmail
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
            this.lblSmtp = new System.Windows.Forms.Label();
            this.txtSmtp = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.chkSsl = new System.Windows.Forms.CheckBox();
            this.lblSendAddress = new System.Windows.Forms.Label();
            this.txtSendAddress = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblReceivers = new System.Windows.Forms.Label();
            this.txtReceivers = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSmtp
            // 
            this.lblSmtp.AutoSize = true;
            this.lblSmtp.Location = new System.Drawing.Point(30, 28);
            this.lblSmtp.Name = "lblSmtp";
            // 
            // txtSmtp
            // 
            this.txtSmtp.Location = new System.Drawing.Point(160, 24);
            this.txtSmtp.Name = "txtSmtp";
            this.txtSmtp.Size = new System.Drawing.Size(250, 21);
            this.txtSmtp.TabIndex = 1;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(30, 62);
            this.lblPort.Name = "lblPort";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(160, 58);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(80, 21);
            this.txtPort.TabIndex = 2;
            // 
            // chkSsl
            // 
            this.chkSsl.AutoSize = true;
            this.chkSsl.Location = new System.Drawing.Point(260, 60);
            this.chkSsl.Name = "chkSsl";
            this.chkSsl.TabIndex = 20;
            // 
            // lblSendAddress
            // 
            this.lblSendAddress.AutoSize = true;
            this.lblSendAddress.Location = new System.Drawing.Point(30, 96);
            this.lblSendAddress.Name = "lblSendAddress";
            // 
            // txtSendAddress
            // 
            this.txtSendAddress.Location = new System.Drawing.Point(160, 92);
            this.txtSendAddress.Name = "txtSendAddress";
            this.txtSendAddress.Size = new System.Drawing.Size(250, 21);
            this.txtSendAddress.TabIndex = 3;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(30, 130);
            this.lblPassword.Name = "lblPassword";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(160, 126);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(250, 21);
            this.txtPassword.TabIndex = 4;
            // 
            // lblReceivers
            // 
            this.lblReceivers.AutoSize = true;
            this.lblReceivers.Location = new System.Drawing.Point(30, 164);
            this.lblReceivers.Name = "lblReceivers";
            // 
            // txtReceivers
            // 
            this.txtReceivers.Location = new System.Drawing.Point(160, 160);
            this.txtReceivers.Multiline = true;
            this.txtReceivers.Name = "txtReceivers";
            this.txtReceivers.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtReceivers.Size = new System.Drawing.Size(250, 90);
            this.txtReceivers.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(160, 264);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 28);
            this.btnSave.TabIndex = 6;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // SecurityEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 436);
            this.Controls.Add(this.lblSmtp);
            this.Controls.Add(this.txtSmtp);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.chkSsl);
            this.Controls.Add(this.lblSendAddress);
            this.Controls.Add(this.txtSendAddress);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblReceivers);
            this.Controls.Add(this.txtReceivers);
            this.Controls.Add(this.btnSave);
            this.Name = "SecurityEmail";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSmtp;
        private System.Windows.Forms.TextBox txtSmtp;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.CheckBox chkSsl;
        private System.Windows.Forms.Label lblSendAddress;
        private System.Windows.Forms.TextBox txtSendAddress;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblReceivers;
        private System.Windows.Forms.TextBox txtReceivers;
        private System.Windows.Forms.Button btnSave;
    }
}
