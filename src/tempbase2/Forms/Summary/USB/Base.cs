/*
 * Declares a Windows Forms window that shows device details, logging results and two alarm tables
 * as labels and label-text pairs. It passes user actions to outside code through events instead of
 * acting on them itself. Each action event carries a USBParameters value, two of them with an
 * extra int or byte array, and one Func<bool> event lets the host return a yes-or-no answer. The
 * constructor builds the controls first, then turns on double buffering for the main alarm table,
 * marks the form as non-top-level and finally runs the language setup. That order matters because
 * the control fields are null until InitializeComponent runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NPOI.SS.Formula.Functions;
using NPOI.Util;
using NPOI.Util.Collections;
using tempbase2.Controls;
using tempbase2.Models;



namespace tempbase2.Forms.Summary.USB
{
    public partial class Base : Form
    {
        /// <summary>
        /// Same USBParameters type that each action event below hands to its handlers.
        /// </summary>
        private USBParameters parameters;

        /// <summary>
        /// As a DateTime field it holds DateTime.MinValue until some code assigns it.
        /// </summary>
        private DateTime clock;

        /// <summary>
        /// The control fields from here down stay null until InitializeComponent creates them, so
        /// the constructor must not touch them before that call.
        /// </summary>
        private Button btnStop;
        private LabelText ltxtProbeModeT;
        private Label lblLoggingSummary;
        /// <summary>
        /// This table holds many label cells. The constructor turns on double buffering for it, so
        /// repaints draw off-screen first instead of flickering cell by cell.
        /// </summary>
        private TableLayoutPanel tlpnlAlarm;
        private Label lbHL;
        private Label lblAlarmStatusUpH;
        private Label lblAlarmDelayUpH;
        private Label lblAlarmStatusDownT2;
        private Label lblAlarmDelayDownT2;
        private Label lblAlarmStatusDownT1;
        private Label lblAlarmDelayDownT1;
        private Label lblSzStatusTemp;
        private Label label19;
        private Label lblAlarmStatusUpT1;
        private Label lblAlarmDelayUpT1;
        private Label lblAlarmStatusUpT2;
        private Label lblAlarmDelayUpT2;
        private Label lblAlarmStatusUpT3;
        private Label lblAlarmDelayUpT3;
        private Label lblAlarmStatus;
        private Label lblAlarmDelay;
        private Label lblLimtUpT3;
        private Label lblLimtUpT2;
        private Label lblLimtUpT1;
        private Label lblSz;
        private Label lblLimtDownT1;
        private Label lblLimtDownT2;
        private Label lblLimtUPHumi;
        private Label lblAlarmDelayDownH;
        private Label lblAlarmStatusDownH;
        private Label lblLimtDownHumi;
        private Label lbSZHumi;
        private Label lblSzStatusHumi;
        private Label lbAlarmZone;
        private Label lbH3;
        private Label lbH2;
        private Label lbH1;
        private Label lbSZT;
        private Label lbL1;
        private Label lbL2;
        private Label lbHH;
        private Label lbSZH;
        private Label lblNoOfViolation;
        private Label lblAlarmEventUpT3;
        private Label lblAlarmEventUpT2;
        private Label lblAlarmEventUpT1;
        private Label lblAlarmEventDownT1;
        private Label lblAlarmEventDownT2;
        private Label lblAlarmEventUpH;
        private Label lblAlarmEventDownH;
        private Label lblTotalTime;
        private Label lblTotalTimeUpT3;
        private Label lblTotalTimeUpT2;
        private Label lblTotalTimeUpT1;
        private Label label18;
        private Label lblSzTotalTimeTemp;
        private Label lblTotalDownT1;
        private Label lblTotalDownT2;
        private Label lblTotalUpH;
        private Label lbSZTotalTimeHumi;
        private Label lblTotalDownH;
        private Label lblAlarmMode;
        private Label lblAlarmModeUpT3;
        private Label lblAlarmModeUpT2;
        private Label lblAlarmModeUpT1;
        private Label lblAlarmModeDownT1;
        private Label lblAlarmModeDownT2;
        private Label lblAlarmModeUpH;
        private Label lblAlarmModeDownH;
        private Label lbUnit;
        /// <summary>
        /// Protected rather than private, like ltxtDeviceType and ltxtSerialId, so forms that
        /// derive from this one can reach it.
        /// </summary>
        protected Button btnParameter;
        private GroupBox groupBox1;
        private Label lblDeviceInformation;
        private TableLayoutPanel tableLayoutPanel1;
        protected LabelText ltxtDeviceType;
        private LabelText ltxtStartDelay;
        private LabelText ltxtStartMode;
        private LabelText ltxtContinuousWork;
        private LabelText ltxtTravelId;
        private LabelText ltxtTemporaryPdf;
        private LabelText ltxtStatus;
        private LabelText ltxtInterval;
        protected LabelText ltxtSerialId;
        private LabelText ltxtTimeZone;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel2;
        private LabelText ltxtCapacity;
        private LabelText ltxtDataSum;
        private LabelText ltxtStartTime;
        private LabelText ltxtFirstPoint;
        /// <summary>
        /// Despite the lbl prefix, this field and lblAlarmH and lblAlarmT are LabelText controls,
        /// not plain Labels.
        /// </summary>
        private LabelText lblLastPoint;
        private LabelText lblAlarmH;
        private LabelText ltxtStopModeActual;
        private LabelText ltxtElapsedTime;
        private LabelText lblAlarmT;
        private LabelText ltxtMkt;
        private LabelText ltxtAverageHumi;
        private LabelText ltxtMinHumi;
        private LabelText ltxtMaxTemp;
        private LabelText ltxtMaxHumi;
        private LabelText ltxtMinTemp;
        private LabelText ltxtAverageTemp;
        private LabelText ltxtStopModeSet;
        private Panel panel1;
        private TextBox tboxTravelDesc;
        private Label lblTravelDesc;
        private Button btnDownShadowData;
        private LabelText ltxtClock;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so a Tick handler can set control
        /// text directly without Invoke.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private LabelText ltxtIllumination;
        private LabelText ltxtShortended;
        private Label lbFormateTip;
        private GroupBox groupBox3;
        private Label lbAlarm;
        private GroupBox groupBox4;
        private Button btnFirmwareUpdate;
        /// <summary>
        /// Second alarm table. Unlike tlpnlAlarm, the constructor does not switch it to double
        /// buffering.
        /// </summary>
        private TableLayoutPanel tlpDynamicAlarm;
        private Label label1;
        private Label lblDynamicAlarmEventH1;
        private Label lblDynamicAlarmDirectionH1;
        private Label lblDynamicAlarmEventT6;
        private Label lblDynamicAlarmDirectionT6;
        private Label lblDynamicAlarmEventT5;
        private Label lblDynamicAlarmDirectionT5;
        private Label lblDynamicAlarmEventT4;
        private Label lblDynamicTotalTimeT4;
        private Label lblDynamicAlarmEventT3;
        private Label lblDynamicAlarmDirectionT3;
        private Label lblDynamicAlarmEventT2;
        private Label lblDynamicAlarmDirectionT2;
        private Label lblDynamicAlarmEventT1;
        private Label lblDynamicAlarmDirectionT1;
        private Label lblDynamicAlarmValueT1;
        private Label lblDynamicAlarmValueT2;
        private Label lblDynamicAlarmValueT3;
        private Label lblDynamicAlarmValueT4;
        private Label lblDynamicAlarmValueT5;
        private Label lblDynamicAlarmValueT6;
        private Label lblDynamicAlarmValueH1;
        private Label lblDynamicAlarmDirectionH3;
        private Label lblDynamicAlarmEventH3;
        private Label lblDynamicAlarmValueH3;
        private Label lblDynamicAlarmValueH2;
        private Label lblDynamicAlarmEventH2;
        private Label lblDynamicAlarmZone;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private Label label39;
        private Label label40;
        private Label lblDynamicTotalTimeT1;
        private Label lblDynamicTotalTimeT2;
        private Label lblDynamicTotalTimeT3;
        private Label lblDynamicTotalTimeT5;
        private Label lblDynamicTotalTimeT6;
        private Label lblDynamicTotalTimeH1;
        private Label lblDynamicTotalTimeH3;
        private Label lblDynamicAlarmTypeT1;
        private Label lblDynamicAlarmTypeT2;
        private Label lblDynamicAlarmTypeT3;
        private Label lblDynamicAlarmDelayT4;
        private Label lblDynamicAlarmTypeT4;
        private Label lblDynamicAlarmTypeT5;
        private Label lblDynamicAlarmTypeT6;
        private Label lblDynamicAlarmTypeH1;
        private Label lblDynamicAlarmTypeH2;
        private Label lblDynamicAlarmTypeH3;
        private Label lblDynamicAlarmDelayT1;
        private Label lblDynamicAlarmDelayT2;
        private Label lblDynamicAlarmDelayT3;
        private Label lblDynamicAlarmDelayT5;
        private Label lblDynamicAlarmDelayT6;
        private Label lblDynamicAlarmDelayH1;
        private Label lblDynamicAlarmDelayH3;
        private Label lblDynamicAlarmStatus;
        private Label lblDynamicAlarmViolation;
        private Label lblDynamicAlarmTotalTime;
        private Label lblDynamicAlarmMode;
        private Label lblDynamicAlarmDelay;
        private Label lblDynamicAlarmDirection;
        private Label lblDynamicAlarmStatusT1;
        private Label lblDynamicAlarmStatusT2;
        private Label lblDynamicAlarmStatusT3;
        private Label lblDynamicAlarmStatusT4;
        private Label lblDynamicAlarmStatusT5;
        private Label lblDynamicAlarmStatusT6;
        private Label lblDynamicAlarmStatusH1;
        private Label lblDynamicAlarmStatusH2;
        private Label lblDynamicAlarmStatusH3;
        private Label lblDynamicAlarmDelayH2;
        private Label lblDynamicAlarmDirectionH2;
        private Label lblDynamicAlarmDirectionT4;
        private Label lblDynamicTotalTimeH6;
        private Label label82;
        private Label label83;
        private Label lblDynamicAlarmValueH4;
        private Label lblDynamicAlarmValueH5;
        private Label lblDynamicAlarmStatusH6;
        private Label lblDynamicAlarmDelayH6;
        private Label label95;
        private Label lblDynamicAlarmValueH6;
        private Label lblDynamicAlarmDirectionH6;
        private Label lblDynamicAlarmEventH6;
        private Label lblDynamicAlarmTypeH6;
        private Label lblDynamicAlarmDirectionH4;
        private Label lblDynamicAlarmDirectionH5;
        private Label lblDynamicAlarmDelayH4;
        private Label lblDynamicAlarmEventH5;
        private Label lblDynamicTotalTimeH5;
        private Label lblDynamicAlarmTypeH5;
        private Label lblDynamicAlarmDelayH5;
        private Label lblDynamicAlarmStatusH4;
        private Label lblDynamicAlarmEventH4;
        private Label lblDynamicTotalTimeH4;
        private Label lblDynamicAlarmTypeH4;
        private Label lblDynamicTotalTimeH2;
        private Label lblDynamicAlarmStatusH5;
        private LabelText ltxtBatteryLifeTime;
        private Label lblAlarmValueCapton;
        private Label lblMaxTime;
        private Label lblMaxTimeHL;
        private Label lblMaxTimeHH;
        private Label lblMaxTimeTL2;
        private Label lblMaxTimeTL1;
        private Label lblMaxTimeTH1;
        private Label lblMaxTimeTH2;
        private Label lblMaxTimeTH3;
        private Label lblDynamicMaxTime;
        private Label lblDynamicMaxTimeT1;
        private Label lblDynamicMaxTimeT2;
        private Label lblDynamicMaxTimeT3;
        private Label lblDynamicMaxTimeT4;
        private Label lblDynamicMaxTimeT5;
        private Label lblDynamicMaxTimeT6;
        private Label lblDynamicMaxTimeH1;
        private Label lblDynamicMaxTimeH2;
        private Label lblDynamicMaxTimeH3;
        private Label lblDynamicMaxTimeH4;
        private Label lblDynamicMaxTimeH5;
        private Label lblDynamicMaxTimeH6;
        private LabelText ltxtStopProtection;

        /// <summary>
        /// With no subscriber attached, the event field is null, so a raise through ?.Invoke does
        /// nothing while a direct Invoke throws NullReferenceException.
        /// </summary>
        public event Action<USBParameters> ESetStop;

        public event Action<USBParameters> EDownloadShadowData;

        public event Action<USBParameters> EShowSetParameter;

        public event Action<USBParameters, int> QuickFormat;

        public event Action<USBParameters, byte[]> EUpdateFirmware;

        /// <summary>
        /// A Func&lt;bool&gt; delegate with several handlers returns only the last handler's
        /// result, so only one subscriber's answer counts.
        /// </summary>
        public event Func<bool> ECanUpdateFirmware;

        /// <summary>
        /// Starts null, so any code that disposes it must check for null first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Parameterless, so the Windows Forms designer can create the form. The setup steps below
        /// run in a fixed order.
        /// </summary>
        public Base()
        {
            InitializeComponent();
            // DoubleBuffered is protected on Control, so outside code cannot set it on the
            // TableLayoutPanel. Reflection with the Instance and NonPublic flags finds the
            // property and sets it to true. This must follow InitializeComponent, because
            // tlpnlAlarm is null before then and the call would throw NullReferenceException.
            tlpnlAlarm.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance
                | System.Reflection.BindingFlags.NonPublic).SetValue(tlpnlAlarm, true, null);
            // A Form whose TopLevel is true cannot be added to another control's Controls
            // collection. Clearing it lets a host embed this form as a child, for example inside a
            // panel or a tab page.
            TopLevel = false;
            // Runs last, after every control field has been created, so it can set text on any of
            // them.
            loadLang();
        }
    }
}
