/*
 * Provides an embedded settings form for editing the parameters of a USB data logger. The
 * constructor builds the controls, turns on double buffering for the three alarm and parameter
 * tables, and wires input filters and change handlers. Those handlers read the shared Parameters
 * object to decide which controls are enabled. One handler converts the sampling interval and
 * device capacity into a recording duration, and caps it at a per-model number of days for some
 * products. ClearItems and SetCalibrationVisible reset item lists and calibration visibility for
 * whichever model is loaded into Parameters.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using tempbase2.Models;
using tempbase2.Consts;
using tempbase2.Controls;
using NLog;

namespace tempbase2.Forms.Setting.USB
{
    public partial class BaseOld : Form
    {
        private int provisionalInterval;
        private int provisionalCapacity;
        private DateTime initialTimingStart;
        private bool sUser;
        private Label lbCycle;
        private Panel panelBase;
        private SplitContainer sptcBase;
        protected Button button1;
        protected Button btnExport;
        protected Button btnSave;
        private SplitContainer spcPar;
        private LabelComboBox lcbxLanguage;
        private Label label3;
        private LabelTextBoxSerial lboxSerialId;
        private RadioButton rbtnInterval;
        private Label lbCycel;
        private RadioButton rbtnCycle;
        private Label label2;
        private ComboBox cbxCycle;
        private LabelTextBox lboxTravelId;
        private Panel panel2;
        private TextBox txtTravelDesc;
        private Label lblTravelDesc;
        private LabelComboBox lcbxStartMode;
        private LabelComboBox lcbxRepeatedly;
        private LabelComboBox lcbxTemporaryPdf;
        private LabelComboBox lcbxTimeZone;
        private Panel panel3;
        private DateTimePicker dtpTimingStart;
        private Label lblStartTime;
        private Panel panel7;
        private TextBox txtPassword;
        private CheckBox chkPassword;
        private CheckBox chkCSV;
        private LabelComboBox lcbxPauseAllow;
        private LabelComboBox lcbxAllowCycle;
        private Panel panel8;
        private CheckBox chkStopBySoftware;
        private Label label5;
        private CheckBox chkStopByButton;
        private TextBox textBox1;
        private LabelComboBox lcbxProbeMode;
        private LabelComboBox lcbxTempUnit;
        private labelUpDown ludRegulateSensor1;
        private labelUpDown ludRegulateSensor2;
        private LabelComboBox lcbxIllumination;
        private Panel pnlDeviceName;
        private TextBox txtDeviceName;
        private Label lbDeviceName;
        private LabelComboBox lcbxAlarmTone;
        private LabelComboBox lcbxKeyTone;
        private LabelComboBox lcbxAlarmToneInterval;
        private LabelComboBox lcbxLight;
        private LabelComboBox lcbxShortended;
        private LabelComboBox lcbxDisplayTime;
        private TableLayoutPanel tlpPar;
        private TableLayoutPanel tlpDynamicAlarm;
        private RadioButton rbtnDynamicNoAlarm;
        private CheckBox chkDynamicAlarmT5;
        private CheckBox chkDynamicAlarmT4;
        private CheckBox chkDynamicAlarmT3;
        private CheckBox chkDynamicAlarmT2;
        private CheckBox chkDynamicAlarmT1;
        private Label lblAlarmZoneCaption;
        private TextBox txtDynamicAlarmValueT5;
        private TextBox txtDynamicAlarmValueT4;
        private TextBox txtDynamicAlarmValueT3;
        private TextBox txtDynamicAlarmValueT2;
        private TextBox txtDynamicAlarmValueT1;
        private ComboBox cbxDynamicAlarmTypeT5;
        private ComboBox cbxDynamicAlarmTypeT4;
        private ComboBox cbxDynamicAlarmTypeT3;
        private ComboBox cbxDynamicAlarmTypeT2;
        private ComboBox cbxDynamicAlarmTypeT1;
        private Label lblDynamicAlarmValue;
        private Label lblDynamicAlarmType;
        private Label lblDynamicAlarmDelay;
        private CheckBox chkDynamicAlarmT6;
        private CheckBox chkDynamicAlarmH1;
        private TextBox txtDynamicAlarmValueT6;
        private TextBox txtDynamicAlarmValueH1;
        private ComboBox cbxDynamicAlarmTypeT6;
        private ComboBox cbxDynamicAlarmTypeH1;
        private RadioButton rbtnDynamicSingleAlarm;
        private RadioButton rbtnDynamicMultiAlarm;
        private TableLayoutPanel tlpAlarm;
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
        private Label lbAlarmValue;
        private Label label7;
        private Label label6;
        private CheckBox chkHumiAlarmH1;
        private CheckBox chkHumiAlarmL1;
        private TextBox txtHumiAlarmValueH1;
        private TextBox txtHumiAlarmValueL1;
        private ComboBox cbxHumiAlarmH1;
        private ComboBox cbxHumiAlarmL1;
        private RadioButton rdbSinglAlarm;
        private RadioButton rdbMultipleAlarm;
        private Label lblDynamicAlarmDirection;
        private ComboBox cbxDynamicAlarmDirectionH1;
        private ComboBox cbxDynamicAlarmDirectionT6;
        private ComboBox cbxDynamicAlarmDirectionT5;
        private ComboBox cbxDynamicAlarmDirectionT4;
        private ComboBox cbxDynamicAlarmDirectionT3;
        private ComboBox cbxDynamicAlarmDirectionT2;
        private ComboBox cbxDynamicAlarmDirectionT1;
        private CheckBox chkDynamicAlarmH2;
        private TextBox txtDynamicAlarmValueH2;
        private ComboBox cbxDynamicAlarmDirectionH2;
        private ComboBox cbxDynamicAlarmTypeH2;
        private CheckBox chkDynamicAlarmH3;
        private TextBox txtDynamicAlarmValueH3;
        private ComboBox cbxDynamicAlarmDirectionH3;
        private ComboBox cbxDynamicAlarmTypeH3;
        private CheckBox chkDynamicAlarmH4;
        private TextBox txtDynamicAlarmValueH4;
        private ComboBox cbxDynamicAlarmDirectionH4;
        private ComboBox cbxDynamicAlarmTypeH4;
        private CheckBox chkDynamicAlarmH5;
        private TextBox txtDynamicAlarmValueH5;
        private ComboBox cbxDynamicAlarmDirectionH5;
        private ComboBox cbxDynamicAlarmTypeH5;
        private CheckBox chkDynamicAlarmH6;
        private TextBox txtDynamicAlarmValueH6;
        private ComboBox cbxDynamicAlarmDirectionH6;
        private ComboBox cbxDynamicAlarmTypeH6;
        private ToolTip toolTip1;
        private AlarmDelayBoxDhm adbDynamicAlarmDelayH6;
        private AlarmDelayBoxDhm adbDynamicAlarmDelayH5;
        private AlarmDelayBoxDhm adbDynamicAlarmDelayH4;
        private AlarmDelayBoxDhm adbDynamicAlarmDelayH3;
        private AlarmDelayBoxDhm adbDynamicAlarmDelayH2;
        private AlarmDelayBoxDhm adbDynamicAlarmDelayH1;
        private AlarmDelayBoxDhm adbDynamicAlarmDelayT6;
        private AlarmDelayBoxDhm adbDynamicAlarmDelayT5;
        private AlarmDelayBoxDhm adbDynamicAlarmDelayT4;
        private AlarmDelayBoxDhm adbDynamicAlarmDelayT3;
        private AlarmDelayBoxDhm adbDynamicAlarmDelayT2;
        private AlarmDelayBoxDhm adbDynamicAlarmDelayT1;
        private LabelTextBoxSerial lboxBatteryLifeTime;
        private Panel pnlLogo;
        private Label lbPdfLogo;
        private PictureBox picLogo;
        private Button btnDeleteLogo;
        private Button btnImportLogo;
        private AlarmDelayBoxDhm adbTempAlarmDelayH3;
        private AlarmDelayBoxDhm adbTempAlarmDelayH2;
        private AlarmDelayBoxDhm adbTempAlarmDelayH1;
        private AlarmDelayBoxDhm adbTempAlarmDelayL1;
        private AlarmDelayBoxDhm adbTempAlarmDelayL2;
        private AlarmDelayBoxDhm adbHumiAlarmDelayH1;
        private AlarmDelayBoxDhm adbHumiAlarmDelayL1;
        private Panel panel5;
        private LabelComboBox lcbxStopMode;
        private FlowLayoutPanel flowLayoutPanel1;
        private CheckBox chkQuickSet;
        private FlowLayoutPanel flpButtons;
        private Panel panel6;
        private LabelTextBox lboxCycle;
        private LabelIntervalHMS intervalHMS1;
        private LabelComboBox lcbxStopProtection;
        private StartDelay startDelay1;
        public event Action<USBParameters, int> EShowSetParameters;
        public event Action<USBParameters, byte[]> EUpdateFirmware;
        /// <summary>
        /// 是否显示控件提示信息，若因原因失效，将此变量改为 true
        /// </summary>
        private bool ShowInfo { get; set; }
        /// <summary>
        /// Shared model that every handler in this form reads at the moment its event fires
        /// (ModelValue, AlarmToneInervalAvailable, DevicerCapacityMax and the Is… model checks).
        /// Because it is a public field, a caller can replace the instance, and later events will
        /// then see the new values.
        /// </summary>
        public USBParameters Parameters = new USBParameters();//MARK 20160826 Add new UC
        private bool allowRefreshStartTime = false;
        private int loadMode = 0;
        private bool formLoadComplete = false;
        private bool loadFinish = false;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The order matters here: InitializeComponent must run first, because every later line
        /// subscribes to or configures controls that it creates.
        /// </summary>
        public BaseOld()
        {
            InitializeComponent();
            // A Form left as top-level cannot be added to another control's Controls collection,
            // so clearing TopLevel lets a host place this form inside a panel.
            TopLevel = false;
            intervalHMS1.SelectedChanged += IntervalHMS1_SelectedChanged;
            //MARK 解决UI卡顿 BEGIN
            tlpPar.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(tlpPar, true, null);
            // DoubleBuffered is a protected member of Control, so reflection with NonPublic |
            // Instance is the only way to set it from outside. Each of the three tables gets the
            // same call, which paints them off-screen and stops the many child controls from
            // flickering while they redraw.
            tlpAlarm.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(tlpAlarm, true, null);
            tlpDynamicAlarm.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(tlpDynamicAlarm, true, null);
            //MARK 解决UI卡顿 END
            lcbxTempUnit.SelectedIndexChanged += new EventHandler(lcbxTempUnit_SelectedIndexChanged);
            lcbxTimeZone.SelectedIndexChanged += new EventHandler(lcbxTimeZone_SelectedIndexChanged);
            lcbxStartMode.SelectedIndexChanged += new EventHandler(lcbxStartMode_SelectedIndexChanged);
            // The probe mode handler enables or disables humidity alarm rows for one model and
            // then always calls SensorTypeChanged.
            lcbxProbeMode.SelectedIndexChanged += LcbxProbeMode_SelectedIndexChanged;//MARK: 20160718 (V3.0.5.20) Add
            rbtnInterval.CheckedChanged += new EventHandler(rbtnInterval_CheckedChanged);
            intervalHMS1.Leave += new EventHandler(IntervalHMS1_Leave);
            // StartDelay exposes ValueChanged as an Action<int>, so the handler receives the new
            // delay value directly rather than EventArgs.
            startDelay1.ValueChanged += new Action<int>(dtpStartDelay_ValueChanged);
            // These seven fixed alarm value boxes share one txt_KeyPress handler with the twelve
            // dynamic alarm value boxes wired below, so changing that handler changes the typing
            // rules for all nineteen.
            txtTempAlarmValueH3.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtTempAlarmValueH2.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtTempAlarmValueH1.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtTempAlarmValueL1.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtTempAlarmValueL2.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtHumiAlarmValueH1.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtHumiAlarmValueL1.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            btnExport.Click += new EventHandler(exportClick);
            button1.Click += new EventHandler(inputClick);
            cbxCycle.SelectedIndexChanged += new EventHandler(cycleSelectedValueChanged);
            chkHumiAlarmH1.CheckedChanged += new EventHandler(humiAlarmH1CheckedChanged);
            chkHumiAlarmL1.CheckedChanged += new EventHandler(humiAlarmL1CheckedChanged);
            chkPassword.CheckedChanged += new EventHandler(passwordCheckedChanged);
            chkTempAlarmH1.CheckedChanged += new EventHandler(tempAlarmH1CheckedChanged);
            chkTempAlarmH2.CheckedChanged += new EventHandler(tempAlarmH2CheckedChanged);
            chkTempAlarmH3.CheckedChanged += new EventHandler(tempAlarmH3CheckedChanged);
            chkTempAlarmL1.CheckedChanged += new EventHandler(tempAlarmL1CheckedChanged);
            chkTempAlarmL2.CheckedChanged += new EventHandler(tempAlarmL2CheckedChanged);
            rdbMultipleAlarm.CheckedChanged += new EventHandler(multipleAlarmCheckedChanged);
            rdbNoAlarm.CheckedChanged += new EventHandler(noAlarmCheckedChanged);
            rdbSinglAlarm.CheckedChanged += new EventHandler(singlAlarmCheckedChanged);
            txtTravelDesc.Click += new EventHandler(travelDescClick);
            txtTravelDesc.Leave += new EventHandler(travelDescLeave);
            txtTravelDesc.KeyPress += new KeyPressEventHandler(travelDescKeyPress);
            lcbxAlarmTone.SelectedIndexChanged += LcbxAlarmTone_SelectedIndexChanged;
            // The travel ID box raises its own InputKeyPress event, typed as
            // EventHandler<KeyPressEventArgs>, instead of exposing the inner TextBox. The handler
            // can still set Handled to reject a key.
            lboxTravelId.InputKeyPress += new EventHandler<KeyPressEventArgs>(LboxTravelId_InputKeyPress);
            txtDynamicAlarmValueT1.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtDynamicAlarmValueT2.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtDynamicAlarmValueT3.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtDynamicAlarmValueT4.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtDynamicAlarmValueT5.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtDynamicAlarmValueT6.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtDynamicAlarmValueH1.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtDynamicAlarmValueH2.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtDynamicAlarmValueH3.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtDynamicAlarmValueH4.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtDynamicAlarmValueH5.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtDynamicAlarmValueH6.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            // Sensor 1 calibration runs from -5 to 5 in steps of 0.1, which gives 101 possible
            // values.
            ludRegulateSensor1.CalibrationRangMax = 5;
            ludRegulateSensor1.CalibrationRangMin = -5;
            ludRegulateSensor1.CalibrationIncrement = 0.1M;
            // Sensor 2 calibration has a wider range and a coarser step: -20 to 20 in whole units,
            // which gives 41 values.
            ludRegulateSensor2.CalibrationRangMax = 20;
            ludRegulateSensor2.CalibrationRangMin = -20;
            ludRegulateSensor2.CalibrationIncrement = 1M;
            //仅在实验模式下能够进行校准设置 默认隐藏控件
            ludRegulateSensor1.Visible = Segment.IsAdminSoft;
            ludRegulateSensor2.Visible = Segment.IsAdminSoft;
        }

        /// <summary>
        /// Lets through only single ASCII letters and digits, plus backspace (char 8). For example,
        /// 'a' and '7' pass, while '-', a space or a non-ASCII letter is swallowed by setting
        /// Handled to true.
        /// </summary>
        private void LboxTravelId_InputKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                string t = @"[0-9a-zA-Z]";
                // The pattern is tested against the one-character string of the key. The backspace
                // check compares the char with the integer 8, which works through the implicit
                // char-to-int conversion.
                if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), t) || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ec)
            {
            }
        }

        /// <summary>
        /// S2 选择标签类型 S1/S2等产品修改 Probe Mode
        /// </summary>
        private void LcbxProbeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a device whose ModelValue equals 53256 has its alarm rows toggled. Every other
            // model skips straight to SensorTypeChanged.
            if (Parameters.ModelValue == 53256) //S2温湿度
            {
                // Only probe-mode index 1 turns the rows on. Any other index, including -1 when
                // nothing is selected, turns them off.
                bool hasTemHumiSensor = lcbxProbeMode.SelectedIndex == 1;
                //外温外湿置灰清空
                if (hasTemHumiSensor == false)
                {
                    // Unchecking happens before the rows are disabled. When a box was checked,
                    // this raises the CheckedChanged handlers wired in the constructor. When it
                    // was already unchecked, no event fires.
                    chkHumiAlarmH1.Checked = false;
                    chkHumiAlarmL1.Checked = false;
                }
                foreach (Control item in tlpAlarm.Controls)
                {
                    // Controls are matched by their table row, not by name, so every control in
                    // rows 7 and 8 of tlpAlarm follows the flag. Moving a control to another row
                    // changes its behaviour.
                    int index = tlpAlarm.GetRow(item);
                    if (index == 7 || index == 8)
                    {
                        item.Enabled = hasTemHumiSensor;
                        // ludRegulateSensor2 is updated only when at least one control sits in row
                        // 7 or 8. If neither row holds a control, it keeps its previous Enabled
                        // state.
                        ludRegulateSensor2.Enabled = hasTemHumiSensor;
                    }
                }
            }
            // Runs for every model, after any enabling or disabling above, so it sees the final
            // control states.
            SensorTypeChanged();
        }

        private void LcbxAlarmTone_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tone interval box is enabled only when a tone other than index 0 is chosen and
            // the device reports that the interval is available. For example, index 2 with the
            // flag false still leaves it disabled.
            if (lcbxAlarmTone.SelectedIndex == 0 || !Parameters.AlarmToneInervalAvailable)
            {
                lcbxAlarmToneInterval.Enabled = false;
            }
            else
            {
                lcbxAlarmToneInterval.Enabled = true;
            }
        }

        private void IntervalHMS1_SelectedChanged(object sender, EventArgs e)
        {
            // Any change to the sampling interval immediately recomputes the recording duration
            // shown to the user.
            calcIntervalToDays();
        }
        private void calcIntervalToDays()
        {
            long inter = intervalHMS1.Value;
            // Capacity minus one is used because N readings span N−1 intervals. For example, an
            // interval value of 60 with a capacity of 16000 gives 60 × 15999 = 959940. The
            // multiplication is done on longs so large products do not overflow int.
            long cap = Parameters.DevicerCapacityMax - 1;
            long times = inter * cap;
            // The duration is formatted by Public.TimeToString. The day cap below depends on that
            // string placing the day count before the first "D".
            string result = Public.TimeToString(times, false);
            lbCycel.Text = result;
            lboxCycle.Value = result;
            
            //采样时间限制 M2 为365天，其余为180天
            if (Parameters.IsS1() || Parameters.IsM1())
            {
                // S1 and M1 models show the uncapped duration and skip the day limit entirely.
                return;
            }
            int maxDays = Parameters.IsM2() ? 365 : 180;
            // The cap applies only when IsFENDELIOProduct is true and the text contains a day
            // part. Shorter durations are never capped.
            if (Parameters.IsFENDELIOProduct() && result.Contains("D"))
            {
                // Takes everything before the first "D" as the day count. For example, "200D…"
                // yields "200", and with maxDays 180 both displays become "180D", which drops any
                // hours or minutes.
                string temp = result.Substring(0, result.IndexOf("D"));
                try
                {
                    // If the text before "D" is not a plain integer, Convert throws. The exception
                    // is logged and both displays keep the uncapped duration.
                    int day = Convert.ToInt32(temp);
                    if (day > maxDays)
                    {
                        // The label and lboxCycle are always written together, so the two duration
                        // displays stay the same.
                        lbCycel.Text = string.Format("{0}D", maxDays);
                        lboxCycle.Value = string.Format("{0}D", maxDays);
                    }
                }
                catch (Exception ec)
                {
                    logger.Debug(Actions.SYSTEM_EVENT, ec.ToString());
                }
            }
            
        }

        private void init()
        {
            // Sets the caption above the alarm values column to the name held in
            // Public.Sensor1Name.
            lbAlarmValue.Text = Public.Sensor1Name;
        }

        /// <summary>
        /// Walks the control tree depth-first and empties every LabelComboBox it finds. A
        /// LabelComboBox is cleared but its own children are not visited. Any other control that
        /// has children is searched recursively, so comboboxes nested inside panels and tables are
        /// reached.
        /// </summary>
        private void ClearItems(Control parent)
        {
            try
            {
                foreach (Control item in parent.Controls)
                {
                    LabelComboBox n = item as LabelComboBox;
                    if (n != null)
                    {
                        n.ClearItem();
                    }
                    else
                        if (item.HasChildren == true)
                        {
                            ClearItems(item);
                        }
                }
            }
            catch (Exception ec)
            {
            }
        }

        /// <summary>
        /// Call this after Parameters describes a device, so calibration visibility matches that
        /// model and not only the constructor default.
        /// </summary>
        private void SetCalibrationVisible(USBParameters p)
        {
            // Calibration is hidden for S1, S2 and XS models and shown for all others in admin
            // mode only, as set in the constructor.
            if (p.IsS1() || p.IsS2() || p.IsXS())
            {
                ludRegulateSensor1.Visible = false;
                ludRegulateSensor2.Visible = false;
            }
            else
            {
                ludRegulateSensor1.Visible = Segment.IsAdminSoft;
                ludRegulateSensor2.Visible = Segment.IsAdminSoft;
            }
        }
    }
}
