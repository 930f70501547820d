/*
 * A settings page that fills an embedded WinForms form from a Models.USBParameters object and
 * keeps dependent controls in step as the user edits. The constructor wires the control event
 * handlers and sets the calibration ranges. LoadParameters then fills the combo boxes, copies
 * device values into the controls, and enables or disables each control according to the
 * parameters' availability flags. The handlers below read the stored Parameters, so they act on
 * whatever object the last LoadParameters call supplied. Assigning Checked or Text during loading
 * can raise the handlers wired in the constructor, so those handlers also run during a load.
 */
namespace tempbase2.Forms.Setting.USB
{
    using Consts;
    using Controls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;
    using System.Windows.Forms;
    using Utils;

    public partial class Base : Form
    {
        private int provisionalInterval;
        private int provisionalCapacity;
        /// <summary>
        /// Holds the start time in UTC. It is taken from the device's timed start when the start
        /// mode value is 2, and from the current time otherwise.
        /// </summary>
        private DateTime initialTimingStart;
        private bool sUser;
        private Label lbCycle;
        private Panel panelBase;
        private SplitContainer sptcBase;
        protected Button button1;
        protected Button btnExport;
        protected Button btnSave;
        private SplitContainer spcPar;
        private TableLayoutPanel tlpAlarm;
        private RadioButton rdbMultipleAlarm;
        private RadioButton rdbSinglAlarm;
        private RadioButton rdbNoAlarm;
        private CheckBox chkTempAlarmL2;
        private CheckBox chkTempAlarmL1;
        private CheckBox chkTempAlarmH1;
        private CheckBox chkTempAlarmH2;
        private CheckBox chkTempAlarmH3;
        private Label label9;
        private TextBox txtTempAlarmValueL2;
        private TextBox txtTempAlarmValueL1;
        private TextBox txtTempAlarmValueH1;
        private TextBox txtTempAlarmValueH2;
        private TextBox txtTempAlarmValueH3;
        private ComboBox cbxTempAlarmL2;
        private ComboBox cbxTempAlarmL1;
        private ComboBox cbxTempAlarmH1;
        private ComboBox cbxTempAlarmH2;
        private ComboBox cbxTempAlarmH3;
        private AlarmDelayBoxHms adbTempAlarmDelayL2;
        private AlarmDelayBoxHms adbTempAlarmDelayL1;
        private AlarmDelayBoxHms adbTempAlarmDelayH1;
        private AlarmDelayBoxHms adbTempAlarmDelayH2;
        private AlarmDelayBoxHms adbTempAlarmDelayH3;
        private Label lbAlarmValue;
        private Label label7;
        private Label label6;
        private CheckBox chkHumiAlarmH1;
        private CheckBox chkHumiAlarmL1;
        private TextBox txtHumiAlarmValueH1;
        private TextBox txtHumiAlarmValueL1;
        private ComboBox cbxHumiAlarmH1;
        private ComboBox cbxHumiAlarmL1;
        private AlarmDelayBoxHms adbHumiAlarmDelayH1;
        private AlarmDelayBoxHms adbHumiAlarmDelayL1;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox gbDevice;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel2;
        private TextBox txtTravelDesc;
        private Label lblTravelDesc;
        private LabelTextBox lboxTravelId;
        private LabelComboBox lcbxProbeMode;
        private lableProcessBar lableProcessBar1;
        private Panel pnlDeviceName;
        private TextBox txtDeviceName;
        private Label lbDeviceName;
        private LabelTextBoxSerial lboxSerialId;
        private GroupBox gbOperate;
        private TableLayoutPanel tableLayoutPanel4;
        private LabelComboBox lcbxAlarmToneInterval;
        private LabelComboBox lcbxAlarmTone;
        private LabelComboBox lcbxKeyTone;
        private LabelComboBox lcbxPauseAllow;
        private Panel panel8;
        private CheckBox chkStopBySoftware;
        private CheckBox chkStopByButton;
        private Label label5;
        private Panel panel3;
        private DateTimePicker dtpTimingStart;
        private Label lblStartTime;
        private Panel panel4;
        private DateTimePicker dtpStartDelay;
        private Label lblStartDelay;
        private LabelComboBox lcbxStartMode;
        private GroupBox gbRecord;
        private TableLayoutPanel tableLayoutPanel5;
        private labelUpDown ludRegulateSensor2;
        private labelUpDown ludRegulateSensor1;
        private LabelComboBox lcbxShortended;
        private LabelComboBox lcbxIllumination;
        private LabelComboBox lcbxTempUnit;
        private LabelComboBox lcbxRepeatedly;
        private LabelComboBox lcbxAllowCycle;
        private Panel panel1;
        private RadioButton rbtnCycle;
        private Label lbCycel;
        private Label label2;
        private ComboBox cbxCycle;
        private IntervalHMS intervalHMS1;
        private RadioButton rbtnInterval;
        private GroupBox gbOther;
        private TableLayoutPanel tableLayoutPanel6;
        private LabelComboBox lcbxDisplayTime;
        private LabelComboBox lcbxLight;
        private Panel panel7;
        private CheckBox chkPassword;
        private CheckBox chkCSV;
        private TextBox txtPassword;
        private Label lblPassword;
        private Label lbCSV;
        private LabelComboBox lcbxLanguage;
        private LabelComboBox lcbxTemporaryPdf;
        private LabelComboBox lcbxTimeZone;
        public event Action<Models.USBParameters, int> EShowSetParameters;
        /// <summary>
        /// Starts as an empty instance and is replaced by the object given to LoadParameters. The
        /// probe-mode, alarm-tone and interval handlers read model, availability and capacity
        /// values from it.
        /// </summary>
        public Models.USBParameters Parameters = new Models.USBParameters();
        private bool allowRefreshStartTime = false;
        private int loadMode = 0;
        private bool formLoadComplete = false;
        private bool loadFinish = false;
        private IContainer components = null;

        /// <summary>
        /// Builds the designer controls, then attaches every handler. Because of this order, the
        /// later LoadParameters call already raises these handlers whenever it assigns control
        /// values.
        /// </summary>
        public Base()
        {
            this.InitializeComponent();
            // With TopLevel false, the form can be placed inside another container as a child
            // control instead of opening as its own window.
            this.TopLevel = false;
            this.intervalHMS1.SelectedChanged += new EventHandler(this.IntervalHMS1_SelectedChanged);
            // DoubleBuffered is a non-public property of Control, so reflection is the only way to
            // set it from outside the class. Turning it on for the alarm table lets the many
            // enable and check changes repaint with less flicker.
            this.tlpAlarm.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this.tlpAlarm, true, null);
            this.lcbxTempUnit.SelectedIndexChanged += new EventHandler(this.lcbxTempUnit_SelectedIndexChanged);
            this.lcbxTimeZone.SelectedIndexChanged += new EventHandler(this.lcbxTimeZone_SelectedIndexChanged);
            this.lcbxStartMode.SelectedIndexChanged += new EventHandler(this.lcbxStartMode_SelectedIndexChanged);
            this.lcbxProbeMode.SelectedIndexChanged += new EventHandler(this.LcbxProbeMode_SelectedIndexChanged);
            this.rbtnInterval.CheckedChanged += new EventHandler(this.rbtnInterval_CheckedChanged);
            this.intervalHMS1.Leave += new EventHandler(this.IntervalHMS1_Leave);
            // All seven alarm limit text boxes, five for temperature and two for humidity, share a
            // single KeyPress filter.
            this.txtTempAlarmValueH3.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.txtTempAlarmValueH2.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.txtTempAlarmValueH1.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.txtTempAlarmValueL1.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.txtTempAlarmValueL2.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.txtHumiAlarmValueH1.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.txtHumiAlarmValueL1.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.btnExport.Click += new EventHandler(this.exportClick);
            this.button1.Click += new EventHandler(this.inputClick);
            this.cbxCycle.SelectedIndexChanged += new EventHandler(this.cycleSelectedValueChanged);
            this.chkHumiAlarmH1.CheckedChanged += new EventHandler(this.humiAlarmH1CheckedChanged);
            this.chkHumiAlarmL1.CheckedChanged += new EventHandler(this.humiAlarmL1CheckedChanged);
            this.chkPassword.CheckedChanged += new EventHandler(this.passwordCheckedChanged);
            this.chkTempAlarmH1.CheckedChanged += new EventHandler(this.tempAlarmH1CheckedChanged);
            this.chkTempAlarmH2.CheckedChanged += new EventHandler(this.tempAlarmH2CheckedChanged);
            this.chkTempAlarmH3.CheckedChanged += new EventHandler(this.tempAlarmH3CheckedChanged);
            this.chkTempAlarmL1.CheckedChanged += new EventHandler(this.tempAlarmL1CheckedChanged);
            this.chkTempAlarmL2.CheckedChanged += new EventHandler(this.tempAlarmL2CheckedChanged);
            this.panel1.SizeChanged += new EventHandler(this.panel1SizeChanged);
            this.rdbMultipleAlarm.CheckedChanged += new EventHandler(this.multipleAlarmCheckedChanged);
            this.rdbNoAlarm.CheckedChanged += new EventHandler(this.noAlarmCheckedChanged);
            this.rdbSinglAlarm.CheckedChanged += new EventHandler(this.singlAlarmCheckedChanged);
            // The travel description box gets separate Click, Leave and KeyPress handlers, so it
            // behaves differently from the other text boxes.
            this.txtTravelDesc.Click += new EventHandler(this.travelDescClick);
            this.txtTravelDesc.Leave += new EventHandler(this.travelDescLeave);
            this.txtTravelDesc.KeyPress += new KeyPressEventHandler(this.travelDescKeyPress);
            this.lcbxAlarmTone.SelectedIndexChanged += new EventHandler(this.LcbxAlarmTone_SelectedIndexChanged);
            // Sensor 1 calibration runs from -5 to 5 in steps of 0.1. Sensor 2, set below, runs
            // from -20 to 20 in whole steps.
            this.ludRegulateSensor1.CalibrationRangMax = 5M;
            this.ludRegulateSensor1.CalibrationRangMin = -5M;
            this.ludRegulateSensor1.CalibrationIncrement = 0.1M;
            this.ludRegulateSensor2.CalibrationRangMax = 20M;
            this.ludRegulateSensor2.CalibrationRangMin = -20M;
            this.ludRegulateSensor2.CalibrationIncrement = 1M;
        }

        /// <summary>
        /// Fills every section of the page from p in a fixed order: the option lists first, then
        /// the device values, the alarm rows, and finally the tone and display options. If the
        /// device state text equals the translated production-test text, only the option lists are
        /// filled, an information message is shown, and loadFinish stays false. Items are appended
        /// with AddItem or Items.Add and the lists are never cleared first, except for cbxCycle.
        /// </summary>
        public void LoadParameters(Models.USBParameters p)
        {
            this.Parameters = p;
            this.loadMode = 0;
            // This value is replaced further down in the normal path: it is trimmed when the name
            // can be set, and emptied when it cannot.
            this.txtDeviceName.Text = p.DeviceName;
            foreach (string str in p.SensorTypeTempCollection)
            {
                this.lcbxProbeMode.AddItem(str);
            }
            this.lcbxProbeMode.Text = p.SensorTypeTempDesc;
            this.lcbxProbeMode.Enabled = p.SensorSetAvailable;
            // The two-item lists do not share one order. Allow is index 0 here and in the
            // temporary PDF list, while the repeated-start and illumination lists put forbid
            // first.
            this.lcbxAllowCycle.AddItem(T._("允许"));
            this.lcbxAllowCycle.AddItem(T._("禁止"));
            this.lcbxLanguage.Enabled = p.PdfLanguageAvailable;
            foreach (string str2 in p.PdfLanguageCollection)
            {
                this.lcbxLanguage.AddItem(str2);
            }
            this.lcbxRepeatedly.AddItem(T._("禁止"));
            this.lcbxRepeatedly.AddItem(T._("允许"));
            this.lcbxIllumination.AddItem(T._("禁止"));
            this.lcbxIllumination.AddItem(T._("允许"));
            foreach (string str3 in p.TimeZoneCollection)
            {
                this.lcbxTimeZone.AddItem(str3);
            }
            this.lcbxTemporaryPdf.AddItem(T._("允许"));
            this.lcbxTemporaryPdf.AddItem(T._("禁止"));
            foreach (string str4 in p.StartModelCollection)
            {
                this.lcbxStartMode.AddItem(str4);
            }
            // The stop-by-software box starts checked and locked. In the normal path it is later
            // re-checked from the device value but stays disabled.
            this.chkStopBySoftware.Enabled = false;
            this.chkStopBySoftware.Checked = true;
            foreach (string str5 in p.PauseAllowCollection)
            {
                this.lcbxPauseAllow.AddItem(str5);
            }
            // Selects the first pause option before the device value is known. It is replaced by
            // the device's description in the normal path.
            this.lcbxPauseAllow.SelectedIndex = 0;
            this.lcbxTempUnit.AddItem("°C");
            this.lcbxTempUnit.AddItem("°F");
            this.lcbxTempUnit.SelectedIndex = 0;
            this.cbxCycle.Items.Clear();
            // The cycle choices are stored as strings in the order 6, 15, 30, 60, 90, 120, 150,
            // 180. Index 0 is "6", which is selected by default.
            int[] numArray = new int[] { 6, 15, 30, 60, 90, 120, 150, 180 };
            foreach (int num in numArray)
            {
                this.cbxCycle.Items.Add(num.ToString());
            }
            this.cbxCycle.SelectedIndex = 0;
            // Only this model value, combined with firmware value 12, locks the cycle radio
            // button.
            if ((p.ModelValue == 0xd008) && (p.FirmwareVersionValue == 12))
            {
                this.rbtnCycle.Enabled = false;
            }
            // Each of the seven alarm-type combos gets the full description list and then selects
            // index 0. A standard ComboBox throws ArgumentOutOfRangeException on that selection if
            // the list is empty, so AlarmTypeDescCollection must hold at least one entry.
            foreach (string str6 in p.AlarmTypeDescCollection)
            {
                this.cbxTempAlarmH1.Items.Add(str6);
            }
            this.cbxTempAlarmH1.SelectedIndex = 0;
            foreach (string str7 in p.AlarmTypeDescCollection)
            {
                this.cbxTempAlarmH2.Items.Add(str7);
            }
            this.cbxTempAlarmH2.SelectedIndex = 0;
            foreach (string str8 in p.AlarmTypeDescCollection)
            {
                this.cbxTempAlarmH3.Items.Add(str8);
            }
            this.cbxTempAlarmH3.SelectedIndex = 0;
            foreach (string str9 in p.AlarmTypeDescCollection)
            {
                this.cbxTempAlarmL1.Items.Add(str9);
            }
            this.cbxTempAlarmL1.SelectedIndex = 0;
            foreach (string str10 in p.AlarmTypeDescCollection)
            {
                this.cbxTempAlarmL2.Items.Add(str10);
            }
            this.cbxTempAlarmL2.SelectedIndex = 0;
            foreach (string str11 in p.AlarmTypeDescCollection)
            {
                this.cbxHumiAlarmH1.Items.Add(str11);
            }
            this.cbxHumiAlarmH1.SelectedIndex = 0;
            foreach (string str12 in p.AlarmTypeDescCollection)
            {
                this.cbxHumiAlarmL1.Items.Add(str12);
            }
            this.cbxHumiAlarmL1.SelectedIndex = 0;
            // When the state text matches the translated production-test text, the method shows a
            // message and skips everything else. The lists filled above stay in place, but no
            // device values are shown.
            if (p.DeviceStateDesc == T._("生产测试"))
            {
                Utils.Message.ShowInfo(p.DeviceStateDesc + " " + T._("无法设置参数"));
            }
            else
            {
                // The serial number can be edited only when the state text matches the translated
                // "no calibration certificate or not configured" text.
                if (p.DeviceStateDesc == T._("无校准证书或未配置"))
                {
                    this.lboxSerialId.Enabled = true;
                }
                else
                {
                    this.lboxSerialId.Enabled = false;
                }
                if (p.StartModelValue == 2)
                {
                    this.initialTimingStart = p.TimingStart.ToUniversalTime();
                }
                else
                {
                    this.initialTimingStart = DateTime.Now.ToUniversalTime();
                }
                // DateTimePicker.Value throws if the time falls outside the picker's MinDate and
                // MaxDate, so the device timing start must lie within that range.
                this.dtpTimingStart.Value = p.TimingStart;
                this.lboxSerialId.Value = p.SerialNum.ToString();
                // The length limits are applied after the values are assigned: 12 characters for
                // the serial number and 7 for the travel number.
                this.lboxSerialId.SetMaxLen(12);
                this.intervalHMS1.Value = p.IntervalValue;
                // The stored delay is multiplied by 10 before it is converted. For example, a
                // DelayTimeValue of 6 passes 60 to Public.GetDateTimeBySeconds.
                this.dtpStartDelay.Value = Public.GetDateTimeBySeconds(p.DelayTimeValue * 10);
                this.lableProcessBar1.Value = p.BatteryValue;
                this.txtTravelDesc.Text = p.TravelDesc;
                this.lboxTravelId.Value = p.TravelNum.ToString();
                this.lboxTravelId.SetMaxLen(7);
                this.lcbxProbeMode.Text = p.SensorTypeTempDesc;
                this.lcbxTimeZone.Text = p.TimeZoneDesc;
                this.lcbxTemporaryPdf.Text = p.TemporaryPdfDesc;
                this.lcbxRepeatedly.Text = p.RepeatedlyStartDesc;
                this.lcbxRepeatedly.Enabled = p.RepeatedlyStartAvaiable;
                this.lcbxIllumination.Text = p.IlluminationDesc;
                this.lcbxIllumination.Enabled = p.IlluminationAviable;
                this.lcbxStartMode.Text = p.StartModelDesc;
                this.lcbxPauseAllow.Text = p.PauseAllowDesc;
                this.lcbxPauseAllow.Enabled = p.PauseAllowAvailable;
                // The unit shown comes from the shared Public.Sensor1Unit rather than from p, and
                // it replaces the index 0 selection made earlier.
                this.lcbxTempUnit.Text = Public.Sensor1Unit;
                this.ludRegulateSensor1.Value = (decimal) p.RegulateTValue;
                this.ludRegulateSensor2.Value = (decimal) p.RegulateHValue;
                this.lcbxAllowCycle.Text = p.AllowCycleDesc;
                this.lcbxAllowCycle.Enabled = p.AllowCycleAvailable;
                // Convert.ToBoolean turns any nonzero value into true. The text box, however, is
                // enabled only when the value is exactly 1 and the feature is available.
                this.chkPassword.Checked = Convert.ToBoolean(p.PasswordAllowValue);
                this.chkPassword.Enabled = p.PasswordAllowAvailable;
                this.lblPassword.Enabled = p.PasswordAllowAvailable;
                this.txtPassword.Enabled = p.PasswordAllowAvailable;
                if (p.PasswordAllowAvailable)
                {
                    if (p.PasswordAllowValue == 1)
                    {
                        this.txtPassword.Enabled = true;
                    }
                    else
                    {
                        this.txtPassword.Enabled = false;
                    }
                    // The password is masked and filled in only when the device supports a
                    // password. Otherwise the text box keeps its earlier contents and stays
                    // disabled.
                    this.txtPassword.PasswordChar = '*';
                    this.txtPassword.Text = p.Password;
                }
                this.chkCSV.Checked = Convert.ToBoolean(p.CsvAllowValue);
                this.chkCSV.Enabled = p.CsvAllowAvilable;
                this.lbCSV.Enabled = p.CsvAllowAvilable;
                this.lcbxLanguage.Text = p.PdfLanguageDesc;
                this.chkStopByButton.Checked = Convert.ToBoolean(p.StopModeSetByButtonValue);
                this.chkStopBySoftware.Checked = Convert.ToBoolean(p.StopModeSetBySoftwareValue);
                this.ludRegulateSensor2.Enabled = p.RegulateHAvailable;
                if (p.DeviceNameSetAvailable)
                {
                    this.pnlDeviceName.Enabled = true;
                    this.txtDeviceName.Text = p.DeviceName.Trim();
                }
                else
                {
                    this.pnlDeviceName.Enabled = false;
                    this.txtDeviceName.Text = string.Empty;
                }
                // Single and multiple alarm modes start hidden, and only the mode values listed by
                // the device (0, 1, 2) make their radio buttons visible. Other values are ignored,
                // and the no-alarm button is never hidden here.
                this.rdbSinglAlarm.Visible = false;
                this.rdbMultipleAlarm.Visible = false;
                for (int i = 0; i < p.AlarmModeTempCollection.Count; i++)
                {
                    switch (p.AlarmModeTempCollection[i])
                    {
                        case 0:
                            this.rdbNoAlarm.Visible = true;
                            break;

                        case 1:
                            this.rdbSinglAlarm.Visible = true;
                            break;

                        case 2:
                            this.rdbMultipleAlarm.Visible = true;
                            break;
                    }
                }
                // With sensor 2 alarms available on model 0xd008 and the built-in probe text, both
                // humidity rows and the sensor 2 calibration are disabled. Any other supported
                // case enables only the upper humidity row and leaves the lower row as it was.
                if (p.Sensor2AlarmAviable)
                {
                    if (p.ModelValue == 0xd008 && p.SensorTypeTempDesc == T._("内置"))
                    {
                        this.DisableHumiAlarmL1();
                        this.DisableHumiAlarmH1();
                        this.ludRegulateSensor2.Enabled = false;
                    }
                    else
                    {
                        this.chkHumiAlarmH1.Enabled = true;
                        this.txtHumiAlarmValueH1.Enabled = true;
                        this.cbxHumiAlarmH1.Enabled = true;
                        this.adbHumiAlarmDelayH1.Enabled = true;
                    }
                }
                else
                {
                    this.chkHumiAlarmH1.Enabled = false;
                    this.txtHumiAlarmValueH1.Enabled = false;
                    this.cbxHumiAlarmH1.Enabled = false;
                    this.adbHumiAlarmDelayH1.Enabled = false;
                }
                // Mode 0 checks only the no-alarm button. Modes 1 and 2 check their button and
                // fill the limit rows. Any other value leaves the radio buttons and limits
                // untouched.
                if (p.AlarmModeTempValue == 0)
                {
                    this.rdbNoAlarm.Checked = true;
                }
                else if ((p.AlarmModeTempValue == 2) || (p.AlarmModeTempValue == 1))
                {
                    if (p.AlarmModeTempValue == 1)
                    {
                        this.rdbSinglAlarm.Checked = true;
                    }
                    else
                    {
                        this.rdbMultipleAlarm.Checked = true;
                    }
                    // The upper row 1 box is checked first so that the loop below decides its
                    // final state. Each upper slot index 0, 1 and 2 maps to rows H1, H2 and H3,
                    // and any further slots are ignored.
                    this.chkTempAlarmH1.Checked = true;
                    for (int j = 0; j < p.UpperLimitTempValue.Length; j++)
                    {
                        // A slot equal to the sensor 1 "unused upper" marker leaves its row
                        // unchecked. Any other value checks the row and copies in the limit, the
                        // alarm-type text and the delay, which is scaled by 10. For example,
                        // {marker, 30.5, marker} leaves H1 and H3 unchecked and fills H2 with 30.5
                        // and that slot's delay times 10.
                        if (p.UpperLimitTempValue[j] == Public.UnsedUpperSensor1(p))
                        {
                            switch (j)
                            {
                                case 0:
                                    this.chkTempAlarmH1.Checked = false;
                                    break;

                                case 1:
                                    this.chkTempAlarmH2.Checked = false;
                                    break;

                                case 2:
                                    this.chkTempAlarmH3.Checked = false;
                                    break;
                            }
                        }
                        else
                        {
                            switch (j)
                            {
                                case 0:
                                    this.chkTempAlarmH1.Checked = true;
                                    // The type and delay arrays are read at the same index as the
                                    // limit, so they must be at least as long as every slot that
                                    // holds a real value.
                                    this.txtTempAlarmValueH1.Text = p.UpperLimitTempValue[j].ToString(Default.OneDecimalPoint);
                                    this.cbxTempAlarmH1.Text = p.AlarmTypeUpperTempDesc[j];
                                    this.adbTempAlarmDelayH1.Value = p.AlarmDelayUpperTempValue[j] * 10;
                                    break;

                                case 1:
                                    this.chkTempAlarmH2.Checked = true;
                                    this.txtTempAlarmValueH2.Text = p.UpperLimitTempValue[j].ToString(Default.OneDecimalPoint);
                                    this.cbxTempAlarmH2.Text = p.AlarmTypeUpperTempDesc[j];
                                    this.adbTempAlarmDelayH2.Value = p.AlarmDelayUpperTempValue[j] * 10;
                                    break;

                                case 2:
                                    this.chkTempAlarmH3.Checked = true;
                                    this.txtTempAlarmValueH3.Text = p.UpperLimitTempValue[j].ToString(Default.OneDecimalPoint);
                                    this.cbxTempAlarmH3.Text = p.AlarmTypeUpperTempDesc[j];
                                    this.adbTempAlarmDelayH3.Value = p.AlarmDelayUpperTempValue[j] * 10;
                                    break;
                            }
                        }
                    }
                    // The lower slots follow the same rule against the "unused lower" marker.
                    // Index 0 maps to L1 and index 1 maps to L2.
                    for (int k = 0; k < p.LowerLimitTempValue.Length; k++)
                    {
                        if (p.LowerLimitTempValue[k] == Public.UnsedLowerSensor1(p))
                        {
                            switch (k)
                            {
                                case 0:
                                    this.chkTempAlarmL1.Checked = false;
                                    break;

                                case 1:
                                    this.chkTempAlarmL2.Checked = false;
                                    break;
                            }
                        }
                        else
                        {
                            switch (k)
                            {
                                case 0:
                                    this.chkTempAlarmL1.Checked = true;
                                    this.txtTempAlarmValueL1.Text = p.LowerLimitTempValue[k].ToString(Default.OneDecimalPoint);
                                    this.cbxTempAlarmL1.Text = p.AlarmTypeLowerTempDesc[k];
                                    this.adbTempAlarmDelayL1.Value = p.AlarmDelayLowerTempValue[k] * 10;
                                    break;

                                case 1:
                                    this.chkTempAlarmL2.Checked = true;
                                    this.txtTempAlarmValueL2.Text = p.LowerLimitTempValue[k].ToString(Default.OneDecimalPoint);
                                    this.cbxTempAlarmL2.Text = p.AlarmTypeLowerTempDesc[k];
                                    this.adbTempAlarmDelayL2.Value = p.AlarmDelayLowerTempValue[k] * 10;
                                    break;
                            }
                        }
                    }
                    // Both humidity limits are compared with the sensor 2 "unused" markers. Either
                    // match, or no sensor 2
                    // alarm support, leaves the row unchecked.
                    if ((p.UpperLimitHumiValue[0] != Public.UnsedUpperSensor2(p)) && ((p.UpperLimitHumiValue[0] != Public.UnsedLowerSensor2(p)) && p.Sensor2AlarmAviable))
                    {
                        // The built-in probe on model 0xd008 disables the humidity row even when
                        // the device holds a real limit, so that stored value is not shown.
                        if (p.ModelValue == 0xd008 && p.SensorTypeTempDesc == T._("内置"))
                        {
                            this.DisableHumiAlarmH1();
                        }
                        else
                        {
                            this.chkHumiAlarmH1.Checked = true;
                            this.txtHumiAlarmValueH1.Text = p.UpperLimitHumiValue[0].ToString(Default.OneDecimalPoint);
                            this.cbxHumiAlarmH1.Text = p.AlarmTypeUpperHumiDesc[0];
                            this.adbHumiAlarmDelayH1.Value = p.AlarmDelayUpperHumiValue[0] * 10;
                        }
                    }
                    else
                    {
                        this.chkHumiAlarmH1.Checked = false;
                    }
                    if ((p.LowerLimitHumiValue[0] != Public.UnsedUpperSensor2(p)) && ((p.LowerLimitHumiValue[0] != Public.UnsedLowerSensor2(p)) && p.Sensor2AlarmAviable))
                    {
                        if (p.ModelValue == 0xd008 && p.SensorTypeTempDesc == T._("内置"))
                        {
                            this.DisableHumiAlarmL1();
                        }
                        else
                        {
                            this.chkHumiAlarmL1.Checked = true;
                            this.txtHumiAlarmValueL1.Text = p.LowerLimitHumiValue[0].ToString(Default.OneDecimalPoint);
                            this.cbxHumiAlarmL1.Text = p.AlarmTypeLowerHumiDesc[0];
                            this.adbHumiAlarmDelayL1.Value = p.AlarmDelayLowerHumiValue[0] * 10;
                        }
                    }
                    else
                    {
                        this.chkHumiAlarmL1.Checked = false;
                    }
                }
                // This is set only in the normal path, once the alarm section has been filled and
                // before the tone and display options are loaded.
                this.loadFinish = true;
                this.lcbxKeyTone.Enabled = p.KeyToneAllowAvailable;
                foreach (string str13 in p.EnableDisableCollection)
                {
                    this.lcbxKeyTone.AddItem(str13);
                }
                if (p.KeyToneAllowAvailable)
                {
                    this.lcbxKeyTone.Text = p.KeyToneAllowDesc;
                }
                this.lcbxAlarmTone.Enabled = p.AlarmToneAllowAvailable;
                foreach (string str14 in p.AlarmToneAllowCollection)
                {
                    this.lcbxAlarmTone.AddItem(str14);
                }
                if (p.AlarmToneAllowAvailable)
                {
                    this.lcbxAlarmTone.Text = p.AlarmToneAllowDesc;
                }
                // The interval list is enabled only when the device supports it and the alarm tone
                // is not at index 0. This reads the selection after the tone text has been applied
                // above. LcbxAlarmTone_SelectedIndexChanged repeats the same rule whenever the
                // user changes the tone.
                this.lcbxAlarmToneInterval.Enabled = p.AlarmToneInervalAvailable & (this.lcbxAlarmTone.SelectedIndex != 0);
                foreach (string str15 in p.AlarmToneInervalCollection)
                {
                    this.lcbxAlarmToneInterval.AddItem(str15);
                }
                if (p.AlarmToneInervalAvailable)
                {
                    this.lcbxAlarmToneInterval.Text = p.AlarmToneInervalDesc;
                }
                // The shortened-interval options are the translated forbid text followed by "1M"
                // through "5M", six items in all.
                List<string> list3 = new List<string>();
                list3.Add(T._("禁止"));
                list3.Add("1M");
                list3.Add("2M");
                list3.Add("3M");
                list3.Add("4M");
                list3.Add("5M");
                this.lcbxShortended.Enabled = p.IntervalShortenedAvailable;
                foreach (string str16 in list3)
                {
                    this.lcbxShortended.AddItem(str16);
                }
                // For each optional setting below, the items are always added, but the device's
                // current text is applied only when the setting is available. An unavailable
                // setting keeps the control's default selection and stays disabled.
                if (p.IntervalShortenedAvailable)
                {
                    this.lcbxShortended.Text = p.IntervalShortenedDesc;
                }
                this.lcbxDisplayTime.Enabled = p.DispalyTimeAvailable;
                foreach (string str17 in p.DisplayTimeCollection)
                {
                    this.lcbxDisplayTime.AddItem(str17);
                }
                if (p.DispalyTimeAvailable)
                {
                    this.lcbxDisplayTime.Text = p.DisplayTimeDesc;
                }
                this.lcbxLight.Enabled = p.LightAvailable;
                foreach (string str18 in p.EnableDisableCollection)
                {
                    this.lcbxLight.AddItem(str18);
                }
                if (p.LightAvailable)
                {
                    this.lcbxLight.Text = p.LightDesc;
                }
                // This final override for model 0xd008 enables both humidity checkboxes only when
                // the probe text equals the translated external text and the alarm mode is not 0.
                // It replaces the enable states set earlier, but the humidity text boxes, combos
                // and delay boxes are left as they were.
                if (p.ModelValue == 0xd008)
                {
                    this.chkHumiAlarmH1.Enabled = (this.chkHumiAlarmL1.Enabled = (p.SensorTypeTempDesc == T._("外置")) && p.AlarmModeTempValue != 0);
                }
            }
        }

        /// <summary>
        /// Applies only to model 0xd008, where probe index 1 enables the humidity alarms. Any other
        /// index first unchecks both humidity boxes, then disables every control in rows 7 and 8 of
        /// the alarm table.
        /// </summary>
        private void LcbxProbeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Parameters.ModelValue == 0xd008)
            {
                bool flag = this.lcbxProbeMode.SelectedIndex == 1;
                if (!flag)
                {
                    this.chkHumiAlarmH1.Checked = false;
                    this.chkHumiAlarmL1.Checked = false;
                }
                foreach (Control control in this.tlpAlarm.Controls)
                {
                    int row = this.tlpAlarm.GetRow(control);
                    if ((row == 7) || (row == 8))
                    {
                        // The sensor 2 calibration control is given the same state inside the
                        // loop. If rows 7 and 8 hold no controls, it is left unchanged.
                        control.Enabled = this.ludRegulateSensor2.Enabled = flag;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same rule used during loading: the interval list is usable only for a
        /// nonzero tone index on a device that supports intervals.
        /// </summary>
        private void LcbxAlarmTone_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((this.lcbxAlarmTone.SelectedIndex != 0) && this.Parameters.AlarmToneInervalAvailable)
            {
                this.lcbxAlarmToneInterval.Enabled = true;
            }
            else
            {
                this.lcbxAlarmToneInterval.Enabled = false;
            }
        }

        /// <summary>
        /// Shows how long a full memory lasts. The number of gaps between samples is one less than
        /// the maximum capacity, so the interval is multiplied by that count. For example, an
        /// interval of 60 with a capacity of 16000 gives 60 × 15999 = 959940, which
        /// Public.TimeToString formats for the label.
        /// </summary>
        private void IntervalHMS1_SelectedChanged(object sender, EventArgs e)
        {
            long num = this.intervalHMS1.Value;
            long num2 = this.Parameters.DevicerCapacityMax - 1;
            long num3 = num * num2;
            this.lbCycel.Text = Public.TimeToString(num3, false);
        }

        /// <summary>
        /// Sets the alarm value heading to the shared sensor 1 name.
        /// </summary>
        private void init()
        {
            this.lbAlarmValue.Text = Public.Sensor1Name;
        }
    }
}
