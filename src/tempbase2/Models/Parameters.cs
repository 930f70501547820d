/*
 * Holds one temperature/humidity logger's settings, alarm thresholds, read-back statistics and
 * record table, and turns raw values into display text for screens and PDF reports. Most settings
 * come as a value, a description, an availability flag and sometimes an option list. Per-level
 * alarm data lives in three-slot arrays and dynamic alarm data in six-slot arrays, all sized by
 * the constructor. The text getters return Default.NotApplicable for sentinel readings, zero dates
 * or out-of-range humidity. ModelValue, FirmwareVersionValue and the shared CUSB.LastSetParameters
 * gate settings, firmware updates and silent re-setting, and Clone deep-copies through
 * BinaryFormatter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using tempbase2.Consts;
using System.Windows.Forms;
using tempbase2.Monitor;
using tempbase2.Utils;
using System.Drawing;
namespace tempbase2.Models
{
    /// <summary>
    /// Marked serializable because both Clone overloads copy the object through BinaryFormatter.
    /// Every field type reachable from here must also be serializable, or Serialize throws. That
    /// includes the DataTable in RecordDT and the element types of MarkRecordList, Signs and Logs.
    /// </summary>
    [Serializable]
    public class Parameters : ICloneable
    {
        /// <summary>
        /// Starts false and the constructor sets it false again. SetIllumination has an empty body
        /// here, so IlluminationValue and IlluminationDesc change only through their own setters.
        /// </summary>
        virtual public bool IlluminationAviable { get; set; } = false;
        /// <summary>
        /// These inline arrays of empty strings are replaced in the constructor by new string[3]. A
        /// fresh instance therefore holds null entries in TotalTimeUpTempDesc and
        /// AlarmStatusUpTempDesc, not empty strings.
        /// </summary>
        public virtual string[] TotalTimeUpTempDesc { get; set; } = { "", "", "" };
        public virtual string[] AlarmStatusUpTempDesc { get; set; } = { "", "", "" };

        /// <summary>
        /// StopTimeDesc uses StopTime only when this flag is true and StopTime is no longer
        /// Default.ZeroDateTime1. In every other case it falls back to the last record time.
        /// </summary>
        public virtual bool StopTimeAvailable { get; set; } = false;
        /// <summary>
        /// Default.ZeroDateTime1 is the "not set" marker here, as in the first-triggered and
        /// logger-start times.
        /// </summary>
        public DateTime StopTime { get; set; } = Consts.Default.ZeroDateTime1;

        /// <summary>
        /// DisplayFunctionsDesc shows 0 as forbidden and every other value, including this default
        /// of 1, as allowed.
        /// </summary>
        public int  DisplayFunctions { get; set; } = 1;
        /// <summary>
        /// Sizes every per-level alarm array to three slots and every dynamic alarm array to six.
        /// The description getters and the dynamic-alarm loops index these arrays by position, so
        /// replacing one later with a shorter array makes them throw IndexOutOfRangeException.
        /// Numeric arrays start at zero, bool arrays at false, and arrays made with new string[n]
        /// hold nulls.
        /// </summary>
        public Parameters()
        {
            #region 初始化

            // SerialNum starts as an empty string, not null. CanSeilentSetParameter compares it
            // with the last-set parameters, and IsM2BatteryRepair looks it up.
            SerialNum = "";
            // The four limit arrays get one float per alarm level, all 0 until device values are
            // loaded.
            UpperLimitTempValue = new float[3];
            LowerLimitTempValue = new float[3];
            UpperLimitHumiValue = new float[3];
            LowerLimitHumiValue = new float[3];
            AlarmDelayUpperTempValue = new int[3];
            AlarmDelayLowerTempValue = new int[3];
            AlarmDelayUpperHumiValue = new int[3];
            AlarmDelayLowerHumiValue = new int[3];
            // Alarm event counts start at zero for each of the three levels. Code that adds to
            // these counts needs the arrays to exist.
            AlarmEventUpTemp = new int[3] { 0, 0, 0 };
            AlarmTypeUpperTempValue = new int[3];
            AlarmTypeLowerTempValue = new int[3];
            AlarmEventDownTemp = new int[3] { 0, 0, 0 };
            // The mark lists start empty rather than null, so code can add marks or enumerate them
            // at once.
            MarkRecordList = new List<Record>();
            MarkRecord = new List<string>();
            MarkRecordForFENDELIOReport = new List<string>();
            AlarmStatusUpTempValue = new int[3] { 0, 0, 0 };
            AlarmStatusDownTempValue = new int[3] { 0, 0, 0 };
            // Overrides the inline initializer shown above, so each of the three descriptions is
            // null until something fills it.
            TotalTimeUpTempDesc = new string[3];
            TotalTimeDownTempDesc = new string[3];
            TotalTimeUpTempValue = new int[3] { 0, 0, 0 };
            TotalTimeDownTempValue = new int[3] { 0, 0, 0 };
            // Only the humidity unit text gets a default. Sensor1TempUnitDesc stays null until
            // set, so string comparisons against it are false for a new instance.
            Sensor2HumiUnitDesc = "%RH";
            // Default temperature calibration window: offsets from -5 to 5 in steps of 0.1.
            RegulateRangeMaxTemp = 5;
            RegulateRangeMinTemp = -5;
            RegulateIncrementTemp = 0.1f;
            // Default temperature alarm window runs from -40 to 90. It is wider than the measuring
            // range of -30 to 70 set just below.
            AlarmRangeMaxTemp = 90;
            AlarmRangeMinTemp = -40;

            // Matches MeasureRangeTempUpperC and MeasureRangeTempLowerC set further down. Their
            // Fahrenheit getters turn 70 and -30 into 158.0 and -22.0.
            MeasuringRangeUpperTemp = 70;
            MeasuringRangeLowerTemp = -30;
            MeasuringRangeUpperHumi = 100;
            MeasuringRangeLowerHumi = 0;
            AlarmTypeLowerTempValue = new Int32[3];
            AlarmTypeUpperHumiValue = new int[3];
            AlarmTypeLowerHumiValue = new int[3];
            // The table layout comes from Public.CreateTable(). Clone(string) sorts this table by
            // a column named Time, so that column must exist.
            RecordDT = Public.CreateTable();
            AlarmStatusUpHumiValue = new int[3];
            TotalTimeUpHumiValue = new int[3];
            TotalTimeUpHumiDesc = new string[3];
            AlarmEventUpHumi = new int[3] { 0, 0, 0 };
            AlarmStatusDownHumiValue = new int[3];
            TotalTimeDownHumiValue = new int[3];
            TotalTimeDownHumiDesc = new string[3];
            AlarmEventDwonHumi = new int[3] { 0, 0, 0 };

            AlarmStatusUpTempDesc = new string[3];
            AlarmStatusDownTempDesc = new string[3];
            AlarmDelayUpperHumiDesc = new string[3];
            AlarmDelayLowerHumiDesc = new string[3];
            AlarmDelayUpperTempDesc = new string[3];
            AlarmDelayLowerTempDesc = new string[3];
            AlarmStatusUpHumiDesc = new string[3];
            AlarmStatusDownHumiDesc = new string[3];

            UpperLimitTempAviable = new bool[3];
            LowerLimitTempAviable = new bool[3];
            AlarmDelayUpperTempAviable = new bool[3];
            AlarmDelayLowerTempAviable = new bool[3];
            AlarmDelayUpperHumiAviable = new bool[3];
            AlarmDelayLowerHumiAviable = new bool[3];
            TotalTimeUpTempAviable = new bool[3];
            TotalTimeDownTempAviable = new bool[3];
            TotalTimeUpHumiAviable = new bool[3];
            TotalTimeDownHumiAviable = new bool[3];
            AlarmStatusUpTempAviable = new bool[3];
            AlarmStatusDownTempAviable = new bool[3];
            AlarmStatusUpHumiAviable = new bool[3];
            AlarmStatusDownHumiAviable = new bool[3];
            AlarmTypeUpperTempAviable = new bool[3];
            AlarmTypeLowerTempAviable = new bool[3];
            AlarmTypeUpperHumiAviable = new bool[3];
            AlarmTypeLowerHumiAviable = new bool[3];
            AlarmEventUpTempAviable = new bool[3];
            AlarmEventDownTempAviable = new bool[3];
            AlarmEventUpHumiAviable = new bool[3];
            AlarmEventDownHumiAviable = new bool[3];
            AlarmUpperViableTemp = new bool[3];
            AlarmLowerViableTemp = new bool[3];
            AlarmUpperViableHumi = new bool[3];
            AlarmLowerViableHumi = new bool[3];

            // Both first-triggered times start at the zero date. The FirstTiggered...DSC getters
            // show N/A for that date.
            FirstTiggeredHumiValue = Default.ZeroDateTime1;
            FirstTiggeredTempValue = Default.ZeroDateTime1;

            // Humidity alarm limits default to 0..100 and humidity calibration to -20..20.
            // RegulateIncrementHumi is not assigned here, so it stays 0.
            AlarmRangeMaxHumi = 100;
            AlarmRangeMinHumi = 0;
            RegulateRangeMaxHumi = 20;
            RegulateRangeMinHumi = -20;

            // The UI selection state for each of the three levels on each channel side starts at
            // 0.
            TempAlarmUpperSelectState = new int[] { 0, 0, 0 };
            TempAlarmLowerSelectState = new int[] { 0, 0, 0 };
            HumiAlarmUpperSelectState = new int[] { 0, 0, 0 };
            HumiAlarmLowerSelectState = new int[] { 0, 0, 0 };

            IsCompatible = false;
            // Both shadow counts start at 0, so a fresh instance counts no shadow rows inside its
            // record total.
            RearShadowNumber = 0;
            FrontShadowNumber = 0;
            // The literal text "Unknow" stays here until an expected stop time is read.
            expectStopTime = "Unknow";

            EltType = false;
            // Channel names pass through T._ when the object is built, so they keep the language
            // active at that moment. Clones copy that translated text unchanged.
            Sensor1TempName = T._("温度");
            Sensor2HumiName = T._("湿度");
            MeasureRangeTempUpperC = 70;
            MeasureRangeTempLowerC = -30;

            // Both sensors start with 300 as the no-upper-limit value and -300 as the
            // no-lower-limit value.
            UnsedUpperSensor1 = 300;
            UnsedLowerSensor1 = -300;
            UnsedUpperSensor2 = 300;
            UnsedLowerSensor2 = -300;
            Template = false;

            IlluminationAviable = false;
            DeviceNameSetAvailable = false;

            // Six dynamic alarm slots per channel. The Has/GetDynamicAlarm loops run over exactly
            // indexes 0 to 5 of the check, limit and direction arrays.
            DynamicAlarmCheckT = new bool[6];
            DynamicAlarmLimitValueT = new float[6];
            // Template texts start as six empty strings, unlike the neighbouring description
            // arrays, which start with nulls.
            DynamicAlarmLimitValueTemplateT = Enumerable.Repeat("", 6).ToArray();
            DynamicAlarmLimitValueDescT = new string[6];
            DynamicAlarmDirectionT = new int[6];
            DynamicAlarmDirectionDescT = new string[6];
            DynamicAlarmTypeT = new int[6];
            DynamicAlarmTypeDescT = new string[6];
            DynamicAlarmDelayT = new int[6];
            DynamicAlarmDelayDescT = new string[6];
            
            DynamicAlarmCheckH = new bool[6];
            DynamicAlarmLimitValueH = new float[6];
            DynamicAlarmLimitValueTemplateH = Enumerable.Repeat("", 6).ToArray();
            DynamicAlarmLimitValueDescH = new string[6];
            DynamicAlarmDirectionH = new int[6];
            DynamicAlarmDirectionDescH = new string[6];
            DynamicAlarmTypeH = new int[6];
            DynamicAlarmTypeDescH = new string[6];
            DynamicAlarmDelayH = new int[6];
            DynamicAlarmDelayDescH = new string[6];


            // Dynamic alarm result arrays (status, event count, total time) also get six slots
            // each, one per dynamic alarm.
            DynamicAlarmStatusT = new int[6];
            DynamicAlarmStatusDescT = new string[6];
            DynamicAlarmEventT = new int[6];
            DynamicAlarmEventDescT = new string[6];
            DynamicAlarmTotalTimeT = new int[6];
            DynamicAlarmTotalTimeDescT = new string[6];

            DynamicAlarmStatusH = new int[6];
            DynamicAlarmStatusDescH = new string[6];
            DynamicAlarmEventH = new int[6];
            DynamicAlarmTotalTimeH = new int[6];
            DynamicAlarmTotalTimeDescH = new string[6];

            // Longest-exceedance durations start at 0 for each level. The matching Desc getters
            // show N/A for any entry that is not above zero.
            LongestTimeUpTempValue = new int[3];
            LongestTimeDownTempValue = new int[3];
            // The zero date fills each time slot. The Desc getters read a time only when the
            // paired duration is positive, so this placeholder is never printed.
            LongestTimeUpTempTime = new DateTime[3] { Default.ZeroDateTime1, Default.ZeroDateTime1, Default.ZeroDateTime1 };
            LongestTimeDownTempTime = new DateTime[3] { Default.ZeroDateTime1, Default.ZeroDateTime1, Default.ZeroDateTime1 };

            LongestTimeUpHumiValue = new int[3];
            LongestTimeDownHumiValue = new int[3];
            LongestTimeUpHumiTime = new DateTime[3] { Default.ZeroDateTime1, Default.ZeroDateTime1, Default.ZeroDateTime1 };
            LongestTimeDownHumiTime = new DateTime[3] { Default.ZeroDateTime1, Default.ZeroDateTime1, Default.ZeroDateTime1 };

            // The dynamic longest-time arrays hold six entries, matching the six dynamic alarm
            // slots and the six-entry N/A fallback of their Desc getters.
            DynamicLongestTimeTempValue = new int[6];
            DynamicLongestTimeTempTime = new DateTime[6] { Default.ZeroDateTime1, Default.ZeroDateTime1, Default.ZeroDateTime1, Default.ZeroDateTime1, Default.ZeroDateTime1, Default.ZeroDateTime1 };

            DynamicLongestTimeHumiValue = new int[6];
            DynamicLongestTimeHumiTime = new DateTime[6] { Default.ZeroDateTime1, Default.ZeroDateTime1, Default.ZeroDateTime1, Default.ZeroDateTime1, Default.ZeroDateTime1, Default.ZeroDateTime1 };

            DisplayFunctions = 1;
            #endregion 初始化

        }

        #region 设备数据

        /// <summary>
        /// 协议模式  (  0 = python逻辑   1= WinEDT 协议  2= 串口 )
        /// </summary>
        public int DeviceProtocolMode { get; set; }

        /// <summary>
        /// 协议版本号  (2,3,4....)
        /// </summary>
        public virtual int ProtocolVersion { get; set; }

        /// <summary>
        /// 仪器工作模式 ( 0 = 实时模式   1= 记录模式  2= 持续模式 )
        /// </summary>
        public int DeviceWorkMode { get; set; }
        /// <summary>
        /// PC软件专用
        /// </summary>
        public bool  Template { get; set; }
        /// <summary>
        /// 机器名称
        /// </summary>
        public String DeviceName { get; set; }
        /// <summary>
        /// 机器名称是否允许设置
        /// </summary>
        public virtual bool DeviceNameSetAvailable { get; set; }
        /// <summary>
        /// 无上限的值
        /// </summary>
        public virtual float UnsedUpperSensor1 { get; set; }
        /// <summary>
        /// 无下限的值
        /// </summary>
        public virtual float UnsedLowerSensor1 { get; set; }

        /// <summary>
        /// The second-channel pair mirrors UnsedUpperSensor1 and UnsedLowerSensor1. The constructor
        /// sets them to 300 and -300.
        /// </summary>
        public virtual float UnsedUpperSensor2 { get; set; }
        public virtual float UnsedLowerSensor2 { get; set; }
        /// <summary>
        /// 照明方式值 0 关闭 1 开启
        /// </summary>
        public virtual int IlluminationValue { get; set; }
        /// <summary>
        /// 照明方式说明
        /// </summary>
        public virtual string IlluminationDesc { get; set; }
        /// <summary>
        /// 设置照明方式
        /// </summary>
        /// <param name="Desc"></param>
        public virtual void SetIllumination(string Desc) { }
        #endregion 设备数据

        #region 设置参数
        /// <summary>
        /// 是否可以设置
        /// </summary>
        public bool CanSet
        {
            // Decides whether device settings may be written. Work mode, device state and a QC
            // switch set the answer.
            get
            {
                // QC use overrides the checks below and allows setting in every mode and state.
                if(Consts.Segment.IsQCUse)
                {
                    return true;
                }

                switch (DeviceWorkMode)
                {
                    
                    // Real-time mode never allows setting.
                    case ((int)DeviceModel.RealTime):
                        return false;
                    case ((int)DeviceModel.RecordModel):
                        // In record mode, setting is allowed only while DeviceStateValue is
                        // ordered before DeviceState.Wait. Any state at or past Wait blocks it.
                        if (DeviceStateValue >= (int)DeviceState.Wait)
                        {
                            return false;
                        }
                        return true;
                    case ((int)DeviceModel.HoldModel):
                        // Hold mode allows setting in any device state.
                        return true;
                }
                // Any work mode value outside the three known ones falls through to false.
                return false;
            }
        }

        /// <summary>协议是否兼容</summary>
        public virtual bool IsCompatible { get; set; }
        /// <summary>文件名</summary>
        public string DataName { get; set; }
        /// <summary>产品型号 1=S1, 2=M1 </summary>
        public virtual int ModelValue { get; set; }
        /// <summary>产品型号说明</summary>
        public virtual string ModelDesc { get; set; }
        /// <summary>型号代码</summary>
        public virtual string ProductCode { get; set; }
        /// <summary>产品序列号</summary>
        public virtual string SerialNum { get; set; }
        /// <summary>允许设置行程号</summary>
        public virtual bool TravelNumAvailable { get; set; }
        /// <summary>行程号</summary>
        public virtual string TravelNum { get; set; }
        public virtual string TravelDesc { get; set; }
        /// <summary>温湿度单位VAL 0 = C  1 = F</summary>
        public virtual int SensorTempUnitVAL { get; set; }
        /// <summary>传感器温度单位说明 摄氏度/华氏度</summary>
        public virtual string Sensor1TempUnitDesc { get; set; }
        /// <summary>一通道温度名字</summary>
        public virtual string Sensor1TempName { get; set; }
        /// <summary>传感器湿度单位VAL RH=10</summary>
        public virtual int Sensor2HumiUnitVAL { get; set; }
        /// <summary>传感器湿度单位说明 相对湿度</summary>
        public virtual string Sensor2HumiUnitDesc { get; set; }
        /// <summary>二通道通道名字</summary>
        public virtual string Sensor2HumiName { get; set; }
        /// <summary>允许查看循环模式历史记录</summary>
        public virtual bool AllowCycleAvailable { get; set; } = false;
        /// <summary>
        /// 设置允许查看循环模式历史记录
        /// </summary>
        public virtual void SetAllowCycle(string cycle) { }
        /// <summary>传感器数量 1=1通道 2=两通道</summary>
        public virtual int SensorNumberValue { get; set; }
        /// <summary>通道1传感器类型值</summary>
        public virtual int SensorTypeValue { get; set; }
        /// <summary>温度传感器类型说明</summary>
        public virtual string SensorTypeTempDesc { get; set; }
        /// <summary>温度传感器类型集合</summary>
        public virtual List<string> SensorTypeTempCollection { get; set; }
        /// <summary>通道2传感器类型值 不可设   未定义</summary>
        public int SensorTypeHumi { get; set; }
        /// <summary>
        /// The body is empty, so calling it on this type changes neither SensorTypeValue nor
        /// SensorTypeTempDesc.
        /// </summary>
        public virtual void SetSensorType(string Desc)
        {

        }
        /// <summary>传感器类型是否允许设置	0否 1是可设</summary>
        public bool SensorSetAvailable { get; set; } = false;
        /// <summary>温度上限</summary>
        public virtual float[] UpperLimitTempValue { get; set; }
        /// <summary>上限值 可显示技术值</summary>
        public virtual string[] UpperLimitTempDSC { get; set; }
        /// <summary>下限值 显示技术值</summary>
        public virtual string[] LowerLimitTempDSC { get; set; }
        /// <summary>上限值 显示技术值</summary>
        public virtual string[] UpperLimitHumiDSC { get; set; }
        /// <summary>下限值 显示技术值</summary>
        public virtual string[] LowerLimitHumiDSC { get; set; }
        /// <summary>测量范围上限摄氏度值</summary>
        public float MeasureRangeTempUpperC { get; set; }
        /// <summary>测量范围下下限摄氏度值</summary>
        public float MeasureRangeTempLowerC { get; set; }
        /// <summary>测量范围上限华氏度值</summary>
        public float MeasureRangeTempUpperF
        {
            get
            {
                // Converts with F = C × 9/5 + 32 and rounds to one decimal. The default 70 °C
                // gives 158.0.
                float upper = (float)Math.Round(MeasureRangeTempUpperC * 9f / 5f + 32f, 1);
                return upper;
            }
        }
        /// <summary>测量范围下下限华氏度值</summary>
        public float MeasureRangeTempLowerF
        {
            get
            {
                // Same conversion for the lower bound: the default -30 °C gives -54 + 32 = -22.0.
                float lower = (float)Math.Round(MeasureRangeTempLowerC * 9f / 5f + 32f, 1);
                return lower;
            }
        }
        /// <summary>温度上限是否可设  0否 1是可设</summary>
        public virtual bool[] UpperLimitTempAviable { get; set; }
        /// <summary>温度下限</summary>
        public virtual float[] LowerLimitTempValue { get; set; }
        /// <summary>温度下限是否可设  0否 1是可设</summary>
        public virtual bool[] LowerLimitTempAviable { get; set; }
        /// <summary>湿度上限</summary>
        public virtual float[] UpperLimitHumiValue { get; set; }
        /// <summary>湿度上限是否可设  0否 1是可设</summary>

        public virtual bool[] UpperLimitHumiAviable { get; set; }
        /// <summary>湿度下限</summary>
        public virtual float[] LowerLimitHumiValue { get; set; }
        /// <summary>湿度下限是否可设  0否 1是可设</summary>
        public virtual bool[] LowerLimitHumiAviable { get; set; }
        //UI 选中的报警状态 因为报警报警状态非300 时才可设置所以显示时注意转换下，设置时也注意
        /// <summary>温度上限选中状态</summary>
        public int[] TempAlarmUpperSelectState { get; set; }
        /// <summary>温度下限选中状态 </summary>
        public int[] TempAlarmLowerSelectState { get; set; }
        /// <summary>湿度上限选中状态 </summary>
        public int[] HumiAlarmUpperSelectState { get; set; }
        /// <summary>湿度下限选中状态</summary>
        public int[] HumiAlarmLowerSelectState { get; set; }
        /// <summary>测量范围上限温度值</summary>
        public virtual float MeasuringRangeUpperTemp { get; set; }
        /// <summary>测量范围下限温度值</summary>
        public virtual float MeasuringRangeLowerTemp { get; set; }
        /// <summary>测量范围上限湿度值</summary>
        public virtual float MeasuringRangeUpperHumi { get; set; }
        /// <summary>测量范围下限湿度值</summary>
        public virtual float MeasuringRangeLowerHumi { get; set; }
        /// <summary>设备UTC时间转设备本地时间</summary>
        /// <param name="timeZone">设备时区</param>
        /// <param name="previousTime">转换前时间</param>
        /// <param name="laterTime">转换后时间</param>
        public virtual void UTCToLocalTime(int timeZone, DateTime previousTime, ref DateTime laterTime)
        {

        }
        /// <summary>设备本地时间转UTC时间</summary>
        /// <param name="timeZone">设备时区</param>
        /// <param name="previousTime">转换前时间</param>
        /// <param name="laterTime">转换后时间</param>
        public virtual void LocalTimeToUTC(int timeZone, DateTime previousTime, ref DateTime laterTime)
        {

        }
        /// <summary>时区设置是否可用</summary>
        public virtual bool TimeZoneAvailable { get; set; }
        /// <summary>时区设置小时</summary>
        public virtual int TimeZoneHour { get; set; }
        /// <summary>时区设置分钟</summary>
        public virtual int TimeZoneMintue { get; set; }
        /// <summary>时区显示文本</summary>
        public virtual string TimeZoneDesc { get; set; }
        /// <summary>时区集合</summary>
        public virtual List<string> TimeZoneCollection { get; set; }
        /// <summary>csv加密码  (csv) 密码  0 无密码  其他数值加密</summary>
        public int CsvPassword { get; set; }
        /// <summary>延时启动计时值</summary>
        public int DelayTimeValue { get; set; }
        /// <summary>延时启动计时说明</summary>
        public virtual string DelayTimeDSC { get; set; }
        /// <summary>启动模式(是否可用)</summary>
        public virtual bool StartModelAvailable { get; set; }
        /// <summary>启动模式(值)</summary>
        public virtual int StartModelValue { get; set; }
        /// <summary>启动模式(描述)</summary>
        public virtual string StartModelDesc { get; set; }
        /// <summary>启动模式(集合)</summary>
        public virtual List<string> StartModelCollection { get; set; }
        /// <summary>按键停止功能(是否可用)</summary>
        public virtual bool ButtonStopAllowAvailable { get; set; }
        /// <summary>按键停止功能(值)</summary>
        public virtual int ButtonStopAllowValue { get; set; }
        /// <summary>按键停止功能(描述)</summary>
        public virtual string ButtonStopAllowDesc { get; set; }
        /// <summary>按键停止功能(值集合)</summary>
        public virtual List<string> ButtonStopAllowValueCollection { get; set; }
        /// <summary>设置按键停止功能</summary>
        public virtual void SetButtonStopAllow(string Desc) { }

        /// <summary>温度上限延时值</summary>
        public int[] AlarmDelayUpperTempValue { get; set; }
        /// <summary>温度上限延时是否可设  0否 1是可设</summary>
        public bool[] AlarmDelayUpperTempAviable { get; set; }
        /// <summary>温度上限延时描述</summary>
        public virtual string[] AlarmDelayUpperTempDesc { get; set; }
        /// <summary>温度下限延时值</summary>
        public int[] AlarmDelayLowerTempValue { get; set; }
        /// <summary>温度下限延迟是否可设  0否 1是可设</summary>
        public bool[] AlarmDelayLowerTempAviable { get; set; }
        /// <summary>温度下限延时描述</summary>
        public virtual string[] AlarmDelayLowerTempDesc { get; set; }
        /// <summary>湿度上限延时值</summary>
        public int[] AlarmDelayUpperHumiValue { get; set; }
        /// <summary>湿度上限延迟是否可设  0否 1是可设</summary>
        public bool[] AlarmDelayUpperHumiAviable { get; set; }
        /// <summary>湿度上限延时描述</summary>
        public virtual string[] AlarmDelayUpperHumiDesc { get; set; }
        /// <summary>湿度下限延时值</summary>
        public int[] AlarmDelayLowerHumiValue { get; set; }
        /// <summary>湿度下限延迟延是否可设  0否 1是可设</summary>
        public bool[] AlarmDelayLowerHumiAviable { get; set; }
        /// <summary>湿度下限延时描述</summary>
        public virtual string[] AlarmDelayLowerHumiDesc { get; set; }
        /// <summary>电阻补偿 --- 纯计算用  上行</summary>
        public int ResistanceCompensation { get; set; }
        /// <summary>记录时间的描述(ElapsedTimeDesc)  28分 18天</summary>
        public virtual string ElapsedTimeDesc { get; set; }
        /// <summary>记录间隔模式 0-Auto模式 1-Manual模式</summary>
        public int IntervalType { get; set; }
        /// <summary>逆温比对 逆温比对间隔天/小时 为 -1时 单位是小时</summary>
        public int IntervalDay { get; set; }
        /// <summary>记录间隔(值)</summary>
        public virtual int IntervalValue { get; set; }
        /// <summary>记录间隔(说明)</summary>
        public virtual string IntervalDesc { get; set; }
        /// <summary>记录间隔设置的上限</summary>
        public virtual int IntervalOptionMaxHour { get; set; }
        /// <summary>循环模式段数设置  型号是M2及其他型号获取 </summary>
        public virtual int CycleValue { get; set; }
        /// <summary>超20000纪录时不能设循环段数 </summary>
        public virtual Dictionary<string, int> TotalTimeDesc { get; set; }


        /// <summary>设备记录容量 实际安装的块数是设备记录容量的倍数(值) </summary>
        public virtual int DeviceCapacityActual { get; set; }
        /// <summary>型号支持安装最大块数 容量选择 S1 安装过多时做提示等处理使用 (值)</summary>
        public virtual int DevicerCapacityMax { get; set; }
        /// <summary>设备现存记录(U盘显示使用)      空设备 9999   存在数据是 存储数减一  </summary>
        public int RecordsNumberActual { get; set; }

        /// <summary>请求的记录数  现存记录或前一阶段记录的数量  从设备读取纪录时使用</summary> 

        public int RequestRecordeNumber { get; set; }
        ///<summary>  电池使用版增加 后影数量 包含在记录行数中的  每隔十分钟角度电池会卡住不动故此产生后影</summary>
        public int RearShadowNumber { get; set; }
        ///<summary>前影是否可用</summary>
        public virtual bool shadowAvailable { get; set; }

        /// <summary>
        /// A get-only auto-property with no initializer, so it reads false unless an override
        /// supplies a getter.
        /// </summary>
        public virtual bool FrontShadowAvailable { get; }
        /// <summary>  关闭状态温度达到软件显示温度或其他保护温度 时 产生前影   产生后影的前端</summary>
        public int FrontShadowNumber { get; set; }
        /// <summary>  当前读取的数据是前影 需要标识是前影 前影不参与统计 用红色显示   </summary>
        public virtual bool IsFrontShadowData { get; set; } = false;
        /// <summary>所有C数据的均值统计值 </summary>
        public virtual DataTable RecordDT { get; set; }
        /// <summary>温度计算最高值 </summary>
        public virtual float MaxTemValue { get; set; }
        /// <summary>温度计算最低值 </summary>
        public virtual float MinTemValue { get; set; }
        /// <summary>温度平均值</summary>
        public virtual float AverageTemValue { get; set; }
        /// <summary>计算最高温度(DSC) 参考原C#代码</summary> 
        public virtual string MaxTemDSC
        {
            get
            {
                bool isAutoCalibration = (MeasureRangeTempUpperC == MeasureRangeTempLowerC);//按自校准解析时                         
                float upper = MeasureRangeTempUpperC;
                float lower = MeasureRangeTempLowerC;
                if (Sensor1TempUnitDesc == "°F")
                {
                    upper = MeasureRangeTempUpperF;
                    lower = MeasureRangeTempLowerF;
                }
                if (isAutoCalibration)
                {
                    upper = 100;
                    lower = -100;
                }

                // When IsNAData flags the maximum, the text is Default.NotApplicable. Otherwise
                // the value is formatted with Default.OneDecimalPoint.
                if (IsNAData(MaxTemValue)) return Default.NotApplicable;
                return  MaxTemValue.ToString(Default.OneDecimalPoint);
            }

        }
        /// <summary>计算最低温度(DSC) 参考原C#代码</summary>
        public virtual string MinTemDSC
        {
            get
            {
                bool isAutoCalibration = (MeasureRangeTempUpperC == MeasureRangeTempLowerC);//按自校准解析时                         
                float upper = MeasureRangeTempUpperC;
                float lower = MeasureRangeTempLowerC;
                if (Sensor1TempUnitDesc == "°F")
                {
                    upper = MeasureRangeTempUpperF;
                    lower = MeasureRangeTempLowerF;
                }
                if (isAutoCalibration)
                {
                    upper = 100;
                    lower = -100;
                }

                // Same sentinel test and one-decimal format as MaxTemDSC, applied to the minimum.
                if (IsNAData(MinTemValue)) return Default.NotApplicable;
                return  MinTemValue.ToString(Default.OneDecimalPoint);
            }
        }
        /// <summary>温度平均值(DSC) 参考原C#代码</summary>
        public virtual string AverageTemDSC
        {
            get
            {
                bool isAutoCalibration = (MeasureRangeTempUpperC == MeasureRangeTempLowerC);//按自校准解析时                         
                float upper = MeasureRangeTempUpperC;
                float lower = MeasureRangeTempLowerC;
                if (Sensor1TempUnitDesc == "°F")
                {
                    upper = MeasureRangeTempUpperF;
                    lower = MeasureRangeTempLowerF;
                }
                if (isAutoCalibration)
                {
                    upper = 100;
                    lower = -100;
                }

                // Same sentinel test and format for the average. A NaN average also prints as N/A
                // through IsNAData.
                if (IsNAData(AverageTemValue)) return Default.NotApplicable;
                return  AverageTemValue.ToString(Default.OneDecimalPoint);
            }
        }
        /// <summary>数据是否不可用 </summary>
        public bool IsNAData(float v)
        {
            // Marks the readings 800, -800 and 400 as not applicable for every model.
            if (v == 800 || v == -800 || v == 400)
            {
                return true;
            }
            // 300 is a real reading only when IsM2() holds, that is ModelValue 22 or 23. For every
            // other model, 300 is N/A.
            if (v == 300)
            {
                if (IsM2())
                {
                    return false;
                }
                else
                    return true;
            }
            // Comparisons with NaN are all false, so the equality checks above cannot catch it.
            // This explicit test does.
            if (float.IsNaN(v))
            {
                return true;
            }
            return false;
        }
        /// <summary>湿度计算最高值</summary>
        public virtual float MaxHumiValue { get; set; }
        /// <summary>湿度计算最低值</summary>
        public virtual float MinHumiValue { get; set; }
        /// <summary>湿度平均值  </summary>
        public virtual float AverageHumiValue { get; set; }
        /// <summary>湿度计算最高值 </summary>
        public virtual string MaxHumiDSC
        {
            get
            {
                // Humidity text is N/A when the value lies outside -100..100 or when
                // Sensor2AlarmAviable is false. For example, 100 is formatted and 100.5 gives N/A.
                if (((MaxHumiValue > 100 || MaxHumiValue < -100)) || !Sensor2AlarmAviable)
                    return Default.NotApplicable;
                else
                    return  MaxHumiValue.ToString(Default.OneDecimalPoint);
            }
        }
        /// <summary>计算最低湿度</summary>
        public virtual string MinHumiDSC
        {
            get
            {
                // Same range and channel gate as MaxHumiDSC, applied to the minimum.
                if ((MinHumiValue > 100 || MinHumiValue < -100) || !Sensor2AlarmAviable)
                    return Default.NotApplicable;
                else
                    return  MinHumiValue.ToString(Default.OneDecimalPoint);
            }
        }
        /// <summary>湿度平均值</summary>
        public virtual string AverageHumiDSC
        {
            get
            {
                // Same range and channel gate for the average humidity.
                if ((AverageHumiValue > 100 || AverageHumiValue < -100) || !Sensor2AlarmAviable)
                    return Default.NotApplicable;
                else
                    return  AverageHumiValue.ToString(Default.OneDecimalPoint);
            }
        }
        /// <summary>计算平均温度时算入的记录数</summary>
        public int RecordCount { get; set; }
        /// <summary>计算平均温度时算入的记录和</summary>
        public float ValidTemSum { get; set; }
        /// <summary>计算平均温度时算入的记录和的数量</summary>
        public int ValidTemCount { get; set; }
        /// <summary>首次纪录时间</summary>
        public DateTime FirstRecordTimeValue { get; set; }
        /// <summary>最后纪录时间</summary>
        public DateTime LastRecordTimeValue { get; set; }
        /// <summary>最先时间(成功启动后记录第一条数据的时间)</summary>
        public string FirstRecordTimeDSC
        {
            get
            {
                // Either zero-date constant means no first record time was stored, and the text
                // becomes N/A.
                if (FirstRecordTimeValue == Default.ZeroDateTime1 || FirstRecordTimeValue == Default.ZeroDateTime2)
                {
                    return Default.NotApplicable;
                }
                // Screen form uses Default.DateTimeFormat. The report variant below uses a fixed
                // pattern.
                return FirstRecordTimeValue.ToString(Default.DateTimeFormat);
            }
        }

        public string FirstRecordTimeDSCForFendelioReport
        {
            get
            {
                if (FirstRecordTimeValue == Default.ZeroDateTime1 || FirstRecordTimeValue == Default.ZeroDateTime2)
                {
                    return Default.NotApplicable;
                }
                // The report variant uses the fixed pattern dd-MMM-yy HH:mm:ss with
                // Default.FormatProvider, so month abbreviations follow that provider rather than
                // the current UI culture.
                return FirstRecordTimeValue.ToString("dd-MMM-yy HH:mm:ss", Default.FormatProvider);
            }
        }
        /// <summary>最后时间(记录结束后记录最后一条数据的时间)</summary> 
        public string LastRecordTIimeDSC
        {
            get
            {
                // The last record time uses the same two zero-date checks as the first record
                // time.
                if (LastRecordTimeValue == Default.ZeroDateTime1 || LastRecordTimeValue == Default.ZeroDateTime2)
                {
                    return Default.NotApplicable;
                }
                return LastRecordTimeValue.ToString(Default.DateTimeFormat);
            }
        }

        public string LastRecordTIimeDSCForFendelioReport
        {
            get
            {
                if (LastRecordTimeValue == Default.ZeroDateTime1 || LastRecordTimeValue == Default.ZeroDateTime2)
                {
                    return Default.NotApplicable;
                }
                // Report variant of the last record time. StopTimeDesc also returns this text when
                // no stop time is set.
                return LastRecordTimeValue.ToString("dd-MMM-yy HH:mm:ss", Default.FormatProvider);
            }
        }

        /// <summary>延迟启程时间(产品软件的时间)</summary> 
        public DateTime LoggerStartTimeValue { get; set; }
        /// <summary>延迟启程时间(产品软件的时间) 描述</summary> 
        public virtual string LoggerStartTimeDSC
        {
            get
            {
                // Only ZeroDateTime1 counts as unset here. A start time equal to ZeroDateTime2 is
                // formatted as a date, unlike the record-time getters above.
                if (LoggerStartTimeValue == Default.ZeroDateTime1)
                    return Default.NotApplicable;
                else
                    return  LoggerStartTimeValue.ToString(Default.DateTimeFormat);
            }
        }
        public virtual string LoggerStartTimeDSCForFENDELIOReport
        {
            get
            {
                // Report pattern for the logger start time, with the same single zero-date check.
                if (LoggerStartTimeValue == Default.ZeroDateTime1)
                    return Default.NotApplicable;
                else
                    return  LoggerStartTimeValue.ToString("dd-MMM-yy HH:mm:ss", Default.FormatProvider);
            }
        }
        /// <summary>温度上限报警次数</summary>
        public int[] AlarmEventUpTemp { get; set; }
        /// <summary>温度上限报警次数是否可设  0否 1是可设</summary>
        public bool[] AlarmEventUpTempAviable { get; set; }
        /// <summary>温度下限报警次数</summary>
        public int[] AlarmEventDownTemp { get; set; }
        /// <summary>温度下限报警次数是否可设  0否 1是可设</summary>
        public bool[] AlarmEventDownTempAviable { get; set; }
        /// <summary>湿度上限报警次数</summary>
        public int[] AlarmEventUpHumi { get; set; }
        /// <summary>湿度上限报警次数是否可设  0否 1是可设</summary> 
        public bool[] AlarmEventUpHumiAviable { get; set; }
        /// <summary>湿度下限报警次数</summary>
        public int[] AlarmEventDwonHumi { get; set; }
        /// <summary>湿度下限报警次数是否可设  0否 1是可设</summary>
        public bool[] AlarmEventDownHumiAviable { get; set; }
        /// <summary>温度上限总共报警时间分钟</summary>
        public int[] TotalTimeUpTempValue { get; set; }
        /// <summary>温度上限总共报警时间分钟状态 </summary>
        public bool[] TotalTimeUpTempAviable { get; set; }
        /// <summary>温度下限总共报警时间分钟状态</summary>
        public int[] TotalTimeDownTempValue { get; set; }
        /// <summary>温度下限总共报警时间分钟状态</summary>
        public virtual string[] TotalTimeDownTempDesc { get; set; }
        /// <summary>温度下限总共报警时间分钟是否可设  0否 1是可设</summary>
        public bool[] TotalTimeDownTempAviable { get; set; }
        /// <summary>湿度上限总共报警时间分钟状态</summary>
        public int[] TotalTimeUpHumiValue { get; set; }
        /// <summary>湿度上限总共报警时间分钟状态</summary>
        public virtual string[] TotalTimeUpHumiDesc { get; set; }
        /// <summary>湿度上限总共报警时间分钟是否可设 0否 1是可设</summary>
        public bool[] TotalTimeUpHumiAviable { get; set; }
        /// <summary>湿度下限总共报警时间分钟状态</summary>
        public int[] TotalTimeDownHumiValue { get; set; }
        /// <summary>湿度下限总共报警时间分钟状态</summary>
        public virtual string[] TotalTimeDownHumiDesc { get; set; }
        /// <summary>湿度下限总共报警时间分钟是否可设  0否 1是可设</summary>
        public bool[] TotalTimeDownHumiAviable { get; set; }
        /// <summary>温度总合理时间(分钟)</summary>
        public virtual string ReasonableTimeTempDSC { get; set; }
        /// <summary>温度总合理时间(分钟)</summary>
        public int ReasonableTimeTempValue { get; set; }
        /// <summary>温度总合理时间是否可设  0否 1是可设</summary>
        public virtual bool ReasonableTimeTempAviable { get; set; }
        /// <summary>湿度总合理时间(分钟)</summary>
        public virtual string ReasonableTimeHumiDSC { get; set; }
        /// <summary>湿度总合理时间(分钟)</summary>
        public int ReasonableTimeHumiValue { get; set; }
        /// <summary>湿度总合理时间是否可设  0否 1是可设</summary>
        public bool ReasonableTimeHumiVirtual { get; set; }
        /// <summary>温度上限首次触发报警时间</summary>
        public virtual DateTime FirstTiggeredTempValue { get; set; }
        /// <summary>湿度首次触发报警时间</summary>
        public virtual DateTime FirstTiggeredHumiValue { get; set; }
        /// <summary>首次触发温度报警时间</summary>
        public virtual string FirstTiggeredTempDSC
        {
            get
            {
                // Only ZeroDateTime1 means no temperature alarm has been triggered.
                if (FirstTiggeredTempValue == Default.ZeroDateTime1)
                {
                    return Default.NotApplicable;
                }
                else
                    return FirstTiggeredTempValue.ToString(Default.DateTimeFormat);
            }
        }
        public virtual string FirstTiggeredTempDSCForFendelioReport
        {
            get
            {
                // Report-pattern form of the first temperature alarm time, with the same zero-date
                // check.
                if (FirstTiggeredTempValue == Default.ZeroDateTime1)
                {
                    return Default.NotApplicable;
                }
                else
                    return FirstTiggeredTempValue.ToString("dd-MMM-yy HH:mm:ss", Default.FormatProvider);
            }
        }
        /// <summary>首次触发湿度报警时间</summary>
        public virtual string FirstTiggeredHumiDSC
        {
            get
            {

                // Humidity counterpart: only the zero date ZeroDateTime1 means no humidity alarm
                // has been triggered.
                if (FirstTiggeredHumiValue == Default.ZeroDateTime1)
                {
                    return Default.NotApplicable;
                }
                else
                    return FirstTiggeredHumiValue.ToString(Default.DateTimeFormat);
            }
        }
        public virtual string FirstTiggeredHumiDSCForFENDELIOReport
        {
            get
            {

                // Report-pattern form of the first humidity alarm time.
                if (FirstTiggeredHumiValue == Default.ZeroDateTime1)
                {
                    return Default.NotApplicable;
                }
                else
                    return FirstTiggeredHumiValue.ToString("dd-MMM-yy HH:mm:ss", Default.FormatProvider);
            }
        }
        /// <summary>上限最长超标持续时间</summary>
        public int[] AlarmStatusUpTempValue { get; set; }
        /// <summary>上限最长超标持续时间 状态 </summary>
        public bool[] AlarmStatusUpTempAviable { get; set; }
        /// <summary>下限最长超标持续时间</summary>
        public int[] AlarmStatusDownTempValue { get; set; }
        /// <summary>下限最长超标持续时间</summary>
        public virtual string[] AlarmStatusDownTempDesc { get; set; }
        /// <summary>下限最长超标持续时间 是否可设  0否 1是可设</summary>
        public bool[] AlarmStatusDownTempAviable { get; set; }
        /// <summary>湿度上限最长超标持续时间</summary>
        public int[] AlarmStatusUpHumiValue { get; set; }
        /// <summary>湿度上限最长超标持续时间</summary>
        public virtual string[] AlarmStatusUpHumiDesc { get; set; }
        /// <summary>湿度上限最长超标持续时间是否可设  0否 1是可设</summary>
        public bool[] AlarmStatusUpHumiAviable { get; set; }
        /// <summary>湿度下限最长超标持续时间</summary>
        public int[] AlarmStatusDownHumiValue { get; set; }
        /// <summary>湿度下限最长超标持续时间</summary>
        public virtual string[] AlarmStatusDownHumiDesc { get; set; }
        /// <summary>湿度下限最长超标持续时间是否可设  0否 1是可设</summary>
        public bool[] AlarmStatusDownHumiAviable { get; set; }

        /// <summary>设备报警状态</summary>
        public virtual int DeviceAlarmStatusValue { get; set; }
        /// <summary>设备报警状态说明</summary>
        public virtual string DeviceAlarmStatusDesc
        {
            get
            {
                // 0 reads as normal. Every non-zero status value, whatever its size, reads as
                // alarm, and both texts are translated through T._.
                return DeviceAlarmStatusValue == 0 ? T._("正常") : T._("报警");
            }
        }
        /// <summary>最高温度时间</summary>
        public DateTime MaxRecordTime { get; set; }
        /// <summary>最低温度时间</summary>
        public DateTime MinRecordTime { get; set; }
        /// <summary>是否可计算MKT</summary>
        public bool MKTAvailable { get; set; }
        /// <summary>MKT值</summary>
        public float MKTValue { get; set; }
        /// <summary>MKT</summary>
        public string MKTDSC
        {
            get
            {
                // MKT uses the same sentinel test as temperatures, so a stored 300 prints on M2
                // models and is N/A on the others.
                if (IsNAData(MKTValue)) return Default.NotApplicable;

                return  MKTValue.ToString(Default.OneDecimalPoint);
            }
        }
        /// <summary>允许重新启动</summary>
        public bool RepeatedlyStartAvailable { get; set; }
        /// <summary>允许重新启动</summary> 
        public int RepeatedlyStartValue { get; set; }
        /// <summary>允许重新启动</summary> 
        public virtual string RepeatedlyStartDesc { get; set; }
        /// <summary>允许重新启动</summary>
        public virtual List<string> RepeatedlyStartCollection { get; set; }
        /// <summary>允许暂停</summary>
        public bool PauseAllowAvailable { get; set; }
        /// <summary>允许暂停(值)</summary>
        public int PauseAllowValue { get; set; }

        /// <summary>允许暂停(描述)</summary>
        public virtual string PauseAllowDesc { get; set; }

        /// <summary>允许暂停(集合)</summary>
        public virtual List<string> PauseAllowCollection { get; set; }

        /// <summary>允许密码</summary>
        public int PasswordAllowValue { get; set; }

        /// <summary>允许密码(描述)</summary>
        public virtual string PasswordAllowDesc { get; set; }

        /// <summary>允许Csv</summary>
        public int CsvAllowValue { get; set; }

        /// <summary>允许加密备份csv描述</summary>
        public virtual string CsvAllowDesc { get; set; }

        /// <summary>温度报警模式允许：允许的值集合中包含该值则可选择</summary>
        public virtual int AlarmModeTempValue { get; set; }

        /// <summary>温度报警模式(描述):应显示在COMBOX中的描述</summary>
        public virtual string AlarmModeTempDesc { get; set; }
        /// <summary>温度报警模式(集合):应显示在COMBOX中的值集合</summary>
        public virtual List<int> AlarmModeTempCollection { get; set; }
        /// <summary> 是否可设置温度上限 0 1	</summary>
        public virtual bool[] AlarmUpperViableTemp { get; set; }
        /// <summary> 是否可设置温度下限 0 1	</summary> 
        public virtual bool[] AlarmLowerViableTemp { get; set; }
        /// <summary>是否可设置湿度上限 0 1</summary> 
        public virtual bool[] AlarmUpperViableHumi { get; set; }
        /// <summary> 是否可设置湿度下限 0 1</summary>
        public virtual bool[] AlarmLowerViableHumi { get; set; }
        /// <summary>理想区间是否可设温度</summary>
        public virtual bool IdealRegionViableTemp { get; set; }
        /// <summary>理想区间是否可设湿度</summary>
        public virtual bool IdealRegionViableHumi { get; set; }
        /// <summary>设置传感器报警参数状态</summary>
        public virtual void SetAlarmParStatus()
        {

        }
        /// <summary>  温度上限报警模式值 = 0 直接报警 1 延迟报警 (A型) 2 一直报警 </summary>
        public int[] AlarmTypeUpperTempValue { get; set; }
        /// <summary>  温度上限报警模式描述 直接报警/ 延迟报警(A型) / 一直报警 </summary>
        public virtual string[] AlarmTypeUpperTempDesc { get; set; }
        /// <summary>  温度上限报警模式是否可用 0 1 1可用</summary>
        public bool[] AlarmTypeUpperTempAviable { get; set; }
        /// <summary>  温度下限报警模式值 = 0 直接报警 1 延迟报警 </summary>
        public int[] AlarmTypeLowerTempValue { get; set; }
        /// <summary>  温度下限报警模式描述 直接报警/ 延迟报警</summary>
        public virtual string[] AlarmTypeLowerTempDesc { get; set; }
        /// <summary> 温度下限报警模式是否可用 0 1 1可用</summary>
        public bool[] AlarmTypeLowerTempAviable { get; set; }
        /// <summary>  湿度上限报警模式值 = 0 直接报警 1 延迟报警 2 一直报警 </summary>
        public int[] AlarmTypeUpperHumiValue { get; set; }
        /// <summary>湿度上限报警模式描述 直接报警/ 延迟报警/ 一直报警</summary>
        public virtual string[] AlarmTypeUpperHumiDesc { get; set; }
        /// <summary> 湿度上限报警模式是否可用 0 1 1可用</summary>
        public bool[] AlarmTypeUpperHumiAviable { get; set; }
        /// <summary>  湿度下限报警模式值 = 0 直接报警 1 延迟报警 </summary>
        public int[] AlarmTypeLowerHumiValue { get; set; }
        /// <summary>湿度下限报警模式(描述)</summary>
        public virtual string[] AlarmTypeLowerHumiDesc { get; set; }
        /// <summary>湿度下限报警模式是否可用 0 1 1可用</summary>
        public bool[] AlarmTypeLowerHumiAviable { get; set; }
        ///温度报警模式集合
        public virtual List<string> AlarmTypeDescCollection { get; set; }
        ///报警方向集合
        public virtual List<string> AlarmDirectionDescCollection { get; set; }



        ///<summary>温度和湿度报警模式值 可用的值可从GetAlarmModeTempList()/GetAlarmModeHumiList()获取  </summary>
        public int AlarmModeHumiValue { get; set; }
        ///<summary>温度和湿度报警模式说明</summary>
        public virtual string AlarmModeHumiDesc { get; set; }
        ///<summary>湿度报警是否启用 与温度报警分开 配对： 有湿度无温度报警 ：湿度存储数据中低2位值为3 未启用温度为0  有温度无湿度 为 0  两者均有时值为3</summary>	
        public virtual bool Sensor2AlarmAviable { get; set; }
        /// <summary>	仪器当前状态值 0 待机 1 启动 2 记录 3 记录完成 4 暂停 5 结束	</summary>
        public int DeviceStateValue { get; set; }
        /// <summary>S1 停止状态	</summary>
        public virtual bool DeviceStatusStopped { get; set; } = false;
        /// <summary>	仪器当前状态 0 待机 1 启动 2 记录 3 记录完成 4 暂停 5 结束	</summary>
        public virtual string DeviceStateDesc { get; set; }
        /// <summary>电池值 % 函数中使用取BatteryValue低4位  仪器卡住情况处理标记	</summary>

        public int BatteryValue { get; set; }
        /// <summary>电池值 % 函数中使用取BatteryValue低4位  仪器卡住情况处理标记	</summary>
        public virtual string BatteryDesc { get; set; }
        /// <summary>电池寿命</summary>
        public int BatteryLifeTime { get; set; }
        /// <summary>电池剩余使用天数</summary>
        public string BatteryLifeTimeDesc
        {
            get
            {
                // Picks the second argument of T._m by count. Below 2 (0, 1 or a negative value)
                // it passes "day"; 2 or more passes "days". The number and a space come first.
                if (BatteryLifeTime < 2)
                {
                    return   BatteryLifeTime.ToString() + " " + T._m("天", "day");
                }
                else
                {
                    return   BatteryLifeTime.ToString() + " " + T._m("天", "days");
                }
            }
        }
        /// <summary>S2存储方式(可设置)</summary>
        public virtual bool StroageModelAvailable { get; set; }
        /// <summary>S2存储方式</summary>
        public virtual int StroageModelValue { get; set; }
        ///<summary>S2存储方式集合</summary>
        public virtual List<string> StroageModelCollection { get; set; }
        /// <summary>S2存储方式描述</summary>
        public virtual string StroageModelDesc { get; set; }
        /// <summary>固件版本值</summary>
        public int FirmwareVersionValue { get; set; }
        /// <summary>固件版本描述</summary>
        public virtual string FirmwareVersionDesc { get; set; }
        /// <summary>产品按键设置停止产品停止模式值</summary>
        public int StopModeSetByButtonValue { get; set; }

        /// <summary>产品按键设置停止模式</summary>
        public virtual void SetStopByButton(bool value)
        {

        }
        /// <summary>软件设置产品停止模式值</summary>
        public int StopModeSetBySoftwareValue { get; set; }
        /// <summary>软件设置产品停止模式描述</summary>
        public virtual string StopModeSetBySoftwareDesc { get; set; }
        /// <summary>设置停止模式描述(可设置停止模式)</summary>
        public virtual bool StopModeSetAvailable { get; set; }
        /// <summary>设置停止模式描述(设置停止模式描述)</summary>
        public virtual string StopModeSetDesc { get; set; }
        /// <summary>当前仪器上记录的停止模式描述(停止模式设定可用)</summary>
        public bool StopModeActualAvailable { get; set; }
        /// <summary>当前仪器上记录的停止模式描述(停止模式设定值)</summary>
        public int StopModeActualValue { get; set; }
        /// <summary>当前仪器上记录的停止模式描述(停止模式描述)</summary>
        public virtual string StopModeActualDesc { get; set; }
        /// <summary>标记时刻记录标记记录的标记内容</summary>
        public List<string> MarkRecord { get; set; }
        /// <summary>IMEC标记</summary>
        public List<string> MarkRecordForFENDELIOReport { get; set; }
        /// <summary>设备的设定时间</summary>
        public DateTime ConfigurationTime { get; set; }
        /// <summary>定时启动点</summary>
        public DateTime TimingStart { get; set; }
        /// <summary>定时启动点, 换算到UTC时间的值</summary>
        public virtual DateTime TimingStartUniversal { get; set; }
        /// <summary>定时停止点</summary>
        public DateTime TimingStop { get; set; }
        /// <summary>配置器的密钥</summary>
        public string Password { get; set; }
        /// <summary>编码方式  (csv) 密钥 0 没有 其他任意值</summary>
        public int CsvEncrypt { get; set; }
        /// <summary>PDF临时显示模式:设备值    0 隐藏临时数据    1 部分显示临时数据    2 全显示临时数据</summary>
        public int TemporaryPdfValue { get; set; }
        /// <summary>PDF临时显示模式:设备描述</summary>
        public virtual string TemporaryPdfDesc { get; set; }
        /// <summary>PDF临时显示模式:选项集合</summary>
        public virtual List<string> TemporaryPdfCollection { get; set; }
        /// <summary>显示时间设置(可设置)</summary>
        public virtual bool DispalyTimeAvailable { get; set; }
        /// <summary>显示时间设置(选中值)</summary>
        public int DisplayTimeValue { get; set; }
        /// <summary>显示时间设置(描述)</summary>
        public virtual string DisplayTimeDesc { get; set; }
        /// <summary>显示时间设置(选项集合)</summary>
        public virtual List<string> DisplayTimeCollection { get; set; }
        /// <summary>期望标记条数</summary>
        public int MarkCountAvailable { get; set; }
        /// <summary>标记点描述与数值集合</summary>
        public List<Record> MarkRecordList { get; set; }
        /// <summary>校温参数1</summary>
        public virtual float RegulateTValue { get; set; }
        /// <summary>校温(参数)</summary>
        public virtual void SetRegulateTValue(float value)
        {

        }
        /// <summary>标记时刻的终端时间</summary>
        public DateTime DeviceTime { get; set; }
        /// <summary>校湿参数</summary>
        public virtual float RegulateHValue { get; set; }
        /// <summary>校湿(参数)</summary>
        public virtual void SetRegulateHValue(float value)
        {

        }
        /// <summary>校湿参数 是否可用</summary>
        public virtual bool RegulateHAvailable { get; set; }
        /// <summary>一阶段循环模式段数</summary>
        public int CycelRecordSum { get; set; }
        /// <summary>温度范围的最大值</summary>
        public virtual float AlarmRangeMaxTemp { get; set; }
        /// <summary>温度范围的最小值</summary>
        public virtual float AlarmRangeMinTemp { get; set; }
        /// <summary>湿度范围的最大值</summary>
        public float AlarmRangeMaxHumi { get; set; }
        /// <summary>湿度范围的最小值</summary>
        public float AlarmRangeMinHumi { get; set; }
        /// <summary>温度校准参数范围的最大值</summary>
        public float RegulateRangeMaxTemp { get; set; }
        /// <summary>温度校准参数范围的最小值</summary>
        public float RegulateRangeMinTemp { get; set; }
        /// <summary>温度校准参数的增量</summary>
        public float RegulateIncrementTemp { get; set; }
        /// <summary>湿度校准参数范围的最大值</summary>
        public float RegulateRangeMaxHumi { get; set; }
        /// <summary>湿度校准参数范围的最小值</summary>
        public float RegulateRangeMinHumi { get; set; }
        /// <summary>湿度校准参数的增量</summary>
        public float RegulateIncrementHumi { get; set; }
        /// <summary>新地址</summary>
        public virtual int NewDeviceAddress { get; set; }
        /// <summary>老地址</summary>
        public virtual int OldDeviceAddress { get; set; }
        /// <summary>按键音(可设置)</summary>
        public virtual bool KeyToneAllowAvailable { get;  set; }
        /// <summary>按键音(设置值)</summary>
        public virtual int KeyToneAllowValue { get; set; }
        /// <summary>按键音(设置值描述)</summary>
        public virtual string KeyToneAllowDesc { get; set; }
        /// <summary>设置按键音</summary>
        public virtual void SetKeyToneAllow(string str)
        {

        }

        /// <summary> 每条记录占用的字节数 </summary>
        public int RecordLength { get; set; }
        /// <summary>循环模式一个阶段上传的记录数</summary>
        public int PacketRecordNumber { get; set; }
        /// <summary> 上传速度
        ///0 禁止上传（内部设置最大转换次数2000次） 1 MAX 2 high 3 standard</summary>
        /// 
        public int UploadSpeed { get; set; }
        /// <summary>上次连接合法时间</summary>
        public DateTime lastTimeConnect { get; set; }
      

        /// <summary>标准期望结束时间读取的期望结束时间</summary>
        public virtual string expectStopTime { get; set; }

        /// <summary> StopTime描述 如果StopTime设置不合法  取LastRecordTIimeDSCForFendelioReport
        /// </summary>
        ///
        public string StopTimeDesc{
            get
            {
                // Falls back to the last record time in report form when stop time is disabled or
                // still holds the zero date. The result can then itself be N/A if no last record
                // time is stored.
                if(StopTimeAvailable == false || StopTime == Default.ZeroDateTime1)
                {
                    return LastRecordTIimeDSCForFendelioReport;
                }
                else
                {
                    // Uses the same fixed report pattern and provider as the fallback, so both
                    // branches produce text in one format.
                    return StopTime.ToString("dd-MMM-yy HH:mm:ss", Default.FormatProvider);
                }
            }
        }


        /// <summary>报警提示音(可设置)</summary>
        public virtual bool AlarmToneAllowAvailable { get; set; }
        /// <summary>报警提示音(设置值)</summary>
        public virtual int AlarmToneAllowValue { get; set; }
        /// <summary>报警提示音描述</summary>
        public virtual string AlarmToneAllowDesc { get; set; }
        /// <summary>报警提示音集合</summary>
        public virtual List<string> AlarmToneAllowCollection { get; set; }
        /// <summary>设置报警提示音</summary>
        public virtual void SetAlarmToneAllow(string str)
        {

        }

        /// <summary>报警间隔提示(可设置)</summary>
        public virtual bool AlarmToneInervalAvailable { get; set; }
        /// <summary>报警间隔提示(设置值)</summary>
        public virtual int AlarmToneInervalValue { get; set; }
        /// <summary>报警间隔提示描述</summary>
        public virtual string AlarmToneInervalDesc { get; set; }
        /// <summary>设置报警间隔提示</summary>
        public virtual void SetAlarmToneInerval(string str)
        {

        }
        /// <summary>报警间隔提示集合</summary>
        public virtual List<string> AlarmToneInervalCollection { get; set; }
        /// <summary>提前结束记录(可设置)</summary>
        public virtual bool IntervalShortenedAvailable { get; set; }
        /// <summary>提前结束记录(设置值)</summary>
        public virtual int IntervalShortenedValue { get; set; }
        /// <summary>提前结束记录 描述</summary>
        public virtual string IntervalShortenedDesc { get; set; }
        /// <summary>提前结束记录方法</summary>
        public virtual void SetIntervalShortened(string str)
        {

        }
        /// <summary>允许查看循环模式历史记录(值)</summary>
        public virtual int AllowCycleValue { get; set; }
        /// <summary>允许查看循环模式历史记录(描述)</summary>
        public virtual string AllowCycleDesc { get; set; }
        /// <summary>允许查看循环模式历史记录(集合)</summary>
        public virtual List<string> AllowCycleCollection { get; set; }
        /// <summary>背光自动开关(可设置)</summary>
        public virtual bool LightAvailable { get; set; }
        /// <summary>背光自动开关(描述)</summary>
        public virtual string LightDesc { get; set; }
        /// <summary>背光自动开关(值)</summary>
        public virtual int LightValue { get; set; }
        /// <summary>
        /// The body is empty, so LightValue and LightDesc change only through their setters.
        /// </summary>
        public virtual void SetLight(string Desc)
        {

        }
        /// <summary>启用禁用</summary>
        public List<string> EnableDisableCollection
        {
            get
            {
                // Builds a new list on every read, in the current language. Index 0 is allow and
                // index 1 is forbid, while AllowDesc maps value 1 to allow, so converting between
                // list index and value needs care.
                List<string> list = new List<string>();
                list.Add(T._("允许"));
                list.Add(T._("禁止"));
                return list;
            }
        }
        /// <summary>允许/禁止类选项的描述：值 1 为允许</summary>
        protected static string AllowDesc(int value)
        {
            // Only exactly 1 gives the allow text. 0, 2 or -1 all give the forbid text.
            return value == 1 ? T._("允许") : T._("禁止");
        }
        /// <summary>允许/禁止类选项的值：允许为 1</summary>
        protected static int AllowValue(string desc)
        {
            // Compares with the allow text translated in the current language. A description made
            // under another language, or any other string, gives 0.
            return desc == T._("允许") ? 1 : 0;
        }
        /// <summary>列表选项的描述：下标即值，越界为 N/A</summary>
        protected static string ItemDesc(List<string> items, int value)
        {
            // With three items, value 2 returns items[2], while 3 or -1 returns N/A instead of
            // throwing. A null list still throws NullReferenceException.
            return value >= 0 && value < items.Count ? items[value] : Default.NotApplicable;
        }
        /// <summary>各级报警状态：1 报警，其他正常</summary>
        protected static string[] StatusDescs(int[] values)
        {
            // Maps level by level, so the output array has the same length and order as the input.
            // A null array makes Select throw ArgumentNullException.
            return values.Select(v => v == 1 ? T._("报警") : T._("正常")).ToArray();
        }
        /// <summary>PDF报告是否带公司logo(可设置)</summary>
        public virtual bool PdfLogoAvailable { get; set; }
        /// <summary>PDF公司Logo </summary>
        public virtual byte[] PdfLogoBytes { get; set; }
        /// <summary>是否有公司Logo</summary>
        public virtual bool HasLogoImage { get; set; }
        /// <summary>PDF公司Logo </summary>
        public virtual System.Drawing.Image PdfLogoImage
        {
            get
            {
                try
                {
                    // Decodes PdfLogoBytes afresh on each read and returns a new Image every time.
                    // Each caller receives its own instance to use and dispose.
                    if (HasLogoImage)
                    {
                        // The stream stays open for the image's lifetime, as the image reads from it later.
                        MemoryStream logoStream = new MemoryStream(PdfLogoBytes);
                        System.Drawing.Image image = System.Drawing.Image.FromStream(logoStream);
                        return image;
                    }
                    // Without a logo flag the getter returns null and does not look at the bytes.
                    return null;
                }
                catch (Exception)
                {
                    // Any failure, such as null or undecodable bytes, clears HasLogoImage. Later
                    // reads then return null at once without trying to decode again until the flag
                    // is set again.
                    HasLogoImage = false;
                    return null;
                }

            }
        }
        /// <summary>PDF报告是否带公司logo</summary>
        public virtual bool PdfLogoFlag { get; set; }
        /// <summary>最高温度发生的时间</summary>
        public DateTime MaxTemTime { get; set; }
        /// <summary>最低温度发生的时间</summary>
        public DateTime MinTemTime { get; set; }


        /// <summary>最高温度及时间(值+时间)</summary>
        public string MaxTemAndTimeDSC
        {
            get
            {
                // Uses the same sentinel test as MaxTemDSC, so N/A wins before the protocol check.
                if (IsNAData(MaxTemValue))
                    return Default.NotApplicable;
                else
                {
                    // Below ProtocolVersion 55 only the value is shown. From 55 on, " @ " and
                    // MaxTemTime in Default.DateTimeFormat are appended.
                    if (ProtocolVersion < 55)//2.9中涉及系统界面及PDF打印的改动
                    {
                        return MaxTemValue.ToString(Default.OneDecimalPoint);
                    }
                    return  MaxTemValue.ToString(Default.OneDecimalPoint) + " @ " + MaxTemTime.ToString(Default.DateTimeFormat);
                }
            }
        }
        /// <summary>最低温度及时间(值+时间)</summary>
        public string MinTemAndTimeDSC
        {
            get
            {
                // Minimum counterpart: N/A for sentinels, value only below protocol 55, and value
                // @ MinTemTime otherwise.
                if (IsNAData(MinTemValue))
                    return Default.NotApplicable;
                else
                {
                    if (ProtocolVersion < 55)//2.9中涉及系统界面及PDF打印的改动
                    {
                        return MinTemValue.ToString(Default.OneDecimalPoint);
                    }
                    return  MinTemValue.ToString(Default.OneDecimalPoint) + " @ " + MinTemTime.ToString(Default.DateTimeFormat);
                }
            }
        }
        /// <summary>最高湿度发生的时间</summary>
        public DateTime MaxHumiTime { get; set; }
        /// <summary>最低湿度发生的时间</summary>
        public DateTime MinHumiTime { get; set; }
        /// <summary>最高湿度及时间(值+时间)</summary>
        public string MaxHumiAndTimeDSC
        {
            get
            {

                // Humidity uses the range gate -100..100 and Sensor2AlarmAviable instead of
                // IsNAData before appending the time.
                if (((MaxHumiValue > 100 || MaxHumiValue < -100)) || !Sensor2AlarmAviable)
                    return Default.NotApplicable;
                else
                {
                    if (ProtocolVersion < 55)//2.9中涉及系统界面及PDF打印的改动
                    {
                        return MaxHumiValue.ToString(Default.OneDecimalPoint);
                    }
                    return  MaxHumiValue.ToString(Default.OneDecimalPoint) + " @ " + MaxHumiTime.ToString(Default.DateTimeFormat);
                }
            }
        }
        /// <summary>最低湿度及时间(值+时间)</summary>
        public string MinHumiAndTimeDSC
        {
            get
            {

                // Same gate and protocol split for the minimum humidity and MinHumiTime.
                if (((MinHumiValue > 100 || MinHumiValue < -100)) || !Sensor2AlarmAviable)
                    return Default.NotApplicable;
                else
                {
                    if (ProtocolVersion < 55)//2.9中涉及系统界面及PDF打印的改动
                    {
                        return MinHumiValue.ToString(Default.OneDecimalPoint);
                    }
                    return  MinHumiValue.ToString(Default.OneDecimalPoint) + " @ " + MinHumiTime.ToString(Default.DateTimeFormat);
                }
            }
        }

        /// <summary>
        /// Parallel arrays: value entry i is a duration, and time entry i is when that longest
        /// exceedance happened. The constructor gives three of each.
        /// </summary>
        public int[] LongestTimeUpTempValue { get; set; }
        public int[] LongestTimeDownTempValue { get; set; }
        public DateTime[] LongestTimeUpTempTime { get; set; }
        public DateTime[] LongestTimeDownTempTime { get; set; }
        public string[] LongestTimeUpTempDesc
        {
            get
            {
                // Returns a three-entry N/A array when either array is null or ProtocolVersion is
                // below 55.
                if (LongestTimeUpTempValue == null || LongestTimeUpTempTime == null || ProtocolVersion < 55)//2.9中涉及系统界面及PDF打印的改动
                {
                    return new string[] { Default.NotApplicable, Default.NotApplicable, Default.NotApplicable };
                }
                // Sized by the value array. The time array is read with the same index, so it must
                // be at least as long or the loop throws IndexOutOfRangeException.
                string[] descs = new string[LongestTimeUpTempValue.Length];
                for (int i = 0; i < LongestTimeUpTempValue.Length; i++)
                {
                    // Only positive durations print, as Public.TimeToString(value, false) + " @ "
                    // + time. For example, values {0, 45, 0} yield N/A, then text @ time, then
                    // N/A.
                    if (LongestTimeUpTempValue[i] > 0)
                        descs[i] =  Public.TimeToString(LongestTimeUpTempValue[i], false) + " @ " + LongestTimeUpTempTime[i].ToString(Default.DateTimeFormat);
                    else
                        descs[i] = Default.NotApplicable;
                }
                return descs;
            }
        }
        public string[] LongestTimeUpTempDescForFendelioReport
        {
            get
            {
                // Same rules as LongestTimeUpTempDesc, with the fixed report date pattern.
                if (LongestTimeUpTempValue == null || LongestTimeUpTempTime == null || ProtocolVersion < 55)//2.9中涉及系统界面及PDF打印的改动
                {
                    return new string[] { Default.NotApplicable, Default.NotApplicable, Default.NotApplicable };
                }
                string[] descs = new string[LongestTimeUpTempValue.Length];
                for (int i = 0; i < LongestTimeUpTempValue.Length; i++)
                {
                    if (LongestTimeUpTempValue[i] > 0)
                        descs[i] =  Public.TimeToString(LongestTimeUpTempValue[i], false) + " @ " + LongestTimeUpTempTime[i].ToString("dd-MMM-yy HH:mm:ss", Default.FormatProvider);
                    else
                        descs[i] = Default.NotApplicable;
                }
                return descs;
            }
        }
        public string[] LongestTimeDownTempDesc
        {
            get
            {
                // Lower-limit counterpart: N/A fallback on null arrays or protocol below 55, and
                // the same positive-duration rule per level.
                if (LongestTimeDownTempValue == null || LongestTimeDownTempTime == null || ProtocolVersion < 55)//2.9中涉及系统界面及PDF打印的改动
                {
                    return new string[] { Default.NotApplicable, Default.NotApplicable, Default.NotApplicable };
                }
                string[] descs = new string[LongestTimeDownTempValue.Length];
                for (int i = 0; i < LongestTimeDownTempValue.Length; i++)
                {
                    if (LongestTimeDownTempValue[i] > 0)
                        descs[i] =  Public.TimeToString(LongestTimeDownTempValue[i], false) + " @ " + LongestTimeDownTempTime[i].ToString(Default.DateTimeFormat);
                    else
                        descs[i] = Default.NotApplicable;
                }
                return descs;
            }
        }

        public string[] LongestTimeDownTempDescForFendelioReport
        {
            get
            {
                // Report-pattern form of LongestTimeDownTempDesc with the same fallback and
                // per-level rule.
                if (LongestTimeDownTempValue == null || LongestTimeDownTempTime == null || ProtocolVersion < 55)//2.9中涉及系统界面及PDF打印的改动
                {
                    return new string[] { Default.NotApplicable, Default.NotApplicable, Default.NotApplicable };
                }
                string[] descs = new string[LongestTimeDownTempValue.Length];
                for (int i = 0; i < LongestTimeDownTempValue.Length; i++)
                {
                    if (LongestTimeDownTempValue[i] > 0)
                        descs[i] =  Public.TimeToString(LongestTimeDownTempValue[i], false) + " @ " + LongestTimeDownTempTime[i].ToString("dd-MMM-yy HH:mm:ss", Default.FormatProvider);
                    else
                        descs[i] = Default.NotApplicable;
                }
                return descs;
            }
        }


        /// <summary>
        /// Humidity parallel arrays, paired by index like the temperature ones and sized three by
        /// the constructor.
        /// </summary>
        public int[] LongestTimeUpHumiValue { get; set; }
        public int[] LongestTimeDownHumiValue { get; set; }
        public DateTime[] LongestTimeUpHumiTime { get; set; }
        public DateTime[] LongestTimeDownHumiTime { get; set; }

        public string[] LongestTimeUpHumiDesc
        {
            get
            {
                // Returns three N/A entries when either humidity array is null or the protocol is
                // below 55.
                if (LongestTimeUpHumiValue == null || LongestTimeUpHumiTime == null || ProtocolVersion < 55)//2.9中涉及系统界面及PDF打印的改动
                {
                    return new string[] { Default.NotApplicable, Default.NotApplicable, Default.NotApplicable };
                }
                string[] descs = new string[LongestTimeUpHumiValue.Length];
                for (int i = 0; i < LongestTimeUpHumiValue.Length; i++)
                {
                    if (LongestTimeUpHumiValue[i] > 0)
                        descs[i] =  Public.TimeToString(LongestTimeUpHumiValue[i], false) + " @ " + LongestTimeUpHumiTime[i].ToString(Default.DateTimeFormat);
                    else
                        descs[i] = Default.NotApplicable;
                }
                return descs;
            }
        }
        public string[] LongestTimeUpHumiDescForFendelioReport
        {
            get
            {
                // Report-pattern form of LongestTimeUpHumiDesc.
                if (LongestTimeUpHumiValue == null || LongestTimeUpHumiTime == null || ProtocolVersion < 55)//2.9中涉及系统界面及PDF打印的改动
                {
                    return new string[] { Default.NotApplicable, Default.NotApplicable, Default.NotApplicable };
                }
                string[] descs = new string[LongestTimeUpHumiValue.Length];
                for (int i = 0; i < LongestTimeUpHumiValue.Length; i++)
                {
                    if (LongestTimeUpHumiValue[i] > 0)
                        descs[i] =  Public.TimeToString(LongestTimeUpHumiValue[i], false) + " @ " + LongestTimeUpHumiTime[i].ToString("dd-MMM-yy HH:mm:ss", Default.FormatProvider);
                    else
                        descs[i] = Default.NotApplicable;
                }
                return descs;
            }
        }
        public string[] LongestTimeDownHumiDesc
        {
            get
            {
                // Lower humidity limit. Each positive duration is shown with the time at the same
                // index, and other entries are N/A.
                if (LongestTimeDownHumiValue == null || LongestTimeDownHumiTime == null || ProtocolVersion < 55)//2.9中涉及系统界面及PDF打印的改动
                {
                    return new string[] { Default.NotApplicable, Default.NotApplicable, Default.NotApplicable };
                }
                string[] vals = new string[LongestTimeDownHumiValue.Length];
                for (int i = 0; i < LongestTimeDownHumiValue.Length; i++)
                {
                    if (LongestTimeDownHumiValue[i] > 0)
                        vals[i] =  Public.TimeToString(LongestTimeDownHumiValue[i], false) + " @ " + LongestTimeDownHumiTime[i].ToString(Default.DateTimeFormat);
                    else
                        vals[i] = Default.NotApplicable;
                }
                return vals;
            }
        }

        public string[] LongestTimeDownHumiDescForFendelioReport
        {
            get
            {
                // Report-pattern form of LongestTimeDownHumiDesc.
                if (LongestTimeDownHumiValue == null || LongestTimeDownHumiTime == null || ProtocolVersion < 55)//2.9中涉及系统界面及PDF打印的改动
                {
                    return new string[] { Default.NotApplicable, Default.NotApplicable, Default.NotApplicable };
                }
                string[] vals = new string[LongestTimeDownHumiValue.Length];
                for (int i = 0; i < LongestTimeDownHumiValue.Length; i++)
                {
                    if (LongestTimeDownHumiValue[i] > 0)
                        vals[i] =  Public.TimeToString(LongestTimeDownHumiValue[i], false) + " @ " + LongestTimeDownHumiTime[i].ToString("dd-MMM-yy HH:mm:ss", Default.FormatProvider);
                    else
                        vals[i] = Default.NotApplicable;
                }
                return vals;
            }
        }

        /// <summary>
        /// Six-slot parallel arrays for the dynamic alarms, paired by index with
        /// DynamicLongestTimeTempTime.
        /// </summary>
        public int[] DynamicLongestTimeTempValue { get; set; }
        public DateTime[] DynamicLongestTimeTempTime { get; set; }
        public string[] DynamicLongestTimeTempDesc
        {
            get
            {
                // The fallback has six N/A entries to match the six dynamic slots, unlike the
                // three-entry fallback of the level-based getters.
                if (DynamicLongestTimeTempValue == null || DynamicLongestTimeTempTime == null || ProtocolVersion < 55)//2.9中涉及系统界面及PDF打印的改动
                {
                    return new string[] { Default.NotApplicable, Default.NotApplicable, Default.NotApplicable, Default.NotApplicable, Default.NotApplicable, Default.NotApplicable };
                }
                string[] descs = new string[DynamicLongestTimeTempValue.Length];
                for (int i = 0; i < DynamicLongestTimeTempValue.Length; i++)
                {
                    // The same positive-duration rule as the level-based getters, applied to each
                    // dynamic slot.
                    if (DynamicLongestTimeTempValue[i] > 0)
                        descs[i] =  Public.TimeToString(DynamicLongestTimeTempValue[i], false) + " @ " + DynamicLongestTimeTempTime[i].ToString(Default.DateTimeFormat);
                    else
                        descs[i] = Default.NotApplicable;
                }
                return descs;
            }
        }

        public string[] DynamicLongestTimeTempDescForFendelioReport
        {
            get
            {
                // Report-pattern form of DynamicLongestTimeTempDesc.
                if (DynamicLongestTimeTempValue == null || DynamicLongestTimeTempTime == null || ProtocolVersion < 55)//2.9中涉及系统界面及PDF打印的改动
                {
                    return new string[] { Default.NotApplicable, Default.NotApplicable, Default.NotApplicable, Default.NotApplicable, Default.NotApplicable, Default.NotApplicable };
                }
                string[] descs = new string[DynamicLongestTimeTempValue.Length];
                for (int i = 0; i < DynamicLongestTimeTempValue.Length; i++)
                {
                    if (DynamicLongestTimeTempValue[i] > 0)
                        descs[i] =  Public.TimeToString(DynamicLongestTimeTempValue[i], false) + " @ " + DynamicLongestTimeTempTime[i].ToString("dd-MMM-yy HH:mm:ss", Default.FormatProvider);
                    else
                        descs[i] = Default.NotApplicable;
                }
                return descs;
            }
        }

        public int[] DynamicLongestTimeHumiValue { get; set; }
        public DateTime[] DynamicLongestTimeHumiTime { get; set; }
        public string[] DynamicLongestTimeHumiDesc
        {
            get
            {
                // Humidity counterpart with a six-entry N/A fallback.
                if (DynamicLongestTimeHumiValue == null || DynamicLongestTimeHumiTime == null || ProtocolVersion < 55)//2.9中涉及系统界面及PDF打印的改动
                {
                    return new string[] { Default.NotApplicable, Default.NotApplicable, Default.NotApplicable, Default.NotApplicable, Default.NotApplicable, Default.NotApplicable };
                }
                string[] descs = new string[DynamicLongestTimeHumiValue.Length];
                for (int i = 0; i < DynamicLongestTimeHumiValue.Length; i++)
                {
                    if (DynamicLongestTimeHumiValue[i] > 0)
                        descs[i] =  Public.TimeToString(DynamicLongestTimeHumiValue[i], false) + " @ " + DynamicLongestTimeHumiTime[i].ToString(Default.DateTimeFormat);
                    else
                        descs[i] = Default.NotApplicable;
                }
                return descs;
            }
        }

        public string[] DynamicLongestTimeHumiDescForFendelioReport
        {
            get
            {
                // Report-pattern form of DynamicLongestTimeHumiDesc.
                if (DynamicLongestTimeHumiValue == null || DynamicLongestTimeHumiTime == null || ProtocolVersion < 55)//2.9中涉及系统界面及PDF打印的改动
                {
                    return new string[] { Default.NotApplicable, Default.NotApplicable, Default.NotApplicable, Default.NotApplicable, Default.NotApplicable, Default.NotApplicable };
                }
                string[] descs = new string[DynamicLongestTimeHumiValue.Length];
                for (int i = 0; i < DynamicLongestTimeHumiValue.Length; i++)
                {
                    if (DynamicLongestTimeHumiValue[i] > 0)
                        descs[i] =  Public.TimeToString(DynamicLongestTimeHumiValue[i], false) + " @ " + DynamicLongestTimeHumiTime[i].ToString("dd-MMM-yy HH:mm:ss", Default.FormatProvider);
                    else
                        descs[i] = Default.NotApplicable;
                }
                return descs;
            }
        }

        /// <summary>
        ///  当型号触发报警时停止停止记录(2.17版本添加)
        /// </summary>
        public virtual bool StopProtectionAviable
        {
            // Returns false unconditionally here, so stop protection is not offered by this type.
            get { return false; }
        }
        /// <summary>
        ///  当型号触发报警时停止停止记录值
        /// </summary>
        public virtual int StopProtection { get; set; }
        /// <summary>
        /// 设置停止保护方式
        /// </summary>
        public virtual Dictionary<Int32, String> StopProtectionCollection { get; set; }


        /// <summary>
        /// 设置停止保护方式
        /// </summary>
        public virtual void SetStopProtection(string str)
        {

        }
        /// <summary> 设置序列号 </summary>
        public virtual bool SetSerialNum(string serial)
        {
            // Returns false and changes no field, so no serial is accepted here.
            return false;
        }
        /// <summary>设置温度单位 </summary>
        public virtual bool SetTempUnit(string Desc)
        {
            // Returns false without touching the unit fields.
            return false;
        }
        /// <summary>设置允许暂停描述 </summary>
        public virtual void SetPauseAllow(string Desc)
        {

        }
        public virtual void SetTemporaryPdf(string Desc)
        {

        }

        /// <summary>设置启动模式描述</summary>
        public virtual void SetStartMode(string Desc)
        {

        }
        /// <summary>设置显示时间描述 </summary>
        public virtual void SetDisplayTime(string Desc)
        {

        }
        /// <summary>设置S2存储方式描述 </summary>
        public virtual void SetStorageModel(string Desc)
        {

        }
        /// <summary>设置允许重新启动描述  </summary>
        public virtual void SetRepeatedlyStart(string Desc)
        {

        }
        /// <summary>设置温度单位变化了一些参数从新修正 </summary>
        public virtual void SetTempUnit(int unit)
        {

        }
        /// <summary>修改参数范围</summary>
        public virtual void ModifyParameterRang() { }

        /// <summary>PDF数据表头语言</summary>
        public virtual int PdfLanguageValue { get; set; }

        /// <summary>PDF数据表头语言描述</summary>
        public virtual string PdfLanguageDesc { get; set; }

        /// <summary>PDF数据表头语言选项集合</summary>
        public virtual List<string> PdfLanguageCollection { get; set; }

        /// <summary>设置PDF数据表头语言</summary>
        public virtual void SetPdfLanguage(string language)
        {

        }

        /// <summary>PDF数据表头语言 是否可用</summary>
        public virtual bool PdfLanguageAvailable { get; set; }

        /// <summary>报警参数合法性检验</summary>
        public virtual bool AlarmLegitimacyTemp(float[] UP, float[] Down, int upNumber, int downNumber)
        {
            // Returns false for every input, so every temperature alarm set counts as not
            // legitimate here.
            return false;
        }
        /// <summary> 报警参数合法性检验</summary>
        public virtual bool AlarmLegitimacyHumi(float UP, float Down)
        {
            // Likewise returns false for any humidity limit pair.
            return false;
        }

        #endregion 设置参数
        #region 复制对象 方法
        /// <summary>克隆</summary>
        public object Clone()
        {
            // Deep copy made by serializing the whole object graph into memory and reading it
            // back. Arrays, lists and RecordDT in the copy do not share state with this instance.
            MemoryStream stream = new MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.Serialize(stream, this);
            // Rewinds to the start. Without this, Deserialize would begin at the end of the
            // written data and fail.
            stream.Position = 0;
            return formatter.Deserialize(stream);
        }

        /// <summary>克隆并按条件过滤</summary>
        public object Clone(string filterStr)
        {
            // Starts from a full deep copy, so filtering never changes this instance's RecordDT.
            Parameters cloneParameter = this.Clone() as Parameters;
            DataView view = cloneParameter.RecordDT.Copy().DefaultView;
            // filterStr uses DataView RowFilter expression syntax. An empty string keeps every
            // row, and an invalid expression throws.
            view.RowFilter = filterStr;
            // Rows are ordered by the Time column, ascending, whatever order RecordDT held them
            // in.
            view.Sort = "Time ASC";
            // ToTable turns the filtered, sorted view into a new table, which replaces the clone's
            // RecordDT.
            DataTable dt2 = view.ToTable();
            cloneParameter.RecordDT = dt2;
            // A second serialization round trip, so the returned object is a further independent
            // copy of the filtered clone.
            MemoryStream stream = new MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.Serialize(stream, cloneParameter);
            stream.Position = 0;
            return formatter.Deserialize(stream);
        }
        #endregion

        /// <summary>计算报表参数</summary>
        public virtual bool CalculateParameters()
        {
            // Does no calculation and reports false.
            return false;
        }

        /// <summary>上次校准时间是否为有效时间 (t17 t15 M2 )设置为true S2  M1  设置默认出厂时间  </summary>
        public bool EltType { get; set; }
        /// <summary>数字签名列表</summary>
        public List<SignInfo> Signs { get; set; }
        /// <summary>纪录列表</summary>
        public List<UserLog> Logs { get; set; }

        // 报表打印时需要的动态参数
        // t 代表温度(tempture) h 代表湿度(humidity)

        #region 动态报警参数
        public virtual bool[] DynamicAlarmCheckT { get; set; }
        /// <summary>
        /// Each index 0 to 5 describes one dynamic temperature alarm: whether it is checked, its
        /// limit, its texts, direction, type and delay.
        /// </summary>
        public virtual float[] DynamicAlarmLimitValueT { get; set; }
        public virtual string[] DynamicAlarmLimitValueTemplateT { get; set; }
        public virtual string[] DynamicAlarmLimitValueDescT { get; set; }
        /// <summary>
        /// Direction 0 marks an upper limit and 1 a lower limit for the Has/GetDynamicAlarm
        /// methods. Slots with other direction values are skipped by them.
        /// </summary>
        public int[] DynamicAlarmDirectionT { get; set; }
        public virtual string[] DynamicAlarmDirectionDescT { get; set; }
        public int[] DynamicAlarmTypeT { get; set; }
        public virtual string[] DynamicAlarmTypeDescT { get; set; }
        public int[] DynamicAlarmDelayT { get; set; }
        public virtual string[] DynamicAlarmDelayDescT { get; set; }

        public virtual bool[] DynamicAlarmCheckH { get; set; }
        public virtual float[] DynamicAlarmLimitValueH { get; set; }
        public virtual string[] DynamicAlarmLimitValueTemplateH { get; set; }
        public virtual string[] DynamicAlarmLimitValueDescH { get; set; }
        public int[] DynamicAlarmDirectionH { get; set; }
        public virtual string[] DynamicAlarmDirectionDescH { get; set; }
        public int[] DynamicAlarmTypeH { get; set; }
        public virtual string[] DynamicAlarmTypeDescH { get; set; }
        public int[] DynamicAlarmDelayH { get; set; }
        public virtual string[] DynamicAlarmDelayDescH { get; set; }
        #endregion

        #region 设备参数设置
        public bool DisplayFunctionsAvailable
        {
            get
            {
                // Only S2 models with firmware 26 or later offer the display-functions setting.
                // Every other model gets false.
                if (IsS2())
                {
                    return FirmwareVersionValue >= 26;
                }
                return false;
            }
        }
        public String DisplayFunctionsDesc
        {
            get
            {
                // 0 is the only value shown as forbidden.
                if (DisplayFunctions == 0)
                {
                    return T._("禁止");
                }
                return T._("允许");
            }
        }
        #endregion
        #region  动态报警参数数据

        /// <summary>
        /// Six-slot result arrays for the dynamic alarms, indexed like the dynamic setting arrays
        /// above.
        /// </summary>
        public int[] DynamicAlarmStatusT { get; set; }
        public virtual string[] DynamicAlarmStatusDescT { get; set; }

        public int[] DynamicAlarmEventT { get; set; }
        public virtual string[] DynamicAlarmEventDescT { get; set; }

        public int[] DynamicAlarmTotalTimeT { get; set; }
        public virtual string[] DynamicAlarmTotalTimeDescT { get; set; }

        public int[] DynamicAlarmStatusH { get; set; }
        public virtual string[] DynamicAlarmStatusDescH { get; set; }
        public int[] DynamicAlarmEventH { get; set; }
        public virtual string[] DynamicAlarmEventDescH { get; set; }

        public int[] DynamicAlarmTotalTimeH { get; set; }
        public virtual string[] DynamicAlarmTotalTimeDescH { get; set; }
        #endregion

        #region 动态报警参数相关函数
        public bool IsDynamicAlarmValueClose(float v)
        {
            // A limit equal to any of the four unused-limit values that Public returns for this
            // object counts as switched off. Values of both sensors are compared, whichever
            // channel the limit belongs to.
            return (v == Public.UnsedUpperSensor1(this) || v == Public.UnsedUpperSensor2(this) || v == Public.UnsedLowerSensor1(this) || v == Public.UnsedLowerSensor2(this));
        }
        /// <summary>动态报警值是否开启</summary>
        public bool IsDynamicAlarmValueOpen(float v)
        {
            // The inverse of IsDynamicAlarmValueClose. A NaN limit equals none of the four values,
            // so it counts as open.
            return !IsDynamicAlarmValueClose(v);
        }
        /// <summary>是否存在温度动态上限</summary>
        public bool HasDynamicAlarmTempUpper()
        {
            // Needs one slot that is checked, holds an open limit and has direction 0. The loop
            // covers exactly six slots.
            for (int i = 0; i < 6; i++)
            {
                if (DynamicAlarmCheckT[i] && IsDynamicAlarmValueOpen(DynamicAlarmLimitValueT[i]) && DynamicAlarmDirectionT[i] == 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>获取温度动态上限报警值</summary>
        public float GetDynamicAlarmTempUpper()
        {
            // Starts at float.MaxValue so the first qualifying limit replaces it, and keeps the
            // smallest upper limit. For example, checked upper slots of 30 and 25 give 25.
            float result = float.MaxValue;
            for (int i = 0; i < 6; i++)
            {
                if (DynamicAlarmCheckT[i] && IsDynamicAlarmValueOpen(DynamicAlarmLimitValueT[i]) && DynamicAlarmDirectionT[i] == 0
                    && DynamicAlarmLimitValueT[i] < result)
                {
                    result = DynamicAlarmLimitValueT[i];
                }
            }
            // With no qualifying slot the result is float.MinValue, the opposite extreme. Callers
            // test HasDynamicAlarmTempUpper first or check for that value.
            if (result == float.MaxValue)
            {
                return float.MinValue;
            }
            return result;
        }
        /// <summary>是否存在温度动态下限报警</summary>
        public bool HasDynamicAlarmTempLower()
        {
            // Same test as the upper case but for direction 1.
            for (int i = 0; i < 6; i++)
            {
                if (DynamicAlarmCheckT[i] && IsDynamicAlarmValueOpen(DynamicAlarmLimitValueT[i]) && DynamicAlarmDirectionT[i] == 1)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>获取温度动态下限报警值</summary>
        public float GetDynamicAlarmTempLower()
        {
            // Starts at float.MinValue and keeps the largest lower limit. For example, checked
            // lower slots of -10 and -5 give -5.
            float result = float.MinValue;
            for (int i = 0; i < 6; i++)
            {
                if (DynamicAlarmCheckT[i] && IsDynamicAlarmValueOpen(DynamicAlarmLimitValueT[i]) && DynamicAlarmDirectionT[i] == 1 && DynamicAlarmLimitValueT[i] > result)
                {
                    result = DynamicAlarmLimitValueT[i];
                }
            }
            // With no qualifying slot the result is float.MaxValue, mirroring the upper-limit
            // getter.
            if (result == float.MinValue)
            {
                return float.MaxValue;
            }
            return result;
        }

        /// <summary>是否存在湿度动态上限</summary>
        public bool HasDynamicAlarmHumiUpper()
        {
            // Humidity counterpart of HasDynamicAlarmTempUpper over the H arrays.
            for (int i = 0; i < 6; i++)
            {
                if (DynamicAlarmCheckH[i] && IsDynamicAlarmValueOpen(DynamicAlarmLimitValueH[i]) && DynamicAlarmDirectionH[i] == 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>获取湿度动态上限报警值</summary>
        public float GetDynamicAlarmHumiUpper()
        {
            // Smallest open, checked humidity upper limit. For example, 80 and 75 give 75.
            float result = float.MaxValue;
            for (int i = 0; i < 6; i++)
            {
                if (DynamicAlarmCheckH[i] && IsDynamicAlarmValueOpen(DynamicAlarmLimitValueH[i]) && DynamicAlarmDirectionH[i] == 0
                    && DynamicAlarmLimitValueH[i] < result)
                {
                    result = DynamicAlarmLimitValueH[i];
                }
            }
            // No humidity upper slot gives float.MinValue.
            if (result == float.MaxValue)
            {
                return float.MinValue;
            }
            return result;
        }


        /// <summary>是否存在湿度动态下限报警</summary>
        public bool HasDynamicAlarmHumiLower()
        {
            // Humidity counterpart of HasDynamicAlarmTempLower.
            for (int i = 0; i < 6; i++)
            {
                if (DynamicAlarmCheckH[i] && IsDynamicAlarmValueOpen(DynamicAlarmLimitValueH[i]) && DynamicAlarmDirectionH[i] == 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>获取湿度动态下限报警值</summary>
        public float GetDynamicAlarmHumiLower()
        {
            // Largest open, checked humidity lower limit. For example, 20 and 30 give 30.
            float result = float.MinValue;
            for (int i = 0; i < 6; i++)
            {
                if (DynamicAlarmCheckH[i] && IsDynamicAlarmValueOpen(DynamicAlarmLimitValueH[i]) && DynamicAlarmDirectionH[i] == 1 && DynamicAlarmLimitValueH[i] > result)
                {
                    result = DynamicAlarmLimitValueH[i];
                }
            }
            // No humidity lower slot gives float.MaxValue.
            if (result == float.MinValue)
            {
                return float.MaxValue;
            }
            return result;
        }
        /// <summary>是否支持动态报警阈值</summary>
        public bool IsSupportDynamicAlarm()
        {
            // Uses the same two model codes as IsM2, 22 and 23.
            return (ModelValue == 22) || (ModelValue == 23);
        }
        #endregion



        #region 设备型号参数比较
        /// <summary>是否是IMEC产品</summary>
        public bool IsFENDELIOProduct()
        {
            // True when ModelValue matches any of the five model checks below.
            return IsS1() || IsM1() || IsS2() || IsM2() || IsXS();
        }
        /// <summary>是否是 S2 型号</summary>
        public bool IsS2()
        {
            // Two ModelValue codes count as S2, and the firmware gates for S2 apply to both.
            return ModelValue == 45057 || ModelValue == 45313;
        }
        /// <summary>是否是M2型号</summary>
        public bool IsM2()
        {
            // The pair of codes behind IsM2 is also used by IsSupportDynamicAlarm and by the 300
            // rule in IsNAData.
            return ModelValue == 22 || ModelValue == 23;
        }
        /// <summary>是否是M1型号</summary>
        public bool IsM1()
        {
            return ModelValue == 21;
        }
        /// <summary>是否是S1型号</summary>
        public bool IsS1()
        {
            return ModelValue == 267;
        }
        /// <summary>是否是XS型号</summary>
        public bool IsXS()
        {
            return ModelValue == 8449;
        }
        #endregion

        #region 固件版本号 以及操作相关
        /// <summary> 固件编码方式 </summary>
        public int FirmwareEncryptMethod { get; set; }
        public bool IsRC11plusAndRC21Fixed()
        {
            // True for S1 from firmware 24 and for M1 from firmware 36. Every other model gives
            // false.
            return (IsS1() && FirmwareVersionValue >= 24) || (IsM1() && FirmwareVersionValue >= 36);
        }
        public bool IsRC21FirmwareVersion35()
        {
            // Only M1 at exactly firmware 35 matches.
            return IsM1() && FirmwareVersionValue == 35;
        }
        /// <summary>是否要保持连接 持续监控 或者修复特殊硬件的版本 M* 2的线</summary>
        public bool HoldOn
        {
            get
            {
                // True when any one of five firmware or serial conditions holds.
                // CanSeilentSetParameter requires it of the last-set parameters.
                return IsS2v14 || IsM2v16 || IsS1v47v48 || IsM1v50Tov56 || IsM2BatteryRepair;
            }
        }
        public bool IsS2v14
        {
            get
            {
                // Uses the non-short-circuit &, so the firmware is compared even for other models.
                // With bool operands the result is the same as with &&.
                return  IsS2() & FirmwareVersionValue == 14;
            }
        }
        public bool IsM2v16
        {
            get
            {
                // M2 with firmware 16, 17 or 18.
                return IsM2() & (FirmwareVersionValue >= 16 & FirmwareVersionValue < 19);
            }
        }
        public bool IsS1v47v48
        {
            get
            {
                // S1 with firmware exactly 47 or 48.
                return  IsS1() & (FirmwareVersionValue == 47 | FirmwareVersionValue == 48);
            }
        }
        public bool IsM2v26Tov29
        {
            get
            {
                // M2 with firmware 26 through 29 inclusive. This flag is not part of HoldOn.
                return IsM2() & FirmwareVersionValue >= 26 & FirmwareVersionValue <= 29;
            }
        }
        public bool IsM2BatteryRepair
        {
            get
            {
                // True when SerialNum is listed in Utils.M2BatteryRepair and ProtocolVersion is
                // not 144. There is no model check, so any listed serial matches.
                return Utils.M2BatteryRepair.Contains(SerialNum) & ProtocolVersion != 144;
            }
        }
        public bool IsM1v50Tov56
        {
            get
            {
                // M1 with firmware 50 through 56 inclusive.
                return IsM1() & FirmwareVersionValue>=50 &FirmwareVersionValue<=56;
            }
        }
        public bool IsS1v40Tov48
        {
            get
            {
                // S1 with firmware 40 through 48 inclusive. This flag is not part of HoldOn.
                return IsS1()&&(FirmwareVersionValue>=40&& FirmwareVersionValue <= 48);
            }
        }
        /// <summary>
        /// 是否可以静默设置报警参数
        /// </summary>
        public bool CanSeilentSetParameter
        {
            get
            {
                // Reads the static CUSB.LastSetParameters, which is shared by every instance.
                // Without an earlier set there is nothing to compare, so the answer is false.
                if (CUSB.LastSetParameters == null)
                {
                    return false;
                }
                // Silent setting is possible only after a device that met a HoldOn condition.
                if (!CUSB.LastSetParameters.HoldOn)
                {
                    return false;
                }
                // The same device means the same ModelValue and SerialNum. A different device
                // gives false.
                bool sameDevice = CUSB.LastSetParameters.ModelValue == ModelValue & CUSB.LastSetParameters.SerialNum == SerialNum;
                if (sameDevice == true)
                {
                    // The first matching flag of the last-set parameters decides, and each needs
                    // one specific current firmware: S2 v14 needs 17, M2 v16–18 needs 19, S1
                    // v47/48 needs 50, M1 v50–56 needs 58. For example, an S1 set at 48 and now
                    // reading 50 gives true.
                    if (CUSB.LastSetParameters.IsS2v14)//可以静默设置报警参数的固件版本
                    {
                        return FirmwareVersionValue == 17;
                    }
                    else if (CUSB.LastSetParameters.IsM2v16)//可以静默设置报警参数的固件版本
                    {
                        return FirmwareVersionValue == 19;
                    }
                    else if (CUSB.LastSetParameters.IsS1v47v48)
                    {
                        return FirmwareVersionValue == 50;
                    }
                    else if (CUSB.LastSetParameters.IsM1v50Tov56)
                    {
                        return FirmwareVersionValue == 58;
                    }
                    else if (CUSB.LastSetParameters.IsM2BatteryRepair)
                    {
                        // For a serial on the battery-repair list, the current ProtocolVersion
                        // must now be 144, the value that IsM2BatteryRepair excludes.
                        return ProtocolVersion == 144;
                    }

                    return false;
                }
                else
                {
                    return false;
                }
            } 
        }
        #endregion
        #region 产品配置相关
        public bool FirmwareUpdateFixed()
        {
            // True for S1, M1 and S2, and false for M2, XS and unknown codes.
            return IsS1() || IsM1() || IsS2();
        }
        /// <summary>是否时区设置被固定了时间</summary>
        /// <returns></returns>
        public bool IsTimeZoneFixed()
        {
            // True for S1 and M1 only.
            return IsS1() || IsM1();
        }
        /// <summary>是否可以升级固件</summary>
        /// <returns></returns>
        public bool CanUpdateFirmware()
        {
            // S1 and M1 need firmware 40 or later. S2 and M2 can update at any firmware. XS can
            // update only while its state is before DeviceState.Recording, and unknown models
            // cannot update.
            if (IsS1())
            {
                return FirmwareVersionValue >= 40;
            }
            else if (IsM1())
            {
                return FirmwareVersionValue >= 40;
            }
            else if (IsS2())
            {
                return true;
            }
            else if (IsM2())
            {
                return true;
            }
            else if (IsXS())
            {
                // For example, an XS whose DeviceStateValue is Recording or any later state is
                // refused.
                if (DeviceStateValue >= (int)DeviceState.Recording)
                {
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

    }
}
