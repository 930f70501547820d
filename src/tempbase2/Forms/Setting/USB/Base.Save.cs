/*
 * Fills the USB device settings form with captions and fonts, moves the values of its controls
 * into the shared Parameters object, and keeps the alarm threshold rows consistent as their boxes
 * are ticked. Base_Load runs LoadLang when the form loads. ValidateParameters then copies each
 * control into Parameters and stops at the first bad field with a false result, usually after a
 * message, so a failed run can leave Parameters partly updated. SaveParameters does no checking of
 * its own: it disables the form, hands Parameters to EShowSetParameters and logs the calibration
 * values. The CheckedChanged handlers chain the upper temperature rows H1 to H2 to H3, tie H1 to
 * L1, and tie the two humidity rows together.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using tempbase2.Consts;
using tempbase2.Forms;
using tempbase2.Forms.Setting.USB;
using tempbase2.Utils;
using tempbase2.Controls;
using Message = tempbase2.Utils.Message;

namespace tempbase2.Forms.Setting.USB
{
    public partial class Base : Form
    {
        /// <summary>
        /// Sets the captions from T._ calls, then switches a fixed set of controls to
        /// Default.EnFont; controls not named here keep their designer font. The whole body sits in
        /// one try block whose catch is empty, so the first exception silently ends the method and
        /// leaves every later control with its old text or font.
        /// </summary>
        private void LoadLang()
        {
            try
            {
                // The custom format only takes effect because Format is set to Custom first.
                dtpTimingStart.Format = DateTimePickerFormat.Custom;
                dtpTimingStart.CustomFormat = Default.DateTimeFormat;
                gbDevice.Text = T._("设备信息");
                gbOperate.Text = T._("操作设置");
                gbRecord.Text = T._("记录设置");
                gbOther.Text = T._("其他设置");
                lbDeviceName.Text = T._("设备名称");
                lboxSerialId.Caption = T._("序列号");
                rbtnInterval.Text = T._("记录间隔");
                rbtnCycle.Text = T._("记录周期");
                // The "(HH:MM)" suffix is fixed text outside T._, so it is the same in every
                // language; ValidateParameters reads this delay back as hours and minutes.
                lblStartDelay.Text = T._("启动延时") + " (HH:MM)";
                // Parameters must be set before LoadLang runs, or this line throws and the empty
                // catch skips every caption below it.
                refreshStartTimeText(Parameters.TimeZoneDesc);
                lblPassword.Text = T._("设置密码");
                lbCSV.Text = "CSV";
                lboxTravelId.Caption = T._("行程编码");
                lblTravelDesc.Text = T._("行程描述");
                lcbxStartMode.Caption = T._("启动模式");
                lcbxPauseAllow.Caption = T._("允许暂停");
                label5.Text = T._("停止模式");
                chkStopByButton.Text = T._("按键停止");
                chkStopBySoftware.Text = T._("软件停止");
                lcbxProbeMode.Caption = T._("传感器类型");
                lcbxTempUnit.Caption = T._("温度单位");
                lcbxLanguage.Caption = T._("PDF 语言");
                // Only the part of the PC's time zone name between "(" and ")" is shown in the caption.
                lcbxTimeZone.Caption = T._("时区") + " (" + T._("电脑时区:") + Public.LocalTimeZoneName() + ")";
                // Sensor names from Public are appended as they are, outside T._, both here and on
                // the alarm check boxes below.
                ludRegulateSensor1.Caption = T._("校正") + " (" + Public.Sensor1Name + ")";
                lableProcessBar1.Caption = T._("设备电量");
                lcbxAllowCycle.Caption = T._("循环存储");
                lcbxRepeatedly.Caption = T._("多重启动");
                lcbxIllumination.Caption = T._("光传感器");
                lcbxTemporaryPdf.Caption = T._("临时 PDF");
                ludRegulateSensor2.Caption = T._("校正") + " (" + Public.Sensor2Name + ")";
                rdbNoAlarm.Text = T._("无报警");
                rdbSinglAlarm.Text = T._("累积");
                rdbMultipleAlarm.Text = T._("多重报警");
                label9.Text = T._("报警");
                lbAlarmValue.Text = T._("报警阈值");
                label7.Text = T._("报警类型");
                label6.Text = T._("报警延时");
                chkTempAlarmH3.Text = T._("高于3:") + "(" + Public.Sensor1Name + ")";
                chkTempAlarmH2.Text = T._("高于2:") + "(" + Public.Sensor1Name + ")";
                chkTempAlarmH1.Text = T._("高于1:") + "(" + Public.Sensor1Name + ")";
                chkTempAlarmL1.Text = T._("低于1:") + "(" + Public.Sensor1Name + ")";
                chkTempAlarmL2.Text = T._("低于2:") + "(" + Public.Sensor1Name + ")";
                chkHumiAlarmH1.Text = T._("高于1:") + "(" + Public.Sensor2Name + ")";
                chkHumiAlarmL1.Text = T._("低于1:") + "(" + Public.Sensor2Name + ")";
                btnSave.Text = T._("保存参数");
                btnExport.Text = T._("导出模板");
                button1.Text = T._("插入模板");
                lcbxKeyTone.Caption = T._("按键提示音");
                lcbxAlarmToneInterval.Caption = T._("声音报警间隔");
                lcbxShortended.Caption = T._("超限间隔缩短");
                lcbxDisplayTime.Caption = T._("屏幕显示时间");
                lcbxAlarmTone.Caption = T._("声音报警");
                lcbxLight.Caption = T._("背光灯");

                // From here on only fonts change; label2, lbCycel and txtTravelDesc get the font
                // even though no caption is set for them above.
                lbDeviceName.Font = Default.EnFont;
                lcbxKeyTone.Font = Default.EnFont;
                lcbxAlarmToneInterval.Font = Default.EnFont;
                lcbxShortended.Font = Default.EnFont;
                lcbxDisplayTime.Font = Default.EnFont;
                lcbxAlarmTone.Font = Default.EnFont;
                lcbxLight.Font = Default.EnFont;
                rbtnInterval.Font = Default.EnFont;
                rbtnCycle.Font = Default.EnFont;
                label2.Font = Default.EnFont;
                lbCycel.Font = Default.EnFont;
                lblTravelDesc.Font = Default.EnFont;
                txtTravelDesc.Font = Default.EnFont;
                label5.Font = Default.EnFont;
                chkStopByButton.Font = Default.EnFont;
                chkStopBySoftware.Font = Default.EnFont;
                rdbNoAlarm.Font = Default.EnFont;
                rdbSinglAlarm.Font = Default.EnFont;
                rdbMultipleAlarm.Font = Default.EnFont;
                label9.Font = Default.EnFont;
                lbAlarmValue.Font = Default.EnFont;
                label7.Font = Default.EnFont;
                label6.Font = Default.EnFont;
                chkTempAlarmH3.Font = Default.EnFont;
                txtTempAlarmValueH3.Font = Default.EnFont;
                cbxTempAlarmH3.Font = Default.EnFont;
                chkTempAlarmH2.Font = Default.EnFont;
                txtTempAlarmValueH2.Font = Default.EnFont;
                cbxTempAlarmH2.Font = Default.EnFont;
                chkTempAlarmH1.Font = Default.EnFont;
                txtTempAlarmValueH1.Font = Default.EnFont;
                cbxTempAlarmH1.Font = Default.EnFont;
                chkTempAlarmL1.Font = Default.EnFont;
                txtTempAlarmValueL1.Font = Default.EnFont;
                cbxTempAlarmL1.Font = Default.EnFont;
                chkTempAlarmL2.Font = Default.EnFont;
                txtTempAlarmValueL2.Font = Default.EnFont;
                cbxTempAlarmL2.Font = Default.EnFont;
                chkHumiAlarmH1.Font = Default.EnFont;
                txtHumiAlarmValueH1.Font = Default.EnFont;
                cbxHumiAlarmH1.Font = Default.EnFont;
                chkHumiAlarmL1.Font = Default.EnFont;
                txtHumiAlarmValueL1.Font = Default.EnFont;
                cbxHumiAlarmL1.Font = Default.EnFont;
                btnSave.Font = Default.EnFont;
                btnExport.Font = Default.EnFont;
                button1.Font = Default.EnFont;
            }
            catch (Exception E)
            {

            }
        }
        /// <summary>
        /// SplitterDistance is set to 350 pixels after the captions; an exception from it is
        /// swallowed by the empty catch.
        /// </summary>
        private void Base_Load(object sender, EventArgs e)
        {
            try
            {
                LoadLang();
                spcPar.SplitterDistance = 350;
            }
            catch (Exception E)
            {

            }
        }
        /// <summary>
        /// Zero is the only value replaced here: leaving the interval box at 0 puts back 10, the
        /// smallest value ValidateParameters accepts (10 / 10 = 1 step). Values from 1 to 9 are
        /// left as they are and are rejected later, because 9 / 10 is 0 in integer division.
        /// </summary>
        private void IntervalHMS1_Leave(object sender, EventArgs e)
        {
            if (intervalHMS1.Value == 0)
                intervalHMS1.Value = 10;
        }
        /// <summary>
        /// Runs no validation itself, so Parameters only holds the form's values after
        /// ValidateParameters has run. It always returns true, and the form stays disabled after it
        /// returns; nothing here turns it back on.
        /// </summary>
        public bool SaveParameters()
        {
            this.Enabled = false;
            EShowSetParameters(Parameters, 0);
            // The log line carries the model, the serial number and both calibration offsets, CT
            // from RegulateTValue and CH from RegulateHValue.
            string str = string.Format(T._("{0} 配置参数，序列号={1}，CT={2}，CH={3}"), Parameters.ModelDesc, Parameters.SerialNum, Parameters.RegulateTValue, Parameters.RegulateHValue);
            logger.Info(Actions.CONFIGURE_DEVICE, str);
            return true;
        }
        /// <summary>
        /// Copies controls into Parameters from top to bottom and returns false at the first
        /// rejected field, often after focusing it; fields written before that point stay written.
        /// Typed numbers go through Convert.ToSingle, so text that is not a number throws
        /// FormatException out of this method instead of returning false.
        /// </summary>
        public bool ValidateParameters()
        {

            //处理序列号
            string serialNum = lboxSerialId.Value.Replace("-", "");
            // Dashes typed in the serial box are removed first, so "AB-12-34" is passed as
            // "AB1234"; SetSerialNum decides whether that is an accepted format.
            if (false == Parameters.SetSerialNum(serialNum))
            {
                Message.ShowInfo(T._("序列号格式错误"));
                lboxSerialId.SetFocus();
                return false;
            }
            // A battery value of 2 only shows a notice; validation carries on.
            if (Parameters.BatteryValue == 2)
            {
                Message.ShowInfo(T._("低电压"));
            }
            //设备名称
            Parameters.DeviceName = txtDeviceName.Text;
            //行程编码
            Parameters.TravelNum = lboxTravelId.Value;
            // The limit is checked on the untrimmed text and fails without a message: 101
            // characters return false even when most are spaces. The description is stored trimmed
            // only after this check.
            if (txtTravelDesc.Text.Length > 100)
            {
                return false;
            }
            //TravelDesc
            Parameters.TravelDesc = txtTravelDesc.Text.Trim();
            //TempUnit
            Parameters.SetTempUnit(lcbxTempUnit.Text);
            //TimeZone
            if (lcbxTimeZone.Text != null)
            {
                // Hour and minute are both parsed out of the same combo text by the two
                // timeZoneSection methods.
                Parameters.TimeZoneHour = Parameters.timeZoneSectionHour(lcbxTimeZone.Text);
                Parameters.TimeZoneMintue = Parameters.timeZoneSectionMin(lcbxTimeZone.Text);
            }
            else
            {
                // A null time zone text only shows a notice; the earlier TimeZoneHour and
                // TimeZoneMintue stay in Parameters and validation continues.
                Message.ShowInfo(T._("时区"));
            }
            //AllowCycle
            Parameters.SetAllowCycle(lcbxAllowCycle.Text);
            //StartMode
            Parameters.SetStartMode(lcbxStartMode.Text);
            //StopMode
            if (chkStopByButton.Checked == true)
            {
                Parameters.StopModeSetByButtonValue = 1;
            }
            else
            {
                Parameters.StopModeSetByButtonValue = 0;
            }
            if (chkStopBySoftware.Checked == true)
            {
                Parameters.StopModeSetBySoftwareValue = 1;
            }
            else
            {
                Parameters.StopModeSetBySoftwareValue = 0;
            }
            //RepeatedlyStart
            Parameters.SetRepeatedlyStart(lcbxRepeatedly.Text);
            //Illumination
            Parameters.SetIllumination(lcbxIllumination.Text);
            //StopByButton
            Parameters.SetStopByButton(chkStopByButton.Checked);
            //StopBySoftware
            Parameters.StopModeSetBySoftwareValue = 1;
            //PauseAllow
            Parameters.PauseAllowValue = lcbxPauseAllow.SelectedIndex;
            //PasswordAllow
            if (chkPassword.Checked == true)
            {
                Parameters.PasswordAllowValue = 1;
                // The trimmed password must be exactly six characters; five or seven both return
                // false. When the box is clear, the text is neither read nor cleared.
                if (!(txtPassword.Text.Trim().Length == 6))
                {
                    Message.ShowInfo(T._("密码长度至少 {0} 位", 6));
                    return false;
                }
                Parameters.Password = txtPassword.Text.Trim();
            }
            else
            {
                Parameters.PasswordAllowValue = 0;
            }
            //TemporaryPdf
            Parameters.SetTemporaryPdf(lcbxTemporaryPdf.Text);
            //ProbeMode
            Parameters.SetSensorType(lcbxProbeMode.Text);
            //Language
            Parameters.SetPdfLanguage(lcbxLanguage.Text);
            //启动时间
            if (lcbxStartMode.SelectedIndex == 2)
            {
                DateTime date;
                date = default(DateTime);
                // The current time is taken in the zone picked in lcbxTimeZone, not the PC's zone.
                // GetTimeZoneValueOrDSC(0, ...) gives the offset value, and UTCToLocalTime shifts
                // the current UTC time into that zone and writes it into date by reference.
                Parameters.UTCToLocalTime(Convert.ToInt32(Parameters.GetTimeZoneValueOrDSC(0, lcbxTimeZone.Text)), DateTime.Now.ToUniversalTime(), ref date);
                TimeSpan sp = dtpTimingStart.Value - date;
                // The chosen start must be more than 60 seconds ahead: with a zone time of
                // 10:00:00, a start of 10:01:00 gives exactly 60 and is rejected, while 10:01:01
                // is accepted.
                if (sp.TotalSeconds <= 60)
                {
                    Message.ShowInfo(T._("启动时间必须晚于当前时间一分钟"));
                    return false;
                }
                Parameters.TimingStart = dtpTimingStart.Value;
            }
            else if (lcbxStartMode.SelectedIndex == 1)
            {
                // Each hour counts 360 and each minute 6, so a delay of 01:30 is stored as 1 * 360
                // + 30 * 6 = 540; the picker's seconds are ignored.
                int tmp = dtpStartDelay.Value.Hour * 360 + dtpStartDelay.Value.Minute * 6;
                Parameters.DelayTimeValue = tmp;
            }
            else
            {
                Parameters.DelayTimeValue = 0;
            }
            // Start mode is applied a second time here, after the delay or the timed start has
            // been set.
            Parameters.SetStartMode(lcbxStartMode.Text);
            //DisplayTime
            Parameters.SetDisplayTime(lcbxDisplayTime.Text);
            //Interval
            Int64 interval = 0;
            interval = intervalHMS1.Value;
            // Integer division: 25 gives 2, and anything below 10 gives 0, which is rejected with
            // a message such as "0 * 10s". IntervalValue then gets the raw value, not this count,
            // and Convert.ToInt32 throws OverflowException for values beyond the int range.
            Int64 tmpcount = interval / 10;
            if (tmpcount <= 0)
            {
                Message.ShowInfo(T._("记录间隔错误") + tmpcount.ToString() + " * 10s");
                return false;
            }
            Parameters.IntervalValue = Convert.ToInt32(interval);
            //DeviceCapacityActual
            if (rbtnInterval.Checked == true)
            {
                Parameters.DeviceCapacityActual = Parameters.DevicerCapacityMax;
            }
            else
            {
                Parameters.DeviceCapacityActual = provisionalCapacity;
            }
            //RegulateValue
            Parameters.RegulateTValue = (float)ludRegulateSensor1.Value;
            Parameters.RegulateHValue = (float)ludRegulateSensor2.Value;
            //AlarmCumulate
            if (rdbNoAlarm.Checked == true) Parameters.AlarmModeTempValue = 0;
            if (rdbSinglAlarm.Checked == true) Parameters.AlarmModeTempValue = 1;
            if (rdbMultipleAlarm.Checked == true) Parameters.AlarmModeTempValue = 2;
            //Light
            if (Parameters.LightAvailable)
            {
                Parameters.SetLight(lcbxLight.Text);
            }
            //KeyToneAllow
            if (Parameters.KeyToneAllowAvailable)
            {
                Parameters.SetKeyToneAllow(lcbxKeyTone.Text);
            }

            //AlarmType AlarmToneInerval
            if (Parameters.AlarmToneAllowAvailable)
            {
                Parameters.SetAlarmToneAllow(lcbxAlarmTone.Text);
                Parameters.SetAlarmToneInerval(lcbxAlarmToneInterval.Text);
            }

            //DispalyTime
            if (Parameters.DispalyTimeAvailable)
            {
                Parameters.SetDisplayTime(lcbxDisplayTime.Text);
            }
            else
            {
                Parameters.SetDisplayTime("15S");
            }
            //IntervalShortened
            if (Parameters.IntervalShortenedAvailable)
                Parameters.SetIntervalShortened(lcbxShortended.Text);


            //TempAlarm
            if (chkTempAlarmH1.Checked == true)
            {
                if (txtTempAlarmValueH1.Text == string.Empty || cbxTempAlarmH1.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"));
                    txtTempAlarmValueH1.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 0, cbxTempAlarmH1.Text);
                Parameters.UpperLimitTempValue[0] = Convert.ToSingle(txtTempAlarmValueH1.Text);
                Parameters.AlarmDelayUpperTempValue[0] = adbTempAlarmDelayH1.Value / 10;
            }
            else
            {
                Parameters.UpperLimitTempValue[0] = Public.UnsedUpperSensor1(Parameters);
            }

            if (chkTempAlarmH2.Checked == true)
            {
                if (txtTempAlarmValueH2.Text == string.Empty || cbxTempAlarmH2.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"));
                    txtTempAlarmValueH2.Focus();
                    return false;
                }
                // H2 is compared with the H1 text box only when H1 is checked, so the H1 text has
                // already passed its empty check. For example, H1 = 30 and H2 = 30.4 is rejected,
                // while H2 = 30.5 is accepted.
                if (chkTempAlarmH1.Checked && (Convert.ToSingle(txtTempAlarmValueH2.Text) - Convert.ToSingle(txtTempAlarmValueH1.Text)) < 0.5)
                {
                    Message.ShowInfo(T._("报警值H2必须比H1高0.5度"));
                    txtTempAlarmValueH2.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 1, cbxTempAlarmH2.Text);
                Parameters.UpperLimitTempValue[1] = Convert.ToSingle(txtTempAlarmValueH2.Text);
                Parameters.AlarmDelayUpperTempValue[1] = adbTempAlarmDelayH2.Value / 10;
            }
            else
            {
                Parameters.UpperLimitTempValue[1] = Public.UnsedUpperSensor1(Parameters);
            }

            if (chkTempAlarmH3.Checked == true)
            {
                if (txtTempAlarmValueH3.Text == string.Empty || cbxTempAlarmH3.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"));
                    txtTempAlarmValueH3.Focus();
                    return false;
                }
                // H3 can stay ticked only while H2 is ticked, because tempAlarmH2CheckedChanged
                // clears and disables H3 when H2 is cleared. So H2's text has passed its own empty
                // check by here. H2 = 35 with H3 = 35.5 passes, and H3 = 35.2 is rejected.
                if ((Convert.ToSingle(txtTempAlarmValueH3.Text) - Convert.ToSingle(txtTempAlarmValueH2.Text)) < 0.5)
                {
                    Message.ShowInfo(T._("报警值H3必须比H2高0.5度"));
                    txtTempAlarmValueH3.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 2, cbxTempAlarmH3.Text);
                Parameters.UpperLimitTempValue[2] = Convert.ToSingle(txtTempAlarmValueH3.Text);
                Parameters.AlarmDelayUpperTempValue[2] = adbTempAlarmDelayH3.Value / 10;
            }
            else
            {
                Parameters.UpperLimitTempValue[2] = Public.UnsedUpperSensor1(Parameters);
            }

            if (chkTempAlarmL1.Checked == true)
            {
                if (txtTempAlarmValueL1.Text == string.Empty || cbxTempAlarmL1.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"));
                    txtTempAlarmValueL1.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeLowerTempValue, 0, cbxTempAlarmL1.Text);
                Parameters.LowerLimitTempValue[0] = Convert.ToSingle(txtTempAlarmValueL1.Text);
                Parameters.AlarmDelayLowerTempValue[0] = adbTempAlarmDelayL1.Value / 10;
            }
            else
            {
                Parameters.LowerLimitTempValue[0] = Public.UnsedLowerSensor1(Parameters);
            }

            if (chkTempAlarmL2.Checked == true)
            {
                if (txtTempAlarmValueL2.Text == string.Empty || cbxTempAlarmL2.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"));
                    txtTempAlarmValueL2.Focus();
                    return false;
                }
                // Lower thresholds run the other way: L1 must be at least 0.5 above L2. So L1 = 2
                // with L2 = 1.5 passes, and L2 = 1.8 is rejected. The check applies only when L1
                // is ticked.
                if (chkTempAlarmL1.Checked && (Convert.ToSingle(txtTempAlarmValueL1.Text) - Convert.ToSingle(txtTempAlarmValueL2.Text)) < 0.5)
                {
                    Message.ShowInfo(T._("报警值L1必须比L2高0.5度"));
                    txtTempAlarmValueL2.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeLowerTempValue, 1, cbxTempAlarmL2.Text);
                Parameters.LowerLimitTempValue[1] = Convert.ToSingle(txtTempAlarmValueL2.Text);
                Parameters.AlarmDelayLowerTempValue[1] = adbTempAlarmDelayL2.Value / 10;
            }
            else
            {
                Parameters.LowerLimitTempValue[1] = Public.UnsedLowerSensor1(Parameters);
            }

            if (chkHumiAlarmH1.Checked == true)
            {
                if (txtHumiAlarmValueH1.Text == string.Empty || cbxHumiAlarmH1.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"));
                    txtHumiAlarmValueH1.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperHumiValue, 0, cbxHumiAlarmH1.Text);
                Parameters.UpperLimitHumiValue[0] = Convert.ToSingle(txtHumiAlarmValueH1.Text);
                Parameters.AlarmDelayUpperHumiValue[0] = adbHumiAlarmDelayH1.Value / 10;
            }
            else
            {
                Parameters.UpperLimitHumiValue[0] = Public.UnsedUpperSensor1(Parameters);
            }

            if (chkHumiAlarmL1.Checked == true)
            {
                if (txtHumiAlarmValueL1.Text == string.Empty || cbxHumiAlarmL1.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"));
                    txtHumiAlarmValueL1.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeLowerHumiValue, 0, cbxHumiAlarmL1.Text);
                Parameters.LowerLimitHumiValue[0] = Convert.ToSingle(txtHumiAlarmValueL1.Text);
                Parameters.AlarmDelayLowerHumiValue[0] = adbHumiAlarmDelayL1.Value / 10;
            }
            else
            {
                Parameters.LowerLimitHumiValue[0] = Public.UnsedLowerSensor2(Parameters);
            }

            // Cumulative mode checks the temperature limits as one upper and one lower. If
            // AlarmLegitimacyTemp refuses them, the method returns false without showing a message
            // of its own.
            if (rdbSinglAlarm.Checked == true)
            {
                if (!Parameters.AlarmLegitimacyTemp(Parameters.UpperLimitTempValue, Parameters.LowerLimitTempValue, 1, 1))
                {
                    return false;
                }
            }
            else if (rdbMultipleAlarm.Checked == true)
            {
                // Multiple mode counts the ticked rows and needs at least one upper and one lower
                // temperature row. It passes those counts to AlarmLegitimacyTemp together with the
                // full limit arrays, whose clear slots hold the placeholder values set above.
                int countH = 0;
                int countL = 0;
                int countH2 = 0;
                int countL2 = 0;
                if (chkTempAlarmH1.Checked == true) countH++;
                if (chkTempAlarmH2.Checked == true) countH++;
                if (chkTempAlarmH3.Checked == true) countH++;
                if (chkTempAlarmL1.Checked == true) countL++;
                if (chkTempAlarmL2.Checked == true) countL++;
                if (chkHumiAlarmH1.Checked == true) countH2++;
                if (chkHumiAlarmL1.Checked == true) countL2++;
                if (countH < 1 || countL < 1)
                {
                    Message.ShowInfo(T._("报警值不可为空"));
                    return false;
                }
                if (!Parameters.AlarmLegitimacyTemp(Parameters.UpperLimitTempValue, Parameters.LowerLimitTempValue, countH, countL))
                {
                    return false;
                }
                // Humidity limits are checked only when the humidity upper row is ticked, using
                // slot 0 of each humidity array.
                if (chkHumiAlarmH1.Checked == true)
                {
                    if (!Parameters.AlarmLegitimacyHumi(Parameters.UpperLimitHumiValue[0], Parameters.LowerLimitHumiValue[0]))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Maps a day-count choice to a small number. "天" and "days" are stripped first, so
        /// "30days" gives 30 and then 2, and "30 days" also gives 2 because int.Parse accepts the
        /// trailing space left behind. Empty text gives 0, unlisted numbers such as 45 give 1, and
        /// any other leftover text makes int.Parse throw FormatException.
        /// </summary>
        private int GetIntervalByDays(string days)
        {
            days = days.Replace("天", "");
            days = days.Replace("days", "");
            if (days == "")
            {
                return 0;
            }
            else
            {
                int d = int.Parse(days);
                switch (d)
                {
                    case 6:
                        return 1;
                    case 15:
                        return 1;
                    case 30:
                        return 2;
                    case 60:
                        return 3;
                    case 90:
                        return 5;
                    case 120:
                        return 6;
                    case 150:
                        return 10;
                    case 180:
                        return 12;
                    default:
                        return 1;
                }
            }

        }
        /// <summary>
        /// Each Disable helper greys out a row's value, type and delay and also resets them to
        /// empty text, the first type entry and a delay of 0, so clearing a row loses what was
        /// typed. The matching Enable helper only re-enables the three controls, which keep those
        /// reset values.
        /// </summary>
        private void DisableTempAlarmH3()
        {
            txtTempAlarmValueH3.Enabled = false;
            txtTempAlarmValueH3.Text = string.Empty;
            cbxTempAlarmH3.Enabled = false;
            cbxTempAlarmH3.SelectedIndex = 0;
            adbTempAlarmDelayH3.Enabled = false;
            adbTempAlarmDelayH3.Value = 0;
        }
        private void EnableTempAlarmH3()
        {
            txtTempAlarmValueH3.Enabled = true;
            cbxTempAlarmH3.Enabled = true;
            adbTempAlarmDelayH3.Enabled = true;
        }
        private void DisableTempAlarmH2()
        {
            txtTempAlarmValueH2.Enabled = false;
            txtTempAlarmValueH2.Text = string.Empty;
            cbxTempAlarmH2.Enabled = false;
            cbxTempAlarmH2.SelectedIndex = 0;
            adbTempAlarmDelayH2.Enabled = false;
            adbTempAlarmDelayH2.Value = 0;
        }
        private void EnableTempAlarmH2()
        {
            txtTempAlarmValueH2.Enabled = true;
            cbxTempAlarmH2.Enabled = true;
            adbTempAlarmDelayH2.Enabled = true;
        }
        private void DisableTempAlarmH1()
        {
            txtTempAlarmValueH1.Enabled = false;
            txtTempAlarmValueH1.Text = string.Empty;
            cbxTempAlarmH1.Enabled = false;
            cbxTempAlarmH1.SelectedIndex = 0;
            adbTempAlarmDelayH1.Enabled = false;
            adbTempAlarmDelayH1.Value = 0;
        }
        private void EnableTempAlarmH1()
        {
            txtTempAlarmValueH1.Enabled = true;
            cbxTempAlarmH1.Enabled = true;
            adbTempAlarmDelayH1.Enabled = true;
        }
        private void DisableTempAlarmL1()
        {
            txtTempAlarmValueL1.Enabled = false;
            txtTempAlarmValueL1.Text = string.Empty;
            cbxTempAlarmL1.Enabled = false;
            cbxTempAlarmL1.SelectedIndex = 0;
            adbTempAlarmDelayL1.Enabled = false;
            adbTempAlarmDelayL1.Value = 0;
        }
        private void EnableTempAlarmL1()
        {
            txtTempAlarmValueL1.Enabled = true;
            cbxTempAlarmL1.Enabled = true;
            adbTempAlarmDelayL1.Enabled = true;
        }
        private void DisableTempAlarmL2()
        {
            txtTempAlarmValueL2.Enabled = false;
            txtTempAlarmValueL2.Text = string.Empty;
            cbxTempAlarmL2.Enabled = false;
            cbxTempAlarmL2.SelectedIndex = 0;
            adbTempAlarmDelayL2.Enabled = false;
            adbTempAlarmDelayL2.Value = 0;
        }
        private void EnableTempAlarmL2()
        {
            txtTempAlarmValueL2.Enabled = true;
            cbxTempAlarmL2.Enabled = true;
            adbTempAlarmDelayL2.Enabled = true;
        }
        /// <summary>
        /// The humidity helpers also set the other humidity row's check box. Disabling L1 clears H1
        /// and enabling L1 ticks H1, and the H1 helpers do the same to L1, so both humidity rows
        /// are ticked or cleared together.
        /// </summary>
        private void DisableHumiAlarmL1()
        {
            txtHumiAlarmValueL1.Enabled = false;
            txtHumiAlarmValueL1.Text = string.Empty;
            cbxHumiAlarmL1.Enabled = false;
            cbxHumiAlarmL1.SelectedIndex = 0;
            adbHumiAlarmDelayL1.Enabled = false;
            adbHumiAlarmDelayL1.Value = 0;
            chkHumiAlarmH1.Checked = false;
        }
        private void EnableHumiAlarmL1()
        {
            txtHumiAlarmValueL1.Enabled = true;
            cbxHumiAlarmL1.Enabled = true;
            adbHumiAlarmDelayL1.Enabled = true;
            chkHumiAlarmH1.Checked = true;
        }
        private void DisableHumiAlarmH1()
        {
            txtHumiAlarmValueH1.Enabled = false;
            txtHumiAlarmValueH1.Text = string.Empty;
            cbxHumiAlarmH1.Enabled = false;
            cbxHumiAlarmH1.SelectedIndex = 0;
            adbHumiAlarmDelayH1.Enabled = false;
            adbHumiAlarmDelayH1.Value = 0;
            chkHumiAlarmL1.Checked = false;
            chkHumiAlarmH1.Checked = false;
        }
        private void EnableHumiAlarmH1()
        {
            txtHumiAlarmValueH1.Enabled = true;
            cbxHumiAlarmH1.Enabled = true;
            adbHumiAlarmDelayH1.Enabled = true;
            chkHumiAlarmL1.Checked = true;
        }

        /// <summary>
        /// Only enables or disables the text box and keeps its text; ValidateParameters ignores
        /// that text while the check box is clear.
        /// </summary>
        private void passwordCheckedChanged(object sender, EventArgs e)
        {
            txtPassword.Enabled = chkPassword.Checked;
        }

        /// <summary>
        /// Switching to cycle mode calls recordCycle before locking intervalHMS1, and swaps which
        /// of cbxCycle, lbCycel and label2 is visible. ValidateParameters still reads
        /// intervalHMS1.Value in both modes.
        /// </summary>
        private void rbtnInterval_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnInterval.Checked == true)
            {
                intervalHMS1.Enabled = true;
                cbxCycle.Visible = false;
                lbCycel.Visible = true;
                label2.Visible = false;
            }
            else
            {
                recordCycle();
                intervalHMS1.Enabled = false;
                cbxCycle.Visible = true;
                lbCycel.Visible = false;
                label2.Visible = true;
            }
        }

        private void tempAlarmH3CheckedChanged(object sender, EventArgs e)
        {
            if (chkTempAlarmH3.Checked == true)
            {
                EnableTempAlarmH3();
            }
            else
            {
                DisableTempAlarmH3();
            }
        }

        /// <summary>
        /// Clearing H2 also clears and locks H3. DisableTempAlarmH3 is called directly because
        /// setting Checked to false raises no CheckedChanged event when H3 was already clear, so
        /// H3's controls are reset either way.
        /// </summary>
        private void tempAlarmH2CheckedChanged(object sender, EventArgs e)
        {
            if (chkTempAlarmH2.Checked == true)
            {
                EnableTempAlarmH2();
                chkTempAlarmH3.Enabled = true;
            }
            else
            {
                DisableTempAlarmH2();
                chkTempAlarmH3.Checked = false;
                chkTempAlarmH3.Enabled = false;
                DisableTempAlarmH3();
            }
        }

        /// <summary>
        /// Ticking H1 unlocks H2, unlocks H3 only if H2 is ticked, and ticks L1. Clearing H1 clears
        /// and locks H2 and H3 and also clears L1. Because CheckedChanged fires only on a real
        /// change, the ticking back and forth between H1 and L1 stops after one round.
        /// </summary>
        private void tempAlarmH1CheckedChanged(object sender, EventArgs e)
        {
            if (chkTempAlarmH1.Checked == true)
            {

                EnableTempAlarmH1();
                chkTempAlarmH2.Enabled = true;
                chkTempAlarmH3.Enabled = chkTempAlarmH2.Checked;
                chkTempAlarmL1.Enabled = true;
                chkTempAlarmL1.Checked = true;
            }
            else
            {
                DisableTempAlarmH1();
                chkTempAlarmH2.Checked = false;
                chkTempAlarmH2.Enabled = false;
                DisableTempAlarmH2();
                chkTempAlarmH3.Checked = false;
                chkTempAlarmH3.Enabled = false;
                DisableTempAlarmH3();
                chkTempAlarmL1.Checked = false;
            }
        }

        /// <summary>
        /// Works like the H1 handler in reverse: ticking L1 unlocks L2 and ticks H1, and clearing
        /// L1 clears and locks L2 and clears H1.
        /// </summary>
        private void tempAlarmL1CheckedChanged(object sender, EventArgs e)
        {
            if (chkTempAlarmL1.Checked == true)
            {

                EnableTempAlarmL1();
                chkTempAlarmL2.Enabled = true;
                chkTempAlarmH1.Checked = true;
            }
            else
            {
                DisableTempAlarmL1();
                chkTempAlarmL2.Enabled = false;
                chkTempAlarmL2.Checked = false;
                DisableTempAlarmL2();
                chkTempAlarmH1.Checked = false;
            }
        }

        /// <summary>
        /// The L2 and H3 handlers only toggle their own row; whether the box can be ticked at all
        /// is decided by the handlers of the rows above them in the chain.
        /// </summary>
        private void tempAlarmL2CheckedChanged(object sender, EventArgs e)
        {
            if (chkTempAlarmL2.Checked == true)
            {
                EnableTempAlarmL2();
            }
            else
            {
                DisableTempAlarmL2();
            }
        }

        /// <summary>
        /// The humidity helpers tick or clear the other humidity row as well, so this handler and
        /// humiAlarmL1CheckedChanged keep H1 and L1 in step.
        /// </summary>
        private void humiAlarmH1CheckedChanged(object sender, EventArgs e)
        {
            if (chkHumiAlarmH1.Checked == true)
            {
                EnableHumiAlarmH1();
            }
            else
            {
                DisableHumiAlarmH1();
            }
        }

        private void humiAlarmL1CheckedChanged(object sender, EventArgs e)
        {
            if (chkHumiAlarmL1.Checked == true)
            {
                EnableHumiAlarmL1();
            }
            else
            {
                DisableHumiAlarmL1();
            }
        }

        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Runs recordCycle whenever the cycle selection changes, the same call
        /// rbtnInterval_CheckedChanged makes on entering cycle mode.
        /// </summary>
        private void cycleSelectedValueChanged(object sender, EventArgs e)
        {
            recordCycle();
        }
    }
}
