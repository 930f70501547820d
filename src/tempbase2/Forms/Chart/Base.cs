/*
 * Hosts a single Curve chart control that fills a borderless, maximized form and draws the
 * Parameters records handed to it. Construction builds the control. The Load event then marks
 * every record visible, picks a show type from the first record's sensor fields, and asks the
 * chart to graph the records and save a bitmap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using tempbase2.Controls;
using tempbase2.Libs;
using tempbase2.Libs.Chart;
using tempbase2.Models;


namespace tempbase2.Forms.Chart
{
    public class Base : Form
    {
        /// <summary>
        /// 曲线bitmap
        /// </summary>
        private Bitmap curveBMP = null;
        /// <summary>
        /// 曲线Graphics
        /// </summary>
        private Graphics curveGraph = null;

        private Curve chartCruve;

        /// <summary>
        /// 曲线数据
        /// </summary>
        private List<Parameters> curveDataRecordList = new List<Parameters>();

        /// <summary>
        /// 曲线绘制参数
        /// </summary>
        private CurveParClass curveParameters = new CurveParClass();

        private IContainer components = null;

        public Base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting TopLevel to false lets the form be placed inside another container. The caller's
        /// list is kept by reference, so changes made to it before Load are drawn.
        /// </summary>
        public Base(List<Parameters> parameters)
        {
            TopLevel = false;
            InitializeComponent();

            this.curveDataRecordList = parameters;
        }

        private void Base_Load(object sender, EventArgs e)
        { 
            // 创建一个新的 List<bool>
            List<bool> curveDisplayState = new List<bool>();

            for (int i = 0; i < curveDataRecordList.Count; i++)
            {
                curveDisplayState.Add(true);
            }

            // Show type 1 is the default. Type 0 is chosen only for a single record with
            // Sensor2AlarmAviable set, either on a model other than 53256 or on model 53256 whose
            // description equals T._("外置"). A model-53256 record matching neither description
            // leaves the show type unchanged.
            if (curveDataRecordList.Count == 1)
            {
                if (curveDataRecordList[0].Sensor2AlarmAviable)
                {
                    if (curveDataRecordList[0].ModelValue == 53256)
                    {
                        if (curveDataRecordList[0].SensorTypeTempDesc == T._("内置"))
                        {
                            this.chartCruve.SetShowType(1);
                        }
                        else if (curveDataRecordList[0].SensorTypeTempDesc == T._("外置"))
                        {
                            this.chartCruve.SetShowType(0);
                        }
                    }
                    else
                    {
                        this.chartCruve.SetShowType(0);
                    }
                }
                else
                {
                    this.chartCruve.SetShowType(1);
                }
            }
            else
            {
                this.chartCruve.SetShowType(1);
            }

            chartCruve.CurveDisplayState = curveDisplayState;
            chartCruve.GetGraph(curveDataRecordList);
            chartCruve.SaveBtmp(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The chart is docked to fill and sized to match the 940x466 client area, and Base_Load is
        /// wired last.
        /// </summary>
        private void InitializeComponent()
        {
            StringFormat stringFormat1 = new StringFormat();
            this.chartCruve = new Curve();
            this.SuspendLayout();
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
            this.chartCruve.AutoScroll = true;
            this.chartCruve.AverageHum = 0F;
            this.chartCruve.AverageTem = 0F;
            this.chartCruve.BackGroundColor = Color.White;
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
            this.chartCruve.DateFormat = "yyyy-MM-dd";
            this.chartCruve.Dock = DockStyle.Fill;
            this.chartCruve.DottedLineYAxis = null;
            this.chartCruve.DownRangeHum = 0F;
            this.chartCruve.DownRangeTem = 0F;
            this.chartCruve.Dt_beginTime = new DateTime(((long)(0)));
            this.chartCruve.Dt_endTime = new DateTime(((long)(0)));
            this.chartCruve.ErrorNotePen = null;
            this.chartCruve.ErrorPen = null;
            this.chartCruve.ErrorValue = 0F;
            this.chartCruve.Export = false;
            this.chartCruve.FirstPoint = new Point(0, 0);
            this.chartCruve.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            stringFormat1.Alignment = StringAlignment.Near;
            stringFormat1.FormatFlags = StringFormatFlags.DirectionRightToLeft;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = StringAlignment.Near;
            stringFormat1.Trimming = StringTrimming.Character;
            this.chartCruve.FrameDescFormat = stringFormat1;
            this.chartCruve.FrameDescPen = null;
            this.chartCruve.FrameFont = new Font("Arial", 8F);
            this.chartCruve.FramePen = null;
            this.chartCruve.ImmediateRecord = null;
            this.chartCruve.Int_dataCount = 0;
            this.chartCruve.Location = new Point(0, 0);
            this.chartCruve.LowDataVAL = 111F;
            this.chartCruve.MarkDescHum = null;
            this.chartCruve.MarkDescPen = null;
            this.chartCruve.MarkDescTem = null;
            this.chartCruve.MarkDisable = false;
            this.chartCruve.MarkPen = null;
            this.chartCruve.MaxHum = 0F;
            this.chartCruve.MaxTem = 0F;
            this.chartCruve.MinHum = 0F;
            this.chartCruve.MinTem = 0F;
            this.chartCruve.Name = "chartCruve";
            this.chartCruve.NormalHumPen = null;
            this.chartCruve.NormalNoteHumPen = null;
            this.chartCruve.NormalNoteTemPen = null;
            this.chartCruve.NormalTemPen = null;
            this.chartCruve.PausePen = null;
            this.chartCruve.ProbeMode = null;
            this.chartCruve.ProbeModeHum = 0;
            this.chartCruve.Size = new Size(940, 466);
            this.chartCruve.TabIndex = 2;
            this.chartCruve.TemUnit = "C";
            this.chartCruve.TimeFormat = "HH:mm:ss";
            this.chartCruve.UpRangeHum = 100F;
            this.chartCruve.UpRangeTem = 100F;
            this.chartCruve.USBTempVAL = -101F;
            this.chartCruve.XAxisStyle = 0;
            this.chartCruve.YAxisSeparateNumbre = 6;
            // 
            // Base
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(940, 466);
            this.Controls.Add(this.chartCruve);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Base";
            this.Text = "Chart";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.Base_Load);
            this.ResumeLayout(false);
        }
    }
}
