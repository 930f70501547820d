/*
 * Holds the drawing settings and summary values for a temperature and humidity curve chart in one
 * mutable object. It carries pens for up to ten curves and pens for normal, alarm, error, mark and
 * pause states, plus frame text settings, axis ranges, date and time formats and marker values.
 * The constructor fills the style defaults. Data members such as the statistics, the record lists
 * and the picture box are left for callers to assign. No method here draws anything, so the object
 * only carries state between the code that sets it and the code that paints with it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using NLog;
using tempbase2;
using tempbase2.Models;

namespace tempbase2.Libs.Chart
{
    public class CurveParClass
    {
        /// <summary>
        /// Pens built from another pen's Color copy only the colour value, since Color is a struct,
        /// so replacing NormalTemPen afterwards leaves NormalNoteTemPen and the other note pens
        /// unchanged; widths are set per pen, e.g. the note pens are 5 wide while their source pens
        /// are 1 or 1.5 wide.
        /// </summary>
        public CurveParClass()
        {
            // Ten curve pens, one per slot up to CurveMaxNumber, all 1 pixel wide so that only the
            // colour tells curves apart.
            CurvePen1 = new Pen(Color.Black, 1f);
            CurvePen2 = new Pen(Color.Green, 1f);
            CurvePen3 = new Pen(Color.YellowGreen, 1f);
            CurvePen4 = new Pen(Color.Purple, 1f);
            CurvePen5 = new Pen(Color.Brown, 1f);
            CurvePen6 = new Pen(Color.LightSalmon, 1f);
            CurvePen7 = new Pen(Color.BlueViolet, 1f);
            CurvePen8 = new Pen(Color.Olive, 1f);
            CurvePen9 = new Pen(Color.SteelBlue, 1f);
            CurvePen10 = new Pen(Color.Khaki, 1f);

            NormalTemPen = new Pen(Color.Black, 1f);
            NormalHumPen = new Pen(Color.Green, 1f);
            // Alarm pens are 1.5 and the error pen 2 wide, so alarm and error segments draw
            // heavier than the 1-wide normal lines.
            AlarmUpTemPen = new Pen(Color.Red, 1.5f);
            AlarmDownTemPen = new Pen(Color.DodgerBlue, 1.5f);
            AlarmUpHumPen = new Pen(Color.DarkRed, 1.5f);
            AlarmDownHumPen = new Pen(Color.DarkBlue, 1.5f);
            ErrorPen = new Pen(Color.DarkGray, 2f);
            MarkPen = new Pen(Color.LimeGreen, 1f);
            PausePen = new Pen(Color.DarkGray, 1f);

            FrameFont = new Font("Arial", 8f);
            FramePen = new Pen(Color.Black, 5f);
            FrameDescPen = new Pen(FramePen.Color, 5f);

            NormalNoteTemPen = new Pen(NormalTemPen.Color, 5f);
            AlarmUpNoteTemPen = new Pen(AlarmUpTemPen.Color, 5f);
            AlarmDownNoteTemPen = new Pen(AlarmDownTemPen.Color, 5f);
            AlarmUpNoteHumPen = new Pen(AlarmUpHumPen.Color, 5f);
            AlarmDownNoteHumPen = new Pen(AlarmDownHumPen.Color, 5f);
            AlarmUpNoteTemPen = new Pen(ErrorPen.Color, 5f);
            BreakLine = new Pen(NormalTemPen.Color, 6f);

            BackGroundColor = Color.White;
            // Fully opaque light grey (alpha 255, each colour channel 185), then switched to a
            // dashed style.
            DottedLineYAxis = new Pen(Color.FromArgb(255, 185, 185, 185), 1f);
            DottedLineYAxis.DashStyle = DashStyle.Dash;
            BreakLine = new Pen(FramePen.Color, 1f);
            MarkDescPen = new Pen(MarkPen.Color, 6f);
            FrameDescPen = new Pen(FramePen.Color, 5f);

            NormalNoteTemPen = new Pen(NormalTemPen.Color, 5f);
            AlarmUpNoteTemPen = new Pen(AlarmUpTemPen.Color, 5f);
            AlarmDownNoteTemPen = new Pen(AlarmDownTemPen.Color, 5f);
            AlarmUpNoteHumPen = new Pen(AlarmUpHumPen.Color, 5f);
            AlarmDownNoteHumPen = new Pen(AlarmDownHumPen.Color, 5f);
            ErrorNotePen = new Pen(ErrorPen.Color, 5f);

            // These are .NET custom format strings: yyyy-MM-dd gives a zero-padded year-month-day,
            // and HH:mm:ss a 24-hour time with zero-padded fields.
            DateFormat = "yyyy-MM-dd";
            TimeFormat = "HH:mm:ss";

            ErrorPen = new Pen(Color.DarkGray, 2f);
            MarkDisable = false;
            export = false;

            CurveShowType = 0;

            // Right-to-left direction makes strings drawn with this format run from the right edge
            // of their layout rectangle.
            FrameDescFormat = new StringFormat(StringFormatFlags.DirectionRightToLeft);

            MarkDescTem = new Pen(Color.Black, 6f);
            MarkDescHum = new Pen(Color.Green, 6f);

            // Dividing the default 0 to 100 range into six equal parts gives steps of about 16.67
            // units each.
            YAxisSeparateNumbre = 6;
            UpRangeTem = 100;
            DownRangeTem = 0;
            UpRangeHum = 100;
            DownRangeHum = 0;

            AlarmLineUPPen = AlarmUpTemPen;
            AlarmLineUPPen.DashStyle = DashStyle.Dash;
            AlarmLineDownPen = AlarmDownTemPen;
            AlarmLineDownPen.DashStyle = DashStyle.Dash;

            // The defaults -100 and -101 lie below, and 111 above, the default 0 to 100 ranges set
            // just before.
            ErrorTempNegative = -100;
            USBTempVAL = -101;
            LowDataVAL = 111;
            TemUnit = "C";
        }

        /// <summary>
        /// Static and not const, so it is shared by every instance and a change made anywhere
        /// affects them all.
        /// </summary>
        public static int CurveMaxNumber = 10;
        public PictureBox MasterPicture{get;set;}
        public string ProbeMode { get; set; }
        /// <summary>
        /// Not set by the constructor, so it stays null until a caller assigns a list.
        /// </summary>
        public List<bool> CurveDisplayState { get; set; }

        /// <summary>
        /// The statistics and the time span are not set by the constructor; they start at 0 and
        /// DateTime.MinValue until a caller fills them.
        /// </summary>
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
        /// <summary>
        /// Null until assigned, like CurveDisplayState and MasterPicture.
        /// </summary>
        public List<Record> MarkRecordList { get; set; }
        public int ProbeModeHum { get; set; }
        public int XAxisStyle { get; set; }
        public int CurveShowType { get; set; }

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
        public Pen AlarmUpTemPen { get; set; }
        public Pen AlarmDownTemPen { get; set; }
        public Pen AlarmUpHumPen { get; set; }
        public Pen AlarmDownHumPen { get; set; }
        public Pen ErrorPen { get; set; }
        public Pen MarkPen { get; set; }
        public Pen MarkDescPen { get; set; }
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
        public Pen MarkDescTem { get; set; }
        public Pen MarkDescHum { get; set; }



        public Font FrameFont { get; set; }
        public Pen FramePen { get; set; }
        public StringFormat FrameDescFormat { get; set; }

        public Color BackGroundColor { get; set; }

        public Pen DottedLineYAxis { get; set; }
        public Pen BreakLine { get; set; }
        public string DateFormat { get; set; }
        public string TimeFormat { get; set; }

        public Record ImmediateRecord { get; set; }
        public bool export { get; set; }

        /// <summary>
        /// y轴等分数
        /// </summary>
        public int YAxisSeparateNumbre { get; set; }

        public float UpRangeTem { get; set; }
        public float DownRangeTem { get; set; }
        public float UpRangeHum { get; set; }
        public float DownRangeHum { get; set; }

        public Pen AlarmLineUPPen { get; set; }
        public Pen AlarmLineDownPen { get; set; }
        //error temp -100  ;
        public float ErrorTempNegative { get; set; }
        public float USBTempVAL { get; set; }
        public float LowDataVAL { get; set; }


        //C or F
        public string TemUnit { get; set; }
    }
}
