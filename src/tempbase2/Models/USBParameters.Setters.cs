/*
 * The USBParameters part read by the settings UI and reports. Most options are a Desc getter and a
 * Set method that map device codes to localized text and back. For list options, the list index is
 * the stored code, and an unknown string leaves the value unchanged. The time zone methods convert
 * between a zone code and its "UTC" description, which also drives the time conversions. The alarm
 * section formats the limit, type, status, total-time and delay arrays, and checks entered limits,
 * showing a message when they are invalid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tempbase2.Consts;

namespace tempbase2.Models
{
    /// <summary>
    /// 型号配置里设置、界面和报表读取的成员：说明文字、选项集合与对应的设置方法
    /// </summary>
    public partial class USBParameters : Parameters
    {
        /// <summary>
        /// RepeatedlyStartAvailable 的另一个拼写
        /// </summary>
        public bool RepeatedlyStartAvaiable
        {
            // Both names read and write the same property, so either spelling can be used.
            get { return RepeatedlyStartAvailable; }
            set { RepeatedlyStartAvailable = value; }
        }

        public bool PasswordAllowAvailable { get; set; }

        public bool CsvAllowAvilable { get; set; }

        /// <summary>
        /// 启动延时上限，单位 10 秒
        /// </summary>
        public int DelayTimeMaxValue { get; set; }

        /// <summary>启动延时上限（小时）</summary>
        public string DelayTimeMaxValueDSC
        {
            // Integer division drops any part hour.
            get { return (DelayTimeMaxValue / Public.GetSecondsByHourDesc("1")).ToString(); }
        }

        #region 时区
        /// <summary>
        /// 可选时区的个数：24 个整点时区，S1/M1 新固件 38 个（另加下表的 14 个）
        /// </summary>
        private int timeZoneNumber = 24;

        /// <summary>
        /// 时区码 24 起的固定时区：整点之外的 14 个实际使用的偏移。设备对这些码的排列在代码里看不到，这里按表中顺序。
        /// </summary>
        private static readonly string[] fixedTimeZones = { "+13:00", "+14:00", "-12:00", "-09:30", "-03:30", "+03:30", "+04:30", "+05:30", "+05:45", "+06:30", "+08:45", "+09:30", "+10:30", "+12:45" };

        /// <summary>
        /// direction 0：时区说明 → 时区码；direction 1：时区码 → 时区说明
        /// </summary>
        public object GetTimeZoneValueOrDSC(int direction, object key)
        {
            if (direction == 1)
            {
                int code = Convert.ToInt32(key);
                // Example: code 24 gives "UTC +13:00" and code 37 gives "UTC +12:45"; any other
                // code uses code % 24 as whole hours, so 8 gives hour 8.
                return (code >= 24 && code < 24 + fixedTimeZones.Length) ? "UTC " + fixedTimeZones[code - 24] : UTC(code % 24, 0);
            }
            string desc = Convert.ToString(key);
            // The reverse lookup builds each of the 38 descriptions and returns the first exact
            // string match, so the text must match the direction-1 output exactly.
            for (int i = 0; i < 24 + fixedTimeZones.Length; i++)
            {
                if ((string)GetTimeZoneValueOrDSC(1, i) == desc)
                {
                    return i;
                }
            }
            // 不在表中的说明（非固定时区设备的 小时:分钟）取其小时
            return IsTimeZoneFixed() ? 0 : timeZoneSectionHour(desc);
        }

        public override string TimeZoneDesc
        {
            // Built from the stored hour and minute, not from a zone code, so a time zone outside
            // the table can still be shown.
            get { return UTC(TimeZoneHour, TimeZoneMintue); }
        }

        public override List<string> TimeZoneCollection
        {
            // Only the first timeZoneNumber codes are offered; with the default of 24, the fixed
            // zones are not listed.
            get { return Enumerable.Range(0, timeZoneNumber).Select(i => (string)GetTimeZoneValueOrDSC(1, i)).ToList(); }
        }

        public override bool TimeZoneAvailable
        {
            get { return true; }
        }

        public override void UTCToLocalTime(int timeZone, DateTime previousTime, ref DateTime laterTime)
        {
            laterTime = Public.CalculateTimeZoneTime((string)GetTimeZoneValueOrDSC(1, timeZone), previousTime);
        }

        public override void LocalTimeToUTC(int timeZone, DateTime previousTime, ref DateTime laterTime)
        {
            // This inverts UTCToLocalTime by subtracting the same shift it would add at
            // previousTime. Example: at UTC+8, a local time of 20:00 gives a shift of 8 hours and
            // a result of 12:00.
            laterTime = previousTime - (Public.CalculateTimeZoneTime((string)GetTimeZoneValueOrDSC(1, timeZone), previousTime) - previousTime);
        }
        #endregion

        #region 型号、状态
        public override string ModelDesc
        {
            get
            {
                string name = Enum.GetName(typeof(ModelNo), ModelValue);
                // "_PLUS" is replaced before the underscores; in the other order it would become
                // "-PLUS". Example: A_B_PLUS becomes A-B+.
                return name == null ? ModelValue.ToString() : name.Replace("_PLUS", "+").Replace('_', '-');
            }
        }

        public override string FirmwareVersionDesc
        {
            get { return string.Format("V{0}.{1}", FirmwareVersionValue / 10, FirmwareVersionValue % 10); }
        }

        /// <summary>
        /// 7 记录中、9 已停止来自 UsbCommand/Summary 的状态判断；0 作为未配置的新设备。"生产测试"状态的码在代码里看不到。
        /// </summary>
        public override string DeviceStateDesc
        {
            get
            {
                // Every code other than 0, 7 and 9 is shown as standby.
                switch (DeviceStateValue)
                {
                    case 0:
                        return T._("无校准证书或未配置");
                    case 7:
                        return T._("记录中");
                    case 9:
                        return T._("已停止");
                    default:
                        return T._("待机");
                }
            }
        }

        public override bool DeviceStatusStopped
        {
            get { return DeviceStateValue == 9; }
        }

        public override int DeviceAlarmStatusValue
        {
            get
            {
                // 1 if any level of any static or dynamic alarm array for either channel holds 1.
                int[][] status = { AlarmStatusUpTempValue, AlarmStatusDownTempValue, AlarmStatusUpHumiValue, AlarmStatusDownHumiValue, DynamicAlarmStatusT, DynamicAlarmStatusH };
                return status.Any(s => s.Contains(1)) ? 1 : 0;
            }
        }

        public override string Sensor1TempUnitDesc
        {
            // On USB loggers code 1 means Fahrenheit, unlike the serial loggers' unit code.
            get { return SensorTempUnitVAL == 1 ? "°F" : "°C"; }
        }

        public override bool SetTempUnit(string Desc)
        {
            SensorTempUnitVAL = Desc == "°F" ? 1 : 0;
            return true;
        }

        /// <summary>
        /// 测量范围（按当前温度单位）即可设报警值的范围
        /// </summary>
        public override float AlarmRangeMaxTemp
        {
            // Follows the current unit, so switching units changes the allowed range without
            // changing the stored limits.
            get { return SensorTempUnitVAL == 1 ? MeasureRangeTempUpperF : MeasureRangeTempUpperC; }
        }

        public override float AlarmRangeMinTemp
        {
            get { return SensorTempUnitVAL == 1 ? MeasureRangeTempLowerF : MeasureRangeTempLowerC; }
        }

        /// <summary>
        /// 序列号：12 位字母数字，S2 为 13 位（写参数帧按这个长度取字符）
        /// </summary>
        public override bool SetSerialNum(string serial)
        {
            // The c < 128 check restricts the serial to ASCII, since char.IsLetterOrDigit alone
            // also accepts non-ASCII letters. Null or a wrong length is rejected, and the old
            // serial is kept.
            if (serial == null || serial.Length != (IsS2() ? 13 : 12) || !serial.All(c => c < 128 && char.IsLetterOrDigit(c)))
            {
                return false;
            }
            SerialNum = serial;
            return true;
        }

        public bool isRenvarioProduct()
        {
            return IsFENDELIOProduct();
        }

        /// <summary>
        /// 代码里没有这个品牌的型号判断；取 TopProduct（TemLog20/20H、黑色 RC51）这一组自有型号
        /// </summary>
        public bool isJalnoDorProduct()
        {
            return isTemTopProduct();
        }
        #endregion

        #region 允许/禁止类选项

        /// <summary>
        /// The allow/forbid options here go through the base AllowDesc and AllowValue, so the
        /// stored code is whatever AllowValue gives for the text.
        /// </summary>
        public override string IlluminationDesc
        {
            get { return AllowDesc(IlluminationValue); }
        }

        public override void SetIllumination(string Desc)
        {
            IlluminationValue = AllowValue(Desc);
        }

        public override string AllowCycleDesc
        {
            get { return AllowDesc(AllowCycleValue); }
        }

        public override void SetAllowCycle(string cycle)
        {
            AllowCycleValue = AllowValue(cycle);
        }

        public override string RepeatedlyStartDesc
        {
            get { return AllowDesc(RepeatedlyStartValue); }
        }

        public override void SetRepeatedlyStart(string Desc)
        {
            RepeatedlyStartValue = AllowValue(Desc);
        }

        public override string PauseAllowDesc
        {
            get { return AllowDesc(PauseAllowValue); }
        }

        /// <summary>下标即 PauseAllowValue（设置界面按 SelectedIndex 取值）</summary>
        public override List<string> PauseAllowCollection
        {
            get { return new List<string> { T._("禁止"), T._("允许") }; }
        }

        public override void SetPauseAllow(string Desc)
        {
            PauseAllowValue = AllowValue(Desc);
        }

        public override string TemporaryPdfDesc
        {
            get { return AllowDesc(TemporaryPdfValue); }
        }

        public override void SetTemporaryPdf(string Desc)
        {
            TemporaryPdfValue = AllowValue(Desc);
        }

        /// <summary>按键停止即设备的按键停止模式位</summary>
        public override string ButtonStopAllowDesc
        {
            // Shares StopModeSetByButtonValue with StopModeSetDesc, SetStopMode and
            // SetStopByButton, so a change through any of them shows here.
            get { return AllowDesc(StopModeSetByButtonValue); }
        }

        public override bool ButtonStopAllowAvailable
        {
            get { return true; }
        }
        #endregion

        #region 列表选项（下标即设备值）
        /// <summary>0 内置，1 外置（非 M2 型号的传感器类型位）</summary>
        public override List<string> SensorTypeTempCollection
        {
            get { return new List<string> { T._("内置"), T._("外置") }; }
        }

        public override string SensorTypeTempDesc
        {
            get { return ItemDesc(SensorTypeTempCollection, SensorTypeValue); }
        }

        /// <summary>
        /// Index 0 is internal and 1 external; an unknown description leaves SensorTypeValue
        /// unchanged.
        /// </summary>
        public override void SetSensorType(string Desc)
        {
            if (SensorTypeTempCollection.Contains(Desc))
            {
                SensorTypeValue = SensorTypeTempCollection.IndexOf(Desc);
            }
        }

        public override List<string> StartModelCollection
        {
            // Codes 0, 1 and 2: immediate start, start by button, timed start.
            get { return new List<string> { T._("立即启动"), T._("按键启动"), T._("定时启动") }; }
        }

        public override string StartModelDesc
        {
            get { return ItemDesc(StartModelCollection, StartModelValue); }
        }

        public override void SetStartMode(string Desc)
        {
            if (StartModelCollection.Contains(Desc))
            {
                StartModelValue = StartModelCollection.IndexOf(Desc);
            }
        }

        public override bool StartModelAvailable
        {
            get { return true; }
        }

        /// <summary>显示时间各码对应的秒数在代码里看不到；"15S" 是设置界面在不可设时写入的值</summary>
        public override List<string> DisplayTimeCollection
        {
            get { return new List<string> { "15S", "30S", "60S", "120S" }; }
        }

        public override string DisplayTimeDesc
        {
            get { return ItemDesc(DisplayTimeCollection, DisplayTimeValue); }
        }

        public override void SetDisplayTime(string Desc)
        {
            if (DisplayTimeCollection.Contains(Desc))
            {
                DisplayTimeValue = DisplayTimeCollection.IndexOf(Desc);
            }
        }

        /// <summary>PDF 表头语言码的排列在代码里看不到，这里 0 英文、1 中文</summary>
        public override List<string> PdfLanguageCollection
        {
            get { return new List<string> { "English", "中文简体" }; }
        }

        public override string PdfLanguageDesc
        {
            get { return ItemDesc(PdfLanguageCollection, PdfLanguageValue); }
        }

        public override void SetPdfLanguage(string language)
        {
            if (PdfLanguageCollection.Contains(language))
            {
                PdfLanguageValue = PdfLanguageCollection.IndexOf(language);
            }
        }
        #endregion

        #region 停止模式
        public override string StopModeSetDesc
        {
            // Every value other than 1 reads as software stop.
            get { return StopModeSetByButtonValue == 1 ? T._("按键停止") : T._("软件停止"); }
        }

        public void SetStopMode(string desc)
        {
            // Only the exact button-stop text stores 1; anything else, including null, stores 0.
            StopModeSetByButtonValue = desc == T._("按键停止") ? 1 : 0;
        }

        public override void SetStopByButton(bool value)
        {
            StopModeSetByButtonValue = value ? 1 : 0;
        }

        public override bool StopModeSetAvailable
        {
            get { return true; }
        }

        /// <summary>设备记录的停止原因 0..5：按键、写满、定时、暂停、软件、故障</summary>
        public override string StopModeActualDesc
        {
            get { return ItemDesc(new List<string> { T._("按键结束"), T._("写满"), T._("定时停止"), T._("暂停"), T._("软件停止"), T._("故障") }, StopModeActualValue); }
        }
        #endregion

        #region 记录间隔、延时
        public override string IntervalDesc
        {
            get { return Public.TimeToString(IntervalValue, false); }
        }

        /// <summary>启动延时以 10 秒为单位</summary>
        public override string DelayTimeDSC
        {
            // Example: 6 gives 60 seconds.
            get { return Public.TimeToString(DelayTimeValue * 10, false); }
        }

        public override bool TravelNumAvailable
        {
            get { return true; }
        }
        #endregion

        #region 报警参数
        public override string AlarmModeTempDesc
        {
            // Codes 0, 1 and 2: no alarm, cumulative, multiple.
            get { return ItemDesc(new List<string> { T._("无报警"), T._("累积"), T._("多重报警") }, AlarmModeTempValue); }
        }

        public override List<string> AlarmTypeDescCollection
        {
            get { return new List<string> { T._("单一"), T._("累积") }; }
        }

        public override List<string> AlarmDirectionDescCollection
        {
            get { return new List<string> { T._("上限"), T._("下限") }; }
        }

        /// <summary>0 单一，1 累积</summary>
        public void SetAlarmType(int[] target, int index, string desc)
        {
            // Only the exact cumulative text stores 1; every other string stores 0 for single.
            target[index] = desc == T._("累积") ? 1 : 0;
        }

        public void SetDynamicAlarmType(int[] target, int index, string desc)
        {
            // Dynamic alarms use the same 0/1 type encoding as static ones.
            SetAlarmType(target, index, desc);
        }

        /// <summary>0 上限，1 下限</summary>
        public void SetDynamicAlarmDirection(int[] target, int index, string desc)
        {
            // Only the exact lower-limit text stores 1; every other string stores 0 for upper.
            target[index] = desc == T._("下限") ? 1 : 0;
        }

        private string[] LimitDescs(float[] values)
        {
            // A value that counts as closed shows as not applicable; any other value is shown with
            // one decimal place.
            return values.Select(v => IsDynamicAlarmValueClose(v) ? Default.NotApplicable : v.ToString(Default.OneDecimalPoint)).ToArray();
        }

        private static string[] TypeDescs(int[] values)
        {
            // Every value other than 1 is shown as single.
            return values.Select(v => v == 1 ? T._("累积") : T._("单一")).ToArray();
        }

        private static string[] TimeDescs(int[] seconds)
        {
            return seconds.Select(s => Public.TimeToString(s, false)).ToArray();
        }

        /// <summary>报警延时与动态报警延时同一单位：IMEC 产品为分钟，其余为 10 秒</summary>
        private string[] DelayDescs(int[] values)
        {
            // Example: 3 gives 180 seconds on IMEC products and 30 seconds on the others.
            return TimeDescs(values.Select(v => v * (isImceProduct() ? 60 : 10)).ToArray());
        }

        public override string[] UpperLimitTempDSC { get { return LimitDescs(UpperLimitTempValue); } }
        public override string[] LowerLimitTempDSC { get { return LimitDescs(LowerLimitTempValue); } }
        public override string[] UpperLimitHumiDSC { get { return LimitDescs(UpperLimitHumiValue); } }
        public override string[] LowerLimitHumiDSC { get { return LimitDescs(LowerLimitHumiValue); } }
        public override string[] AlarmTypeUpperTempDesc { get { return TypeDescs(AlarmTypeUpperTempValue); } }
        public override string[] AlarmTypeLowerTempDesc { get { return TypeDescs(AlarmTypeLowerTempValue); } }
        public override string[] AlarmTypeUpperHumiDesc { get { return TypeDescs(AlarmTypeUpperHumiValue); } }
        public override string[] AlarmTypeLowerHumiDesc { get { return TypeDescs(AlarmTypeLowerHumiValue); } }
        public override string[] AlarmStatusUpTempDesc { get { return StatusDescs(AlarmStatusUpTempValue); } }
        public override string[] AlarmStatusDownTempDesc { get { return StatusDescs(AlarmStatusDownTempValue); } }
        public override string[] AlarmStatusUpHumiDesc { get { return StatusDescs(AlarmStatusUpHumiValue); } }
        public override string[] AlarmStatusDownHumiDesc { get { return StatusDescs(AlarmStatusDownHumiValue); } }
        public override string[] TotalTimeUpTempDesc { get { return TimeDescs(TotalTimeUpTempValue); } }
        public override string[] TotalTimeDownTempDesc { get { return TimeDescs(TotalTimeDownTempValue); } }
        public override string[] TotalTimeUpHumiDesc { get { return TimeDescs(TotalTimeUpHumiValue); } }
        public override string[] TotalTimeDownHumiDesc { get { return TimeDescs(TotalTimeDownHumiValue); } }
        public override string[] AlarmDelayUpperTempDesc { get { return DelayDescs(AlarmDelayUpperTempValue); } }
        public override string[] AlarmDelayLowerTempDesc { get { return DelayDescs(AlarmDelayLowerTempValue); } }
        public override string[] AlarmDelayUpperHumiDesc { get { return DelayDescs(AlarmDelayUpperHumiValue); } }
        public override string[] AlarmDelayLowerHumiDesc { get { return DelayDescs(AlarmDelayLowerHumiValue); } }

        public override string ReasonableTimeTempDSC
        {
            // The value is passed to the formatter as seconds.
            get { return Public.TimeToString(ReasonableTimeTempValue, false); }
        }

        public override string ReasonableTimeHumiDSC
        {
            get { return Public.TimeToString(ReasonableTimeHumiValue, false); }
        }

        /// <summary>设了报警值（非"无报警限"值）的报警项可用</summary>
        public override void SetAlarmParStatus()
        {
            // Covers the three alarm levels; humidity levels are viable only when the second
            // channel supports alarms.
            for (int i = 0; i < 3; i++)
            {
                AlarmUpperViableTemp[i] = IsDynamicAlarmValueOpen(UpperLimitTempValue[i]);
                AlarmLowerViableTemp[i] = IsDynamicAlarmValueOpen(LowerLimitTempValue[i]);
                AlarmUpperViableHumi[i] = Sensor2AlarmAviable && IsDynamicAlarmValueOpen(UpperLimitHumiValue[i]);
                AlarmLowerViableHumi[i] = Sensor2AlarmAviable && IsDynamicAlarmValueOpen(LowerLimitHumiValue[i]);
            }
        }

        /// <summary>
        /// 温度报警值检验：前 upNumber 个上限、前 downNumber 个下限（"无报警限"值跳过）须在测量范围内，
        /// 上限逐级、下限逐级、最低上限与最高下限之间各差至少 0.5 度。不合法时自行提示。
        /// </summary>
        public override bool AlarmLegitimacyTemp(float[] UP, float[] Down, int upNumber, int downNumber)
        {
            // Take comes before the filter, so closed values drop out and positions shift.
            // Example: UP = {30, closed, 35} with upNumber 3 gives ups = {30, 35}, and 35 is then
            // checked as if it were H2 against H1.
            List<float> ups = UP.Take(upNumber).Where(IsDynamicAlarmValueOpen).ToList();
            List<float> downs = Down.Take(downNumber).Where(IsDynamicAlarmValueOpen).ToList();
            string msg = null;
            // Range checks come before spacing checks, and only the first failing rule produces a
            // message.
            if (ups.Concat(downs).Any(v => v > AlarmRangeMaxTemp))
                msg = T._("温度值不能超过") + " " + AlarmRangeMaxTemp.ToString() + Public.Sensor1Unit;
            else if (ups.Concat(downs).Any(v => v < AlarmRangeMinTemp))
                msg = T._("温度值不能低于") + " " + AlarmRangeMinTemp.ToString() + Public.Sensor1Unit;
            else if (ups.Count > 1 && ups[1] - ups[0] < 0.5)
                msg = T._("报警值H2必须比H1高0.5度");
            else if (ups.Count > 2 && ups[2] - ups[1] < 0.5)
                msg = T._("报警值H3必须比H2高0.5度");
            else if (downs.Count > 1 && downs[0] - downs[1] < 0.5)
                msg = T._("报警值L1必须比L2高0.5度");
            else if (ups.Count > 0 && downs.Count > 0 && ups[0] - downs[0] < 0.5)
                msg = T._("报警值H1必须比L1高0.5度");
            if (msg != null)
            {
                Utils.Message.ShowInfo(msg);
            }
            // True means every check passed and no message was shown.
            return msg == null;
        }

        /// <summary>湿度报警值检验：在湿度范围内，上限高于下限至少 1</summary>
        public override bool AlarmLegitimacyHumi(float UP, float Down)
        {
            // Example: UP 80 and Down 79.5 differ by 0.5, which fails; the spacing is checked only
            // when both values are set.
            List<float> values = new[] { UP, Down }.Where(IsDynamicAlarmValueOpen).ToList();
            string msg = null;
            if (values.Any(v => v > AlarmRangeMaxHumi))
                msg = T._("湿度值不能超过") + " " + AlarmRangeMaxHumi.ToString() + Public.Sensor2Unit;
            else if (values.Any(v => v < AlarmRangeMinHumi))
                msg = T._("湿度值不能低于") + " " + AlarmRangeMinHumi.ToString() + Public.Sensor2Unit;
            else if (values.Count == 2 && UP - Down < 1)
                msg = T._("上限值必须高于下限值");
            if (msg != null)
            {
                Utils.Message.ShowInfo(msg);
            }
            return msg == null;
        }
        #endregion
    }
}
