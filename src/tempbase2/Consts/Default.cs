/*
 * Holds the program's shared constants and static settings: device model and protocol version
 * numbers, sentinel float values that mark bad or missing readings, date and time format strings,
 * cultures, fonts, and the language table. Most members are constants or static fields set once
 * when the type is first used, but some stay mutable at run time. DateTimeFormat is built from
 * DateType and TimeType, so ResetDateTimeFormat has to run after either of them changes.
 * GetLanguageCode reads the dictionary that GetAvailableLanguages fills, so that method must be
 * called first.
 */
using tempbase2.Conf;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Collections.Generic;
using System.Globalization;

namespace tempbase2.Consts
{
    /// <summary>
    /// 应用程序域变量
    /// </summary>
    class COM
    {

        /// <summary>
        /// 旧rc系列协议版本号
        /// </summary>
        public const int RC4Old = 39;

        /// <summary>
        /// H2温度显示版 版本号
        /// </summary>
        public const int RC4 = 40; //rc系列协议版本号

        /// <summary>
        /// H2温湿度显示版  版本号 
        /// </summary>
        public const int RC4HA = 41;

        /// <summary>
        /// H2二氧化碳测量 版本号
        /// </summary>
        public const int RC4HC = 42;
        /// <summary>
        /// H8A型无液晶 U盘模式 版本号
        /// </summary>
        public const int RC4HD = 43;
        /// <summary>
        /// H8B型有液晶（不采集光照）（假脱机模式） 版本号
        /// </summary>
        public const int RC4HE = 44;
        /// <summary>
        /// TL-H5A型 版本号
        /// </summary>
        public const int EC4A = 45;
        /// <summary>
        /// TL-H5C型 版本号
        /// </summary>
        public const int EC4C = 46;


        /// <summary>
        /// RC5温度单显示版 版本号
        /// </summary>
        public const int RC5 = 50;
        /// <summary>
        /// 第一代设备版本
        /// </summary>
        public const int RC61 = 61;
        /// <summary>
        /// Model number 63, listed here between 61 and 62.
        /// </summary>
        public const int RC61S = 63;
        /// <summary>
        /// GSP6
        /// </summary>
        public const int GSP6 = 62;

        /// <summary>
        /// Model number 80.
        /// </summary>
        public const int GSP8 = 80;//GSP8

        /// <summary>
        /// GSP6G 另一货源
        /// </summary>
        public const int GSP6G = 64;
        /// <summary>
        /// 旧的rc系列协议号
        /// </summary>
        public const int oldRC4SeriesPortocolVersion = 0x10;

        /// <summary>
        /// 新的rc系列协议号
        /// </summary>
        public const int NewRC4SeriesPortocolVersion = 0x20;

        /// <summary>
        /// GSP系列协议号
        /// </summary>
        public const int GSPSeriesPortocolVersion = 0x30;

        /// <summary>
        /// Returns the same fixed text for every key, whatever value is passed.
        /// </summary>
        public static string GetDeviceName(int key)
        {
            return "未知的设备";
        }

        /// <summary>
        /// 记录仪工作数据传感器数据类型
        /// </summary>
        public enum SensorValueEnum
        {
            /// <summary>
            /// Each member has an explicit value, so casting an int to this enum lands on a named
            /// member only for 19, 21, 22 and 49.
            /// </summary>
            TemInternal = 22,//内部温度传感器
            TemHumiExternal = 19,
            TemTem = 21,//TL-H5C型温温
            TemHumi = 49,//TL-H5A型温湿
        }
    }

    /// <summary>
    /// Holds shared static settings, with fields and properties read from other parts of the
    /// program.
    /// </summary>
    public class Default
    {
        /// <summary>
        /// 文件夹
        /// </summary>
        public static string AssemblyFolder=Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        /// <summary>
        /// Hardware sentinel values (-100, -101, -111) sit above the software codes, which run from
        /// -1000 down to -1003.
        /// </summary>
        public const float USBTempHardware = -101;


        /// <summary>
        /// A standard numeric format string that prints one digit after the decimal point, so
        /// 21.456 becomes "21.5".
        /// </summary>
        public static string OneDecimalPoint = "F1";
        public const float ErrorNegative = -100;
        public const float GSP8AErrorNegativeHumi = 102;
        public static bool IsHookSystemMessage = false;
        public static bool IsShowInactiveTimeoutLogin = false;
        public const float LowDataHardware = -111;
        /// <summary>
        /// A temperature sentinel far above the negative error codes.
        /// </summary>
        public const float ComErrorTemp = 888.8f;
        public const float USBValueSoftware = -1001;//USB数据帧中有错误  系统给的数据
        public const float LowValueSoftware = -1002; //有效数据少
        /// <summary>
        /// Together with the two codes above, this lies below ErrorValueSoftware (-1000), which
        /// keeps hardware and software codes apart.
        /// </summary>
        public const float UnsedValue = -1003; //未使用的数据
        /// <summary>
        /// 软件自定义ErrorCode,数据库不能有这些值
        /// </summary>
        public static float ErrorValueSoftware = -1000;
        public static string NotApplicable = "N/A";
        public static DateTime ZeroDateTime1 = new DateTime(2000, 1, 1, 1, 1, 1);
        /// <summary>
        /// Equal to DateTime.MinValue, the first moment of year 1.
        /// </summary>
        public static DateTime ZeroDateTime2 = new DateTime(1, 1, 1, 0, 0, 0);
        public const string DBDateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// Produces a 14-digit string with no separators, in the order year, month, day, hour,
        /// minute, second.
        /// </summary>
        public const string DBDataNameDateTimeFormat = "yyyyMMddHHmmss";

        /// <summary>
        /// The first entry is the default DateType; patterns with "MMM" print a month abbreviation
        /// that depends on the culture used for formatting.
        /// </summary>
        public static string[] AvailableDateFormats =
            new string[] { "yyyy-MM-dd", "dd-MM-yyyy", "yy-MM-dd", "dd-MM-yy", "dd-MMM-yy", "yyyy/MM/dd", "dd/MM/yyyy", "yy/MM/dd", "dd/MM/yy" };
        public static string DateFormatEn = "dd-MMM-yy";
        public static string[] AvailableTimeFormats =
            new string[] { "HH:mm:ss" };
        public static string DateType = AvailableDateFormats[0];
        public static string TimeType = AvailableTimeFormats[0];
        /// <summary>
        /// Computed only once, when the type is initialized, so a later change to DateType or
        /// TimeType does not reach this field by itself.
        /// </summary>
        public static string DateTimeFormat = DateType + " " + TimeType;

        /// <summary>
        /// With the defaults this gives "yyyy-MM-dd HH:mm:ss".
        /// </summary>
        public static void ResetDateTimeFormat()
        {
            DateTimeFormat = DateType + " " + TimeType;
        }
        /// <summary>
        /// Creates a new culture on each get: zh-CN when T.IsZhUI() returns true, otherwise en-GB.
        /// </summary>
        public static CultureInfo SysCultureInfo
        {
            get
            {
                return T.IsZhUI() ? CultureInfo.CreateSpecificCulture("zh-CN") : CultureInfo.CreateSpecificCulture("en-GB");
            }
        }

        /// <summary>
        /// Uses the same rule as SysCultureInfo and also returns a new instance on each read.
        /// </summary>
        public static IFormatProvider FormatProvider
        {
            get
            {
                return T.IsZhUI() ? CultureInfo.CreateSpecificCulture("zh-CN") : CultureInfo.CreateSpecificCulture("en-GB");
            }
        }

        public const string IMECDateTimeFormat = "dd-MMM-yy HH:mm:ss";
        public const string IMECDateFormat = "dd-MMM-yy";
        public const string IMECTimeFormat = "HH:mm:ss";

        public const int ShadowIntervalValue = 3600;
        /// <summary>
        /// 字体设置
        /// </summary>
        public static Font CnFont = new Font("宋体", Control.DefaultFont.Size);
        public static Font EnFont = new Font("Arial", Control.DefaultFont.Size);
        public static Font EnFontTitle = new Font("Arial", 10.5f, FontStyle.Bold);
        public static Font TempUnitFont = new Font("Times New Roman", Control.DefaultFont.Size);
        public static string illuminationSymbol = "•";


        public const string RootName = "{BA3BA252-6989-4856-AAD0-F762C42DC072}";
        public const string DBKeyName = "DBPath";
        public const string FDAKeyName = "Deploy";
        public const string UpdateState = "UpdateState";
        public static SecurityPolicy SecurityPolicy;
        public const int EXPIRES_HINT_DAYS = 3;
        public static bool ExitAppNoConfirm = false;

        /// <summary>报表里的下标（报警级别 0..2、动态报警个数 6）</summary>
        public const int NumberInt0 = 0, NumberInt1 = 1, NumberInt2 = 2, NumberInt6 = 6;
        /// <summary>Excel 报警表的列号</summary>
        public const int BelsaviaReportInt0 = 0, BelsaviaReportInt1 = 1, BelsaviaReportInt2 = 2, BelsaviaReportInt3 = 3,
            BelsaviaReportInt4 = 4, BelsaviaReportInt5 = 5, BelsaviaReportInt6 = 6;


        #region 磁盘扇区

        /// <summary>
        /// DataSectorID 起始扇区
        /// </summary>
        public const uint DataSectorID = 7680;
        public const string DiskVolumeLabel = "elmeza S1";

        public const uint DataByteLength = 2;

        #endregion
        #region 语言，显示

        public static Dictionary<string, string> AvailableLanguages;

        /// <summary>
        /// Replaces the whole dictionary each time it runs; the keys are culture-style codes and
        /// the values are display names.
        /// </summary>
        public static void GetAvailableLanguages()
        {
            AvailableLanguages = new Dictionary<string, string>
            {
                { "en", "English" },
                { "de", "Deutsch" },
                { "fr", "Français" },
                { "es", "Español" },
                { "it", "Italiano" },
                { "nl", "Nederlands" },
                { "zh", "中文简体" },
                { "zh-TW", "中文繁體" }
            };
        }

        /// <summary>
        /// Searches the values in a straight line and returns the key of the first match, so
        /// "Deutsch" returns "de". A name that matches nothing falls back to T.DefaultLang. If
        /// GetAvailableLanguages has not run, AvailableLanguages is null and the foreach throws.
        /// </summary>
        public static string GetLanguageCode(string languageName)
        {
            foreach (var v in AvailableLanguages)
            {
                if (v.Value == languageName)
                {
                    return v.Key;
                }
            }
            return T.DefaultLang;
        }
        #endregion
    }
}
