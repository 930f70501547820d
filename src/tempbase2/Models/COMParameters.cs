/*
 * Parameters for serial-port loggers, translating between device codes and the text shown in the
 * settings and report screens. The ModelValue setter is the hub: from the model code it derives
 * the protocol version, GSP or RC4 frame length, record length, second-channel support and which
 * options are available, so it must be set before those members are read. The Desc getters and Set
 * methods map codes to strings and back, several through the base helpers AllowDesc, AllowValue
 * and ItemDesc. CalculateParameters derives the summary figures and level-0 alarm flags from the
 * downloaded RecordDT.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using tempbase2.Consts;

namespace tempbase2.Models
{
    /// <summary>
    /// COM（串口）记录仪的参数。型号码即 Consts.COM 的协议版本号 39..80；协议版本本身不从设备读，由型号定。
    /// </summary>
    [Serializable]
    public partial class COMParameters : Parameters
    {
        /// <summary>
        /// 设置参数帧的字节长度（含末尾校验和）：RC4 系列数据到 [23]，GSP 系列到 [28]
        /// </summary>
        public int ParByteLen
        {
            // Indices 0..23 are 24 bytes and the checksum makes 25; indices 0..28 are 29 bytes,
            // plus the checksum, making 30.
            get { return IsGSP ? 30 : 25; }
        }

        private bool IsGSP
        {
            // Depends only on ProtocolVersion, which the ModelValue setter assigns, so every
            // GSP-dependent member follows the model.
            get { return ProtocolVersion == COM.GSPSeriesPortocolVersion; }
        }

        /// <summary>
        /// 型号配置。两通道型号（每条记录 4 字节）有第二通道报警；容量只有 39 型在代码里写明（16000），其余同用。
        /// </summary>
        public override int ModelValue
        {
            get { return base.ModelValue; }
            set
            {
                // The base value is stored first, so SensorTypes and the checks below read the new
                // model.
                base.ModelValue = value;
                // The GSP family is these five codes; all other codes fall into one of the two RC4
                // protocol versions.
                bool gsp = new[] { COM.RC61, COM.GSP6, COM.RC61S, COM.GSP6G, COM.GSP8 }.Contains(value);
                ProtocolVersion = gsp ? COM.GSPSeriesPortocolVersion : value == COM.RC4Old ? COM.oldRC4SeriesPortocolVersion : COM.NewRC4SeriesPortocolVersion;
                // EC4C is included through the numeric range RC4..EC4C, so this relies on the
                // order of the COM constant values.
                IsCompatible = value == COM.RC4Old || (value >= COM.RC4 && value <= COM.EC4C) || value == COM.RC5 || gsp;
                // Example: RC4 gives false here, so RecordLength is 2, the curve shows a single
                // channel, and humidity regulation is unavailable.
                Sensor2AlarmAviable = value != COM.RC4Old && value != COM.RC4 && value != COM.RC5;
                RecordLength = Sensor2AlarmAviable ? 4 : 2;
                // 曲线的显示方式：0 为温度+湿度，单通道型号只画温度
                SensorNumberValue = Sensor2AlarmAviable ? 0 : (int)DeviceChannelval.SINGLE_CH;
                // Every model gets the same capacity.
                DevicerCapacityMax = Public.MEMORY_NUM_SIXTEEN_THSD;
                RegulateHAvailable = Sensor2AlarmAviable;
                KeyToneAllowAvailable = AlarmToneAllowAvailable = true;
                // The chained assignment sets all four flags from IsGSP, which already reflects
                // the ProtocolVersion assigned above.
                AlarmToneInervalAvailable = DispalyTimeAvailable = IntervalShortenedAvailable = StroageModelAvailable = IsGSP;
                // Only GSP8 and the four RC61/GSP6 models have selectable probes; for every other
                // model the list is empty and this is false.
                SensorSetAvailable = SensorTypeTempCollection.Count > 0;
                if (value == COM.EC4A)
                {
                    // EC4A and EC4C get a fixed sensor type; the other models keep whatever
                    // SensorTypeValue already holds.
                    SensorTypeValue = (int)COM.SensorValueEnum.TemHumi;
                }
                else if (value == COM.EC4C)
                {
                    SensorTypeValue = (int)COM.SensorValueEnum.TemTem;
                    // On EC4C the second channel measures temperature, so the humidity alarm range
                    // takes the temperature range as it is at this moment.
                    AlarmRangeMaxHumi = AlarmRangeMaxTemp;
                    AlarmRangeMinHumi = AlarmRangeMinTemp;
                }
            }
        }

        public override string ModelDesc
        {
            get
            {
                // Searches the public constant fields of COM, skipping the protocol-version
                // constants, for the first one whose value equals the model code, and uses its
                // name. An unknown code is shown as the number itself.
                var name = typeof(COM).GetFields().FirstOrDefault(f => f.IsLiteral && !f.Name.Contains("Portocol") && (int)f.GetValue(null) == ModelValue);
                return name == null ? ModelValue.ToString() : name.Name;
            }
        }

        public override string FirmwareVersionDesc
        {
            // Example: 23 becomes "V2.3".
            get { return string.Format("V{0}.{1}", FirmwareVersionValue / 10, FirmwareVersionValue % 10); }
        }

        #region 传感器与单位
        /// <summary>可选探头：RC61/GSP6/RC61S/GSP6G 三种，GSP8 内置或外置温湿度</summary>
        private Dictionary<int, string> SensorTypes
        {
            get
            {
                // A new dictionary is built on each read, so it always follows the current
                // ModelValue; other models get an empty one.
                var types = new Dictionary<int, string>();
                if (ModelValue == COM.GSP8)
                {
                    types.Add((int)COM.SensorValueEnum.TemInternal, T._("内置温度"));
                    types.Add((int)COM.SensorValueEnum.TemHumiExternal, T._("温度+湿度(双传感器T+H)"));
                }
                else if (ModelValue == COM.RC61 || ModelValue == COM.GSP6 || ModelValue == COM.RC61S || ModelValue == COM.GSP6G)
                {
                    types.Add((int)COM.SensorValueEnum.TemHumiExternal, T._("温度+湿度(双传感器T+H)"));
                    types.Add((int)COM.SensorValueEnum.TemTem, T._("双温度(双传感器T+T)"));
                    types.Add((int)COM.SensorValueEnum.TemHumi, T._("温度+湿度(单传感器H)"));
                }
                return types;
            }
        }

        public override List<string> SensorTypeTempCollection
        {
            // Empty for models without selectable probes; the ModelValue setter uses this to
            // decide SensorSetAvailable.
            get { return SensorTypes.Values.ToList(); }
        }

        public override string SensorTypeTempDesc
        {
            // A code not offered for the current model reads as not applicable.
            get { return SensorTypes.ContainsKey(SensorTypeValue) ? SensorTypes[SensorTypeValue] : Default.NotApplicable; }
        }

        public override void SetSensorType(string Desc)
        {
            // An unknown description leaves SensorTypeValue unchanged.
            if (SensorTypes.ContainsValue(Desc))
            {
                SensorTypeValue = SensorTypes.First(s => s.Value == Desc).Key;
            }
        }

        private bool Sensor2IsTemp
        {
            // Decides whether the second channel is named, unit-labelled and regulated as
            // temperature or as humidity.
            get { return SensorTypeValue == (int)COM.SensorValueEnum.TemTem; }
        }

        public override string Sensor2HumiName
        {
            // For example, the temperature label plus "2".
            get { return Sensor2IsTemp ? T._("温度") + "2" : T._("湿度"); }
        }

        /// <summary>温度单位码只有 19（华氏）在代码里可见；摄氏记为 0</summary>
        public override string Sensor1TempUnitDesc
        {
            // Every code other than the Fahrenheit one is shown as Celsius.
            get { return SensorTempUnitVAL == Public.FahrenheitUnitValue ? "°F" : "°C"; }
        }

        public override bool SetTempUnit(string Desc)
        {
            // Any text other than "°F", including null, stores 0.
            SensorTempUnitVAL = Desc == "°F" ? Public.FahrenheitUnitValue : 0;
            return true;
        }

        public override string Sensor2HumiUnitDesc
        {
            get { return Sensor2IsTemp ? Sensor1TempUnitDesc : "%RH"; }
        }

        /// <summary>第二通道为温度时随温度单位，湿度为 RH=10</summary>
        public override int Sensor2HumiUnitVAL
        {
            get { return Sensor2IsTemp ? SensorTempUnitVAL : 10; }
        }

        /// <summary>华氏下解析时校正值被放大一倍，写回时减半，使设置帧与解析对称</summary>
        public override void SetRegulateTValue(float value)
        {
            // Example: under Fahrenheit an entered 1.0 is stored as 0.5; under Celsius the value
            // is stored as entered.
            RegulateTValue = SensorTempUnitVAL == Public.FahrenheitUnitValue ? Public.Round(value / 2, 1) : value;
        }

        public override void SetRegulateHValue(float value)
        {
            // Halving applies only when the second channel is temperature and the unit is
            // Fahrenheit; humidity offsets are stored unchanged.
            RegulateHValue = Sensor2IsTemp && SensorTempUnitVAL == Public.FahrenheitUnitValue ? Public.Round(value / 2, 1) : value;
        }
        #endregion

        #region 选项
        public override string ButtonStopAllowDesc
        {
            get { return AllowDesc(ButtonStopAllowValue); }
        }

        public override void SetButtonStopAllow(string Desc)
        {
            ButtonStopAllowValue = AllowValue(Desc);
        }

        public override string KeyToneAllowDesc
        {
            get { return AllowDesc(KeyToneAllowValue); }
        }

        public override void SetKeyToneAllow(string str)
        {
            KeyToneAllowValue = AllowValue(str);
        }

        public override List<string> AlarmToneAllowCollection
        {
            get { return EnableDisableCollection; }
        }

        public override string AlarmToneAllowDesc
        {
            get { return AllowDesc(AlarmToneAllowValue); }
        }

        public override void SetAlarmToneAllow(string str)
        {
            AlarmToneAllowValue = AllowValue(str);
        }

        /// <summary>报警提示间隔：码 n 为 n×5 分钟（与 USB 相同）</summary>
        public override List<string> AlarmToneInervalCollection
        {
            // The list position is not the code: 5M, 10M, 20M and 30M map to codes 1, 2, 4 and 6.
            get { return new List<string> { "5M", "10M", "20M", "30M" }; }
        }

        public override string AlarmToneInervalDesc
        {
            // Example: code 4 gives "20M"; a code of 0 or below is shown as "5M".
            get { return (Math.Max(1, AlarmToneInervalValue) * 5) + "M"; }
        }

        public override void SetAlarmToneInerval(string str)
        {
            int minutes;
            // Example: "20M" gives 20/5 = 4. "3M" gives 0, which is raised to 1. Null or
            // unparsable text gives 1. Integer division makes "12M" give 2.
            AlarmToneInervalValue = int.TryParse((str ?? "").TrimEnd('M'), out minutes) ? Math.Max(1, minutes / 5) : 1;
        }

        /// <summary>间隔缩短：解析记录时值 19 为开启</summary>
        public override string IntervalShortenedDesc
        {
            // Every stored value except 19 is shown as not allowed.
            get { return AllowDesc(IntervalShortenedValue == 19 ? 1 : 0); }
        }

        public override void SetIntervalShortened(string str)
        {
            // Only the exact allow text stores 19; every other string stores 0.
            IntervalShortenedValue = str == T._("允许") ? 19 : 0;
        }

        /// <summary>显示时间码的秒数在代码里看不到；下标即值</summary>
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
            // An unknown description leaves DisplayTimeValue unchanged.
            if (DisplayTimeCollection.Contains(Desc))
            {
                DisplayTimeValue = DisplayTimeCollection.IndexOf(Desc);
            }
        }

        /// <summary>GSP 存储方式：码的含义在代码里看不到，0 写满停止、1 循环存储</summary>
        public override List<string> StroageModelCollection
        {
            get { return new List<string> { T._("写满停止"), T._("循环存储") }; }
        }

        public override string StroageModelDesc
        {
            // Every code other than 1 is shown as the first option.
            get { return StroageModelCollection[StroageModelValue == 1 ? 1 : 0]; }
        }

        public override void SetStorageModel(string Desc)
        {
            StroageModelValue = Desc == T._("循环存储") ? 1 : 0;
        }

        public override string IntervalDesc
        {
            // The value goes straight to the formatter as seconds, unlike the delay, which is
            // scaled from hours.
            get { return Public.TimeToString(IntervalValue, false); }
        }

        /// <summary>延迟启动以小时为单位</summary>
        public override string DelayTimeDSC
        {
            // Example: 2 gives 7200 seconds. The long literal makes the product long, so large
            // hour counts do not overflow int.
            get { return Public.TimeToString(DelayTimeValue * 3600L, false); }
        }

        public override string IlluminationDesc
        {
            get { return AllowDesc(IlluminationValue); }
        }
        #endregion

        #region 报警状态与统计
        public override string[] AlarmStatusUpTempDesc { get { return StatusDescs(AlarmStatusUpTempValue); } }
        public override string[] AlarmStatusDownTempDesc { get { return StatusDescs(AlarmStatusDownTempValue); } }
        public override string[] AlarmStatusUpHumiDesc { get { return StatusDescs(AlarmStatusUpHumiValue); } }
        public override string[] AlarmStatusDownHumiDesc { get { return StatusDescs(AlarmStatusDownHumiValue); } }

        /// <summary>
        /// 由下载的记录计算最高/最低值及其时间、平均值、MKT、记录时段和单级上下限的报警状态与首次报警时间；错误值不参与。
        /// </summary>
        public override bool CalculateParameters()
        {
            // The rows are taken once as a list; the period, count and every statistic below come
            // from it.
            List<DataRow> rows = RecordDT.Rows.Cast<DataRow>().ToList();
            if (rows.Count == 0)
            {
                // With no rows, nothing is changed and false tells the caller there are no
                // statistics.
                return false;
            }
            FirstRecordTimeValue = (DateTime)rows[0]["Time"];
            LastRecordTimeValue = (DateTime)rows[rows.Count - 1]["Time"];
            // Example: first row 10:00, last row 12:30, gives 9000 seconds.
            ElapsedTimeDesc = Public.TimeToString((long)(LastRecordTimeValue - FirstRecordTimeValue).TotalSeconds, false);
            // This count includes rows carrying the error value.
            RecordsNumberActual = rows.Count;
            List<DataRow> temps = rows.Where(r => (float)r["Value1"] != Default.ErrorValueSoftware).ToList();
            if (temps.Count > 0)
            {
                List<float> t = temps.Select(r => (float)r["Value1"]).ToList();
                MaxTemValue = t.Max();
                MinTemValue = t.Min();
                // With repeated extremes, the time of the earliest such row in row order is taken.
                MaxTemTime = (DateTime)temps.First(r => (float)r["Value1"] == MaxTemValue)["Time"];
                MinTemTime = (DateTime)temps.First(r => (float)r["Value1"] == MinTemValue)["Time"];
                AverageTemValue = Public.Round(t.Average(), 1);
                // Readings are converted to kelvin with +273.1, and the constant 10000 is used in
                // exp(-10000/T). The mean of those terms is taken and the logarithm inverted.
                // Example: all readings at 25 give exactly 10000/298.1 inside, so the MKT is 25.0.
                MKTValue = Public.Round(10000.0 / -Math.Log(t.Average(v => Math.Exp(-10000.0 / (v + 273.1)))) - 273.1, 1);
                // Only level 0 limits are checked; the flags become 1 if any valid reading is
                // strictly beyond the limit.
                AlarmStatusUpTempValue[0] = t.Any(v => v > UpperLimitTempValue[0]) ? 1 : 0;
                AlarmStatusDownTempValue[0] = t.Any(v => v < LowerLimitTempValue[0]) ? 1 : 0;
                DataRow first = temps.FirstOrDefault(r => (float)r["Value1"] > UpperLimitTempValue[0] || (float)r["Value1"] < LowerLimitTempValue[0]);
                // With no reading out of range, ZeroDateTime1 marks that no alarm was triggered.
                FirstTiggeredTempValue = first == null ? Default.ZeroDateTime1 : (DateTime)first["Time"];
            }
            // Value2 can be DBNull, for example on single-channel records, so it is checked before
            // the float cast.
            List<DataRow> humis = rows.Where(r => r["Value2"] != DBNull.Value && (float)r["Value2"] != Default.ErrorValueSoftware).ToList();
            // For single-channel models, or when no humidity value is valid, the humidity fields
            // and flags keep their previous values.
            if (Sensor2AlarmAviable && humis.Count > 0)
            {
                List<float> h = humis.Select(r => (float)r["Value2"]).ToList();
                MaxHumiValue = h.Max();
                MinHumiValue = h.Min();
                MaxHumiTime = (DateTime)humis.First(r => (float)r["Value2"] == MaxHumiValue)["Time"];
                MinHumiTime = (DateTime)humis.First(r => (float)r["Value2"] == MinHumiValue)["Time"];
                AverageHumiValue = Public.Round(h.Average(), 1);
                AlarmStatusUpHumiValue[0] = h.Any(v => v > UpperLimitHumiValue[0]) ? 1 : 0;
                AlarmStatusDownHumiValue[0] = h.Any(v => v < LowerLimitHumiValue[0]) ? 1 : 0;
                DataRow first = humis.FirstOrDefault(r => (float)r["Value2"] > UpperLimitHumiValue[0] || (float)r["Value2"] < LowerLimitHumiValue[0]);
                FirstTiggeredHumiValue = first == null ? Default.ZeroDateTime1 : (DateTime)first["Time"];
            }
            // 1 if any level-0 flag is set; the temperature flags also keep earlier values when no
            // valid temperature row exists.
            DeviceAlarmStatusValue = AlarmStatusUpTempValue[0] | AlarmStatusDownTempValue[0] | AlarmStatusUpHumiValue[0] | AlarmStatusDownHumiValue[0];
            return true;
        }
        #endregion
    }
}
