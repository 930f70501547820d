namespace tempbase2.Forms.DataView
{
    partial class Base
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Base));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabpLog = new System.Windows.Forms.TabPage();
            this.lvLogs = new System.Windows.Forms.ListView();
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnSignData = new System.Windows.Forms.Button();
            this.tabcDataView = new System.Windows.Forms.TabControl();
            this.tabpChart = new System.Windows.Forms.TabPage();
            this.chartCruve = new tempbase2.Controls.Curve();
            this.tabpRecordsList = new System.Windows.Forms.TabPage();
            this.flpnlRecords = new System.Windows.Forms.FlowLayoutPanel();
            this.tabpParameterList = new System.Windows.Forms.TabPage();
            this.dgvParameters = new System.Windows.Forms.DataGridView();
            this.tpageSignData = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lvSignInfo = new System.Windows.Forms.ListView();
            this.colID = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colUsername = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colFullname = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colMeaning = new System.Windows.Forms.ColumnHeader();
            this.colTime = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnClearFilter = new System.Windows.Forms.Button();
            this.btnFilter = new System.Windows.Forms.Button();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.btnThreshold = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSignInfo = new System.Windows.Forms.Button();
            this.tabpLog.SuspendLayout();
            this.tabcDataView.SuspendLayout();
            this.tabpChart.SuspendLayout();
            this.tabpRecordsList.SuspendLayout();
            this.tabpParameterList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParameters)).BeginInit();
            this.tpageSignData.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabpLog
            // 
            this.tabpLog.Controls.Add(this.lvLogs);
            this.tabpLog.Location = new System.Drawing.Point(4, 24);
            this.tabpLog.Name = "tabpLog";
            this.tabpLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabpLog.Size = new System.Drawing.Size(912, 378);
            this.tabpLog.TabIndex = 4;
            this.tabpLog.Text = "导入日志";
            this.tabpLog.UseVisualStyleBackColor = true;
            // 
            // lvLogs
            // 
            this.lvLogs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLogs.FullRowSelect = true;
            this.lvLogs.GridLines = true;
            this.lvLogs.HideSelection = false;
            this.lvLogs.Location = new System.Drawing.Point(3, 3);
            this.lvLogs.Name = "lvLogs";
            this.lvLogs.Size = new System.Drawing.Size(906, 372);
            this.lvLogs.TabIndex = 22;
            this.lvLogs.UseCompatibleStateImageBehavior = false;
            this.lvLogs.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "时间";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 160;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "用户";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 160;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "操作";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 160;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "详情";
            this.columnHeader5.Width = 1600;
            // 
            // btnSignData
            // 
            this.btnSignData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSignData.AutoSize = true;
            this.btnSignData.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSignData.Image = ((System.Drawing.Image)(resources.GetObject("btnSignData.Image")));
            this.btnSignData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSignData.Location = new System.Drawing.Point(374, 3);
            this.btnSignData.Name = "btnSignData";
            this.btnSignData.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnSignData.Size = new System.Drawing.Size(115, 46);
            this.btnSignData.TabIndex = 24;
            this.btnSignData.Text = "数字签名";
            this.btnSignData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSignData.UseVisualStyleBackColor = true;
            this.btnSignData.Visible = false;
            this.btnSignData.Click += new System.EventHandler(this.btnSignData_Click);
            // 
            // tabcDataView
            // 
            this.tabcDataView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabcDataView.Controls.Add(this.tabpChart);
            this.tabcDataView.Controls.Add(this.tabpRecordsList);
            this.tabcDataView.Controls.Add(this.tabpParameterList);
            this.tabcDataView.Controls.Add(this.tpageSignData);
            this.tabcDataView.Controls.Add(this.tabpLog);
            this.tabcDataView.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabcDataView.Location = new System.Drawing.Point(1, 2);
            this.tabcDataView.Margin = new System.Windows.Forms.Padding(0);
            this.tabcDataView.Name = "tabcDataView";
            this.tabcDataView.SelectedIndex = 0;
            this.tabcDataView.Size = new System.Drawing.Size(920, 406);
            this.tabcDataView.TabIndex = 23;
            this.tabcDataView.SelectedIndexChanged += new System.EventHandler(this.tabcDataView_SelectedIndexChanged);
            // 
            // tabpChart
            // 
            this.tabpChart.BackColor = System.Drawing.Color.White;
            this.tabpChart.Controls.Add(this.chartCruve);
            this.tabpChart.Location = new System.Drawing.Point(4, 24);
            this.tabpChart.Name = "tabpChart";
            this.tabpChart.Padding = new System.Windows.Forms.Padding(5);
            this.tabpChart.Size = new System.Drawing.Size(912, 378);
            this.tabpChart.TabIndex = 2;
            this.tabpChart.Text = "曲线图";
            // 
            // chartCruve
            // 
            this.chartCruve.AlarmDownHumPen = null;
            this.chartCruve.AlarmDownNoteHumPen = null;
            this.chartCruve.AlarmDownNoteTemPen = null;
            this.chartCruve.AlarmDownTemPen = null;
            this.chartCruve.AlarmLineDownPen = null;
            this.chartCruve.AlarmLineUPPen = null;
            this.chartCruve.AlarmUpHumPen = null;
            this.chartCruve.AlarmUpNoteHumPen = null;
            this.chartCruve.AlarmUpNoteTemPen = null;
            this.chartCruve.AlarmUpTemPen = null;
            this.chartCruve.AverageHum = ((float)(0));
            this.chartCruve.AverageTem = ((float)(0));
            this.chartCruve.BackColor = System.Drawing.Color.White;
            this.chartCruve.BackGroundColor = System.Drawing.Color.Empty;
            this.chartCruve.BreakLine = null;
            this.chartCruve.ContinuousWork = 0;
            this.chartCruve.CurveDisplayState = null;
            this.chartCruve.CurvePen0 = null;
            this.chartCruve.CurvePen1 = null;
            this.chartCruve.CurvePen2 = null;
            this.chartCruve.CurvePen3 = null;
            this.chartCruve.CurvePen4 = null;
            this.chartCruve.CurvePen5 = null;
            this.chartCruve.CurvePen6 = null;
            this.chartCruve.CurvePen7 = null;
            this.chartCruve.CurvePen8 = null;
            this.chartCruve.CurvePen9 = null;
            this.chartCruve.DateFormat = null;
            this.chartCruve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartCruve.DottedLineYAxis = null;
            this.chartCruve.DownRangeHum = ((float)(0));
            this.chartCruve.DownRangeTem = ((float)(0));
            this.chartCruve.Dt_beginTime = new System.DateTime(((long)(0)));
            this.chartCruve.Dt_endTime = new System.DateTime(((long)(0)));
            this.chartCruve.ErrorNotePen = null;
            this.chartCruve.ErrorPen = null;
            this.chartCruve.ErrorValue = ((float)(0));
            this.chartCruve.Export = false;
            this.chartCruve.FirstPoint = new System.Drawing.Point(0, 0);
            this.chartCruve.FrameDescFormat = null;
            this.chartCruve.FrameDescPen = null;
            this.chartCruve.FrameFont = null;
            this.chartCruve.FramePen = null;
            this.chartCruve.ImmediateRecord = null;
            this.chartCruve.Int_dataCount = 0;
            this.chartCruve.IsRedrawLegends = false;
            this.chartCruve.Location = new System.Drawing.Point(5, 5);
            this.chartCruve.LowDataVAL = ((float)(0));
            this.chartCruve.Margin = new System.Windows.Forms.Padding(0);
            this.chartCruve.MarkDescHum = null;
            this.chartCruve.MarkDescPen = null;
            this.chartCruve.MarkDescTem = null;
            this.chartCruve.MarkDisable = false;
            this.chartCruve.MarkPen = null;
            this.chartCruve.MaxHum = ((float)(0));
            this.chartCruve.MaxTem = ((float)(0));
            this.chartCruve.MinHum = ((float)(0));
            this.chartCruve.MinTem = ((float)(0));
            this.chartCruve.Name = "chartCruve";
            this.chartCruve.NormalHumPen = null;
            this.chartCruve.NormalNoteHumPen = null;
            this.chartCruve.NormalNoteTemPen = null;
            this.chartCruve.NormalTemPen = null;
            this.chartCruve.PausePen = null;
            this.chartCruve.ProbeMode = null;
            this.chartCruve.ProbeModeHum = 0;
            this.chartCruve.Size = new System.Drawing.Size(902, 368);
            this.chartCruve.TabIndex = 0;
            this.chartCruve.TemUnit = null;
            this.chartCruve.TimeFormat = null;
            this.chartCruve.UpRangeHum = ((float)(0));
            this.chartCruve.UpRangeTem = ((float)(0));
            this.chartCruve.USBTempVAL = ((float)(0));
            this.chartCruve.XAxisStyle = 0;
            this.chartCruve.YAxisSeparateNumbre = 0;
            // 
            // tabpRecordsList
            // 
            this.tabpRecordsList.Controls.Add(this.flpnlRecords);
            this.tabpRecordsList.Location = new System.Drawing.Point(4, 24);
            this.tabpRecordsList.Name = "tabpRecordsList";
            this.tabpRecordsList.Padding = new System.Windows.Forms.Padding(5);
            this.tabpRecordsList.Size = new System.Drawing.Size(912, 378);
            this.tabpRecordsList.TabIndex = 1;
            this.tabpRecordsList.Text = "数据列表";
            this.tabpRecordsList.UseVisualStyleBackColor = true;
            // 
            // flpnlRecords
            // 
            this.flpnlRecords.AutoScroll = true;
            this.flpnlRecords.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flpnlRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpnlRecords.Location = new System.Drawing.Point(5, 5);
            this.flpnlRecords.Name = "flpnlRecords";
            this.flpnlRecords.Padding = new System.Windows.Forms.Padding(3);
            this.flpnlRecords.Size = new System.Drawing.Size(902, 368);
            this.flpnlRecords.TabIndex = 8;
            this.flpnlRecords.WrapContents = false;
            // 
            // tabpParameterList
            // 
            this.tabpParameterList.Controls.Add(this.dgvParameters);
            this.tabpParameterList.Location = new System.Drawing.Point(4, 24);
            this.tabpParameterList.Name = "tabpParameterList";
            this.tabpParameterList.Padding = new System.Windows.Forms.Padding(5);
            this.tabpParameterList.Size = new System.Drawing.Size(912, 378);
            this.tabpParameterList.TabIndex = 0;
            this.tabpParameterList.Text = "参数列表";
            this.tabpParameterList.UseVisualStyleBackColor = true;
            // 
            // dgvParameters
            // 
            this.dgvParameters.AllowUserToResizeRows = false;
            this.dgvParameters.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvParameters.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvParameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParameters.ColumnHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvParameters.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvParameters.EnableHeadersVisualStyles = false;
            this.dgvParameters.Location = new System.Drawing.Point(5, 5);
            this.dgvParameters.Name = "dgvParameters";
            this.dgvParameters.ReadOnly = true;
            this.dgvParameters.RowHeadersVisible = false;
            this.dgvParameters.RowTemplate.Height = 23;
            this.dgvParameters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvParameters.Size = new System.Drawing.Size(902, 368);
            this.dgvParameters.TabIndex = 9;
            // 
            // tpageSignData
            // 
            this.tpageSignData.Controls.Add(this.panel1);
            this.tpageSignData.Location = new System.Drawing.Point(4, 24);
            this.tpageSignData.Name = "tpageSignData";
            this.tpageSignData.Padding = new System.Windows.Forms.Padding(3);
            this.tpageSignData.Size = new System.Drawing.Size(912, 378);
            this.tpageSignData.TabIndex = 3;
            this.tpageSignData.Text = "签名信息";
            this.tpageSignData.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lvSignInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(906, 372);
            this.panel1.TabIndex = 19;
            // 
            // lvSignInfo
            // 
            this.lvSignInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colID,
            this.colUsername,
            this.colFullname,
            this.colMeaning,
            this.colTime});
            this.lvSignInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSignInfo.FullRowSelect = true;
            this.lvSignInfo.GridLines = true;
            this.lvSignInfo.HideSelection = false;
            this.lvSignInfo.Location = new System.Drawing.Point(0, 0);
            this.lvSignInfo.Name = "lvSignInfo";
            this.lvSignInfo.Size = new System.Drawing.Size(902, 368);
            this.lvSignInfo.TabIndex = 21;
            this.lvSignInfo.UseCompatibleStateImageBehavior = false;
            this.lvSignInfo.View = System.Windows.Forms.View.Details;
            // 
            // colID
            // 
            this.colID.Text = "序号";
            // 
            // colUsername
            // 
            this.colUsername.Text = "签名用户";
            this.colUsername.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colUsername.Width = 160;
            // 
            // colFullname
            // 
            this.colFullname.Text = "真实姓名";
            this.colFullname.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colFullname.Width = 160;
            // 
            // colMeaning
            // 
            this.colMeaning.Text = "签注";
            this.colMeaning.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colMeaning.Width = 160;
            // 
            // colTime
            // 
            this.colTime.Text = "签名时间";
            this.colTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTime.Width = 160;
            // 
            // btnClearFilter
            // 
            this.btnClearFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearFilter.AutoSize = true;
            this.btnClearFilter.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnClearFilter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnClearFilter.Image")));
            this.btnClearFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClearFilter.Location = new System.Drawing.Point(124, 3);
            this.btnClearFilter.Name = "btnClearFilter";
            this.btnClearFilter.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnClearFilter.Size = new System.Drawing.Size(115, 46);
            this.btnClearFilter.TabIndex = 22;
            this.btnClearFilter.TabStop = false;
            this.btnClearFilter.Text = "还原";
            this.btnClearFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClearFilter.UseVisualStyleBackColor = true;
            this.btnClearFilter.Click += new System.EventHandler(this.btnClearFilter_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFilter.AutoSize = true;
            this.btnFilter.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnFilter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnFilter.Image")));
            this.btnFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFilter.Location = new System.Drawing.Point(3, 3);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnFilter.Size = new System.Drawing.Size(115, 46);
            this.btnFilter.TabIndex = 21;
            this.btnFilter.TabStop = false;
            this.btnFilter.Text = "查询";
            this.btnFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btnThreshold
            // 
            this.btnThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnThreshold.AutoSize = true;
            this.btnThreshold.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnThreshold.Image = ((System.Drawing.Image)(resources.GetObject("btnThreshold.Image")));
            this.btnThreshold.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnThreshold.Location = new System.Drawing.Point(245, 3);
            this.btnThreshold.Name = "btnThreshold";
            this.btnThreshold.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnThreshold.Size = new System.Drawing.Size(123, 46);
            this.btnThreshold.TabIndex = 25;
            this.btnThreshold.TabStop = false;
            this.btnThreshold.Text = "修改阈值";
            this.btnThreshold.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnThreshold.UseVisualStyleBackColor = true;
            this.btnThreshold.Click += new System.EventHandler(this.btnThreshold_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.btnFilter);
            this.flowLayoutPanel1.Controls.Add(this.btnClearFilter);
            this.flowLayoutPanel1.Controls.Add(this.btnThreshold);
            this.flowLayoutPanel1.Controls.Add(this.btnSignData);
            this.flowLayoutPanel1.Controls.Add(this.btnSignInfo);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(5, 406);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(913, 49);
            this.flowLayoutPanel1.TabIndex = 26;
            // 
            // btnSignInfo
            // 
            this.btnSignInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSignInfo.AutoSize = true;
            this.btnSignInfo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSignInfo.Image = ((System.Drawing.Image)(resources.GetObject("btnSignInfo.Image")));
            this.btnSignInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSignInfo.Location = new System.Drawing.Point(495, 3);
            this.btnSignInfo.Name = "btnSignInfo";
            this.btnSignInfo.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnSignInfo.Size = new System.Drawing.Size(115, 46);
            this.btnSignInfo.TabIndex = 26;
            this.btnSignInfo.Text = "签名信息";
            this.btnSignInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSignInfo.UseVisualStyleBackColor = true;
            this.btnSignInfo.Visible = false;
            this.btnSignInfo.Click += new System.EventHandler(this.btnSignInfo_Click);
            // 
            // Base
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(923, 458);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.tabcDataView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Base";
            this.Text = " ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Base_Load);
            this.tabpLog.ResumeLayout(false);
            this.tabcDataView.ResumeLayout(false);
            this.tabpChart.ResumeLayout(false);
            this.tabpRecordsList.ResumeLayout(false);
            this.tabpParameterList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvParameters)).EndInit();
            this.tpageSignData.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tabpLog;
        private System.Windows.Forms.ListView lvLogs;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button btnSignData;
        private System.Windows.Forms.TabControl tabcDataView;
        private System.Windows.Forms.TabPage tabpRecordsList;
        private System.Windows.Forms.FlowLayoutPanel flpnlRecords;
        private System.Windows.Forms.TabPage tabpParameterList;
        private System.Windows.Forms.DataGridView dgvParameters;
        private System.Windows.Forms.TabPage tpageSignData;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView lvSignInfo;
        private System.Windows.Forms.ColumnHeader colID;
        private System.Windows.Forms.ColumnHeader colUsername;
        private System.Windows.Forms.ColumnHeader colFullname;
        private System.Windows.Forms.ColumnHeader colMeaning;
        private System.Windows.Forms.ColumnHeader colTime;
        protected System.Windows.Forms.Button btnClearFilter;
        protected System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.ToolTip toolTips;
        public System.Windows.Forms.TabPage tabpChart;
        private tempbase2.Controls.Curve chartCruve;
        private System.Windows.Forms.Button btnThreshold;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnSignInfo;
    }
}
