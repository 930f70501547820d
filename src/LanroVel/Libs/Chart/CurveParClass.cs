/*
 * Holds the drawing settings for a temperature and humidity chart. These cover pens for up to ten
 * curves; pens for normal, alarm, error, mark and pause points; pens for the frame, notes and axis
 * lines; and the font, formats, axis ranges and summary values of the records shown. The
 * constructor fills the styles with defaults, and other code reads or replaces them through the
 * properties; nothing here draws. Several pens take their color from another pen at construction,
 * so the color is copied once and does not follow later changes to the source pen. Reference
 * properties the constructor leaves unset, such as MasterPicture, the two lists and
 * ImmediateRecord, stay null until a caller assigns them.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System;
using LanroVel.Models;
using System.Drawing.Drawing2D;
namespace LanroVel.Libs.Chart
{
    /// <summary>
    /// 曲线参数设置类
    /// </summary>
    public class CurveParClass
    {
        /// <summary>
        /// Static and writable, so it is shared by every instance. Its default of 10 matches the
        /// ten properties CurvePen1 to CurvePen10.
        /// </summary>
        public static int CurveMaxNumber = 10;

        public CurveParClass()
        {
            // Each curve pen gets its own color at width 1, so up to ten curves drawn together can
            // be told apart.
            CurvePen1 = new Pen(Color.Black, 1);
            CurvePen2 = new Pen(Color.Green, 1);
            CurvePen3 = new Pen(Color.YellowGreen, 1);
            CurvePen4 = new Pen(Color.Purple, 1);
            CurvePen5 = new Pen(Color.Brown, 1);
            CurvePen6 = new Pen(Color.LightSalmon, 1);
            CurvePen7 = new Pen(Color.BlueViolet, 1);
            CurvePen8 = new Pen(Color.Olive, 1);
            CurvePen9 = new Pen(Color.SteelBlue, 1);
            CurvePen10 = new Pen(Color.Khaki, 1);

            NormalTemPen = new Pen(Color.Black, 1);
            NormalHumPen = new Pen(Color.Green, 1);
            // The alarm pens are 1.5 wide and the error pen is 2 wide, so those points stand out
            // against the width-1 normal curve pens.
            AlarmUpTemPen = new Pen(Color.Red, 1.5f);
            AlarmDownTemPen = new Pen(Color.DodgerBlue, 1.5f);
            AlarmUpHumPen = new Pen(Color.DarkRed, 1.5f);
            AlarmDownHumPen = new Pen(Color.DarkBlue, 1.5f);
            ErrorPen = new Pen(Color.DarkGray, 2);
            MarkPen = new Pen(Color.LimeGreen, 1);
            PausePen = new Pen(Color.DarkGray, 1);
            FrameFont = new Font("Arial", 8.0f);
            // FramePen and FrameDescPen are separate Pen objects. FrameDescPen only copies
            // FramePen's color, so replacing FramePen later leaves the description pen black.
            FramePen = new Pen(Color.Black, 5);
            FrameDescPen = new Pen(FramePen.Color, 5);
            // Each note pen copies the color of its matching curve pen at width 5. Several of
            // these pens are assigned again further down, and the value left when the constructor
            // ends is the last assignment.
            NormalNoteTemPen = new Pen(NormalTemPen.Color, 5);
            AlarmUpNoteTemPen = new Pen(AlarmUpTemPen.Color, 5);
            AlarmDownNoteTemPen = new Pen(AlarmDownTemPen.Color, 5);
            AlarmUpNoteHumPen = new Pen(AlarmUpHumPen.Color, 5);
            AlarmDownNoteHumPen = new Pen(AlarmDownHumPen.Color, 5);
            AlarmUpNoteTemPen = new Pen(ErrorPen.Color, 5);
            BreakLine = new Pen(NormalTemPen.Color, 6);
            BackGroundColor = Color.White;
            // This is a fully opaque light gray pen, with all three channels at 185, drawn dashed.
            // Changing DashStyle or Color on it affects every line drawn with this pen.
            DottedLineYAxis = new Pen(Color.FromArgb(255, 185, 185, 185), 1);
            DottedLineYAxis.DashStyle = DashStyle.Dash;

            // BreakLine ends up as a width-1 pen in FramePen's color. The width-6 pen created for
            // it earlier in the constructor is replaced here.
            BreakLine = new Pen(FramePen.Color, 1.0f);
            MarkDescPen = new Pen(MarkPen.Color, 6);
            FrameDescPen = new Pen(FramePen.Color, 5);
            NormalNoteTemPen = new Pen(NormalTemPen.Color, 5);
            AlarmUpNoteTemPen = new Pen(AlarmUpTemPen.Color, 5);
            AlarmDownNoteTemPen = new Pen(AlarmDownTemPen.Color, 5);
            AlarmUpNoteHumPen = new Pen(AlarmUpHumPen.Color, 5);
            AlarmDownNoteHumPen = new Pen(AlarmDownHumPen.Color, 5);
            ErrorNotePen = new Pen(ErrorPen.Color, 5);
            // These are .NET custom format patterns: a four-digit year, month and day joined by
            // hyphens, and 24-hour time with seconds.
            DateFormat = "yyyy-MM-dd";
            TimeFormat = "HH:mm:ss";
            ErrorPen = new Pen(Color.DarkGray, 2);
            MarkDisable = false;
            export = false;

            CurveShowType = 0;//默认0:温度曲线 1:湿度curve
            // Text drawn with this format is laid out right to left.
            FrameDescFormat = new StringFormat(StringFormatFlags.DirectionRightToLeft);
            MarkDescTem = new Pen(Color.Black, 6);
            MarkDescHum = new Pen(Color.Green, 6);

            //画刻度，均等分6份
            YAxisSeparateNumbre = 6;
            // Both ranges default to 0 through 100. Split into the six equal parts set just above,
            // each part spans 100 / 6, about 16.67 units.
            UpRangeTem = 100;
            DownRangeTem = 0;
            UpRangeHum = 100;
            DownRangeHum = 0;

            // AlarmLineUPPen and AlarmUpTemPen refer to the same Pen object, not to copies.
            // Setting DashStyle here therefore also dashes AlarmUpTemPen, and the next two lines
            // do the same to AlarmDownTemPen.
            AlarmLineUPPen = AlarmUpTemPen;
            AlarmLineUPPen.DashStyle = DashStyle.Dash;
            AlarmLineDownPen = AlarmDownTemPen;
            AlarmLineDownPen.DashStyle = DashStyle.Dash;

            // These are the defaults for the three float settings declared near the end of the
            // class. Nothing in this class compares data against them.
            ErrorTempNegative = -100;
            USBTempVAL = -101;
            LowDataVAL = 111;//19.11.22 add Designate the low temperature field
            TemUnit = "C";
        }

        /// <summary>
        /// 曲线区域
        /// </summary>
        public PictureBox MasterPicture
        {
            get; set;
        }

        /// <summary>
        /// 探头模式
        /// </summary>
        public string ProbeMode
        {
            get; set;
        }

        /// <summary>
        /// 曲线是否显示
        /// </summary>
        public List<bool> CurveDisplayState
        {
            // Holds one flag per curve. It is null until assigned, so it must be set before any
            // code indexes into it.
            get; set;
        }
        /// <summary>
        /// 记录的最大温度
        /// </summary>
        public float MaxTem
        {
            get; set;
        }

        /// <summary>
        /// 记录的最小温度
        /// </summary>
        public float MinTem
        {
            get; set;
        }

        /// <summary>
        /// 记录的平均温度
        /// </summary>
        public float AverageTem
        {
            get; set;
        }
        /// <summary>
        /// 记录的最大湿度
        /// </summary>
        public float MaxHum
        {
            get; set;
        }

        /// <summary>
        /// 记录的最小湿度
        /// </summary>
        public float MinHum
        {
            get; set;
        }

        /// <summary>
        /// 记录的平均湿度
        /// </summary>
        public float AverageHum
        {
            get; set;
        }

        /// <summary>
        /// 总数据个数
        /// </summary>
        public int Int_dataCount
        {
            get; set;
        }

        /// <summary>
        /// 曲线的起始时间
        /// </summary>
        public DateTime Dt_beginTime
        {
            get; set;
        }

        /// <summary>
        /// 曲线的结束时间
        /// </summary>
        public DateTime Dt_endTime
        {
            get; set;
        }

        /// <summary>
        /// 记录间隔
        /// </summary>
        public int ContinuousWork
        {
            get; set;
        }

        /// <summary>
        /// 用作标记的点
        /// </summary>
        public List<Record> MarkRecordList
        {
            // Null until a caller assigns it, because the constructor does not create the list.
            get; set;
        }
        public int ProbeModeHum { get; set; }
        /// <summary>
        /// The constructor does not set it, so it starts at the int default of 0.
        /// </summary>
        public int XAxisStyle { get; set; }
        public int CurveShowType { get; set; }
        #region 曲线的表达样式
        public Pen CurvePen1 { get; set; }
        public Pen CurvePen2 { get; set; }
        public Pen CurvePen3 { get; set; }
        public Pen CurvePen4 { get; set; }
        public Pen CurvePen5 { get; set; }
        public Pen CurvePen6 { get; set; }
        public Pen CurvePen7 { get; set; }
        public Pen CurvePen8 { get; set; }
        public Pen CurvePen9 { get; set; }
        public Pen CurvePen10 { get; set; }

        public Pen NormalTemPen { get; set; }

        public Pen NormalHumPen { get; set; }

        /// <summary>
        /// After construction this is the same object as AlarmLineUPPen, so it is dashed, and any
        /// change to its Color or DashStyle shows on both.
        /// </summary>
        public Pen AlarmUpTemPen { get; set; }

        /// <summary>
        /// After construction this is the same object as AlarmLineDownPen, so it shares that pen's
        /// dashed style and any later change to either.
        /// </summary>
        public Pen AlarmDownTemPen { get; set; }

        public Pen AlarmUpHumPen { get; set; }

        public Pen AlarmDownHumPen { get; set; }

        public Pen ErrorPen {
            get; set;
        }

        public Pen MarkPen {
            get; set;
        }
        /// <summary>
        /// 标记点文字的画笔
        /// </summary>
        public Pen MarkDescPen
        {
            get; set;
        }
        /// <summary>
        /// 是否画标记点
        /// </summary>
        public bool MarkDisable
        {
            get; set;
        }

        public Pen PausePen {
            get; set;
        }
        #endregion

        #region 外框属性设置
        public Font FrameFont {
            get; set;
        }

        public Pen FramePen {
            get; set;
        }

        /// <summary>
        /// 外框标题的画笔
        /// </summary>
        public Pen FrameDescPen
        {
            get; set;
        }

        /// <summary>
        /// 外框标题的格式器
        /// </summary>
        public StringFormat FrameDescFormat
        {
            get; set;
        }

        #endregion

        #region 记录备注属性

        /// <summary>
        /// 记录备注里 温度正常的点
        /// </summary>
        public Pen NormalNoteTemPen
        {
            get; set;
        }

        public Pen NormalNoteHumPen { get; set; }

        /// <summary>
        /// 记录备注里 温度上限报警的点
        /// </summary>
        public Pen AlarmUpNoteTemPen
        {
            get; set;
        }

        /// <summary>
        /// 记录备注里 温度下限报警的点
        /// </summary>
        public Pen AlarmDownNoteTemPen
        {
            get; set;
        }

        /// <summary>
        /// 记录备注里 湿度上限报警的点
        /// </summary>
        public Pen AlarmUpNoteHumPen
        {
            get; set;
        }

        /// <summary>
        /// 记录备注里 湿度下限报警的点
        /// </summary>
        public Pen AlarmDownNoteHumPen
        {
            get; set;
        }
        /// <summary>
        /// 记录备注里 错误的点
        /// </summary>
        public Pen ErrorNotePen
        {
            get; set;
        }

        public Pen MarkDescTem { get; set; }

        public Pen MarkDescHum { get; set; }
        #endregion

        /// <summary>
        /// 设置曲线标尺背景颜色(默认白色)
        /// </summary>
        public Color BackGroundColor
        {
            get; set;
        }

        /// <summary>
        /// 曲线标尺
        /// </summary>
        public Pen DottedLineYAxis
        {
            get; set;
        }

        /// <summary>
        /// 曲线时间轴虚线
        /// </summary>
        public Pen BreakLine
        {
            get; set;
        }

        /// <summary>
        /// 日期格式：yyyy-MM-dd yyyy/MM/dd dd-MM-yyyy dd/MM/yyyy MM-dd-yyyy MM/dd/yyyy
        /// </summary>
        public string DateFormat
        {
            get; set;
        }

        /// <summary>
        /// 时间格式：tt hh:mm:ss HH:mm:ss
        /// </summary>
        public string TimeFormat
        {
            get; set;
        }

        public Record ImmediateRecord {
            get; set;
        }

        public bool export {
            get; set;
        }

        public int YAxisSeparateNumbre {
            get; set;
        }

        public float UpRangeTem {
            get; set;
        }

        public float DownRangeTem {
            get; set;
        }

        public float UpRangeHum {
            get; set;
        }

        public float DownRangeHum {
            get; set;
        }

        /// <summary>
        /// 上限报警线画笔
        /// </summary>
        public Pen AlarmLineUPPen {
            get; set;
        }

        /// <summary>
        /// 下限报警线画笔
        /// </summary>
        public Pen AlarmLineDownPen {
            get; set;
        }

        public float ErrorTempNegative {
            get;set;
        }

        /// <summary>
        /// USB数据线的差值
        /// </summary>
        public float USBTempVAL {
            get; set;
        }

        /// <summary>
        /// 19.11.22 180多值以上为无效数据的报警差值
        /// </summary>
        public float LowDataVAL {
            get; set;
        }

        public string TemUnit {
            get; set;
        }
    }
}
