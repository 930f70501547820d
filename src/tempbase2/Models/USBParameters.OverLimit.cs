/*
 * Turns recorded over-limit segments and device alarm counters into longest-excursion figures. It
 * also maps device setting codes to and from the display strings of the settings screens.
 * OverLimitStatistics stamps each over-limit part with its row time and the interval and appends
 * it to an OverLimit collection. OverLimitCalculate later reads each collection's largest part and
 * the per-slot event counters to fill the longest-time value and time arrays. The time-zone
 * helpers format an hour code and minutes as a "UTC ±hh:mm" label and parse it back.
 */
using tempbase2.Utils;
using System;
using System.Collections.Generic;
using tempbase2.Consts;
using System.Linq;

namespace tempbase2.Models
{
    public partial class USBParameters : Parameters
    {

        /// <summary>
        /// Records one over-limit segment. The alarm type and delay are written onto the whole
        /// collection, so each call overwrites what the previous call set. The part gets the
        /// current IntervalValue and a start time from the row's "Time" column before it is
        /// appended. That column must hold a DateTime; any other value, DBNull included, makes the
        /// cast throw.
        /// </summary>
        private void OverLimitStatistics(System.Data.DataRow row, int alarmType, int alarmDelay, ref OverLimitPart part, ref OverLimit overLimit)
        {
            overLimit.AlarmType = alarmType;
            overLimit.AlarmDelay = alarmDelay;
            part.IntervalValue = IntervalValue;
            part.SetTime((System.DateTime)row["Time"]);
            overLimit.Add(part);
        }

        /// <summary>
        /// Calculates Overlimit results
        /// </summary>
        private void OverLimitCalculate(OverLimit[] tempUpper, OverLimit[] tempLower, OverLimit[] humiUpper, OverLimit[] humiLower)
        {
            // Any exception in here is swallowed, for example from an array shorter than the slot
            // count. Slots written before the failure keep their new values and later slots keep
            // their previous ones.
            try
            {
                // Dynamic alarms use six slots and read only the upper collections, even for
                // limits whose direction is lower. The event counter picks the source: 0 gives
                // value 0 and the zero date, 1 gives the slot's accumulated total time, and any
                // other count gives the largest part's own duration.
                if (IsSupportDynamicAlarm())
                {
                    for (int i = 0; i < 6; i++)
                    {
                        OverLimitPart upMaxPart = tempUpper[i].MaxOvertLimitPart;

                        // Example: if slot 2 saw one event and DynamicAlarmTotalTimeT[2] is 600,
                        // the longest time is 600 and the time is the largest part's start. With
                        // three events the value becomes that part's Duration instead.
                        if (DynamicAlarmEventT[i] == 0)
                        {
                            DynamicLongestTimeTempValue[i] = 0;
                            // ZeroDateTime1 serves as the "no time" marker, the same value
                            // earliestTime and compareDateTime skip.
                            DynamicLongestTimeTempTime[i] = Default.ZeroDateTime1;
                        }
                        else if (DynamicAlarmEventT[i] == 1)
                        {
                            DynamicLongestTimeTempValue[i] = DynamicAlarmTotalTimeT[i];
                            DynamicLongestTimeTempTime[i] = upMaxPart.StartTime;
                        }
                        else
                        {
                            DynamicLongestTimeTempValue[i] = upMaxPart.Duration;
                            DynamicLongestTimeTempTime[i] = upMaxPart.StartTime;
                        }
                    }

                    // Humidity slots are filled only when the second sensor alarm is available;
                    // otherwise the humidity arrays keep whatever they held before.
                    if (Sensor2AlarmAviable)
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            OverLimitPart humiUpMaxPart = humiUpper[i].MaxOvertLimitPart;

                            if (DynamicAlarmEventH[i] == 0)
                            {
                                DynamicLongestTimeHumiValue[i] = 0;
                                DynamicLongestTimeHumiTime[i] = Default.ZeroDateTime1;
                            }
                            else if (DynamicAlarmEventH[i] == 1)
                            {
                                DynamicLongestTimeHumiValue[i] = DynamicAlarmTotalTimeH[i];
                                DynamicLongestTimeHumiTime[i] = humiUpMaxPart.StartTime;
                            }
                            else
                            {
                                DynamicLongestTimeHumiValue[i] = humiUpMaxPart.Duration;
                                DynamicLongestTimeHumiTime[i] = humiUpMaxPart.StartTime;
                            }
                        }
                    }
                }  //end dynamic alarm
                else
                { //original algo

                    // Fixed-limit mode has three levels, each with an upper and a lower limit.
                    // Both collections are read per level, and the same rule applies as in the
                    // dynamic branch: count 0, count 1, or any other count.
                    for (int i = 0; i < 3; i++)
                    {
                        OverLimitPart upMaxPart = tempUpper[i].MaxOvertLimitPart;
                        OverLimitPart downMaxPart = tempLower[i].MaxOvertLimitPart;



                        if (AlarmEventUpTemp[i] == 0)
                        {
                            LongestTimeUpTempValue[i] = 0;
                            LongestTimeUpTempTime[i] = Default.ZeroDateTime1;
                        }
                        else if (AlarmEventUpTemp[i] == 1)
                        {
                            LongestTimeUpTempValue[i] = TotalTimeUpTempValue[i];
                            LongestTimeUpTempTime[i] = upMaxPart.StartTime;
                        }
                        else
                        {
                            LongestTimeUpTempValue[i] = upMaxPart.Duration;
                            LongestTimeUpTempTime[i] = upMaxPart.StartTime;
                        }

                        if (AlarmEventDownTemp[i] == 0)
                        {
                            LongestTimeDownTempValue[i] = 0;
                            LongestTimeDownTempTime[i] = Default.ZeroDateTime1;
                        }
                        else if (AlarmEventDownTemp[i] == 1)
                        {
                            LongestTimeDownTempValue[i] = TotalTimeDownTempValue[i];
                            LongestTimeDownTempTime[i] = downMaxPart.StartTime;
                        }
                        else
                        {
                            LongestTimeDownTempValue[i] = downMaxPart.Duration;
                            LongestTimeDownTempTime[i] = downMaxPart.StartTime;
                        }
                    }

                    // Humidity levels follow the same three-level rule, again only when the second
                    // sensor alarm is available.
                    if (Sensor2AlarmAviable)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            OverLimitPart humiUpMaxPart = humiUpper[i].MaxOvertLimitPart;
                            OverLimitPart humiDownMaxPart = humiLower[i].MaxOvertLimitPart;

                            if (AlarmEventUpHumi[i] == 0)
                            {
                                LongestTimeUpHumiValue[i] = 0;
                                LongestTimeUpHumiTime[i] = Default.ZeroDateTime1;
                            }
                            else if (AlarmEventUpHumi[i] == 1)
                            {
                                LongestTimeUpHumiValue[i] = TotalTimeUpHumiValue[i];
                                LongestTimeUpHumiTime[i] = humiUpMaxPart.StartTime;
                            }
                            else
                            {
                                LongestTimeUpHumiValue[i] = humiUpMaxPart.Duration;
                                LongestTimeUpHumiTime[i] = humiUpMaxPart.StartTime;
                            }

                            if (AlarmEventDwonHumi[i] == 0)
                            {
                                LongestTimeDownHumiValue[i] = 0;
                                LongestTimeDownHumiTime[i] = Default.ZeroDateTime1;
                            }
                            else if (AlarmEventDwonHumi[i] == 1)
                            {
                                LongestTimeDownHumiValue[i] = TotalTimeDownHumiValue[i];
                                LongestTimeDownHumiTime[i] = humiDownMaxPart.StartTime;
                            }
                            else
                            {
                                LongestTimeDownHumiValue[i] = humiDownMaxPart.Duration;
                                LongestTimeDownHumiTime[i] = humiDownMaxPart.StartTime;
                            }
                        }
                    }
                }// end else  
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the earliest entry that is not ZeroDateTime1, treating that value as empty. The
        /// first loop seeds the result with the first real entry, so the minimum search never
        /// starts from the marker. Example: {zero, 10:05, 09:40} seeds 10:05 and returns 09:40. An
        /// empty array, or one holding only markers, returns ZeroDateTime1.
        /// </summary>
        private DateTime earliestTime(DateTime[] DTArray)
        {
            DateTime DT = Default.ZeroDateTime1;
            for (int i = 0; i < DTArray.Length; i++)
            {
                if (DTArray[i] != Default.ZeroDateTime1)
                {
                    DT = DTArray[i];
                    break;
                }
            }
            for (int i = 0; i < DTArray.Length; i++)
            {

                if (DTArray[i] != Default.ZeroDateTime1 && DTArray[i] < DT)
                {
                    DT = DTArray[i];
                }
            }
            return DT;
        }

        /// <summary>
        /// Returns the earlier of two times, treating ZeroDateTime1 as absent. Two markers give the
        /// marker, and one marker gives the other value. Equal real times return DT2, which is the
        /// same instant.
        /// </summary>
        private DateTime compareDateTime(DateTime DT1, DateTime DT2)
        {
            DateTime DT;
            if (DT1 == Default.ZeroDateTime1 && DT2 == Default.ZeroDateTime1)
            {
                DT = Default.ZeroDateTime1;
            }
            else if (DT1 == Default.ZeroDateTime1)
            {
                DT = DT2;
            }
            else if (DT2 == Default.ZeroDateTime1)
            {
                DT = DT1;
            }
            else
            {
                if (DT1 < DT2)
                {
                    DT = DT1;
                }
                else { DT = DT2; }
            }
            return DT;
        }


        #region Time Zone utility fucntions
        /// <summary>
        /// Builds a label such as "UTC +08:00" from an hour code and minutes. Codes above 12 stand
        /// for negative offsets: 19 becomes 19 − 24 = −5, and the "00" format renders that as
        /// "-05", giving "UTC -05:30" with 30 minutes. Codes 0–12 get an explicit plus sign. A code
        /// of 24 or more skips formatting and returns GetTimeZoneValueOrDSC(1, hour) as text.
        /// </summary>
        public string UTC(int hour, int min)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            builder.Append("UTC ");
            if (hour >= 24)
            {
                return GetTimeZoneValueOrDSC(1, hour).ToString();
            }
            string fore;
            string after;
            string temp;
            if (hour > 12)
            {
                int tempHour = hour - 24;
                temp = tempHour.ToString("00");
                builder.Append(temp);
            }
            else
            {
                fore = "+" + hour.ToString("00");
                builder.Append(fore);
            }
            builder.Append(":");
            after = min.ToString("00");
            builder.Append(after);

            return builder.ToString();
        }


        /// <summary>
        /// Inverse of UTC for the hour. In fixed-zone mode the value comes from
        /// GetTimeZoneValueOrDSC(0, zone). Otherwise three characters from index 4 are parsed, so
        /// the text must start with "UTC " for the sign and digits to line up. "UTC -05:30" yields
        /// −5, which shifts by 24 to 19, the code UTC turns back into "-05". Text without "UTC", or
        /// any failure, gives 0.
        /// </summary>
        public int timeZoneSectionHour(string zone)
        {
            try
            {
                if (IsTimeZoneFixed())
                {
                    int value = Convert.ToInt32(GetTimeZoneValueOrDSC(0, zone));
                    return value;
                }
                if (zone.IndexOf("UTC") != -1)
                {
                    int s = Convert.ToInt32(zone.Substring(4, 3));
                    if (s < 0)
                    {
                        s = s + 24;
                    }
                    return s;
                }
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Parses the two characters after the first colon as minutes, so "UTC +05:45" yields 45. A
        /// missing colon returns 0 directly. Too few characters after the colon, non-digits there,
        /// or a null zone end in the catch, which also returns 0.
        /// </summary>
        public int timeZoneSectionMin(string zone)
        {
            try
            {
                // UTC -09:30  这样的格式
                if (zone.IndexOf(":") != -1)
                {
                    int i = zone.IndexOf(":");
                    int min = Convert.ToInt32(zone.Substring(i + 1, 2));
                    return min;
                }
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Starts from a copy of TimingStart and lets LocalTimeToUTC adjust it through the ref
        /// parameter. The zone value passed in is what GetTimeZoneValueOrDSC(0, ...) returns for
        /// the stored TimeZoneDesc.
        /// </summary>
        public override DateTime TimingStartUniversal
        {
            get
            {
                DateTime dt = TimingStart;
                LocalTimeToUTC(Convert.ToInt32(GetTimeZoneValueOrDSC(0, TimeZoneDesc)), TimingStart, ref dt);
                return dt;
            }
        }

        #endregion Time Zone utility fucntions


        /// <summary>
        /// The cap depends on model and firmware: M1 and S1 units with FirmwareVersionValue below
        /// 42 allow 11 hours, and every other case allows 24.
        /// </summary>
        public override int IntervalOptionMaxHour
        {
            get
            {
                if (IsM1() || IsS1())
                {
                    //修复版本5.1的 记录间隔只能设置到11小时 
                    if (FirmwareVersionValue < 42)
                    {
                        return 11;
                    }
                    else
                    {
                        return 24;
                    }
                }
                else
                {
                    return 24;
                }
            }
        }

        /// <summary>
        /// These four overrides pass get and set unchanged to the base implementation.
        /// </summary>
        public override float UnsedUpperSensor1
        {
            get { return base.UnsedUpperSensor1; }
            set { base.UnsedUpperSensor1 = value; }
        }

        public override float UnsedLowerSensor1
        {
            get { return base.UnsedLowerSensor1; }
            set { base.UnsedLowerSensor1 = value; }
        }

        public override float UnsedUpperSensor2
        {
            get { return base.UnsedUpperSensor2; }
            set { base.UnsedUpperSensor2 = value; }
        }

        public override float UnsedLowerSensor2
        {
            get { return base.UnsedLowerSensor2; }
            set { base.UnsedLowerSensor2 = value; }
        }

        #region UI Parameter
        /// <summary>
        /// Any non-zero KeyToneAllowValue shows the allowed label. SetKeyToneAllow stores 0 only
        /// for the exact disabled label and 1 for any other string, so 0 and 1 round-trip.
        /// </summary>
        public override string KeyToneAllowDesc
        {
            get { return KeyToneAllowValue == 0 ? T.@_("禁止") : T.@_("允许"); }
        }

        public override void SetKeyToneAllow(string str)
        {
            KeyToneAllowValue = (str == T.@_("禁止")) ? 0 : 1;
        }


        /// <summary>
        /// A new list is built on every read. Its three labels correspond to the values
        /// SetAlarmToneAllow stores: 0, 3 and 10, the number in each label.
        /// </summary>
        public override System.Collections.Generic.List<string> AlarmToneAllowCollection
        {
            get
            {
                System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                list.Add(T.@_("禁止"));
                list.Add(T.@_("3声"));
                list.Add(T.@_("10声"));
                return list;
            }
        }



        /// <summary>
        /// Unrecognised strings fall back to 0, the same value the disabled label stores, so
        /// AlarmToneAllowDesc then shows the disabled label.
        /// </summary>
        public override void SetAlarmToneAllow(string str)
        {
            if (str == T.@_("禁止"))
            {
                AlarmToneAllowValue = 0;
            }
            else if (str == T.@_("3声"))
            {
                AlarmToneAllowValue = 3;
            }
            else if (str == T.@_("10声"))
            {
                AlarmToneAllowValue = 10;
            }
            else
            {
                AlarmToneAllowValue = 0;
            }
        }

        /// <summary>
        /// Any stored value other than 3 or 10 displays as the disabled label, matching the
        /// setter's fallback.
        /// </summary>
        public override string AlarmToneAllowDesc
        {
            get
            {
                switch (AlarmToneAllowValue)
                {
                    case 0:
                        return T.@_("禁止");
                    case 3:
                        return T.@_("3声");
                    case 10:
                        return T.@_("10声");
                    default:
                        return T.@_("禁止");
                }
            }
        }


        public override System.Collections.Generic.List<string> AlarmToneInervalCollection
        {
            get
            {
                System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                list.Add("5M");
                list.Add("10M");
                list.Add("20M");
                list.Add("30M");
                return list;
            }
        }


        /// <summary>
        /// The stored code counts five-minute steps: code n shows as 5 × n minutes, so 4 shows
        /// "20M" and 6 shows "30M". Codes outside 1–6 display as "5M", the same default the setter
        /// writes.
        /// </summary>
        public override string AlarmToneInervalDesc
        {
            get
            {
                switch (AlarmToneInervalValue)
                {
                    case 1:
                        return "5M";
                    case 2:
                        return "10M";
                    case 3:
                        return "15M";
                    case 4:
                        return "20M";
                    case 5:
                        return "25M";
                    case 6:
                        return "30M";
                    default:
                        return "5M";
                }
            }
        }

        /// <summary>
        /// 设置声光报警的间隔
        /// </summary>
        public override void SetAlarmToneInerval(string str)
        {
            // Inverse of AlarmToneInervalDesc: "15M" stores 3 (15 / 5). Any string not listed,
            // null included, falls to the default and stores code 1.
            switch (str)
            {
                case "5M":
                    AlarmToneInervalValue = 1;
                    break;
                case "10M":
                    AlarmToneInervalValue = 2;
                    break;
                case "15M":
                    AlarmToneInervalValue = 3;
                    break;
                case "20M":
                    AlarmToneInervalValue = 4;
                    break;
                case "25M":
                    AlarmToneInervalValue = 5;
                    break;
                case "30M":
                    AlarmToneInervalValue = 6;
                    break;
                default:
                    AlarmToneInervalValue = 1;
                    break;
            }
        }



        /// <summary>
        /// Codes 1–5 show as that many minutes, for example "3M" for 3. Code 0, and any code
        /// outside 1–5, shows the disabled label.
        /// </summary>
        public override string IntervalShortenedDesc
        {
            get
            {
                if (IntervalShortenedValue == 0)
                {
                    return T.@_("禁止");
                }
                else if (IntervalShortenedValue == 1)
                {
                    return "1M";
                }
                else if (IntervalShortenedValue == 2)
                {
                    return "2M";
                }
                else if (IntervalShortenedValue == 3)
                {
                    return "3M";
                }
                else if (IntervalShortenedValue == 4)
                {
                    return "4M";
                }
                else if (IntervalShortenedValue == 5)
                {
                    return "5M";
                }
                else
                {
                    return T.@_("禁止");
                }
            }
        }



        /// <summary>
        /// Accepts the disabled label or "1M" through "5M". Any other string stores 0, which reads
        /// back as disabled.
        /// </summary>
        public override void SetIntervalShortened(string str)
        {
            if (str == T.@_("禁止"))
            {
                IntervalShortenedValue = 0;
            }
            else if (str == "1M")
            {
                IntervalShortenedValue = 1;
            }
            else if (str == "2M")
            {
                IntervalShortenedValue = 2;
            }
            else if (str == "3M")
            {
                IntervalShortenedValue = 3;
            }
            else if (str == "4M")
            {
                IntervalShortenedValue = 4;
            }
            else if (str == "5M")
            {
                IntervalShortenedValue = 5;
            }
            else
            {
                IntervalShortenedValue = 0;
            }
        }



        /// <summary>
        /// Any non-zero LightValue shows the allowed label.
        /// </summary>
        public override string LightDesc
        {
            get { return LightValue == 0 ? T.@_("禁止") : T.@_("允许"); }
        }



        /// <summary>
        /// Stores 15 rather than 1 for every string except the disabled label; the getter only
        /// tests for zero, so either value reads back as allowed.
        /// </summary>
        public override void SetLight(string str)
        {
            LightValue = (str == T.@_("禁止")) ? 0 : 15;
        }
        #endregion
        #region  前下遮光开关

        /// <summary>
        /// This parameter set never offers the front shadow option.
        /// </summary>
        public override bool FrontShadowAvailable
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region  黑色Rc51
        /// <summary>
        /// True for model codes 4116 or 4372, and only when FirmwareVersionValue is at least 21.
        /// </summary>
        public bool isRC51Black()
        {
            bool isRC51Black = ((ModelValue == 4116) || (ModelValue == 4372)) && !(FirmwareVersionValue < 21);
            return isRC51Black;

        }
        public bool isTemLog20()
        {
            bool isTemLog20 = (ModelValue == 4116);
            return isTemLog20;

        }

        public bool isTemLog20H()
        {
            bool isTemLog20H = (ModelValue == 4372);
            return isTemLog20H;

        }


        /// <summary>
        /// 判断是否是无新RcKey 的新 TopProduct
        /// </summary>
        public bool isTemTopProduct()
        {
            // isRC51Black already requires model 4116 or 4372, so its firmware test never changes
            // this result: any device with either code counts. For example, model 4372 with
            // firmware 10 still returns true through isTemLog20H.
            bool isTopProduct = isTemLog20() || isTemLog20H() || (isRC51Black());
            return isTopProduct;
        }
        #endregion
        /// <summary>
        /// 判断IMCE 产品
        /// </summary>
        public bool isImceProduct()
        {
            // Membership test over seven model codes; any other value, including 0, returns false.
            // The result also chooses the delay unit in both DynamicAlarmDelayDesc properties.
            // Codes 0x0015, 0x010B and 0x2101 appear in IsCheckDelayTime as well.
            switch (ModelValue)
            {
                case 0x0015:
                    return true;
                case 0x0016:
                    return true;
                case 0x0017:
                    return true;
                case 0x010B:
                    return true;
                case 0x2101:
                    return true;
                case 0xb001:
                    return true;
                case 0xb101:
                    return true;
            }
            return false;
        }





        /// <summary>
        /// 判断TLOG产品，TLOG是无笔记录仪
        /// </summary> 
        public bool IsTlogProduct()
        {
            // Membership test over twelve model codes. None of them appears in the other model
            // lists here.
            switch (ModelValue)
            {
                case 0xb0a0:
                    return true;
                case 0xb1a0:
                    return true;
                case 0xb3a0:
                    return true;
                case 0xb4a0:
                    return true;
                case 0xb5a0:
                    return true;
                case 0xb6a0:
                    return true;
                case 0xc0a1:
                    return true;
                case 0xc1a1:
                    return true;
                case 0xc3a1:
                    return true;
                case 0xc4a1:
                    return true;
                case 0xc5a1:
                    return true;
                case 0xc6a1:
                    return true;
            }
            return false;
        }

        public bool IsCheckDelayTime()
        {
            // Membership test over fourteen model codes; each trailing comment gives its decimal
            // value. 0x1014 and 0x1114 are the same codes isTemLog20 and isTemLog20H test as 4116
            // and 4372.
            switch (ModelValue)
            {
                case 0x12://18
                    return true;
                case 0x13://19
                    return true;
                case 0x15://21
                    return true;
                case 0x33://51
                    return true;
                case 0x37://55
                    return true;
                case 0x10b://267
                    return true;
                case 0x133://307
                    return true;
                case 0x1005://4101
                    return true;
                case 0x1014://4116
                    return true;
                case 0x1114://4372
                    return true;
                case 0x2033://8243
                    return true;
                case 0x2101://8449
                    return true;
                case 0x2133://8499
                    return true;
                case 0x3005://12293
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Writes through the base description array one slot per DynamicAlarmStatusT entry, so
        /// DynamicAlarmCheckT must be at least as long. The check flag wins: an unchecked slot is
        /// not applicable even while its status is 1. A checked slot shows the alarm label only for
        /// status 1 and the normal label for any other value.
        /// </summary>
        public override string[] DynamicAlarmStatusDescT
        {
            get
            {
                for (int i = 0; i < DynamicAlarmStatusT.Length; i++)
                {
                    if (DynamicAlarmCheckT[i] == false)
                    {
                        base.DynamicAlarmStatusDescT[i] = Default.NotApplicable;
                    }
                    else if (DynamicAlarmStatusT[i] == 1)
                    {
                        base.DynamicAlarmStatusDescT[i] = T.@_("报警");
                    }
                    else
                        base.DynamicAlarmStatusDescT[i] = T.@_("正常");
                }
                return base.DynamicAlarmStatusDescT;
            }
        }

        /// <summary>
        /// The fresh array always has six slots but is filled only for DynamicAlarmEventT.Length
        /// entries. A longer counter array would run past it, and a shorter one leaves the trailing
        /// slots null. Checked slots show the raw event count.
        /// </summary>
        public override string[] DynamicAlarmEventDescT
        {
            get
            {
                string[] strArray = new string[6];
                for (int i = 0; i < DynamicAlarmEventT.Length; i++)
                {
                    if (DynamicAlarmCheckT[i] == false)
                    {
                        strArray[i] = Default.NotApplicable;
                    }
                    else
                    {
                        strArray[i] = DynamicAlarmEventT[i].ToString();
                    }
                }
                return strArray;
            }
        }
        /// <summary>
        /// Limit values are formatted with Default.OneDecimalPoint. As with the event descriptions,
        /// the array has six slots and is filled up to the limit array's length.
        /// </summary>
        public override string[] DynamicAlarmLimitValueDescT
        {
            get
            {
                string[] strArray = new string[6];
                for (int i = 0; i < DynamicAlarmLimitValueT.Length; i++)
                {
                    if (DynamicAlarmCheckT[i] == false)
                    {
                        strArray[i] = Default.NotApplicable;
                    }
                    else
                    {
                        strArray[i] = DynamicAlarmLimitValueT[i].ToString(Default.OneDecimalPoint);
                    }
                }
                return strArray;
            }
        }
        /// <summary>
        /// Loops a fixed six times, so DynamicAlarmCheckT and DynamicAlarmTypeT need at least six
        /// entries. Type 0 shows the single label; any other value shows the cumulative label.
        /// </summary>
        public override string[] DynamicAlarmTypeDescT
        {
            get
            {
                string[] strArray = new string[6];
                for (int i = 0; i < 6; i++)
                {
                    if (DynamicAlarmCheckT[i] == false)
                    {
                        strArray[i] = Default.NotApplicable;
                    }
                    else
                    {
                        strArray[i] = (DynamicAlarmTypeT[i] == 0) ? T.@_("单一") : T.@_("累积");
                    }
                }
                return strArray;
            }
        }

        /// <summary>
        /// The delay is stored in device units and converted to seconds for display: units are
        /// minutes when isImceProduct() is true, and 10-second steps otherwise. For example, a
        /// stored 3 shows as 180 s on IMEC and 30 s on other devices.
        /// </summary>
        public override string[] DynamicAlarmDelayDescT
        {
            // Unlike the six-slot arrays above, this result is sized from DynamicAlarmDelayT, so
            // it has no null gaps. DynamicAlarmCheckT still has to cover every delay slot.
            get
            {
                string[] strArray = new string[DynamicAlarmDelayT.Length];
                for (int i = 0; i < DynamicAlarmDelayT.Length; i++)
                {
                    if (DynamicAlarmCheckT[i] == false)
                    {
                        strArray[i] = Default.NotApplicable;
                    }
                    else
                    {

                        if (isImceProduct())
                        {//周期 分钟
                            strArray[i] = Public.TimeToString(DynamicAlarmDelayT[i] * 60, false);
                        }
                        else
                        {
                            strArray[i] = Public.TimeToString(DynamicAlarmDelayT[i] * 10, false);
                        }
                    }
                }
                return strArray;
            }
        }
        /// <summary>
        /// Direction 0 shows the upper-limit label; every other value shows the lower-limit label.
        /// </summary>
        public override string[] DynamicAlarmDirectionDescT
        {
            get
            {
                string[] strArray = new string[6];
                for (int i = 0; i < 6; i++)
                {
                    if (DynamicAlarmCheckT[i] == false)
                    {
                        strArray[i] = Default.NotApplicable;
                    }
                    else
                    {
                        strArray[i] = (DynamicAlarmDirectionT[i] == 0) ? T.@_("上限") : T.@_("下限");
                    }
                }
                return strArray;
            }
        }
        /// <summary>
        /// Total times go to Public.TimeToString unscaled, unlike the delays. They are written
        /// through the base description array, and the base property is then read again as the
        /// result.
        /// </summary>
        public override string[] DynamicAlarmTotalTimeDescT
        {
            get
            {
                for (int i = 0; i < DynamicAlarmTotalTimeT.Length; i++)
                {
                    if (DynamicAlarmCheckT[i] == false)
                    {
                        base.DynamicAlarmTotalTimeDescT[i] = Default.NotApplicable;
                    }
                    else
                    {

                        base.DynamicAlarmTotalTimeDescT[i] = Public.TimeToString(DynamicAlarmTotalTimeT[i], false);
                    }

                }
                return base.DynamicAlarmTotalTimeDescT;
            }
        }


        /// <summary>
        /// The humidity descriptions from here on mirror the temperature ones, reading
        /// DynamicAlarmCheckH and the H arrays instead.
        /// </summary>
        public override string[] DynamicAlarmLimitValueDescH
        {
            get
            {
                string[] strArray = new string[6];
                for (int i = 0; i < DynamicAlarmLimitValueH.Length; i++)
                {
                    if (DynamicAlarmCheckH[i] == false)
                    {
                        strArray[i] = Default.NotApplicable;
                    }
                    else
                    {
                        strArray[i] = DynamicAlarmLimitValueH[i].ToString(Default.OneDecimalPoint);
                    }
                }
                return strArray;
            }
        }
        public override string[] DynamicAlarmDirectionDescH
        {
            get
            {
                string[] strArray = new string[6];
                for (int i = 0; i < 6; i++)
                {
                    if (DynamicAlarmCheckH[i] == false)
                    {
                        strArray[i] = Default.NotApplicable;
                    }
                    else
                    {
                        strArray[i] = (DynamicAlarmDirectionH[i] == 0) ? T.@_("上限") : T.@_("下限");
                    }
                }
                return strArray;
            }
        }
        public override string[] DynamicAlarmTypeDescH
        {
            get
            {
                string[] strArray = new string[6];
                for (int i = 0; i < 6; i++)
                {
                    if (DynamicAlarmCheckH[i] == false)
                    {
                        strArray[i] = Default.NotApplicable;
                    }
                    else
                    {
                        strArray[i] = (DynamicAlarmTypeH[i] == 0) ? T.@_("单一") : T.@_("累积");
                    }
                }
                return strArray;
            }
        }
        public override string[] DynamicAlarmTotalTimeDescH
        {
            get
            {
                for (int i = 0; i < DynamicAlarmTotalTimeH.Length; i++)
                {
                    if (DynamicAlarmCheckH[i] == false)
                    {
                        base.DynamicAlarmTotalTimeDescH[i] = Default.NotApplicable;
                    }
                    else
                    {
                        base.DynamicAlarmTotalTimeDescH[i] = Public.TimeToString(DynamicAlarmTotalTimeH[i], false);
                    }

                }
                return base.DynamicAlarmTotalTimeDescH;
            }
        }

        /// <summary>
        /// Same unit rule as the temperature delays: isImceProduct picks minutes (×60) or
        /// ten-second steps (×10) before formatting. A stored 6 therefore becomes 360 or 60
        /// seconds.
        /// </summary>
        public override string[] DynamicAlarmDelayDescH
        {
            get
            {
                string[] strArray = new string[DynamicAlarmDelayH.Length];
                for (int i = 0; i < DynamicAlarmDelayH.Length; i++)
                {
                    if (DynamicAlarmCheckH[i] == false)
                    {
                        strArray[i] = Default.NotApplicable;
                    }
                    else
                    {
                        if (isImceProduct())
                        {//周期 分钟
                            strArray[i] = Public.TimeToString(DynamicAlarmDelayH[i] * 60, false);
                        }
                        else
                        {
                            strArray[i] = Public.TimeToString(DynamicAlarmDelayH[i] * 10, false);
                        }
                    }
                }
                return strArray;
            }
        }
        /// <summary>
        /// Same precedence as the temperature status: the check flag is tested first, and only then
        /// does status 1 mean alarm.
        /// </summary>
        public override string[] DynamicAlarmStatusDescH
        {
            get
            {
                for (int i = 0; i < DynamicAlarmStatusH.Length; i++)
                {
                    if (DynamicAlarmCheckH[i] == false)
                    {
                        base.DynamicAlarmStatusDescH[i] = Default.NotApplicable;
                    }
                    else if (DynamicAlarmStatusH[i] == 1)
                    {
                        base.DynamicAlarmStatusDescH[i] = T.@_("报警");
                    }
                    else
                        base.DynamicAlarmStatusDescH[i] = T.@_("正常");
                }
                return base.DynamicAlarmStatusDescH;
            }
        }

        public override string[] DynamicAlarmEventDescH
        {
            get
            {
                string[] strArray = new string[6];
                for (int i = 0; i < DynamicAlarmEventH.Length; i++)
                {
                    if (DynamicAlarmCheckH[i] == false)
                    {
                        strArray[i] = Default.NotApplicable;
                    }
                    else
                    {
                        strArray[i] = DynamicAlarmEventH[i].ToString();
                    }
                }
                return strArray;
            }
        }



        #region 段间隙LCD显示控制
        /// <summary>
        /// S1 devices need FirmwareVersionValue of at least 63; every other model needs
        /// ProtocolVersion of at least 98.
        /// </summary>
        public override bool StopProtectionAviable
        {
            get
            {
                if (IsS1())
                {
                    return FirmwareVersionValue >= 63;
                }
                else
                {
                    return ProtocolVersion >= 98;
                }
            }
        }
        /// <summary>
        /// An out-of-range stored code does not throw. A value outside keys 1–5, such as 0, falls
        /// back to 2 (30 minutes) on S1 and S2 and to 1 (no protection) elsewhere, the same
        /// fallback SetStopProtection uses. Example: StopProtection = 0 on an S2 device returns the
        /// 30-minute label.
        /// </summary>
        public string StopProtectionDesc
        {
            get
            {
                if (!StopProtectionAviable)
                {
                    return Default.NotApplicable;
                }
                int value = 0;
                if (StopProtectionCollection.ContainsKey(StopProtection))
                {
                    value = StopProtection;
                }
                else
                {
                    if (IsS1() || IsS2())
                    {
                        value = 2;
                    }
                    else
                    {
                        value = 1;
                    }
                }

                return StopProtectionCollection[value];
            }
        }

        /// <summary>
        /// A new dictionary is built on every access. Key 1 means no protection, and keys 2–5 go up
        /// in 30-minute steps to 120 minutes. The labels are distinct, so each label maps back to
        /// exactly one key.
        /// </summary>
        public override Dictionary<int, string> StopProtectionCollection
        {
            get
            {
                Dictionary<int, string> dic = new Dictionary<int, string> { {1,T.@_("无停机保护")},{2,T.@_("30分钟")},
                    { 3,T.@_("60分钟")},{ 4,T.@_("90分钟")},{ 5,T.@_("120分钟")}};
                return dic;
            }

        }

        /// <summary>
        /// A known label stores its key through a reverse lookup, and an unknown label stores the
        /// model default (2 on S1/S2, 1 otherwise). When the feature is unavailable the code
        /// becomes 0; StopProtectionDesc reports not applicable before it looks at the code.
        /// </summary>
        public override void SetStopProtection(string str)
        {
            if (StopProtectionAviable)
            {
                if (StopProtectionCollection.ContainsValue(str))
                {
                    StopProtection = StopProtectionCollection.FirstOrDefault(s => s.Value == str).Key;
                }
                else
                {
                    if (IsS1() || IsS2())
                    {
                        StopProtection = 2;
                    }
                    else
                    {
                        StopProtection = 1;
                    }

                }
            }
            else
            {
                StopProtection = 0;
            }
        }

        #endregion
    }
}
