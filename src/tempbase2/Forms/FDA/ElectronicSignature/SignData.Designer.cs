namespace tempbase2.Forms.FDA.ElectronicSignature
{
    partial class SignData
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
            this.lbUser = new System.Windows.Forms.Label();
            this.lbData = new System.Windows.Forms.Label();
            this.lbMeaning = new System.Windows.Forms.Label();
            this.cbxMeanings = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbUser
            // 
            this.lbUser.AutoSize = true;
            this.lbUser.Location = new System.Drawing.Point(20, 20);
            this.lbUser.Name = "lbUser";
            this.lbUser.TabIndex = 0;
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.Location = new System.Drawing.Point(20, 48);
            this.lbData.Name = "lbData";
            this.lbData.TabIndex = 1;
            // 
            // lbMeaning
            // 
            this.lbMeaning.AutoSize = true;
            this.lbMeaning.Location = new System.Drawing.Point(20, 82);
            this.lbMeaning.Name = "lbMeaning";
            this.lbMeaning.TabIndex = 2;
            // 
            // cbxMeanings
            // 
            this.cbxMeanings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMeanings.Location = new System.Drawing.Point(100, 78);
            this.cbxMeanings.Name = "cbxMeanings";
            this.cbxMeanings.Size = new System.Drawing.Size(220, 20);
            this.cbxMeanings.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(140, 120);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 28);
            this.btnOK.TabIndex = 4;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(235, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SignData
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 166);
            this.Controls.Add(this.lbUser);
            this.Controls.Add(this.lbData);
            this.Controls.Add(this.lbMeaning);
            this.Controls.Add(this.cbxMeanings);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SignData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbUser;
        private System.Windows.Forms.Label lbData;
        private System.Windows.Forms.Label lbMeaning;
        private System.Windows.Forms.ComboBox cbxMeanings;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
