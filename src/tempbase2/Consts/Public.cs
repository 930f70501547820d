/*
 * Collects program-wide state and small helpers shared across forms. This covers channel names and
 * units, login, upload and e-mail settings, file paths, unit and time conversions, and parsing of
 * alarm-limit text. Every field is static, so a change made by one form is seen by all the others.
 * When the limit text is blank, the alarm-limit helpers return the record's own "unused" limit
 * values. That is how an absent limit is represented.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using tempbase2.Conf;
using tempbase2.Models;

namespace tempbase2.Consts
{
    /// <summary>
    /// 全局状态与公用方法
    /// </summary>
    public static partial class Public
    {
        #region 通道名称与单位
        public static string Sensor1Unit = "°C";
        public static string Sensor2Unit = "%RH";
        /// <summary>
        /// T._ runs once, when the class is first initialised. A later change of UI language does
        /// not by itself retranslate these two names.
        /// </summary>
        public static string Sensor1Name = T._("温度");
        public static string Sensor2Name = T._("湿度");
        #endregion

        #region 容量
        public const int MEMORY_NUM_TEN_THSD = 10000;
        public const int MEMORY_NUM_SIXTEEN_THSD = 16000;
        public const int MEMORY_NUM_THIRTYTWO_THSD = 32000;
        public const int MEMORY_NUM_SIXTY_THSD = 60000;
        #endregion

        /// <summary>
        /// 报警模式：0 不报警，1 单级，2 多级
        /// </summary>
        [Flags]
        public enum AlarmModeTHConverter
        {
            /// <summary>
            /// Open and Above share the value 1, so converting 1 to a name may yield either one.
            /// Because of [Flags], Above | Below gives 3.
            /// </summary>
            Close = 0,
            Open = 1,
            Above = 1,
            Below = 2
        }

        #region 运行状态
        public static bool EnableFDAModule = false;
        public static bool EnableUploadCloud = false;
        public static bool IsUpdating = false;
        public static bool IsQuickSetMode = false;
        public static USBParameters QuickSetParms;
        public static User LoginUser;
        public static Email generalEmail;
        public static UploadConf uploadConf = new UploadConf();
        #endregion

        #region 路径
        public static string DBFilePath
        {
            // The path is built on each read, so changing Segment.DBPath at run time also moves
            // the database path.
            get { return Path.Combine(Segment.DBPath, "data.db3"); }
        }

        /// <summary>
        /// Fixed once from the base directory when the class initialises. Segment.Read and
        /// Segment.Write both use it.
        /// </summary>
        public static string SysConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "System.xml");
        #endregion

        #region 无报警限的值
        /// <summary>
        /// These four return the value a record uses to mean a channel has no upper or lower limit.
        /// The ToSingle helpers below return the same values for blank text.
        /// </summary>
        public static float UnsedUpperSensor1(Parameters p)
        {
            return p.UnsedUpperSensor1;
        }

        public static float UnsedLowerSensor1(Parameters p)
        {
            return p.UnsedLowerSensor1;
        }

        public static float UnsedUpperSensor2(Parameters p)
        {
            return p.UnsedUpperSensor2;
        }

        public static float UnsedLowerSensor2(Parameters p)
        {
            return p.UnsedLowerSensor2;
        }
        #endregion

        /// <summary>
        /// 记录表：Id、num、Time、Value1..4、Mark、Pause、Stop、Illumination、Vibration
        /// </summary>
        public static DataTable CreateTable()
        {
            // Other code reads these columns by name; Curve, for example, looks up Time, Value1
            // and Value2. Renaming a column breaks those readers.
            DataTable dt = new DataTable("Records");
            dt.Columns.Add("Id", typeof(int));
            dt.Columns.Add("num", typeof(int));
            dt.Columns.Add("Time", typeof(DateTime));
            dt.Columns.Add("Value1", typeof(float));
            dt.Columns.Add("Value2", typeof(float));
            dt.Columns.Add("Value3", typeof(float));
            dt.Columns.Add("Value4", typeof(float));
            dt.Columns.Add("Mark", typeof(bool));
            dt.Columns.Add("Pause", typeof(bool));
            dt.Columns.Add("Stop", typeof(bool));
            dt.Columns.Add("Illumination", typeof(string));
            dt.Columns.Add("Vibration", typeof(string));
            return dt;
        }

        /// <summary>
        /// 秒数转成 "1D 2H 3M 4S"；full 为 false 时省略前面为 0 的单位
        /// </summary>
        public static string TimeToString(long seconds, bool full)
        {
            // 90061 seconds gives d = 1, h = 1, m = 1 and s = 1, which prints "1D 1H 1M 1S". 3725
            // seconds with full set to false gives "1H 2M 5S".
            long d = seconds / 86400, h = seconds % 86400 / 3600, m = seconds % 3600 / 60, s = seconds % 60;
            // A nonzero day count forces the full form, so inner zeros are kept: 86400 gives "1D
            // 0H 0M 0S".
            if (full || d > 0)
            {
                return string.Format("{0}D {1}H {2}M {3}S", d, h, m, s);
            }
            if (h > 0)
            {
                return string.Format("{0}H {1}M {2}S", h, m, s);
            }
            if (m > 0)
            {
                return string.Format("{0}M {1}S", m, s);
            }
            return string.Format("{0}S", s);
        }

        /// <summary>
        /// 电脑时区名中 "(" 与 ")" 之间的部分："(UTC+08:00) Beijing" 为 "UTC+08:00"；没有括号的名字（如 Mono）原样返回
        /// </summary>
        public static string LocalTimeZoneName()
        {
            // Appending ")" lets IndexOf find a closing bracket even when the name has none. For
            // "Pacific", "(" is not found (-1) and the added ")" is at 7, so Substring(0, 7)
            // returns "Pacific".
            string name = TimeZoneInfo.Local.DisplayName + ")";
            return name.Substring(name.IndexOf("(") + 1, name.IndexOf(")") - name.IndexOf("(") - 1);
        }

        public static float Round(double value, int digits)
        {
            // AwayFromZero rounds halves away from zero. At one digit, 2.25 becomes 2.3 and -2.25
            // becomes -2.3, where the default banker's rounding would give 2.2.
            return (float)Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 小时数转成设备的启动延时单位（10 秒）
        /// </summary>
        public static int GetSecondsByHourDesc(string hours)
        {
            // The device counts the start delay in 10-second steps, so one hour is 3600 / 10 = 360
            // steps, and "2" gives 720. Text that is not a whole number throws a FormatException.
            return Convert.ToInt32(hours) * 360;
        }

        /// <summary>
        /// COM 设备温度单位值 19 为华氏度
        /// </summary>
        public const int FahrenheitUnitValue = 19;

        public static float TempValueCToF(float value, int unitVal)
        {
            // The value is converted only when unitVal is 19; any other unit returns it unchanged.
            // For example, 25 becomes 25 * 9 / 5 + 32 = 77.
            return unitVal == FahrenheitUnitValue ? Round(value * 9 / 5 + 32, 1) : value;
        }

        public static float TempValueFToC(float value, int unitVal)
        {
            // This is the inverse of TempValueCToF and is also rounded to one decimal: 77 gives
            // (77 - 32) * 5 / 9 = 25.
            return unitVal == FahrenheitUnitValue ? Round((value - 32) * 5 / 9, 1) : value;
        }

        #region 报警限文本转换，空文本为无报警限
        public static float UpperTempTxtToSingle(TextBox box, Parameters p)
        {
            return UpperTempToSingle(box.Text, p);
        }

        public static float LowerTempTxtToSingle(TextBox box, Parameters p)
        {
            return LowerTempToSingle(box.Text, p);
        }

        public static float UpperHumiTxtToSingle(TextBox box, Parameters p)
        {
            return UpperHumiToSingle(box.Text, p);
        }

        public static float LowerHumiTxtToSingle(TextBox box, Parameters p)
        {
            return LowerHumiToSingle(box.Text, p);
        }

        /// <summary>
        /// Non-blank text is trimmed and parsed with the current culture's number format. Text that
        /// does not parse throws a FormatException.
        /// </summary>
        public static float UpperTempToSingle(string text, Parameters p)
        {
            return string.IsNullOrWhiteSpace(text) ? p.UnsedUpperSensor1 : Convert.ToSingle(text.Trim());
        }

        public static float LowerTempToSingle(string text, Parameters p)
        {
            return string.IsNullOrWhiteSpace(text) ? p.UnsedLowerSensor1 : Convert.ToSingle(text.Trim());
        }

        public static float UpperHumiToSingle(string text, Parameters p)
        {
            return string.IsNullOrWhiteSpace(text) ? p.UnsedUpperSensor2 : Convert.ToSingle(text.Trim());
        }

        public static float LowerHumiToSingle(string text, Parameters p)
        {
            return string.IsNullOrWhiteSpace(text) ? p.UnsedLowerSensor2 : Convert.ToSingle(text.Trim());
        }
        #endregion

        public static bool ContainProperty(object o, string name)
        {
            // Looks only at public properties of the object's runtime type. A null object gives
            // false.
            return o != null && o.GetType().GetProperty(name) != null;
        }

        /// <summary>
        /// 按时区说明（"UTC +08:00"）把 UTC 时间换成该时区的时间
        /// </summary>
        public static DateTime CalculateTimeZoneTime(string timeZoneDesc, DateTime utcNow)
        {
            // The pattern takes the first sign followed by h:mm. "UTC +08:00" yields +, 8 and 00,
            // so eight hours are added; "UTC -05:30" subtracts 5 h 30 m. Null, or text with no
            // such part, returns utcNow unchanged.
            Match m = Regex.Match(timeZoneDesc ?? "", @"([+-])(\d{1,2}):(\d{2})");
            if (!m.Success)
            {
                return utcNow;
            }
            TimeSpan offset = new TimeSpan(int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value), 0);
            return m.Groups[1].Value == "-" ? utcNow - offset : utcNow + offset;
        }

        public static DateTime GetDateTimeBySeconds(int seconds)
        {
            // The seconds are counted from local midnight today, so values of 86400 or more spill
            // into later days.
            return DateTime.Today.AddSeconds(seconds);
        }

        public static long GetSeconsByDateTimeHMS(DateTime t)
        {
            // The date part is dropped: 01:02:03 on any day gives 3600 + 120 + 3 = 3723.
            return t.Hour * 3600 + t.Minute * 60 + t.Second;
        }

        public static bool IsIPAddress(string s)
        {
            IPAddress ip;
            return Regex.IsMatch(s ?? "", @"^\d{1,3}(\.\d{1,3}){3}$") && IPAddress.TryParse(s, out ip);
        }
    }
}
