/*
 * Maps a device model number to the capability profile that the rest of the program reads for a
 * USB logger: work mode, channel count, memory size, which settings are offered, alarm mode
 * choices, temperature ranges and limits. Assigning ModelValue runs everything. The base class
 * stores the number, two report flags are raised for every model, limits that depend on
 * ProtocolVersion are worked out, and then one switch branch writes the model's profile into
 * properties shared with the base Parameters class. Several branches also read
 * FirmwareVersionValue. Both ProtocolVersion and FirmwareVersionValue are read at the moment of
 * assignment, so they should already hold the device's values before ModelValue is set. A model
 * number with no matching case changes only the stored number and the two report flags. Every
 * other property keeps whatever it held before.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using tempbase2.Consts;

namespace tempbase2.Models
{
    public partial class USBParameters : Parameters
    {
        /// <summary>
        /// Overrides the base model number so that storing a new number also reconfigures every
        /// capability flag and limit for that model. Reading it just defers to the base class.
        /// </summary>
        public override int ModelValue
        {
            get
            {
                // Returns what the base class stored. The switch in the setter reads this value
                // back, not the raw argument, so the branch follows whatever the base setter
                // actually kept.
                return base.ModelValue;
            }

            // Storing first and branching second matters. The switch examines ModelValue, which
            // passes through this getter to the base value, so the base assignment has to come
            // before it. Each call fully re-derives the profile for the matched model. Properties
            // that a given branch never touches, such as PdfLogoAvailable or timeZoneNumber, are
            // not reset and can carry a value left over from an earlier model.
            set
            {
                // A fresh list is built on every assignment, so the AlarmModeTempCollection handed
                // out by one call is never the same list object used by a later call. Only the
                // matched branch fills it. For an unknown model it stays empty and is never
                // assigned.
                List<int> intList = new List<int>();

                // The base setter runs before anything else here, because the switch below reads
                // the stored value back through the getter.
                base.ModelValue = value;
                // 每个 USB 型号都统计 MKT、读出实际停止模式（报表按这两项显示）
                MKTAvailable = StopModeActualAvailable = true;

                // This is the protocol-dependent upper and lower bound for sensor 1. With
                // ProtocolVersion 35 or higher it is 400 and -400; with 34 it is 300 and -300.
                // Only the branches that assign these variables to the Unsed properties depend on
                // protocol. Other branches write fixed 300 or 400 pairs and ignore
                // ProtocolVersion.
                float sensor1LowerU = ProtocolVersion >= 35 ? 400 : 300;
                float sensor1LowerL = ProtocolVersion >= 35 ? -400 : -300;

                // The bounds for sensor 2 follow the same rule with the same numbers as sensor 1,
                // so both sensors always get identical limits from a single ProtocolVersion.
                float sensor2LowerU = ProtocolVersion >= 35 ? 400 : 300;
                float sensor2LowerL = ProtocolVersion >= 35 ? -400 : -300;

                // There is no default branch. An unrecognised model leaves every property below
                // untouched, apart from the base number and the two report flags already set
                // above.
                switch (ModelValue)
                {
                    #region case 51
                    // Profile for RC51. It works in both modes on one channel with the
                    // thirty-two-thousand memory constant. Cycling and repeated start are allowed,
                    // pause is not, a password is allowed and CSV output is not. Its alarm choices
                    // are Open combined with Above, and Below. Sensor 2 alarm and RegulateH are
                    // off. PDF language is on, it is not compatible and has no shadow. The limits
                    // are fixed at ±300 whatever the protocol, and the delay maximum uses the
                    // 12-hour description.
                    case (int)ModelNo.RC51:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        DispalyTimeAvailable = true;

                        // The first alarm entry ORs Open and Above into one value. The second
                        // entry is Below on its own. The list is read by position, and this
                        // two-entry shape repeats in most branches.
                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = false;
                        SensorSetAvailable = false;
                        // This default temperature measurement range, 70 down to -30, is used by
                        // the largest group of models. Other branches widen it to 85/-40, 150/-85
                        // or 150/-196, or narrow it to 30/-10.
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        // These limits are written as fixed ±300 instead of the protocol-dependent
                        // variables. This model therefore keeps 300 even when ProtocolVersion is
                        // 35 or higher.
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        // The upper limit for the start delay comes from the hour description "12"
                        // via Public.GetSecondsByHourDesc. Branches that never assign
                        // DelayTimeMaxValue leave the previous value in place.
                        DelayTimeMaxValue = Public.GetSecondsByHourDesc("12");
                        break;
                    #endregion

                    #region case C17
                    // Profile for C17. It matches RC51 in every setting except that it has two
                    // channels. For that reason the sensor 2 alarm and RegulateH are both switched
                    // on.
                    case (int)ModelNo.C17:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.DOUBLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        DispalyTimeAvailable = true;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        // Two-channel models normally turn on both the second sensor alarm and
                        // RegulateH together. C40_PLUS is the exception: it enables the alarm but
                        // keeps RegulateH off.
                        Sensor2AlarmAviable = true;
                        base.RegulateHAvailable = true;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = false;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = Public.GetSecondsByHourDesc("12");
                        break;
                    #endregion

                    #region case C19
                    // Profile for C19, identical to RC51: both modes, one channel,
                    // thirty-two-thousand memory, cycling and repeated start, fixed ±300 limits
                    // and a 12-hour delay maximum.
                    case (int)ModelNo.C19:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        DispalyTimeAvailable = true;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = false;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = Public.GetSecondsByHourDesc("12");
                        break;
                    #endregion

                    #region case C19-2
                    // Profile for C19_2, identical to C17. It has two channels, the sensor 2 alarm
                    // and RegulateH, fixed ±300 limits and a 12-hour delay maximum.
                    case (int)ModelNo.C19_2:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.DOUBLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        DispalyTimeAvailable = true;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = true;
                        base.RegulateHAvailable = true;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = false;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = Public.GetSecondsByHourDesc("12");
                        break;
                    #endregion

                    #region case C19M
                    // Profile for C19M. It is a logger-only, single-channel model with
                    // thirty-two-thousand memory. Cycling, repeated start and pause are all off,
                    // and the display-time flag is off from the start. It keeps the password
                    // option, PDF language, fixed ±300 limits and the 12-hour delay maximum.
                    case (int)ModelNo.C19M:
                        DeviceWorkMode = (int)DeviceWorkType.LOGGER_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        DispalyTimeAvailable = false;

                        // C19M's first alarm entry is Above on its own, without Open. This makes
                        // it the one model here whose first choice lacks the Open bit.
                        intList.Add((int)(Public.AlarmModeTHConverter.Above));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = false;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = Public.GetSecondsByHourDesc("12");
                        break;
                    #endregion

                    #region case RC_4
                    // Profile for RC_4, set exactly like RC51: both modes, one channel,
                    // thirty-two-thousand memory, fixed ±300 limits and a 12-hour delay maximum.
                    case (int)ModelNo.RC_4:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        DispalyTimeAvailable = true;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = false;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = Public.GetSecondsByHourDesc("12");
                        break;
                    #endregion

                    #region case C18_PLUS_RH
                    // Profile for C18_PLUS_RH. It has the same two-channel settings as C17 and
                    // C19_2, with the sensor 2 alarm and RegulateH enabled, fixed ±300 limits and
                    // a 12-hour delay maximum.
                    case (int)ModelNo.C18_PLUS_RH:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.DOUBLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        DispalyTimeAvailable = true;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = true;
                        base.RegulateHAvailable = true;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = false;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = Public.GetSecondsByHourDesc("12");
                        break;
                    #endregion

                    #region case C18
                    // Profile for C18. It uses the sixteen-thousand memory constant, has one
                    // channel, and offers neither cycling nor repeated start. Its limits are fixed
                    // at ±300 and the delay maximum uses the 12-hour description.
                    case (int)ModelNo.C18:
                        // C18 is the only model in this switch set to REALTIME_MODE. Every other
                        // branch uses LOGGER_MODE or BOTH_MODE.
                        DeviceWorkMode = (int)DeviceWorkType.REALTIME_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_SIXTEEN_THSD;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        DispalyTimeAvailable = false;

                        intList.Add((int)(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above));
                        // C18's second alarm choice is Close rather than Below. C11M_PLUS is the
                        // only other branch that does this.
                        intList.Add((int)(Public.AlarmModeTHConverter.Close));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = false;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = Public.GetSecondsByHourDesc("12");
                        break;
                    #endregion

                    #region case C18 plus
                    // Profile for C18_PLUS. It is logger-only on one channel with sixteen-thousand
                    // memory, and cycling, repeated start and pause are off. Its alarm choices are
                    // Open with Above, and Below. It has no shadow, fixed ±300 limits and a
                    // 12-hour delay maximum.
                    case (int)ModelNo.C18_PLUS:
                        DeviceWorkMode = (int)DeviceWorkType.LOGGER_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_SIXTEEN_THSD;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        DispalyTimeAvailable = false;

                        intList.Add((int)(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = false;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = Public.GetSecondsByHourDesc("12");
                        break;
                    #endregion

                    #region case C18K
                    // Profile for C18K, which matches C18_PLUS. The only difference is that it
                    // never sets the display-time flag to true; it ends false either way.
                    case (int)ModelNo.C18K:
                        DeviceWorkMode = (int)DeviceWorkType.LOGGER_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_SIXTEEN_THSD;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = false;

                        SensorSetAvailable = false;

                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = Public.GetSecondsByHourDesc("12");
                        break;
                    #endregion

                    #region case C18K plus
                    // Profile for C18K_PLUS. It is logger-only on one channel with
                    // sixteen-thousand memory, cycling and repeated start off, and shadow on.
                    // Unlike C18K, its limits follow ProtocolVersion. This branch does not assign
                    // DelayTimeMaxValue.
                    case (int)ModelNo.C18K_PLUS:
                        DeviceWorkMode = (int)DeviceWorkType.LOGGER_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_SIXTEEN_THSD;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        // This branch never assigns Sensor2AlarmAviable, so it keeps whatever
                        // value an earlier model or the base set.
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;

                        SensorSetAvailable = false;

                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        // These limits come from the protocol-dependent variables. For example,
                        // with ProtocolVersion 40 both sensors get 400 and -400; with 30 they get
                        // 300 and -300.
                        UnsedUpperSensor1 = sensor1LowerU;
                        UnsedLowerSensor1 = sensor1LowerL;
                        UnsedUpperSensor2 = sensor2LowerU;
                        UnsedLowerSensor2 = sensor2LowerL;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        // No delay maximum is written here. After this branch, DelayTimeMaxValue
                        // still holds the value left by whatever set it last.
                        break;
                    #endregion

                    #region case C18_PLUS_105
                    // Profile for C18_PLUS_105. It works in both modes on one channel with
                    // sixteen-thousand memory. Cycling is allowed but repeated start is not.
                    // Shadow is on, the limits follow ProtocolVersion, and DelayTimeMaxValue is
                    // not set.
                    case (int)ModelNo.C18_PLUS_105:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_SIXTEEN_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        
                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;

                        SensorSetAvailable = false;

                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = sensor1LowerU;
                        UnsedLowerSensor1 = sensor1LowerL;
                        UnsedUpperSensor2 = sensor2LowerU;
                        UnsedLowerSensor2 = sensor2LowerL;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case RCW_800_RH
                    // Profile for RCW_800_RH, set the same as C18_PLUS_105. It has one channel, so
                    // the sensor 2 alarm and RegulateH are off. Cycling is on without repeated
                    // start, shadow is on and the limits follow protocol.
                    case (int)ModelNo.RCW_800_RH:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_SIXTEEN_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;

                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = sensor1LowerU;
                        UnsedLowerSensor1 = sensor1LowerL;
                        UnsedUpperSensor2 = sensor2LowerU;
                        UnsedLowerSensor2 = sensor2LowerL;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C18_105
                    // Profile for C18_105. It is the same as C18_PLUS_105 except that repeated
                    // start is allowed. It has one channel, sixteen-thousand memory, shadow on and
                    // protocol-dependent limits.
                    case (int)ModelNo.C18_105:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_SIXTEEN_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;

                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = sensor1LowerU;
                        UnsedLowerSensor1 = sensor1LowerL;
                        UnsedUpperSensor2 = sensor2LowerU;
                        UnsedLowerSensor2 = sensor2LowerL;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C18_F_PLUS_105
                    // Profile for C18_F_PLUS_105. It is configured like C18_105 with cycling and
                    // repeated start, one channel and protocol-dependent limits. The difference is
                    // its wider measurement range.
                    case (int)ModelNo.C18_F_PLUS_105:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_SIXTEEN_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        
                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;

                        // This is the wider range used by several models: 85 down to -40 instead
                        // of 70 down to -30.
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = sensor1LowerU;
                        UnsedLowerSensor1 = sensor1LowerL;
                        UnsedUpperSensor2 = sensor2LowerU;
                        UnsedLowerSensor2 = sensor2LowerL;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C18_PLUS_RH_105
                    // Profile for C18_PLUS_RH_105. It works in both modes on two channels with
                    // sixteen-thousand memory. The sensor 2 alarm and RegulateH are on, cycling
                    // and repeated start are allowed, shadow is on, the range is 70/-30 and the
                    // limits follow protocol.
                    case (int)ModelNo.C18_PLUS_RH_105:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.DOUBLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_SIXTEEN_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = true;
                        base.RegulateHAvailable = true;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;

                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = sensor1LowerU;
                        UnsedLowerSensor1 = sensor1LowerL;
                        UnsedUpperSensor2 = sensor2LowerU;
                        UnsedLowerSensor2 = sensor2LowerL;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case RCW-80
                    // Profile for RCW_80. It works in both modes on one channel with
                    // thirty-two-thousand memory. Cycling is off but repeated start is allowed,
                    // and shadow is off. The limits are fixed at ±300 and the delay maximum uses
                    // the 12-hour description. Whether sensor settings are offered depends on
                    // firmware.
                    case (int)ModelNo.RCW_80:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = false;

                        // The threshold is strict. For example, firmware 10 gives
                        // SensorSetAvailable false and firmware 11 gives true.
                        // FirmwareVersionValue must already hold the device's version when
                        // ModelValue is assigned.
                        if (FirmwareVersionValue > 10)
                        {
                            SensorSetAvailable = true;
                        }
                        else
                        {
                            SensorSetAvailable = false;
                        }
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = Public.GetSecondsByHourDesc("12");
                        break;
                    #endregion

                    #region case C18_F

                    // Profile for C18_F. It is logger-only on one channel with sixteen-thousand
                    // memory, cycling allowed and repeated start not. PDF language is off, shadow
                    // is on, the range is 85/-40, the limits follow protocol and illumination is
                    // offered.
                    case (int)ModelNo.C18_F:
                        DeviceWorkMode = (int)DeviceWorkType.LOGGER_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_SIXTEEN_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;


                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        // This branch turns PDF language off, like the other C18_F variants, the
                        // C21/C22/C23 family, RC_5, RC_5_PLUS and C11M_PLUS. Every other model
                        // leaves it on.
                        PdfLanguageAvailable = false;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;

                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = sensor1LowerU;
                        UnsedLowerSensor1 = sensor1LowerL;
                        UnsedUpperSensor2 = sensor2LowerU;
                        UnsedLowerSensor2 = sensor2LowerL;
                        // Illumination is enabled only for C18_F, C18_F_PLUS, C18_F_V2, RC_5 and
                        // RC_5_PLUS. Every other branch sets it false.
                        IlluminationAviable = true;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C18_F plus

                    // Profile for C18_F_PLUS. It is logger-only on two channels with the sensor 2
                    // alarm and RegulateH. Cycling is allowed without repeated start, PDF language
                    // is off and illumination is on. Unlike C18_F, its range is 70/-30.
                    case (int)ModelNo.C18_F_PLUS:
                        DeviceWorkMode = (int)DeviceWorkType.LOGGER_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.DOUBLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_SIXTEEN_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = true;
                        base.RegulateHAvailable = true;
                        PdfLanguageAvailable = false;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;

                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = sensor1LowerU;
                        UnsedLowerSensor1 = sensor1LowerL;
                        UnsedUpperSensor2 = sensor2LowerU;
                        UnsedLowerSensor2 = sensor2LowerL;
                        IlluminationAviable = true;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C18_F_V2
                    // Profile for C18_F_V2. It is logger-only on one channel with sixteen-thousand
                    // memory and cycling allowed. PDF language is off, illumination is on, the
                    // range is 70/-30 and the limits follow ProtocolVersion.
                    case (int)ModelNo.C18_F_V2:
                        DeviceWorkMode = (int)DeviceWorkType.LOGGER_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_SIXTEEN_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = false;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;

                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = sensor1LowerU;
                        UnsedLowerSensor1 = sensor1LowerL;
                        UnsedUpperSensor2 = sensor2LowerU;
                        UnsedLowerSensor2 = sensor2LowerL;
                        IlluminationAviable = true;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C18_LT85
                    // Profile for C18_LT85. It works in both modes on one channel with
                    // sixteen-thousand memory, cycling and repeated start, shadow on and
                    // protocol-dependent limits. Its range is extended.
                    case (int)ModelNo.C18_LT85:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_SIXTEEN_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;

                        // This extended range runs from 150 down to -85. C20_LT85 and C20_LT85_V2
                        // share it.
                        MeasureRangeTempUpperC = 150;
                        MeasureRangeTempLowerC = -85;
                        UnsedUpperSensor1 = sensor1LowerU;
                        UnsedLowerSensor1 = sensor1LowerL;
                        UnsedUpperSensor2 = sensor2LowerU;
                        UnsedLowerSensor2 = sensor2LowerL;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C18_F_PLUS_RH_105
                    // Profile for C18_F_PLUS_RH_105. It works in both modes on two channels with
                    // sixteen-thousand memory. The sensor 2 alarm and RegulateH are on, cycling
                    // and repeated start are allowed, the range is 85/-40 and the limits follow
                    // protocol.
                    case (int)ModelNo.C18_F_PLUS_RH_105:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.DOUBLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_SIXTEEN_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        
                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = true;
                        base.RegulateHAvailable = true;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;

                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = sensor1LowerU;
                        UnsedLowerSensor1 = sensor1LowerL;
                        UnsedUpperSensor2 = sensor2LowerU;
                        UnsedLowerSensor2 = sensor2LowerL;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C20
                    // Profile for C20. It works in both modes on one channel with
                    // thirty-two-thousand memory, cycling and repeated start, and shadow on. The
                    // range is 70/-30. Setting the device name is not offered, and the limits are
                    // fixed at ±400.
                    case (int)ModelNo.C20:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        // These limits are fixed at ±400 no matter what ProtocolVersion is. This
                        // differs from the ±300 fixed branches and from the protocol-dependent
                        // ones.
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C20_F
                    // Profile for C20_F. It is the same as C20 but with the 85/-40 range. It has
                    // one channel, thirty-two-thousand memory, fixed ±400 limits and no
                    // device-name setting.
                    case (int)ModelNo.C20_F:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C20 plus
                    // Profile for C20_PLUS. It works in both modes on two channels with the sensor
                    // 2 alarm and RegulateH, thirty-two-thousand memory, range 70/-30 and fixed
                    // ±400 limits. The device-name setting is still off.
                    case (int)ModelNo.C20_PLUS:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.DOUBLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = true;
                        base.RegulateHAvailable = true;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C20_F plus
                    // Profile for C20_F_PLUS. It has two channels, the sensor 2 alarm and
                    // RegulateH, range 85/-40 and fixed ±400 limits. Unlike the other first C20
                    // models, it offers setting the device name.
                    case (int)ModelNo.C20_F_PLUS:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.DOUBLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = true;
                        base.RegulateHAvailable = true;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        // Device-name editing is enabled only here, for C18_NAMED, and for the C20
                        // LT and V2 variants. All other branches set it false.
                        DeviceNameSetAvailable = true;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C30
                    // Profile for C30. This branch offers the most options: two channels, cycling,
                    // repeated start, sensor settings, key and alarm tones, alarm tone interval,
                    // shortened interval, display time and light. It turns the password option off
                    // and has no shadow. The range is 85/-40 and the limits are fixed at ±400.
                    case (int)ModelNo.C30:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.DOUBLE_CH;
                        // C30 is the only branch that writes its capacity as a literal, 100000,
                        // instead of one of the Public memory constants.
                        DevicerCapacityMax = 100000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        // C30 is the only model here that turns the password option off. Every
                        // other branch allows it.
                        PasswordAllowAvailable = false;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = true;
                        base.RegulateHAvailable = true;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = false;
                        // Sensor settings are offered unconditionally here, as in C21, C22 and
                        // C23. For RCW_80 they depend on firmware.
                        SensorSetAvailable = true;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        // The key tone, alarm tone, alarm tone interval, shortened interval and
                        // light flags are set true only in this branch. Every other model sets all
                        // five false.
                        KeyToneAllowAvailable = true;
                        AlarmToneAllowAvailable = true;
                        AlarmToneInervalAvailable = true;
                        IntervalShortenedAvailable = true;
                        // C30 sets the display-time flag true with no firmware check. C21 also
                        // ends with it on, while C22 and C23 tie it to firmware 25 or later.
                        DispalyTimeAvailable = true;
                        LightAvailable = true;
                        break;
                    #endregion

                    #region case C18_NAMED
                    // Profile for C18_NAMED. It works in both modes on one channel with
                    // sixteen-thousand memory, cycling and repeated start, and shadow on. The
                    // range is 70/-30 and the limits follow ProtocolVersion. Among the C18
                    // variants it is the only one that offers setting the device name.
                    case (int)ModelNo.C18_NAMED:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_SIXTEEN_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = sensor1LowerU;
                        UnsedLowerSensor1 = sensor1LowerL;
                        UnsedUpperSensor2 = sensor2LowerU;
                        UnsedLowerSensor2 = sensor2LowerL;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = true;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C20_LT85
                    // Profile for C20_LT85. It works in both modes on one channel with
                    // thirty-two-thousand memory and the extended 150/-85 range. The limits are
                    // fixed at ±400 and the device-name setting is on.
                    case (int)ModelNo.C20_LT85:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 150;
                        MeasureRangeTempLowerC = -85;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = true;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C20 V2
                    // Profile for C20_V2. It matches C20 with one channel, range 70/-30 and fixed
                    // ±400 limits. The difference is that it offers setting the device name.
                    case (int)ModelNo.C20_V2:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = true;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C20 plus V2
                    // Profile for C20_PLUS_V2. It matches C20_PLUS with two channels, the sensor 2
                    // alarm and RegulateH, range 70/-30 and ±400 limits, but it also offers the
                    // device-name setting.
                    case (int)ModelNo.C20_PLUS_V2:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.DOUBLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = true;
                        base.RegulateHAvailable = true;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = true;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C20_F V2
                    // Profile for C20_F_V2. It matches C20_F with one channel, range 85/-40 and
                    // fixed ±400 limits, with the device-name setting added.
                    case (int)ModelNo.C20_F_V2:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = true;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C20_F plus V2
                    // Profile for C20_F_PLUS_V2. It has the same settings as C20_F_PLUS: two
                    // channels, the sensor 2 alarm and RegulateH, range 85/-40, ±400 limits and
                    // the device-name setting on.
                    case (int)ModelNo.C20_F_PLUS_V2:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.DOUBLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = true;
                        base.RegulateHAvailable = true;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = true;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C20_LT196
                    // Profile for C20_LT196. It works in both modes on one channel with
                    // thirty-two-thousand memory. Its range is the widest here, 150 down to -196.
                    // The limits are fixed at ±400 and the device-name setting is on.
                    case (int)ModelNo.C20_LT196:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 150;
                        MeasureRangeTempLowerC = -196;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = true;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C18_LT196
                    // Profile for C18_LT196. It shares the 150/-196 range with C20_LT196 but uses
                    // sixteen-thousand memory and protocol-dependent limits. It does not offer the
                    // device-name setting.
                    case (int)ModelNo.C18_LT196:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_SIXTEEN_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 150;
                        MeasureRangeTempLowerC = -196;
                        UnsedUpperSensor1 = sensor1LowerU;
                        UnsedLowerSensor1 = sensor1LowerL;
                        UnsedUpperSensor2 = sensor2LowerU;
                        UnsedLowerSensor2 = sensor2LowerL;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C20_LT85 V2
                    // Profile for C20_LT85_V2. It matches C20_LT85 with one channel, range
                    // 150/-85, fixed ±400 limits and the device-name setting on.
                    case (int)ModelNo.C20_LT85_V2:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 150;
                        MeasureRangeTempLowerC = -85;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = true;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C20_LT196 V2
                    // Profile for C20_LT196_V2. It matches C20_LT196 with one channel, range
                    // 150/-196, fixed ±400 limits and the device-name setting on.
                    case (int)ModelNo.C20_LT196_V2:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 150;
                        MeasureRangeTempLowerC = -196;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = true;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C40
                    // Profile for C40. It works in both modes on one channel with
                    // thirty-two-thousand memory, cycling and repeated start, and shadow on. The
                    // range is 70/-30, the limits are fixed at ±400 and device-name setting is
                    // off. C50 is set identically.
                    case (int)ModelNo.C40:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C40 plus
                    // Profile for C40_PLUS. It works in both modes on two channels with
                    // thirty-two-thousand memory, range 70/-30 and fixed ±400 limits.
                    case (int)ModelNo.C40_PLUS:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.DOUBLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = true;
                        // Unlike every other two-channel branch, this one enables the sensor 2
                        // alarm but sets RegulateH false.
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C40_F
                    // Profile for C40_F. It matches C40 but uses the 85/-40 range. It has one
                    // channel, fixed ±400 limits and no device-name setting.
                    case (int)ModelNo.C40_F:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C40_F plus
                    // Profile for C40_F_PLUS. It works in both modes on two channels with both the
                    // sensor 2 alarm and RegulateH enabled. The range is 85/-40 and the limits are
                    // fixed at ±400.
                    case (int)ModelNo.C40_F_PLUS:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.DOUBLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = true;
                        base.RegulateHAvailable = true;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C50
                    // Profile for C50, with the same settings as C40. It works in both modes on
                    // one channel with thirty-two-thousand memory, cycling and repeated start,
                    // range 70/-30, fixed ±400 limits and shadow on.
                    case (int)ModelNo.C50:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = true;
                        base.IsCompatible = false;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    #endregion

                    #region case C21
                    // Profile for C21. It works in both modes on one channel with
                    // thirty-two-thousand memory. Cycling, repeated start and pause are all
                    // allowed, and it is marked compatible. It offers sensor settings, has no
                    // shadow, and turns PDF language off. The time zone count and the delay
                    // maximum both depend on firmware.
                    case (int)ModelNo.C21:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        // C21 is the only branch that allows pause unconditionally. C22 and C23
                        // allow it only from firmware 24.
                        PauseAllowAvailable = true;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        // The time zone count depends on firmware. For example, firmware 17 gives
                        // 24 zones and firmware 18 gives 38. timeZoneNumber is written only here
                        // and in C21_V2, so other models keep whatever value was last stored.
                        if (FirmwareVersionValue <= 17)
                        {
                            timeZoneNumber = 24;
                        }
                        else
                        {
                            timeZoneNumber = 38;
                        }
                        // For C21 this flag stays true. Unlike most branches, nothing later in
                        // this case sets it back to false.
                        DispalyTimeAvailable = true;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = false;
                        // IsCompatible is true only for C21, C21_V2, C22, C23, RC_5, RC_5_PLUS and
                        // C11M_PLUS. Every other branch sets it false.
                        base.IsCompatible = true;

                        base.shadowAvailable = false;
                        SensorSetAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = sensor1LowerU;
                        UnsedLowerSensor1 = sensor1LowerL;
                        UnsedUpperSensor2 = sensor2LowerU;
                        UnsedLowerSensor2 = sensor2LowerL;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        LightAvailable = false;
                        // The order of these checks matters. If IsRC21FirmwareVersion35 holds, the
                        // "0" description is used even when IsRC11plusAndRC21Fixed would also
                        // hold. Only when the first check fails does the second one get to pick
                        // "24". If neither holds, the delay maximum falls back to "5".
                        if (IsRC21FirmwareVersion35())
                        {
                            DelayTimeMaxValue = Public.GetSecondsByHourDesc("0");
                        }
                        else if (IsRC11plusAndRC21Fixed())
                        {
                            DelayTimeMaxValue = Public.GetSecondsByHourDesc("24");
                        }
                        else
                        {
                            DelayTimeMaxValue = Public.GetSecondsByHourDesc("5");
                        }
                        break;
                    #endregion

                    #region case C21 V2
                    // Profile for C21_V2. It is logger-only on one channel with sixteen-thousand
                    // memory, and cycling, repeated start and pause are off. CSV output is allowed
                    // and it is marked compatible, with shadow on. The limits are fixed at ±300.
                    // The time zone count and delay maximum depend on firmware, and its thresholds
                    // differ from C21's.
                    case (int)ModelNo.C21_V2:
                        DeviceWorkMode = (int)DeviceWorkType.LOGGER_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_SIXTEEN_THSD;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        // CSV is allowed here without a firmware check. C22 and C23 also allow it,
                        // while RC_5 and RC_5_PLUS gate it on firmware.
                        CsvAllowAvilable = true;
                        // The cutoff here is lower than for C21. Firmware 12 gives 24 zones and
                        // firmware 13 gives 38.
                        if (FirmwareVersionValue <= 12)
                        {
                            timeZoneNumber = 24;
                        }
                        else
                        {
                            timeZoneNumber = 38;
                        }
                        DispalyTimeAvailable = false;

                        intList.Add((int)(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = false;
                        base.IsCompatible = true;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        LightAvailable = false;
                        DispalyTimeAvailable = false;
                        // There is one check here rather than C21's two. If IsRC11plusAndRC21Fixed
                        // holds, the limit uses the "168" hour description; otherwise it uses "5".
                        if (IsRC11plusAndRC21Fixed())
                        {
                            DelayTimeMaxValue = Public.GetSecondsByHourDesc("168");
                        }
                        else
                        {
                            DelayTimeMaxValue = Public.GetSecondsByHourDesc("5");
                        }
                        break;
                    #endregion

                    #region case C22
                    // Profile for C22. It works in both modes on one channel. Cycling and repeated
                    // start are allowed, and CSV output is on. It is marked compatible, with
                    // shadow and sensor settings on and PDF language off. The limits follow
                    // ProtocolVersion. Pause and display time are enabled only from set firmware
                    // versions.
                    case (int)ModelNo.C22:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        // The sixty-thousand memory constant is used only by C22 and C23.
                        DevicerCapacityMax = Public.MEMORY_NUM_SIXTY_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        // Pause depends on firmware: 23 gives false and 24 gives true.
                        PauseAllowAvailable = (FirmwareVersionValue >= 24);
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = true;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = false;
                        base.IsCompatible = true;

                        base.shadowAvailable = true;
                        SensorSetAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = sensor1LowerU;
                        UnsedLowerSensor1 = sensor1LowerL;
                        UnsedUpperSensor2 = sensor2LowerU;
                        UnsedLowerSensor2 = sensor2LowerL;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        // Display time uses a cutoff one version higher than pause. Firmware 24
                        // gives pause but no display time, while firmware 25 enables both.
                        DispalyTimeAvailable = (FirmwareVersionValue >= 25);
                        LightAvailable = false;
                        // PdfLogoAvailable is written only by C22 and C23 (true) and by RC_5,
                        // RC_5_PLUS and C11M_PLUS (false). Every other model leaves its previous
                        // value.
                        PdfLogoAvailable = true;
                        break;
                    #endregion

                    #region case C23
                    // Profile for C23. It is C22's two-channel counterpart, with the sensor 2
                    // alarm and RegulateH added. It has sixty-thousand memory and CSV output, and
                    // is marked compatible. Pause is enabled from firmware 24 and display time
                    // from 25, and the PDF logo is enabled.
                    case (int)ModelNo.C23:
                        DeviceWorkMode = (int)DeviceWorkType.BOTH_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.DOUBLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_SIXTY_THSD;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = (FirmwareVersionValue >= 24);
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = true;

                        intList.Add((int)(Convert.ToInt32(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above)));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = true;
                        base.RegulateHAvailable = true;
                        PdfLanguageAvailable = false;
                        base.IsCompatible = true;

                        base.shadowAvailable = true;
                        SensorSetAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = sensor1LowerU;
                        UnsedLowerSensor1 = sensor1LowerL;
                        UnsedUpperSensor2 = sensor2LowerU;
                        UnsedLowerSensor2 = sensor2LowerL;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = (FirmwareVersionValue >= 25);
                        LightAvailable = false;
                        PdfLogoAvailable = true;
                        break;
                    #endregion

                    #region case RC-5
                    // Profile for RC_5. It is logger-only on one channel with thirty-two-thousand
                    // memory, and cycling, repeated start and pause are off. It is marked
                    // compatible, with shadow and illumination on. PDF language and PDF logo are
                    // off, and the limits follow ProtocolVersion.
                    case (int)ModelNo.RC_5:
                        DeviceWorkMode = (int)DeviceWorkType.LOGGER_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        // CSV output depends on firmware. For example, firmware 13 gives false and
                        // firmware 14 gives true.
                        if (FirmwareVersionValue < 14 )
                        {
                            CsvAllowAvilable = false;
                        }
                        else
                        {
                            CsvAllowAvilable = true;
                        }


                        intList.Add((int)(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = false;
                        base.IsCompatible = true;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = sensor1LowerU;
                        UnsedLowerSensor1 = sensor1LowerL;
                        UnsedUpperSensor2 = sensor2LowerU;
                        UnsedLowerSensor2 = sensor2LowerL;

                        // Illumination is on for RC_5 and RC_5_PLUS, and they are the only
                        // compatible models that enable it.
                        IlluminationAviable = true;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        // This branch sets the PDF logo false explicitly, so a true value left by
                        // an earlier C22 or C23 assignment does not carry over.
                        PdfLogoAvailable = false;
                        break;
                    #endregion

                    #region case RC-5 PLUS
                    // Profile for RC_5_PLUS. It is RC_5 with two channels, so the sensor 2 alarm
                    // and RegulateH are on. It shares RC_5's settings otherwise, including CSV
                    // from firmware 14, illumination, no PDF logo and protocol-dependent limits.
                    case (int)ModelNo.RC_5_PLUS:
                        DeviceWorkMode = (int)DeviceWorkType.LOGGER_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.DOUBLE_CH;
                        DevicerCapacityMax = Public.MEMORY_NUM_THIRTYTWO_THSD;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        if (FirmwareVersionValue < 14)
                        {
                            CsvAllowAvilable = false;
                        }
                        else
                        {
                            CsvAllowAvilable = true;
                        }


                        intList.Add((int)(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above));
                        intList.Add((int)(Public.AlarmModeTHConverter.Below));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = true;
                        base.RegulateHAvailable = true;
                        PdfLanguageAvailable = false;
                        base.IsCompatible = true;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = sensor1LowerU;
                        UnsedLowerSensor1 = sensor1LowerL;
                        UnsedUpperSensor2 = sensor2LowerU;
                        UnsedLowerSensor2 = sensor2LowerL;
                        IlluminationAviable = true;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        PdfLogoAvailable = false;
                        break;
                    #endregion

                    #region case C11M PLUS
                    // Profile for C11M_PLUS. It is logger-only on one channel with the smallest
                    // memory constant, and cycling, repeated start and pause are off. It is marked
                    // compatible, with shadow on, and PDF language and PDF logo are off. The
                    // measurement range is narrow, the limits follow ProtocolVersion, and the
                    // delay maximum uses the 12-hour description.
                    case (int)ModelNo.C11M_PLUS:
                        DeviceWorkMode = (int)DeviceWorkType.LOGGER_MODE;
                        base.SensorNumberValue = (int)DeviceChannelval.SINGLE_CH;
                        // The ten-thousand memory constant is used only by this model.
                        DevicerCapacityMax = Public.MEMORY_NUM_TEN_THSD;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        DispalyTimeAvailable = false;

                        intList.Add((int)(Public.AlarmModeTHConverter.Open | Public.AlarmModeTHConverter.Above));
                        // The second alarm entry is Close instead of Below, matching C18's alarm
                        // layout.
                        intList.Add((int)(Public.AlarmModeTHConverter.Close));
                        AlarmModeTempCollection = intList;

                        Sensor2AlarmAviable = false;
                        base.RegulateHAvailable = false;
                        PdfLanguageAvailable = false;
                        base.IsCompatible = true;

                        base.shadowAvailable = true;
                        SensorSetAvailable = false;
                        // This is the narrowest measurement range in the switch, from 30 down to
                        // -10.
                        MeasureRangeTempUpperC = 30;
                        MeasureRangeTempLowerC = -10;
                        UnsedUpperSensor1 = sensor1LowerU;
                        UnsedLowerSensor1 = sensor1LowerL;
                        UnsedUpperSensor2 = sensor2LowerU;
                        UnsedLowerSensor2 = sensor2LowerL;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        PdfLogoAvailable = false;
                        // Like the RC51 and C18 groups, this branch sets the delay maximum from
                        // the "12" hour description through Public.GetSecondsByHourDesc.
                        DelayTimeMaxValue = Public.GetSecondsByHourDesc("12");
                        break;
                    #endregion
                }
            }
        }
    }
}
