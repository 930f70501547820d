/*
 * Holds a device's configuration as bindable properties, filled by one of two constructors from
 * USB or COM parameter objects. Each setter stores the value and calls OnPropertyChanged only when
 * the new value differs, so construction notifies just for values unlike the field defaults. The
 * USB constructor derives alarm enable flags by comparing limits with values from Public helpers.
 * It writes Default.ErrorValueSoftware for disabled limits, turns type descriptions into
 * AlarmTypeList indices and turns delays into strings. The COM constructor copies a smaller
 * subset. Two one-way converters format the device time and test a serial-number text.
 */
using tempbase2.Consts;
using tempbase2.Models;
using System;
using System.Collections.Generic;
using System.Windows.Data;

namespace tempbase2.WPF.Data
{
    /// <summary>
    /// 设备信息
    /// </summary>
    [Serializable]
    public class DeviceInfo : WPFProvider
    {
        /// <summary>
        /// 是否可设置设备名称-只读
        /// </summary>       
        private bool deviceNameSetAvailable;
        /// <summary>
        /// 是否可设置设备名称-只读
        /// </summary>       
        public bool DeviceNameSetAvailable
        {
            // Only the USB constructor assigns this, from p.DeviceNameSetAvailable. The same
            // source flag decides there whether DeviceName receives the trimmed device name or
            // string.Empty.
            get
            {
                return deviceNameSetAvailable;
            }
            set
            {
                // Every setter in this class has this shape: it stores the value and calls
                // OnPropertyChanged only when the value differs, so writing the current value
                // again raises nothing. Strings compare by content here, doubles by exact
                // equality, and the List<int> in AlarmModeCollection by reference.
                if (deviceNameSetAvailable != value)
                {
                    deviceNameSetAvailable = value;
                    OnPropertyChanged("DeviceNameSetAvailable");
                }
            }
        }
        /// <summary>
        /// 设备名称
        /// </summary>
        private string deviceName = string.Empty;
        /// <summary>
        /// 设备名称
        /// </summary>      
        public string DeviceName
        {
            // Starts as string.Empty, not null. The USB constructor writes string.Empty when
            // naming is unavailable, which equals the initial value and so raises no notification.
            // The COM constructor never assigns it.
            get
            {
                return deviceName;
            }
            set
            {
                if (deviceName != value)
                {
                    deviceName = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        /// <summary>
        /// 设备时间
        /// </summary>
        private DateTime deviceTime;
        /// <summary>
        /// 设备时间
        /// </summary>      
        public DateTime DeviceTime
        {
            // Assigned only by the COM constructor, with local DateTime.Now. After USB
            // construction it stays default(DateTime), which DeviceTimeConverter can still cast
            // and format.
            get
            {
                return deviceTime;
            }
            set
            {
                if (deviceTime != value)
                {
                    deviceTime = value;
                    OnPropertyChanged("DeviceTime");
                }
            }
        }
        /// <summary>
        /// 设备序列号
        /// </summary>
        private string serialNumber = string.Empty;
        /// <summary>
        /// 设备序列号
        /// </summary>
        public string SerialNumber
        {
            // Both constructors copy p.SerialNum unchanged. Because the field starts as
            // string.Empty, a null source value differs from it, is stored and notifies.
            get
            {
                return serialNumber;
            }
            set
            {
                if (serialNumber != value)
                {
                    serialNumber = value;
                    OnPropertyChanged("SerialNumber");
                }
            }
        }
        /// <summary>
        /// 设备运行状态描述-只读
        /// </summary>
        private string deviceStateDesc;
        /// <summary>
        /// 设备运行状态描述-只读
        /// </summary>
        public string DeviceStateDesc
        {
            // Filled only by the USB constructor from p.DeviceStateDesc; it stays null after COM
            // construction.
            get
            {
                return deviceStateDesc;
            }
            set
            {
                if (deviceStateDesc != value)
                {
                    deviceStateDesc = value;
                    OnPropertyChanged("DeviceStateDesc");
                }
            }
        }
        /// <summary>
        /// 上一次旅行编号
        /// </summary>
        private string travelId;
        /// <summary>
        /// 上一次旅行编号
        /// </summary>
        public string TravelId
        {
            // Filled only by the USB constructor, from p.TravelNum; null after COM construction.
            get
            {
                return travelId;
            }
            set
            {
                if (travelId != value)
                {
                    travelId = value;
                    OnPropertyChanged("TravelId");
                }
            }
        }
        /// <summary>
        /// 上一次旅行编号描述因为多语言-只读
        /// </summary>
        private string travelDesc;
        /// <summary>
        /// 上一次旅行编号描述因为多语言-只读
        /// </summary>
        public string TravelDesc
        {
            // Both constructors copy p.TravelDesc as is.
            get
            {
                return travelDesc;
            }
            set
            {
                if (travelDesc != value)
                {
                    travelDesc = value;
                    OnPropertyChanged("TravelDesc");
                }
            }
        }
        /// <summary>
        /// 记录间隔,单位分钟,为0时记录数递增为实际停止记录时间
        /// </summary>
        private double interval;
        /// <summary>
        /// 记录间隔,单位分钟,为0时记录数递增为实际停止记录时间
        /// </summary>
        public double Interval
        {
            // Both constructors copy p.IntervalValue without any unit conversion.
            get
            {
                return interval;
            }
            set
            {
                if (interval != value)
                {
                    interval = value;
                    OnPropertyChanged("Interval");
                }
            }
        }
        /// <summary>
        /// 循环记录时间
        /// </summary>
        private double cycle;
        /// <summary>
        /// 循环记录时间
        /// </summary>
        public double Cycle
        {
            // USB only, from p.CycleValue; COM construction leaves it at 0.
            get
            {
                return cycle;
            }
            set
            {
                if (cycle != value)
                {
                    cycle = value;
                    OnPropertyChanged("Cycle");
                }
            }
        }
        /// <summary>
        /// 启动模式
        /// </summary>
        private StartModeEnum startMode;
        /// <summary>
        /// 启动模式
        /// </summary>
        public StartModeEnum StartMode
        {
            // The USB constructor casts p.StartModelValue straight to StartModeEnum. C# enum casts
            // don't check range, so an undefined number is stored as is.
            get
            {
                return startMode;
            }
            set
            {
                if (startMode != value)
                {
                    startMode = value;
                    OnPropertyChanged("StartMode");
                }
            }
        }
        /// <summary>
        /// 延时启动的分钟数
        /// </summary>
        private int startDelayTime;
        /// <summary>
        /// 延时启动的分钟数
        /// </summary>
        public int StartDelayTime
        {
            // USB only, copied from p.DelayTimeValue with no conversion.
            get
            {
                return startDelayTime;
            }
            set
            {
                if (startDelayTime != value)
                {
                    startDelayTime = value;
                    OnPropertyChanged("StartDelayTime");
                }
            }
        }
        /// <summary>
        /// 定时启动的日期时间
        /// </summary>
        private DateTime timeStartTime;
        /// <summary>
        /// 定时启动的日期时间
        /// </summary>
        public DateTime TimeStartTime
        {
            // After USB construction this holds p.TimingStart only when the raw start mode value
            // is 2. Any other mode gets the current UTC time instead, so the USB path never leaves
            // it at default(DateTime). COM construction does leave it at default.
            get
            {
                return timeStartTime;
            }
            set
            {
                if (timeStartTime != value)
                {
                    timeStartTime = value;
                    OnPropertyChanged("TimeStartTime");
                }
            }
        }
        /// <summary>
        /// 是否允许设置密码-只读
        /// </summary>
        private bool passwordAllow;
        /// <summary>
        /// 是否允许设置密码-只读
        /// </summary>
        public bool PasswordAllow
        {
            // USB only, from p.PasswordAllowAvailable. It is independent of IsPassword, which
            // comes from a different source value.
            get
            {
                return passwordAllow;
            }
            set
            {
                if (passwordAllow != value)
                {
                    passwordAllow = value;
                    OnPropertyChanged("PasswordAllow");
                }
            }
        }
        /// <summary>
        /// 是否有密码保护(参数设置属性：启用（true）、不启用（false）)
        /// </summary>
        private bool isPassword;
        /// <summary>
        /// 是否有密码保护(参数设置属性：启用（true）、不启用（false）)
        /// </summary>
        public bool IsPassword
        {
            // The USB constructor sets this through Convert.ToBoolean(p.PasswordAllowValue); COM
            // construction leaves it false.
            get
            {
                return isPassword;
            }
            set
            {
                if (isPassword != value)
                {
                    isPassword = value;
                    OnPropertyChanged("IsPassword");
                }
            }
        }
        /// <summary>
        /// 密码
        /// </summary>
        private string password;
        /// <summary>
        /// 密码
        /// </summary>
        public string Password
        {
            // USB construction strips every NUL character before trimming, so "1234\0\0" becomes
            // "1234". COM construction leaves it null.
            get
            {
                return password;
            }
            set
            {
                if (password != value)
                {
                    password = value;
                    OnPropertyChanged("Password");
                }
            }
        }
        /// <summary>
        ///  是否允许设置导出CSV文件格式-只读
        /// </summary>
        private bool csvAllow;
        /// <summary>
        ///  是否允许设置导出CSV文件格式-只读
        /// </summary>
        public bool CSVAllow
        {
            // USB only, from p.CsvAllowAvilable.
            get
            {
                return csvAllow;
            }
            set
            {
                if (csvAllow != value)
                {
                    csvAllow = value;
                    OnPropertyChanged("CSVAllow");
                }
            }
        }
        /// <summary>
        /// 是否导出CSV文件
        /// </summary>
        private bool csv;
        /// <summary>
        /// 是否导出CSV文件
        /// </summary>
        public bool CSV
        {
            // USB only, via Convert.ToBoolean(p.CsvAllowValue); it is set independently of
            // CSVAllow and not checked against it.
            get
            {
                return csv;
            }
            set
            {
                if (csv != value)
                {
                    csv = value;
                    OnPropertyChanged("CSV");
                }
            }
        }
        /// <summary>
        /// 设备停止方式
        /// </summary>
        private StopModeEnum stopMode;
        /// <summary>
        /// 设备停止方式
        /// </summary>
        public StopModeEnum StopMode
        {
            // The USB constructor casts p.StopModeActualValue to StopModeEnum with no range check,
            // as it does for StartMode.
            get
            {
                return stopMode;
            }
            set
            {
                if (stopMode != value)
                {
                    stopMode = value;
                    OnPropertyChanged("StopMode");
                }
            }
        }
        /// <summary>
        /// 设备能否支持按键停止
        /// </summary>
        private bool buttonStop;
        /// <summary>
        /// 设备能否支持按键停止
        /// </summary>
        public bool ButtonStop
        {
            // USB only, via Convert.ToBoolean(p.StopModeSetByButtonValue); it is not derived from
            // StopMode.
            get
            {
                return buttonStop;
            }
            set
            {
                if (buttonStop != value)
                {
                    buttonStop = value;
                    OnPropertyChanged("ButtonStop");
                }
            }
        }
        /// <summary>
        /// 设备能否支持软件停止
        /// </summary>
        private bool softwareStop;
        /// <summary>
        /// 设备能否支持软件停止
        /// </summary>
        public bool SoftwareStop
        {
            // USB only, via Convert.ToBoolean(p.StopModeSetBySoftwareValue). This and ButtonStop
            // come from separate values, so both can be true at once.
            get
            {
                return softwareStop;
            }
            set
            {
                if (softwareStop != value)
                {
                    softwareStop = value;
                    OnPropertyChanged("SoftwareStop");
                }
            }
        }
        /// <summary>
        /// 时区
        /// </summary>
        private string timeZone;
        /// <summary>
        /// 时区
        /// </summary>
        public string TimeZone
        {
            // Holds p.TimeZoneDesc as text from the USB constructor; nothing here parses it into
            // an offset.
            get
            {
                return timeZone;
            }
            set
            {
                if (timeZone != value)
                {
                    timeZone = value;
                    OnPropertyChanged("TimeZone");
                }
            }
        }
        /// <summary>
        /// 是否允许导出临时PDF
        /// </summary>
        private bool temporaryPdf;
        /// <summary>
        /// 是否允许导出临时PDF
        /// </summary>
        public bool TemporaryPdf
        {
            // USB only, via Convert.ToBoolean(p.TemporaryPdfValue).
            get
            {
                return temporaryPdf;
            }
            set
            {
                if (temporaryPdf != value)
                {
                    temporaryPdf = value;
                    OnPropertyChanged("TemporaryPdf");
                }
            }
        }
        /// <summary>
        /// 电量百分比
        /// </summary>
        private int battery;
        /// <summary>
        /// 电量百分比
        /// </summary>
        public int Battery
        {
            get
            {
                return battery;
            }
            set
            {
                // The guard compares the incoming raw level with the stored percentage, not with
                // the mapped result. With 100 stored, an incoming 4 passes, stores 100 again and
                // notifies, while an incoming 100 is skipped. With 0 stored, an incoming 0 is
                // skipped but an incoming 1 passes and notifies without any change.
                if (battery != value)
                {
                    // Maps the raw level to a percentage: 0 and 1 give 0, 2 gives 20, 3 gives 60
                    // and 4 gives 100. Every other value, negatives included, falls to default and
                    // gives 100. For example, the USB constructor passing p.BatteryValue 3 leaves
                    // Battery reading 60.
                    switch (value)
                    {
                        case 0:
                            battery = 0;
                            break;
                        case 1:
                            battery = 0;
                            break;
                        case 2:
                            battery = 20;
                            break;
                        case 3:
                            battery = 60;
                            break;
                        case 4:
                            battery = 100;
                            break;
                        default:
                            battery = 100;
                            break;
                    }

                    OnPropertyChanged("Battery");
                }
            }
        }
        /// <summary>
        /// PDF语言
        /// </summary>
        private int pdfLanguage;
        /// <summary>
        /// PDF语言
        /// </summary>
        public int PdfLanguage
        {
            // USB only. The integer p.PdfLanguageValue is kept as a number and not turned into a
            // name here.
            get
            {
                return pdfLanguage;
            }
            set
            {
                if (pdfLanguage != value)
                {
                    pdfLanguage = value;
                    OnPropertyChanged("PdfLanguage");
                }
            }
        }

        /// <summary>
        /// 是否允许暂停
        /// </summary>
        private bool pauseAllow;
        /// <summary>
        /// 是否允许暂停
        /// </summary>
        public bool PauseAllow
        {
            // USB only, from p.PauseAllowAvailable.
            get
            {
                return pauseAllow;
            }
            set
            {
                if (pauseAllow != value)
                {
                    pauseAllow = value;
                    OnPropertyChanged("PauseAllow");
                }
            }
        }
        /// <summary>
        /// 默认循环描述
        /// </summary>
        private bool allowCycleDesc;
        /// <summary>
        /// 默认循环描述
        /// </summary>
        public bool AllowCycleDesc
        {
            // USB only, copied from p.AllowCycleAvailable.
            get
            {
                return allowCycleDesc;
            }
            set
            {
                if (allowCycleDesc != value)
                {
                    allowCycleDesc = value;
                    OnPropertyChanged("AllowCycleDesc");
                }
            }
        }
        /// <summary>
        /// 重启记录开关true打开/false关闭此项目录配置为true
        /// </summary>
        private bool repeatedly;
        /// <summary>
        /// 重启记录开关true打开/false关闭此项目录配置为true
        /// </summary>
        public bool Repeatedly
        {
            // USB only, from p.RepeatedlyStartAvaiable; COM construction leaves it false.
            get
            {
                return repeatedly;
            }
            set
            {
                if (repeatedly != value)
                {
                    repeatedly = value;
                    OnPropertyChanged("Repeatedly");
                }
            }
        }
        /// <summary>
        /// 探针模式描述
        /// </summary>
        private string probeMode;
        /// <summary>
        /// 探针模式描述
        /// </summary>
        public string ProbeMode
        {
            // Both constructors copy p.SensorTypeTempDesc.
            get
            {
                return probeMode;
            }
            set
            {
                if (probeMode != value)
                {
                    probeMode = value;
                    OnPropertyChanged("ProbeMode");
                }
            }
        }
        /// <summary>
        /// 探针模式对应的探针图片文件名
        /// </summary>
        private string probModeIamgeFile;
        /// <summary>
        /// 探针模式对应的探针图片文件名
        /// </summary>
        public string ProbModeIamgeFile
        {
            // Neither constructor assigns this, so it stays null until code elsewhere sets it.
            get
            {
                return probModeIamgeFile;
            }
            set
            {
                if (probModeIamgeFile != value)
                {
                    probModeIamgeFile = value;
                    OnPropertyChanged("ProbModeIamgeFile");
                }
            }
        }
        /// <summary>
        /// 设备通讯地址
        /// </summary>
        private string deviceAddress;
        /// <summary>
        /// 设备通讯地址
        /// </summary>
        public string DeviceAddress
        {
            // COM only: p.NewDeviceAddress turned into a string with ToString(). It is null after
            // USB construction.
            get
            {
                return deviceAddress;
            }
            set
            {
                if (deviceAddress != value)
                {
                    deviceAddress = value;
                    OnPropertyChanged("DeviceAddress");
                }
            }
        }
        /// <summary>
        /// 温度单位描述
        /// </summary>
        private string tempUnit;
        /// <summary>
        /// 温度单位描述
        /// </summary>
        public string TempUnit
        {
            // Both constructors copy p.Sensor1TempUnitDesc.
            get
            {
                return tempUnit;
            }
            set
            {
                if (tempUnit != value)
                {
                    tempUnit = value;
                    OnPropertyChanged("TempUnit");
                }
            }
        }
        /// <summary>
        /// 是否可设置存储前自动校准-只读
        /// </summary>
        private bool regulateHAvailable;
        /// <summary>
        /// 是否可设置存储前自动校准-只读
        /// </summary>
        public bool RegulateHAvailable
        {
            // Both constructors copy p.RegulateHAvailable.
            get
            {
                return regulateHAvailable;
            }
            set
            {
                if (regulateHAvailable != value)
                {
                    regulateHAvailable = value;
                    OnPropertyChanged("RegulateHAvailable");
                }
            }
        }
        /// <summary>
        /// 温度手动校准值,单位℃
        /// </summary>
        private double regulateTValue;
        /// <summary>
        /// 温度手动校准值,单位℃
        /// </summary>
        public double RegulateTValue
        {
            // Both constructors copy p.RegulateTValue unchanged.
            get
            {
                return regulateTValue;
            }
            set
            {
                if (regulateTValue != value)
                {
                    regulateTValue = value;
                    OnPropertyChanged("RegulateTValue");
                }
            }
        }
        /// <summary>
        /// 湿度手动校准值
        /// </summary>
        private double regulateHValue;
        /// <summary>
        /// 湿度手动校准值
        /// </summary>
        public double RegulateHValue
        {
            // Both constructors copy p.RegulateHValue unchanged, whether or not humidity alarms
            // are available.
            get
            {
                return regulateHValue;
            }
            set
            {
                if (regulateHValue != value)
                {
                    regulateHValue = value;
                    OnPropertyChanged("RegulateHValue");
                }
            }
        }
        /// <summary>
        /// 湿度单位描述
        /// </summary>
        private string humiUnit;
        /// <summary>
        /// 湿度单位描述
        /// </summary>
        public string HumiUnit
        {
            // Both constructors copy p.Sensor2HumiUnitDesc, whether or not humidity alarms are
            // available.
            get
            {
                return humiUnit;
            }
            set
            {
                if (humiUnit != value)
                {
                    humiUnit = value;
                    OnPropertyChanged("HumiUnit");
                }
            }
        }
        /// <summary>
        /// 按键音是否允许打开-只读
        /// </summary>
        private bool keyToneAllowAvailable;
        /// <summary>
        /// 按键音是否允许打开-只读
        /// </summary>
        public bool KeyToneAllowAvailable
        {
            // Both constructors copy p.KeyToneAllowAvailable.
            get
            {
                return keyToneAllowAvailable;
            }
            set
            {
                if (keyToneAllowAvailable != value)
                {
                    keyToneAllowAvailable = value;
                    OnPropertyChanged("KeyToneAllowAvailable");
                }
            }
        }
        /// <summary>
        /// 有报警情况时蜂鸣器是否允许打开-只读
        /// </summary>
        private bool alarmToneAllowAvailable;
        /// <summary>
        /// 有报警情况时蜂鸣器是否允许打开-只读
        /// </summary>
        public bool AlarmToneAllowAvailable
        {
            // Both constructors copy p.AlarmToneAllowAvailable.
            get
            {
                return alarmToneAllowAvailable;
            }
            set
            {
                if (alarmToneAllowAvailable != value)
                {
                    alarmToneAllowAvailable = value;
                    OnPropertyChanged("AlarmToneAllowAvailable");
                }
            }
        }
        /// <summary>
        /// 发声报警间隔描述
        /// </summary>
        private string alarmToneInerval;
        /// <summary>
        /// 发声报警间隔描述
        /// </summary>
        public string AlarmToneInerval
        {
            // Both constructors copy p.AlarmToneInervalDesc as display text.
            get
            {
                return alarmToneInerval;
            }
            set
            {
                if (alarmToneInerval != value)
                {
                    alarmToneInerval = value;
                    OnPropertyChanged("AlarmToneInerval");
                }
            }
        }
        /// <summary>
        /// 照明描述
        /// </summary>
        private string illumination;
        /// <summary>
        /// 照明描述
        /// </summary>
        public string Illumination
        {
            // Both constructors copy p.IlluminationDesc.
            get
            {
                return illumination;
            }
            set
            {
                if (illumination != value)
                {
                    illumination = value;
                    OnPropertyChanged("Illumination");
                }
            }
        }
        /// <summary>
        /// 照明开启时间
        /// </summary>
        private int lightTime;
        /// <summary>
        /// 照明开启时间
        /// </summary>
        public int LightTime
        {
            // USB only, from p.LightValue; COM construction leaves it at 0.
            get
            {
                return lightTime;
            }
            set
            {
                if (lightTime != value)
                {
                    lightTime = value;
                    OnPropertyChanged("LightTime");
                }
            }
        }
        /// <summary>
        /// 记录间隔缩短方式描述
        /// </summary>
        private string intervalShortened;
        /// <summary>
        /// 记录间隔缩短方式描述
        /// </summary>
        public string IntervalShortened
        {
            // Both constructors copy p.IntervalShortenedDesc.
            get
            {
                return intervalShortened;
            }
            set
            {
                if (intervalShortened != value)
                {
                    intervalShortened = value;
                    OnPropertyChanged("IntervalShortened");
                }
            }
        }
        /// <summary>
        /// 报警模式，按位表示1010b=10bth,从左往右D5/D4/D3/D2/D1/D0位数表示3/2/1/2/1/0通道
        /// </summary>
        private List<int> alarmModeCollection;
        /// <summary>
        /// 报警模式，按位表示1010b=10bth,从左往右D5/D4/D3/D2/D1/D0位数表示3/2/1/2/1/0通道
        /// </summary>
        public List<int> AlarmModeCollection
        {
            // Stores the list instance that p.AlarmModeTempCollection returns, with no copy made
            // here. Editing that list's items raises no notification, since only a new assignment
            // passes through the setter.
            get
            {
                return alarmModeCollection;
            }
            set
            {
                if (alarmModeCollection != value)
                {
                    alarmModeCollection = value;
                    OnPropertyChanged("AlarmModeCollection");
                }
            }
        }
        /// <summary>
        /// 报警模式
        /// </summary>
        private int alarmMode;
        /// <summary>
        /// 报警模式
        /// </summary>
        public int AlarmMode
        {
            // USB only, from p.AlarmModeTempValue. It is kept apart from AlarmModeCollection and
            // not checked against it.
            get
            {
                return alarmMode;
            }
            set
            {
                if (alarmMode != value)
                {
                    alarmMode = value;
                    OnPropertyChanged("AlarmMode");
                }
            }
        }
        /// <summary>
        /// 报警类型描述列表
        /// </summary>
        private List<string> AlarmTypeList = new List<string>() { T._("单一"), T._("累积") };
        /// <summary>
        /// 3通道高温报警是否开启
        /// </summary>
        private bool heightTemp3AlarmEnable;
        /// <summary>
        /// 3通道高温报警是否开启
        /// </summary>
        public bool HeightTemp3AlarmEnable
        {
            // USB only: true when p.UpperLimitTempValue has a third entry that differs from
            // Public.UnsedUpperSensor1(p). With fewer than three entries it stays false.
            get
            {
                return heightTemp3AlarmEnable;
            }
            set
            {
                if (heightTemp3AlarmEnable != value)
                {
                    heightTemp3AlarmEnable = value;
                    OnPropertyChanged("HeightTemp3AlarmEnable");
                }
            }
        }
        /// <summary>
        /// 3通道高温限单位℃
        /// </summary>
        private double heightTemp3AlarmValue;
        /// <summary>
        /// 3通道高温限单位℃
        /// </summary>
        public double HeightTemp3AlarmValue
        {
            // Holds Default.ErrorValueSoftware whenever HeightTemp3AlarmEnable is false after USB
            // construction. COM construction never sets it.
            get
            {
                return heightTemp3AlarmValue;
            }
            set
            {
                if (heightTemp3AlarmValue != value)
                {
                    heightTemp3AlarmValue = value;
                    OnPropertyChanged("HeightTemp3AlarmValue");
                }
            }
        }
        /// <summary>
        /// 3通道高温报警类型
        /// </summary>
        private int heightTemp3AlarmType;
        /// <summary>
        /// 3通道高温报警类型
        /// </summary>
        public int HeightTemp3AlarmType
        {
            // Index into the private AlarmTypeList: 0 for its first entry, 1 for its second, and
            // -1 when p.AlarmTypeUpperTempDesc[2] matches neither.
            get
            {
                return heightTemp3AlarmType;
            }
            set
            {
                if (heightTemp3AlarmType != value)
                {
                    heightTemp3AlarmType = value;
                    OnPropertyChanged("HeightTemp3AlarmType");
                }
            }
        }
        /// <summary>
        /// 3通道高温报警延时默认为0,绑定数据源类型改为string因为前面有一个零的显示问
        /// </summary>
        private string heightTemp3AlarmDelayTime;
        /// <summary>
        /// 3通道高温报警延时默认为0,绑定数据源类型改为string因为前面有一个零的显示问
        /// </summary>
        public string HeightTemp3AlarmDelayTime
        {
            // Text of the raw delay multiplied by ten; for example, a raw 3 is shown as "30". It
            // stays null unless the USB constructor runs.
            get
            {
                return heightTemp3AlarmDelayTime;
            }
            set
            {
                if (heightTemp3AlarmDelayTime != value)
                {
                    heightTemp3AlarmDelayTime = value;
                    OnPropertyChanged("HeightTemp3AlarmDelayTime");
                }
            }
        }
        /// <summary>
        /// 2通道高温报警是否开启
        /// </summary>
        private bool heightTemp2AlarmEnable;
        /// <summary>
        /// 2通道高温报警是否开启
        /// </summary>
        public bool HeightTemp2AlarmEnable
        {
            // USB only: true when the second entry of p.UpperLimitTempValue exists and differs
            // from Public.UnsedUpperSensor1(p), the same value used for every upper temperature
            // channel.
            get
            {
                return heightTemp2AlarmEnable;
            }
            set
            {
                if (heightTemp2AlarmEnable != value)
                {
                    heightTemp2AlarmEnable = value;
                    OnPropertyChanged("HeightTemp2AlarmEnable");
                }
            }
        }
        /// <summary>
        /// 2通道高温限单位℃
        /// </summary>
        private double heightTemp2AlarmValue;
        /// <summary>
        /// 2通道高温限单位℃
        /// </summary>
        public double HeightTemp2AlarmValue
        {
            // Falls back to Default.ErrorValueSoftware when channel 2's high alarm is off.
            get
            {
                return heightTemp2AlarmValue;
            }
            set
            {
                if (heightTemp2AlarmValue != value)
                {
                    heightTemp2AlarmValue = value;
                    OnPropertyChanged("HeightTemp2AlarmValue");
                }
            }
        }
        /// <summary>
        /// 2通道高温报警类型
        /// </summary>
        private int heightTemp2AlarmType;
        /// <summary>
        /// 2通道高温报警类型
        /// </summary>
        public int HeightTemp2AlarmType
        {
            // AlarmTypeList index of p.AlarmTypeUpperTempDesc[1], or -1 when no entry matches.
            get
            {
                return heightTemp2AlarmType;
            }
            set
            {
                if (heightTemp2AlarmType != value)
                {
                    heightTemp2AlarmType = value;
                    OnPropertyChanged("HeightTemp2AlarmType");
                }
            }
        }
        /// <summary>
        /// 2通道高温报警延时默认为0
        /// </summary>
        private string heightTemp2AlarmDelayTime;
        /// <summary>
        /// 2通道高温报警延时默认为0
        /// </summary>
        public string HeightTemp2AlarmDelayTime
        {
            // Raw p.AlarmDelayUpperTempValue[1] times ten, as a string.
            get
            {
                return heightTemp2AlarmDelayTime;
            }
            set
            {
                if (heightTemp2AlarmDelayTime != value)
                {
                    heightTemp2AlarmDelayTime = value;
                    OnPropertyChanged("HeightTemp2AlarmDelayTime");
                }
            }
        }
        /// <summary>
        /// 1通道高温报警是否开启
        /// </summary>
        private bool heightTemp1AlarmEnable;
        /// <summary>
        /// 1通道高温报警是否开启
        /// </summary>
        public bool HeightTemp1AlarmEnable
        {
            // USB only: true when p.UpperLimitTempValue[0] differs from
            // Public.UnsedUpperSensor1(p). It stays false when that array is empty.
            get
            {
                return heightTemp1AlarmEnable;
            }
            set
            {
                if (heightTemp1AlarmEnable != value)
                {
                    heightTemp1AlarmEnable = value;
                    OnPropertyChanged("HeightTemp1AlarmEnable");
                }
            }
        }
        /// <summary>
        /// 1通道高温限单位℃
        /// </summary>
        private double heightTemp1AlarmValue;
        /// <summary>
        /// 1通道高温限单位℃
        /// </summary>
        public double HeightTemp1AlarmValue
        {
            // Set by both constructors. USB writes the limit or Default.ErrorValueSoftware
            // depending on HeightTemp1AlarmEnable, while COM copies p.UpperLimitTempValue[0]
            // directly.
            get
            {
                return heightTemp1AlarmValue;
            }
            set
            {
                if (heightTemp1AlarmValue != value)
                {
                    heightTemp1AlarmValue = value;
                    OnPropertyChanged("HeightTemp1AlarmValue");
                }
            }
        }
        /// <summary>
        /// 1通道高温报警类型
        /// </summary>
        private int heightTemp1AlarmType;
        /// <summary>
        /// 1通道高温报警类型
        /// </summary>
        public int HeightTemp1AlarmType
        {
            // AlarmTypeList index of p.AlarmTypeUpperTempDesc[0], or -1 when unmatched.
            get
            {
                return heightTemp1AlarmType;
            }
            set
            {
                if (heightTemp1AlarmType != value)
                {
                    heightTemp1AlarmType = value;
                    OnPropertyChanged("HeightTemp1AlarmType");
                }
            }
        }
        /// <summary>
        /// 1通道高温报警延时默认为0
        /// </summary>
        private string heightTemp1AlarmDelayTime;
        /// <summary>
        /// 1通道高温报警延时默认为0
        /// </summary>
        public string HeightTemp1AlarmDelayTime
        {
            // Raw p.AlarmDelayUpperTempValue[0] times ten, as a string.
            get
            {
                return heightTemp1AlarmDelayTime;
            }
            set
            {
                if (heightTemp1AlarmDelayTime != value)
                {
                    heightTemp1AlarmDelayTime = value;
                    OnPropertyChanged("HeightTemp1AlarmDelayTime");
                }
            }
        }
        /// <summary>
        /// 1通道低温报警是否开启
        /// </summary>
        private bool lowerTemp1AlarmEnable;
        /// <summary>
        /// 1通道低温报警是否开启
        /// </summary>
        public bool LowerTemp1AlarmEnable
        {
            // USB only: true when p.LowerLimitTempValue[0] differs from
            // Public.UnsedLowerSensor1(p).
            get
            {
                return lowerTemp1AlarmEnable;
            }
            set
            {
                if (lowerTemp1AlarmEnable != value)
                {
                    lowerTemp1AlarmEnable = value;
                    OnPropertyChanged("LowerTemp1AlarmEnable");
                }
            }
        }
        /// <summary>
        /// 1通道低温限单位℃
        /// </summary>
        private double lowerTemp1AlarmValue;
        /// <summary>
        /// 1通道低温限单位℃
        /// </summary>
        public double LowerTemp1AlarmValue
        {
            // Set by both constructors. USB writes Default.ErrorValueSoftware when the alarm is
            // off, while COM copies p.LowerLimitTempValue[0] regardless.
            get
            {
                return lowerTemp1AlarmValue;
            }
            set
            {
                if (lowerTemp1AlarmValue != value)
                {
                    lowerTemp1AlarmValue = value;
                    OnPropertyChanged("LowerTemp1AlarmValue");
                }
            }
        }
        /// <summary>
        /// 1通道低温报警类型
        /// </summary>
        private int lowerTemp1AlarmType;
        /// <summary>
        /// 1通道低温报警类型
        /// </summary>
        public int LowerTemp1AlarmType
        {
            // AlarmTypeList index of p.AlarmTypeLowerTempDesc[0], or -1 when unmatched.
            get
            {
                return lowerTemp1AlarmType;
            }
            set
            {
                if (lowerTemp1AlarmType != value)
                {
                    lowerTemp1AlarmType = value;
                    OnPropertyChanged("LowerTemp1AlarmType");
                }
            }
        }
        /// <summary>
        /// 1通道低温报警延时默认为0
        /// </summary>
        private string lowerTemp1AlarmDelayTime;

        /// <summary>
        /// 1通道低温报警延时默认为0
        /// </summary>
        public string LowerTemp1AlarmDelayTime
        {
            // Raw p.AlarmDelayLowerTempValue[0] times ten, as a string.
            get
            {
                return lowerTemp1AlarmDelayTime;
            }
            set
            {
                if (lowerTemp1AlarmDelayTime != value)
                {
                    lowerTemp1AlarmDelayTime = value;
                    OnPropertyChanged("LowerTemp1AlarmDelayTime");
                }
            }
        }
        /// <summary>
        /// 2通道低温报警是否开启
        /// </summary>
        private bool lowerTemp2AlarmEnable;
        /// <summary>
        /// 2通道低温报警是否开启
        /// </summary>
        public bool LowerTemp2AlarmEnable
        {
            // USB only: true when a second lower limit exists and differs from
            // Public.UnsedLowerSensor1(p), the same value used for channel 1.
            get
            {
                return lowerTemp2AlarmEnable;
            }
            set
            {
                if (lowerTemp2AlarmEnable != value)
                {
                    lowerTemp2AlarmEnable = value;
                    OnPropertyChanged("LowerTemp2AlarmEnable");
                }
            }
        }
        /// <summary>
        /// 2通道低温限单位℃
        /// </summary>
        private double lowerTemp2AlarmValue;
        /// <summary>
        /// 2通道低温限单位℃
        /// </summary>
        public double LowerTemp2AlarmValue
        {
            // Default.ErrorValueSoftware when LowerTemp2AlarmEnable is false after USB
            // construction.
            get
            {
                return lowerTemp2AlarmValue;
            }
            set
            {
                if (lowerTemp2AlarmValue != value)
                {
                    lowerTemp2AlarmValue = value;
                    OnPropertyChanged("LowerTemp2AlarmValue");
                }
            }
        }
        /// <summary>
        /// 2通道低温报警类型
        /// </summary>
        private int lowerTemp2AlarmType;
        /// <summary>
        /// 2通道低温报警类型
        /// </summary>
        public int LowerTemp2AlarmType
        {
            // AlarmTypeList index of p.AlarmTypeLowerTempDesc[1], or -1 when unmatched.
            get
            {
                return lowerTemp2AlarmType;
            }
            set
            {
                if (lowerTemp2AlarmType != value)
                {
                    lowerTemp2AlarmType = value;
                    OnPropertyChanged("LowerTemp2AlarmType");
                }
            }
        }
        /// <summary>
        /// 2通道低温报警延时默认为0
        /// </summary>
        private string lowerTemp2AlarmDelayTime;

        /// <summary>
        /// 2通道低温报警延时默认为0
        /// </summary>
        public string LowerTemp2AlarmDelayTime
        {
            // Raw p.AlarmDelayLowerTempValue[1] times ten, as a string.
            get
            {
                return lowerTemp2AlarmDelayTime;
            }
            set
            {
                if (lowerTemp2AlarmDelayTime != value)
                {
                    lowerTemp2AlarmDelayTime = value;
                    OnPropertyChanged("LowerTemp2AlarmDelayTime");
                }
            }
        }

        /// <summary>
        /// 第二路传感器是否可设置报警-只读
        /// </summary>
        private bool sensor2AlarmAviable;
        /// <summary>
        /// 第二路传感器是否可设置报警-只读
        /// </summary>
        public bool Sensor2AlarmAviable
        {
            // USB only, from p.Sensor2AlarmAviable. The COM constructor reads the source flag but
            // leaves this property false.
            get
            {
                return sensor2AlarmAviable;
            }
            set
            {
                if (sensor2AlarmAviable != value)
                {
                    sensor2AlarmAviable = value;
                    OnPropertyChanged("Sensor2AlarmAviable");
                }
            }
        }
        /// <summary>
        /// 湿度高限报警是否开启
        /// </summary>
        private bool heightHumi1AlarmEnable;
        /// <summary>
        /// 湿度高限报警是否开启
        /// </summary>
        public bool HeightHumi1AlarmEnable
        {
            // USB only. It also requires p.Sensor2AlarmAviable, so it is false whenever humidity
            // alarms are unavailable.
            get
            {
                return heightHumi1AlarmEnable;
            }
            set
            {
                if (heightHumi1AlarmEnable != value)
                {
                    heightHumi1AlarmEnable = value;
                    OnPropertyChanged("HeightHumi1AlarmEnable");
                }
            }
        }
        /// <summary>
        /// 湿度高限单位%
        /// </summary>
        private double heightHumi1AlarmValue;
        /// <summary>
        /// 湿度高限单位%
        /// </summary>
        public double HeightHumi1AlarmValue
        {
            // Assigned only when the source flag p.Sensor2AlarmAviable is true. Otherwise it keeps
            // 0, not Default.ErrorValueSoftware.
            get
            {
                return heightHumi1AlarmValue;
            }
            set
            {
                if (heightHumi1AlarmValue != value)
                {
                    heightHumi1AlarmValue = value;
                    OnPropertyChanged("HeightHumi1AlarmValue");
                }
            }
        }
        /// <summary>
        /// 湿度高报警类型
        /// </summary>
        private int heightHumi1AlarmType;
        /// <summary>
        /// 湿度高报警类型
        /// </summary>
        public int HeightHumi1AlarmType
        {
            // AlarmTypeList index of p.AlarmTypeUpperHumiDesc[0], or -1 when unmatched. It is set
            // even when humidity alarms are unavailable.
            get
            {
                return heightHumi1AlarmType;
            }
            set
            {
                if (heightHumi1AlarmType != value)
                {
                    heightHumi1AlarmType = value;
                    OnPropertyChanged("HeightHumi1AlarmType");
                }
            }
        }
        /// <summary>
        /// 湿度高报警延时默认为0
        /// </summary>
        private string heightHumi1AlarmDelayTime;

        /// <summary>
        /// 湿度高报警延时默认为0
        /// </summary>
        public string HeightHumi1AlarmDelayTime
        {
            // Raw p.AlarmDelayUpperHumiValue[0] times ten, as a string.
            get
            {
                return heightHumi1AlarmDelayTime;
            }
            set
            {
                if (heightHumi1AlarmDelayTime != value)
                {
                    heightHumi1AlarmDelayTime = value;
                    OnPropertyChanged("HeightHumi1AlarmDelayTime");
                }
            }
        }
        /// <summary>
        /// 湿度低限报警是否开启
        /// </summary>
        private bool lowerHumi1AlarmEnable;
        /// <summary>
        /// 湿度低限报警是否开启
        /// </summary>
        public bool LowerHumi1AlarmEnable
        {
            // USB only. It requires p.Sensor2AlarmAviable and a lower humidity limit that differs
            // from both sensor 2 values returned by Public.
            get
            {
                return lowerHumi1AlarmEnable;
            }
            set
            {
                if (lowerHumi1AlarmEnable != value)
                {
                    lowerHumi1AlarmEnable = value;
                    OnPropertyChanged("LowerHumi1AlarmEnable");
                }
            }
        }
        /// <summary>
        /// 湿度低限单位%
        /// </summary>
        private double lowerHumi1AlarmValue;
        /// <summary>
        /// 湿度低限单位%
        /// </summary>
        public double LowerHumi1AlarmValue
        {
            // Like HeightHumi1AlarmValue, it is set only when p.Sensor2AlarmAviable is true and
            // otherwise left at 0.
            get
            {
                return lowerHumi1AlarmValue;
            }
            set
            {
                if (lowerHumi1AlarmValue != value)
                {
                    lowerHumi1AlarmValue = value;
                    OnPropertyChanged("LowerHumi1AlarmValue");
                }
            }
        }
        /// <summary>
        /// 湿度低报警类型
        /// </summary>
        private int lowerHumi1AlarmType;
        /// <summary>
        /// 湿度低报警类型
        /// </summary>
        public int LowerHumi1AlarmType
        {
            // AlarmTypeList index of p.AlarmTypeLowerHumiDesc[0], or -1 when unmatched.
            get
            {
                return lowerHumi1AlarmType;
            }
            set
            {
                if (lowerHumi1AlarmType != value)
                {
                    lowerHumi1AlarmType = value;
                    OnPropertyChanged("LowerHumi1AlarmType");
                }
            }
        }
        /// <summary>
        /// 湿度低报警延时默认为0
        /// </summary>
        private string lowerHumi1AlarmDelayTime;
        /// <summary>
        /// 湿度低报警延时默认为0
        /// </summary>
        public string LowerHumi1AlarmDelayTime
        {
            // Raw p.AlarmDelayLowerHumiValue[0] times ten, as a string.
            get
            {
                return lowerHumi1AlarmDelayTime;
            }
            set
            {
                if (lowerHumi1AlarmDelayTime != value)
                {
                    lowerHumi1AlarmDelayTime = value;
                    OnPropertyChanged("LowerHumi1AlarmDelayTime");
                }
            }
        }
        /// <summary>
        /// USB模式参数构造函数
        /// </summary>
        /// <param name="p"></param>
        public DeviceInfo(USBParameters p)
        {
            // Every assignment below goes through a property setter, so each value that differs
            // from its field default calls OnPropertyChanged during construction.
            DeviceNameSetAvailable = p.DeviceNameSetAvailable;
            // The conditional operator evaluates p.DeviceName.Trim() only when naming is
            // available, so the device name isn't read otherwise.
            DeviceName = p.DeviceNameSetAvailable ? p.DeviceName.Trim() : string.Empty;
            SerialNumber = p.SerialNum;
            DeviceStateDesc = p.DeviceStateDesc;
            TravelId = p.TravelNum;
            TravelDesc = p.TravelDesc;
            Interval = p.IntervalValue;
            Cycle = p.CycleValue;
            // Both casts take the raw number without a range check. The start mode number is read
            // again below for TimeStartTime.
            StartMode = (StartModeEnum)p.StartModelValue;
            StopMode = (StopModeEnum)p.StopModeActualValue;
            StartDelayTime = p.DelayTimeValue;
            // A start mode value of 2 keeps the device's TimingStart; a value of 0 or 1, for
            // example, gives the current time converted to UTC.
            TimeStartTime = p.StartModelValue == 2 ? p.TimingStart : DateTime.Now.ToUniversalTime();
            ProbeMode = p.SensorTypeTempDesc;
            PasswordAllow = p.PasswordAllowAvailable;
            // IsPassword and PasswordAllow come from separate source members and are not
            // cross-checked here.
            IsPassword = Convert.ToBoolean(p.PasswordAllowValue);
            // Replace removes NUL characters anywhere in the string, then Trim removes the
            // surrounding whitespace.
            Password = p.Password.Replace("\0", "").Trim();

            CSVAllow = p.CsvAllowAvilable;
            CSV = Convert.ToBoolean(p.CsvAllowValue);

            ButtonStop = Convert.ToBoolean(p.StopModeSetByButtonValue);
            SoftwareStop = Convert.ToBoolean(p.StopModeSetBySoftwareValue);
            TimeZone = p.TimeZoneDesc;
            TemporaryPdf = Convert.ToBoolean(p.TemporaryPdfValue);
            // Passes the raw level; the Battery setter turns it into 0, 20, 60 or 100.
            Battery = p.BatteryValue;
            PdfLanguage = p.PdfLanguageValue;
            PauseAllow = p.PauseAllowAvailable;
            AllowCycleDesc = p.AllowCycleAvailable;
            Repeatedly = p.RepeatedlyStartAvaiable;
            TempUnit = p.Sensor1TempUnitDesc;
            HumiUnit = p.Sensor2HumiUnitDesc;
            RegulateHAvailable = p.RegulateHAvailable;
            RegulateTValue = p.RegulateTValue;
            RegulateHValue = p.RegulateHValue;
            KeyToneAllowAvailable = p.KeyToneAllowAvailable;
            AlarmToneAllowAvailable = p.AlarmToneAllowAvailable;
            AlarmToneInerval = p.AlarmToneInervalDesc;
            Illumination = p.IlluminationDesc;
            LightTime = p.LightValue;
            IntervalShortened = p.IntervalShortenedDesc;
            AlarmModeCollection = p.AlarmModeTempCollection;
            AlarmMode = p.AlarmModeTempValue;
            // The switch handles indices 0 to 2 only. Extra limit entries are ignored, and missing
            // ones leave the matching enable flag false. Every channel is compared with the same
            // Public.UnsedUpperSensor1(p) value, which is recomputed on each pass.
            for (var i = 0; i < p.UpperLimitTempValue.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        // For example, when the first limit equals that value, the channel-1 high
                        // alarm stays off.
                        HeightTemp1AlarmEnable = (p.UpperLimitTempValue[i] != Public.UnsedUpperSensor1(p));
                        break;
                    case 1:
                        HeightTemp2AlarmEnable = (p.UpperLimitTempValue[i] != Public.UnsedUpperSensor1(p));
                        break;
                    case 2:
                        HeightTemp3AlarmEnable = (p.UpperLimitTempValue[i] != Public.UnsedUpperSensor1(p));
                        break;
                }
            }
            // Same scheme for the lower limits, using indices 0 and 1 only, each compared with
            // Public.UnsedLowerSensor1(p).
            for (var i = 0; i < p.LowerLimitTempValue.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        LowerTemp1AlarmEnable = (p.LowerLimitTempValue[i] != Public.UnsedLowerSensor1(p));
                        break;
                    case 1:
                        LowerTemp2AlarmEnable = (p.LowerLimitTempValue[i] != Public.UnsedLowerSensor1(p));
                        break;
                }
            }
            // The upper humidity limit must differ from both sensor 1 values returned by Public,
            // and the sensor 2 alarm must be available. Index 0 is read before the availability
            // flag is checked, so p.UpperLimitHumiValue needs at least one entry even when
            // humidity alarms are unavailable.
            HeightHumi1AlarmEnable = (p.UpperLimitHumiValue[0] != Public.UnsedUpperSensor1(p)) && (p.UpperLimitHumiValue[0] != Public.UnsedLowerSensor1(p)) && p.Sensor2AlarmAviable;
            // Mirror of the upper rule, but checked against the sensor 2 values.
            // p.LowerLimitHumiValue needs an entry at index 0 for the same reason.
            LowerHumi1AlarmEnable = (p.LowerLimitHumiValue[0] != Public.UnsedUpperSensor2(p)) && (p.LowerLimitHumiValue[0] != Public.UnsedLowerSensor2(p)) && p.Sensor2AlarmAviable;

            // These lines must follow the loops, since each limit is chosen from its enable flag.
            // The conditional operator evaluates only the chosen branch, so a short limit array
            // whose missing channel is disabled is never indexed out of range.
            HeightTemp1AlarmValue = HeightTemp1AlarmEnable ? p.UpperLimitTempValue[0] : Default.ErrorValueSoftware;
            HeightTemp2AlarmValue = HeightTemp2AlarmEnable ? p.UpperLimitTempValue[1] : Default.ErrorValueSoftware;
            HeightTemp3AlarmValue = HeightTemp3AlarmEnable ? p.UpperLimitTempValue[2] : Default.ErrorValueSoftware;
            LowerTemp1AlarmValue = LowerTemp1AlarmEnable ? p.LowerLimitTempValue[0] : Default.ErrorValueSoftware;
            LowerTemp2AlarmValue = LowerTemp2AlarmEnable ? p.LowerLimitTempValue[1] : Default.ErrorValueSoftware;

            // Stored before the branch below, which reads the source flag rather than this
            // property.
            Sensor2AlarmAviable = p.Sensor2AlarmAviable;
            // When humidity alarms are unavailable, both humidity values keep 0.
            if (p.Sensor2AlarmAviable)
            {
                HeightHumi1AlarmValue = HeightHumi1AlarmEnable ? p.UpperLimitHumiValue[0] : Default.ErrorValueSoftware;
                LowerHumi1AlarmValue = LowerHumi1AlarmEnable ? p.LowerLimitHumiValue[0] : Default.ErrorValueSoftware;
            }
            // AlarmTypeList holds two entries; IndexOf gives 0 or 1 for a match and -1 otherwise.
            // These lines index the description arrays directly, so the upper temperature array
            // needs three entries, the lower two, and each humidity array one.
            HeightTemp3AlarmType = AlarmTypeList.IndexOf(p.AlarmTypeUpperTempDesc[2]);
            HeightTemp2AlarmType = AlarmTypeList.IndexOf(p.AlarmTypeUpperTempDesc[1]);
            HeightTemp1AlarmType = AlarmTypeList.IndexOf(p.AlarmTypeUpperTempDesc[0]);
            LowerTemp1AlarmType = AlarmTypeList.IndexOf(p.AlarmTypeLowerTempDesc[0]);
            LowerTemp2AlarmType = AlarmTypeList.IndexOf(p.AlarmTypeLowerTempDesc[1]);

            HeightHumi1AlarmType = AlarmTypeList.IndexOf(p.AlarmTypeUpperHumiDesc[0]);
            // Humidity types are looked up even when p.Sensor2AlarmAviable is false, so these
            // description arrays must still hold index 0.
            LowerHumi1AlarmType = AlarmTypeList.IndexOf(p.AlarmTypeLowerHumiDesc[0]);

            // Each delay is the raw value times ten, turned into text; for example, 6 becomes
            // "60". The delay arrays need the same lengths as the description arrays.
            HeightTemp3AlarmDelayTime = (p.AlarmDelayUpperTempValue[2] * 10).ToString();
            HeightTemp2AlarmDelayTime = (p.AlarmDelayUpperTempValue[1] * 10).ToString();
            HeightTemp1AlarmDelayTime = (p.AlarmDelayUpperTempValue[0] * 10).ToString();
            LowerTemp1AlarmDelayTime = (p.AlarmDelayLowerTempValue[0] * 10).ToString();
            LowerTemp2AlarmDelayTime = (p.AlarmDelayLowerTempValue[1] * 10).ToString();

            // Humidity delays are likewise converted regardless of humidity alarm availability.
            HeightHumi1AlarmDelayTime = (p.AlarmDelayUpperHumiValue[0] * 10).ToString();
            LowerHumi1AlarmDelayTime = (p.AlarmDelayLowerHumiValue[0] * 10).ToString();
        }
        /// <summary>
        /// COM模式参数构造函数
        /// </summary>
        /// <param name="p"></param>
        public DeviceInfo(COMParameters p)
        {
            // COM construction sets only a subset. Start and stop settings, password, CSV,
            // battery, alarm types, delays and enable flags are not set and keep their field
            // defaults. DeviceTime here is local time, not UTC.
            DeviceTime = DateTime.Now;
            SerialNumber = p.SerialNum;
            TravelDesc = p.TravelDesc;
            Interval = p.IntervalValue;
            ProbeMode = p.SensorTypeTempDesc;
            TempUnit = p.Sensor1TempUnitDesc;
            HumiUnit = p.Sensor2HumiUnitDesc;
            RegulateHAvailable = p.RegulateHAvailable;
            RegulateTValue = p.RegulateTValue;
            RegulateHValue = p.RegulateHValue;
            KeyToneAllowAvailable = p.KeyToneAllowAvailable;
            AlarmToneAllowAvailable = p.AlarmToneAllowAvailable;
            AlarmToneInerval = p.AlarmToneInervalDesc;
            Illumination = p.IlluminationDesc;
            IntervalShortened = p.IntervalShortenedDesc;
            // The address is kept as text from p.NewDeviceAddress.ToString().
            DeviceAddress = p.NewDeviceAddress.ToString();
            // Limits are copied without comparison against the Public values, so a disabled
            // channel's raw limit is shown as is and the enable flags stay false.
            HeightTemp1AlarmValue = p.UpperLimitTempValue[0];
            LowerTemp1AlarmValue = p.LowerLimitTempValue[0];
            // Sensor2AlarmAviable itself is not assigned in this constructor, so the property
            // stays false even when these humidity values are filled.
            if (p.Sensor2AlarmAviable)
            {
                HeightHumi1AlarmValue = p.UpperLimitHumiValue[0];
                LowerHumi1AlarmValue = p.LowerLimitHumiValue[0];
            }
        }
    }

    #region 类型转换
    /// <summary>
    /// 设备时间类型转换
    /// </summary>
    public class DeviceTimeConverter : IValueConverter
    {
        /// <summary>
        /// Formats the time with Default.DateTimeFormat. Any exception, such as a null or
        /// non-DateTime value failing the unboxing cast, is swallowed.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                var time = (DateTime)value;
                return time.ToString(Default.DateTimeFormat);
            }
            catch (Exception)
            {
                // Falls back to the current local time in a fixed year-month-day
                // hour:minute:second pattern, ignoring culture and targetType, so the bound text
                // always shows a time.
                return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only: a binding that writes back through this converter throws
            // NotImplementedException.
            throw new NotImplementedException();
        }
    }
    /// <summary>
    /// 序列号否可修改类型转换
    /// </summary>
    public class SerialNumberEnabledConverter : IValueConverter
    {
        /// <summary>
        /// Returns true only when the value's text equals the string T._ returns for the fixed
        /// literal. A null value makes ToString throw, which is caught and returned as false.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                return value.ToString() == T._("无校准证书或未配置");
            }
            catch (Exception)
            {
                return false;
            }
        }
        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            // As with DeviceTimeConverter, writing back throws NotImplementedException.
            throw new NotImplementedException();
        }
    }
    #endregion
}
