/*
 * Shows recorded curves in a picture box and, on a click, shows the nearest reading. GetGraph
 * stores the record list, hides the legends and the pop-up label, and builds a SaveGraph whose
 * bitmap becomes the picture. Resizing the picture box repeats this, unless an export size was
 * fixed by the export constructor. SaveBtmp and drawMarkToJPG reuse that same SaveGraph, so
 * GetGraph must run before them. The click lookup reads only the first record's data table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using tempbase2.Consts;
using tempbase2.Models;
using tempbase2.Utils;

namespace tempbase2.Controls
{
    /// <summary>
    /// 曲线图控件：由 SaveGraph 画出记录的曲线和报警线并显示，点击曲线显示该处的记录
    /// </summary>
    public partial class Curve : UserControl
    {
        #region 绘图参数
        public Pen CurvePen0 { get; set; }
        public Pen CurvePen1 { get; set; }
        public Pen CurvePen2 { get; set; }
        public Pen CurvePen3 { get; set; }
        public Pen CurvePen4 { get; set; }
        public Pen CurvePen5 { get; set; }
        public Pen CurvePen6 { get; set; }
        public Pen CurvePen7 { get; set; }
        public Pen CurvePen8 { get; set; }
        public Pen CurvePen9 { get; set; }
        public Pen NormalTemPen { get; set; }
        public Pen NormalHumPen { get; set; }
        public Pen AlarmUpTemPen { get; set; }
        public Pen AlarmDownTemPen { get; set; }
        public Pen AlarmUpHumPen { get; set; }
        public Pen AlarmDownHumPen { get; set; }
        public Pen ErrorPen { get; set; }
        public Pen MarkPen { get; set; }
        public Pen MarkDescPen { get; set; }
        public Pen PausePen { get; set; }
        public Pen FramePen { get; set; }
        public Pen FrameDescPen { get; set; }
        public Pen NormalNoteTemPen { get; set; }
        public Pen NormalNoteHumPen { get; set; }
        public Pen AlarmUpNoteTemPen { get; set; }
        public Pen AlarmDownNoteTemPen { get; set; }
        public Pen AlarmUpNoteHumPen { get; set; }
        public Pen AlarmDownNoteHumPen { get; set; }
        public Pen ErrorNotePen { get; set; }
        public Pen MarkDescTem { get; set; }
        public Pen MarkDescHum { get; set; }
        public Pen AlarmLineUPPen { get; set; }
        public Pen AlarmLineDownPen { get; set; }
        public Pen DottedLineYAxis { get; set; }
        public Pen BreakLine { get; set; }
        public Font FrameFont { get; set; }
        public StringFormat FrameDescFormat { get; set; }
        public Color BackGroundColor { get; set; }
        public string ProbeMode { get; set; }
        public int ProbeModeHum { get; set; }
        /// <summary>
        /// Passed to SaveGraph on every GetGraph. It stays null until a caller sets it.
        /// </summary>
        public List<bool> CurveDisplayState { get; set; }
        public float MaxTem { get; set; }
        public float MinTem { get; set; }
        public float AverageTem { get; set; }
        public float MaxHum { get; set; }
        public float MinHum { get; set; }
        public float AverageHum { get; set; }
        public int Int_dataCount { get; set; }
        public DateTime Dt_beginTime { get; set; }
        public DateTime Dt_endTime { get; set; }
        public int ContinuousWork { get; set; }
        public int XAxisStyle { get; set; }
        public int YAxisSeparateNumbre { get; set; }
        public float UpRangeTem { get; set; }
        public float DownRangeTem { get; set; }
        public float UpRangeHum { get; set; }
        public float DownRangeHum { get; set; }
        public float ErrorValue { get; set; }
        public float USBTempVAL { get; set; }
        public float LowDataVAL { get; set; }
        public string TemUnit { get; set; }
        public string DateFormat { get; set; }
        public string TimeFormat { get; set; }
        public bool MarkDisable { get; set; }
        public bool Export { get; set; }
        public bool IsRedrawLegends { get; set; }
        public Point FirstPoint { get; set; }
        /// <summary>
        /// 最近一次点击处的记录
        /// </summary>
        public Record ImmediateRecord { get; set; }
        #endregion

        /// <summary>
        /// Starts at 1, temperature only. SetShowType changes it, and the new value is read on the
        /// next GetGraph.
        /// </summary>
        private int curveShowType = 1;
        private List<Parameters> parameters;
        private SaveGraph saveGraph;
        /// <summary>
        /// The ten legend controls are created once and reused. GetGraph hides all of them before
        /// passing the list to SaveGraph.
        /// </summary>
        private readonly List<LableAndText> legends = new List<LableAndText>();
        /// <summary>
        /// Empty means the drawing size follows the picture box. A non-empty size, set only by the
        /// export constructor, fixes the drawing size and stops redraws on resize.
        /// </summary>
        private Size exportSize = Size.Empty;

        public Curve()
        {
            InitializeComponent();
            // Ten hidden legends are added to the flow panel once, so GetGraph only hides them
            // again instead of creating new controls.
            for (int i = 0; i < 10; i++)
            {
                LableAndText legend = new LableAndText();
                legend.Visible = false;
                legends.Add(legend);
                flpnlLegends.Controls.Add(legend);
            }
        }

        /// <summary>
        /// 导出时用：按给定大小画图
        /// </summary>
        public Curve(bool isExportPdf, int width, int height, int xAxisStyle) : this()
        {
            Export = isExportPdf;
            exportSize = new Size(width, height);
            // The control's Size is set to match as well, although GetGraph draws at exportSize
            // and not at the picture box size whenever exportSize is set.
            Size = exportSize;
            XAxisStyle = xAxisStyle;
        }

        /// <summary>
        /// 曲线类型：0 温湿度，1 温度，2 湿度，3 两路温度
        /// </summary>
        public void SetShowType(int showType)
        {
            // Takes effect only at the next GetGraph; the current picture is not redrawn.
            curveShowType = showType;
        }

        /// <summary>
        /// 画出各记录的曲线
        /// </summary>
        public void GetGraph(List<Parameters> list)
        {
            // The list is stored before the size check, so a later resize can still draw it once
            // the box is large enough.
            parameters = list;
            lbMark.Visible = false;
            foreach (LableAndText legend in legends)
            {
                legend.Visible = false;
            }
            // With a 600 by 300 picture box and no export size, the graph is drawn at 600 by 300.
            Size size = exportSize.IsEmpty ? picCurve.ClientSize : exportSize;
            // If either side is under 10 pixels, nothing is drawn and the previous picture and
            // SaveGraph stay. A null list also ends here, and because parameters is now null,
            // later resizes do not redraw.
            if (list == null || size.Width < 10 || size.Height < 10)
            {
                return;
            }
            // Each call builds a new SaveGraph. SaveBtmp, drawMarkToJPG and the click lookup all
            // use this latest one.
            saveGraph = new SaveGraph(list, CurveDisplayState, legends, curveShowType, size.Width, size.Height);
            picCurve.Image = saveGraph.Picture;
        }

        /// <summary>
        /// 曲线图存为程序目录下的 tmp.bmp（导出报告读取它）
        /// </summary>
        public bool SaveBtmp(bool isExportPdf)
        {
            // Returns false before the first GetGraph that draws. The target file is
            // CurveImagePath, which drawCurveAndSave also writes.
            return saveGraph != null && saveGraph.SaveBtmp(Public.CurveImagePath);
        }

        /// <summary>
        /// 在图片上标出第一个记录的最高、最低温度，存到 picPath（空则为 tmp.bmp）
        /// </summary>
        public void drawMarkToJPG(string picPath)
        {
            // Nothing is written when no graph exists or the stored list is empty.
            if (saveGraph == null || saveGraph.Picture == null || parameters.Count == 0)
            {
                return;
            }
            // Only the first record's temperature extremes are printed, with Sensor1Unit, whatever
            // the show type.
            Parameters p = parameters[0];
            string text = T._("最高") + ": " + p.MaxTemDSC + " " + Public.Sensor1Unit + " (" + p.MaxTemTime.ToString(Default.DateTimeFormat) + ")   "
                + T._("最低") + ": " + p.MinTemDSC + " " + Public.Sensor1Unit + " (" + p.MinTemTime.ToString(Default.DateTimeFormat) + ")";
            // The text is drawn on a copy, so the picture shown in the control stays without it.
            // The copy, font and format are disposed after saving.
            using (Bitmap bmp = new Bitmap(saveGraph.Picture))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font("Arial", 9))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Far })
            {
                // The text is right-aligned at 95% of the width, 3 pixels from the top. On a
                // 997-pixel-wide image it ends at x = 947.
                g.DrawString(text, font, Brushes.Black, (int)(bmp.Width * 0.95), 3, format);
                // A null or empty path falls back to tmp.bmp. The file is written in BMP format
                // whatever its extension.
                bmp.Save(string.IsNullOrEmpty(picPath) ? Public.CurveImagePath : picPath, ImageFormat.Bmp);
            }
        }

        /// <summary>
        /// 隐藏点击曲线时显示的记录面板
        /// </summary>
        public void MarkPanelLostFocus()
        {
            lbMark.Visible = false;
        }

        private void picCurve_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks do nothing until a graph has been drawn and the first record has at least one
            // row.
            if (saveGraph == null || parameters == null || parameters.Count == 0 || parameters[0].RecordDT.Rows.Count == 0)
            {
                return;
            }
            // 第一个记录中时间最接近点击处的一条
            DateTime time = saveGraph.TimeAt(e.X);
            // Scans every row by absolute tick distance. Only a strictly smaller distance replaces
            // the current choice, so a tie keeps the earlier row: a click at 10:00:30 between rows
            // at 10:00 and 10:01 picks 10:00.
            DataRow nearest = parameters[0].RecordDT.Rows[0];
            foreach (DataRow row in parameters[0].RecordDT.Rows)
            {
                if (Math.Abs(((DateTime)row["Time"] - time).Ticks) < Math.Abs(((DateTime)nearest["Time"] - time).Ticks))
                {
                    nearest = row;
                }
            }
            // Value1 or Value2 becomes 0 when its cell does not hold a float, for example when it
            // is DBNull.
            ImmediateRecord = new Record
            {
                Time = (DateTime)nearest["Time"],
                Temp = nearest["Value1"] is float ? (float)nearest["Value1"] : 0,
                Hum = nearest["Value2"] is float ? (float)nearest["Value2"] : 0
            };
            // The label shows the serial number, the time and channel 1. Channel 2 is added only
            // when the first record reports Sensor2AlarmAviable.
            lbMark.Text = parameters[0].SerialNum + "\n" + ImmediateRecord.Time.ToString(Default.DateTimeFormat)
                + "\n" + Public.Sensor1Name + ": " + ImmediateRecord.Temp.ToString("0.0") + " " + Public.Sensor1Unit;
            if (parameters[0].Sensor2AlarmAviable)
            {
                lbMark.Text += "\n" + Public.Sensor2Name + ": " + ImmediateRecord.Hum.ToString("0.0") + " " + Public.Sensor2Unit;
            }
            // The label is a child of the picture box, so it appears at the click point inside it.
            // MarkPanelLostFocus or the next GetGraph hides it again.
            lbMark.Location = e.Location;
            lbMark.Visible = true;
        }

        private void picCurve_SizeChanged(object sender, EventArgs e)
        {
            // 控件大小变化时按新大小重画
            if (parameters != null && exportSize.IsEmpty)
            {
                // Export instances keep their fixed drawing size and skip this. Each redraw here
                // builds a new SaveGraph and hides any open click label.
                GetGraph(parameters);
            }
        }
    }
}
