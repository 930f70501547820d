/*
 * Event handlers and helpers for a USB device settings form. assignmentFromTemplate copies a
 * USBParameters template into the controls: device name, logging interval or cycle, start delay
 * and mode, options, sensor offsets, and alarm thresholds chosen by alarm mode. The key-press
 * handlers filter what can be typed into numeric fields and the travel description.
 * txtDeviceName_TextChanged trims the device name to 24 UTF-8 bytes. Changing the time zone
 * recomputes the timed start from Parameters.TimingStartUniversal. Saving runs only after
 * ValidateParameters succeeds.
 */
using System;
using System.Collections.Generic;
using System.Text;
using tempbase2.Controls;
using System.Windows.Forms;

using tempbase2.Models;
using tempbase2.Utils;
using tempbase2.Consts;

namespace tempbase2.Forms.Setting.USB
{
    public partial class Base : Form
    {
        #region 公用方法

        /// <summary>
        /// Fills every control from the template. Alarm arrays are read by fixed index: upper
        /// temperature uses slots 0 to 2, lower temperature 0 to 1, and humidity slot 0, so the
        /// template arrays must be at least that long in multiple-alarm mode.
        /// </summary>
        private void assignmentFromTemplate(USBParameters usbTemplate)
        {
            txtDeviceName.Text = usbTemplate.DeviceName;
            #region
            // IntervalType 1 selects the interval radio button with IntervalValue; any other value
            // selects the cycle option and shows IntervalDay as text.
            if (usbTemplate.IntervalType == 1)
            {
                rbtnInterval.Checked = true;
                intervalHMS1.Value = usbTemplate.IntervalValue;
            }
            else
            {
                rbtnCycle.Checked = true;
                cbxCycle.Text = usbTemplate.IntervalDay.ToString();
            }
            #endregion

            // The template stores the delay in seconds; Public.GetDateTimeBySeconds turns it into
            // a DateTime for the picker.
            dtpStartDelay.Value = Public.GetDateTimeBySeconds(usbTemplate.DelayTimeValue);
            lcbxStartMode.Text = usbTemplate.StartModelDesc;

            #region
            // Only start mode 2 loads TimingStart, through Convert.ToDateTime, which throws if the
            // string cannot be parsed; other modes leave dtpTimingStart unchanged.
            if (usbTemplate.StartModelValue == 2)
            {
                refreshStartTimeText(usbTemplate.TimeZoneDesc);
                dtpTimingStart.Value = Convert.ToDateTime(usbTemplate.TimingStart);
            }
            #endregion

            #region
            // The temperature unit comes from Public.Sensor1Unit, not from the template.
            lcbxTempUnit.Text = Public.Sensor1Unit;

            lcbxAllowCycle.Text = usbTemplate.AllowCycleDesc;
            lcbxPauseAllow.Text = usbTemplate.PauseAllowDesc;
            lcbxLanguage.Text = usbTemplate.PdfLanguageDesc;

            lcbxRepeatedly.Text = usbTemplate.RepeatedlyStartDesc;
            lcbxIllumination.Text = usbTemplate.IlluminationDesc;

            // Any nonzero value checks the box, but the password is copied only when the value is
            // exactly 1, so a value of 2 checks the box and leaves txtPassword as it was.
            chkPassword.Checked = Convert.ToBoolean(usbTemplate.PasswordAllowValue);
            if (usbTemplate.PasswordAllowValue == 1)
            {
                txtPassword.Text = usbTemplate.Password;
            }

            chkCSV.Checked = Convert.ToBoolean(usbTemplate.CsvAllowValue);

            chkStopByButton.Checked = Convert.ToBoolean(usbTemplate.StopModeSetByButtonValue);
            chkStopBySoftware.Checked = Convert.ToBoolean(usbTemplate.StopModeSetBySoftwareValue);

            lcbxTemporaryPdf.Text = usbTemplate.TemporaryPdfDesc;


            ludRegulateSensor1.Value = (decimal)usbTemplate.RegulateTValue;
            ludRegulateSensor2.Value = (decimal)usbTemplate.RegulateHValue;

            lcbxTimeZone.Text = usbTemplate.TimeZoneDesc;
            
            lboxTravelId.Value = usbTemplate.TravelNum;
            txtTravelDesc.Text = usbTemplate.TravelDesc;
            // SensorTypeValue is used directly as an index, so it must match the item order in
            // lcbxProbeMode.
            lcbxProbeMode.SelectedIndex = usbTemplate.SensorTypeValue;
            #endregion

            #region
            // 0 means no alarm, 1 means single alarm, and any other value is treated as multiple
            // alarm.
            if (usbTemplate.AlarmModeTempValue == 0)                                           //Mode: NoAlarm 
            {
                rdbNoAlarm.Checked = true;
            }
            else if (usbTemplate.AlarmModeTempValue == 1)                                      //Mode：single Alarm 
            {
                // In single mode only the first upper and lower temperature slots get template
                // values; the other checkboxes are cleared, while their text and delay controls
                // keep whatever they held.
                rdbSinglAlarm.Checked = true;
                chkTempAlarmH3.Checked = false;
                chkTempAlarmH2.Checked = false;
                chkTempAlarmH1.Checked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[0]);
                chkTempAlarmL1.Checked = Convert.ToBoolean(usbTemplate.TempAlarmLowerSelectState[0]);
                chkTempAlarmL2.Checked = false;
                chkHumiAlarmH1.Checked = false;
                chkHumiAlarmL1.Checked = false;

                txtTempAlarmValueH1.Text = usbTemplate.UpperLimitTempValue[0].ToString();
                txtTempAlarmValueL1.Text = usbTemplate.LowerLimitTempValue[0].ToString();

                cbxTempAlarmH1.Text = usbTemplate.AlarmTypeUpperTempDesc[0];
                cbxTempAlarmL1.Text = usbTemplate.AlarmTypeLowerTempDesc[0];

                // Stored delays are multiplied by 10 for display, so a stored 3 shows as 30.
                adbTempAlarmDelayH1.Value = usbTemplate.AlarmDelayUpperTempValue[0] * 10;
                adbTempAlarmDelayL1.Value = usbTemplate.AlarmDelayLowerTempValue[0] * 10;
            }
            else                                                                               //Mode:Multiple Alarm 
            {
                rdbMultipleAlarm.Checked = true;
                chkTempAlarmH3.Checked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[2]);
                chkTempAlarmH2.Checked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[1]);
                chkTempAlarmH1.Checked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[0]);
                chkTempAlarmL1.Checked = Convert.ToBoolean(usbTemplate.TempAlarmLowerSelectState[0]);
                chkTempAlarmL2.Checked = Convert.ToBoolean(usbTemplate.TempAlarmLowerSelectState[1]);
                chkHumiAlarmH1.Checked = Convert.ToBoolean(usbTemplate.HumiAlarmUpperSelectState[0]);
                chkHumiAlarmL1.Checked = Convert.ToBoolean(usbTemplate.HumiAlarmLowerSelectState[0]);

                // A limit equal to either value returned by Public.UnsedUpperSensor1 or
                // Public.UnsedLowerSensor1 for this template is shown as empty text instead of a
                // number; humidity uses the Sensor2 variants.
                if (usbTemplate.UpperLimitTempValue[2] == Public.UnsedUpperSensor1(usbTemplate) || usbTemplate.UpperLimitTempValue[2] == Public.UnsedLowerSensor1(usbTemplate)) txtTempAlarmValueH3.Text = "";
                else txtTempAlarmValueH3.Text = usbTemplate.UpperLimitTempValue[2].ToString();

                if (usbTemplate.UpperLimitTempValue[1] == Public.UnsedUpperSensor1(usbTemplate) || usbTemplate.UpperLimitTempValue[1] == Public.UnsedLowerSensor1(usbTemplate)) txtTempAlarmValueH2.Text = "";
                else txtTempAlarmValueH2.Text = usbTemplate.UpperLimitTempValue[1].ToString();

                if (usbTemplate.UpperLimitTempValue[0] == Public.UnsedUpperSensor1(usbTemplate) || usbTemplate.UpperLimitTempValue[0] == Public.UnsedLowerSensor1(usbTemplate)) txtTempAlarmValueH1.Text = "";
                else txtTempAlarmValueH1.Text = usbTemplate.UpperLimitTempValue[0].ToString();

                if (usbTemplate.LowerLimitTempValue[0] == Public.UnsedUpperSensor1(usbTemplate) || usbTemplate.LowerLimitTempValue[0] == Public.UnsedLowerSensor1(usbTemplate)) txtTempAlarmValueL1.Text = "";
                else txtTempAlarmValueL1.Text = usbTemplate.LowerLimitTempValue[0].ToString();

                if (usbTemplate.LowerLimitTempValue[1] == Public.UnsedUpperSensor1(usbTemplate) || usbTemplate.LowerLimitTempValue[1] == Public.UnsedLowerSensor1(usbTemplate)) txtTempAlarmValueL2.Text = "";
                else txtTempAlarmValueL2.Text = usbTemplate.LowerLimitTempValue[1].ToString();

                if (usbTemplate.UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(usbTemplate) || usbTemplate.UpperLimitHumiValue[0] == Public.UnsedLowerSensor2(usbTemplate)) txtHumiAlarmValueH1.Text = "";
                else txtHumiAlarmValueH1.Text = usbTemplate.UpperLimitHumiValue[0].ToString();

                if (usbTemplate.LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(usbTemplate) || usbTemplate.LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(usbTemplate)) txtHumiAlarmValueL1.Text = "";
                else txtHumiAlarmValueL1.Text = usbTemplate.LowerLimitHumiValue[0].ToString();

                cbxTempAlarmH3.Text = usbTemplate.AlarmTypeUpperTempDesc[2];
                cbxTempAlarmH2.Text = usbTemplate.AlarmTypeUpperTempDesc[1];
                cbxTempAlarmH1.Text = usbTemplate.AlarmTypeUpperTempDesc[0];

                cbxTempAlarmL1.Text = usbTemplate.AlarmTypeLowerTempDesc[0];
                cbxTempAlarmL2.Text = usbTemplate.AlarmTypeLowerTempDesc[1];

                cbxHumiAlarmH1.Text = usbTemplate.AlarmTypeUpperHumiDesc[0];
                cbxHumiAlarmL1.Text = usbTemplate.AlarmTypeLowerHumiDesc[0];

                // The same ×10 scaling applies to every slot in multiple mode.
                adbTempAlarmDelayH3.Value = usbTemplate.AlarmDelayUpperTempValue[2] * 10;
                adbTempAlarmDelayH2.Value = usbTemplate.AlarmDelayUpperTempValue[1] * 10;
                adbTempAlarmDelayH1.Value = usbTemplate.AlarmDelayUpperTempValue[0] * 10;

                adbTempAlarmDelayL1.Value = usbTemplate.AlarmDelayLowerTempValue[0] * 10;
                adbTempAlarmDelayL2.Value = usbTemplate.AlarmDelayLowerTempValue[1] * 10;

                adbHumiAlarmDelayH1.Value = usbTemplate.AlarmDelayUpperHumiValue[0] * 10;
                adbHumiAlarmDelayL1.Value = usbTemplate.AlarmDelayLowerHumiValue[0] * 10;
            }
            #endregion
        }

        /// <summary>
        /// Refreshes the label, then converts the stored universal start time into local time. The
        /// offset is read from GetTimeZoneValueOrDSC(0, …) for the selected zone text, and
        /// Convert.ToInt32 throws if that value is not numeric.
        /// </summary>
        private void lcbxTimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshStartTimeText(lcbxTimeZone.Text);
            DateTime dt = new DateTime();
            Parameters.UTCToLocalTime(Convert.ToInt32(Parameters.GetTimeZoneValueOrDSC(0, lcbxTimeZone.Text)), Parameters.TimingStartUniversal, ref dt);
            dtpTimingStart.Value = dt;
        }

        private void txtPassword_Click(object sender, EventArgs e)
        {
            txtPassword.SelectAll();
        }

        /// <summary>
        /// Aligns the cycle controls at half the panel width plus txtPassword's left offset. For
        /// example, a width of 600 and txtPassword.Left of 120 gives 420; with cbxCycle 80 wide,
        /// label2 lands at 505.
        /// </summary>
        private void panel1SizeChanged(object sender, EventArgs e)
        {
            int fixH = panel1.Width / 2 + txtPassword.Left;
            rbtnCycle.Left = fixH;
            cbxCycle.Left = fixH;
            lbCycel.Left = fixH;
            label2.Left = cbxCycle.Left + cbxCycle.Width + 5;
        }

        /// <summary>
        /// sUser makes only the first click after focus trim and select all the text, so later
        /// clicks can place the caret; travelDescLeave clears it again.
        /// </summary>
        private void travelDescClick(object sender, EventArgs e)
        {
            if (!sUser)
            {
                sUser = true;
                txtTravelDesc.Text = txtTravelDesc.Text.Trim();
                txtTravelDesc.SelectAll();
            }
        }

        private void travelDescLeave(object sender, EventArgs e)
        {
            sUser = false;
        }

        private void travelDescKeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts ASCII letters, digits, backspace (char 8), hyphen, comma, period and space.
            // Every other character is swallowed, including non-ASCII letters.
            bool bIsSelect = ((e.KeyChar >= 'a') && (e.KeyChar <= 'z')) || ((e.KeyChar >= 'A') && (e.KeyChar <= 'Z'))
                        || ((e.KeyChar >= '0') && (e.KeyChar <= '9')) || (e.KeyChar == (char)8) || e.KeyChar == '-' || e.KeyChar == ',' || e.KeyChar == '.'
                        || e.KeyChar == ' ';
            if (bIsSelect)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Numeric entry filter for text boxes. Digits and backspace pass. Minus is allowed only at
        /// caret position 0 when the text has none yet. A period is allowed only when the text is
        /// non-empty, is not just "-", and has no period yet, so "12" accepts "." once.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;

            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8)
            {
                e.Handled = true;

                switch (e.KeyChar)
                {
                    case '-':
                        if (tb.SelectionStart == 0 && !tb.Text.StartsWith("-"))
                        {
                            e.Handled = false;
                        }
                        break;
                    case '.':
                        if (!string.IsNullOrEmpty(tb.Text) && tb.Text != "-"
                            && !tb.Text.Contains("."))
                        {
                            e.Handled = false;
                        }
                        break;
                    case ',':
                        // A comma is always rejected, with a message that the decimal separator
                        // must be a period.
                        tempbase2.Utils.Message.ShowInfo(Translator._("必须使用 . 作为小数分隔符 "));
                        e.Handled = true;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (e.KeyChar)
                {
                    case '0':
                        // Blocks a second leading zero: typing 0 into "0" or "-0" is refused,
                        // whatever the caret position.
                        if (tb.Text == "0" || tb.Text == "-0")
                        {
                            e.Handled = true;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion 公用方法



        private void panel10_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // SaveParameters is reached only when ValidateParameters returns true.
            if (!ValidateParameters()) return;
            SaveParameters();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Limits the name to 24 UTF-8 bytes. Bytes are summed per character, and j counts the
        /// characters whose running total stays within 24.
        /// </summary>
        private void txtDeviceName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int length = 0;
                int j = 0;
                string str = txtDeviceName.Text;
                for (int i = 0; i < str.Length; i++)
                {
                    char a = str[i];
                    length += System.Text.Encoding.GetEncoding("utf-8").GetByteCount(a.ToString());
                    // For example, eight 3-byte characters total 24 and fit; a ninth brings the
                    // total to 27, j stays 8, and the text is cut to 8 characters.
                    if (length <= 24)
                    {
                        j++;
                    }
                }
                if (length > 24)
                {
                    // Setting Text raises TextChanged again, but that pass finds 24 bytes or fewer
                    // and leaves the text alone; the caret is then put at the cut point.
                    // Exceptions are swallowed.
                    txtDeviceName.Text = txtDeviceName.Text.Remove(j);
                    txtDeviceName.Select(j, 0);
                    return;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Keeps any GroupBox using this handler at least 400 pixels tall. Raising the height fires
        /// SizeChanged again, and that pass makes no change.
        /// </summary>
        private void GroupBox_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                GroupBox boxTable = sender as GroupBox;
                if (boxTable != null)
                {
                    if (boxTable.Height < 400)
                    {
                        boxTable.Height = 400;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Sets lblStartTime to the translated caption; the catch branch sets the same text again.
        /// </summary>
        private void refreshStartTimeText(string zoneStr)
        {
            try
            {
                lblStartTime.Text = Translator._("启动时间");
            }
            catch (Exception)
            {
                lblStartTime.Text = Translator._("启动时间");
            }

        }

        /// <summary>
        /// Standard form disposal: the components container is disposed only when disposing is true
        /// and it exists, and then the base Form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
