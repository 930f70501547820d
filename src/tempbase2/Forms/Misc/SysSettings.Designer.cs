namespace tempbase2.Forms.Misc
{
    partial class SysSettings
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SysSettings));
            this.tabcSettings = new System.Windows.Forms.TabControl();
            this.tabpGeneral = new System.Windows.Forms.TabPage();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cbxLanguages = new System.Windows.Forms.ComboBox();
            this.btnZipDb = new System.Windows.Forms.Button();
            this.lblTimeExample = new System.Windows.Forms.Label();
            this.lblDateExample = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.cbxTimeFormat = new System.Windows.Forms.ComboBox();
            this.lblTimeFormat = new System.Windows.Forms.Label();
            this.cbxDateFormat = new System.Windows.Forms.ComboBox();
            this.lblDateFormat = new System.Windows.Forms.Label();
            this.tabpEmail = new System.Windows.Forms.TabPage();
            this.btnTest = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.chk_SSL = new System.Windows.Forms.CheckBox();
            this.lb_Port = new System.Windows.Forms.Label();
            this.txt_Port = new System.Windows.Forms.TextBox();
            this.lb_topic = new System.Windows.Forms.Label();
            this.txt_Topic = new System.Windows.Forms.TextBox();
            this.chk_Pdf = new System.Windows.Forms.CheckBox();
            this.chk_Excel = new System.Windows.Forms.CheckBox();
            this.lb_attachment = new System.Windows.Forms.Label();
            this.grpReceive = new System.Windows.Forms.GroupBox();
            this.pic_Delete = new System.Windows.Forms.PictureBox();
            this.pic_ADD = new System.Windows.Forms.PictureBox();
            this.clst_ReceiveAdd = new System.Windows.Forms.CheckedListBox();
            this.TextBox6 = new System.Windows.Forms.TextBox();
            this.lb_passowrd = new System.Windows.Forms.Label();
            this.lb_sendEmail = new System.Windows.Forms.Label();
            this.lb_SMTP = new System.Windows.Forms.Label();
            this.txtEmailPassword = new System.Windows.Forms.TextBox();
            this.txtSendAddress = new System.Windows.Forms.TextBox();
            this.txtSmtp = new System.Windows.Forms.TextBox();
            this.tabpFDA = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.chkDeployFDAModule = new System.Windows.Forms.CheckBox();
            this.btnConfigFDA = new System.Windows.Forms.Button();
            this.rtxtFDA = new System.Windows.Forms.RichTextBox();
            this.pboxFDALogo = new System.Windows.Forms.PictureBox();
            this.uploadSet = new System.Windows.Forms.TabPage();
            this.cbDefault = new System.Windows.Forms.CheckBox();
            this.txtCloudPassword = new System.Windows.Forms.TextBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.lb_password = new System.Windows.Forms.Label();
            this.lb_name = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lb_Prot = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbAutoUpload = new System.Windows.Forms.RadioButton();
            this.rbManualUpload = new System.Windows.Forms.RadioButton();
            this.lb_IP = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tmrClock = new System.Windows.Forms.Timer(this.components);
            this.imageLanuages = new System.Windows.Forms.ImageList(this.components);
            this.tabcSettings.SuspendLayout();
            this.tabpGeneral.SuspendLayout();
            this.tabpEmail.SuspendLayout();
            this.grpReceive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ADD)).BeginInit();
            this.tabpFDA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxFDALogo)).BeginInit();
            this.uploadSet.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabcSettings
            // 
            this.tabcSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabcSettings.Controls.Add(this.tabpGeneral);
            this.tabcSettings.Controls.Add(this.tabpEmail);
            this.tabcSettings.Controls.Add(this.tabpFDA);
            this.tabcSettings.Controls.Add(this.uploadSet);
            this.tabcSettings.Location = new System.Drawing.Point(12, 9);
            this.tabcSettings.Name = "tabcSettings";
            this.tabcSettings.SelectedIndex = 0;
            this.tabcSettings.Size = new System.Drawing.Size(516, 449);
            this.tabcSettings.TabIndex = 0;
            // 
            // tabpGeneral
            // 
            this.tabpGeneral.Controls.Add(this.lblLanguage);
            this.tabpGeneral.Controls.Add(this.cbxLanguages);
            this.tabpGeneral.Controls.Add(this.btnZipDb);
            this.tabpGeneral.Controls.Add(this.lblTimeExample);
            this.tabpGeneral.Controls.Add(this.lblDateExample);
            this.tabpGeneral.Controls.Add(this.lblTime);
            this.tabpGeneral.Controls.Add(this.lblDate);
            this.tabpGeneral.Controls.Add(this.cbxTimeFormat);
            this.tabpGeneral.Controls.Add(this.lblTimeFormat);
            this.tabpGeneral.Controls.Add(this.cbxDateFormat);
            this.tabpGeneral.Controls.Add(this.lblDateFormat);
            this.tabpGeneral.Location = new System.Drawing.Point(4, 24);
            this.tabpGeneral.Name = "tabpGeneral";
            this.tabpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabpGeneral.Size = new System.Drawing.Size(508, 421);
            this.tabpGeneral.TabIndex = 0;
            this.tabpGeneral.Text = "基本设置";
            this.tabpGeneral.UseVisualStyleBackColor = true;
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(22, 138);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(67, 15);
            this.lblLanguage.TabIndex = 10;
            this.lblLanguage.Text = "系统语言：";
            // 
            // cbxLanguages
            // 
            this.cbxLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLanguages.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxLanguages.FormattingEnabled = true;
            this.cbxLanguages.Location = new System.Drawing.Point(145, 136);
            this.cbxLanguages.Name = "cbxLanguages";
            this.cbxLanguages.Size = new System.Drawing.Size(143, 23);
            this.cbxLanguages.TabIndex = 9;
            this.cbxLanguages.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbxLanguages_DrawItem);
            // 
            // btnZipDb
            // 
            this.btnZipDb.Location = new System.Drawing.Point(34, 333);
            this.btnZipDb.Name = "btnZipDb";
            this.btnZipDb.Size = new System.Drawing.Size(113, 31);
            this.btnZipDb.TabIndex = 8;
            this.btnZipDb.Text = "压缩数据库";
            this.btnZipDb.UseVisualStyleBackColor = true;
            this.btnZipDb.Visible = false;
            this.btnZipDb.Click += new System.EventHandler(this.btnZipDb_Click);
            // 
            // lblTimeExample
            // 
            this.lblTimeExample.AutoSize = true;
            this.lblTimeExample.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTimeExample.Location = new System.Drawing.Point(312, 73);
            this.lblTimeExample.Name = "lblTimeExample";
            this.lblTimeExample.Size = new System.Drawing.Size(43, 15);
            this.lblTimeExample.TabIndex = 7;
            this.lblTimeExample.Text = "示例：";
            // 
            // lblDateExample
            // 
            this.lblDateExample.AutoSize = true;
            this.lblDateExample.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDateExample.Location = new System.Drawing.Point(312, 34);
            this.lblDateExample.Name = "lblDateExample";
            this.lblDateExample.Size = new System.Drawing.Size(43, 15);
            this.lblDateExample.TabIndex = 6;
            this.lblDateExample.Text = "示例：";
            this.lblDateExample.SizeChanged += new System.EventHandler(this.lblDateExample_SizeChanged);
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTime.Location = new System.Drawing.Point(359, 73);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(31, 15);
            this.lblTime.TabIndex = 5;
            this.lblTime.Text = "示例";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDate.Location = new System.Drawing.Point(359, 34);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(31, 15);
            this.lblDate.TabIndex = 4;
            this.lblDate.Text = "示例";
            // 
            // cbxTimeFormat
            // 
            this.cbxTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTimeFormat.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxTimeFormat.FormattingEnabled = true;
            this.cbxTimeFormat.Location = new System.Drawing.Point(145, 71);
            this.cbxTimeFormat.Name = "cbxTimeFormat";
            this.cbxTimeFormat.Size = new System.Drawing.Size(143, 23);
            this.cbxTimeFormat.TabIndex = 3;
            // 
            // lblTimeFormat
            // 
            this.lblTimeFormat.AutoSize = true;
            this.lblTimeFormat.Location = new System.Drawing.Point(22, 74);
            this.lblTimeFormat.Name = "lblTimeFormat";
            this.lblTimeFormat.Size = new System.Drawing.Size(67, 15);
            this.lblTimeFormat.TabIndex = 2;
            this.lblTimeFormat.Text = "时间格式：";
            // 
            // cbxDateFormat
            // 
            this.cbxDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDateFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxDateFormat.FormattingEnabled = true;
            this.cbxDateFormat.Location = new System.Drawing.Point(145, 31);
            this.cbxDateFormat.Name = "cbxDateFormat";
            this.cbxDateFormat.Size = new System.Drawing.Size(143, 23);
            this.cbxDateFormat.TabIndex = 1;
            // 
            // lblDateFormat
            // 
            this.lblDateFormat.AutoSize = true;
            this.lblDateFormat.Location = new System.Drawing.Point(22, 34);
            this.lblDateFormat.Name = "lblDateFormat";
            this.lblDateFormat.Size = new System.Drawing.Size(67, 15);
            this.lblDateFormat.TabIndex = 0;
            this.lblDateFormat.Text = "日期格式：";
            // 
            // tabpEmail
            // 
            this.tabpEmail.Controls.Add(this.btnTest);
            this.tabpEmail.Controls.Add(this.label2);
            this.tabpEmail.Controls.Add(this.chk_SSL);
            this.tabpEmail.Controls.Add(this.lb_Port);
            this.tabpEmail.Controls.Add(this.txt_Port);
            this.tabpEmail.Controls.Add(this.lb_topic);
            this.tabpEmail.Controls.Add(this.txt_Topic);
            this.tabpEmail.Controls.Add(this.chk_Pdf);
            this.tabpEmail.Controls.Add(this.chk_Excel);
            this.tabpEmail.Controls.Add(this.lb_attachment);
            this.tabpEmail.Controls.Add(this.grpReceive);
            this.tabpEmail.Controls.Add(this.TextBox6);
            this.tabpEmail.Controls.Add(this.lb_passowrd);
            this.tabpEmail.Controls.Add(this.lb_sendEmail);
            this.tabpEmail.Controls.Add(this.lb_SMTP);
            this.tabpEmail.Controls.Add(this.txtEmailPassword);
            this.tabpEmail.Controls.Add(this.txtSendAddress);
            this.tabpEmail.Controls.Add(this.txtSmtp);
            this.tabpEmail.Location = new System.Drawing.Point(4, 24);
            this.tabpEmail.Name = "tabpEmail";
            this.tabpEmail.Padding = new System.Windows.Forms.Padding(3);
            this.tabpEmail.Size = new System.Drawing.Size(508, 421);
            this.tabpEmail.TabIndex = 1;
            this.tabpEmail.Text = "邮箱设置";
            this.tabpEmail.UseVisualStyleBackColor = true;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(23, 338);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(98, 34);
            this.btnTest.TabIndex = 155;
            this.btnTest.Text = "发送测试邮件";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.button2_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(26, 164);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 15);
            this.label2.TabIndex = 153;
            this.label2.Text = "SSL";
            // 
            // chk_SSL
            // 
            this.chk_SSL.AutoSize = true;
            this.chk_SSL.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_SSL.Location = new System.Drawing.Point(123, 164);
            this.chk_SSL.Name = "chk_SSL";
            this.chk_SSL.Size = new System.Drawing.Size(15, 14);
            this.chk_SSL.TabIndex = 142;
            this.chk_SSL.UseVisualStyleBackColor = true;
            // 
            // lb_Port
            // 
            this.lb_Port.AutoSize = true;
            this.lb_Port.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_Port.Location = new System.Drawing.Point(25, 138);
            this.lb_Port.Name = "lb_Port";
            this.lb_Port.Size = new System.Drawing.Size(31, 15);
            this.lb_Port.TabIndex = 151;
            this.lb_Port.Text = "Port";
            // 
            // txt_Port
            // 
            this.txt_Port.Location = new System.Drawing.Point(123, 135);
            this.txt_Port.Name = "txt_Port";
            this.txt_Port.Size = new System.Drawing.Size(162, 21);
            this.txt_Port.TabIndex = 141;
            this.txt_Port.Text = "25";
            // 
            // lb_topic
            // 
            this.lb_topic.AutoSize = true;
            this.lb_topic.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_topic.Location = new System.Drawing.Point(25, 108);
            this.lb_topic.Name = "lb_topic";
            this.lb_topic.Size = new System.Drawing.Size(37, 15);
            this.lb_topic.TabIndex = 149;
            this.lb_topic.Text = "Topic";
            // 
            // txt_Topic
            // 
            this.txt_Topic.Location = new System.Drawing.Point(123, 105);
            this.txt_Topic.Name = "txt_Topic";
            this.txt_Topic.Size = new System.Drawing.Size(162, 21);
            this.txt_Topic.TabIndex = 140;
            // 
            // chk_Pdf
            // 
            this.chk_Pdf.AutoSize = true;
            this.chk_Pdf.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Pdf.Location = new System.Drawing.Point(238, 185);
            this.chk_Pdf.Name = "chk_Pdf";
            this.chk_Pdf.Size = new System.Drawing.Size(48, 19);
            this.chk_Pdf.TabIndex = 144;
            this.chk_Pdf.Text = "PDF";
            this.chk_Pdf.UseVisualStyleBackColor = true;
            // 
            // chk_Excel
            // 
            this.chk_Excel.AutoSize = true;
            this.chk_Excel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Excel.Location = new System.Drawing.Point(123, 186);
            this.chk_Excel.Name = "chk_Excel";
            this.chk_Excel.Size = new System.Drawing.Size(63, 19);
            this.chk_Excel.TabIndex = 143;
            this.chk_Excel.Text = "EXCEL";
            this.chk_Excel.UseVisualStyleBackColor = true;
            // 
            // lb_attachment
            // 
            this.lb_attachment.AutoSize = true;
            this.lb_attachment.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_attachment.Location = new System.Drawing.Point(26, 186);
            this.lb_attachment.Name = "lb_attachment";
            this.lb_attachment.Size = new System.Drawing.Size(72, 15);
            this.lb_attachment.TabIndex = 145;
            this.lb_attachment.Text = "attachment";
            // 
            // grpReceive
            // 
            this.grpReceive.Controls.Add(this.pic_Delete);
            this.grpReceive.Controls.Add(this.pic_ADD);
            this.grpReceive.Controls.Add(this.clst_ReceiveAdd);
            this.grpReceive.Location = new System.Drawing.Point(23, 204);
            this.grpReceive.Name = "grpReceive";
            this.grpReceive.Size = new System.Drawing.Size(460, 128);
            this.grpReceive.TabIndex = 144;
            this.grpReceive.TabStop = false;
            // 
            // pic_Delete
            // 
            this.pic_Delete.Image = ((System.Drawing.Image)(resources.GetObject("pic_Delete.Image")));
            this.pic_Delete.Location = new System.Drawing.Point(420, 57);
            this.pic_Delete.Name = "pic_Delete";
            this.pic_Delete.Size = new System.Drawing.Size(26, 26);
            this.pic_Delete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Delete.TabIndex = 78;
            this.pic_Delete.TabStop = false;
            this.pic_Delete.Click += new System.EventHandler(this.pic_Delete_Click);
            // 
            // pic_ADD
            // 
            this.pic_ADD.Image = ((System.Drawing.Image)(resources.GetObject("pic_ADD.Image")));
            this.pic_ADD.Location = new System.Drawing.Point(420, 22);
            this.pic_ADD.Name = "pic_ADD";
            this.pic_ADD.Size = new System.Drawing.Size(26, 26);
            this.pic_ADD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_ADD.TabIndex = 77;
            this.pic_ADD.TabStop = false;
            this.pic_ADD.Click += new System.EventHandler(this.pic_ADD_Click);
            // 
            // clst_ReceiveAdd
            // 
            this.clst_ReceiveAdd.CheckOnClick = true;
            this.clst_ReceiveAdd.FormattingEnabled = true;
            this.clst_ReceiveAdd.Location = new System.Drawing.Point(6, 20);
            this.clst_ReceiveAdd.Name = "clst_ReceiveAdd";
            this.clst_ReceiveAdd.Size = new System.Drawing.Size(403, 100);
            this.clst_ReceiveAdd.TabIndex = 4;
            // 
            // TextBox6
            // 
            this.TextBox6.Location = new System.Drawing.Point(306, 20);
            this.TextBox6.Multiline = true;
            this.TextBox6.Name = "TextBox6";
            this.TextBox6.ReadOnly = true;
            this.TextBox6.Size = new System.Drawing.Size(177, 136);
            this.TextBox6.TabIndex = 143;
            // 
            // lb_passowrd
            // 
            this.lb_passowrd.AutoSize = true;
            this.lb_passowrd.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_passowrd.Location = new System.Drawing.Point(25, 79);
            this.lb_passowrd.Name = "lb_passowrd";
            this.lb_passowrd.Size = new System.Drawing.Size(65, 15);
            this.lb_passowrd.TabIndex = 142;
            this.lb_passowrd.Text = "Password";
            // 
            // lb_sendEmail
            // 
            this.lb_sendEmail.AutoSize = true;
            this.lb_sendEmail.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_sendEmail.Location = new System.Drawing.Point(25, 51);
            this.lb_sendEmail.Name = "lb_sendEmail";
            this.lb_sendEmail.Size = new System.Drawing.Size(46, 15);
            this.lb_sendEmail.TabIndex = 141;
            this.lb_sendEmail.Text = "SEmail";
            // 
            // lb_SMTP
            // 
            this.lb_SMTP.AutoSize = true;
            this.lb_SMTP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_SMTP.Location = new System.Drawing.Point(25, 23);
            this.lb_SMTP.Name = "lb_SMTP";
            this.lb_SMTP.Size = new System.Drawing.Size(40, 15);
            this.lb_SMTP.TabIndex = 140;
            this.lb_SMTP.Text = "SMTP";
            // 
            // txtEmailPassword
            // 
            this.txtEmailPassword.Location = new System.Drawing.Point(123, 76);
            this.txtEmailPassword.Name = "txtEmailPassword";
            this.txtEmailPassword.PasswordChar = '*';
            this.txtEmailPassword.Size = new System.Drawing.Size(162, 21);
            this.txtEmailPassword.TabIndex = 139;
            // 
            // txtSendAddress
            // 
            this.txtSendAddress.Location = new System.Drawing.Point(123, 48);
            this.txtSendAddress.Name = "txtSendAddress";
            this.txtSendAddress.Size = new System.Drawing.Size(162, 21);
            this.txtSendAddress.TabIndex = 138;
            // 
            // txtSmtp
            // 
            this.txtSmtp.Location = new System.Drawing.Point(123, 20);
            this.txtSmtp.Name = "txtSmtp";
            this.txtSmtp.Size = new System.Drawing.Size(162, 21);
            this.txtSmtp.TabIndex = 137;
            // 
            // tabpFDA
            // 
            this.tabpFDA.Controls.Add(this.pictureBox1);
            this.tabpFDA.Controls.Add(this.chkDeployFDAModule);
            this.tabpFDA.Controls.Add(this.btnConfigFDA);
            this.tabpFDA.Controls.Add(this.rtxtFDA);
            this.tabpFDA.Controls.Add(this.pboxFDALogo);
            this.tabpFDA.Location = new System.Drawing.Point(4, 24);
            this.tabpFDA.Name = "tabpFDA";
            this.tabpFDA.Padding = new System.Windows.Forms.Padding(3);
            this.tabpFDA.Size = new System.Drawing.Size(508, 421);
            this.tabpFDA.TabIndex = 2;
            this.tabpFDA.Text = "FDA 21 CFR Part 11 模块";
            this.tabpFDA.UseVisualStyleBackColor = true;
            this.tabpFDA.Enter += new System.EventHandler(this.tabpFDA_Enter);
            this.tabpFDA.Leave += new System.EventHandler(this.tabpFDA_Leave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(420, 330);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(70, 35);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // chkDeployFDAModule
            // 
            this.chkDeployFDAModule.AutoSize = true;
            this.chkDeployFDAModule.Location = new System.Drawing.Point(7, 15);
            this.chkDeployFDAModule.Name = "chkDeployFDAModule";
            this.chkDeployFDAModule.Size = new System.Drawing.Size(188, 19);
            this.chkDeployFDAModule.TabIndex = 4;
            this.chkDeployFDAModule.Text = "启用 FDA 21 CFR Part 11 模块";
            this.chkDeployFDAModule.UseVisualStyleBackColor = true;
            this.chkDeployFDAModule.CheckedChanged += new System.EventHandler(this.chkDeployFDAModule_CheckedChanged);
            this.chkDeployFDAModule.Click += new System.EventHandler(this.chkDeployFDAModule_Click);
            // 
            // btnConfigFDA
            // 
            this.btnConfigFDA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnConfigFDA.AutoSize = true;
            this.btnConfigFDA.Enabled = false;
            this.btnConfigFDA.Location = new System.Drawing.Point(7, 380);
            this.btnConfigFDA.Name = "btnConfigFDA";
            this.btnConfigFDA.Size = new System.Drawing.Size(183, 35);
            this.btnConfigFDA.TabIndex = 3;
            this.btnConfigFDA.Text = "配置 FDA 21 CFR Part 11 模块";
            this.btnConfigFDA.UseVisualStyleBackColor = true;
            this.btnConfigFDA.Click += new System.EventHandler(this.btnConfigFDA_Click);
            // 
            // rtxtFDA
            // 
            this.rtxtFDA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtxtFDA.Location = new System.Drawing.Point(6, 37);
            this.rtxtFDA.Name = "rtxtFDA";
            this.rtxtFDA.Size = new System.Drawing.Size(496, 337);
            this.rtxtFDA.TabIndex = 2;
            this.rtxtFDA.Text = "";
            // 
            // pboxFDALogo
            // 
            this.pboxFDALogo.Image = ((System.Drawing.Image)(resources.GetObject("pboxFDALogo.Image")));
            this.pboxFDALogo.Location = new System.Drawing.Point(420, 290);
            this.pboxFDALogo.Name = "pboxFDALogo";
            this.pboxFDALogo.Size = new System.Drawing.Size(70, 34);
            this.pboxFDALogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pboxFDALogo.TabIndex = 0;
            this.pboxFDALogo.TabStop = false;
            // 
            // uploadSet
            // 
            this.uploadSet.Controls.Add(this.cbDefault);
            this.uploadSet.Controls.Add(this.txtCloudPassword);
            this.uploadSet.Controls.Add(this.txtUser);
            this.uploadSet.Controls.Add(this.lb_password);
            this.uploadSet.Controls.Add(this.lb_name);
            this.uploadSet.Controls.Add(this.txtPort);
            this.uploadSet.Controls.Add(this.txtID);
            this.uploadSet.Controls.Add(this.lb_Prot);
            this.uploadSet.Controls.Add(this.panel2);
            this.uploadSet.Controls.Add(this.lb_IP);
            this.uploadSet.Location = new System.Drawing.Point(4, 24);
            this.uploadSet.Name = "uploadSet";
            this.uploadSet.Padding = new System.Windows.Forms.Padding(3);
            this.uploadSet.Size = new System.Drawing.Size(508, 421);
            this.uploadSet.TabIndex = 3;
            this.uploadSet.Text = "云设置";
            this.uploadSet.UseVisualStyleBackColor = true;
            // 
            // cbDefault
            // 
            this.cbDefault.AutoSize = true;
            this.cbDefault.Location = new System.Drawing.Point(306, 134);
            this.cbDefault.Name = "cbDefault";
            this.cbDefault.Size = new System.Drawing.Size(74, 19);
            this.cbDefault.TabIndex = 20;
            this.cbDefault.Text = "设为默认";
            this.cbDefault.UseVisualStyleBackColor = true;
            this.cbDefault.Visible = false;
            // 
            // txtCloudPassword
            // 
            this.txtCloudPassword.Location = new System.Drawing.Point(147, 129);
            this.txtCloudPassword.Name = "txtCloudPassword";
            this.txtCloudPassword.PasswordChar = '*';
            this.txtCloudPassword.Size = new System.Drawing.Size(100, 21);
            this.txtCloudPassword.TabIndex = 19;
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(147, 92);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(100, 21);
            this.txtUser.TabIndex = 18;
            // 
            // lb_password
            // 
            this.lb_password.AutoSize = true;
            this.lb_password.Location = new System.Drawing.Point(27, 138);
            this.lb_password.Name = "lb_password";
            this.lb_password.Size = new System.Drawing.Size(31, 15);
            this.lb_password.TabIndex = 17;
            this.lb_password.Text = "密码";
            // 
            // lb_name
            // 
            this.lb_name.AutoSize = true;
            this.lb_name.Location = new System.Drawing.Point(27, 101);
            this.lb_name.Name = "lb_name";
            this.lb_name.Size = new System.Drawing.Size(43, 15);
            this.lb_name.TabIndex = 16;
            this.lb_name.Text = "用户名";
            // 
            // txtPort
            // 
            this.txtPort.Enabled = false;
            this.txtPort.Location = new System.Drawing.Point(147, 55);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(100, 21);
            this.txtPort.TabIndex = 14;
            this.txtPort.Text = "8080";
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(147, 18);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(100, 21);
            this.txtID.TabIndex = 13;
            // 
            // lb_Prot
            // 
            this.lb_Prot.AutoSize = true;
            this.lb_Prot.Location = new System.Drawing.Point(27, 64);
            this.lb_Prot.Name = "lb_Prot";
            this.lb_Prot.Size = new System.Drawing.Size(31, 15);
            this.lb_Prot.TabIndex = 12;
            this.lb_Prot.Text = "端口";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbAutoUpload);
            this.panel2.Controls.Add(this.rbManualUpload);
            this.panel2.Location = new System.Drawing.Point(29, 189);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(229, 22);
            this.panel2.TabIndex = 10;
            this.panel2.Visible = false;
            // 
            // rbAutoUpload
            // 
            this.rbAutoUpload.AutoSize = true;
            this.rbAutoUpload.Location = new System.Drawing.Point(14, 3);
            this.rbAutoUpload.Name = "rbAutoUpload";
            this.rbAutoUpload.Size = new System.Drawing.Size(73, 19);
            this.rbAutoUpload.TabIndex = 2;
            this.rbAutoUpload.TabStop = true;
            this.rbAutoUpload.Text = "自动上传";
            this.rbAutoUpload.UseVisualStyleBackColor = true;
            // 
            // rbManualUpload
            // 
            this.rbManualUpload.AutoSize = true;
            this.rbManualUpload.Location = new System.Drawing.Point(107, 3);
            this.rbManualUpload.Name = "rbManualUpload";
            this.rbManualUpload.Size = new System.Drawing.Size(73, 19);
            this.rbManualUpload.TabIndex = 3;
            this.rbManualUpload.TabStop = true;
            this.rbManualUpload.Text = "手动上传";
            this.rbManualUpload.UseVisualStyleBackColor = true;
            // 
            // lb_IP
            // 
            this.lb_IP.AutoSize = true;
            this.lb_IP.Location = new System.Drawing.Point(27, 27);
            this.lb_IP.Name = "lb_IP";
            this.lb_IP.Size = new System.Drawing.Size(66, 15);
            this.lb_IP.TabIndex = 0;
            this.lb_IP.Text = "上传IP地址";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(322, 464);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(98, 34);
            this.btnSave.TabIndex = 145;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(426, 464);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 34);
            this.btnCancel.TabIndex = 155;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tmrClock
            // 
            this.tmrClock.Interval = 1000;
            this.tmrClock.Tick += new System.EventHandler(this.tmrClock_Tick);
            // 
            // imageLanuages
            // 
            this.imageLanuages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageLanuages.ImageStream")));
            this.imageLanuages.TransparentColor = System.Drawing.Color.Transparent;
            this.imageLanuages.Images.SetKeyName(0, "lang-zh.png");
            this.imageLanuages.Images.SetKeyName(1, "lang-en.png");
            // 
            // SysSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(537, 506);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabcSettings);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SysSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "系统设置";
            this.Load += new System.EventHandler(this.SysSettings_Load);
            this.VisibleChanged += new System.EventHandler(this.SysSettings_VisibleChanged);
            this.tabcSettings.ResumeLayout(false);
            this.tabpGeneral.ResumeLayout(false);
            this.tabpGeneral.PerformLayout();
            this.tabpEmail.ResumeLayout(false);
            this.tabpEmail.PerformLayout();
            this.grpReceive.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ADD)).EndInit();
            this.tabpFDA.ResumeLayout(false);
            this.tabpFDA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxFDALogo)).EndInit();
            this.uploadSet.ResumeLayout(false);
            this.uploadSet.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabcSettings;
        private System.Windows.Forms.TabPage tabpGeneral;
        private System.Windows.Forms.TabPage tabpEmail;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnSave;
        internal System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chk_SSL;
        internal System.Windows.Forms.Label lb_Port;
        internal System.Windows.Forms.TextBox txt_Port;
        internal System.Windows.Forms.Label lb_topic;
        internal System.Windows.Forms.TextBox txt_Topic;
        private System.Windows.Forms.CheckBox chk_Pdf;
        private System.Windows.Forms.CheckBox chk_Excel;
        internal System.Windows.Forms.Label lb_attachment;
        internal System.Windows.Forms.GroupBox grpReceive;
        private System.Windows.Forms.PictureBox pic_Delete;
        private System.Windows.Forms.PictureBox pic_ADD;
        internal System.Windows.Forms.CheckedListBox clst_ReceiveAdd;
        internal System.Windows.Forms.TextBox TextBox6;
        internal System.Windows.Forms.Label lb_passowrd;
        internal System.Windows.Forms.Label lb_sendEmail;
        internal System.Windows.Forms.Label lb_SMTP;
        internal System.Windows.Forms.TextBox txtEmailPassword;
        internal System.Windows.Forms.TextBox txtSendAddress;
        internal System.Windows.Forms.TextBox txtSmtp;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.ComboBox cbxTimeFormat;
        private System.Windows.Forms.Label lblTimeFormat;
        private System.Windows.Forms.ComboBox cbxDateFormat;
        private System.Windows.Forms.Label lblDateFormat;
        private System.Windows.Forms.Timer tmrClock;
        private System.Windows.Forms.Label lblTimeExample;
        private System.Windows.Forms.Label lblDateExample;
        private System.Windows.Forms.Button btnZipDb;
        private System.Windows.Forms.TabPage tabpFDA;
        private System.Windows.Forms.PictureBox pboxFDALogo;
        private System.Windows.Forms.RichTextBox rtxtFDA;
        private System.Windows.Forms.Button btnConfigFDA;
        private System.Windows.Forms.CheckBox chkDeployFDAModule;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cbxLanguages;
        private System.Windows.Forms.ImageList imageLanuages;
        private System.Windows.Forms.TabPage uploadSet;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbAutoUpload;
        private System.Windows.Forms.RadioButton rbManualUpload;
        private System.Windows.Forms.Label lb_IP;
        private System.Windows.Forms.Label lb_Prot;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.CheckBox cbDefault;
        private System.Windows.Forms.TextBox txtCloudPassword;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label lb_password;
        private System.Windows.Forms.Label lb_name;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
