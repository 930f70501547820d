namespace tempbase2.Forms.Setting.USB
{
    partial class Base
    {
        private void InitializeComponent()
        {
            this.sptcBase = new System.Windows.Forms.SplitContainer();
            this.panelBase = new System.Windows.Forms.Panel();
            this.spcPar = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gbDevice = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlDeviceName = new System.Windows.Forms.Panel();
            this.lboxSerialId = new tempbase2.Controls.LabelTextBoxSerial();
            this.lboxTravelId = new tempbase2.Controls.LabelTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lcbxProbeMode = new tempbase2.Controls.LabelComboBox();
            this.lableProcessBar1 = new tempbase2.Controls.lableProcessBar();
            this.lbDeviceName = new System.Windows.Forms.Label();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.lblTravelDesc = new System.Windows.Forms.Label();
            this.txtTravelDesc = new System.Windows.Forms.TextBox();
            this.gbOperate = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lcbxStartMode = new tempbase2.Controls.LabelComboBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lcbxPauseAllow = new tempbase2.Controls.LabelComboBox();
            this.lcbxKeyTone = new tempbase2.Controls.LabelComboBox();
            this.lcbxAlarmTone = new tempbase2.Controls.LabelComboBox();
            this.lcbxAlarmToneInterval = new tempbase2.Controls.LabelComboBox();
            this.lblStartDelay = new System.Windows.Forms.Label();
            this.dtpStartDelay = new System.Windows.Forms.DateTimePicker();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.dtpTimingStart = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.chkStopByButton = new System.Windows.Forms.CheckBox();
            this.chkStopBySoftware = new System.Windows.Forms.CheckBox();
            this.gbRecord = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lcbxAllowCycle = new tempbase2.Controls.LabelComboBox();
            this.lcbxRepeatedly = new tempbase2.Controls.LabelComboBox();
            this.lcbxTempUnit = new tempbase2.Controls.LabelComboBox();
            this.lcbxIllumination = new tempbase2.Controls.LabelComboBox();
            this.lcbxShortended = new tempbase2.Controls.LabelComboBox();
            this.ludRegulateSensor1 = new tempbase2.Controls.labelUpDown();
            this.ludRegulateSensor2 = new tempbase2.Controls.labelUpDown();
            this.rbtnInterval = new System.Windows.Forms.RadioButton();
            this.intervalHMS1 = new tempbase2.Controls.IntervalHMS();
            this.rbtnCycle = new System.Windows.Forms.RadioButton();
            this.cbxCycle = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbCycel = new System.Windows.Forms.Label();
            this.lbCycle = new System.Windows.Forms.Label();
            this.gbOther = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lcbxLanguage = new tempbase2.Controls.LabelComboBox();
            this.lcbxTemporaryPdf = new tempbase2.Controls.LabelComboBox();
            this.lcbxTimeZone = new tempbase2.Controls.LabelComboBox();
            this.lcbxLight = new tempbase2.Controls.LabelComboBox();
            this.lcbxDisplayTime = new tempbase2.Controls.LabelComboBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.chkPassword = new System.Windows.Forms.CheckBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lbCSV = new System.Windows.Forms.Label();
            this.chkCSV = new System.Windows.Forms.CheckBox();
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
            this.adbTempAlarmDelayH3 = new tempbase2.Controls.AlarmDelayBoxHms();
            this.chkTempAlarmH2 = new System.Windows.Forms.CheckBox();
            this.txtTempAlarmValueH2 = new System.Windows.Forms.TextBox();
            this.cbxTempAlarmH2 = new System.Windows.Forms.ComboBox();
            this.adbTempAlarmDelayH2 = new tempbase2.Controls.AlarmDelayBoxHms();
            this.chkTempAlarmH1 = new System.Windows.Forms.CheckBox();
            this.txtTempAlarmValueH1 = new System.Windows.Forms.TextBox();
            this.cbxTempAlarmH1 = new System.Windows.Forms.ComboBox();
            this.adbTempAlarmDelayH1 = new tempbase2.Controls.AlarmDelayBoxHms();
            this.chkTempAlarmL1 = new System.Windows.Forms.CheckBox();
            this.txtTempAlarmValueL1 = new System.Windows.Forms.TextBox();
            this.cbxTempAlarmL1 = new System.Windows.Forms.ComboBox();
            this.adbTempAlarmDelayL1 = new tempbase2.Controls.AlarmDelayBoxHms();
            this.chkTempAlarmL2 = new System.Windows.Forms.CheckBox();
            this.txtTempAlarmValueL2 = new System.Windows.Forms.TextBox();
            this.cbxTempAlarmL2 = new System.Windows.Forms.ComboBox();
            this.adbTempAlarmDelayL2 = new tempbase2.Controls.AlarmDelayBoxHms();
            this.chkHumiAlarmH1 = new System.Windows.Forms.CheckBox();
            this.txtHumiAlarmValueH1 = new System.Windows.Forms.TextBox();
            this.cbxHumiAlarmH1 = new System.Windows.Forms.ComboBox();
            this.adbHumiAlarmDelayH1 = new tempbase2.Controls.AlarmDelayBoxHms();
            this.chkHumiAlarmL1 = new System.Windows.Forms.CheckBox();
            this.txtHumiAlarmValueL1 = new System.Windows.Forms.TextBox();
            this.cbxHumiAlarmL1 = new System.Windows.Forms.ComboBox();
            this.adbHumiAlarmDelayL1 = new tempbase2.Controls.AlarmDelayBoxHms();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.sptcBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spcPar)).BeginInit();
            this.sptcBase.Panel1.SuspendLayout();
            this.sptcBase.Panel2.SuspendLayout();
            this.sptcBase.SuspendLayout();
            this.panelBase.SuspendLayout();
            this.spcPar.Panel1.SuspendLayout();
            this.spcPar.Panel2.SuspendLayout();
            this.spcPar.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gbDevice.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.pnlDeviceName.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbOperate.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel8.SuspendLayout();
            this.gbRecord.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbOther.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tlpAlarm.SuspendLayout();
            this.SuspendLayout();
            // 
            // sptcBase
            // 
            this.sptcBase.Controls.Add(this.panelBase);
            this.sptcBase.Controls.Add(this.btnSave);
            this.sptcBase.Controls.Add(this.btnExport);
            this.sptcBase.Controls.Add(this.button1);
            this.sptcBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptcBase.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.sptcBase.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sptcBase.IsSplitterFixed = true;
            this.sptcBase.Size = new System.Drawing.Size(1000, 700);
            this.sptcBase.SplitterDistance = 640;
            this.sptcBase.Panel2.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sptcBase.Panel1.Controls.Add(this.panelBase);
            this.sptcBase.Panel2.Controls.Add(this.btnSave);
            this.sptcBase.Panel2.Controls.Add(this.btnExport);
            this.sptcBase.Panel2.Controls.Add(this.button1);
            this.sptcBase.Name = "sptcBase";
            // 
            // panelBase
            // 
            this.panelBase.Controls.Add(this.spcPar);
            this.panelBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBase.Name = "panelBase";
            // 
            // spcPar
            // 
            this.spcPar.Controls.Add(this.tableLayoutPanel2);
            this.spcPar.Controls.Add(this.tlpAlarm);
            this.spcPar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcPar.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.spcPar.Size = new System.Drawing.Size(1000, 640);
            this.spcPar.SplitterDistance = 350;
            this.spcPar.Panel1.AutoScroll = true;
            this.spcPar.Panel2.AutoScroll = true;
            this.spcPar.Panel1.Controls.Add(this.tableLayoutPanel2);
            this.spcPar.Panel2.Controls.Add(this.tlpAlarm);
            this.spcPar.Name = "spcPar";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.gbDevice, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.gbOperate, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.gbRecord, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.gbOther, 3, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Size = new System.Drawing.Size(980, 410);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // gbDevice
            // 
            this.gbDevice.Controls.Add(this.tableLayoutPanel3);
            this.gbDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDevice.SizeChanged += new System.EventHandler(this.GroupBox_SizeChanged);
            this.gbDevice.Name = "gbDevice";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowCount = 6;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel3.Controls.Add(this.pnlDeviceName, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lboxSerialId, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lboxTravelId, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.panel2, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.lcbxProbeMode, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.lableProcessBar1, 0, 5);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // pnlDeviceName
            // 
            this.pnlDeviceName.Controls.Add(this.lbDeviceName);
            this.pnlDeviceName.Controls.Add(this.txtDeviceName);
            this.pnlDeviceName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDeviceName.Name = "pnlDeviceName";
            // 
            // lboxSerialId
            // 
            this.lboxSerialId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lboxSerialId.Enabled = false;
            this.lboxSerialId.Name = "lboxSerialId";
            // 
            // lboxTravelId
            // 
            this.lboxTravelId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lboxTravelId.Name = "lboxTravelId";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblTravelDesc);
            this.panel2.Controls.Add(this.txtTravelDesc);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            // 
            // lcbxProbeMode
            // 
            this.lcbxProbeMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxProbeMode.Name = "lcbxProbeMode";
            // 
            // lableProcessBar1
            // 
            this.lableProcessBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lableProcessBar1.Name = "lableProcessBar1";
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
            this.txtDeviceName.Size = new System.Drawing.Size(180, 21);
            this.txtDeviceName.TextChanged += new System.EventHandler(this.txtDeviceName_TextChanged);
            this.txtDeviceName.Name = "txtDeviceName";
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
            this.txtTravelDesc.MaxLength = 100;
            this.txtTravelDesc.Size = new System.Drawing.Size(180, 21);
            this.txtTravelDesc.Name = "txtTravelDesc";
            // 
            // gbOperate
            // 
            this.gbOperate.Controls.Add(this.tableLayoutPanel4);
            this.gbOperate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOperate.SizeChanged += new System.EventHandler(this.GroupBox_SizeChanged);
            this.gbOperate.Name = "gbOperate";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowCount = 8;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel4.Controls.Add(this.lcbxStartMode, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.panel4, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.panel8, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.lcbxPauseAllow, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.lcbxKeyTone, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.lcbxAlarmTone, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.lcbxAlarmToneInterval, 0, 7);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // lcbxStartMode
            // 
            this.lcbxStartMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxStartMode.Name = "lcbxStartMode";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblStartDelay);
            this.panel4.Controls.Add(this.dtpStartDelay);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Name = "panel4";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblStartTime);
            this.panel3.Controls.Add(this.dtpTimingStart);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label5);
            this.panel8.Controls.Add(this.chkStopByButton);
            this.panel8.Controls.Add(this.chkStopBySoftware);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Name = "panel8";
            // 
            // lcbxPauseAllow
            // 
            this.lcbxPauseAllow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxPauseAllow.Name = "lcbxPauseAllow";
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
            // lblStartDelay
            // 
            this.lblStartDelay.AutoSize = true;
            this.lblStartDelay.Location = new System.Drawing.Point(3, 0);
            this.lblStartDelay.Name = "lblStartDelay";
            // 
            // dtpStartDelay
            // 
            this.dtpStartDelay.Location = new System.Drawing.Point(3, 18);
            this.dtpStartDelay.Size = new System.Drawing.Size(100, 21);
            this.dtpStartDelay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartDelay.CustomFormat = "HH:mm";
            this.dtpStartDelay.ShowUpDown = true;
            this.dtpStartDelay.Name = "dtpStartDelay";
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
            // gbRecord
            // 
            this.gbRecord.Controls.Add(this.tableLayoutPanel5);
            this.gbRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRecord.SizeChanged += new System.EventHandler(this.GroupBox_SizeChanged);
            this.gbRecord.Name = "gbRecord";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowCount = 8;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel5.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.lcbxAllowCycle, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.lcbxRepeatedly, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.lcbxTempUnit, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.lcbxIllumination, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.lcbxShortended, 0, 5);
            this.tableLayoutPanel5.Controls.Add(this.ludRegulateSensor1, 0, 6);
            this.tableLayoutPanel5.Controls.Add(this.ludRegulateSensor2, 0, 7);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbtnInterval);
            this.panel1.Controls.Add(this.intervalHMS1);
            this.panel1.Controls.Add(this.rbtnCycle);
            this.panel1.Controls.Add(this.cbxCycle);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lbCycel);
            this.panel1.Controls.Add(this.lbCycle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // lcbxAllowCycle
            // 
            this.lcbxAllowCycle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxAllowCycle.Name = "lcbxAllowCycle";
            // 
            // lcbxRepeatedly
            // 
            this.lcbxRepeatedly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxRepeatedly.Name = "lcbxRepeatedly";
            // 
            // lcbxTempUnit
            // 
            this.lcbxTempUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxTempUnit.Name = "lcbxTempUnit";
            // 
            // lcbxIllumination
            // 
            this.lcbxIllumination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxIllumination.Name = "lcbxIllumination";
            // 
            // lcbxShortended
            // 
            this.lcbxShortended.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxShortended.Name = "lcbxShortended";
            // 
            // ludRegulateSensor1
            // 
            this.ludRegulateSensor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ludRegulateSensor1.Name = "ludRegulateSensor1";
            // 
            // ludRegulateSensor2
            // 
            this.ludRegulateSensor2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ludRegulateSensor2.Name = "ludRegulateSensor2";
            // 
            // rbtnInterval
            // 
            this.rbtnInterval.AutoSize = true;
            this.rbtnInterval.Location = new System.Drawing.Point(3, 0);
            this.rbtnInterval.Checked = true;
            this.rbtnInterval.Name = "rbtnInterval";
            // 
            // intervalHMS1
            // 
            this.intervalHMS1.Location = new System.Drawing.Point(3, 22);
            this.intervalHMS1.Name = "intervalHMS1";
            // 
            // rbtnCycle
            // 
            this.rbtnCycle.AutoSize = true;
            this.rbtnCycle.Location = new System.Drawing.Point(120, 0);
            this.rbtnCycle.Name = "rbtnCycle";
            // 
            // cbxCycle
            // 
            this.cbxCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCycle.Location = new System.Drawing.Point(120, 22);
            this.cbxCycle.Size = new System.Drawing.Size(60, 20);
            this.cbxCycle.Visible = false;
            this.cbxCycle.Name = "cbxCycle";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(185, 25);
            this.label2.Text = "D";
            this.label2.Visible = false;
            this.label2.Name = "label2";
            // 
            // lbCycel
            // 
            this.lbCycel.AutoSize = true;
            this.lbCycel.Location = new System.Drawing.Point(120, 25);
            this.lbCycel.Name = "lbCycel";
            // 
            // lbCycle
            // 
            this.lbCycle.AutoSize = true;
            this.lbCycle.Location = new System.Drawing.Point(3, 50);
            this.lbCycle.Name = "lbCycle";
            // 
            // gbOther
            // 
            this.gbOther.Controls.Add(this.tableLayoutPanel6);
            this.gbOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOther.SizeChanged += new System.EventHandler(this.GroupBox_SizeChanged);
            this.gbOther.Name = "gbOther";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowCount = 6;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel6.Controls.Add(this.panel7, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.lcbxLanguage, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.lcbxTemporaryPdf, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.lcbxTimeZone, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.lcbxLight, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.lcbxDisplayTime, 0, 5);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblPassword);
            this.panel7.Controls.Add(this.chkPassword);
            this.panel7.Controls.Add(this.txtPassword);
            this.panel7.Controls.Add(this.lbCSV);
            this.panel7.Controls.Add(this.chkCSV);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Name = "panel7";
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
            // lcbxTimeZone
            // 
            this.lcbxTimeZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxTimeZone.Name = "lcbxTimeZone";
            // 
            // lcbxLight
            // 
            this.lcbxLight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxLight.Name = "lcbxLight";
            // 
            // lcbxDisplayTime
            // 
            this.lcbxDisplayTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcbxDisplayTime.Name = "lcbxDisplayTime";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(3, 0);
            this.lblPassword.Name = "lblPassword";
            // 
            // chkPassword
            // 
            this.chkPassword.AutoSize = true;
            this.chkPassword.Location = new System.Drawing.Point(3, 18);
            this.chkPassword.Name = "chkPassword";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(25, 18);
            this.txtPassword.MaxLength = 6;
            this.txtPassword.Size = new System.Drawing.Size(90, 21);
            this.txtPassword.Click += new System.EventHandler(this.txtPassword_Click);
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            this.txtPassword.Name = "txtPassword";
            // 
            // lbCSV
            // 
            this.lbCSV.AutoSize = true;
            this.lbCSV.Location = new System.Drawing.Point(3, 44);
            this.lbCSV.Name = "lbCSV";
            // 
            // chkCSV
            // 
            this.chkCSV.AutoSize = true;
            this.chkCSV.Location = new System.Drawing.Point(60, 44);
            this.chkCSV.Name = "chkCSV";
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
            this.rdbSinglAlarm.Name = "rdbSinglAlarm";
            // 
            // rdbMultipleAlarm
            // 
            this.rdbMultipleAlarm.AutoSize = true;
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
            this.chkTempAlarmL1.Name = "chkTempAlarmL1";
            // 
            // txtTempAlarmValueL1
            // 
            this.txtTempAlarmValueL1.Size = new System.Drawing.Size(100, 21);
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
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(10, 10);
            this.btnSave.Size = new System.Drawing.Size(220, 40);
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Name = "btnSave";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(240, 10);
            this.btnExport.Size = new System.Drawing.Size(120, 40);
            this.btnExport.BackColor = System.Drawing.SystemColors.Control;
            this.btnExport.Name = "btnExport";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(370, 10);
            this.button1.Size = new System.Drawing.Size(120, 40);
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.Name = "button1";
            // 
            // Base
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.sptcBase);
            this.Name = "Base";
            this.Load += new System.EventHandler(this.Base_Load);
            this.tlpAlarm.ResumeLayout(false);
            this.tlpAlarm.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.gbOther.ResumeLayout(false);
            this.gbOther.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.gbRecord.ResumeLayout(false);
            this.gbRecord.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.gbOperate.ResumeLayout(false);
            this.gbOperate.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlDeviceName.ResumeLayout(false);
            this.pnlDeviceName.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gbDevice.ResumeLayout(false);
            this.gbDevice.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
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
