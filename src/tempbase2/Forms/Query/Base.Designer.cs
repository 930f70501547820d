namespace tempbase2.Forms.Query
{
    partial class Base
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvStore = new System.Windows.Forms.DataGridView();
            this.gbxFilter = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnBackup = new System.Windows.Forms.Button();
            this.btnRecover = new System.Windows.Forms.Button();
            this.lbDevice = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnUpload = new System.Windows.Forms.Button();
            this.lblSaveDateTime = new System.Windows.Forms.Label();
            this.dtpStartDatetime = new tempbase2.Controls.DateTimePickerEx();
            this.dtpEndDatetime = new tempbase2.Controls.DateTimePickerEx();
            this.lbStopTime = new System.Windows.Forms.Label();
            this.lbStartTime = new System.Windows.Forms.Label();
            this.lblRecentMonth = new System.Windows.Forms.Label();
            this.btnShowDetail = new System.Windows.Forms.Button();
            this.chkSelAllData = new System.Windows.Forms.CheckBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.chkAlarm = new System.Windows.Forms.CheckBox();
            this.lblFilterDest = new System.Windows.Forms.Label();
            this.cbxFilterMode = new System.Windows.Forms.ComboBox();
            this.rbtnOneMonth = new System.Windows.Forms.RadioButton();
            this.rbtnSixMonth = new System.Windows.Forms.RadioButton();
            this.rbtnThreeMonth = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStore)).BeginInit();
            this.gbxFilter.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvStore
            // 
            this.dgvStore.AllowUserToAddRows = false;
            this.dgvStore.AllowUserToDeleteRows = false;
            this.dgvStore.AllowUserToResizeColumns = false;
            this.dgvStore.AllowUserToResizeRows = false;
            this.dgvStore.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvStore.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvStore.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvStore.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvStore.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvStore.Location = new System.Drawing.Point(8, 5);
            this.dgvStore.Name = "dgvStore";
            this.dgvStore.ReadOnly = true;
            this.dgvStore.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvStore.RowTemplate.Height = 23;
            this.dgvStore.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvStore.Size = new System.Drawing.Size(662, 524);
            this.dgvStore.TabIndex = 0;
            this.dgvStore.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStore_CellDoubleClick);
            this.dgvStore.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvStore_CellFormatting);
            this.dgvStore.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvStore_RowHeaderMouseClick);
            this.dgvStore.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvData_RowPostPaint);
            this.dgvStore.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgvStore_MouseUp);
            // 
            // gbxFilter
            // 
            this.gbxFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxFilter.Controls.Add(this.panel1);
            this.gbxFilter.Location = new System.Drawing.Point(673, 0);
            this.gbxFilter.Margin = new System.Windows.Forms.Padding(10);
            this.gbxFilter.Name = "gbxFilter";
            this.gbxFilter.Size = new System.Drawing.Size(245, 529);
            this.gbxFilter.TabIndex = 2;
            this.gbxFilter.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.btnBackup);
            this.panel1.Controls.Add(this.btnRecover);
            this.panel1.Controls.Add(this.lbDevice);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.btnUpload);
            this.panel1.Controls.Add(this.lblSaveDateTime);
            this.panel1.Controls.Add(this.dtpStartDatetime);
            this.panel1.Controls.Add(this.dtpEndDatetime);
            this.panel1.Controls.Add(this.lbStopTime);
            this.panel1.Controls.Add(this.lbStartTime);
            this.panel1.Controls.Add(this.lblRecentMonth);
            this.panel1.Controls.Add(this.btnShowDetail);
            this.panel1.Controls.Add(this.chkSelAllData);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.chkAlarm);
            this.panel1.Controls.Add(this.lblFilterDest);
            this.panel1.Controls.Add(this.cbxFilterMode);
            this.panel1.Controls.Add(this.rbtnOneMonth);
            this.panel1.Controls.Add(this.rbtnSixMonth);
            this.panel1.Controls.Add(this.rbtnThreeMonth);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(239, 509);
            this.panel1.TabIndex = 13;
            // 
            // btnBackup
            // 
            this.btnBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBackup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBackup.Location = new System.Drawing.Point(8, 366);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(223, 30);
            this.btnBackup.TabIndex = 38;
            this.btnBackup.Text = "数据库备份";
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnRecover
            // 
            this.btnRecover.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecover.Location = new System.Drawing.Point(8, 402);
            this.btnRecover.Name = "btnRecover";
            this.btnRecover.Size = new System.Drawing.Size(223, 30);
            this.btnRecover.TabIndex = 37;
            this.btnRecover.Text = "数据库还原";
            this.btnRecover.UseVisualStyleBackColor = true;
            this.btnRecover.Click += new System.EventHandler(this.btnRecover_Click);
            // 
            // lbDevice
            // 
            this.lbDevice.AutoSize = true;
            this.lbDevice.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDevice.ForeColor = System.Drawing.Color.Black;
            this.lbDevice.Location = new System.Drawing.Point(9, 215);
            this.lbDevice.Name = "lbDevice";
            this.lbDevice.Size = new System.Drawing.Size(67, 15);
            this.lbDevice.TabIndex = 36;
            this.lbDevice.Text = "设备选项：";
            this.lbDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(9, 452);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(222, 2);
            this.groupBox2.TabIndex = 35;
            this.groupBox2.TabStop = false;
            // 
            // btnUpload
            // 
            this.btnUpload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpload.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpload.Location = new System.Drawing.Point(8, 463);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(223, 30);
            this.btnUpload.TabIndex = 34;
            this.btnUpload.Text = "上传云平台";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // lblSaveDateTime
            // 
            this.lblSaveDateTime.AutoSize = true;
            this.lblSaveDateTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaveDateTime.ForeColor = System.Drawing.Color.Black;
            this.lblSaveDateTime.Location = new System.Drawing.Point(9, 0);
            this.lblSaveDateTime.Name = "lblSaveDateTime";
            this.lblSaveDateTime.Size = new System.Drawing.Size(91, 15);
            this.lblSaveDateTime.TabIndex = 33;
            this.lblSaveDateTime.Text = "数据保存时间：";
            // 
            // dtpStartDatetime
            // 
            this.dtpStartDatetime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtpStartDatetime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpStartDatetime.Location = new System.Drawing.Point(9, 36);
            this.dtpStartDatetime.Name = "dtpStartDatetime";
            this.dtpStartDatetime.Size = new System.Drawing.Size(222, 21);
            this.dtpStartDatetime.TabIndex = 31;
            this.dtpStartDatetime.Value = new System.DateTime(2017, 6, 9, 11, 26, 17, 150);
            // 
            // dtpEndDatetime
            // 
            this.dtpEndDatetime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtpEndDatetime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpEndDatetime.Location = new System.Drawing.Point(9, 89);
            this.dtpEndDatetime.Name = "dtpEndDatetime";
            this.dtpEndDatetime.Size = new System.Drawing.Size(222, 21);
            this.dtpEndDatetime.TabIndex = 32;
            this.dtpEndDatetime.Value = new System.DateTime(2017, 6, 9, 11, 26, 17, 167);
            // 
            // lbStopTime
            // 
            this.lbStopTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStopTime.AutoSize = true;
            this.lbStopTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStopTime.Location = new System.Drawing.Point(7, 73);
            this.lbStopTime.Name = "lbStopTime";
            this.lbStopTime.Size = new System.Drawing.Size(55, 15);
            this.lbStopTime.TabIndex = 30;
            this.lbStopTime.Text = "截止时间";
            // 
            // lbStartTime
            // 
            this.lbStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStartTime.AutoSize = true;
            this.lbStartTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStartTime.Location = new System.Drawing.Point(8, 21);
            this.lbStartTime.Name = "lbStartTime";
            this.lbStartTime.Size = new System.Drawing.Size(55, 15);
            this.lbStartTime.TabIndex = 29;
            this.lbStartTime.Text = "起始时间";
            // 
            // lblRecentMonth
            // 
            this.lblRecentMonth.AutoSize = true;
            this.lblRecentMonth.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRecentMonth.ForeColor = System.Drawing.Color.Black;
            this.lblRecentMonth.Location = new System.Drawing.Point(10, 126);
            this.lblRecentMonth.Name = "lblRecentMonth";
            this.lblRecentMonth.Size = new System.Drawing.Size(41, 12);
            this.lblRecentMonth.TabIndex = 28;
            this.lblRecentMonth.Text = "最近：";
            // 
            // btnShowDetail
            // 
            this.btnShowDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowDetail.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowDetail.Location = new System.Drawing.Point(8, 279);
            this.btnShowDetail.Name = "btnShowDetail";
            this.btnShowDetail.Size = new System.Drawing.Size(223, 30);
            this.btnShowDetail.TabIndex = 12;
            this.btnShowDetail.Text = "查看详情";
            this.btnShowDetail.UseVisualStyleBackColor = true;
            this.btnShowDetail.Click += new System.EventHandler(this.btnShowDetail_Click);
            // 
            // chkSelAllData
            // 
            this.chkSelAllData.AutoSize = true;
            this.chkSelAllData.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSelAllData.Location = new System.Drawing.Point(12, 252);
            this.chkSelAllData.Name = "chkSelAllData";
            this.chkSelAllData.Size = new System.Drawing.Size(74, 19);
            this.chkSelAllData.TabIndex = 11;
            this.chkSelAllData.Text = "全部选中";
            this.chkSelAllData.UseVisualStyleBackColor = true;
            this.chkSelAllData.CheckedChanged += new System.EventHandler(this.chkSelAllData_CheckedChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(8, 315);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(223, 30);
            this.btnDelete.TabIndex = 10;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // chkAlarm
            // 
            this.chkAlarm.AutoSize = true;
            this.chkAlarm.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAlarm.Location = new System.Drawing.Point(12, 230);
            this.chkAlarm.Name = "chkAlarm";
            this.chkAlarm.Size = new System.Drawing.Size(74, 19);
            this.chkAlarm.TabIndex = 5;
            this.chkAlarm.Text = "显示报警";
            this.chkAlarm.UseVisualStyleBackColor = true;
            this.chkAlarm.CheckedChanged += new System.EventHandler(this.Base_VisibleChanged);
            // 
            // lblFilterDest
            // 
            this.lblFilterDest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFilterDest.AutoSize = true;
            this.lblFilterDest.Location = new System.Drawing.Point(6, 999);
            this.lblFilterDest.Name = "lblFilterDest";
            this.lblFilterDest.Size = new System.Drawing.Size(53, 12);
            this.lblFilterDest.TabIndex = 21;
            this.lblFilterDest.Text = "筛选对象";
            this.lblFilterDest.Visible = false;
            // 
            // cbxFilterMode
            // 
            this.cbxFilterMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFilterMode.FormattingEnabled = true;
            this.cbxFilterMode.Items.AddRange(new object[] {
            "数据保存时间",
            "设备启动时间"});
            this.cbxFilterMode.Location = new System.Drawing.Point(8, 999);
            this.cbxFilterMode.Name = "cbxFilterMode";
            this.cbxFilterMode.Size = new System.Drawing.Size(222, 20);
            this.cbxFilterMode.TabIndex = 20;
            this.cbxFilterMode.Visible = false;
            // 
            // rbtnOneMonth
            // 
            this.rbtnOneMonth.AutoSize = true;
            this.rbtnOneMonth.Checked = true;
            this.rbtnOneMonth.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnOneMonth.Location = new System.Drawing.Point(12, 141);
            this.rbtnOneMonth.Name = "rbtnOneMonth";
            this.rbtnOneMonth.Size = new System.Drawing.Size(56, 19);
            this.rbtnOneMonth.TabIndex = 24;
            this.rbtnOneMonth.TabStop = true;
            this.rbtnOneMonth.Tag = "1";
            this.rbtnOneMonth.Text = "1个月";
            this.rbtnOneMonth.UseVisualStyleBackColor = true;
            this.rbtnOneMonth.CheckedChanged += new System.EventHandler(this.rbtnOneMonth_CheckedChanged);
            // 
            // rbtnSixMonth
            // 
            this.rbtnSixMonth.AutoSize = true;
            this.rbtnSixMonth.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnSixMonth.Location = new System.Drawing.Point(12, 189);
            this.rbtnSixMonth.Name = "rbtnSixMonth";
            this.rbtnSixMonth.Size = new System.Drawing.Size(56, 19);
            this.rbtnSixMonth.TabIndex = 26;
            this.rbtnSixMonth.Tag = "6";
            this.rbtnSixMonth.Text = "6个月";
            this.rbtnSixMonth.UseVisualStyleBackColor = true;
            this.rbtnSixMonth.CheckedChanged += new System.EventHandler(this.rbtnOneMonth_CheckedChanged);
            // 
            // rbtnThreeMonth
            // 
            this.rbtnThreeMonth.AutoSize = true;
            this.rbtnThreeMonth.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnThreeMonth.Location = new System.Drawing.Point(12, 166);
            this.rbtnThreeMonth.Name = "rbtnThreeMonth";
            this.rbtnThreeMonth.Size = new System.Drawing.Size(56, 19);
            this.rbtnThreeMonth.TabIndex = 25;
            this.rbtnThreeMonth.Tag = "3";
            this.rbtnThreeMonth.Text = "3个月";
            this.rbtnThreeMonth.UseVisualStyleBackColor = true;
            this.rbtnThreeMonth.CheckedChanged += new System.EventHandler(this.rbtnOneMonth_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(64, 221);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(160, 2);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(8, 354);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(222, 2);
            this.groupBox3.TabIndex = 39;
            this.groupBox3.TabStop = false;
            // 
            // Base
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(922, 540);
            this.Controls.Add(this.gbxFilter);
            this.Controls.Add(this.dgvStore);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Base";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Base";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Base_Load);
            this.Shown += new System.EventHandler(this.Base_Shown);
            this.VisibleChanged += new System.EventHandler(this.Base_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStore)).EndInit();
            this.gbxFilter.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvStore;
        private System.Windows.Forms.GroupBox gbxFilter;
        private System.Windows.Forms.CheckBox chkAlarm;
        private System.Windows.Forms.Button btnShowDetail;
        private System.Windows.Forms.CheckBox chkSelAllData;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblFilterDest;
        private System.Windows.Forms.ComboBox cbxFilterMode;
        private System.Windows.Forms.RadioButton rbtnOneMonth;
        private System.Windows.Forms.RadioButton rbtnSixMonth;
        private System.Windows.Forms.RadioButton rbtnThreeMonth;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblRecentMonth;
        private tempbase2.Controls.DateTimePickerEx dtpStartDatetime;
        private tempbase2.Controls.DateTimePickerEx dtpEndDatetime;
        private System.Windows.Forms.Label lblSaveDateTime;
        private System.Windows.Forms.Label lbStopTime;
        private System.Windows.Forms.Label lbStartTime;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnUpload;
        public System.Windows.Forms.Label lbDevice;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.Button btnRecover;
        private System.Windows.Forms.GroupBox groupBox3;
    }
}
