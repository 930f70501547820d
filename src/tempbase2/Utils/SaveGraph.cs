/*
 * Renders logger records (DataTables of timed one- or two-sensor readings) as a chart bitmap with
 * frame, grid, legend, alarm lines and curves. The constructor does everything: it stops unless
 * given exactly ten legend entries, then Init builds pens and fault thresholds, GetCruveParamete
 * derives the X span, Y extremes and alarm-limit lists, and DrawGraph draws. DrawFrame must
 * precede DrawCurve and drawLmitLine, because it sets the Y start and pixels-per-0.1 fields they
 * place values with. Curves go on a second bitmap that is copied onto the frame's plot area.
 * Picture and SaveBtmp expose the result, and TimeAt reads it back. Most methods swallow
 * exceptions, leaving partly drawn images.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Drawing.Drawing2D;
using Microsoft.VisualBasic;
using Message = tempbase2.Utils.Message;
using tempbase2.Controls;
using tempbase2.Consts;
using tempbase2.Models;

namespace tempbase2.Utils
{
    /// <summary>
    /// All drawing is driven from the constructor, so public pens and flags changed afterwards do
    /// not alter the image already built.
    /// </summary>
    public class SaveGraph
    {
        #region 属性声明
        /// <summary>
        /// DrawCurve resets this to (0,0) at the start of every call, and drawPointToPoint uses it
        /// as the start of its test segment for 100000-row records.
        /// </summary>
        public Point FirstPoint { get; set; }
        /// <summary>
        /// Holds one flag per record position. DrawGraph draws record i only when entry i is true
        /// or Export is set, so the list needs an entry for every record drawn, up to ten.
        /// </summary>
        public List<bool> CurveDisplayState { get; set; }
        //曲线展示类型             
        private int CurveShowType { get; set; }
        //图片的宽度            
        private int GraphWidth { get; set; }
        //图片的高度            
        private int GraphHeight { get; set; }
        //X轴样式
        public int XAxisStyle { get; set; }
        /// <summary>
        /// CurvePen0 to CurvePen9 colour records 0 to 9 in multi-record mode, with one pen per
        /// record for the normal, alarm and legend cases alike. A record at position ten or later
        /// matches no case in DrawGraph and is not drawn.
        /// </summary>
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
        /// <summary>
        /// NormalTemPen through AlarmDownHumPen are the single-record pens. Init creates them,
        /// DrawGraph passes them to DrawCurve, and DrawFrame copies their colours into the legend
        /// samples and alarm-limit lines.
        /// </summary>
        public Pen NormalTemPen { get; set; }
        public Pen NormalHumPen { get; set; }
        public Pen AlarmUpTemPen { get; set; }
        public Pen AlarmDownTemPen { get; set; }
        public Pen AlarmUpHumPen { get; set; }
        public Pen AlarmDownHumPen { get; set; }
        /// <summary>
        /// DrawGraph makes ErrorTemPen dotted and passes it as the fault pen for every record in
        /// both modes. ErrorHumPen only supplies a legend colour.
        /// </summary>
        public Pen ErrorTemPen { get; set; }
        public Pen ErrorHumPen { get; set; }
        /// <summary>
        /// Draws the vertical line at each marked reading and the leader from its number at the
        /// top. MarkDescPen only lends its brush to that number.
        /// </summary>
        public Pen MarkPen { get; set; }
        public Pen MarkDescPen { get; set; }        
        /// <summary>
        /// Init sets this to true. DrawCurve draws marks for a single record when this or Export is
        /// true.
        /// </summary>
        public bool MarkDisable { get; set; }
        public Pen PausePen { get; set; }
        public Pen FrameDescPen { get; set; }
        public Pen NormalNoteTemPen { get; set; }
        public Pen NormalNoteHumPen { get; set; }
        public Pen AlarmUpNoteTemPen { get; set; }
        public Pen AlarmDownNoteTemPen { get; set; }
        public Pen AlarmUpNoteHumPen { get; set; }
        public Pen AlarmDownNoteHumPen { get; set; }
        public Pen ErrorNotePen { get; set; }
        /// <summary>
        /// MarkDescTem and MarkDescHum draw the 2-pixel legend samples for the first and second
        /// curve rows.
        /// </summary>
        public Pen MarkDescTem { get; set; }
        public Pen MarkDescHum { get; set; }
        /// <summary>
        /// Bold 10-point Arial, used for tick values, alarm-limit values, X labels and the
        /// multi-record title.
        /// </summary>
        private Font FrameFont { get; set; }
        private Pen FramePen { get; set; }
        /// <summary>
        /// Init sets far alignment, so every string drawn with this format ends at the given x
        /// rather than starting there. That is why left-axis values are placed at 5% of the width
        /// minus 12.
        /// </summary>
        private StringFormat FrameDescFormat { get; set; }
        private Color BackGroundColor { get; set; }
        /// <summary>
        /// DrawFrame replaces this with a fresh pen before every grid or alarm line, so after
        /// drawing it holds whichever pen was made last.
        /// </summary>
        private Pen DottedLineAxis { get; set; }
        private Pen BreakLine { get; set; }
        /// <summary>
        /// Init sets this to false and nothing else in the class assigns it, so drawing is gated by
        /// CurveDisplayState and MarkDisable alone.
        /// </summary>
        private bool Export { get; set; }
        private int YAxisSeparateNumbre { get; set; }
        /// <summary>
        /// UpRangeTem, DownRangeTem and the humidity pair are fault thresholds. A reading at or
        /// above the upper one, at or below the lower one, or on a paused row is treated as
        /// invalid: it is held flat and traced with the fault pen instead of being plotted.
        /// </summary>
        public float UpRangeTem { get; set; }
        private float DownRangeTem { get; set; }
        private float UpRangeHum { get; set; }
        private float DownRangeHum { get; set; }
        /// <summary>
        /// AlarmLineUPPen and AlarmLineDownPen are assigned the same Pen objects as AlarmUpTemPen
        /// and AlarmDownTemPen, so a style change through either name shows in both.
        /// </summary>
        private Pen AlarmLineUPPen { get; set; }
        private Pen AlarmLineDownPen { get; set; }
        /// <summary>
        /// drawLmitLine skips limit entries equal to this value.
        /// </summary>
        private float ErrorValue { get; set; }
        public float USBTempVAL { get; set; }
        private float LowDataVAL { get; set; }
        private string TemUnit { get; set; }

        /// <summary>
        /// X轴允许的最前时间
        /// </summary>
        private DateTime xAxisTimeEarliest { get; set; }
        /// <summary>
        /// X轴允许的最后时间
        /// </summary>
        private DateTime xAxisTimeLatest { get; set; }
        /// <summary>
        /// X轴的最小数据采样间隔
        /// </summary>
        private int xAxisIntervalMin { get; set; }
        /// <summary>
        /// 所有要打印的数据记录对象
        /// </summary>
        private List<Parameters> DataLoggerEntityList { get; set; }
        /// <summary>
        /// 要打印的全体数据中，最大数据总数
        /// </summary>
        private int CalculatedMaxNumber { get; set; }
        /// <summary>
        /// X轴的中间时间
        /// </summary>
        private DateTime xAxisCentreTime { get; set; }
        /// <summary>
        /// X轴每隔1%，代表的时间
        /// </summary>
        private float xAxisOnePerCent { get; set; }
        /// <summary>
        /// X轴最小的ID，即数据点编号
        /// </summary>
        private int xAxisIDMin { get; set; }
        /// <summary>
        /// X轴最大的ID，即数据点编号
        /// </summary>
        private int xAxisIDMax { get; set; }
        /// <summary>
        /// X轴中点的Id，即数据点编号
        /// </summary>
        private int xAxisCentreID { get; set; }
        /// <summary>
        /// Y轴的最大值
        /// </summary>
        private float yMaxVT { get; set; }
        /// <summary>
        /// Y轴的最小值
        /// </summary>
        private float yMinVT { get; set; }
        /// <summary>
        /// Y轴的最大值
        /// </summary>
        private float yMaxVH { get; set; }
        /// <summary>
        /// Y轴的最小值
        /// </summary>
        private float yMinVH { get; set; }
        /// <summary>
        /// Y轴中间值纵坐标，用于确定曲线展示的长度
        /// </summary>
        private float yAxisCentralT { get; set; }
        /// <summary>
        /// Humidity counterpart of yAxisCentralT. In curve types 0 and 2 it centres the
        /// percent-based Y mapping that firstLogerValueToPoint uses when the first humidity row is
        /// invalid.
        /// </summary>
        private float yAxisCentralH { get; set; }
        /// <summary>
        /// 曲线绘制位图
        /// </summary>
        private Bitmap bmpCurve { get; set; }
        /// <summary>
        /// 框架绘制位图
        /// </summary>
        private Bitmap bmpFrame { get; set; }
        /// <summary>
        /// 曲线图绘制界面
        /// </summary>
        private Graphics graphCurve { get; set; }
        /// <summary>
        /// 框架绘制界面
        /// </summary>
        private Graphics graphFrame { get; set; }
        /// <summary>
        /// X轴要均分的份数
        /// </summary>
        public int XAxisLabelNumber { get; set; }
        /// <summary>
        /// Y轴也要均分的份数
        /// </summary>
        public int YAxisGridNumber { get; set; }
        /// <summary>
        /// XScaleValue and XWidthDivision are set in the pairs 90/100, 360/400 or 720/800. Their
        /// ratio of 0.9 makes the visible span fill the middle 90% of the width, from 5% to 95%.
        /// </summary>
        private float XScaleValue { get; set; } = 0.0f;
        /// <summary>
        /// Number of equal divisions the bitmap width is cut into when an ID becomes a pixel
        /// column. The centre ID lands on division XWidthDivision/2, the middle of the image.
        /// </summary>
        private float XWidthDivision { get; set; } = 0.0f;
        /// <summary>
        /// X轴每等份的实际值大小，例如：如实际值为2小时，X轴从00:00至24:00，平均11等份，那么一等份的实际值为2小时
        /// </summary>
        private float XAxisLabelInterval { get; set; }
        /// <summary>
        /// Y轴上每0.1温度实际值对应的坐标偏移量
        /// </summary>
        private float YAxisOneTenthTemp { get; set; }
        /// <summary>
        /// 次Y轴上的数据起点值，如Y轴上的最小值为x，那么它在Y轴上对应的坐标值为y
        /// </summary>
        public float YStartNumberTemp { get; set; }
        /// <summary>
        /// 与 YStartNumberTem 对应的Y轴坐标值，如Y轴上的最小值为x，那么它在Y轴上对应的坐标值为y
        /// </summary>
        public float YStartAxisTemp { get; set; }
        /// <summary>
        /// Y轴上每0.1湿度实际值对应的坐标偏移量
        /// </summary>
        private float YAxisOneTenthHumi { get; set; }
        /// <summary>
        /// 次Y轴上的数据起点值，如Y轴上的最小值为x，那么它在Y轴上对应的坐标值为y
        /// </summary>
        public float YStartNumberHumi { get; set; }
        /// <summary>
        /// 与 YStartNumberTem 对应的Y轴坐标值，如Y轴上的最小值为x，那么它在Y轴上对应的坐标值为y
        /// </summary>
        public float YStartAxisHumi { get; set; }


        /// <summary>
        /// 标注的个数
        /// </summary>
        private int markNumber { get; set; } = 0;
        /// <summary>
        /// 曲线首点
        /// </summary>
        private int FirstPointX { get; set; }
        #endregion

        #region 报警上限列表(温度)
        /// <summary>
        /// GetCruveParamete fills this from every record's enabled limits. It stays null if that
        /// method returns or throws before creating it, and the limit properties below then throw.
        /// </summary>
        private List<float> TempUpperLimitList { get; set; }
        #endregion

        #region 报警下限列表(温度）
        /// <summary>
        /// Lower-limit counterpart, filled the same way. Duplicates across records are kept here
        /// and only removed by the union properties.
        /// </summary>
        private List<float> TempLowerLimitList { get; set; }
        #endregion

        #region 报警上限列表(湿度)
        /// <summary>
        /// The humidity lists only take limits from records whose second sensor is alarm-capable.
        /// </summary>
        private List<float> HumiUpperLimitList { get; set; }
        #endregion

        #region 报警下限列表(湿度）
        private List<float> HumiLowerLimitList { get; set; }
        #endregion

        #region 单温计单湿计上下限去重集合
        /// <summary>
        /// 单湿计都能获取相同的上下限值，此属性对所有上限和下限进行去重处理对于数据获取数量的UI具有相同处理的行为是有利的
        /// </summary>
        private List<float> TempLimitUnion { get { return TempUpperLimitList.Union(TempLowerLimitList).ToList(); } }
        /// <summary>
        /// Each access builds a new de-duplicated list with upper limits first, so loops that read
        /// it on every iteration rebuild it each time. Indexes stay stable because the source lists
        /// are not changed while drawing.
        /// </summary>
        private List<float> HumiLimitUnion { get { return HumiUpperLimitList.Union(HumiLowerLimitList).ToList(); } }
        #endregion

        #region 曲线的最大值和最小值

        /// <summary>
        /// 有报警上限时取最小的上限，否则取记录的默认上限
        /// </summary>
        private float TempUpperValue
        {
            // Returns the tightest upper limit, which is the smallest one. With limits 30 and 25
            // it returns 25, so a reading of 26 counts as above the limit in drawPointToPoint.
            get
            {
                if (TempUpperLimitList.Count > 0)
                {
                    return TempUpperLimitList.Min();
                }
                // With no enabled upper limit it falls back to the first record's value, so
                // DataLoggerEntityList must not be empty here.
                return DataLoggerEntityList[0].UnsedUpperSensor1;
            }
        }
        /// <summary>
        /// 有报警下限时取最大的下限，否则取记录的默认下限
        /// </summary>
        private float TempLowerValue
        {
            // Returns the tightest lower limit, which is the largest one. With limits 5 and 2 it
            // returns 5, so a reading of 4 counts as below it.
            get
            {
                if (TempLowerLimitList.Count > 0)
                {
                    return TempLowerLimitList.Max();
                }
                return DataLoggerEntityList[0].UnsedLowerSensor1;
            }
        }
        /// <summary>
        /// 有湿度报警上限时取最小的上限，否则取记录的默认上限
        /// </summary>
        private float HumiUpperLimit
        {
            // Humidity version of the same rule: the smallest enabled upper limit, otherwise the
            // first record's second-sensor default.
            get
            {
                if (HumiUpperLimitList.Count > 0)
                {
                    return HumiUpperLimitList.Min();
                }
                return DataLoggerEntityList[0].UnsedUpperSensor2;
            }
        }
        /// <summary>
        /// 有湿度报警下限时取最大的下限，否则取记录的默认下限
        /// </summary>
        private float HumiLowerLimit
        {
            // Largest enabled humidity lower limit, otherwise the first record's second-sensor
            // default.
            get
            {
                if (HumiLowerLimitList.Count > 0)
                {
                    return HumiLowerLimitList.Max();
                }
                return DataLoggerEntityList[0].UnsedLowerSensor2;
            }
        }
        #endregion

        #region 统计值
        //统计温度平均值
        private float statisticalAverageT { get; set; } = 0.0f;
        //左边曲线相关
        private float yAxisPracticalScaleT = 0.0f;   //Y轴实际间隔                

        //右边曲线相关
        private float yAxisPracticalScaleH = 0.0f;   //Y轴实际间隔

        //统计的时间
        private DateTime statisticalMaxTimeT = Default.ZeroDateTime1;
        /// <summary>
        /// Only the curve-type-1 branch of GetCruveParamete fills the statistical max/min time and
        /// serial fields. Otherwise they keep Default.ZeroDateTime1 and the empty string.
        /// </summary>
        private DateTime statisticalMinTimeT = Default.ZeroDateTime1;
        //统计的记录仪编号
        private string statisticalMaxSerialT = string.Empty;
        private string statisticalMinSerialT = string.Empty;
        #endregion
        #region 曲线操作注意
        //曲线操作放大         
        private bool curveZoomEnable = false;
        #endregion

        #region 构造函数
        /// <summary>
        /// Runs the whole pipeline in order. Init must come first because later steps use its pens
        /// and thresholds, and GetCruveParamete must precede DrawGraph because drawing reads the
        /// spans, scales and limit lists it sets.
        /// </summary>
        public SaveGraph(List<Parameters> parameters, List<bool> curveDisplayState, List<LableAndText> lableAndTexts, int curveShowType, int width, int height)
        {
            DataLoggerEntityList = parameters;
            CurveDisplayState = curveDisplayState;
            CurveShowType = curveShowType;
            GraphWidth = width;
            GraphHeight = height;

            // With any count other than ten the constructor stops here. Nothing is drawn, Picture
            // is null, SaveBtmp returns false and XAxisLabelNumber stays 0.
            if (lableAndTexts.Count != 10)
            {
                return;
            }
            else
            {
                // The ten entries pair with CurvePen0 to CurvePen9; in multi-record mode DrawGraph
                // writes the colour and serial number into entry i for record i.
                lbtxt_C = lableAndTexts;
            }
            Init();
            // XAxisStyle has no initializer and is not assigned before this call, so it is still 0
            // here and the time-based X axis is used.
            GetCruveParamete(XAxisStyle, CurveShowType);
            DrawGraph(CurveDisplayState, XAxisStyle);
        }
        #endregion

        #region 径向构造保存btmp图片
        /// <summary>
        /// Writes the finished frame bitmap as a BMP. Returns true on success, and false when
        /// nothing was drawn or any step throws.
        /// </summary>
        public bool SaveBtmp(string picPath)
        {
            try
            {
                // The old file is deleted before saving, so a save that throws after the delete
                // leaves no file at that path.
                if (System.IO.File.Exists(picPath))
                    System.IO.File.Delete(picPath);
                // The frame is null when the constructor stopped early or bitmap creation failed.
                if (bmpFrame != null)
                {
                    bmpFrame.Save(picPath, ImageFormat.Bmp);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 绘好的曲线图（框架与曲线）
        /// </summary>
        public Bitmap Picture { get { return bmpFrame; } }

        /// <summary>
        /// 时间轴上横坐标 x 处的时间
        /// </summary>
        public DateTime TimeAt(int x)
        {
            // Inverts the time-axis X mapping. ruler_X is pixels per shortest sample interval: the
            // integer 90% width split into ten parts, divided by the samples each part holds. With
            // width 1000, XAxisLabelInterval 8700 and xAxisIntervalMin 60 it is 90 / 145 = 0.62.
            // Then x = 112 gives (112 - 50) / 0.62 ≈ 100 intervals, which is 6000 seconds after
            // xAxisTimeEarliest.
            float ruler_X = (int)(GraphWidth * 0.9) / XAxisLabelNumber / (XAxisLabelInterval / xAxisIntervalMin);
            // If the constructor stopped early, XAxisLabelNumber is 0 and the integer division on
            // the line above throws DivideByZeroException. An x left of the frame gives a time
            // before xAxisTimeEarliest.
            return xAxisTimeEarliest.AddSeconds(Math.Round((x - (int)(GraphWidth * 0.05)) / ruler_X) * xAxisIntervalMin);
        }
        #endregion

        #region 构造方法私有部分
        //初始化各项参数
        private void Init()
        {
            // Any exception here is swallowed, leaving the pens created so far and null for the
            // rest.
            try
            {
                //绘图的颜色配置
                CurvePen0 = new Pen(Color.Black, 1);
                CurvePen1 = new Pen(Color.Green, 1);
                CurvePen2 = new Pen(Color.YellowGreen, 1);
                CurvePen3 = new Pen(Color.Purple, 1);
                CurvePen4 = new Pen(Color.Brown, 1);
                CurvePen5 = new Pen(Color.LightSalmon, 1);
                CurvePen6 = new Pen(Color.BlueViolet, 1);
                CurvePen7 = new Pen(Color.Olive, 1);
                CurvePen8 = new Pen(Color.SteelBlue, 1);
                CurvePen9 = new Pen(Color.Khaki, 1);
                NormalTemPen = new Pen(Color.Black, 1);
                NormalHumPen = new Pen(Color.Green, 1);
                AlarmUpTemPen = new Pen(Color.Red, 1);
                AlarmDownTemPen = new Pen(Color.Blue, 1);
                AlarmUpHumPen = new Pen(Color.Brown, 1f);
                AlarmDownHumPen = new Pen(Color.DarkBlue, 1f);
                ErrorTemPen = new Pen(Color.DimGray, 1);
                ErrorHumPen = new Pen(Color.Gray, 1);
                MarkPen = new Pen(Color.Lime, 1.5f);
                PausePen = new Pen(Color.DarkGray, 1);
                FrameFont = new Font("Arial", 10, FontStyle.Bold);
                FramePen = new Pen(Color.Black);
                BackGroundColor = Color.White;
                // Initial grid pen: mid grey, with dashes of 4 and gaps of 3 pen widths. DrawFrame
                // swaps in its own pens later.
                DottedLineAxis = new Pen(Color.FromArgb(255, 178, 178, 178), 1);
                DottedLineAxis.DashStyle = DashStyle.Dash;
                DottedLineAxis.DashPattern = new float[] { 4, 3 };
                // BreakLine, MarkDescPen, FrameDescPen and the 5-pixel note pens copy colours from
                // pens created earlier, so those must exist first.
                BreakLine = new Pen(FramePen.Color, 1);
                MarkDescPen = new Pen(MarkPen.Color, 6);
                FrameDescPen = new Pen(FramePen.Color, 5);
                NormalNoteTemPen = new Pen(NormalTemPen.Color, 5);
                AlarmUpNoteTemPen = new Pen(AlarmUpTemPen.Color, 5);
                AlarmDownNoteTemPen = new Pen(AlarmDownTemPen.Color, 5);
                AlarmUpNoteHumPen = new Pen(AlarmUpHumPen.Color, 5);
                AlarmDownNoteHumPen = new Pen(AlarmDownHumPen.Color, 5);
                ErrorNotePen = new Pen(ErrorTemPen.Color, 5);
                MarkDisable = true;
                Export = false;
                FrameDescFormat = new StringFormat();
                FrameDescFormat.Alignment = StringAlignment.Far;
                MarkDescTem = new Pen(Color.Black, 2);
                MarkDescHum = new Pen(Color.Green, 2);
                YAxisSeparateNumbre = 6;
                //温度上限(正数)
                UpRangeTem = System.Math.Abs(Default.ErrorValueSoftware);
                //温度下限(负数)
                DownRangeTem = Default.ErrorValueSoftware;
                //湿度上限(正数)
                UpRangeHum = System.Math.Abs(Default.ErrorValueSoftware);
                //湿度下限(负数)
                DownRangeHum = Default.ErrorValueSoftware;
                // From here AlarmUpTemPen itself serves as the upper alarm-line pen, so setting
                // DashStyle through this name changes the shared object.
                AlarmLineUPPen = AlarmUpTemPen;
                AlarmLineUPPen.DashStyle = DashStyle.Solid;
                AlarmLineDownPen = AlarmDownTemPen;
                AlarmLineDownPen.DashStyle = DashStyle.Solid;
                // Same value that became DownRangeTem above, so a limit entry holding the software
                // error value counts as switched off.
                ErrorValue = Default.ErrorValueSoftware;
                USBTempVAL = -1001;
                LowDataVAL = -1002;
                TemUnit = "C";
            }
            catch (Exception)
            {
            }
        }
        //计算用来绘图的各项参数
        private void GetCruveParamete(int XDrawStyle, int curveShowType)
        {
            try
            {
                // An empty list leaves every span, scale and limit list unset. DrawGraph checks
                // the same condition and stops before drawing anything that would need them.
                if (DataLoggerEntityList.Count == 0)
                {
                    return;
                }

                #region 求出 【X轴范围】、【X轴最大数据总数】、【最小数据采样间隔】
                // Style 0 is the time axis. The span runs from the earliest first row to the
                // latest last row over all records, at the shortest sampling interval among them.
                if (XDrawStyle == 0)
                {
                    //获取初始的 【X轴范围】与 【最小数据采样间隔】
                    xAxisTimeEarliest = Convert.ToDateTime(DataLoggerEntityList[0].RecordDT.Rows[0]["Time"]);
                    // Every RecordDT must hold at least one row with a Time column. An empty table
                    // throws here or in the loop, and the catch then skips everything after it,
                    // including creation of the limit lists.
                    xAxisTimeLatest = Convert.ToDateTime(DataLoggerEntityList[0].RecordDT.Rows[(DataLoggerEntityList[0].RecordDT.Rows.Count) - 1]["Time"]);
                    xAxisIntervalMin = DataLoggerEntityList[0].IntervalValue;
                    //获取要打印的最大数据总数
                    CalculatedMaxNumber = DataLoggerEntityList[0].RecordDT.Rows.Count;

                    // Starts at index 0 again, which only re-compares record 0 with itself.
                    for (int i = 0; i < DataLoggerEntityList.Count; i++)
                    {
                        // 最前的必须是所有数据中第一条的时间，才是正确的 【X轴范围】
                        if (xAxisTimeEarliest > Convert.ToDateTime(DataLoggerEntityList[i].RecordDT.Rows[0]["Time"]))
                            xAxisTimeEarliest = Convert.ToDateTime(DataLoggerEntityList[i].RecordDT.Rows[0]["Time"]);
                        // 最后的必须是所有数据中最后一条的时间，才是正确的 【X轴范围】
                        if (xAxisTimeLatest < Convert.ToDateTime(DataLoggerEntityList[i].RecordDT.Rows[(DataLoggerEntityList[i].RecordDT.Rows.Count) - 1]["Time"]))
                            xAxisTimeLatest = Convert.ToDateTime(DataLoggerEntityList[i].RecordDT.Rows[(DataLoggerEntityList[i].RecordDT.Rows.Count) - 1]["Time"]);

                        // 采样间隔必须是所有数据中采样间隔值最小的那个，才是正确的 【最小数据采样间隔】
                        if (xAxisIntervalMin > DataLoggerEntityList[i].IntervalValue)
                            xAxisIntervalMin = DataLoggerEntityList[i].IntervalValue;

                        // 获取要打印的最大数据总数
                        CalculatedMaxNumber = Math.Max(CalculatedMaxNumber, DataLoggerEntityList[i].RecordDT.Rows.Count);
                    }

                    // 求出X轴差数
                    var span = (int)DateAndTime.DateDiff(DateInterval.Second, xAxisTimeEarliest, xAxisTimeLatest, FirstDayOfWeek.Sunday,
                        FirstWeekOfYear.Jan1);

                    //避免出现DivideByZeroException异常，实际情况是span一般不为0 
                    if (span == 0)
                    {
                        // All readings share one timestamp. The centre is that time and 0.1 keeps
                        // xAxisOnePerCent non-zero, while XScaleValue and XWidthDivision stay 0.
                        xAxisCentreTime = xAxisTimeEarliest;
                        xAxisOnePerCent = 0.1f;
                    }
                    else
                    {
                        // X轴的缩放 ，这个值是关键数字 
                        if (CalculatedMaxNumber >= 10000)
                        {
                            // The bigger the record, the more divisions the width is cut into: at
                            // least 10000 rows gives 720 of 800, at least 1000 gives 360 of 400,
                            // and fewer gives 90 of 100.
                            XScaleValue = 720;
                            XWidthDivision = 800;
                        }
                        else if (CalculatedMaxNumber >= 1000)
                        {
                            XScaleValue = 360;
                            XWidthDivision = 400;
                        }
                        else
                        {
                            XScaleValue = 90;
                            XWidthDivision = 100;
                        }

                        //X 轴的中心时间
                        xAxisCentreTime = xAxisTimeEarliest.AddSeconds(span / 2);
                        // Seconds per division, rounded to two places. A 3600-second span with 500
                        // rows gives 3600 / 90 = 40.0.
                        xAxisOnePerCent = (float)Math.Round(span / XScaleValue, 2);//如果满屏，则可以在时间线上展示 XSacaleValue 个数据                        
                    }

                }
                else if (XDrawStyle == 1)
                {
                    // The zoom branch sizes the axis by selectedRecordTotal and centres it at half
                    // the distance between selectedStartID and selectedStopID.
                    if (curveZoomEnable)
                    {
                        xAxisIDMin = 0;
                        xAxisIDMax = selectedRecordTotal;
                        xAxisIntervalMin = 1;
                        CalculatedMaxNumber = selectedRecordTotal;

                        // X轴的缩放 ，这个值是关键数字 
                        if (CalculatedMaxNumber >= 10000)
                        {
                            XScaleValue = 720;
                            XWidthDivision = 800;
                        }
                        else if (CalculatedMaxNumber >= 1000)
                        {
                            XScaleValue = 360;
                            XWidthDivision = 400;
                        }
                        else
                        {
                            XScaleValue = 90;
                            XWidthDivision = 100;
                        }

                        xAxisCentreID = (selectedStopID - selectedStartID) / 2;
                        xAxisOnePerCent = (float)Math.Round(CalculatedMaxNumber / XScaleValue, 2);
                    }
                    else
                    {
                        // ID axis without zoom: the longest table sets the ID range, and the axis
                        // is centred on half of it.
                        xAxisIDMin = 0;
                        xAxisIDMax = DataLoggerEntityList[0].RecordDT.Rows.Count;
                        // Starts at 1 and only drops if some record has an IntervalValue below 1,
                        // so IDs advance by one reading unless a record's interval is smaller.
                        xAxisIntervalMin = 1;

                        for (int i = 0; i < DataLoggerEntityList.Count; i++)
                        {
                            if (xAxisIDMax < DataLoggerEntityList[i].RecordDT.Rows.Count)
                                xAxisIDMax = DataLoggerEntityList[i].RecordDT.Rows.Count;
                            if (xAxisIntervalMin > DataLoggerEntityList[i].IntervalValue)
                                xAxisIntervalMin = DataLoggerEntityList[i].IntervalValue;
                        }

                        CalculatedMaxNumber = xAxisIDMax;

                        // X轴的缩放 ，这个值是关键数字 
                        if (CalculatedMaxNumber >= 10000)
                        {
                            XScaleValue = 720;
                            XWidthDivision = 800;
                        }
                        else if (CalculatedMaxNumber >= 1000)
                        {
                            XScaleValue = 360;
                            XWidthDivision = 400;
                        }
                        else
                        {
                            XScaleValue = 90;
                            XWidthDivision = 100;
                        }

                        xAxisCentreID = CalculatedMaxNumber / 2;
                        // IDs per division. For example, 500 rows give centre 250 and 500 / 90 =
                        // 5.56.
                        xAxisOnePerCent = (float)Math.Round(CalculatedMaxNumber / XScaleValue, 2);
                    }
                }
                #endregion
                #region 求出 【Y坐标范围】 温度，湿度
                // Sentinels for a running max and min. If no record qualifies they survive
                // unchanged, which the humidity branch checks for below.
                float tempUp = -100;
                float tempDown = 100;
                float sum = 0;
                int count = 0;
                //显示温湿度
                if (curveShowType == 0)
                {
                    // Type 0 (temperature and humidity of one logger) takes both ranges from the
                    // first record only.
                    yMaxVT = (float)DataLoggerEntityList[0].MaxTemValue;
                    yMinVT = (float)DataLoggerEntityList[0].MinTemValue;
                    yAxisCentralT = (float)(yMaxVT + yMinVT) / 2;//一条曲线时，以其中心为坐标轴显示
                    // Scale is value units per 1% of bitmap height, chosen so the range covers
                    // 80%. A range of 20 to 30 gives centre 25 and 10 / 80 = 0.125, and the
                    // percent mapping in firstLogerValueToPoint then puts 30 at 10% and 20 at 90%
                    // of the height.
                    yAxisPracticalScaleT = (float)(yMaxVT - yMinVT) / 80;

                    yMaxVH = (float)DataLoggerEntityList[0].MaxHumiValue;
                    yMinVH = (float)DataLoggerEntityList[0].MinHumiValue;
                    yAxisCentralH = (float)(yMaxVH + yMinVH) / 2;//一条曲线时，以其中心为坐标轴显示
                    yAxisPracticalScaleH = (float)(yMaxVH - yMinVH) / 80;
                }
                else if (curveShowType == 1)
                {
                    // Type 1 (temperature only) spans all records. It also notes which record held
                    // each extreme, its time, and the overall average.
                    for (int i = 0; i < DataLoggerEntityList.Count; i++)
                    {
                        if (tempUp < (float)DataLoggerEntityList[i].MaxTemValue)
                        {
                            tempUp = (float)DataLoggerEntityList[i].MaxTemValue;
                            statisticalMaxTimeT = DataLoggerEntityList[i].MaxRecordTime;
                            // Serial number and trip number joined by an underscore identify the
                            // record holding the current maximum.
                            statisticalMaxSerialT = DataLoggerEntityList[i].SerialNum + "_" + DataLoggerEntityList[i].TravelNum;
                        }

                        if (tempDown > (float)DataLoggerEntityList[i].MinTemValue)
                        {
                            tempDown = (float)DataLoggerEntityList[i].MinTemValue;
                            statisticalMinTimeT = DataLoggerEntityList[i].MinRecordTime;
                            statisticalMinSerialT = DataLoggerEntityList[i].SerialNum + "_" + DataLoggerEntityList[i].TravelNum;
                        }
                        // Sums and counts of valid readings across records feed one overall
                        // average, not an average of averages.
                        sum += DataLoggerEntityList[i].ValidTemSum;
                        count += DataLoggerEntityList[i].ValidTemCount;

                        //多条曲线时，坐标以所有记录的极值为准
                        yMaxVT = tempUp;
                        yMinVT = tempDown;
                    }
                    // Float division: with no valid readings, count is 0 and the average becomes
                    // NaN or infinity instead of throwing.
                    statisticalAverageT = sum / count;
                    yAxisCentralT = (float)(yMaxVT + yMinVT) / 2;//一条曲线时，以其中心为坐标轴显示
                    yAxisPracticalScaleT = (float)(yMaxVT - yMinVT) / 80;
                }
                else if (curveShowType == 2)
                {
                    // Type 2 (humidity only) uses only records whose second sensor is
                    // alarm-capable.
                    for (int i = 0; i < DataLoggerEntityList.Count; i++)
                    {
                        if (DataLoggerEntityList[i].Sensor2AlarmAviable)
                        {
                            if (tempUp < DataLoggerEntityList[i].MaxHumiValue)
                                tempUp = DataLoggerEntityList[i].MaxHumiValue;
                            if (tempDown > DataLoggerEntityList[i].MinHumiValue)
                                tempDown = DataLoggerEntityList[i].MinHumiValue;
                        }
                    }
                    yMaxVH = tempUp;
                    yMinVH = tempDown;
                    // Centre and scale are taken before the sentinel fallback below. With no
                    // qualifying record they therefore come from -100 and 100: centre 0 and scale
                    // -2.5, which the minimum-span check then resets to 0.025.
                    yAxisCentralH = (float)(yMaxVH + yMinVH) / 2;//一条曲线时，以其中心为坐标轴显示
                    yAxisPracticalScaleH = (float)(yMaxVH - yMinVH) / 80;

                    // With no qualifying record the humidity axis falls back to 0 to 10.
                    if (yMaxVH == -100)
                        yMaxVH = 10;
                    if (yMinVH == 100)
                        yMinVH = 0;
                }
                else if (curveShowType == 3)
                {
                    // Type 3 puts both sensors on one shared temperature axis, so the range covers
                    // both value columns of every record.
                    float maxVT = -400;
                    float maxVH = -400;
                    float minVT = 400;
                    float minVH = 400;
                    for (int i = 0; i < DataLoggerEntityList.Count; i++)
                    {
                        maxVT = Math.Max((float)DataLoggerEntityList[i].MaxTemValue, maxVT);
                        minVT = Math.Min((float)DataLoggerEntityList[i].MinTemValue, minVT);

                        maxVH = Math.Max((float)DataLoggerEntityList[i].MaxHumiValue, maxVH);
                        minVH = Math.Min((float)DataLoggerEntityList[i].MinHumiValue, minVH);
                    }
                    // The extremes of both sensors together set the shared axis. This branch only
                    // sets the temperature fields.
                    yMaxVT = Math.Max(maxVT, maxVH);
                    yMinVT = Math.Min(minVT, minVH);
                    yAxisCentralT = (float)(yMaxVT + yMinVT) / 2;//一条曲线时，以其中心为坐标轴显示
                    yAxisPracticalScaleT = (float)(yMaxVT - yMinVT) / 80;
                }

                // Guarantees the 80% band covers at least 2 units. A flat range such as 21.5 to
                // 21.5 gets 0.025, which is 2 / 80.
                if (yAxisPracticalScaleT * 80 < 2)
                {
                    yAxisPracticalScaleT = 0.025f;
                }
                if (yAxisPracticalScaleH * 80 < 2)
                {
                    yAxisPracticalScaleH = 0.025f;
                }

                #endregion
                #region 求出X轴要均分的份数
                // Ten labelled X divisions and twelve Y grid steps are fixed, whatever the data
                // size.
                XAxisLabelNumber = 10;//X轴至少为十个格子
                YAxisGridNumber = 12;
                #endregion
                #region 报警上下限列表
                //报警上限列表
                TempUpperLimitList = new List<float>();
                //报警下限列表
                TempLowerLimitList = new List<float>();
                //湿度报警上限列表
                HumiUpperLimitList = new List<float>();
                //湿度报警下限列表
                HumiLowerLimitList = new List<float>();
                #endregion
                #region 求出X轴每等份的实际值大小
                //求出X 轴每等份的实际值大小，X 轴总共XAxisSeparateNumber等份                       
                DateTime estimatedDate = xAxisTimeEarliest.AddSeconds(xAxisIntervalMin * XAxisLabelNumber);
                // If ten shortest intervals do not reach the last time, each label division is
                // widened to fit all readings. For example, 1440 readings at 60 s give ceil(1441 /
                // 10) = 145 intervals, or 8700 s. Ten divisions then reach 87000 s, just past the
                // 86340 s the data covers.
                int compResult = estimatedDate.CompareTo(xAxisTimeLatest);
                //估计时间小于最大时间          
                if (compResult < 0)
                {
                    //计算X轴每等份的实际值大小                
                    XAxisLabelInterval = xAxisIntervalMin * (float)Math.Ceiling((float)(CalculatedMaxNumber + 1) / XAxisLabelNumber);
                }
                else
                {
                    // Short records get one label division per shortest interval, so the eleven
                    // labels can extend past the data.
                    XAxisLabelInterval = xAxisIntervalMin;
                }
                #endregion
                #region 过滤上下限集合
                // Collects every enabled alarm limit of every record, duplicates included. These
                // lists decide both which limit lines DrawFrame draws and which thresholds colour
                // curve segments.
                foreach (var item in DataLoggerEntityList)
                {
                    // Records with dynamic alarms list each open limit with a direction: 0 means
                    // upper, anything else means lower.
                    if (item.IsSupportDynamicAlarm())
                    {
                        //报警上限
                        for (int i = 0; i < item.DynamicAlarmLimitValueT.Length; i++)
                        {
                            var dynamicAlarmValue = item.DynamicAlarmLimitValueT[i];
                            if (item.IsDynamicAlarmValueOpen(dynamicAlarmValue))
                            {
                                //报警上限
                                if (item.DynamicAlarmDirectionT[i] == 0)
                                {
                                    TempUpperLimitList.Add(dynamicAlarmValue);
                                }
                                //报警下限
                                else
                                {
                                    TempLowerLimitList.Add(dynamicAlarmValue);
                                }
                            }
                        }
                        if (item.Sensor2AlarmAviable)
                        {
                            for (int i = 0; i < item.DynamicAlarmLimitValueH.Length; i++)
                            {
                                var dynamicAlarmValue = item.DynamicAlarmLimitValueH[i];
                                if (item.IsDynamicAlarmValueOpen(dynamicAlarmValue))
                                {
                                    //报警上限
                                    if (item.DynamicAlarmDirectionH[i] == 0)
                                    {
                                        HumiUpperLimitList.Add(dynamicAlarmValue);
                                    }
                                    //报警下限
                                    else
                                    {
                                        HumiLowerLimitList.Add(dynamicAlarmValue);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //报警上限
                        for (int i = 0; i < item.UpperLimitTempValue.Length; i++)
                        {
                            //未启用的不进行绘制
                            if (item.UpperLimitTempDSC[i] != Default.NotApplicable)
                            {
                                // Static limits count only when their description differs from
                                // Default.NotApplicable.
                                TempUpperLimitList.Add(item.UpperLimitTempValue[i]);
                            }
                        }

                        //报警下限
                        for (int i = 0; i < item.LowerLimitTempValue.Length; i++)
                        {
                            //未启用的不进行绘制
                            if (item.LowerLimitTempDSC[i] != Default.NotApplicable)
                            {
                                TempLowerLimitList.Add(item.LowerLimitTempValue[i]);
                            }
                        }
                        // Only the first static humidity upper limit and the first lower limit are
                        // read.
                        if (item.Sensor2AlarmAviable)
                        {
                            //上限已启用
                            if (item.UpperLimitHumiDSC[0] != Default.NotApplicable)
                            {
                                HumiUpperLimitList.Add(item.UpperLimitHumiValue[0]);
                            }
                            //下限已启用
                            if (item.LowerLimitHumiDSC[0] != Default.NotApplicable)
                            {
                                HumiLowerLimitList.Add(item.LowerLimitHumiValue[0]);
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 绘制位图
        /// </summary>
        private void DrawGraph(List<bool> allowDrawC, int xStyle)
        {
            try
            {
                // Both fault pens become dotted here, after Init. Every record's fault runs are
                // drawn with ErrorTemPen.
                ErrorTemPen.DashStyle = DashStyle.Dot;
                ErrorHumPen.DashStyle = DashStyle.Dot;

                // Both bitmaps use the full requested size. graphCurve is never cleared, so pixels
                // no curve touches keep the new bitmap's transparent value, and the frame's grid
                // shows through when the curve bitmap is copied over.
                bmpCurve = new Bitmap(GraphWidth, GraphHeight);
                bmpFrame = new Bitmap(GraphWidth, GraphHeight);
                graphCurve = Graphics.FromImage(bmpCurve);
                graphFrame = Graphics.FromImage(bmpFrame);
                graphFrame.SmoothingMode = SmoothingMode.HighQuality;
                graphCurve.SmoothingMode = SmoothingMode.HighQuality;
                graphFrame.CompositingQuality = CompositingQuality.AssumeLinear;
                graphFrame.InterpolationMode = InterpolationMode.HighQualityBicubic;

                // Only the frame bitmap gets the white background.
                graphFrame.Clear(BackGroundColor);

                //记录必须存在且打印的数据一定存在
                if (DataLoggerEntityList.Count == 0 || DataLoggerEntityList[0].RecordDT == null)
                {
                    // An early return here leaves a white frame bitmap, so Picture and SaveBtmp
                    // still produce a blank image.
                    return;
                }

                // 绘制边框框架                    
                DrawFrame(xStyle);

                //只有一个记录的时候，遵循原逻辑，多条记录的时候才根据新定义的颜色来绘制
                if (DataLoggerEntityList.Count == 1)
                {
                    // DrawFrame has already run at this point, which matters because it set the
                    // start value, start pixel and pixels-per-0.1 that DrawCurve needs to place
                    // points. A single record keeps distinct normal and alarm colours, and no
                    // legend entry is touched.
                    if (allowDrawC[0] || Export)
                    {
                        //第一条曲线的 曲线颜色和报警颜色
                        DrawCurve(DataLoggerEntityList[0], NormalTemPen, NormalHumPen,
                            AlarmUpTemPen, AlarmDownTemPen,
                            AlarmUpHumPen, AlarmDownHumPen,
                            ErrorTemPen, xStyle);
                        // Adds the record's static temperature limits as solid lines on the frame,
                        // unless humidity-only mode is shown or the record's alarm mode is 0.
                        if (CurveShowType != 2 && DataLoggerEntityList[0].AlarmModeTempValue != 0)
                        {
                            drawLmitLine(DataLoggerEntityList[0], DataLoggerEntityList[0].UpperLimitTempValue, DataLoggerEntityList[0].LowerLimitTempValue,
                                yAxisCentralT, yAxisPracticalScaleT, AlarmLineUPPen, AlarmLineDownPen, 0);
                        }
                    }
                }
                else
                {
                    // With several records, each gets one pen for every state except faults, and
                    // its legend entry is filled. The switch covers positions 0 to 9 only.
                    for (int i = 0; i < DataLoggerEntityList.Count; i++)
                    {
                        switch (i)
                        {
                            case 0:
                                if (allowDrawC[0] || Export)
                                {
                                    // Fills legend entry 0 with this pen's colour and the record's
                                    // serial number, then makes it visible. The other cases do the
                                    // same for their own index.
                                    dispalyCurveColor(CurvePen0.Color, DataLoggerEntityList[i].SerialNum, lbtxt_C[0]);
                                    //曲线颜色和报警颜色都一样
                                    DrawCurve(DataLoggerEntityList[i], CurvePen0, CurvePen0,
                                        CurvePen0, CurvePen0,
                                        CurvePen0, CurvePen0,
                                        ErrorTemPen, xStyle);
                                }
                                break;
                            case 1:
                                if (allowDrawC[1] || Export)
                                {
                                    dispalyCurveColor(CurvePen1.Color, DataLoggerEntityList[i].SerialNum, lbtxt_C[1]);

                                    DrawCurve(DataLoggerEntityList[i], CurvePen1, CurvePen1,
                                        CurvePen1, CurvePen1,
                                        CurvePen1, CurvePen1,
                                        ErrorTemPen, xStyle);
                                }
                                break;
                            case 2:
                                if (allowDrawC[2] || Export)
                                {
                                    dispalyCurveColor(CurvePen2.Color, DataLoggerEntityList[i].SerialNum, lbtxt_C[2]);

                                    DrawCurve(DataLoggerEntityList[i], CurvePen2, CurvePen2,
                                        CurvePen2, CurvePen2,
                                        CurvePen2, CurvePen2,
                                        ErrorTemPen, xStyle);
                                }
                                break;
                            case 3:
                                if (allowDrawC[3] || Export)
                                {
                                    dispalyCurveColor(CurvePen3.Color, DataLoggerEntityList[i].SerialNum, lbtxt_C[3]);

                                    DrawCurve(DataLoggerEntityList[i], CurvePen3, CurvePen3,
                                        CurvePen3, CurvePen3,
                                        CurvePen3, CurvePen3,
                                        ErrorTemPen, xStyle);
                                }
                                break;
                            case 4:
                                if (allowDrawC[4] || Export)
                                {
                                    dispalyCurveColor(CurvePen4.Color, DataLoggerEntityList[i].SerialNum, lbtxt_C[4]);

                                    DrawCurve(DataLoggerEntityList[i], CurvePen4, CurvePen4,
                                        CurvePen4, CurvePen4,
                                        CurvePen4, CurvePen4,
                                        ErrorTemPen, xStyle);
                                }
                                break;
                            case 5:
                                if (allowDrawC[5] || Export)
                                {
                                    dispalyCurveColor(CurvePen5.Color, DataLoggerEntityList[i].SerialNum, lbtxt_C[5]);

                                    DrawCurve(DataLoggerEntityList[i], CurvePen5, CurvePen5,
                                        CurvePen5, CurvePen5,
                                        CurvePen5, CurvePen5,
                                        ErrorTemPen, xStyle);
                                }
                                break;
                            case 6:
                                if (allowDrawC[6] || Export)
                                {
                                    dispalyCurveColor(CurvePen6.Color, DataLoggerEntityList[i].SerialNum, lbtxt_C[6]);

                                    DrawCurve(DataLoggerEntityList[i], CurvePen6, CurvePen6,
                                        CurvePen6, CurvePen6,
                                        CurvePen6, CurvePen6,
                                        ErrorTemPen, xStyle);
                                }
                                break;
                            case 7:
                                if (allowDrawC[7] || Export)
                                {
                                    dispalyCurveColor(CurvePen7.Color, DataLoggerEntityList[i].SerialNum, lbtxt_C[7]);

                                    DrawCurve(DataLoggerEntityList[i], CurvePen7, CurvePen7,
                                        CurvePen7, CurvePen7,
                                        CurvePen7, CurvePen7,
                                        ErrorTemPen, xStyle);
                                }
                                break;
                            case 8:
                                if (allowDrawC[8] || Export)
                                {
                                    dispalyCurveColor(CurvePen8.Color, DataLoggerEntityList[i].SerialNum, lbtxt_C[8]);

                                    DrawCurve(DataLoggerEntityList[i], CurvePen8, CurvePen8,
                                        CurvePen8, CurvePen8,
                                        CurvePen8, CurvePen8,
                                        ErrorTemPen, xStyle);
                                }
                                break;
                            case 9:
                                if (allowDrawC[9] || Export)
                                {
                                    dispalyCurveColor(CurvePen9.Color, DataLoggerEntityList[i].SerialNum, lbtxt_C[9]);

                                    DrawCurve(DataLoggerEntityList[i], CurvePen9, CurvePen9,
                                        CurvePen9, CurvePen9,
                                        CurvePen9, CurvePen9,
                                        ErrorTemPen, xStyle);
                                }
                                break;
                        }
                    }
                }
                #region 在界面上实际显示出来
                // Source and destination rectangles are identical, so the copy is pixel for pixel
                // with no scaling. It takes the plot area (from 5% of the width plus 1 and 10% of
                // the height minus 3, 90% wide and 80% high plus 5) and lays the curve pixels over
                // the frame, leaving the outer labels untouched.
                Rectangle lableArea = new Rectangle(
                    (int)(GraphWidth * 0.05) + 1, (int)(GraphHeight * 0.1) - 3,
                    (int)Math.Truncate(GraphWidth * 0.9) - 1, (int)Math.Truncate(GraphHeight * 0.8) + 5);

                Rectangle GraphArea = new Rectangle(
                    (int)(GraphWidth * 0.05) + 1, (int)(GraphHeight * 0.1) - 3,
                    (int)Math.Truncate(GraphWidth * 0.9) - 1, (int)Math.Truncate(GraphHeight * 0.8) + 5);
                graphFrame.DrawImage(bmpCurve, lableArea, GraphArea, GraphicsUnit.Pixel);
                #endregion                
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 绘制边框框架
        /// </summary>
        /// <param name="XStyle"></param>
        private void DrawFrame(int XStyle)
        {
            // Draws everything except the curves: border, legend or title, Y grid and tick values,
            // single-record alarm lines, and X labels. Besides drawing, it sets YStartNumber,
            // YStartAxis and YAxisOneTenth for both axes, which curve placement depends on.
            try
            {
                //---------绘制窗口边框、标注、坐标（【温湿度】或【温度】或【湿度】）------     
                Pen FramePen = new Pen(Color.Black, 2);
                // The plot box runs from 5% to 95% of the width and from 10% of the height minus 5
                // to 90% plus 5. At 1000 by 600 that is x 50 to 950 and y 55 to 545, the bounds
                // all later range checks use. The local FramePen hides the 1-pixel property of
                // that name for the rest of the method.
                graphFrame.DrawLine(FramePen, (int)(GraphWidth * 0.05), (int)(GraphHeight * 0.1) - 5, (int)(GraphWidth * 0.05), (int)(GraphHeight * 0.9) + 5);
                graphFrame.DrawLine(FramePen, (int)(GraphWidth * 0.05), (int)(GraphHeight * 0.1) - 5, (int)(GraphWidth * 0.95), (int)(GraphHeight * 0.1) - 5);
                graphFrame.DrawLine(FramePen, (int)(GraphWidth * 0.05), (int)(GraphHeight * 0.9) + 5, (int)(GraphWidth * 0.95), (int)(GraphHeight * 0.9) + 5);
                graphFrame.DrawLine(FramePen, (int)(GraphWidth * 0.95), (int)(GraphHeight * 0.1) - 5, (int)(GraphWidth * 0.95), (int)(GraphHeight * 0.9) + 5);
                //----------标注----------                   

                Font FrameDetailFont = new Font("Arial", 8);//标注的字体
                Font UnitFont = new Font("Arial", 12, FontStyle.Bold);//坐标单位的字体
                // A single record gets a full legend and its alarm limits drawn as lines. Several
                // records only get a title, and the legend entries filled by DrawGraph tell them
                // apart.
                bool displayType = DataLoggerEntityList.Count == 1;
                // Only the first record's Sensor2AlarmAviable later decides whether humidity limit
                // lines appear.
                Parameters log = DataLoggerEntityList[0];
                if (displayType)
                {
                    if (CurveShowType == 0)
                    {
                        string str_e1 = T._m("故障温度", "Error(Te)"),
                        str_e2 = T._m("故障湿度", "Error(Hu)");   //Errors

                        // The legend is laid out leftwards from the right edge of the box in fixed
                        // steps. At width 1000 the fault samples run from 913 to 935, their text
                        // ends at 910, and each following group sits 105 pixels further left.
                        int x_location = (int)(GraphWidth * 0.95) - 5;
                        int wordDistance = 3;
                        int arrowWidth = 40, arrowHeight = 20;
                        int interval_M_a;
                        interval_M_a = 10;
                        int y_location = 3;

                        #region 坐标注释
                        //坐标的偏移
                        graphFrame.DrawString("[" + Public.Sensor1Unit + "]", UnitFont, FramePen.Brush, (int)(GraphWidth * 0.05) - 5, 20, FrameDescFormat);
                        // The second unit sits 50 pixels right of the box; with far alignment the
                        // text ends there.
                        graphFrame.DrawString("[" + Public.Sensor2Unit + "]", UnitFont, FramePen.Brush, (int)(GraphWidth * 0.95) + 50, 20, FrameDescFormat);

                        //故障
                        Pen FramePenError1 = new Pen(ErrorTemPen.Color, 3);
                        // A custom dash of 1 and 0.5 pen widths gives a fine dotted sample that
                        // matches the dotted fault traces.
                        FramePenError1.DashStyle = DashStyle.Custom;
                        FramePenError1.DashPattern = new float[] { 1, 0.5F };
                        Pen FramePenError2 = new Pen(ErrorHumPen.Color, 3);
                        FramePenError2.DashStyle = DashStyle.Custom;
                        FramePenError2.DashPattern = new float[] { 1, 0.5F };
                        graphFrame.DrawLine(FramePenError1, x_location - arrowHeight - 12, interval_M_a, x_location - 10, interval_M_a);
                        graphFrame.DrawLine(FramePenError2, x_location - arrowHeight - 12, interval_M_a + 20, x_location - 10, interval_M_a + 20);

                        // Each step moves left 35 pixels past the sample (20 + 2 + 10 + 3), where
                        // the label is right-aligned, then 70 more before the next sample.
                        x_location = x_location - arrowHeight - 2 - interval_M_a - wordDistance;
                        graphFrame.DrawString(str_e1, FrameDetailFont, FramePen.Brush, x_location, y_location, FrameDescFormat);
                        graphFrame.DrawString(str_e2, FrameDetailFont, FramePen.Brush, x_location, y_location + 20, FrameDescFormat);

                        //下限
                        str_e1 = T._m("温度下限", "Below(Te)");
                        str_e2 = T._m("湿度下限", "Below(Hu)");

                        //显示下限
                        x_location = x_location - arrowWidth - interval_M_a - arrowHeight;
                        graphFrame.DrawLine(new Pen(AlarmDownTemPen.Color, 2), x_location - arrowHeight - 12, interval_M_a, x_location - 10, interval_M_a);
                        graphFrame.DrawLine(new Pen(AlarmDownHumPen.Color, 2), x_location - arrowHeight - 12, interval_M_a + 20, x_location - 10, interval_M_a + 20);
                        x_location = x_location - arrowHeight - 2 - interval_M_a - wordDistance;
                        graphFrame.DrawString(str_e1, FrameDetailFont, FramePen.Brush, x_location, y_location, FrameDescFormat);
                        graphFrame.DrawString(str_e2, FrameDetailFont, FramePen.Brush, x_location, y_location + 20, FrameDescFormat);

                        //上限
                        str_e1 = T._m("温度上限", "Over(Te)");
                        str_e2 = T._m("湿度上限", "Over(Hu)");

                        //显示上限
                        x_location = x_location - arrowWidth - interval_M_a - arrowHeight;
                        graphFrame.DrawLine(new Pen(AlarmUpTemPen.Color, 2), x_location - arrowHeight - 12, interval_M_a, x_location - 10, interval_M_a);
                        graphFrame.DrawLine(new Pen(AlarmUpHumPen.Color, 2), x_location - arrowHeight - 12, interval_M_a + 20, x_location - 10, interval_M_a + 20);
                        x_location = x_location - arrowHeight - 2 - interval_M_a - wordDistance;
                        graphFrame.DrawString(str_e1, FrameDetailFont, FramePen.Brush, x_location, y_location, FrameDescFormat);
                        graphFrame.DrawString(str_e2, FrameDetailFont, FramePen.Brush, x_location, y_location + 20, FrameDescFormat);

                        //【温度曲线】和【湿度曲线】
                        str_e1 = T._m("温度曲线", "Normal");
                        str_e2 = T._m("湿度曲线", "Humidity");
                        x_location = x_location - arrowWidth - interval_M_a - arrowHeight;
                        graphFrame.DrawLine(MarkDescTem, x_location - arrowHeight - 12, interval_M_a, x_location - 10, interval_M_a);
                        graphFrame.DrawLine(MarkDescHum, x_location - arrowHeight - 12, interval_M_a + 20, x_location - 10, interval_M_a + 20);
                        x_location = x_location - arrowHeight - 2 - interval_M_a - wordDistance;
                        graphFrame.DrawString(str_e1, FrameDetailFont, FramePen.Brush, x_location, y_location, FrameDescFormat);
                        graphFrame.DrawString(str_e2, FrameDetailFont, FramePen.Brush, x_location, y_location + 20, FrameDescFormat);
                        #endregion                        
                    }
                    else if (CurveShowType == 1)
                    {
                        // The type 1 legend is a single row whose spacing is computed from string
                        // lengths in characters, not from measured text widths.
                        string str_e1 = T.@_("故障") + Public.Sensor1Name,
                            str_low = Public.Sensor1Name + T.@_("下限"),
                            str_up = Public.Sensor1Name + T.@_("上限"),
                            str_tem = Public.Sensor1Name;
                        int x_location = (int)(GraphWidth * 0.95) - 15;
                        int wordDistance = 3;
                        int arrowWidth = 50, arrowHeight = 20;
                        int interval_M_a;
                        interval_M_a = 10;
                        int y_location = 3;
                        //处理英文字母间距过大的问题
                        int choosdB = 0;
                        // English labels get 15 extra pixels between groups.
                        if (T.CurrLang == "en")
                        {
                            choosdB = 15;
                        }
                        #region 坐标注释
                        //坐标的偏移
                        graphFrame.DrawString("[" + Public.Sensor1Unit + "]", UnitFont, FramePen.Brush, (int)(GraphWidth * 0.05) - 5, 20, FrameDescFormat);
                        //故障
                        Pen FramePenError1 = new Pen(ErrorTemPen.Color, 3);
                        FramePenError1.DashStyle = DashStyle.Custom;
                        FramePenError1.DashPattern = new float[] { 1, 0.5F };

                        // Type 1 samples run rightwards from x_location. At width 1000 the fault
                        // sample spans 912 to 932, and its text ends at 912 minus the label's
                        // character count.
                        x_location = x_location - arrowHeight - wordDistance;
                        graphFrame.DrawLine(FramePenError1, x_location, interval_M_a, x_location + arrowHeight, interval_M_a);
                        x_location = x_location - str_e1.Length;
                        graphFrame.DrawString(str_e1, FrameDetailFont, FramePen.Brush, x_location, y_location, FrameDescFormat);

                        //下限
                        x_location = x_location - arrowHeight * 2 - wordDistance - arrowWidth - str_e1.Length * 2;
                        graphFrame.DrawLine(new Pen(AlarmDownTemPen.Color, 2), x_location, interval_M_a, x_location + arrowHeight, interval_M_a);
                        x_location = x_location - str_low.Length + wordDistance;
                        graphFrame.DrawString(str_low, FrameDetailFont, FramePen.Brush, x_location, y_location, FrameDescFormat);

                        //上限
                        x_location = x_location - arrowHeight * 2 - wordDistance - arrowWidth - str_low.Length * 2 - choosdB;
                        graphFrame.DrawLine(new Pen(AlarmUpTemPen.Color, 2), x_location, interval_M_a, x_location + arrowHeight, interval_M_a);
                        x_location = x_location - str_up.Length + wordDistance;
                        graphFrame.DrawString(str_up, FrameDetailFont, FramePen.Brush, x_location, y_location, FrameDescFormat);

                        //【温度曲线】
                        x_location = x_location - arrowHeight * 2 - wordDistance - arrowWidth - str_up.Length * 2 - choosdB;
                        graphFrame.DrawLine(MarkDescTem, x_location, interval_M_a, x_location + arrowHeight, interval_M_a);
                        x_location = x_location - str_up.Length + wordDistance;
                        graphFrame.DrawString(str_tem, FrameDetailFont, FramePen.Brush, x_location, y_location, FrameDescFormat);
                        #endregion
                    }
                    else if (CurveShowType == 2)
                    {
                        // The humidity-only legend uses the same 35- and 70-pixel steps as type 0,
                        // on a single row.
                        string str_e2 = T.@_("故障") + Public.Sensor2Name;

                        int x_location = (int)(GraphWidth * 0.95) - 5;
                        int wordDistance = 3;
                        int arrowWidth = 40, arrowHeight = 20;
                        int interval_M_a;
                        interval_M_a = 10;
                        int y_location = 3;

                        #region 坐标注释
                        //坐标的偏移
                        graphFrame.DrawString("[" + Public.Sensor2Unit + "]", UnitFont, FramePen.Brush, (int)(GraphWidth * 0.05) + 10, 20, FrameDescFormat);

                        //故障
                        Pen FramePenError2 = new Pen(ErrorHumPen.Color, 3);
                        FramePenError2.DashStyle = DashStyle.Custom;
                        FramePenError2.DashPattern = new float[] { 1, 0.5F };
                        graphFrame.DrawLine(FramePenError2, x_location - arrowHeight - 12, interval_M_a, x_location - 10, interval_M_a);
                        x_location = x_location - arrowHeight - 2 - interval_M_a - wordDistance;
                        graphFrame.DrawString(str_e2, FrameDetailFont, FramePen.Brush, x_location, y_location, FrameDescFormat);

                        //下限
                        str_e2 = Public.Sensor2Name + T.@_("下限");
                        //显示下限
                        x_location = x_location - arrowWidth - interval_M_a - arrowHeight;
                        graphFrame.DrawLine(new Pen(AlarmDownHumPen.Color, 2), x_location - arrowHeight - 12, interval_M_a, x_location - 10, interval_M_a);
                        x_location = x_location - arrowHeight - 2 - interval_M_a - wordDistance;
                        graphFrame.DrawString(str_e2, FrameDetailFont, FramePen.Brush, x_location, y_location, FrameDescFormat);

                        //上限
                        str_e2 = Public.Sensor2Name + T.@_("上限");
                        //显示上限
                        x_location = x_location - arrowWidth - interval_M_a - arrowHeight;
                        graphFrame.DrawLine(new Pen(AlarmUpHumPen.Color, 2), x_location - arrowHeight - 12, interval_M_a, x_location - 10, interval_M_a);
                        x_location = x_location - arrowHeight - 2 - interval_M_a - wordDistance;
                        graphFrame.DrawString(str_e2, FrameDetailFont, FramePen.Brush, x_location, y_location, FrameDescFormat);

                        //【湿度曲线】
                        str_e2 = Public.Sensor2Name + T.@_("曲线");
                        x_location = x_location - arrowWidth - interval_M_a - arrowHeight;
                        graphFrame.DrawLine(MarkDescHum, x_location - arrowHeight - 12, interval_M_a, x_location - 10, interval_M_a);
                        x_location = x_location - arrowHeight - 2 - interval_M_a - wordDistance;
                        graphFrame.DrawString(str_e2, FrameDetailFont, FramePen.Brush, x_location, y_location, FrameDescFormat);
                        #endregion
                    }
                    else if (CurveShowType == 3)
                    {
                        // With two temperature sensors, the second legend row reuses the humidity
                        // pen colours for its samples.
                        string str_e1 = T._m("故障温度1", "Error(Te1)"),
                        str_e2 = T._m("故障温度2", "Error(Te2)");   //Errors

                        int x_location = (int)(GraphWidth * 0.95) - 5;
                        int wordDistance = 3;
                        int arrowWidth = 40, arrowHeight = 20;
                        int interval_M_a;
                        interval_M_a = 10;
                        int y_location = 3;

                        #region 坐标注释
                        //坐标的偏移
                        graphFrame.DrawString("[" + Public.Sensor1Unit + "]", UnitFont, FramePen.Brush, (int)(GraphWidth * 0.05) - 5, 20, FrameDescFormat);

                        //故障
                        Pen FramePenError1 = new Pen(ErrorTemPen.Color, 3);
                        FramePenError1.DashStyle = DashStyle.Custom;
                        FramePenError1.DashPattern = new float[] { 1, 0.5F };
                        Pen FramePenError2 = new Pen(ErrorHumPen.Color, 3);
                        FramePenError2.DashStyle = DashStyle.Custom;
                        FramePenError2.DashPattern = new float[] { 1, 0.5F };
                        graphFrame.DrawLine(FramePenError1, x_location - arrowHeight - 12, interval_M_a, x_location - 10, interval_M_a);
                        graphFrame.DrawLine(FramePenError2, x_location - arrowHeight - 12, interval_M_a + 20, x_location - 10, interval_M_a + 20);

                        x_location = x_location - arrowHeight - 2 - interval_M_a - wordDistance;
                        graphFrame.DrawString(str_e1, FrameDetailFont, FramePen.Brush, x_location, y_location, FrameDescFormat);
                        graphFrame.DrawString(str_e2, FrameDetailFont, FramePen.Brush, x_location, y_location + 20, FrameDescFormat);

                        
                        //下限
                        str_e1 = T._m("温度1下限", "Below(Te1)");
                        str_e2 = T._m("温度2下限", "Below(Te2)");

                        //显示下限
                        x_location = x_location - arrowWidth - interval_M_a - arrowHeight;
                        graphFrame.DrawLine(new Pen(AlarmDownTemPen.Color, 2), x_location - arrowHeight - 12, interval_M_a, x_location - 10, interval_M_a);
                        graphFrame.DrawLine(new Pen(AlarmDownHumPen.Color, 2), x_location - arrowHeight - 12, interval_M_a + 20, x_location - 10, interval_M_a + 20);
                        x_location = x_location - arrowHeight - 2 - interval_M_a - wordDistance;
                        graphFrame.DrawString(str_e1, FrameDetailFont, FramePen.Brush, x_location, y_location, FrameDescFormat);
                        graphFrame.DrawString(str_e2, FrameDetailFont, FramePen.Brush, x_location, y_location + 20, FrameDescFormat);

                        //上限
                        str_e1 = T._m("温度1上限", "Over(Te1)");
                        str_e2 = T._m("温度2上限", "Over(Te2)");

                        //显示上限
                        x_location = x_location - arrowWidth - interval_M_a - arrowHeight;
                        graphFrame.DrawLine(new Pen(AlarmUpTemPen.Color, 2), x_location - arrowHeight - 12, interval_M_a, x_location - 10, interval_M_a);
                        graphFrame.DrawLine(new Pen(AlarmUpHumPen.Color, 2), x_location - arrowHeight - 12, interval_M_a + 20, x_location - 10, interval_M_a + 20);
                        x_location = x_location - arrowHeight - 2 - interval_M_a - wordDistance;
                        graphFrame.DrawString(str_e1, FrameDetailFont, FramePen.Brush, x_location, y_location, FrameDescFormat);
                        graphFrame.DrawString(str_e2, FrameDetailFont, FramePen.Brush, x_location, y_location + 20, FrameDescFormat);

                        //【温度曲线】和【温度曲线】
                        str_e1 = Public.Sensor1Name;
                        str_e2 = Public.Sensor2Name;
                        x_location = x_location - arrowWidth - interval_M_a - arrowHeight;
                        graphFrame.DrawLine(MarkDescTem, x_location - arrowHeight - 12, interval_M_a, x_location - 10, interval_M_a);
                        graphFrame.DrawLine(MarkDescHum, x_location - arrowHeight - 12, interval_M_a + 20, x_location - 10, interval_M_a + 20);
                        x_location = x_location - arrowHeight - 2 - interval_M_a - wordDistance;
                        graphFrame.DrawString(str_e1, FrameDetailFont, FramePen.Brush, x_location, y_location, FrameDescFormat);
                        graphFrame.DrawString(str_e2, FrameDetailFont, FramePen.Brush, x_location, y_location + 20, FrameDescFormat);
                        #endregion
                    }

                }
                else//不止一条记录
                {
                    // With several records, only the sensor name and unit are printed, ending 50
                    // pixels right of the box's left edge.
                    if (CurveShowType == 2)
                    {
                        graphFrame.DrawString(Public.Sensor2Name + Public.Sensor2Unit, FrameFont, FramePen.Brush, (int)(GraphWidth * 0.05) + 50, 3, FrameDescFormat);
                    }
                    else
                    {
                        graphFrame.DrawString(Public.Sensor1Name + Public.Sensor1Unit, FrameFont, FramePen.Brush, (int)(GraphWidth * 0.05) + 50, 3, FrameDescFormat);
                    }
                }



                // Black pen for tick values. The alarm-line loops below overwrite this variable
                // with alarm pens.
                Pen FramePenBlack = new Pen(Color.Black);

                //Y轴的参考线能多很多，但是标示数据有限，如果一件全部标出来，显示就会拥挤。加起来是12条线，隔一条线标示一次内容
                if (CurveShowType == 0)
                {
                    // Type 0 keeps a left temperature axis and a right humidity axis, each with
                    // its own range and step.
                    float Y_Max = yMaxVT;
                    float Y_Min = yMinVT;

                    float Yh_Max = yMaxVH;
                    float Yh_Min = yMinVH;

                    // Widening the range to include every alarm limit keeps the limit lines inside
                    // the box.
                    foreach (var item in TempLimitUnion)
                    {
                        Y_Min = Math.Min(Y_Min, item);
                        Y_Max = Math.Max(Y_Max, item);
                    }

                    foreach (var item in HumiLimitUnion)
                    {
                        Yh_Min = Math.Min(Yh_Min, item);
                        Yh_Max = Math.Max(Yh_Max, item);
                    }

                    ////增加每人类阅读习惯的上限
                    Y_Max = (float)(Y_Min + Math.Max(1d, Math.Ceiling((double)((Y_Max - Y_Min) / (YAxisGridNumber - 1)))) * (YAxisGridNumber - 1));

                    // This line and the one above round each range up so the 11 steps between the
                    // 12 grid values are whole units of at least 1. For example, 18.3 to 31.7
                    // gives 13.4 / 11 = 1.22, rounded up to 2, so the top becomes 18.3 + 22 =
                    // 40.3.
                    Yh_Max = (float)(Yh_Min + Math.Max(1d, Math.Ceiling((double)((Yh_Max - Yh_Min) / (YAxisGridNumber - 1)))) * (YAxisGridNumber - 1));

                    int y_StartLocation = 1;

                    // Value step per grid line, rounded to one decimal: 22 / 11 = 2.0 in the
                    // example.
                    float Y_Min_New = (float)(Math.Round((double)((Y_Max - Y_Min) / (YAxisGridNumber - 1)), 1));
                    float Yh_Min_New = (float)(Math.Round((double)((Yh_Max - Yh_Min) / (YAxisGridNumber - 1)), 1));

                    ///<summary>
                    ///所有要绘制数据的高度
                    ///</summary>
                    int dataStartY = (int)Math.Abs(((int)(GraphHeight * 0.1) - 5) - ((int)(GraphHeight * 0.9) + 5));
                    // Pixels per grid step. At height 600 the box is 490 pixels tall, so 490 / 12
                    // = 40.83.
                    float perHeight = (float)dataStartY / (float)YAxisGridNumber;

                    // Pixels per 0.1 unit: 40.83 / (2.0 × 10) = 2.04. The rounding above keeps the
                    // step at least 1, so this never divides by zero.
                    YAxisOneTenthTemp = perHeight / (Y_Min_New * 10); ///<summary>左Y轴每0.1温度，所占坐标偏移值</summary>
                    YAxisOneTenthHumi = perHeight / (Yh_Min_New * 10);///<summary>右Y轴每0.1湿度，所占坐标偏移值</summary>

                    // Walks up from the bottom edge one grid step at a time. Rows outside the open
                    // box are skipped without advancing the value counter. At height 600 the first
                    // row is 545, which is not below 545, so Y_Min lands on 504, one step above
                    // the bottom edge.
                    for (float i = 0; i < dataStartY; i = i + perHeight)
                    {
                        int Y_Location_T = (int)((int)(GraphHeight * 0.9) + 5 - i);
                        if (Y_Location_T > (int)(GraphHeight * 0.1) - 5 && Y_Location_T < (int)(GraphHeight * 0.9) + 5)
                        {

                            // The n-th accepted row shows Y_Min plus (n - 1) steps, for example
                            // 18.3, 20.3, 22.3 with a step of 2.
                            float temp1 = Y_Min + Y_Min_New * (y_StartLocation - 1);
                            float humi1 = Yh_Min + Yh_Min_New * (y_StartLocation - 1);

                            //判断是否为温度报警限的值
                            bool logUpTem = TempLimitUnion.Contains(temp1) ? false : true;
                            //既不是温度报警限、也不是湿度报警限的值
                            bool logTem = TempLimitUnion.Contains(temp1) || HumiLimitUnion.Contains(humi1) ? false : true;

                            // The first accepted row anchors the mapping every later Y uses: y =
                            // YStartAxisTemp - (v - YStartNumberTemp) / 0.1 × YAxisOneTenthTemp.
                            if (y_StartLocation == 1)
                            {
                                YStartNumberTemp = temp1;
                                YStartAxisTemp = Y_Location_T;
                            }
                            //与报警线重合的参考线不画
                            //y_StartLocation 为奇数则加深，为偶数时则变淡
                            if (logTem)
                            {
                                //使Y轴的参考虚线分粗细，其中细的为 0.5f
                                if (y_StartLocation % 2 == 0)
                                {
                                    // Even rows get a light 0.5-pixel dash and odd rows a darker
                                    // 1-pixel dash, so labelled rows stand out.
                                    DottedLineAxis = new Pen(Color.FromArgb(255, 178, 178, 178), 0.5f);
                                    DottedLineAxis.DashStyle = DashStyle.Dash;
                                    DottedLineAxis.DashPattern = new float[] { 5, 5 };
                                }
                                else//粗的1f 
                                {
                                    DottedLineAxis = new Pen(Color.FromArgb(255, 102, 102, 102), 1f);
                                    DottedLineAxis.DashStyle = DashStyle.Dash;
                                    DottedLineAxis.DashPattern = new float[] { 5, 5 };
                                }
                                graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), Y_Location_T, (int)(GraphWidth * 0.95), Y_Location_T);
                            }

                            //隔两个距离坐标显示一次值
                            if (logUpTem)
                            {
                                // Only odd rows are labelled, which is every other grid line. A
                                // row whose value is itself a temperature limit is left
                                // unlabelled, because its label comes with its alarm line.
                                if (y_StartLocation % 2 != 0)
                                {
                                    if (temp1 >= 0)
                                    {
                                        graphFrame.DrawString(temp1.ToString("0.0"), FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.05) - 12, Y_Location_T - 8, FrameDescFormat);
                                    }
                                    else
                                    {
                                        // Negative values are written as a minus sign followed by
                                        // the absolute value in 0.0 format.
                                        string value_Show = "-" + Math.Abs(temp1).ToString("0.0");
                                        graphFrame.DrawString(value_Show, FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.05) - 12, Y_Location_T - 8, FrameDescFormat);

                                    }
                                }
                            }

                            y_StartLocation++;

                        }
                    }

                    // Second pass over the same rows for the right humidity axis. It only writes
                    // values and anchors the humidity mapping, since the grid lines are already
                    // drawn.
                    y_StartLocation = 1;

                    float temp2;
                    for (float i = 0; i < dataStartY; i = i + perHeight)
                    {
                        int Y_Location_H = (int)((int)(GraphHeight * 0.9) + 5 - i);
                        if (Y_Location_H > (int)(GraphHeight * 0.1) - 5 && Y_Location_H < (int)(GraphHeight * 0.9) + 5)
                        {
                            temp2 = Yh_Min + Yh_Min_New * (y_StartLocation - 1);
                            bool logHumi = HumiLimitUnion.Contains(temp2);

                            if (y_StartLocation == 1)
                            {
                                YStartNumberHumi = temp2;
                                YStartAxisHumi = Y_Location_H;
                            }

                            //单条记录时，与报警线重合的刻度不标示
                            if (displayType && logHumi)
                            {
                                // For a single record, a humidity value equal to a limit gets no
                                // tick label but still counts as a row.
                                y_StartLocation++;
                            }
                            else
                            {
                                //隔两个距离坐标显示一次值
                                if (y_StartLocation % 2 != 0)
                                {
                                    if (temp2 >= 0)
                                    {
                                        // Humidity values are right-aligned 40 pixels right of the
                                        // box.
                                        graphFrame.DrawString(temp2.ToString("0.0"), FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.95) + 40, Y_Location_H - 8, FrameDescFormat);
                                    }
                                    else
                                    {
                                        string value_Show = "-" + Math.Abs(temp2).ToString("0.0");
                                        graphFrame.DrawString(value_Show, FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.95) + 40, Y_Location_H - 8, FrameDescFormat);
                                    }
                                }

                                y_StartLocation++;
                            }
                        }

                    }
                }
                else if (CurveShowType == 1)
                {
                    // Temperature only: the same widening, rounding and anchoring as type 0, on
                    // the left axis.
                    float Y_Max = yMaxVT;
                    float Y_Min = yMinVT;

                    foreach (var item in TempLimitUnion)
                    {
                        Y_Min = Math.Min(Y_Min, item);
                        Y_Max = Math.Max(Y_Max, item);
                    }
                    ////增加每人类阅读习惯的上限
                    Y_Max = (float)(Y_Min + Math.Max(1d, Math.Ceiling((double)((Y_Max - Y_Min) / (YAxisGridNumber - 1)))) * (YAxisGridNumber - 1));
                    int y_StartLocation = 1;

                    float Y_Min_New = (float)(Math.Round((double)((Y_Max - Y_Min) / (YAxisGridNumber - 1)), 1));

                    int dataStartY = (int)Math.Abs(((int)(GraphHeight * 0.1) - 5) - ((int)(GraphHeight * 0.9) + 5));
                    float perHeight = (float)dataStartY / (float)YAxisGridNumber;
                    YAxisOneTenthTemp = perHeight / (Y_Min_New * 10);

                    for (float i = 0; i < dataStartY; i = i + perHeight)
                    {
                        int Y_Location_T = (int)((int)(GraphHeight * 0.9) + 5 - i);
                        if (Y_Location_T > (int)(GraphHeight * 0.1) - 5 && Y_Location_T < (int)(GraphHeight * 0.9) + 5)
                        {

                            float temp1 = Y_Min + Y_Min_New * (y_StartLocation - 1);

                            // Exact float comparison: a row matches a limit only when the values
                            // are bit-for-bit equal. One case is the first row, whose value is
                            // Y_Min, when the lowest limit widened the range down to itself.
                            bool logTem = TempLimitUnion.Contains(temp1);

                            if (y_StartLocation == 1)
                            {
                                YStartNumberTemp = temp1;
                                YStartAxisTemp = Y_Location_T;
                            }

                            //单条记录时，与报警线重合的参考线不画
                            if (displayType && logTem)
                            {
                                // For a single record, a row whose value matches a limit gets
                                // neither grid line nor label, leaving room for the coloured alarm
                                // line.
                                y_StartLocation++;
                            }
                            else
                            {
                                //y_StartLocation 为奇数则加深，为偶数时则变淡
                                if (y_StartLocation % 2 == 0)
                                {
                                    //使Y轴的参考虚线分粗细，其中细的为 0.5f
                                    DottedLineAxis = new Pen(Color.FromArgb(255, 178, 178, 178), 0.5f);
                                    DottedLineAxis.DashStyle = DashStyle.Dash;
                                    DottedLineAxis.DashPattern = new float[] { 5, 5 };
                                }
                                else//粗的1f 
                                {
                                    DottedLineAxis = new Pen(Color.FromArgb(255, 102, 102, 102), 1f);
                                    DottedLineAxis.DashStyle = DashStyle.Dash;
                                    DottedLineAxis.DashPattern = new float[] { 5, 5 };
                                }

                                graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), Y_Location_T, (int)(GraphWidth * 0.95), Y_Location_T);

                                //隔两个距离坐标显示一次值
                                if (y_StartLocation % 2 != 0)
                                {
                                    if (temp1 >= 0)
                                    {
                                        graphFrame.DrawString(temp1.ToString("0.0"), FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.05) - 12, Y_Location_T - 8, FrameDescFormat);
                                    }
                                    else
                                    {
                                        string value_Show = "-" + Math.Abs(temp1).ToString("0.0");
                                        graphFrame.DrawString(value_Show, FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.05) - 12, Y_Location_T - 8, FrameDescFormat);
                                    }
                                }

                                y_StartLocation++;
                            }
                        }

                    }
                }
                else if (CurveShowType == 2)
                {
                    // Humidity only: the humidity axis takes the left side, and the humidity
                    // anchors are set instead of the temperature ones.
                    float Yh_Max = yMaxVH;
                    float Yh_Min = yMinVH;

                    foreach (var item in HumiLimitUnion)
                    {
                        Yh_Min = Math.Min(Yh_Min, item);
                        Yh_Max = Math.Max(Yh_Max, item);
                    }

                    ////增加每人类阅读习惯的上限

                    Yh_Max = (float)(Yh_Min + Math.Max(1d, Math.Ceiling((double)((Yh_Max - Yh_Min) / (YAxisGridNumber - 1)))) * (YAxisGridNumber - 1));

                    int y_StartLocation = 1;

                    float Yh_Min_New = (float)(Math.Round((double)((Yh_Max - Yh_Min) / (YAxisGridNumber - 1)), 1));

                    int dataStartY = (int)Math.Abs(((int)(GraphHeight * 0.1) - 5) - ((int)(GraphHeight * 0.9) + 5));
                    float perHeight = (float)dataStartY / (float)YAxisGridNumber;
                    YAxisOneTenthHumi = perHeight / (Yh_Min_New * 10);

                    for (float i = 0; i < dataStartY; i = i + perHeight)
                    {
                        int Y_Location_H = (int)((int)(GraphHeight * 0.9) + 5 - i);
                        if (Y_Location_H > (int)(GraphHeight * 0.1) - 5 && Y_Location_H < (int)(GraphHeight * 0.9) + 5)
                        {
                            float temp2 = Yh_Min + Yh_Min_New * (y_StartLocation - 1);
                            bool logHumi = HumiLimitUnion.Contains(temp2);

                            if (y_StartLocation == 1)
                            {
                                YStartNumberHumi = temp2;
                                YStartAxisHumi = Y_Location_H;
                            }

                            //单条记录时，与报警线重合的参考线不画
                            if (displayType && logHumi)
                            {
                                y_StartLocation++;
                            }
                            else
                            {
                                //y_StartLocation 为奇数则加深，为偶数时则变淡
                                if (y_StartLocation % 2 == 0)
                                {
                                    //使Y轴的参考虚线分粗细，其中细的为 0.5f
                                    DottedLineAxis = new Pen(Color.FromArgb(255, 178, 178, 178), 0.5f);
                                    DottedLineAxis.DashStyle = DashStyle.Dash;
                                    DottedLineAxis.DashPattern = new float[] { 5, 5 };
                                }
                                else//粗的1f 
                                {
                                    DottedLineAxis = new Pen(Color.FromArgb(255, 102, 102, 102), 1f);
                                    DottedLineAxis.DashStyle = DashStyle.Dash;
                                    DottedLineAxis.DashPattern = new float[] { 5, 5 };
                                }
                                graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), Y_Location_H, (int)(GraphWidth * 0.95), Y_Location_H);

                                //隔两个距离坐标显示一次值
                                if (y_StartLocation % 2 != 0)
                                {
                                    if (temp2 >= 0)
                                    {
                                        graphFrame.DrawString(temp2.ToString("0.0"), FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.05) - 12, Y_Location_H - 8, FrameDescFormat);
                                    }
                                    else
                                    {
                                        string value_Show = "-" + Math.Abs(temp2).ToString("0.0");
                                        graphFrame.DrawString(value_Show, FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.05) - 12, Y_Location_H - 8, FrameDescFormat);
                                    }
                                }

                                y_StartLocation++;
                            }
                        }

                    }
                }
                else if (CurveShowType == 3)
                {
                    // With two temperature sensors on one axis, both ranges and both limit sets
                    // are merged before rounding.
                    float Y_Max = yMaxVT;
                    float Y_Min = yMinVT;

                    float Yh_Max = yMaxVH;
                    float Yh_Min = yMinVH;

                    foreach (var item in TempLimitUnion)
                    {
                        Y_Min = Math.Min(Y_Min, item);
                        Y_Max = Math.Max(Y_Max, item);
                    }

                    foreach (var item in HumiLimitUnion)
                    {
                        Yh_Min = Math.Min(Yh_Min, item);
                        Yh_Max = Math.Max(Yh_Max, item);
                    }

                    Y_Min = Math.Min(Y_Min, Yh_Min);
                    Y_Max = Math.Max(Y_Max, Yh_Max);
                    ////增加每人类阅读习惯的上限

                    Y_Max = (float)(Y_Min + Math.Max(1d, Math.Ceiling((double)((Y_Max - Y_Min) / (YAxisGridNumber - 1)))) * (YAxisGridNumber - 1));
                    int y_StartLocation = 1;

                    float Y_Min_New = (float)(Math.Round((double)((Y_Max - Y_Min) / (YAxisGridNumber - 1)), 1));

                    int dataStartY = (int)Math.Abs(((int)(GraphHeight * 0.1) - 5) - ((int)(GraphHeight * 0.9) + 5));
                    float perHeight = (float)dataStartY / (float)YAxisGridNumber;
                    YAxisOneTenthTemp = perHeight / (Y_Min_New * 10);
                    // Both pixels-per-0.1 values are equal, and the row below sets both anchors
                    // together, so Value2 placed through the humidity fields lands on the shared
                    // axis.
                    YAxisOneTenthHumi = perHeight / (Y_Min_New * 10);

                    for (float i = 0; i < dataStartY; i = i + perHeight)
                    {
                        int Y_Location = (int)((int)(GraphHeight * 0.9) + 5 - i);
                        if (Y_Location > (int)(GraphHeight * 0.1) - 5 && Y_Location < (int)(GraphHeight * 0.9) + 5)
                        {
                            float temp1 = Y_Min + Y_Min_New * (y_StartLocation - 1);
                            // A row gets no line and no label when its value matches any
                            // temperature or humidity limit, whatever the number of records.
                            bool logTem = TempLimitUnion.Contains(temp1) || HumiLimitUnion.Contains(temp1) ? false : true;

                            if (y_StartLocation == 1)
                            {
                                YStartNumberTemp = temp1;
                                YStartNumberHumi = temp1;
                                YStartAxisTemp = Y_Location;
                                YStartAxisHumi = Y_Location;
                            }
                            if (logTem)
                            {
                                //y_StartLocation 为奇数则加深，为偶数时则变淡
                                if (y_StartLocation % 2 == 0)
                                {
                                    //使Y轴的参考虚线分粗细，其中细的为 0.5f
                                    DottedLineAxis = new Pen(Color.FromArgb(255, 178, 178, 178), 0.5f);
                                    DottedLineAxis.DashStyle = DashStyle.Dash;
                                    DottedLineAxis.DashPattern = new float[] { 5, 5 };
                                }
                                else//粗的1f 
                                {
                                    DottedLineAxis = new Pen(Color.FromArgb(255, 102, 102, 102), 1f);
                                    DottedLineAxis.DashStyle = DashStyle.Dash;
                                    DottedLineAxis.DashPattern = new float[] { 5, 5 };
                                }
                                graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), Y_Location, (int)(GraphWidth * 0.95), Y_Location);

                                //隔两个距离坐标显示一次值
                                if (y_StartLocation % 2 != 0)
                                {
                                    if (temp1 >= 0)
                                    {
                                        graphFrame.DrawString(temp1.ToString("0.0"), FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.05) - 12, Y_Location - 8, FrameDescFormat);
                                    }
                                    else
                                    {
                                        string value_Show = "-" + Math.Abs(temp1).ToString("0.0");
                                        graphFrame.DrawString(value_Show, FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.05) - 12, Y_Location - 8, FrameDescFormat);
                                    }
                                }
                            }

                            y_StartLocation++;
                        }
                    }
                }

                //显示Y轴上的温湿度报警线
                if (displayType)
                {
                    // Single-record alarm limits become dashed coloured lines on the grid, each
                    // labelled with its value.
                    if (CurveShowType == 0)
                    {
                        //温度上下限
                        for (int i = 0; i < TempLimitUnion.Count; i++)
                        {
                            float KeduVal = TempLimitUnion[i];
                            // Uses the anchor from the grid. Limit 30.0, with start 18.3 at pixel
                            // 504 and 2.04 per 0.1, gives 504 - 117 × 2.04 ≈ 265. Limits that fall
                            // outside the box are skipped.
                            int Y_Location = (int)(YStartAxisTemp - (KeduVal - YStartNumberTemp) / 0.1f * YAxisOneTenthTemp);

                            if (Y_Location > (int)(GraphHeight * 0.1) - 5 && Y_Location < (int)(GraphHeight * 0.9) + 5)
                            {
                                // A value found in both lists is coloured as an upper limit.
                                if (TempUpperLimitList.Contains(KeduVal))
                                {
                                    FramePenBlack = AlarmUpTemPen;
                                }
                                else if (TempLowerLimitList.Contains(KeduVal))
                                {
                                    FramePenBlack = AlarmDownTemPen;
                                }

                                // A 1.5-pixel dash of 4 and 3 pen widths, heavier than the grid
                                // lines.
                                DottedLineAxis = new Pen(FramePenBlack.Color, 1.5f);
                                DottedLineAxis.DashStyle = DashStyle.Dash;
                                DottedLineAxis.DashPattern = new float[] { 4, 3 };
                                graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), Y_Location, (int)(GraphWidth * 0.95), Y_Location);

                                if (KeduVal >= 0)
                                {
                                    graphFrame.DrawString(KeduVal.ToString("0.0"), FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.05) - 12, Y_Location - 8, FrameDescFormat);
                                }
                                else
                                {
                                    string value_Show = "-" + Math.Abs(KeduVal).ToString("0.0");
                                    graphFrame.DrawString(value_Show, FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.05) - 12, Y_Location - 8, FrameDescFormat);
                                }
                            }
                        }
                        // Humidity limit lines depend on the first record's second sensor being
                        // alarm-capable; their values go on the right axis.
                        if (log.Sensor2AlarmAviable)
                        {
                            //湿度上下限
                            for (int i = 0; i < HumiLimitUnion.Count; i++)
                            {
                                float KeduVal = HumiLimitUnion[i];
                                int Y_Location = (int)(YStartAxisHumi - (KeduVal - YStartNumberHumi) / 0.1f * YAxisOneTenthHumi);
                                if (Y_Location > (int)(GraphHeight * 0.1) - 5 && Y_Location < (int)(GraphHeight * 0.9) + 5)
                                {
                                    if (HumiUpperLimitList.Contains(KeduVal))
                                    {
                                        FramePenBlack = AlarmUpHumPen;
                                    }
                                    else if (HumiLowerLimitList.Contains(KeduVal))
                                    {
                                        FramePenBlack = AlarmDownHumPen;
                                    }

                                    DottedLineAxis = new Pen(FramePenBlack.Color, 1.5f);
                                    DottedLineAxis.DashStyle = DashStyle.Dash;
                                    DottedLineAxis.DashPattern = new float[] { 4, 3 };
                                    graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), Y_Location, (int)(GraphWidth * 0.95), Y_Location);

                                    if (KeduVal >= 0)
                                    {
                                        graphFrame.DrawString(KeduVal.ToString("0.0"), FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.95) + 40, Y_Location - 8, FrameDescFormat);
                                    }
                                    else
                                    {
                                        string value_Show = "-" + Math.Abs(KeduVal).ToString("0.0");
                                        graphFrame.DrawString(value_Show, FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.95) + 40, Y_Location - 8, FrameDescFormat);
                                    }
                                }
                            }
                        }
                    }
                    else if (CurveShowType == 1)
                    {
                        // Temperature-only limits are labelled on the left axis.
                        for (int i = 0; i < TempLimitUnion.Count; i++)
                        {
                            float KeduVal = TempLimitUnion[i];
                            int Y_Location = (int)(YStartAxisTemp - (KeduVal - YStartNumberTemp) / 0.1f * YAxisOneTenthTemp);
                            if (Y_Location > (int)(GraphHeight * 0.1) - 5 && Y_Location < (int)(GraphHeight * 0.9) + 5)
                            {
                                if (TempUpperLimitList.Contains(KeduVal))
                                {
                                    FramePenBlack = AlarmUpTemPen;
                                }
                                else if (TempLowerLimitList.Contains(KeduVal))
                                {
                                    FramePenBlack = AlarmDownTemPen;
                                }

                                DottedLineAxis = new Pen(FramePenBlack.Color, 1.5f);
                                DottedLineAxis.DashStyle = DashStyle.Dash;
                                DottedLineAxis.DashPattern = new float[] { 4, 3 };
                                graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), Y_Location, (int)(GraphWidth * 0.95), Y_Location);

                                if (KeduVal >= 0)
                                {
                                    graphFrame.DrawString(KeduVal.ToString("0.0"), FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.05) - 12, Y_Location - 8, FrameDescFormat);
                                }
                                else
                                {
                                    string value_Show = "-" + Math.Abs(KeduVal).ToString("0.0");
                                    graphFrame.DrawString(value_Show, FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.05) - 12, Y_Location - 8, FrameDescFormat);
                                }
                            }
                        }
                    }
                    else if (CurveShowType == 2)
                    {
                        // Humidity-only limits are labelled on the left, where this mode puts its
                        // axis.
                        for (int i = 0; i < HumiLimitUnion.Count; i++)
                        {
                            float KeduVal = HumiLimitUnion[i];
                            int Y_Location = (int)(YStartAxisHumi - (KeduVal - YStartNumberHumi) / 0.1f * YAxisOneTenthHumi);
                            if (Y_Location > (int)(GraphHeight * 0.1) - 5 && Y_Location < (int)(GraphHeight * 0.9) + 5)
                            {
                                if (HumiUpperLimitList.Contains(KeduVal))
                                {
                                    FramePenBlack = AlarmUpHumPen;
                                }
                                else if (HumiLowerLimitList.Contains(KeduVal))
                                {
                                    FramePenBlack = AlarmDownHumPen;
                                }
                                DottedLineAxis = new Pen(FramePenBlack.Color, 1.5f);
                                DottedLineAxis.DashStyle = DashStyle.Dash;
                                DottedLineAxis.DashPattern = new float[] { 4, 3 };
                                graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), Y_Location, (int)(GraphWidth * 0.95), Y_Location);

                                if (KeduVal >= 0)
                                {
                                    graphFrame.DrawString(KeduVal.ToString("0.0"), FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.05) - 12, Y_Location - 8, FrameDescFormat);
                                }
                                else
                                {
                                    string value_Show = "-" + Math.Abs(KeduVal).ToString("0.0");
                                    graphFrame.DrawString(value_Show, FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.05) - 12, Y_Location - 8, FrameDescFormat);
                                }
                            }
                        }
                    }
                    else if (CurveShowType == 3)
                    {
                        // Type 3 draws both limit sets. The shared anchors place them on the same
                        // scale, while humidity values are labelled on the right.
                        for (int i = 0; i < TempLimitUnion.Count; i++)
                        {
                            float KeduVal = TempLimitUnion[i];
                            int Y_Location = (int)(YStartAxisTemp - (KeduVal - YStartNumberTemp) / 0.1f * YAxisOneTenthTemp);
                            if (Y_Location > (int)(GraphHeight * 0.1) - 5 && Y_Location < (int)(GraphHeight * 0.9) + 5)
                            {
                                if (TempUpperLimitList.Contains(KeduVal))
                                {
                                    FramePenBlack = AlarmUpTemPen;
                                }
                                else if (TempLowerLimitList.Contains(KeduVal))
                                {
                                    FramePenBlack = AlarmDownTemPen;
                                }

                                DottedLineAxis = new Pen(FramePenBlack.Color, 1.5f);
                                DottedLineAxis.DashStyle = DashStyle.Dash;
                                DottedLineAxis.DashPattern = new float[] { 4, 3 };
                                graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), Y_Location, (int)(GraphWidth * 0.95), Y_Location);

                                if (KeduVal >= 0)
                                {
                                    graphFrame.DrawString(KeduVal.ToString("0.0"), FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.05) - 12, Y_Location - 8, FrameDescFormat);
                                }
                                else
                                {
                                    string value_Show = "-" + Math.Abs(KeduVal).ToString("0.0");
                                    graphFrame.DrawString(value_Show, FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.05) - 12, Y_Location - 8, FrameDescFormat);
                                }
                            }
                        }

                        if (log.Sensor2AlarmAviable)
                        {
                            //湿度上下限
                            for (int i = 0; i < HumiLimitUnion.Count; i++)
                            {
                                float KeduVal = HumiLimitUnion[i];
                                int Y_Location = (int)(YStartAxisHumi - (KeduVal - YStartNumberHumi) / 0.1f * YAxisOneTenthHumi);
                                if (Y_Location > (int)(GraphHeight * 0.1) - 5 && Y_Location < (int)(GraphHeight * 0.9) + 5)
                                {
                                    if (HumiUpperLimitList.Contains(KeduVal))
                                    {
                                        FramePenBlack = AlarmUpHumPen;
                                    }
                                    else if (HumiLowerLimitList.Contains(KeduVal))
                                    {
                                        FramePenBlack = AlarmDownHumPen;
                                    }
                                    DottedLineAxis = new Pen(FramePenBlack.Color, 1.5f);
                                    DottedLineAxis.DashStyle = DashStyle.Dash;
                                    DottedLineAxis.DashPattern = new float[] { 4, 3 };
                                    graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), Y_Location, (int)(GraphWidth * 0.95), Y_Location);

                                    if (KeduVal >= 0)
                                    {
                                        graphFrame.DrawString(KeduVal.ToString("0.0"), FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.95) + 40, Y_Location - 8, FrameDescFormat);
                                    }
                                    else
                                    {
                                        string value_Show = "-" + Math.Abs(KeduVal).ToString("0.0");
                                        graphFrame.DrawString(value_Show, FrameFont, FramePenBlack.Brush, (int)(GraphWidth * 0.95) + 40, Y_Location - 8, FrameDescFormat);
                                    }
                                }
                            }
                        }
                    }
                }
                #region 底部框架
                //---------------X轴显示的格线和数据----------------- 
                int GraphWidth_part1 = (int)(GraphWidth * 0.9) / (XAxisLabelNumber * 2);//XAxisSeparateNumber=10;
                // Pixel width of one labelled division. At width 1000 that is 900 / 10 = 90, and
                // 45 for the half divisions.
                int GraphWidth_part = (int)(GraphWidth * 0.9) / XAxisLabelNumber;

                //固定30像素
                int X_Location = (int)((GraphWidth * 0.05) - 30) + GraphWidth_part * XAxisLabelNumber;

                //小时格线
                for (int i = 0; i < XAxisLabelNumber * 2 - 1; ++i)
                {
                    ///<summary>控制x轴的虚线展示效果</summary>
                    if (i % 2 == 0)
                    {
                        // Even i gives a light line at mid-division; odd i gives the darker line
                        // on a division boundary.
                        DottedLineAxis = new Pen(Color.FromArgb(255, 178, 178, 178), 0.5f);
                        DottedLineAxis.DashStyle = DashStyle.Dash;
                        DottedLineAxis.DashPattern = new float[] { 5, 5 };
                    }
                    else
                    {
                        DottedLineAxis = new Pen(Color.FromArgb(255, 102, 102, 102), 1f);
                        DottedLineAxis.DashStyle = DashStyle.Dash;
                        DottedLineAxis.DashPattern = new float[] { 5, 5 };
                    }
                    // At width 1000 the nineteen lines sit at 95, 140, ..., 905, and the darker
                    // ones fall on 140, 230, ..., the labelled boundaries.
                    int line2 = (int)(GraphWidth * 0.05) + GraphWidth_part1 * (i + 1);
                    graphFrame.DrawLine(DottedLineAxis, line2, (int)(GraphHeight * 0.1) - 5, line2, (int)(GraphHeight * 0.9) + 5);
                }

                // Time axis: eleven labels starting at xAxisTimeEarliest, one every
                // XAxisLabelInterval seconds.
                if (XStyle == 0)
                {
                    //横坐标时间显示
                    for (int i = 0; i <= XAxisLabelNumber; i++)
                    {
                        DateTime showTime_Ruler = xAxisTimeEarliest.AddSeconds(XAxisLabelInterval * i);
                        // Each label starts 30 pixels left of its boundary, so at width 1000 label
                        // i begins at 20 + 90i, under boundary 50 + 90i.
                        int location = (int)((GraphWidth * 0.05) - 30) + GraphWidth_part * i;

                        // Date above time, both formatted with Default.FormatProvider.
                        graphFrame.DrawString(showTime_Ruler.ToString("dd-MMM-yy", Default.FormatProvider), FrameFont, FramePen.Brush, location, (int)(GraphHeight * 0.91) + 10, new StringFormat(StringFormatFlags.DisplayFormatControl));
                        graphFrame.DrawString(showTime_Ruler.ToString("HH:mm:ss", Default.FormatProvider), FrameFont, FramePen.Brush, location, (int)(GraphHeight * 0.94) + 10, new StringFormat(StringFormatFlags.DisplayFormatControl));
                    }
                }
                else if (XStyle == 1)
                {
                    //横坐标数量
                    int showNum_Ruler1;
                    // Number of the first row of record 0; tick labels add each ID to it.
                    showNum_Ruler1 = Convert.ToInt32(DataLoggerEntityList[0].RecordDT.Rows[0]["num"]);

                    // Visible ID window: centre ± XScaleValue × xAxisOnePerCent / 2. With 500
                    // rows, centre 250 and 5.56, this is 250 ± 250.2, which converts to 0 and 500.
                    int showNum_Ruler2 = Convert.ToInt32(xAxisCentreID - XScaleValue * xAxisOnePerCent / 2);
                    int showNum_Ruler3 = Convert.ToInt32(xAxisCentreID + XScaleValue * xAxisOnePerCent / 2);

                    graphFrame.DrawString(T.@_("点数"), FrameFont, FramePen.Brush, (int)(GraphWidth * 0.95) + 40, (int)(GraphHeight * 0.9), FrameDescFormat);
                    int dataCount = 0;
                    int xCenterValueIndex = 0;

                    // Counts the IDs inside the window and finds the last index at or left of the
                    // centre.
                    for (int i = 0; i < CalculatedMaxNumber; i++)
                    {
                        if (xAxisIDMin + i * xAxisIntervalMin >= showNum_Ruler2 & xAxisIDMin + i * xAxisIntervalMin <= showNum_Ruler3)
                        {
                            dataCount++;
                        }
                        if (xAxisIDMin + i * xAxisIntervalMin <= xAxisCentreID)
                        {
                            xCenterValueIndex = i;
                        }
                    }
                    int step = 0;
                    // Aims for about ten ticks. For example, 500 IDs in the window give a step of
                    // 50.
                    if (dataCount > 10)
                    {
                        step = dataCount / 10;
                    }
                    else
                    {
                        step = 1;
                    }
                    int PrevXValue = 0;
                    // Starting at the centre index modulo the step puts one tick on the centre.
                    // Here 250 % 50 = 0, giving ticks at 0, 50, ..., 450.
                    for (int i = xCenterValueIndex % step; i < CalculatedMaxNumber; i = i + step)
                    {
                        // Same ID-to-pixel mapping as the curves. ID 50 gives (50 - 200 / 5.56) ×
                        // 1000 / 100 ≈ 140.
                        int location = (int)((XWidthDivision / 2 + ((xAxisIDMin + i * xAxisIntervalMin) - xAxisCentreID) / xAxisOnePerCent) * GraphWidth / XWidthDivision);

                        if (location >= (int)Math.Truncate(GraphWidth * 0.05) & location <= (int)(GraphWidth * 0.95))
                        {
                            // Ticks closer than 60 pixels to the previous one are dropped. ID 0
                            // maps to 50, which passes the outer check but not the strict inner
                            // one, so it only sets PrevXValue; ID 50 at 140 is then drawn.
                            if (location - PrevXValue > 60 | PrevXValue == 0)
                            {
                                PrevXValue = location;

                                if (location > GraphWidth * 0.05 & location < (int)Math.Truncate(GraphWidth * 0.95))
                                {
                                    graphFrame.DrawLine(Pens.Black, location, (int)(GraphHeight * 0.9) + 5, location, (int)(GraphHeight * 0.905) + 5);
                                    // Shifts the label left by an amount that grows with the ID's
                                    // digit count.
                                    int OldAxis = xAxisValue(Convert.ToInt32(xAxisIDMin + i * xAxisIntervalMin), location);
                                    graphFrame.DrawString(Convert.ToInt32(showNum_Ruler1 + xAxisIDMin + i * xAxisIntervalMin).ToString(), FrameFont, FramePen.Brush, OldAxis, (int)(GraphHeight * 0.91) + 2, new StringFormat(StringFormatFlags.DisplayFormatControl));
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 绘制曲线方法
        /// </summary>
        /// <param name="recordPar">记录</param>
        /// <param name="p_normalT">正常时的曲线颜色</param>
        /// <param name="p_wrong">异常时的曲线颜色</param>
        public void DrawCurve(Parameters recordPar,
            Pen p_normalT, Pen p_normalH, Pen p_alarmTUp, Pen p_alarmTDown,
            Pen p_alarmHUp, Pen p_alarmHDown, Pen p_wrong, int xStyle)
        {

            // Plots one record. firstLogerValueToPoint places the first point; each following row
            // gets an X from its index or ID and a Y from loggerValueToPointY, and
            // drawPointToPoint draws the segment from the previous point. p1 and p1Humi hold the
            // previous point of each sensor, while p2 and p2_Error hold the current ones.
            Point p1, p2;
            p1 = new Point();
            p2 = new Point();
            Point p1Humi;
            p1Humi = new Point();
            Point p2_Error;
            p2_Error = new Point();

            //标注编号的起点
            markNumber = recordPar.MarkRecord.Count - recordPar.MarkCountAvailable;

            //当前传过来的这条线的内容
            DataTable dt = recordPar.RecordDT;

            //记录异常连续点【温度】
            Point mark_t = new Point(0, 0);

            //记录异常连续点【湿度】
            Point mark_h = new Point(0, 0);

            //记录异常连续点的第二点【温度】
            Point mark_2t = new Point(0, 0);

            //记录异常连续点的第二点【湿度】
            Point mark_2h = new Point(0, 0);

            //异常点计数
            int markerT = 0;
            // mark_*, mark_2* and marker* track runs of invalid readings per sensor: the run's
            // start point, its latest invalid point, and its length, which drawPointToPoint
            // updates by reference.
            int markerH = 0;

            //第一个点
            try
            {
                // Places the first point for the current curve type. An invalid or paused first
                // row also opens a fault run starting at that point.
                if (CurveShowType == 0)
                {
                    p1 = firstLogerValueToPoint(UpRangeTem, DownRangeTem, dt, "Value1", yAxisCentralT, yAxisPracticalScaleT);
                    //如果是报警值则标记
                    if (System.Convert.ToSingle(dt.Rows[0]["Value1"]) >= UpRangeTem | System.Convert.ToSingle(dt.Rows[0]["Value1"]) <= DownRangeTem | (bool)dt.Rows[0]["Pause"])
                    {
                        mark_t = p1;
                        markerT++;
                    }


                    p1Humi = firstLogerValueToPoint(UpRangeHum, DownRangeHum, dt, "Value2", yAxisCentralH, yAxisPracticalScaleH);
                    if (System.Convert.ToSingle(dt.Rows[0]["Value2"]) >= UpRangeHum | System.Convert.ToSingle(dt.Rows[0]["Value2"]) <= DownRangeHum | (bool)dt.Rows[0]["Pause"])
                    {
                        mark_h = p1Humi;
                        markerH++;
                    }
                }
                else if (CurveShowType == 1)
                {
                    p1 = firstLogerValueToPoint(UpRangeTem, DownRangeTem, dt, "Value1", yAxisCentralT, yAxisPracticalScaleT);
                    if (System.Convert.ToSingle(dt.Rows[0]["Value1"]) >= UpRangeTem | System.Convert.ToSingle(dt.Rows[0]["Value1"]) <= DownRangeTem | (bool)dt.Rows[0]["Pause"])
                    {
                        mark_t = p1;
                        markerT++;
                    }
                }
                else if (CurveShowType == 2)
                {
                    // In humidity-only mode, a record without an alarm-capable second sensor gets
                    // no first humidity point, and its rows are not drawn below.
                    if (recordPar.Sensor2AlarmAviable)
                    {
                        p1Humi = firstLogerValueToPoint(UpRangeHum, DownRangeHum, dt, "Value2", yAxisCentralH, yAxisPracticalScaleH);
                        if (System.Convert.ToSingle(dt.Rows[0]["Value2"]) >= UpRangeHum | System.Convert.ToSingle(dt.Rows[0]["Value2"]) <= DownRangeHum | (bool)dt.Rows[0]["Pause"])
                        {
                            mark_h = p1Humi;
                            markerH++;
                        }
                    }
                }
                else if (CurveShowType == 3)
                {
                    //曲线坐标以记录仪温度为主
                    p1 = firstLogerValueToPoint(UpRangeTem, DownRangeTem, dt, "Value1", yAxisCentralT, yAxisPracticalScaleT);
                    if (System.Convert.ToSingle(dt.Rows[0]["Value1"]) > UpRangeTem | System.Convert.ToSingle(dt.Rows[0]["Value1"]) < DownRangeTem | (bool)dt.Rows[0]["Pause"])
                    {
                        mark_t = p1;
                        markerT++;
                    }

                    // The second sensor's first point is given the temperature centre and scale,
                    // matching this mode's shared axis.
                    p1Humi = firstLogerValueToPoint(UpRangeHum, DownRangeHum, dt, "Value2", yAxisCentralT, yAxisPracticalScaleT);
                    if (System.Convert.ToSingle(dt.Rows[0]["Value2"]) >= UpRangeHum | System.Convert.ToSingle(dt.Rows[0]["Value2"]) <= DownRangeHum | (bool)dt.Rows[0]["Pause"])
                    {
                        mark_h = p1Humi;
                        markerH++;
                    }
                }
            }
            catch (Exception)
            {
                //出错则使用默认起点
                p1.X = (int)(bmpCurve.Width * 0.05);
                // The fallback start is the bottom-left of the plot: 5% of the width and 90% of
                // the height.
                p1.Y = (int)(0.9 * bmpCurve.Height);
                p1Humi.X = p1.X;
                p1Humi.Y = p1.Y;
            }

            // Resets the point that drawPointToPoint uses as the start of its test segment to
            // (0,0).
            FirstPoint = new Point();

            //默认起点就是下一个点
            Point pprevT = p1;   //保存前一点            

            // pprevT and pprevH hold the last plotted point of each sensor, and an invalid reading
            // reuses its Y.
            Point pprevH = p1Humi;

            // Pixels per row of this record: the 90-pixel division (at width 1000) divided by the
            // rows one division holds. With XAxisLabelInterval 8700 and IntervalValue 60 that is
            // 90 / 145 = 0.62. A record sampled every 120 s gets 1.24, so its fewer rows still
            // span the same time.
            float ruler_X = (int)(GraphWidth * 0.9) / XAxisLabelNumber / (XAxisLabelInterval / recordPar.IntervalValue);
            // Row 0 was placed above; each later row draws the segment ending at that row.
            for (int i = 1; i <= dt.Rows.Count - 1; i++)
            {
                if (xStyle == 0)
                {
                    // On the time axis, X is FirstPointX plus index × ruler_X. The row's Time
                    // value is not read, so gaps in the record do not move later points.
                    p2.X = (int)(FirstPointX + ruler_X * i);
                }
                else
                {
                    // On the ID axis, the row's Id is mapped like the tick labels, centred on
                    // xAxisCentreID.
                    p2.X = (int)((XWidthDivision / 2 + ((int)dt.Rows[i]["Id"] - xAxisCentreID) / xAxisOnePerCent) * bmpCurve.Width / XWidthDivision);
                }

                //第二个点
                p2_Error.X = p2.X;

                try
                {
                    // The Value1 Y is computed in every mode; in type 2 only its X is used, for
                    // marks.
                    p2.Y = loggerValueToPointY(UpRangeTem, DownRangeTem, dt, i, "Value1", pprevT, yAxisCentralT, yAxisPracticalScaleT);

                    if (CurveShowType == 0)
                    {
                        // A null humidity leaves p2_Error.Y at the previous row's value, so the
                        // curve stays flat.
                        if (dt.Rows[i]["Value2"].GetType() != typeof(DBNull))
                        {
                            p2_Error.Y = loggerValueToPointY(UpRangeHum, DownRangeHum, dt, i, "Value2", pprevH, yAxisCentralH, yAxisPracticalScaleH);
                        }
                    }
                    else if (CurveShowType == 1)
                    {
                        // Type 1 has no second sensor; copying p2 keeps p2_Error defined.
                        p2_Error.Y = p2.Y;
                    }
                    else if (CurveShowType == 2)
                    {
                        if (dt.Rows[i]["Value2"].GetType() != typeof(DBNull))
                        {
                            p2_Error.Y = loggerValueToPointY(UpRangeHum, DownRangeHum, dt, i, "Value2", pprevH, yAxisCentralH, yAxisPracticalScaleH);
                        }
                    }
                    else if (CurveShowType == 3)
                    {
                        if (dt.Rows[i]["Value2"].GetType() != typeof(DBNull))
                        {
                            p2_Error.Y = loggerValueToPointY(UpRangeTem, DownRangeTem, dt, i, "Value2", pprevT, yAxisCentralT, yAxisPracticalScaleT);
                        }
                    }
                    else
                    {
                        p2_Error.Y = p2.Y;
                    }

                    // Saved before drawing, so an invalid reading in the next row repeats these
                    // heights.
                    pprevT = p2;  //保存当前点
                    pprevH = p2_Error;

                    if (CurveShowType == 0 || CurveShowType == 3) //温度及湿度
                    {
                        // In types 0 and 3 the normal pen is passed for the normal, up and down
                        // cases, so these curves do not change colour at a limit. Only fault runs
                        // use p_wrong.
                        drawPointToPoint(recordPar, i, "Value1", UpRangeTem, DownRangeTem, TempUpperValue, TempLowerValue, ref p1, ref p2, ref mark_t, ref mark_2t, ref markerT, p_normalT, p_normalT, p_normalT, p_wrong);
                        drawPointToPoint(recordPar, i, "Value2", UpRangeHum, DownRangeHum, HumiUpperLimit, HumiLowerLimit, ref p1Humi, ref p2_Error, ref mark_h, ref mark_2h, ref markerH, p_normalH, p_normalH, p_normalH, p_wrong);
                    }
                    else if (CurveShowType == 1)//温度
                    {
                        // Type 1 passes the alarm pens, so segments ending above TempUpperValue or
                        // below TempLowerValue are coloured.
                        drawPointToPoint(recordPar, i, "Value1", UpRangeTem, DownRangeTem, TempUpperValue, TempLowerValue, ref p1, ref p2, ref mark_t, ref mark_2t, ref markerT, p_normalT, p_alarmTUp, p_alarmTDown, p_wrong);
                    }
                    else if (CurveShowType == 2)
                    {
                        if (recordPar.Sensor2AlarmAviable)
                        {
                            drawPointToPoint(recordPar, i, "Value2", UpRangeHum, DownRangeHum, HumiUpperLimit, HumiLowerLimit, ref p1Humi, ref p2_Error, ref mark_h, ref mark_2h, ref markerH, p_normalH, p_alarmHUp, p_alarmHDown, p_wrong);
                        }
                    }

                    if (DataLoggerEntityList.Count == 1)
                    {
                        // Marks are drawn only for a single record. A row counts as marked when
                        // its Mark cell has non-empty text and is true; DBNull gives empty text
                        // and is skipped.
                        if (MarkDisable || Export)
                        {
                            //为绘制标注线，并在顶部打印相应的标号
                            if (!String.IsNullOrEmpty(dt.Rows[i]["Mark"].ToString()))
                            {
                                //为true 有标注
                                if ((bool)dt.Rows[i]["Mark"])
                                {
                                    DateTime RecordTime = recordPar.LastRecordTimeValue;
                                    // TryParse always overwrites RecordTime. An unreadable Time
                                    // becomes DateTime.MinValue, which still passes the check
                                    // below.
                                    DateTime.TryParse(dt.Rows[i]["Time"].ToString(), out RecordTime);

                                    if (RecordTime <= recordPar.LastRecordTimeValue)
                                    {
                                        // markNumber starts at MarkRecord.Count minus
                                        // MarkCountAvailable and grows for every accepted mark,
                                        // even one outside the plot, so numbers do not shift when
                                        // marks fall outside it.
                                        markNumber++;
                                        // Mark number n is printed at 9% of the width times n, for
                                        // example at 270 for mark 3 at width 1000. A leader runs
                                        // from just left of it at y 30 to the top of the mark
                                        // line.
                                        if (p2.X <= GraphWidth * 0.95 && p2.X >= GraphWidth * 0.05)
                                        {
                                            //在顶部打印相应的标号
                                            graphFrame.DrawString(markNumber.ToString(), new Font("Arial", 10, FontStyle.Bold), MarkDescPen.Brush, (int)(GraphWidth * 0.9 / 10 * markNumber), (int)15, new StringFormat(StringFormatFlags.DirectionRightToLeft));

                                            // The vertical mark line goes on the curve bitmap and
                                            // is copied over the frame later.
                                            graphCurve.DrawLine(MarkPen, p2.X, (int)(GraphHeight * 0.1) - 5, p2.X, (int)(GraphHeight * 0.9) + 5);
                                            graphFrame.DrawLine(MarkPen, (int)(GraphWidth * 0.9 / 10 * markNumber) - 5, (int)(30), p2.X, (int)(GraphHeight * 0.1) - 5);
                                        }
                                    }

                                }
                            }



                        }
                    }
                }

                catch (Exception)
                {

                }

                // Runs even after a caught exception, so the next segment always starts at this
                // row's point.
                p1.X = p2.X;
                p1.Y = p2.Y;

                p1Humi.X = p2_Error.X;
                p1Humi.Y = p2_Error.Y;
            }
        }

        /// <summary>
        /// 计算第一个点
        /// </summary>
        /// <returns></returns>
        private Point firstLogerValueToPoint(float limitUp, float limitDown, DataTable DT,
            string columnsName, float middle_Y, float y_Interval)
        {
            //x轴坐标
            try
            {
                // Computes the pixel of row 0 and, on the time axis, stores its X in FirstPointX
                // for DrawCurve. Any exception returns (0,0).
                Point xy_1 = new Point();

                if (XAxisStyle == 0)
                {
                    //通过比较开始时间与当前数据时间差以计算当前数据的座标位置
                    DateTime RecordTime = Convert.ToDateTime(DT.Rows[0]["Time"].ToString());
                    // Pixels per shortest interval, computed as in TimeAt.
                    float ruler_X = (int)(GraphWidth * 0.9) / XAxisLabelNumber / (XAxisLabelInterval / xAxisIntervalMin);
                    //这里采样间隔时间以秒为单位                     
                    int Ruler_X = Convert.ToInt32((RecordTime.Subtract(xAxisTimeEarliest).TotalSeconds) / xAxisIntervalMin);
                    // Offset from the earliest start among all records. A record starting 1800 s
                    // later, with a 60 s minimum interval, is 30 intervals in; 30 × 0.62 ≈ 18.6,
                    // so at width 1000 x = 50 + 18.6, stored as 68.
                    FirstPointX = (int)((int)(GraphWidth * 0.05) + ruler_X * Ruler_X);
                    xy_1.X = FirstPointX;
                }
                else
                {
                    // ID axis: the same mapping as in DrawCurve and the tick labels.
                    xy_1.X = (int)((XWidthDivision / 2 + ((int)DT.Rows[0]["Id"] - xAxisCentreID) / xAxisOnePerCent) * bmpCurve.Width / XWidthDivision);
                }

                //Y轴坐标
                //第一条数据超限或处于暂停状态时，取第一条正常数据
                if (System.Convert.ToSingle(DT.Rows[0][columnsName]) >= limitUp | System.Convert.ToSingle(DT.Rows[0][columnsName]) <= limitDown | (bool)DT.Rows[0]["Pause"])
                {
                    //在 DataTable 中获取第一条合法的数据
                    int firstIndex = 0;
                    float singleVal = 0.0f;
                    // Finds the first valid row. If none exists, firstIndex stays 0, row 0 fails
                    // the test again, and the centre value is used.
                    for (int i = 0; i < DT.Rows.Count; i++)
                    {
                        if (System.Convert.ToSingle(DT.Rows[i][columnsName]) < limitUp & System.Convert.ToSingle(DT.Rows[i][columnsName]) > limitDown & !(bool)DT.Rows[i]["Pause"])
                        {
                            firstIndex = i;
                            break;
                        }
                    }

                    if (System.Convert.ToSingle(DT.Rows[firstIndex][columnsName]) >= limitUp | System.Convert.ToSingle(DT.Rows[firstIndex][columnsName]) <= limitDown | (bool)DT.Rows[firstIndex]["Pause"])
                    {
                        singleVal = middle_Y;
                    }
                    else
                    {
                        // Direct unboxing cast: the column must hold System.Single values,
                        // otherwise this throws and the catch returns (0,0).
                        singleVal = (float)DT.Rows[firstIndex][columnsName];
                    }

                    // Uses the percent mapping, not the grid anchors: middle_Y sits at 50% of the
                    // height and each y_Interval is 1%. With centre 25, scale 0.125, value 27 and
                    // height 600: (50 - 16) × 600 / 100 = 204.
                    xy_1.Y = (int)((50 + (middle_Y - singleVal) / y_Interval) * bmpCurve.Height / 100);
                }
                else
                {
                    //按Y轴起点与每0.1的偏移量计算纵坐标
                    if (columnsName == "Value1")
                    {
                        // A valid first row uses the grid anchors DrawFrame set, the same formula
                        // later rows use.
                        xy_1.Y = (int)(YStartAxisTemp - ((float)DT.Rows[0][columnsName] - YStartNumberTemp) / 0.1f * YAxisOneTenthTemp);
                    }
                    else if (columnsName == "Value2")
                    {
                        xy_1.Y = (int)(YStartAxisHumi - ((float)DT.Rows[0][columnsName] - YStartNumberHumi) / 0.1f * YAxisOneTenthHumi);
                    }
                }

                return xy_1;
            }
            catch (Exception)
            {
                Point p1;
                p1 = new Point();
                return p1;
            }
        }
        //计算数据第一个点后的轨迹坐标
        private int loggerValueToPointY(float limitUp, float limitDown, DataTable DT, int rowNumber, string columnsName, Point previousPoint, float middle_Y, float y_Interval)
        {
            // Starts from the previous Y, so invalid, paused or unreadable rows keep the curve
            // level.
            int yAxis = previousPoint.Y;

            try
            {
                //当前点超限或暂停时沿用前一个点的坐标，否则重新计算
                if (System.Convert.ToSingle(DT.Rows[rowNumber][columnsName]) >= limitUp | System.Convert.ToSingle(DT.Rows[rowNumber][columnsName]) <= limitDown | (bool)DT.Rows[rowNumber]["Pause"])
                {
                    yAxis = previousPoint.Y;
                }
                else
                {
                    if (columnsName == "Value1")
                    {
                        // Example with the grid from DrawFrame: start 18.3 at pixel 504 and 2.04
                        // per 0.1, so value 25.0 gives 504 - 67 × 2.04 ≈ 367.
                        yAxis = (int)(YStartAxisTemp - ((float)DT.Rows[rowNumber][columnsName] - YStartNumberTemp) / 0.1f * YAxisOneTenthTemp);
                    }
                    else if (columnsName == "Value2")
                    {
                        yAxis = (int)(YStartAxisHumi - ((float)DT.Rows[rowNumber][columnsName] - YStartNumberHumi) / 0.1f * YAxisOneTenthHumi);
                    }
                }

                return yAxis;
            }
            catch (Exception)
            {
                return previousPoint.Y;
            }
        }
        //绘制点到点
        private void drawPointToPoint(Parameters par, int rowNumber, string columnName,
            float Max, float Min, float upLimit, float downLimit,
            ref Point Point1, ref Point Point2, ref Point errorStart, ref Point errorStop, ref int erroeCount,
            Pen penNormal, Pen penUp, Pen penDown, Pen penError)
        {
            // Draws one segment and keeps the fault-run state that DrawCurve passes by reference:
            // errorStart is the last valid point, errorStop the latest invalid one, and erroeCount
            // the run length.
            try
            {
                if ((float)par.RecordDT.Rows[rowNumber][columnName] >= Max | (float)par.RecordDT.Rows[rowNumber][columnName] <= Min | (bool)par.RecordDT.Rows[rowNumber]["Pause"])
                {
                    // Invalid readings hold the previous height, so a whole run becomes one
                    // horizontal dotted line at the last valid level.
                    Point2.Y = Point1.Y;
                    errorStop = Point2;
                    erroeCount = erroeCount + 1;

                    // A run that reaches the last row is drawn here, because no valid row follows
                    // to close it.
                    if ((rowNumber == par.RecordDT.Rows.Count - 1))
                    {
                        erroeCount = 0;
                        graphCurve.DrawLine(penError, errorStart, errorStop);
                    }
                }
                else
                {
                    // The first valid row after a run closes it: the fault line is drawn, then
                    // both ends restart at this point.
                    if (erroeCount > 0)
                    {
                        erroeCount = 0;
                        graphCurve.DrawLine(penError, errorStart, errorStop);
                        errorStart = Point2;
                        errorStop = Point2;
                    }
                    else
                    {
                        // With no open run, errorStart follows the latest valid point, ready to
                        // start the next run.
                        errorStart = Point2;
                    }

                    // Alarm mode 0 on the record suppresses alarm colours for both sensors, since
                    // only this temperature field is checked.
                    if (par.AlarmModeTempValue == 0)
                    {
                        //不显示报警：全部使用正常颜色绘制
                        graphCurve.DrawLine(penNormal, Point1, Point2);
                    }
                    else
                    {
                        // Colour depends on the current row only: the segment from the previous
                        // point is coloured by where it ends.
                        if ((float)par.RecordDT.Rows[rowNumber][columnName] > upLimit)
                        {
                            //记录数为100000条时，先判断当前点是否在曲线范围内再绘制
                            if ((par.RecordDT.Rows.Count == 100000))
                            {
                                // For exactly 100000 rows, the up-alarm segment is drawn only when
                                // this test succeeds. With FirstPoint at (0,0), that means
                                // Point1.X lies between 0 and Point2.X, so a segment running
                                // leftwards is not drawn.
                                bool output = TryGetOrdinateOnVectorByAbscissa(FirstPoint, Point2, Point1.X, out var outPointIntValue);
                                if (output)
                                {
                                    graphCurve.DrawLine(penUp, Point1, Point2);
                                }

                            }
                            else
                            { //超出报警上限
                                graphCurve.DrawLine(penUp, Point1, Point2);
                            }
                        }
                        else if ((float)par.RecordDT.Rows[rowNumber][columnName] < downLimit)
                        {
                            //超出报警下限
                            graphCurve.DrawLine(penDown, Point1, Point2);
                        }
                        else
                        {
                            graphCurve.DrawLine(penNormal, Point1, Point2);
                        }
                    }
                }

                // Temperature readings whose Illumination cell equals "1" get a red dot at the
                // segment's start point.
                if (columnName == "Value1")
                {
                    if (par.RecordDT.Columns.Contains("Illumination"))
                    {
                        // Object equality with a string: only a string cell "1" matches; a numeric
                        // 1 does not.
                        if (par.RecordDT.Rows[rowNumber]["Illumination"].Equals("1"))
                        {
                            drawCircular(graphCurve, Point1.X - 1, Point1.Y - 1, Color.Red, 3, 3);
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Draws a filled circle of the given size with its top-left corner at the point. Errors
        /// are passed to Message.ShowError instead of being swallowed.
        /// </summary>
        private void drawCircular(Graphics graphics, int axisX, int axisY, Color color, int width, int height)
        {
            try
            {
                SolidBrush b = new SolidBrush(color);
                graphics.DrawEllipse(new Pen(color, 1), axisX, axisY, width, height);
                graphics.FillEllipse(b, axisX, axisY, width, height);
            }
            catch (Exception ex)
            {
                Message.ShowError(ex.Message);
            }
        }
        //横坐标的重新绘制，
        private int xAxisValue(int ID, int oldAxis)
        {
            int newAxis;

            try
            {
                // Moves the tick label left by 17 pixels for IDs of five or more digits, 12 for
                // four, 7 for three, and 5 otherwise. For example, 1234 at x 500 starts at 488.
                if ((ID >= 10000))
                {
                    newAxis = (int)(oldAxis - 17);
                }
                else if ((ID >= 1000))
                {
                    newAxis = (int)(oldAxis - 12);
                }
                else if ((ID >= 100))
                {
                    newAxis = (int)(oldAxis - 7);
                }
                else if ((ID >= 10))
                {
                    newAxis = (int)(oldAxis - 5);
                }
                else
                {
                    newAxis = (int)(oldAxis - 5);
                }

                return newAxis;
            }
            catch (Exception)
            {
                return oldAxis;
            }
        }
        //绘制报警曲线
        private void drawLmitLine(Parameters LanroVelar, float[] alarmUp, float[] alarmDown, float middle_Y, float y_Interval, Pen pen_Up, Pen pen_Down, float kedu)
        {
            // Draws the record's enabled static temperature limits as solid lines across the box,
            // with their values on the left. It uses the grid anchors from DrawFrame, so DrawFrame
            // must have run. UpperLimitTempDSC and LowerLimitTempDSC must be at least as long as
            // the arrays walked.
            try
            {
                int mini_y_location_Up = (int)(GraphWidth * 0.05);//绘制报警线的起始 X 坐标点
                int mini_y_Axis_Up = 0;
                int mini_y_location_Down = (int)(GraphWidth * 0.9);//绘制报警线的起始 X 坐标点
                int mini_y_Axis_Down = 0;

                //绘制报警上限
                for (int i = 0; i < alarmUp.Length; i++)
                {
                    // Limits marked Default.NotApplicable are skipped before the value check.
                    if (LanroVelar.UpperLimitTempDSC[i] == Default.NotApplicable) { continue; }
                    if (alarmUp[i] != ErrorValue)
                    {
                        //当报警上线超过一定范围是不进行绘制的
                        int Y_Location = (int)(YStartAxisTemp - (alarmUp[i] - YStartNumberTemp) / 0.1f * YAxisOneTenthTemp);
                        if (Y_Location > (int)(GraphHeight * 0.1) - 5 && Y_Location < (int)(GraphHeight * 0.9) + 5)
                        {
                            // Placed on the grid like the curve points; limits outside the frame
                            // are not drawn.
                            graphFrame.DrawLine(pen_Up, (int)(GraphWidth * 0.05), Y_Location, (int)(GraphWidth * 0.95), Y_Location);

                            if (alarmUp[i] >= 0)
                            {
                                // Labels sit 5 pixels above the line, right-aligned 12 pixels left
                                // of the box.
                                graphFrame.DrawString(alarmUp[i].ToString("0.0"), FrameFont, pen_Up.Brush, (int)(GraphWidth * 0.05) - 12, Y_Location - 5, FrameDescFormat);
                            }
                            else
                            {
                                string value_Show = "-" + Math.Abs(alarmUp[i]).ToString("0.0");
                                graphFrame.DrawString(value_Show, FrameFont, pen_Up.Brush, (int)(GraphWidth * 0.05) - 12, Y_Location - 5, FrameDescFormat);
                            }
                        }

                        //报警上限线的纵坐标，超出范围时取边框位置
                        if (i == 0)
                        {
                            if (alarmUp[i] > (float)(middle_Y - 40 * y_Interval) & alarmUp[i] < middle_Y + 40 * y_Interval)
                            {
                                mini_y_Axis_Up = (int)((50 + (middle_Y - alarmUp[i]) / y_Interval) * bmpFrame.Height / 100);
                            }
                            else if (alarmUp[i] < (float)(middle_Y - 40 * y_Interval))
                            {
                                mini_y_Axis_Up = (int)(GraphHeight * 0.9) + 5;
                            }
                            else if (alarmUp[i] > (float)(middle_Y + 40 * y_Interval))
                            {
                                mini_y_Axis_Up = (int)(GraphHeight * 0.1) - 5;
                            }
                        }
                    }
                }

                //绘制报警下限
                for (int i = 0; i < alarmDown.Length - 1; i++)
                {
                    //未启用的不绘制
                    if (LanroVelar.LowerLimitTempDSC[i] == Default.NotApplicable) { continue; }
                    if (alarmDown[i] != ErrorValue)//判断报警下限是否被开启
                    {
                        //当报警下限超过一定范围是不进行绘制的
                        int Y_Location = (int)(YStartAxisTemp - (alarmDown[i] - YStartNumberTemp) / 0.1f * YAxisOneTenthTemp);
                        if (Y_Location > (int)(GraphHeight * 0.1) - 5 && Y_Location < (int)(GraphHeight * 0.9) + 5)
                        {
                            graphFrame.DrawLine(pen_Down, (int)(GraphWidth * 0.05), Y_Location, (int)(GraphWidth * 0.95), Y_Location);

                            if (alarmDown[i] >= 0)
                            {
                                graphFrame.DrawString(alarmDown[i].ToString("0.0"), FrameFont, pen_Down.Brush, (int)(GraphWidth * 0.05) - 12, Y_Location - 5, FrameDescFormat);
                            }
                            else
                            {
                                string value_Show = "-" + Math.Abs(alarmDown[i]).ToString("0.0");
                                graphFrame.DrawString(value_Show, FrameFont, pen_Down.Brush, (int)(GraphWidth * 0.05) - 12, Y_Location - 5, FrameDescFormat);
                            }
                        }

                        //报警下限线与上限线的纵向距离，超出范围时取边框位置
                        if (i == 0)
                        {
                            if (alarmDown[i] > (float)(middle_Y - 40 * y_Interval) & alarmDown[i] < middle_Y + 40 * y_Interval)
                            {
                                mini_y_Axis_Down = (int)((50 + (middle_Y - alarmDown[i]) / y_Interval) * bmpFrame.Height / 100) - mini_y_Axis_Up;
                            }
                            else if (alarmDown[i] < (float)(middle_Y - 40 * y_Interval))
                            {
                                mini_y_Axis_Down = (int)(GraphHeight * 0.9) + 5 - mini_y_Axis_Up;
                            }
                            else if (alarmDown[i] > (float)(middle_Y + 40 * y_Interval))
                            {
                                mini_y_Axis_Down = (int)(GraphHeight * 0.1) - 5 - mini_y_Axis_Up;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 设置曲线图例
        /// </summary>
        /// <param name="curveColor">要标记的颜色</param>
        /// <param name="curStr">要显示的文字</param>
        /// <param name="lbTxt">目标</param>
        private void dispalyCurveColor(Color curveColor, string curStr, LableAndText lbTxt)
        {
            // DrawGraph calls this for record i with CurvePen i's colour and the record's serial
            // number. It sets the entry's colour and text, then makes it visible.
            lbTxt.CurveColour = curveColor;
            lbTxt.CurveText = curStr;
            lbTxt.Visible = true;
        }

        /// <summary>
        /// 通过横坐标在曲线上找到对应的纵坐标值
        /// </summary>
        /// <param name="start">坐标轴起点</param>
        /// <param name="end">坐标轴终点</param>
        /// <param name="abscissa">指定横坐标值</param>
        /// <param name="ordinate">返回纵坐标值</param>
        private bool TryGetOrdinateOnVectorByAbscissa(Point start, Point end, int abscissa, out int ordinate)
        {
            // Reports whether abscissa lies within the X extent of the segment from start to end,
            // in either direction, and if so gives an ordinate. Equal X values fail both tests and
            // return false, which also avoids a division by zero.
            ordinate = default;

            bool notVertical = start.X < end.X && abscissa >= start.X && abscissa <= end.X;
            //起点在终点右侧的线段
            bool isVertical = start.X > end.X && abscissa <= start.X && abscissa >= end.X;

            if (notVertical || isVertical)
            {
                // Integer division: with start.X 0, end.X 100 and abscissa 40, intervalByX is 0
                // and the ordinate is start.Y. Only an abscissa equal to end.X gives 1 and end.Y.
                int intervalByX = (abscissa - start.X) / (end.X - start.X);
                int deltaY = end.Y - start.Y;
                int intervalByY = deltaY * intervalByX + start.Y;
                ordinate = intervalByY;
                return true;
            }
            else
            {
                return false;
            }

        }

        #endregion

        /// <summary>
        /// The ten legend entries from the constructor; index i belongs to record i.
        /// </summary>
        private List<LableAndText> lbtxt_C;
        /// <summary>
        /// ID window read by the zoom branch of GetCruveParamete.
        /// </summary>
        private int selectedStartID;
        private int selectedStopID;
        private int selectedRecordTotal;
    }
}
