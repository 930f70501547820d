/*
 * Holds, as static integers, the row number of each information item in a grid of recorded device
 * settings and statistics, so code can address items by name instead of literal row numbers.
 * Because the fields are static, every use shares one set of values.
 */
namespace tempbase2.Forms.DataView
{
    /// <summary>
    /// implement android目次の即値の代わり
    /// FormData2における記録済みDBと、記録データ取り込み時点のinfoの項目の行番号を示す
    /// </summary>
    class RowIndex
    {
        /// <summary>
        /// Each field is zero until assigned, so an item left unset points at the first row. Two
        /// fields given the same value would address the same row.
        /// </summary>
        public static int DeviceModel;
        public static int SerialNumber;
        public static int LogInterval;
        public static int StartMode;
        public static int StartDelay;
        public static int StopMode;
        /// <summary>
        /// StopModeActual is a field separate from StopMode, so the two items can sit on different
        /// rows.
        /// </summary>
        public static int StopModeActual;
        public static int TimeZone;
        public static int TemperatureType;
        public static int ProbeMode;
        public static int MultipleStartStops;
        public static int PauseAllow;
        public static int InternalId;
        public static int Description;
        public static int Max;
        public static int Min;
        /// <summary>
        /// Max, Min and Average are separate fields from MaxHumi, MinHumi and AverageHumi, so each
        /// of the six needs its own row number.
        /// </summary>
        public static int Average;
        public static int MaxHumi;
        public static int MinHumi;
        public static int AverageHumi;
        public static int Mkt;
        public static int StartTime;
        public static int StopTime;
        public static int DataSum;
        public static int ElapsedTime;
        public static int H3Over;
        public static int H2Over;
        public static int H1Over;
        public static int L2Low;
        public static int L1Low;
        public static int HumiOver;
        public static int HumiLow;
        public static int StorageMode;
        public static int AlarmTone;
        public static int IntervalShortened;
        public static int KeyTone;
        public static int T1;
        public static int T2;
        public static int T3;
        public static int T4;
        public static int T5;
        public static int T6;
        public static int H1;
        public static int H2;
        public static int H3;
        public static int H4;
        public static int H5;
        public static int H6;
    }
}
