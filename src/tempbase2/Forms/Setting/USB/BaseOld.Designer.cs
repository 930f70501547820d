namespace tempbase2.Forms.Setting.USB
{
    partial class BaseOld
    {
        private void InitializeComponent()
        {
            this.sptcBase = new System.Windows.Forms.SplitContainer();
            this.panelBase = new System.Windows.Forms.Panel();
            this.spcPar = new System.Windows.Forms.SplitContainer();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlDeviceName = new System.Windows.Forms.Panel();
            this.lbDeviceName = new System.Windows.Forms.Label();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.lboxSerialId = new tempbase2.Controls.LabelTextBoxSerial();
            this.lboxTravelId = new tempbase2.Controls.LabelTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTravelDesc = new System.Windows.Forms.Label();
            this.txtTravelDesc = new System.Windows.Forms.TextBox();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.lbPdfLogo = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.btnImportLogo = new System.Windows.Forms.Button();
            this.btnDeleteLogo = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tlpPar = new System.Windows.Forms.TableLayoutPanel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lcbxStartMode = new tempbase2.Controls.LabelComboBox();
            this.startDelay1 = new tempbase2.Controls.StartDelay();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lcbxStopMode = new tempbase2.Controls.LabelComboBox();
            this.lcbxStopProtection = new tempbase2.Controls.LabelComboBox();
            this.lcbxPauseAllow = new tempbase2.Controls.LabelComboBox();
            this.lcbxAllowCycle = new tempbase2.Controls.LabelComboBox();
            this.lcbxTimeZone = new tempbase2.Controls.LabelComboBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.intervalHMS1 = new tempbase2.Controls.LabelIntervalHMS();
            this.lboxCycle = new tempbase2.Controls.LabelTextBox();
            this.lcbxProbeMode = new tempbase2.Controls.LabelComboBox();
            this.lcbxTempUnit = new tempbase2.Controls.LabelComboBox();
            this.ludRegulateSensor1 = new tempbase2.Controls.labelUpDown();
            this.lcbxLanguage = new tempbase2.Controls.LabelComboBox();
            this.lcbxTemporaryPdf = new tempbase2.Controls.LabelComboBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lcbxKeyTone = new tempbase2.Controls.LabelComboBox();
            this.lcbxAlarmTone = new tempbase2.Controls.LabelComboBox();
            this.lcbxAlarmToneInterval = new tempbase2.Controls.LabelComboBox();
            this.lcbxShortended = new tempbase2.Controls.LabelComboBox();
            this.lcbxLight = new tempbase2.Controls.LabelComboBox();
            this.lcbxDisplayTime = new tempbase2.Controls.LabelComboBox();
            this.lboxBatteryLifeTime = new tempbase2.Controls.LabelTextBoxSerial();
            this.lcbxRepeatedly = new tempbase2.Controls.LabelComboBox();
            this.ludRegulateSensor2 = new tempbase2.Controls.labelUpDown();
            this.lcbxIllumination = new tempbase2.Controls.LabelComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkStopByButton = new System.Windows.Forms.CheckBox();
            this.chkStopBySoftware = new System.Windows.Forms.CheckBox();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.dtpTimingStart = new System.Windows.Forms.DateTimePicker();
            this.chkPassword = new System.Windows.Forms.CheckBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.chkCSV = new System.Windows.Forms.CheckBox();
            this.rbtnInterval = new System.Windows.Forms.RadioButton();
            this.rbtnCycle = new System.Windows.Forms.RadioButton();
            this.cbxCycle = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbCycel = new System.Windows.Forms.Label();
            this.lbCycle = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tlpAlarm = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.rdbNoAlarm = new System.Windows.Forms.RadioButton();
            this.rdbSinglAlarm = new System.Windows.Forms.RadioButton();
            this.rdbMultipleAlarm = new System.Windows.Forms.RadioButton();
            this.lbAlarmValue = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.chkTempAlarmH3 = new System.Windows.Forms.CheckBox();
            this.txtTempAlarmValueH3 = new System.Windows.Forms.TextBox();
            this.cbxTempAlarmH3 = new System.Windows.Forms.ComboBox();
            this.adbTempAlarmDelayH3 = new tempbase2.Controls.AlarmDelayBoxDhm();
            this.chkTempAlarmH2 = new System.Windows.Forms.CheckBox();
            this.txtTempAlarmValueH2 = new System.Windows.Forms.TextBox();
            this.cbxTempAlarmH2 = new System.Windows.Forms.ComboBox();
            this.adbTempAlarmDelayH2 = new tempbase2.Controls.AlarmDelayBoxDhm();
            this.chkTempAlarmH1 = new System.Windows.Forms.CheckBox();
            this.txtTempAlarmValueH1 = new System.Windows.Forms.TextBox();
            this.cbxTempAlarmH1 = new System.Windows.Forms.ComboBox();
            this.adbTempAlarmDelayH1 = new tempbase2.Controls.AlarmDelayBoxDhm();
            this.chkTempAlarmL1 = new System.Windows.Forms.CheckBox();
            this.txtTempAlarmValueL1 = new System.Windows.Forms.TextBox();
            this.cbxTempAlarmL1 = new System.Windows.Forms.ComboBox();
            this.adbTempAlarmDelayL1 = new tempbase2.Controls.AlarmDelayBoxDhm();
            this.chkTempAlarmL2 = new System.Windows.Forms.CheckBox();
            this.txtTempAlarmValueL2 = new System.Windows.Forms.TextBox();
            this.cbxTempAlarmL2 = new System.Windows.Forms.ComboBox();
            this.adbTempAlarmDelayL2 = new tempbase2.Controls.AlarmDelayBoxDhm();
            this.chkHumiAlarmH1 = new System.Windows.Forms.CheckBox();
            this.txtHumiAlarmValueH1 = new System.Windows.Forms.TextBox();
            this.cbxHumiAlarmH1 = new System.Windows.Forms.ComboBox();
            this.adbHumiAlarmDelayH1 = new tempbase2.Controls.AlarmDelayBoxDhm();
            this.chkHumiAlarmL1 = new System.Windows.Forms.CheckBox();
            this.txtHumiAlarmValueL1 = new System.Windows.Forms.TextBox();
            this.cbxHumiAlarmL1 = new System.Windows.Forms.ComboBox();
            this.adbHumiAlarmDelayL1 = new tempbase2.Controls.AlarmDelayBoxDhm();
            this.tlpDynamicAlarm = new System.Windows.Forms.TableLayoutPanel();
            this.lblAlarmZoneCaption = new System.Windows.Forms.Label();
            this.rbtnDynamicNoAlarm = new System.Windows.Forms.RadioButton();
            this.rbtnDynamicSingleAlarm = new System.Windows.Forms.RadioButton();
            this.rbtnDynamicMultiAlarm = new System.Windows.Forms.RadioButton();
            this.lblDynamicAlarmValue = new System.Windows.Forms.Label();
            this.lblDynamicAlarmDirection = new System.Windows.Forms.Label();
            this.lblDynamicAlarmType = new System.Windows.Forms.Label();
            this.lblDynamicAlarmDelay = new System.Windows.Forms.Label();
            this.chkDynamicAlarmT1 = new System.Windows.Forms.CheckBox();
            this.txtDynamicAlarmValueT1 = new System.Windows.Forms.TextBox();
            this.cbxDynamicAlarmDirectionT1 = new System.Windows.Forms.ComboBox();
            this.cbxDynamicAlarmTypeT1 = new System.Windows.Forms.ComboBox();
            this.adbDynamicAlarmDelayT1 = new tempbase2.Controls.AlarmDelayBoxDhm();
            this.chkDynamicAlarmT2 = new System.Windows.Forms.CheckBox();
            this.txtDynamicAlarmValueT2 = new System.Windows.Forms.TextBox();
            this.cbxDynamicAlarmDirectionT2 = new System.Windows.Forms.ComboBox();
            this.cbxDynamicAlarmTypeT2 = new System.Windows.Forms.ComboBox();
            this.adbDynamicAlarmDelayT2 = new tempbase2.Controls.AlarmDelayBoxDhm();
            this.chkDynamicAlarmT3 = new System.Windows.Forms.CheckBox();
            this.txtDynamicAlarmValueT3 = new System.Windows.Forms.TextBox();
            this.cbxDynamicAlarmDirectionT3 = new System.Windows.Forms.ComboBox();
            this.cbxDynamicAlarmTypeT3 = new System.Windows.Forms.ComboBox();
            this.adbDynamicAlarmDelayT3 = new tempbase2.Controls.AlarmDelayBoxDhm();
            this.chkDynamicAlarmT4 = new System.Windows.Forms.CheckBox();
            this.txtDynamicAlarmValueT4 = new System.Windows.Forms.TextBox();
            this.cbxDynamicAlarmDirectionT4 = new System.Windows.Forms.ComboBox();
            this.cbxDynamicAlarmTypeT4 = new System.Windows.Forms.ComboBox();
            this.adbDynamicAlarmDelayT4 = new tempbase2.Controls.AlarmDelayBoxDhm();
            this.chkDynamicAlarmT5 = new System.Windows.Forms.CheckBox();
            this.txtDynamicAlarmValueT5 = new System.Windows.Forms.TextBox();
            this.cbxDynamicAlarmDirectionT5 = new System.Windows.Forms.ComboBox();
            this.cbxDynamicAlarmTypeT5 = new System.Windows.Forms.ComboBox();
            this.adbDynamicAlarmDelayT5 = new tempbase2.Controls.AlarmDelayBoxDhm();
            this.chkDynamicAlarmT6 = new System.Windows.Forms.CheckBox();
            this.txtDynamicAlarmValueT6 = new System.Windows.Forms.TextBox();
            this.cbxDynamicAlarmDirectionT6 = new System.Windows.Forms.ComboBox();
            this.cbxDynamicAlarmTypeT6 = new System.Windows.Forms.ComboBox();
            this.adbDynamicAlarmDelayT6 = new tempbase2.Controls.AlarmDelayBoxDhm();
            this.chkDynamicAlarmH1 = new System.Windows.Forms.CheckBox();
            this.txtDynamicAlarmValueH1 = new System.Windows.Forms.TextBox();
            this.cbxDynamicAlarmDirectionH1 = new System.Windows.Forms.ComboBox();
            this.cbxDynamicAlarmTypeH1 = new System.Windows.Forms.ComboBox();
            this.adbDynamicAlarmDelayH1 = new tempbase2.Controls.AlarmDelayBoxDhm();
            this.chkDynamicAlarmH2 = new System.Windows.Forms.CheckBox();
            this.txtDynamicAlarmValueH2 = new System.Windows.Forms.TextBox();
            this.cbxDynamicAlarmDirectionH2 = new System.Windows.Forms.ComboBox();
            this.cbxDynamicAlarmTypeH2 = new System.Windows.Forms.ComboBox();
            this.adbDynamicAlarmDelayH2 = new tempbase2.Controls.AlarmDelayBoxDhm();
            this.chkDynamicAlarmH3 = new System.Windows.Forms.CheckBox();
            this.txtDynamicAlarmValueH3 = new System.Windows.Forms.TextBox();
            this.cbxDynamicAlarmDirectionH3 = new System.Windows.Forms.ComboBox();
            this.cbxDynamicAlarmTypeH3 = new System.Windows.Forms.ComboBox();
            this.adbDynamicAlarmDelayH3 = new tempbase2.Controls.AlarmDelayBoxDhm();
            this.chkDynamicAlarmH4 = new System.Windows.Forms.CheckBox();
            this.txtDynamicAlarmValueH4 = new System.Windows.Forms.TextBox();
            this.cbxDynamicAlarmDirectionH4 = new System.Windows.Forms.ComboBox();
            this.cbxDynamicAlarmTypeH4 = new System.Windows.Forms.ComboBox();
            this.adbDynamicAlarmDelayH4 = new tempbase2.Controls.AlarmDelayBoxDhm();
            this.chkDynamicAlarmH5 = new System.Windows.Forms.CheckBox();
            this.txtDynamicAlarmValueH5 = new System.Windows.Forms.TextBox();
            this.cbxDynamicAlarmDirectionH5 = new System.Windows.Forms.ComboBox();
            this.cbxDynamicAlarmTypeH5 = new System.Windows.Forms.ComboBox();
            this.adbDynamicAlarmDelayH5 = new tempbase2.Controls.AlarmDelayBoxDhm();
            this.chkDynamicAlarmH6 = new System.Windows.Forms.CheckBox();
            this.txtDynamicAlarmValueH6 = new System.Windows.Forms.TextBox();
            this.cbxDynamicAlarmDirectionH6 = new System.Windows.Forms.ComboBox();
            this.cbxDynamicAlarmTypeH6 = new System.Windows.Forms.ComboBox();
            this.adbDynamicAlarmDelayH6 = new tempbase2.Controls.AlarmDelayBoxDhm();
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSave = new System.Windows.Forms.Button();
            this.chkQuickSet = new System.Windows.Forms.CheckBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.sptcBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spcPar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.sptcBase.Panel1.SuspendLayout();
            this.sptcBase.Panel2.SuspendLayout();
            this.sptcBase.SuspendLayout();
            this.panelBase.SuspendLayout();
            this.spcPar.Panel1.SuspendLayout();
            this.spcPar.Panel2.SuspendLayout();
            this.spcPar.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pnlDeviceName.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlLogo.SuspendLayout();
            this.tlpPar.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel7.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tlpAlarm.SuspendLayout();
            this.tlpDynamicAlarm.SuspendLayout();
            this.flpButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // sptcBase
            // 
            this.sptcBase.Controls.Add(this.panelBase);
            this.sptcBase.Controls.Add(this.flpButtons);
            this.sptcBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptcBase.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.sptcBase.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sptcBase.IsSplitterFixed = true;
            this.sptcBase.Size = new System.Drawing.Size(1000, 700);
            this.sptcBase.SplitterDistance = 640;
            this.sptcBase.Panel1.Controls.Add(this.panelBase);
            this.sptcBase.Panel2.Controls.Add(this.flpButtons);
            this.sptcBase.Name = "sptcBase";
            // 
            // panelBase
            // 
            this.panelBase.Controls.Add(this.spcPar);
            this.panelBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBase.AutoScroll = true;
            this.panelBase.Name = "panelBase";
            // 
            // spcPar
            // 
            this.spcPar.Controls.Add(this.panel6);
            this.spcPar.Controls.Add(this.tlpPar);
            this.spcPar.Controls.Add(this.panel5);
            this.spcPar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcPar.Size = new System.Drawing.Size(1000, 640);
            this.spcPar.SplitterDistance = 245;
            this.spcPar.Panel1.Controls.Add(this.panel6);
            this.spcPar.Panel2.Controls.Add(this.panel5);
            this.spcPar.Panel2.Controls.Add(this.tlpPar);
            this.spcPar.Name = "spcPar";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label3);
            this.panel6.Controls.Add(this.pnlDeviceName);
            this.panel6.Controls.Add(this.lboxSerialId);
            this.panel6.Controls.Add(this.lboxTravelId);
            this.panel6.Controls.Add(this.panel2);
            this.panel6.Controls.Add(this.pnlLogo);
            this.panel6.Controls.Add(this.textBox1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.AutoScroll = true;
            this.panel6.Name = "panel6";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 6);
            this.label3.Name = "label3";
            // 
            // pnlDeviceName
            // 
            this.pnlDeviceName.Controls.Add(this.lbDeviceName);
            this.pnlDeviceName.Controls.Add(this.txtDeviceName);
            this.pnlDeviceName.Location = new System.Drawing.Point(3, 30);
            this.pnlDeviceName.Size = new System.Drawing.Size(235, 44);
            this.pnlDeviceName.Name = "pnlDeviceName";
            // 
            // lbDeviceName
            // 
            this.lbDeviceName.AutoSize = true;
            this.lbDeviceName.Location = new System.Drawing.Point(3, 0);
            this.lbDeviceName.Name = "lbDeviceName";
            // 
            // txtDeviceName
            // 
            this.txtDeviceName.Location = new System.Drawing.Point(3, 18);
            this.txtDeviceName.Size = new System.Drawing.Size(200, 21);
            this.txtDeviceName.TextChanged += new System.EventHandler(this.txtDeviceName_TextChanged);
            this.txtDeviceName.Name = "txtDeviceName";
            // 
            // lboxSerialId
            // 
            this.lboxSerialId.Location = new System.Drawing.Point(3, 76);
            this.lboxSerialId.Size = new System.Drawing.Size(235, 42);
            this.lboxSerialId.Enabled = false;
            this.lboxSerialId.Name = "lboxSerialId";
            // 
            // lboxTravelId
            // 
            this.lboxTravelId.Location = new System.Drawing.Point(3, 120);
            this.lboxTravelId.Size = new System.Drawing.Size(235, 42);
            this.lboxTravelId.Name = "lboxTravelId";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblTravelDesc);
            this.panel2.Controls.Add(this.txtTravelDesc);
            this.panel2.Location = new System.Drawing.Point(3, 164);
            this.panel2.Size = new System.Drawing.Size(235, 90);
            this.panel2.Name = "panel2";
            // 
            // lblTravelDesc
            // 
            this.lblTravelDesc.AutoSize = true;
            this.lblTravelDesc.Location = new System.Drawing.Point(3, 0);
            this.lblTravelDesc.Name = "lblTravelDesc";
            // 
            // txtTravelDesc
            // 
            this.txtTravelDesc.Location = new System.Drawing.Point(3, 18);
            this.txtTravelDesc.Multiline = true;
            this.txtTravelDesc.MaxLength = 100;
            this.txtTravelDesc.Size = new System.Drawing.Size(200, 66);
            this.txtTravelDesc.Name = "txtTravelDesc";
            // 
            // pnlLogo
            // 
            this.pnlLogo.Controls.Add(this.lbPdfLogo);
            this.pnlLogo.Controls.Add(this.picLogo);
            this.pnlLogo.Controls.Add(this.btnImportLogo);
            this.pnlLogo.Controls.Add(this.btnDeleteLogo);
            this.pnlLogo.Location = new System.Drawing.Point(3, 256);
            this.pnlLogo.Size = new System.Drawing.Size(235, 120);
            this.pnlLogo.Name = "pnlLogo";
            // 
            // lbPdfLogo
            // 
            this.lbPdfLogo.AutoSize = true;
            this.lbPdfLogo.Location = new System.Drawing.Point(3, 0);
            this.lbPdfLogo.Text = "PDF Logo";
            this.lbPdfLogo.Name = "lbPdfLogo";
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(3, 18);
            this.picLogo.Size = new System.Drawing.Size(120, 90);
            this.picLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picLogo.Name = "picLogo";
            // 
            // btnImportLogo
            // 
            this.btnImportLogo.Location = new System.Drawing.Point(130, 18);
            this.btnImportLogo.Size = new System.Drawing.Size(90, 25);
            this.btnImportLogo.Click += new System.EventHandler(this.btnImportLogo_Click);
            this.btnImportLogo.Name = "btnImportLogo";
            // 
            // btnDeleteLogo
            // 
            this.btnDeleteLogo.Location = new System.Drawing.Point(130, 50);
            this.btnDeleteLogo.Size = new System.Drawing.Size(90, 25);
            this.btnDeleteLogo.Click += new System.EventHandler(this.btnDeleteLogo_Click);
            this.btnDeleteLogo.Name = "btnDeleteLogo";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(3, 380);
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.Visible = false;
            this.textBox1.Name = "textBox1";
            // 
            // tlpPar
            // 
            this.tlpPar.ColumnCount = 4;
            this.tlpPar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpPar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpPar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpPar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpPar.RowCount = 9;
            this.tlpPar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpPar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpPar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpPar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpPar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpPar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpPar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpPar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpPar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpPar.Controls.Add(this.panel8, 0, 0);
            this.tlpPar.Controls.Add(this.lcbxStartMode, 0, 1);
            this.tlpPar.Controls.Add(this.startDelay1, 0, 2);
            this.tlpPar.Controls.Add(this.panel3, 0, 3);
            this.tlpPar.Controls.Add(this.lcbxStopMode, 0, 4);
            this.tlpPar.Controls.Add(this.lcbxStopProtection, 0, 5);
            this.tlpPar.Controls.Add(this.lcbxPauseAllow, 0, 6);
            this.tlpPar.Controls.Add(this.lcbxAllowCycle, 0, 7);
            this.tlpPar.Controls.Add(this.lcbxTimeZone, 0, 8);
            this.tlpPar.Controls.Add(this.panel7, 1, 0);
            this.tlpPar.Controls.Add(this.intervalHMS1, 1, 1);
            this.tlpPar.Controls.Add(this.lboxCycle, 1, 2);
            this.tlpPar.Controls.Add(this.lcbxProbeMode, 1, 3);
            this.tlpPar.Controls.Add(this.lcbxTempUnit, 1, 4);
            this.tlpPar.Controls.Add(this.ludRegulateSensor1, 1, 5);
            this.tlpPar.Controls.Add(this.lcbxLanguage, 1, 6);
            this.tlpPar.Controls.Add(this.lcbxTemporaryPdf, 1, 7);
            this.tlpPar.Controls.Add(this.flowLayoutPanel1, 1, 8);
            this.tlpPar.Controls.Add(this.lcbxKeyTone, 2, 0);
            this.tlpPar.Controls.Add(this.lcbxAlarmTone, 2, 1);
            this.tlpPar.Controls.Add(this.lcbxAlarmToneInterval, 2, 2);
            this.tlpPar.Controls.Add(this.lcbxShortended, 2, 3);
            this.tlpPar.Controls.Add(this.lcbxLight, 2, 4);
            this.tlpPar.Controls.Add(this.lcbxDisplayTime, 2, 5);
            this.tlpPar.Controls.Add(this.lboxBatteryLifeTime, 3, 5);
            this.tlpPar.Controls.Add(this.lcbxRepeatedly, 3, 6);
            this.tlpPar.Controls.Add(this.ludRegulateSensor2, 3, 7);
            this.tlpPar.Controls.Add(this.lcbxIllumination, 3, 8);
            this.tlpPar.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpPar.Size = new System.Drawing.Size(750, 405);
            this.tlpPar.Paint += new System.Windows.Forms.PaintEventHandler(this.tlpPar_Paint);
            this.tlpPar.Name = "tlpPar";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label5);
            this.panel8.Controls.Add(this.chkStopByButton);
            this.panel8.Controls.Add(this.chkStopBySoftware);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel8.Name = "panel8";
            // 
            // lcbxStartMode
            // 
            this.lcbxStartMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxStartMode.Name = "lcbxStartMode";
            // 
            // startDelay1
            // 
            this.startDelay1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.startDelay1.Name = "startDelay1";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblStartTime);
            this.panel3.Controls.Add(this.dtpTimingStart);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel3.Name = "panel3";
            // 
            // lcbxStopMode
            // 
            this.lcbxStopMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxStopMode.Name = "lcbxStopMode";
            // 
            // lcbxStopProtection
            // 
            this.lcbxStopProtection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxStopProtection.Name = "lcbxStopProtection";
            // 
            // lcbxPauseAllow
            // 
            this.lcbxPauseAllow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxPauseAllow.Name = "lcbxPauseAllow";
            // 
            // lcbxAllowCycle
            // 
            this.lcbxAllowCycle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxAllowCycle.Name = "lcbxAllowCycle";
            // 
            // lcbxTimeZone
            // 
            this.lcbxTimeZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxTimeZone.Name = "lcbxTimeZone";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.chkPassword);
            this.panel7.Controls.Add(this.txtPassword);
            this.panel7.Controls.Add(this.chkCSV);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel7.Name = "panel7";
            // 
            // intervalHMS1
            // 
            this.intervalHMS1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.intervalHMS1.Name = "intervalHMS1";
            // 
            // lboxCycle
            // 
            this.lboxCycle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lboxCycle.Enabled = false;
            this.lboxCycle.Name = "lboxCycle";
            // 
            // lcbxProbeMode
            // 
            this.lcbxProbeMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxProbeMode.Name = "lcbxProbeMode";
            // 
            // lcbxTempUnit
            // 
            this.lcbxTempUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxTempUnit.Name = "lcbxTempUnit";
            // 
            // ludRegulateSensor1
            // 
            this.ludRegulateSensor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ludRegulateSensor1.Enter += new System.EventHandler(this.ludRegulateSensor_Enter);
            this.ludRegulateSensor1.Leave += new System.EventHandler(this.ludRegulateSensor_Leave);
            this.ludRegulateSensor1.ValueChanged += new System.EventHandler(this.ludRegulateSensor_ValueChanged);
            this.ludRegulateSensor1.Name = "ludRegulateSensor1";
            // 
            // lcbxLanguage
            // 
            this.lcbxLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxLanguage.Name = "lcbxLanguage";
            // 
            // lcbxTemporaryPdf
            // 
            this.lcbxTemporaryPdf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxTemporaryPdf.Name = "lcbxTemporaryPdf";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.rbtnInterval);
            this.flowLayoutPanel1.Controls.Add(this.rbtnCycle);
            this.flowLayoutPanel1.Controls.Add(this.cbxCycle);
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.lbCycel);
            this.flowLayoutPanel1.Controls.Add(this.lbCycle);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // lcbxKeyTone
            // 
            this.lcbxKeyTone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxKeyTone.Name = "lcbxKeyTone";
            // 
            // lcbxAlarmTone
            // 
            this.lcbxAlarmTone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxAlarmTone.Name = "lcbxAlarmTone";
            // 
            // lcbxAlarmToneInterval
            // 
            this.lcbxAlarmToneInterval.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxAlarmToneInterval.Name = "lcbxAlarmToneInterval";
            // 
            // lcbxShortended
            // 
            this.lcbxShortended.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxShortended.Name = "lcbxShortended";
            // 
            // lcbxLight
            // 
            this.lcbxLight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxLight.Name = "lcbxLight";
            // 
            // lcbxDisplayTime
            // 
            this.lcbxDisplayTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxDisplayTime.SelectedIndexChanged += new System.EventHandler(this.lcbxDisplayTime_SelectedIndexChanged);
            this.lcbxDisplayTime.Name = "lcbxDisplayTime";
            // 
            // lboxBatteryLifeTime
            // 
            this.lboxBatteryLifeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lboxBatteryLifeTime.Enabled = false;
            this.lboxBatteryLifeTime.Name = "lboxBatteryLifeTime";
            // 
            // lcbxRepeatedly
            // 
            this.lcbxRepeatedly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxRepeatedly.Name = "lcbxRepeatedly";
            // 
            // ludRegulateSensor2
            // 
            this.ludRegulateSensor2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ludRegulateSensor2.Enter += new System.EventHandler(this.ludRegulateSensor_Enter);
            this.ludRegulateSensor2.Leave += new System.EventHandler(this.ludRegulateSensor_Leave);
            this.ludRegulateSensor2.ValueChanged += new System.EventHandler(this.ludRegulateSensor_ValueChanged);
            this.ludRegulateSensor2.Name = "ludRegulateSensor2";
            // 
            // lcbxIllumination
            // 
            this.lcbxIllumination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxIllumination.Name = "lcbxIllumination";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 0);
            this.label5.Name = "label5";
            // 
            // chkStopByButton
            // 
            this.chkStopByButton.AutoSize = true;
            this.chkStopByButton.Location = new System.Drawing.Point(3, 18);
            this.chkStopByButton.Name = "chkStopByButton";
            // 
            // chkStopBySoftware
            // 
            this.chkStopBySoftware.AutoSize = true;
            this.chkStopBySoftware.Location = new System.Drawing.Point(100, 18);
            this.chkStopBySoftware.Checked = true;
            this.chkStopBySoftware.Enabled = false;
            this.chkStopBySoftware.Name = "chkStopBySoftware";
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Location = new System.Drawing.Point(3, 0);
            this.lblStartTime.Name = "lblStartTime";
            // 
            // dtpTimingStart
            // 
            this.dtpTimingStart.Location = new System.Drawing.Point(3, 18);
            this.dtpTimingStart.Size = new System.Drawing.Size(170, 21);
            this.dtpTimingStart.Name = "dtpTimingStart";
            // 
            // chkPassword
            // 
            this.chkPassword.AutoSize = true;
            this.chkPassword.Location = new System.Drawing.Point(3, 0);
            this.chkPassword.CheckedChanged += new System.EventHandler(this.chkPassword_CheckedChanged);
            this.chkPassword.Name = "chkPassword";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(3, 18);
            this.txtPassword.MaxLength = 6;
            this.txtPassword.Size = new System.Drawing.Size(90, 21);
            this.txtPassword.Click += new System.EventHandler(this.txtPassword_Click);
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            this.txtPassword.Name = "txtPassword";
            // 
            // chkCSV
            // 
            this.chkCSV.AutoSize = true;
            this.chkCSV.Location = new System.Drawing.Point(100, 20);
            this.chkCSV.CheckedChanged += new System.EventHandler(this.chkCSV_CheckedChanged);
            this.chkCSV.Name = "chkCSV";
            // 
            // rbtnInterval
            // 
            this.rbtnInterval.AutoSize = true;
            this.rbtnInterval.Checked = true;
            this.rbtnInterval.Name = "rbtnInterval";
            // 
            // rbtnCycle
            // 
            this.rbtnCycle.AutoSize = true;
            this.rbtnCycle.Name = "rbtnCycle";
            // 
            // cbxCycle
            // 
            this.cbxCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCycle.Size = new System.Drawing.Size(60, 20);
            this.cbxCycle.Visible = false;
            this.cbxCycle.Name = "cbxCycle";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Text = "D";
            this.label2.Visible = false;
            this.label2.Name = "label2";
            // 
            // lbCycel
            // 
            this.lbCycel.AutoSize = true;
            this.lbCycel.Name = "lbCycel";
            // 
            // lbCycle
            // 
            this.lbCycle.AutoSize = true;
            this.lbCycle.Name = "lbCycle";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.tlpAlarm);
            this.panel5.Controls.Add(this.tlpDynamicAlarm);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.AutoScroll = true;
            this.panel5.Name = "panel5";
            // 
            // tlpAlarm
            // 
            this.tlpAlarm.ColumnCount = 4;
            this.tlpAlarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpAlarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpAlarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpAlarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAlarm.RowCount = 9;
            this.tlpAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpAlarm.Controls.Add(this.label9, 0, 0);
            this.tlpAlarm.Controls.Add(this.rdbNoAlarm, 1, 0);
            this.tlpAlarm.Controls.Add(this.rdbSinglAlarm, 2, 0);
            this.tlpAlarm.Controls.Add(this.rdbMultipleAlarm, 3, 0);
            this.tlpAlarm.Controls.Add(this.lbAlarmValue, 1, 1);
            this.tlpAlarm.Controls.Add(this.label7, 2, 1);
            this.tlpAlarm.Controls.Add(this.label6, 3, 1);
            this.tlpAlarm.Controls.Add(this.chkTempAlarmH3, 0, 2);
            this.tlpAlarm.Controls.Add(this.txtTempAlarmValueH3, 1, 2);
            this.tlpAlarm.Controls.Add(this.cbxTempAlarmH3, 2, 2);
            this.tlpAlarm.Controls.Add(this.adbTempAlarmDelayH3, 3, 2);
            this.tlpAlarm.Controls.Add(this.chkTempAlarmH2, 0, 3);
            this.tlpAlarm.Controls.Add(this.txtTempAlarmValueH2, 1, 3);
            this.tlpAlarm.Controls.Add(this.cbxTempAlarmH2, 2, 3);
            this.tlpAlarm.Controls.Add(this.adbTempAlarmDelayH2, 3, 3);
            this.tlpAlarm.Controls.Add(this.chkTempAlarmH1, 0, 4);
            this.tlpAlarm.Controls.Add(this.txtTempAlarmValueH1, 1, 4);
            this.tlpAlarm.Controls.Add(this.cbxTempAlarmH1, 2, 4);
            this.tlpAlarm.Controls.Add(this.adbTempAlarmDelayH1, 3, 4);
            this.tlpAlarm.Controls.Add(this.chkTempAlarmL1, 0, 5);
            this.tlpAlarm.Controls.Add(this.txtTempAlarmValueL1, 1, 5);
            this.tlpAlarm.Controls.Add(this.cbxTempAlarmL1, 2, 5);
            this.tlpAlarm.Controls.Add(this.adbTempAlarmDelayL1, 3, 5);
            this.tlpAlarm.Controls.Add(this.chkTempAlarmL2, 0, 6);
            this.tlpAlarm.Controls.Add(this.txtTempAlarmValueL2, 1, 6);
            this.tlpAlarm.Controls.Add(this.cbxTempAlarmL2, 2, 6);
            this.tlpAlarm.Controls.Add(this.adbTempAlarmDelayL2, 3, 6);
            this.tlpAlarm.Controls.Add(this.chkHumiAlarmH1, 0, 7);
            this.tlpAlarm.Controls.Add(this.txtHumiAlarmValueH1, 1, 7);
            this.tlpAlarm.Controls.Add(this.cbxHumiAlarmH1, 2, 7);
            this.tlpAlarm.Controls.Add(this.adbHumiAlarmDelayH1, 3, 7);
            this.tlpAlarm.Controls.Add(this.chkHumiAlarmL1, 0, 8);
            this.tlpAlarm.Controls.Add(this.txtHumiAlarmValueL1, 1, 8);
            this.tlpAlarm.Controls.Add(this.cbxHumiAlarmL1, 2, 8);
            this.tlpAlarm.Controls.Add(this.adbHumiAlarmDelayL1, 3, 8);
            this.tlpAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAlarm.Paint += new System.Windows.Forms.PaintEventHandler(this.tlpAlarm_Paint);
            this.tlpAlarm.Name = "tlpAlarm";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Name = "label9";
            // 
            // rdbNoAlarm
            // 
            this.rdbNoAlarm.AutoSize = true;
            this.rdbNoAlarm.Name = "rdbNoAlarm";
            // 
            // rdbSinglAlarm
            // 
            this.rdbSinglAlarm.AutoSize = true;
            this.rdbSinglAlarm.Visible = false;
            this.rdbSinglAlarm.Name = "rdbSinglAlarm";
            // 
            // rdbMultipleAlarm
            // 
            this.rdbMultipleAlarm.AutoSize = true;
            this.rdbMultipleAlarm.Visible = false;
            this.rdbMultipleAlarm.Name = "rdbMultipleAlarm";
            // 
            // lbAlarmValue
            // 
            this.lbAlarmValue.AutoSize = true;
            this.lbAlarmValue.Name = "lbAlarmValue";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Name = "label6";
            // 
            // chkTempAlarmH3
            // 
            this.chkTempAlarmH3.AutoSize = true;
            this.chkTempAlarmH3.CheckedChanged += new System.EventHandler(this.tempAlarmH3CheckedChanged);
            this.chkTempAlarmH3.Name = "chkTempAlarmH3";
            // 
            // txtTempAlarmValueH3
            // 
            this.txtTempAlarmValueH3.Size = new System.Drawing.Size(100, 21);
            this.txtTempAlarmValueH3.Name = "txtTempAlarmValueH3";
            // 
            // cbxTempAlarmH3
            // 
            this.cbxTempAlarmH3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTempAlarmH3.Size = new System.Drawing.Size(120, 20);
            this.cbxTempAlarmH3.Name = "cbxTempAlarmH3";
            // 
            // adbTempAlarmDelayH3
            // 
            this.adbTempAlarmDelayH3.Name = "adbTempAlarmDelayH3";
            // 
            // chkTempAlarmH2
            // 
            this.chkTempAlarmH2.AutoSize = true;
            this.chkTempAlarmH2.CheckedChanged += new System.EventHandler(this.tempAlarmH2CheckedChanged);
            this.chkTempAlarmH2.Name = "chkTempAlarmH2";
            // 
            // txtTempAlarmValueH2
            // 
            this.txtTempAlarmValueH2.Size = new System.Drawing.Size(100, 21);
            this.txtTempAlarmValueH2.Name = "txtTempAlarmValueH2";
            // 
            // cbxTempAlarmH2
            // 
            this.cbxTempAlarmH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTempAlarmH2.Size = new System.Drawing.Size(120, 20);
            this.cbxTempAlarmH2.Name = "cbxTempAlarmH2";
            // 
            // adbTempAlarmDelayH2
            // 
            this.adbTempAlarmDelayH2.Name = "adbTempAlarmDelayH2";
            // 
            // chkTempAlarmH1
            // 
            this.chkTempAlarmH1.AutoSize = true;
            this.chkTempAlarmH1.CheckedChanged += new System.EventHandler(this.tempAlarmH1CheckedChanged);
            this.chkTempAlarmH1.Name = "chkTempAlarmH1";
            // 
            // txtTempAlarmValueH1
            // 
            this.txtTempAlarmValueH1.Size = new System.Drawing.Size(100, 21);
            this.txtTempAlarmValueH1.Name = "txtTempAlarmValueH1";
            // 
            // cbxTempAlarmH1
            // 
            this.cbxTempAlarmH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTempAlarmH1.Size = new System.Drawing.Size(120, 20);
            this.cbxTempAlarmH1.Name = "cbxTempAlarmH1";
            // 
            // adbTempAlarmDelayH1
            // 
            this.adbTempAlarmDelayH1.Name = "adbTempAlarmDelayH1";
            // 
            // chkTempAlarmL1
            // 
            this.chkTempAlarmL1.AutoSize = true;
            this.chkTempAlarmL1.CheckedChanged += new System.EventHandler(this.tempAlarmL1CheckedChanged);
            this.chkTempAlarmL1.Name = "chkTempAlarmL1";
            // 
            // txtTempAlarmValueL1
            // 
            this.txtTempAlarmValueL1.Size = new System.Drawing.Size(100, 21);
            this.txtTempAlarmValueL1.TextChanged += new System.EventHandler(this.txtTempAlarmValueL1_TextChanged);
            this.txtTempAlarmValueL1.Name = "txtTempAlarmValueL1";
            // 
            // cbxTempAlarmL1
            // 
            this.cbxTempAlarmL1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTempAlarmL1.Size = new System.Drawing.Size(120, 20);
            this.cbxTempAlarmL1.Name = "cbxTempAlarmL1";
            // 
            // adbTempAlarmDelayL1
            // 
            this.adbTempAlarmDelayL1.Name = "adbTempAlarmDelayL1";
            // 
            // chkTempAlarmL2
            // 
            this.chkTempAlarmL2.AutoSize = true;
            this.chkTempAlarmL2.CheckedChanged += new System.EventHandler(this.tempAlarmL2CheckedChanged);
            this.chkTempAlarmL2.Name = "chkTempAlarmL2";
            // 
            // txtTempAlarmValueL2
            // 
            this.txtTempAlarmValueL2.Size = new System.Drawing.Size(100, 21);
            this.txtTempAlarmValueL2.Name = "txtTempAlarmValueL2";
            // 
            // cbxTempAlarmL2
            // 
            this.cbxTempAlarmL2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTempAlarmL2.Size = new System.Drawing.Size(120, 20);
            this.cbxTempAlarmL2.Name = "cbxTempAlarmL2";
            // 
            // adbTempAlarmDelayL2
            // 
            this.adbTempAlarmDelayL2.Name = "adbTempAlarmDelayL2";
            // 
            // chkHumiAlarmH1
            // 
            this.chkHumiAlarmH1.AutoSize = true;
            this.chkHumiAlarmH1.Name = "chkHumiAlarmH1";
            // 
            // txtHumiAlarmValueH1
            // 
            this.txtHumiAlarmValueH1.Size = new System.Drawing.Size(100, 21);
            this.txtHumiAlarmValueH1.Name = "txtHumiAlarmValueH1";
            // 
            // cbxHumiAlarmH1
            // 
            this.cbxHumiAlarmH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHumiAlarmH1.Size = new System.Drawing.Size(120, 20);
            this.cbxHumiAlarmH1.Name = "cbxHumiAlarmH1";
            // 
            // adbHumiAlarmDelayH1
            // 
            this.adbHumiAlarmDelayH1.Name = "adbHumiAlarmDelayH1";
            // 
            // chkHumiAlarmL1
            // 
            this.chkHumiAlarmL1.AutoSize = true;
            this.chkHumiAlarmL1.Name = "chkHumiAlarmL1";
            // 
            // txtHumiAlarmValueL1
            // 
            this.txtHumiAlarmValueL1.Size = new System.Drawing.Size(100, 21);
            this.txtHumiAlarmValueL1.Name = "txtHumiAlarmValueL1";
            // 
            // cbxHumiAlarmL1
            // 
            this.cbxHumiAlarmL1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHumiAlarmL1.Size = new System.Drawing.Size(120, 20);
            this.cbxHumiAlarmL1.Name = "cbxHumiAlarmL1";
            // 
            // adbHumiAlarmDelayL1
            // 
            this.adbHumiAlarmDelayL1.Name = "adbHumiAlarmDelayL1";
            // 
            // tlpDynamicAlarm
            // 
            this.tlpDynamicAlarm.ColumnCount = 5;
            this.tlpDynamicAlarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpDynamicAlarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpDynamicAlarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpDynamicAlarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpDynamicAlarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDynamicAlarm.RowCount = 14;
            this.tlpDynamicAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpDynamicAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpDynamicAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpDynamicAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpDynamicAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpDynamicAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpDynamicAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpDynamicAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpDynamicAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpDynamicAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpDynamicAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpDynamicAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpDynamicAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpDynamicAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpDynamicAlarm.Controls.Add(this.lblAlarmZoneCaption, 0, 0);
            this.tlpDynamicAlarm.Controls.Add(this.rbtnDynamicNoAlarm, 1, 0);
            this.tlpDynamicAlarm.Controls.Add(this.rbtnDynamicSingleAlarm, 2, 0);
            this.tlpDynamicAlarm.Controls.Add(this.rbtnDynamicMultiAlarm, 3, 0);
            this.tlpDynamicAlarm.Controls.Add(this.lblDynamicAlarmValue, 1, 1);
            this.tlpDynamicAlarm.Controls.Add(this.lblDynamicAlarmDirection, 2, 1);
            this.tlpDynamicAlarm.Controls.Add(this.lblDynamicAlarmType, 3, 1);
            this.tlpDynamicAlarm.Controls.Add(this.lblDynamicAlarmDelay, 4, 1);
            this.tlpDynamicAlarm.Controls.Add(this.chkDynamicAlarmT1, 0, 2);
            this.tlpDynamicAlarm.Controls.Add(this.txtDynamicAlarmValueT1, 1, 2);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmDirectionT1, 2, 2);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmTypeT1, 3, 2);
            this.tlpDynamicAlarm.Controls.Add(this.adbDynamicAlarmDelayT1, 4, 2);
            this.tlpDynamicAlarm.Controls.Add(this.chkDynamicAlarmT2, 0, 3);
            this.tlpDynamicAlarm.Controls.Add(this.txtDynamicAlarmValueT2, 1, 3);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmDirectionT2, 2, 3);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmTypeT2, 3, 3);
            this.tlpDynamicAlarm.Controls.Add(this.adbDynamicAlarmDelayT2, 4, 3);
            this.tlpDynamicAlarm.Controls.Add(this.chkDynamicAlarmT3, 0, 4);
            this.tlpDynamicAlarm.Controls.Add(this.txtDynamicAlarmValueT3, 1, 4);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmDirectionT3, 2, 4);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmTypeT3, 3, 4);
            this.tlpDynamicAlarm.Controls.Add(this.adbDynamicAlarmDelayT3, 4, 4);
            this.tlpDynamicAlarm.Controls.Add(this.chkDynamicAlarmT4, 0, 5);
            this.tlpDynamicAlarm.Controls.Add(this.txtDynamicAlarmValueT4, 1, 5);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmDirectionT4, 2, 5);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmTypeT4, 3, 5);
            this.tlpDynamicAlarm.Controls.Add(this.adbDynamicAlarmDelayT4, 4, 5);
            this.tlpDynamicAlarm.Controls.Add(this.chkDynamicAlarmT5, 0, 6);
            this.tlpDynamicAlarm.Controls.Add(this.txtDynamicAlarmValueT5, 1, 6);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmDirectionT5, 2, 6);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmTypeT5, 3, 6);
            this.tlpDynamicAlarm.Controls.Add(this.adbDynamicAlarmDelayT5, 4, 6);
            this.tlpDynamicAlarm.Controls.Add(this.chkDynamicAlarmT6, 0, 7);
            this.tlpDynamicAlarm.Controls.Add(this.txtDynamicAlarmValueT6, 1, 7);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmDirectionT6, 2, 7);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmTypeT6, 3, 7);
            this.tlpDynamicAlarm.Controls.Add(this.adbDynamicAlarmDelayT6, 4, 7);
            this.tlpDynamicAlarm.Controls.Add(this.chkDynamicAlarmH1, 0, 8);
            this.tlpDynamicAlarm.Controls.Add(this.txtDynamicAlarmValueH1, 1, 8);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmDirectionH1, 2, 8);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmTypeH1, 3, 8);
            this.tlpDynamicAlarm.Controls.Add(this.adbDynamicAlarmDelayH1, 4, 8);
            this.tlpDynamicAlarm.Controls.Add(this.chkDynamicAlarmH2, 0, 9);
            this.tlpDynamicAlarm.Controls.Add(this.txtDynamicAlarmValueH2, 1, 9);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmDirectionH2, 2, 9);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmTypeH2, 3, 9);
            this.tlpDynamicAlarm.Controls.Add(this.adbDynamicAlarmDelayH2, 4, 9);
            this.tlpDynamicAlarm.Controls.Add(this.chkDynamicAlarmH3, 0, 10);
            this.tlpDynamicAlarm.Controls.Add(this.txtDynamicAlarmValueH3, 1, 10);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmDirectionH3, 2, 10);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmTypeH3, 3, 10);
            this.tlpDynamicAlarm.Controls.Add(this.adbDynamicAlarmDelayH3, 4, 10);
            this.tlpDynamicAlarm.Controls.Add(this.chkDynamicAlarmH4, 0, 11);
            this.tlpDynamicAlarm.Controls.Add(this.txtDynamicAlarmValueH4, 1, 11);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmDirectionH4, 2, 11);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmTypeH4, 3, 11);
            this.tlpDynamicAlarm.Controls.Add(this.adbDynamicAlarmDelayH4, 4, 11);
            this.tlpDynamicAlarm.Controls.Add(this.chkDynamicAlarmH5, 0, 12);
            this.tlpDynamicAlarm.Controls.Add(this.txtDynamicAlarmValueH5, 1, 12);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmDirectionH5, 2, 12);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmTypeH5, 3, 12);
            this.tlpDynamicAlarm.Controls.Add(this.adbDynamicAlarmDelayH5, 4, 12);
            this.tlpDynamicAlarm.Controls.Add(this.chkDynamicAlarmH6, 0, 13);
            this.tlpDynamicAlarm.Controls.Add(this.txtDynamicAlarmValueH6, 1, 13);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmDirectionH6, 2, 13);
            this.tlpDynamicAlarm.Controls.Add(this.cbxDynamicAlarmTypeH6, 3, 13);
            this.tlpDynamicAlarm.Controls.Add(this.adbDynamicAlarmDelayH6, 4, 13);
            this.tlpDynamicAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDynamicAlarm.Paint += new System.Windows.Forms.PaintEventHandler(this.tlpDynamicAlarm_Paint);
            this.tlpDynamicAlarm.Name = "tlpDynamicAlarm";
            // 
            // lblAlarmZoneCaption
            // 
            this.lblAlarmZoneCaption.AutoSize = true;
            this.lblAlarmZoneCaption.MouseHover += new System.EventHandler(this.lblAlarmZoneCaption_MouseHover);
            this.lblAlarmZoneCaption.Name = "lblAlarmZoneCaption";
            // 
            // rbtnDynamicNoAlarm
            // 
            this.rbtnDynamicNoAlarm.AutoSize = true;
            this.rbtnDynamicNoAlarm.CheckedChanged += new System.EventHandler(this.rbtnDynamicNoAlarm_CheckedChanged);
            this.rbtnDynamicNoAlarm.Name = "rbtnDynamicNoAlarm";
            // 
            // rbtnDynamicSingleAlarm
            // 
            this.rbtnDynamicSingleAlarm.AutoSize = true;
            this.rbtnDynamicSingleAlarm.Visible = false;
            this.rbtnDynamicSingleAlarm.Name = "rbtnDynamicSingleAlarm";
            // 
            // rbtnDynamicMultiAlarm
            // 
            this.rbtnDynamicMultiAlarm.AutoSize = true;
            this.rbtnDynamicMultiAlarm.CheckedChanged += new System.EventHandler(this.rbtnDynamicMultiAlarm_CheckedChanged);
            this.rbtnDynamicMultiAlarm.Name = "rbtnDynamicMultiAlarm";
            // 
            // lblDynamicAlarmValue
            // 
            this.lblDynamicAlarmValue.AutoSize = true;
            this.lblDynamicAlarmValue.Name = "lblDynamicAlarmValue";
            // 
            // lblDynamicAlarmDirection
            // 
            this.lblDynamicAlarmDirection.AutoSize = true;
            this.lblDynamicAlarmDirection.Name = "lblDynamicAlarmDirection";
            // 
            // lblDynamicAlarmType
            // 
            this.lblDynamicAlarmType.AutoSize = true;
            this.lblDynamicAlarmType.Name = "lblDynamicAlarmType";
            // 
            // lblDynamicAlarmDelay
            // 
            this.lblDynamicAlarmDelay.AutoSize = true;
            this.lblDynamicAlarmDelay.Name = "lblDynamicAlarmDelay";
            // 
            // chkDynamicAlarmT1
            // 
            this.chkDynamicAlarmT1.AutoSize = true;
            this.chkDynamicAlarmT1.Text = "T1";
            this.chkDynamicAlarmT1.Tag = 1;
            this.chkDynamicAlarmT1.CheckedChanged += new System.EventHandler(this.chkDynamicAlarmT1_CheckedChanged);
            this.chkDynamicAlarmT1.Name = "chkDynamicAlarmT1";
            // 
            // txtDynamicAlarmValueT1
            // 
            this.txtDynamicAlarmValueT1.Size = new System.Drawing.Size(100, 21);
            this.txtDynamicAlarmValueT1.Enabled = false;
            this.txtDynamicAlarmValueT1.Name = "txtDynamicAlarmValueT1";
            // 
            // cbxDynamicAlarmDirectionT1
            // 
            this.cbxDynamicAlarmDirectionT1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmDirectionT1.Size = new System.Drawing.Size(100, 20);
            this.cbxDynamicAlarmDirectionT1.Enabled = false;
            this.cbxDynamicAlarmDirectionT1.Name = "cbxDynamicAlarmDirectionT1";
            // 
            // cbxDynamicAlarmTypeT1
            // 
            this.cbxDynamicAlarmTypeT1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmTypeT1.Size = new System.Drawing.Size(120, 20);
            this.cbxDynamicAlarmTypeT1.Enabled = false;
            this.cbxDynamicAlarmTypeT1.Name = "cbxDynamicAlarmTypeT1";
            // 
            // adbDynamicAlarmDelayT1
            // 
            this.adbDynamicAlarmDelayT1.Enabled = false;
            this.adbDynamicAlarmDelayT1.Name = "adbDynamicAlarmDelayT1";
            // 
            // chkDynamicAlarmT2
            // 
            this.chkDynamicAlarmT2.AutoSize = true;
            this.chkDynamicAlarmT2.Text = "T2";
            this.chkDynamicAlarmT2.Tag = 2;
            this.chkDynamicAlarmT2.CheckedChanged += new System.EventHandler(this.chkDynamicAlarmT1_CheckedChanged);
            this.chkDynamicAlarmT2.Name = "chkDynamicAlarmT2";
            // 
            // txtDynamicAlarmValueT2
            // 
            this.txtDynamicAlarmValueT2.Size = new System.Drawing.Size(100, 21);
            this.txtDynamicAlarmValueT2.Enabled = false;
            this.txtDynamicAlarmValueT2.Name = "txtDynamicAlarmValueT2";
            // 
            // cbxDynamicAlarmDirectionT2
            // 
            this.cbxDynamicAlarmDirectionT2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmDirectionT2.Size = new System.Drawing.Size(100, 20);
            this.cbxDynamicAlarmDirectionT2.Enabled = false;
            this.cbxDynamicAlarmDirectionT2.Name = "cbxDynamicAlarmDirectionT2";
            // 
            // cbxDynamicAlarmTypeT2
            // 
            this.cbxDynamicAlarmTypeT2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmTypeT2.Size = new System.Drawing.Size(120, 20);
            this.cbxDynamicAlarmTypeT2.Enabled = false;
            this.cbxDynamicAlarmTypeT2.Name = "cbxDynamicAlarmTypeT2";
            // 
            // adbDynamicAlarmDelayT2
            // 
            this.adbDynamicAlarmDelayT2.Enabled = false;
            this.adbDynamicAlarmDelayT2.Name = "adbDynamicAlarmDelayT2";
            // 
            // chkDynamicAlarmT3
            // 
            this.chkDynamicAlarmT3.AutoSize = true;
            this.chkDynamicAlarmT3.Text = "T3";
            this.chkDynamicAlarmT3.Tag = 3;
            this.chkDynamicAlarmT3.CheckedChanged += new System.EventHandler(this.chkDynamicAlarmT1_CheckedChanged);
            this.chkDynamicAlarmT3.Name = "chkDynamicAlarmT3";
            // 
            // txtDynamicAlarmValueT3
            // 
            this.txtDynamicAlarmValueT3.Size = new System.Drawing.Size(100, 21);
            this.txtDynamicAlarmValueT3.Enabled = false;
            this.txtDynamicAlarmValueT3.Name = "txtDynamicAlarmValueT3";
            // 
            // cbxDynamicAlarmDirectionT3
            // 
            this.cbxDynamicAlarmDirectionT3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmDirectionT3.Size = new System.Drawing.Size(100, 20);
            this.cbxDynamicAlarmDirectionT3.Enabled = false;
            this.cbxDynamicAlarmDirectionT3.Name = "cbxDynamicAlarmDirectionT3";
            // 
            // cbxDynamicAlarmTypeT3
            // 
            this.cbxDynamicAlarmTypeT3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmTypeT3.Size = new System.Drawing.Size(120, 20);
            this.cbxDynamicAlarmTypeT3.Enabled = false;
            this.cbxDynamicAlarmTypeT3.Name = "cbxDynamicAlarmTypeT3";
            // 
            // adbDynamicAlarmDelayT3
            // 
            this.adbDynamicAlarmDelayT3.Enabled = false;
            this.adbDynamicAlarmDelayT3.Name = "adbDynamicAlarmDelayT3";
            // 
            // chkDynamicAlarmT4
            // 
            this.chkDynamicAlarmT4.AutoSize = true;
            this.chkDynamicAlarmT4.Text = "T4";
            this.chkDynamicAlarmT4.Tag = 4;
            this.chkDynamicAlarmT4.CheckedChanged += new System.EventHandler(this.chkDynamicAlarmT1_CheckedChanged);
            this.chkDynamicAlarmT4.Name = "chkDynamicAlarmT4";
            // 
            // txtDynamicAlarmValueT4
            // 
            this.txtDynamicAlarmValueT4.Size = new System.Drawing.Size(100, 21);
            this.txtDynamicAlarmValueT4.Enabled = false;
            this.txtDynamicAlarmValueT4.Name = "txtDynamicAlarmValueT4";
            // 
            // cbxDynamicAlarmDirectionT4
            // 
            this.cbxDynamicAlarmDirectionT4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmDirectionT4.Size = new System.Drawing.Size(100, 20);
            this.cbxDynamicAlarmDirectionT4.Enabled = false;
            this.cbxDynamicAlarmDirectionT4.Name = "cbxDynamicAlarmDirectionT4";
            // 
            // cbxDynamicAlarmTypeT4
            // 
            this.cbxDynamicAlarmTypeT4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmTypeT4.Size = new System.Drawing.Size(120, 20);
            this.cbxDynamicAlarmTypeT4.Enabled = false;
            this.cbxDynamicAlarmTypeT4.Name = "cbxDynamicAlarmTypeT4";
            // 
            // adbDynamicAlarmDelayT4
            // 
            this.adbDynamicAlarmDelayT4.Enabled = false;
            this.adbDynamicAlarmDelayT4.Name = "adbDynamicAlarmDelayT4";
            // 
            // chkDynamicAlarmT5
            // 
            this.chkDynamicAlarmT5.AutoSize = true;
            this.chkDynamicAlarmT5.Text = "T5";
            this.chkDynamicAlarmT5.Tag = 5;
            this.chkDynamicAlarmT5.CheckedChanged += new System.EventHandler(this.chkDynamicAlarmT1_CheckedChanged);
            this.chkDynamicAlarmT5.Name = "chkDynamicAlarmT5";
            // 
            // txtDynamicAlarmValueT5
            // 
            this.txtDynamicAlarmValueT5.Size = new System.Drawing.Size(100, 21);
            this.txtDynamicAlarmValueT5.Enabled = false;
            this.txtDynamicAlarmValueT5.Name = "txtDynamicAlarmValueT5";
            // 
            // cbxDynamicAlarmDirectionT5
            // 
            this.cbxDynamicAlarmDirectionT5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmDirectionT5.Size = new System.Drawing.Size(100, 20);
            this.cbxDynamicAlarmDirectionT5.Enabled = false;
            this.cbxDynamicAlarmDirectionT5.Name = "cbxDynamicAlarmDirectionT5";
            // 
            // cbxDynamicAlarmTypeT5
            // 
            this.cbxDynamicAlarmTypeT5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmTypeT5.Size = new System.Drawing.Size(120, 20);
            this.cbxDynamicAlarmTypeT5.Enabled = false;
            this.cbxDynamicAlarmTypeT5.Name = "cbxDynamicAlarmTypeT5";
            // 
            // adbDynamicAlarmDelayT5
            // 
            this.adbDynamicAlarmDelayT5.Enabled = false;
            this.adbDynamicAlarmDelayT5.Name = "adbDynamicAlarmDelayT5";
            // 
            // chkDynamicAlarmT6
            // 
            this.chkDynamicAlarmT6.AutoSize = true;
            this.chkDynamicAlarmT6.Text = "T6";
            this.chkDynamicAlarmT6.Tag = 6;
            this.chkDynamicAlarmT6.CheckedChanged += new System.EventHandler(this.chkDynamicAlarmT1_CheckedChanged);
            this.chkDynamicAlarmT6.Name = "chkDynamicAlarmT6";
            // 
            // txtDynamicAlarmValueT6
            // 
            this.txtDynamicAlarmValueT6.Size = new System.Drawing.Size(100, 21);
            this.txtDynamicAlarmValueT6.Enabled = false;
            this.txtDynamicAlarmValueT6.Name = "txtDynamicAlarmValueT6";
            // 
            // cbxDynamicAlarmDirectionT6
            // 
            this.cbxDynamicAlarmDirectionT6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmDirectionT6.Size = new System.Drawing.Size(100, 20);
            this.cbxDynamicAlarmDirectionT6.Enabled = false;
            this.cbxDynamicAlarmDirectionT6.Name = "cbxDynamicAlarmDirectionT6";
            // 
            // cbxDynamicAlarmTypeT6
            // 
            this.cbxDynamicAlarmTypeT6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmTypeT6.Size = new System.Drawing.Size(120, 20);
            this.cbxDynamicAlarmTypeT6.Enabled = false;
            this.cbxDynamicAlarmTypeT6.Name = "cbxDynamicAlarmTypeT6";
            // 
            // adbDynamicAlarmDelayT6
            // 
            this.adbDynamicAlarmDelayT6.Enabled = false;
            this.adbDynamicAlarmDelayT6.Name = "adbDynamicAlarmDelayT6";
            // 
            // chkDynamicAlarmH1
            // 
            this.chkDynamicAlarmH1.AutoSize = true;
            this.chkDynamicAlarmH1.Text = "H1";
            this.chkDynamicAlarmH1.Tag = 1;
            this.chkDynamicAlarmH1.CheckedChanged += new System.EventHandler(this.chkDynamicAlarmH1_CheckedChanged);
            this.chkDynamicAlarmH1.Name = "chkDynamicAlarmH1";
            // 
            // txtDynamicAlarmValueH1
            // 
            this.txtDynamicAlarmValueH1.Size = new System.Drawing.Size(100, 21);
            this.txtDynamicAlarmValueH1.Enabled = false;
            this.txtDynamicAlarmValueH1.Name = "txtDynamicAlarmValueH1";
            // 
            // cbxDynamicAlarmDirectionH1
            // 
            this.cbxDynamicAlarmDirectionH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmDirectionH1.Size = new System.Drawing.Size(100, 20);
            this.cbxDynamicAlarmDirectionH1.Enabled = false;
            this.cbxDynamicAlarmDirectionH1.Name = "cbxDynamicAlarmDirectionH1";
            // 
            // cbxDynamicAlarmTypeH1
            // 
            this.cbxDynamicAlarmTypeH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmTypeH1.Size = new System.Drawing.Size(120, 20);
            this.cbxDynamicAlarmTypeH1.Enabled = false;
            this.cbxDynamicAlarmTypeH1.Name = "cbxDynamicAlarmTypeH1";
            // 
            // adbDynamicAlarmDelayH1
            // 
            this.adbDynamicAlarmDelayH1.Enabled = false;
            this.adbDynamicAlarmDelayH1.Name = "adbDynamicAlarmDelayH1";
            // 
            // chkDynamicAlarmH2
            // 
            this.chkDynamicAlarmH2.AutoSize = true;
            this.chkDynamicAlarmH2.Text = "H2";
            this.chkDynamicAlarmH2.Tag = 2;
            this.chkDynamicAlarmH2.CheckedChanged += new System.EventHandler(this.chkDynamicAlarmH1_CheckedChanged);
            this.chkDynamicAlarmH2.Name = "chkDynamicAlarmH2";
            // 
            // txtDynamicAlarmValueH2
            // 
            this.txtDynamicAlarmValueH2.Size = new System.Drawing.Size(100, 21);
            this.txtDynamicAlarmValueH2.Enabled = false;
            this.txtDynamicAlarmValueH2.Name = "txtDynamicAlarmValueH2";
            // 
            // cbxDynamicAlarmDirectionH2
            // 
            this.cbxDynamicAlarmDirectionH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmDirectionH2.Size = new System.Drawing.Size(100, 20);
            this.cbxDynamicAlarmDirectionH2.Enabled = false;
            this.cbxDynamicAlarmDirectionH2.Name = "cbxDynamicAlarmDirectionH2";
            // 
            // cbxDynamicAlarmTypeH2
            // 
            this.cbxDynamicAlarmTypeH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmTypeH2.Size = new System.Drawing.Size(120, 20);
            this.cbxDynamicAlarmTypeH2.Enabled = false;
            this.cbxDynamicAlarmTypeH2.Name = "cbxDynamicAlarmTypeH2";
            // 
            // adbDynamicAlarmDelayH2
            // 
            this.adbDynamicAlarmDelayH2.Enabled = false;
            this.adbDynamicAlarmDelayH2.Name = "adbDynamicAlarmDelayH2";
            // 
            // chkDynamicAlarmH3
            // 
            this.chkDynamicAlarmH3.AutoSize = true;
            this.chkDynamicAlarmH3.Text = "H3";
            this.chkDynamicAlarmH3.Tag = 3;
            this.chkDynamicAlarmH3.CheckedChanged += new System.EventHandler(this.chkDynamicAlarmH1_CheckedChanged);
            this.chkDynamicAlarmH3.Name = "chkDynamicAlarmH3";
            // 
            // txtDynamicAlarmValueH3
            // 
            this.txtDynamicAlarmValueH3.Size = new System.Drawing.Size(100, 21);
            this.txtDynamicAlarmValueH3.Enabled = false;
            this.txtDynamicAlarmValueH3.Name = "txtDynamicAlarmValueH3";
            // 
            // cbxDynamicAlarmDirectionH3
            // 
            this.cbxDynamicAlarmDirectionH3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmDirectionH3.Size = new System.Drawing.Size(100, 20);
            this.cbxDynamicAlarmDirectionH3.Enabled = false;
            this.cbxDynamicAlarmDirectionH3.Name = "cbxDynamicAlarmDirectionH3";
            // 
            // cbxDynamicAlarmTypeH3
            // 
            this.cbxDynamicAlarmTypeH3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmTypeH3.Size = new System.Drawing.Size(120, 20);
            this.cbxDynamicAlarmTypeH3.Enabled = false;
            this.cbxDynamicAlarmTypeH3.Name = "cbxDynamicAlarmTypeH3";
            // 
            // adbDynamicAlarmDelayH3
            // 
            this.adbDynamicAlarmDelayH3.Enabled = false;
            this.adbDynamicAlarmDelayH3.Name = "adbDynamicAlarmDelayH3";
            // 
            // chkDynamicAlarmH4
            // 
            this.chkDynamicAlarmH4.AutoSize = true;
            this.chkDynamicAlarmH4.Text = "H4";
            this.chkDynamicAlarmH4.Tag = 4;
            this.chkDynamicAlarmH4.CheckedChanged += new System.EventHandler(this.chkDynamicAlarmH1_CheckedChanged);
            this.chkDynamicAlarmH4.Name = "chkDynamicAlarmH4";
            // 
            // txtDynamicAlarmValueH4
            // 
            this.txtDynamicAlarmValueH4.Size = new System.Drawing.Size(100, 21);
            this.txtDynamicAlarmValueH4.Enabled = false;
            this.txtDynamicAlarmValueH4.Name = "txtDynamicAlarmValueH4";
            // 
            // cbxDynamicAlarmDirectionH4
            // 
            this.cbxDynamicAlarmDirectionH4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmDirectionH4.Size = new System.Drawing.Size(100, 20);
            this.cbxDynamicAlarmDirectionH4.Enabled = false;
            this.cbxDynamicAlarmDirectionH4.Name = "cbxDynamicAlarmDirectionH4";
            // 
            // cbxDynamicAlarmTypeH4
            // 
            this.cbxDynamicAlarmTypeH4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmTypeH4.Size = new System.Drawing.Size(120, 20);
            this.cbxDynamicAlarmTypeH4.Enabled = false;
            this.cbxDynamicAlarmTypeH4.Name = "cbxDynamicAlarmTypeH4";
            // 
            // adbDynamicAlarmDelayH4
            // 
            this.adbDynamicAlarmDelayH4.Enabled = false;
            this.adbDynamicAlarmDelayH4.Name = "adbDynamicAlarmDelayH4";
            // 
            // chkDynamicAlarmH5
            // 
            this.chkDynamicAlarmH5.AutoSize = true;
            this.chkDynamicAlarmH5.Text = "H5";
            this.chkDynamicAlarmH5.Tag = 5;
            this.chkDynamicAlarmH5.CheckedChanged += new System.EventHandler(this.chkDynamicAlarmH1_CheckedChanged);
            this.chkDynamicAlarmH5.Name = "chkDynamicAlarmH5";
            // 
            // txtDynamicAlarmValueH5
            // 
            this.txtDynamicAlarmValueH5.Size = new System.Drawing.Size(100, 21);
            this.txtDynamicAlarmValueH5.Enabled = false;
            this.txtDynamicAlarmValueH5.Name = "txtDynamicAlarmValueH5";
            // 
            // cbxDynamicAlarmDirectionH5
            // 
            this.cbxDynamicAlarmDirectionH5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmDirectionH5.Size = new System.Drawing.Size(100, 20);
            this.cbxDynamicAlarmDirectionH5.Enabled = false;
            this.cbxDynamicAlarmDirectionH5.Name = "cbxDynamicAlarmDirectionH5";
            // 
            // cbxDynamicAlarmTypeH5
            // 
            this.cbxDynamicAlarmTypeH5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmTypeH5.Size = new System.Drawing.Size(120, 20);
            this.cbxDynamicAlarmTypeH5.Enabled = false;
            this.cbxDynamicAlarmTypeH5.Name = "cbxDynamicAlarmTypeH5";
            // 
            // adbDynamicAlarmDelayH5
            // 
            this.adbDynamicAlarmDelayH5.Enabled = false;
            this.adbDynamicAlarmDelayH5.Name = "adbDynamicAlarmDelayH5";
            // 
            // chkDynamicAlarmH6
            // 
            this.chkDynamicAlarmH6.AutoSize = true;
            this.chkDynamicAlarmH6.Text = "H6";
            this.chkDynamicAlarmH6.Tag = 6;
            this.chkDynamicAlarmH6.CheckedChanged += new System.EventHandler(this.chkDynamicAlarmH1_CheckedChanged);
            this.chkDynamicAlarmH6.Name = "chkDynamicAlarmH6";
            // 
            // txtDynamicAlarmValueH6
            // 
            this.txtDynamicAlarmValueH6.Size = new System.Drawing.Size(100, 21);
            this.txtDynamicAlarmValueH6.Enabled = false;
            this.txtDynamicAlarmValueH6.Name = "txtDynamicAlarmValueH6";
            // 
            // cbxDynamicAlarmDirectionH6
            // 
            this.cbxDynamicAlarmDirectionH6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmDirectionH6.Size = new System.Drawing.Size(100, 20);
            this.cbxDynamicAlarmDirectionH6.Enabled = false;
            this.cbxDynamicAlarmDirectionH6.Name = "cbxDynamicAlarmDirectionH6";
            // 
            // cbxDynamicAlarmTypeH6
            // 
            this.cbxDynamicAlarmTypeH6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDynamicAlarmTypeH6.Size = new System.Drawing.Size(120, 20);
            this.cbxDynamicAlarmTypeH6.Enabled = false;
            this.cbxDynamicAlarmTypeH6.Name = "cbxDynamicAlarmTypeH6";
            // 
            // adbDynamicAlarmDelayH6
            // 
            this.adbDynamicAlarmDelayH6.Enabled = false;
            this.adbDynamicAlarmDelayH6.Name = "adbDynamicAlarmDelayH6";
            // 
            // flpButtons
            // 
            this.flpButtons.Controls.Add(this.btnSave);
            this.flpButtons.Controls.Add(this.chkQuickSet);
            this.flpButtons.Controls.Add(this.btnExport);
            this.flpButtons.Controls.Add(this.button1);
            this.flpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpButtons.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.flpButtons.Name = "flpButtons";
            // 
            // btnSave
            // 
            this.btnSave.Size = new System.Drawing.Size(220, 40);
            this.btnSave.Margin = new System.Windows.Forms.Padding(10, 10, 3, 3);
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Name = "btnSave";
            // 
            // chkQuickSet
            // 
            this.chkQuickSet.AutoSize = true;
            this.chkQuickSet.ForeColor = System.Drawing.Color.White;
            this.chkQuickSet.CheckedChanged += new System.EventHandler(this.ChkQuickSet_CheckedChanged);
            this.chkQuickSet.Name = "chkQuickSet";
            // 
            // btnExport
            // 
            this.btnExport.Size = new System.Drawing.Size(120, 40);
            this.btnExport.Margin = new System.Windows.Forms.Padding(10, 10, 3, 3);
            this.btnExport.BackColor = System.Drawing.SystemColors.Control;
            this.btnExport.Name = "btnExport";
            // 
            // button1
            // 
            this.button1.Size = new System.Drawing.Size(120, 40);
            this.button1.Margin = new System.Windows.Forms.Padding(10, 10, 3, 3);
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.Name = "button1";
            // 
            // BaseOld
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.sptcBase);
            this.Name = "BaseOld";
            this.Load += new System.EventHandler(this.Base_Load);
            this.flpButtons.ResumeLayout(false);
            this.flpButtons.PerformLayout();
            this.tlpDynamicAlarm.ResumeLayout(false);
            this.tlpDynamicAlarm.PerformLayout();
            this.tlpAlarm.ResumeLayout(false);
            this.tlpAlarm.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.tlpPar.ResumeLayout(false);
            this.tlpPar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.pnlLogo.ResumeLayout(false);
            this.pnlLogo.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlDeviceName.ResumeLayout(false);
            this.pnlDeviceName.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.spcPar.Panel1.ResumeLayout(false);
            this.spcPar.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcPar)).EndInit();
            this.spcPar.ResumeLayout(false);
            this.panelBase.ResumeLayout(false);
            this.panelBase.PerformLayout();
            this.sptcBase.Panel1.ResumeLayout(false);
            this.sptcBase.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sptcBase)).EndInit();
            this.sptcBase.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
