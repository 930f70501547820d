/*
 * Keeps the alarm rows, record-cycle controls, password box and start-mode controls of the USB
 * configuration form consistent with each other, and moves settings between the form, the shared
 * Parameters object and template files. Check-box and radio-button handlers call paired
 * Enable/Disable helpers. Setting Checked raises CheckedChanged only when the value actually
 * changes, so one handler can set off others in a chain that ends once no box changes. The two
 * dynamic-alarm preprocessors validate one table row and write it into Parameters' zero-based
 * arrays. Export reads every control into a fresh USBParameters through saveTemplate, converts it
 * to XML and writes it encrypted to a .ecfg file. Import decodes such a file and passes the result
 * to assignmentFromTemplate.
 */
using System;
using System.Windows.Forms;
using tempbase2.Models;
using tempbase2.Consts;
using tempbase2.Utils;
using tempbase2.Controls;
using Message = tempbase2.Utils.Message;
using System.IO;

namespace tempbase2.Forms.Setting.USB
{
    /// <summary>
    /// 基础参数配置窗体（USB模式）（老板本代码备得）
    /// </summary>
    public partial class BaseOld : Form
    {

        /// <summary>
        /// 动态报警温度检查，未通过显示窗体
        /// </summary>
        /// <param name="index">报警序号</param>
        /// <param name="checkStatus">报警选中状态</param>
        /// <param name="limitValue">报警阈值</param>
        /// <param name="alarmDirection">报警方向</param>
        /// <param name="alarmType">报警类型</param>
        /// <param name="alarmDelay">报警延时</param>
        /// <returns></returns>
        private bool DynamicAlarmTempPreProcessor(int index, bool checkStatus, string limitValue, string alarmDirection, string alarmType, int alarmDelay)
        {
            // Validates one temperature row of the dynamic-alarm table and writes it into
            // Parameters. It returns true when the row is stored. It returns false when the value
            // is empty or unparsable, after showing an error and focusing the text box, or when
            // any exception is thrown. The caller passes a one-based row number: 3 addresses
            // control txtDynamicAlarmValueT3 and array slot 2.
            try
            {
                // Keep the one-based text for control lookups before index is turned into a
                // zero-based array position.
                var idx = index.ToString();
                index--;
                if (checkStatus)
                {
                    // An empty value is rejected only for a checked row; an unchecked row never
                    // looks at limitValue.
                    if (limitValue == string.Empty)
                    {
                        Message.ShowError(T._("报警值不可为空"));
                        ((TextBox)(tlpDynamicAlarm.Controls["txtDynamicAlarmValueT" + idx])).Focus();
                        return false;
                    }
                    else
                    {
                        float value;
                        // float.TryParse without a culture argument uses the current culture, so
                        // the decimal separator accepted depends on the system settings.
                        if (!float.TryParse(limitValue, out value))
                        {
                            Message.ShowError(T._("输入的温度值格式不正确"));
                            ((TextBox)(tlpDynamicAlarm.Controls["txtDynamicAlarmValueT" + idx])).Focus();
                            return false;
                        }
                        else
                        {
                            // The limit is stored only after parsing succeeds; both rejection
                            // paths above return before any array for this row is changed.
                            Parameters.DynamicAlarmLimitValueT[index] = value;
                        }
                    }
                    // Direction and type arrive as display text and are turned into stored values
                    // by the Parameters setters, which receive the target array and slot.
                    Parameters.SetDynamicAlarmDirection(Parameters.DynamicAlarmDirectionT, index, alarmDirection);
                    Parameters.SetDynamicAlarmType(Parameters.DynamicAlarmTypeT, index, alarmType);
                    // The delay is divided by 60 with integer division, so any remainder is
                    // dropped: 150 becomes 2 and 59 becomes 0.
                    Parameters.DynamicAlarmDelayT[index] = alarmDelay / 60;
                }
                else
                {
                    // An unchecked row is reset: the limit takes the value from
                    // Public.UnsedLowerSensor2(Parameters), and direction, type and delay are
                    // zeroed.
                    Parameters.DynamicAlarmLimitValueT[index] = Public.UnsedLowerSensor2(Parameters);
                    Parameters.DynamicAlarmDirectionT[index] = 0;
                    Parameters.DynamicAlarmTypeT[index] = 0;
                    Parameters.DynamicAlarmDelayT[index] = 0;
                }
                // The check flag is written last, so it only changes when every step above
                // succeeded.
                Parameters.DynamicAlarmCheckT[index] = checkStatus;
            }
            catch (Exception)
            {
                // Any exception is swallowed and reported only through the false result, with no
                // message. Two cases lead here: a control name not found in tlpDynamicAlarm yields
                // null and the Focus call throws, or index falls outside the arrays.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 动态报警湿度检查，未通过显示窗体
        /// </summary>
        /// <param name="index">报警序号</param>
        /// <param name="checkStatus">报警选中状态</param>
        /// <param name="limitValue">报警阈值</param>
        /// <param name="alarmDirection">报警方向</param>
        /// <param name="alarmType">报警类型</param>
        /// <param name="alarmDelay">报警延时</param>
        /// <returns></returns>
        private bool DynamicAlarmHumiPreProcessor(int index, bool checkStatus, string limitValue, string alarmDirection, string alarmType, int alarmDelay)
        {
            // Humidity counterpart of the temperature preprocessor. It takes the same one-based
            // row number and follows the same validation, reset and write order. It writes the
            // ...H arrays and focuses txtDynamicAlarmValueH controls.
            try
            {
                var idx = index.ToString();
                index--;
                if (checkStatus)
                {
                    if (limitValue == string.Empty)
                    {
                        Message.ShowError(T._("报警值不可为空"));
                        ((TextBox)(tlpDynamicAlarm.Controls["txtDynamicAlarmValueH" + idx])).Focus();
                        return false;
                    }
                    else
                    {
                        float value;
                        if (!float.TryParse(limitValue, out value))
                        {
                            Message.ShowError(T._("输入的湿度值格式不正确"));
                            ((TextBox)(tlpDynamicAlarm.Controls["txtDynamicAlarmValueH" + idx])).Focus();
                            return false;
                        }
                        else
                        {
                            Parameters.DynamicAlarmLimitValueH[index] = value;
                        }
                    }
                    Parameters.SetDynamicAlarmDirection(Parameters.DynamicAlarmDirectionH, index, alarmDirection);
                    Parameters.SetDynamicAlarmType(Parameters.DynamicAlarmTypeH, index, alarmType);
                    // Integer division by 60 as for temperature, e.g. 3600 becomes 60 and 90
                    // becomes 1.
                    Parameters.DynamicAlarmDelayH[index] = alarmDelay / 60;
                }
                else
                {
                    // Unchecked humidity rows also take their limit from
                    // Public.UnsedLowerSensor2(Parameters) and zero the other three values.
                    Parameters.DynamicAlarmLimitValueH[index] = Public.UnsedLowerSensor2(Parameters);
                    Parameters.DynamicAlarmDirectionH[index] = 0;
                    Parameters.DynamicAlarmTypeH[index] = 0;
                    Parameters.DynamicAlarmDelayH[index] = 0;
                }
                Parameters.DynamicAlarmCheckH[index] = checkStatus;
            }
            catch (Exception)
            {
                // Exceptions yield false without a message, as in the temperature version.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取不同时间间隔对应的时间差（离线到在线天数）
        /// </summary>
        /// <param name="days">时间差</param>
        int GetIntervalByDays(string days) {
            // Maps a cycle label to a number by removing the suffix "天" or "days" and looking up
            // what remains. "90days" becomes "90", which maps to 5. A label that is only the
            // suffix leaves an empty string and returns 0.
            days = days.Replace("天", "");
            days = days.Replace("days", "");
            if (days == "") {
                return 0;
            }
            // Only those two exact suffixes are removed; any other leftover character makes
            // int.Parse throw FormatException, which this method does not catch.
            int d = int.Parse(days);
            // Day counts not listed, such as 45, fall to the default and return 1, the same result
            // as 6 and 15.
            switch (d) {
                case 6: return 1;
                case 15: return 1;
                case 30: return 2;
                case 60: return 3;
                case 90: return 5;
                case 120: return 6;
                case 150: return 10;
                case 180: return 12;
                default: return 1;
            }
        }

        /// <summary>
        /// 关闭温度高3报警
        /// </summary>
        private void DisableTempAlarmH3()
        {
            // Disabling a level also clears it: empty value text, first entry of the type list and
            // zero delay. The Enable counterpart only re-enables the controls, so the cleared
            // values stay until the user edits them.
            txtTempAlarmValueH3.Enabled = false;
            txtTempAlarmValueH3.Text = String.Empty;
            cbxTempAlarmH3.Enabled = false;
            cbxTempAlarmH3.SelectedIndex = 0;
            adbTempAlarmDelayH3.Enabled = false;
            adbTempAlarmDelayH3.Value = 0;
        }
        /// <summary>
        /// 启用温度高3报警
        /// </summary>
        private void EnableTempAlarmH3()
        {
            // Turns the three input controls back on without restoring anything DisableTempAlarmH3
            // cleared, and does not touch the check box itself.
            txtTempAlarmValueH3.Enabled = true;
            cbxTempAlarmH3.Enabled = true;
            adbTempAlarmDelayH3.Enabled = true;
        }
        /// <summary>
        /// 关闭温度高2报警
        /// </summary>
        private void DisableTempAlarmH2()
        {
            // Same clearing pattern for high level 2. Setting SelectedIndex to 0 needs at least
            // one item in the combo box; on an empty list WinForms throws
            // ArgumentOutOfRangeException.
            txtTempAlarmValueH2.Enabled = false;
            txtTempAlarmValueH2.Text = String.Empty;
            cbxTempAlarmH2.Enabled = false;
            cbxTempAlarmH2.SelectedIndex = 0;
            adbTempAlarmDelayH2.Enabled = false;
            adbTempAlarmDelayH2.Value = 0;
        }
        /// <summary>
        /// 启用温度高2报警
        /// </summary>
        private void EnableTempAlarmH2()
        {
            txtTempAlarmValueH2.Enabled = true;
            cbxTempAlarmH2.Enabled = true;
            adbTempAlarmDelayH2.Enabled = true;
        }
        /// <summary>
        /// 关闭温度高1报警
        /// </summary>
        private void DisableTempAlarmH1()
        {
            // Same clearing pattern for high level 1; none of the temperature helpers changes any
            // check box.
            txtTempAlarmValueH1.Enabled = false;
            txtTempAlarmValueH1.Text = String.Empty;
            cbxTempAlarmH1.Enabled = false;
            cbxTempAlarmH1.SelectedIndex = 0;
            adbTempAlarmDelayH1.Enabled = false;
            adbTempAlarmDelayH1.Value = 0;
        }
        /// <summary>
        /// 启用温度高1报警
        /// </summary>
        private void EnableTempAlarmH1()
        {
            txtTempAlarmValueH1.Enabled = true;
            cbxTempAlarmH1.Enabled = true;
            adbTempAlarmDelayH1.Enabled = true;
        }
        /// <summary>
        /// 关闭温度低1报警
        /// </summary>
        private void DisableTempAlarmL1()
        {
            // Same clearing pattern for low level 1.
            txtTempAlarmValueL1.Enabled = false;
            txtTempAlarmValueL1.Text = String.Empty;
            cbxTempAlarmL1.Enabled = false;
            cbxTempAlarmL1.SelectedIndex = 0;
            adbTempAlarmDelayL1.Enabled = false;
            adbTempAlarmDelayL1.Value = 0;
        }
        /// <summary>
        /// 启用温度低1报警
        /// </summary>
        private void EnableTempAlarmL1()
        {
            txtTempAlarmValueL1.Enabled = true;
            cbxTempAlarmL1.Enabled = true;
            adbTempAlarmDelayL1.Enabled = true;
        }
        /// <summary>
        /// 关闭温度低2报警
        /// </summary>
        private void DisableTempAlarmL2()
        {
            // Same clearing pattern for low level 2.
            txtTempAlarmValueL2.Enabled = false;
            txtTempAlarmValueL2.Text = String.Empty;
            cbxTempAlarmL2.Enabled = false;
            cbxTempAlarmL2.SelectedIndex = 0;
            adbTempAlarmDelayL2.Enabled = false;
            adbTempAlarmDelayL2.Value = 0;
        }
        /// <summary>
        /// 启用温度低2报警
        /// </summary>
        private void EnableTempAlarmL2()
        {
            txtTempAlarmValueL2.Enabled = true;
            cbxTempAlarmL2.Enabled = true;
            adbTempAlarmDelayL2.Enabled = true;
        }
        /// <summary>
        /// 关闭湿度低1报警
        /// </summary>
        private void DisableHumiAlarmL1()
        {
            // Unlike the temperature helpers, the humidity helpers also change check boxes.
            // Disabling low 1 unchecks high 1, which raises that box's CheckedChanged and can
            // disable the high row too, so the two humidity levels move together.
            txtHumiAlarmValueL1.Enabled = false;
            txtHumiAlarmValueL1.Text = String.Empty;
            cbxHumiAlarmL1.Enabled = false;
            cbxHumiAlarmL1.SelectedIndex = 0;
            adbHumiAlarmDelayL1.Enabled = false;
            adbHumiAlarmDelayL1.Value = 0;
            chkHumiAlarmH1.Checked = false;
        }
        /// <summary>
        /// 启用湿度低1报警
        /// </summary>
        private void EnableHumiAlarmL1()
        {
            // Enabling low 1 checks high 1, so turning on one humidity level turns on the other.
            txtHumiAlarmValueL1.Enabled = true;
            cbxHumiAlarmL1.Enabled = true;
            adbHumiAlarmDelayL1.Enabled = true;
            chkHumiAlarmH1.Checked = true;
        }
        /// <summary>
        /// 关闭湿度高1报警
        /// </summary>
        private void DisableHumiAlarmH1()
        {
            // Disabling high 1 unchecks both humidity boxes, including its own. Calling it
            // directly therefore switches the whole humidity pair off and clears the high row.
            txtHumiAlarmValueH1.Enabled = false;
            txtHumiAlarmValueH1.Text = String.Empty;
            cbxHumiAlarmH1.Enabled = false;
            cbxHumiAlarmH1.SelectedIndex = 0;
            adbHumiAlarmDelayH1.Enabled = false;
            adbHumiAlarmDelayH1.Value = 0;
            chkHumiAlarmL1.Checked = false;
            chkHumiAlarmH1.Checked = false;
        }
        /// <summary>
        /// 启用湿度高1报警
        /// </summary>
        private void EnableHumiAlarmH1()
        {
            // Enabling high 1 checks low 1, mirroring EnableHumiAlarmL1. The mutual checking stops
            // because a second assignment of the same value raises no further event.
            txtHumiAlarmValueH1.Enabled = true;
            cbxHumiAlarmH1.Enabled = true;
            adbHumiAlarmDelayH1.Enabled = true;
            chkHumiAlarmL1.Checked = true;
        }

        /// <summary>
        /// 密码启用选中状态改变触发事件
        /// </summary>
        private void passwordCheckedChanged(object sender, EventArgs e)
        {
            // The password box is editable only while password protection is ticked; its text is
            // kept when unticked.
            txtPassword.Enabled = chkPassword.Checked;
        }

        /// <summary>
        /// 记录间隔选中状态改变时发事件
        /// </summary>
        private void rbtnInterval_CheckedChanged(object sender, EventArgs e)
        {
            // Fixed-interval mode lets the user type the interval directly; cycle mode shows the
            // cycle list and derives the interval from it.
            if (rbtnInterval.Checked)
            {
                intervalHMS1.Enabled = true;
                cbxCycle.Visible = false;
                lbCycel.Visible = true;
                label2.Visible = false;
            }
            else
            {
                // recordCycle runs before the interval control is disabled, so its value already
                // matches the selected cycle when the user switches to cycle mode.
                recordCycle();
                intervalHMS1.Enabled = false;
                cbxCycle.Visible = true;
                lbCycel.Visible = false;
                label2.Visible = true;
            }
        }

        /// <summary>
        /// 温度高3报警选中状态改变事件
        /// </summary>
        private void tempAlarmH3CheckedChanged(object sender, EventArgs e)
        {
            // Level 3 has no dependants, so its handler only enables or clears its own row.
            if (chkTempAlarmH3.Checked)
            {
                EnableTempAlarmH3();
            }
            else
            {
                DisableTempAlarmH3();
            }
        }

        /// <summary>
        /// 温度高2报警选中状态改变事件
        /// </summary>
        private void tempAlarmH2CheckedChanged(object sender, EventArgs e)
        {
            // Level 3 can only be used while level 2 is on. Enabling 2 unlocks the H3 box without
            // checking it; disabling 2 unchecks, locks and clears H3.
            if (chkTempAlarmH2.Checked)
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
        /// 温度高1报警选中状态改变事件
        /// </summary>
        private void tempAlarmH1CheckedChanged(object sender, EventArgs e)
        {
            // High 1 and low 1 are linked: checking one checks the other and unchecking one
            // unchecks the other, through the partner's CheckedChanged handler when one is
            // attached.
            if (chkTempAlarmH1.Checked)
            {
                EnableTempAlarmH1();
                // In single-level mode the higher levels stay locked even after high 1 is on; in
                // other modes they become selectable but are not checked.
                if (rdbSinglAlarm.Checked)
                {
                    chkTempAlarmH2.Enabled = false;
                    chkTempAlarmH3.Enabled = false;
                }
                else
                {
                    chkTempAlarmH2.Enabled = true;
                    chkTempAlarmH3.Enabled = true;
                }

                chkTempAlarmL1.Enabled = true;
                chkTempAlarmL1.Checked = true;
            }
            else
            {
                // Turning off high 1 cascades upward: H2 and H3 are unchecked, locked and cleared,
                // and low 1 is unchecked. Their own clear calls run explicitly, so the rows end
                // empty even if a box was already unchecked and fires no event.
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
        /// 温度低1报警选中状态改变事件
        /// </summary>
        private void tempAlarmL1CheckedChanged(object sender, EventArgs e)
        {
            // Low 2 depends on low 1 in the same way H2 depends on H1, and stays locked in
            // single-level mode.
            if (chkTempAlarmL1.Checked)
            {
                EnableTempAlarmL1();
                if (rdbSinglAlarm.Checked)
                {
                    chkTempAlarmL2.Enabled = false;
                }
                else
                {
                    chkTempAlarmL2.Enabled = true;
                }

                chkTempAlarmH1.Checked = true;
            }
            else
            {
                // L2 is locked before it is unchecked, then cleared explicitly with
                // DisableTempAlarmL2. This way the row is emptied even when L2 was already
                // unchecked and no change event fires.
                DisableTempAlarmL1();
                chkTempAlarmL2.Enabled = false;
                chkTempAlarmL2.Checked = false;
                DisableTempAlarmL2();
                chkTempAlarmH1.Checked = false;
            }
        }

        /// <summary>
        /// 温度低2报警选中状态改变事件
        /// </summary>
        private void tempAlarmL2CheckedChanged(object sender, EventArgs e)
        {
            if (chkTempAlarmL2.Checked)
            {
                EnableTempAlarmL2();
            }
            else
            {
                DisableTempAlarmL2();
            }
        }
        /// <summary>
        /// 湿度高1报警选中状态改变事件
        /// </summary>
        private void humiAlarmH1CheckedChanged(object sender, EventArgs e)
        {
            // Each humidity handler calls only the helper for its own row; the helper toggles the
            // partner check box, which brings the other row along.
            if (chkHumiAlarmH1.Checked)
            {
                EnableHumiAlarmH1();
            }
            else
            {
                DisableHumiAlarmH1();
            }
        }
        /// <summary>
        /// 湿度低1报警选中状态改变事件
        /// </summary>
        private void humiAlarmL1CheckedChanged(object sender, EventArgs e)
        {

            // Same shape as the high-1 handler; the recursion between the two humidity boxes ends
            // once both hold the same state.
            if (chkHumiAlarmL1.Checked)
            {
                EnableHumiAlarmL1();
            }
            else
            {
                DisableHumiAlarmL1();
            }
        }
        /// <summary>
        /// 密码输入方法
        /// </summary>
        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only ASCII letters, digits and backspace (character code 8). Every other
            // key, including other control keys, is marked handled and dropped.
            bool res = ((e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= '0' && e.KeyChar <= '9')) || e.KeyChar == 8;
            if (res)
            {
                // A PasswordChar of '\0' makes the box show the typed characters in clear text
                // rather than masked.
                txtPassword.PasswordChar = ((char)0x00);
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 记录周期选择改变触发事件
        /// </summary>
        private void cycleSelectedValueChanged(object sender, EventArgs e)
        {
            // Every change of the cycle list recomputes the interval through recordCycle.
            recordCycle();
        }

        /// <summary>
        /// 记录循环改变处理
        /// </summary>
        private void recordCycle()
        {
            // Derives the recording interval from the selected cycle and the device capacity. The
            // selected index picks a row, and Parameters.DevicerCapacityMax picks a column: 16000,
            // 32000 or anything else. The result is left in the form fields provisionalInterval
            // and provisionalCapacity, and the interval is shown in intervalHMS1.
            int DayChange = GetIntervalByDays(cbxCycle.Text);

            // The day-based value is written first; when a case below runs, the final assignment
            // replaces it.
            intervalHMS1.Value = DayChange * 60;

            // Worked example: index 3 on a device with DevicerCapacityMax 32000 gives
            // provisionalInterval 18 and provisionalCapacity 28801, so intervalHMS1 ends at 180.
            switch (cbxCycle.SelectedIndex)
            {

                // Index 0 ignores capacity and always gives interval 6 and capacity 8641.
                case 0:
                    {
                        provisionalInterval = 6;
                        provisionalCapacity = 8641;
                        break;
                    }
                case 1:
                    {
                        // Index 1 separates only 16000 from every other capacity; from index 2 on,
                        // 32000 has its own branch.
                        if (Parameters.DevicerCapacityMax == 16000)
                        {
                            provisionalInterval = 12;
                            provisionalCapacity = 10801;
                        }
                        else
                        {
                            provisionalInterval = 6;
                            provisionalCapacity = 21601;
                        }
                        break;
                    }
                case 2:
                    {
                        if (Parameters.DevicerCapacityMax == 16000)
                        {
                            provisionalInterval = 18;
                            provisionalCapacity = 14401;
                        }
                        else if (Parameters.DevicerCapacityMax == 32000)
                        {
                            provisionalInterval = 12;
                            provisionalCapacity = 21601;
                        }
                        else
                        {
                            provisionalInterval = 6;
                            provisionalCapacity = 43201;
                        }
                        break;
                    }
                case 3:
                    {
                        if (Parameters.DevicerCapacityMax == 16000)
                        {
                            provisionalInterval = 36;
                            provisionalCapacity = 14401;
                        }
                        else if (Parameters.DevicerCapacityMax == 32000)
                        {
                            provisionalInterval = 18;
                            provisionalCapacity = 28801;
                        }
                        else
                        {
                            provisionalInterval = 6;
                            provisionalCapacity = 86401;
                        }
                        break;
                    }
                case 4:
                    {
                        // Example for a 16000 device at index 4: interval 60 and capacity 12961,
                        // so intervalHMS1 becomes 600.
                        if (Parameters.DevicerCapacityMax == 16000)
                        {
                            provisionalInterval = 60;
                            provisionalCapacity = 12961;
                        }
                        else if (Parameters.DevicerCapacityMax == 32000)
                        {
                            provisionalInterval = 30;
                            provisionalCapacity = 25921;
                        }
                        else
                        {
                            provisionalInterval = 12;
                            provisionalCapacity = 64801;
                        }
                        break;
                    }
                case 5:
                    {
                        if (Parameters.DevicerCapacityMax == 16000)
                        {
                            provisionalInterval = 72;
                            provisionalCapacity = 14401;
                        }
                        else if (Parameters.DevicerCapacityMax == 32000)
                        {
                            provisionalInterval = 36;
                            provisionalCapacity = 28801;
                        }
                        else
                        {
                            provisionalInterval = 12;
                            provisionalCapacity = 86401;
                        }
                        break;
                    }
                case 6:
                    {
                        if (Parameters.DevicerCapacityMax == 16000)
                        {
                            provisionalInterval = 90;
                            provisionalCapacity = 14401;
                        }
                        else if (Parameters.DevicerCapacityMax == 32000)
                        {
                            provisionalInterval = 48;
                            provisionalCapacity = 27001;
                        }
                        else
                        {
                            provisionalInterval = 18;
                            provisionalCapacity = 72001;
                        }
                        break;
                    }
                case 7:
                    {
                        if (Parameters.DevicerCapacityMax == 16000)
                        {
                            provisionalInterval = 108;
                            provisionalCapacity = 14401;
                        }
                        else if (Parameters.DevicerCapacityMax == 32000)
                        {
                            provisionalInterval = 54;
                            provisionalCapacity = 28801;
                        }
                        else
                        {
                            provisionalInterval = 18;
                            provisionalCapacity = 86401;
                        }
                        break;
                    }

            }

            // The interval is multiplied by 10 for the control, e.g. 6 becomes 60. If
            // SelectedIndex is outside 0–7, such as -1 with nothing selected, no case runs and the
            // previous provisionalInterval is written again.
            intervalHMS1.Value = provisionalInterval * 10;


        }

        /// <summary>
        /// 单级强制报警单选框状态改变触发事件
        /// </summary>
        private void singlAlarmCheckedChanged(object sender, EventArgs e)
        {
            // Radio buttons raise CheckedChanged both when checked and when unchecked, so the
            // handler acts only for the button that became checked.
            if (rdbSinglAlarm.Checked)
            {
                tlpAlarm.Enabled = true;
                chkTempAlarmL1.Checked = true;  //单报警下 温度低1报警 为默认必选
                chkTempAlarmL1.Enabled = true;

                // The higher levels are unchecked and locked; low 1 and high 1 stay checked and
                // enabled as the only usable temperature levels.
                chkTempAlarmL2.Checked = false;
                chkTempAlarmL2.Enabled = false;
                chkTempAlarmH1.Checked = true;  //单报警下 温度高1报警 为默认必选
                chkTempAlarmH1.Enabled = true;
                chkTempAlarmH3.Checked = false;
                chkTempAlarmH3.Enabled = false;
                chkTempAlarmH2.Checked = false;
                chkTempAlarmH2.Enabled = false;
                // Humidity rows depend on whether the device has a second-sensor alarm. A VL53256
                // whose temperature sensor is described as built-in gets its humidity rows cleared
                // and disabled through the helpers. Other devices with that alarm get both boxes
                // unchecked but selectable.
                if (Parameters.Sensor2AlarmAviable)
                {
                    if (Parameters.ModelValue == UsbModel.VL53256 && Parameters.SensorTypeTempDesc == T._("内置"))
                    {
                        DisableHumiAlarmL1();
                        DisableHumiAlarmH1();
                    }
                    else
                    {
                        chkHumiAlarmH1.Checked = false;
                        chkHumiAlarmH1.Enabled = true;
                        chkHumiAlarmL1.Checked = false;
                        chkHumiAlarmL1.Enabled = true;
                    }
                }
                else
                {
                    // Without a second-sensor alarm both humidity boxes are unchecked and locked.
                    chkHumiAlarmH1.Checked = false;
                    chkHumiAlarmH1.Enabled = false;
                    chkHumiAlarmL1.Checked = false;
                    chkHumiAlarmL1.Enabled = false;
                }
            }
        }
        /// <summary>
        /// 多级强制报警单选框状态改变触发事件
        /// </summary>
        private void multipleAlarmCheckedChanged(object sender, EventArgs e)
        {
            // Unlocks all seven alarm rows, including value, type and delay controls, before
            // touching any check box.
            if (rdbMultipleAlarm.Checked)
            {
                chkTempAlarmH3.Enabled = true;
                txtTempAlarmValueH3.Enabled = true;
                cbxTempAlarmH3.Enabled = true;
                adbTempAlarmDelayH3.Enabled = true;

                chkTempAlarmH2.Enabled = true;
                txtTempAlarmValueH2.Enabled = true;
                cbxTempAlarmH2.Enabled = true;
                adbTempAlarmDelayH2.Enabled = true;

                chkTempAlarmH1.Enabled = true;
                txtTempAlarmValueH1.Enabled = true;
                cbxTempAlarmH1.Enabled = true;
                adbTempAlarmDelayH1.Enabled = true;

                chkTempAlarmL1.Enabled = true;
                txtTempAlarmValueL1.Enabled = true;
                cbxTempAlarmL1.Enabled = true;
                adbTempAlarmDelayL1.Enabled = true;

                chkTempAlarmL2.Enabled = true;
                txtTempAlarmValueL2.Enabled = true;
                cbxTempAlarmL2.Enabled = true;
                adbTempAlarmDelayL2.Enabled = true;

                chkHumiAlarmH1.Enabled = true;
                txtHumiAlarmValueH1.Enabled = true;
                cbxHumiAlarmH1.Enabled = true;
                adbHumiAlarmDelayH1.Enabled = true;

                chkHumiAlarmL1.Enabled = true;
                txtHumiAlarmValueL1.Enabled = true;
                cbxHumiAlarmL1.Enabled = true;
                adbHumiAlarmDelayL1.Enabled = true;

                // Each box is set true then false, so at least the unchecking change event fires
                // whatever its prior state. With handlers attached, every row runs its unchecking
                // path; those paths can lock dependent boxes again, so the final enabled state
                // follows the handlers rather than the lines above.
                chkTempAlarmL1.Checked = true;
                chkTempAlarmL1.Checked = false;
                chkTempAlarmL2.Checked = true;
                chkTempAlarmL2.Checked = false;
                chkTempAlarmH3.Checked = true;
                chkTempAlarmH3.Checked = false;
                chkTempAlarmH2.Checked = true;
                chkTempAlarmH2.Checked = false;
                chkTempAlarmH1.Checked = true;
                chkTempAlarmH1.Checked = false;


                // Humidity uses the same device test as single-level mode. In the last branch H1
                // is checked and L1 pulsed true then false; through the linked humidity helpers,
                // the final state of both follows their handlers.
                if (Parameters.Sensor2AlarmAviable)
                {
                    if (Parameters.ModelValue == UsbModel.VL53256 && Parameters.SensorTypeTempDesc == T._("内置"))
                    {
                        DisableHumiAlarmL1();
                        DisableHumiAlarmH1();
                    }
                    else
                    {
                        chkHumiAlarmH1.Checked = true;
                        chkHumiAlarmH1.Enabled = true;
                        chkHumiAlarmL1.Checked = true;
                        chkHumiAlarmL1.Checked = false;
                        chkHumiAlarmL1.Enabled = true;
                    }
                }
                else
                {
                    // Without a second-sensor alarm, H1 is unchecked and locked, and L1 is pulsed,
                    // then left unchecked and locked.
                    chkHumiAlarmH1.Checked = false;
                    chkHumiAlarmH1.Enabled = false;
                    chkHumiAlarmL1.Checked = true;
                    chkHumiAlarmL1.Checked = false;
                    chkHumiAlarmL1.Enabled = false;
                }

            }
        }


        private void lcbxStartMode_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Compares the selected text with translated labels, so the check holds in any UI
            // language as long as the list was filled with the same T._ strings. Timed start
            // unlocks the start time, and button start unlocks the delay. A text matching none of
            // the three leaves all three controls as they are.
            if (lcbxStartMode.SelectedText == T._("定时启动"))
            {
                lblStartTime.Enabled = true;
                dtpTimingStart.Enabled = true;
                startDelay1.Enabled  = false;
            }
            else if (lcbxStartMode.SelectedText == T._("立即启动"))
            {
                lblStartTime.Enabled = false;
                dtpTimingStart.Enabled = false;
                startDelay1.Enabled = false;
            }
            else if (lcbxStartMode.SelectedText == T._("按键启动"))
            {
                lblStartTime.Enabled = false;
                dtpTimingStart.Enabled = false;
                startDelay1.Enabled = true;
            }

        }

        private void lcbxTempUnit_SelectedIndexChanged(object sender, EventArgs e)
        {

            // loadFinish keeps this from rewriting the label while the form is still being filled.
            if (loadFinish)
            {

                // The label joins Public.Sensor1Name and the chosen unit text with a space.
                lbAlarmValue.Text = Public.Sensor1Name + " " + lcbxTempUnit.SelectedText;
            }
        }


        /// <summary>
        /// 无强制报警单选框状态改变触发事件
        /// </summary>
        private void noAlarmCheckedChanged(object sender, EventArgs e)
        {
            // Locks every alarm row, then unchecks all seven boxes. Values are cleared here only
            // through the Disable helpers that attached CheckedChanged handlers call.
            if (rdbNoAlarm.Checked)
            {
                chkTempAlarmH3.Enabled = false;
                txtTempAlarmValueH3.Enabled = false;
                cbxTempAlarmH3.Enabled = false;
                adbTempAlarmDelayH3.Enabled = false;

                chkTempAlarmH2.Enabled = false;
                txtTempAlarmValueH2.Enabled = false;
                cbxTempAlarmH2.Enabled = false;
                adbTempAlarmDelayH2.Enabled = false;

                chkTempAlarmH1.Enabled = false;
                txtTempAlarmValueH1.Enabled = false;
                cbxTempAlarmH1.Enabled = false;
                adbTempAlarmDelayH1.Enabled = false;

                chkTempAlarmL1.Enabled = false;
                txtTempAlarmValueL1.Enabled = false;
                cbxTempAlarmL1.Enabled = false;
                adbTempAlarmDelayL1.Enabled = false;

                chkTempAlarmL2.Enabled = false;
                txtTempAlarmValueL2.Enabled = false;
                cbxTempAlarmL2.Enabled = false;
                adbTempAlarmDelayL2.Enabled = false;

                chkHumiAlarmH1.Enabled = false;
                txtHumiAlarmValueH1.Enabled = false;
                cbxHumiAlarmH1.Enabled = false;
                adbHumiAlarmDelayH1.Enabled = false;

                chkHumiAlarmL1.Enabled = false;
                txtHumiAlarmValueL1.Enabled = false;
                cbxHumiAlarmL1.Enabled = false;
                adbHumiAlarmDelayL1.Enabled = false;

                chkTempAlarmL1.Checked = false;
                chkTempAlarmL2.Checked = false;
                chkTempAlarmH3.Checked = false;
                chkTempAlarmH2.Checked = false;
                chkTempAlarmH1.Checked = false;
                chkHumiAlarmH1.Checked = false;
                chkHumiAlarmL1.Checked = false;
            }
        }


        /// <summary>
        /// 用户选择导出模板按钮时触发
        /// </summary>
        private void exportClick(object sender, EventArgs e)
        {
            // saveTemplate runs before the dialog opens, so an unconvertible control value fails
            // the export even if the user would cancel. Any exception in reading, converting,
            // encrypting or writing shows the failure message and logs it.
            try
            {
                var parameters = saveTemplate();
                var temp = new ParameterTemplate();
                SaveFileDialog save = new SaveFileDialog();
                save.Filter = "File(*.ecfg)|*.ecfg";
                if (save.ShowDialog() == DialogResult.OK)
                {
                    // The template is serialised to XML by ParameterTemplate.CreateXML, then
                    // passed to TextEncrypt with "ecfg"; the encrypted text, not the XML, goes
                    // into the file.
                    var xmlText = temp.CreateXML(parameters);
                    var entryEcfg = temp.TextEncrypt(xmlText, "ecfg");
                    // File.CreateText overwrites an existing file of that name.
                    StreamWriter sw = File.CreateText(save.FileName);
                    sw.Write(entryEcfg);
                    sw.Flush();
                    sw.Close();
                    Message.ShowInfo(T._("导出成功"));
                    logger.Info(Actions.CONFIGURE_DEVICE, T._("导出模板成功"));
                }
            }
            catch (Exception)
            {
                Message.ShowInfo(T._("导出失败"));
                logger.Info(Actions.CONFIGURE_DEVICE, T._("导出模板失败"));
            }

        }

        /// <summary>
        /// 导出模板时保存界面数据并创建模板的方法
        /// </summary>
        /// <returns>Template</returns>
        public USBParameters saveTemplate()
        {
            // Builds a new USBParameters flagged as a template and fills it from the form's
            // controls. The form's own Parameters is read only for the dynamic-alarm support test
            // further down.
            USBParameters templateTemp = new USBParameters();
            templateTemp.Template = true;
            templateTemp.DeviceProtocolMode = 0;
            templateTemp.DeviceName = txtDeviceName.Text;
            // IntervalType is 1 when fixed-interval mode is checked and 0 when the cycle list is
            // used.
            templateTemp.IntervalType = Convert.ToInt16(rbtnInterval.Checked);
            templateTemp.IntervalValue = intervalHMS1.Value;
            // cbxCycle.Text must be a plain integer here; any other text makes Convert.ToInt16
            // throw, which exportClick reports as a failed export.
            templateTemp.IntervalDay = Convert.ToInt16(cbxCycle.Text);
            templateTemp.SetStartMode(lcbxStartMode.Text);
            // The start delay control value is multiplied by 60, the reverse of the division used
            // for alarm delays below.
            templateTemp.DelayTimeValue = startDelay1.Value * 60;
            templateTemp.TimingStart = dtpTimingStart.Value;
            templateTemp.PasswordAllowValue = Convert.ToInt16(chkPassword.Checked);
            templateTemp.Password = txtPassword.Text;
            templateTemp.CsvAllowValue = Convert.ToInt16(chkCSV.Checked);
            templateTemp.SetPauseAllow(lcbxPauseAllow.Text);
            templateTemp.SetRepeatedlyStart(lcbxRepeatedly.Text);
            templateTemp.SetIllumination(lcbxIllumination.Text);
            templateTemp.SetTemporaryPdf(lcbxTemporaryPdf.Text);
            templateTemp.RegulateTValue = (float)ludRegulateSensor1.Value;
            templateTemp.RegulateHValue = (float)ludRegulateSensor2.Value;
            // Hours and minutes of the time zone are both parsed from the same list text by the
            // template's own helpers.
            templateTemp.TimeZoneHour = templateTemp.timeZoneSectionHour(lcbxTimeZone.Text);
            templateTemp.TimeZoneMintue = templateTemp.timeZoneSectionMin(lcbxTimeZone.Text);
            templateTemp.SetTempUnit(lcbxTempUnit.Text);
            templateTemp.SetPdfLanguage(lcbxLanguage.Text);
            templateTemp.SetAllowCycle(lcbxAllowCycle.Text);
            templateTemp.SetStopByButton(chkStopByButton.Checked);
            templateTemp.StopModeSetBySoftwareValue = 1;
            templateTemp.TravelNum = lboxTravelId.Value;
            templateTemp.TravelDesc = txtTravelDesc.Text;
            templateTemp.SensorTypeValue = lcbxProbeMode.SelectedIndex;


            // Alarm mode is 0 for none, 1 for single level and 2 for multiple levels, taken from
            // the three radio buttons.
            if (rdbNoAlarm.Checked)
            {
                templateTemp.AlarmModeTempValue = 0;
            }
            else if (rdbSinglAlarm.Checked)
            {
                templateTemp.AlarmModeTempValue = 1;
            }
            else
            {
                templateTemp.AlarmModeTempValue = 2;
            }

            // On devices that support dynamic alarms the dynamic radio buttons override this:
            // no-alarm gives 0 and anything else gives 2, never 1.
            if (Parameters.IsSupportDynamicAlarm())
            {
                if(rbtnDynamicNoAlarm.Checked)
                {
                    templateTemp.AlarmModeTempValue = 0;
                }
                else
                {
                    templateTemp.AlarmModeTempValue = 2;
                }
            }

            // Slot 0 holds level 1, slot 1 level 2 and slot 2 level 3; each check box is stored as
            // 0 or 1.
            templateTemp.TempAlarmUpperSelectState[2] = Convert.ToInt16(chkTempAlarmH3.Checked);
            templateTemp.TempAlarmUpperSelectState[1] = Convert.ToInt16(chkTempAlarmH2.Checked);
            templateTemp.TempAlarmUpperSelectState[0] = Convert.ToInt16(chkTempAlarmH1.Checked);
            templateTemp.TempAlarmLowerSelectState[0] = Convert.ToInt16(chkTempAlarmL1.Checked);
            templateTemp.TempAlarmLowerSelectState[1] = Convert.ToInt16(chkTempAlarmL2.Checked);
            templateTemp.HumiAlarmUpperSelectState[0] = Convert.ToInt16(chkHumiAlarmH1.Checked);
            templateTemp.HumiAlarmLowerSelectState[0] = Convert.ToInt16(chkHumiAlarmL1.Checked);

            // Limits are converted from the text boxes by Public helpers that also receive the
            // template being built, so the settings assigned above are already in place when they
            // run.
            templateTemp.UpperLimitTempValue[2] = Public.UpperTempTxtToSingle(txtTempAlarmValueH3, templateTemp);
            templateTemp.UpperLimitTempValue[1] = Public.UpperTempTxtToSingle(txtTempAlarmValueH2, templateTemp);
            templateTemp.UpperLimitTempValue[0] = Public.UpperTempTxtToSingle(txtTempAlarmValueH1, templateTemp);
            templateTemp.LowerLimitTempValue[0] = Public.LowerTempTxtToSingle(txtTempAlarmValueL1, templateTemp);
            templateTemp.LowerLimitTempValue[1] = Public.LowerTempTxtToSingle(txtTempAlarmValueL2, templateTemp);
            templateTemp.UpperLimitHumiValue[0] = Public.UpperHumiTxtToSingle(txtHumiAlarmValueH1, templateTemp);
            templateTemp.LowerLimitHumiValue[0] = Public.LowerHumiTxtToSingle(txtHumiAlarmValueL1, templateTemp);

            // Alarm types are set from combo-box text through the template's setter, with the
            // target array and slot passed explicitly.
            templateTemp.SetAlarmType(templateTemp.AlarmTypeUpperTempValue, 0, cbxTempAlarmH1.Text);
            templateTemp.SetAlarmType(templateTemp.AlarmTypeUpperTempValue, 1, cbxTempAlarmH2.Text);
            templateTemp.SetAlarmType(templateTemp.AlarmTypeUpperTempValue, 2, cbxTempAlarmH3.Text);
            templateTemp.SetAlarmType(templateTemp.AlarmTypeLowerTempValue, 0, cbxTempAlarmL1.Text);
            templateTemp.SetAlarmType(templateTemp.AlarmTypeLowerTempValue, 1, cbxTempAlarmL2.Text);
            templateTemp.SetAlarmType(templateTemp.AlarmTypeUpperHumiValue, 0, cbxHumiAlarmH1.Text);
            templateTemp.SetAlarmType(templateTemp.AlarmTypeLowerHumiValue, 0, cbxHumiAlarmL1.Text);

            // Delays are divided by 60 with integer division, e.g. 7260 becomes 121.
            templateTemp.AlarmDelayUpperTempValue[2] = adbTempAlarmDelayH3.Value / 60;
            templateTemp.AlarmDelayUpperTempValue[1] = adbTempAlarmDelayH2.Value / 60;
            templateTemp.AlarmDelayUpperTempValue[0] = adbTempAlarmDelayH1.Value / 60;
            templateTemp.AlarmDelayLowerTempValue[0] = adbTempAlarmDelayL1.Value / 60;
            templateTemp.AlarmDelayLowerTempValue[1] = adbTempAlarmDelayL2.Value / 60;
            templateTemp.AlarmDelayUpperHumiValue[0] = adbHumiAlarmDelayH1.Value / 60;
            templateTemp.AlarmDelayLowerHumiValue[0] = adbHumiAlarmDelayL1.Value / 60;

            // Copies six dynamic rows for each sensor. Controls are found by name with a one-based
            // suffix, so rows 1–6 land in slots 0–5.
            for (int i = 0; i < 6; i++)
            {
                string idx = (i + 1).ToString();
                templateTemp.DynamicAlarmCheckT[i] = ((CheckBox)(tlpDynamicAlarm.Controls["chkDynamicAlarmT" + idx])).Checked;
                // Limits are kept as raw text in the Template arrays, unlike
                // DynamicAlarmTempPreProcessor, which parses them to float; this path does not
                // validate them.
                templateTemp.DynamicAlarmLimitValueTemplateT[i] = ((TextBox)(tlpDynamicAlarm.Controls["txtDynamicAlarmValueT" + idx])).Text;
                templateTemp.DynamicAlarmDirectionT[i] = ((ComboBox)(tlpDynamicAlarm.Controls["cbxDynamicAlarmDirectionT" + idx])).SelectedIndex;
                templateTemp.DynamicAlarmTypeT[i] = ((ComboBox)(tlpDynamicAlarm.Controls["cbxDynamicAlarmTypeT" + idx])).SelectedIndex;
                // A control name not found in tlpDynamicAlarm makes the lookup return null and the
                // property access throw, which aborts the export.
                templateTemp.DynamicAlarmDelayT[i] = ((AlarmDelayBoxDhm)(tlpDynamicAlarm.Controls["adbDynamicAlarmDelayT" + idx])).Value / 60;

                templateTemp.DynamicAlarmCheckH[i] = ((CheckBox)(tlpDynamicAlarm.Controls["chkDynamicAlarmH" + idx])).Checked;
                templateTemp.DynamicAlarmLimitValueTemplateH[i] = ((TextBox)(tlpDynamicAlarm.Controls["txtDynamicAlarmValueH" + idx])).Text;
                templateTemp.DynamicAlarmDirectionH[i] = ((ComboBox)(tlpDynamicAlarm.Controls["cbxDynamicAlarmDirectionH" + idx])).SelectedIndex;
                templateTemp.DynamicAlarmTypeH[i] = ((ComboBox)(tlpDynamicAlarm.Controls["cbxDynamicAlarmTypeH" + idx])).SelectedIndex;
                templateTemp.DynamicAlarmDelayH[i] = ((AlarmDelayBoxDhm)(tlpDynamicAlarm.Controls["adbDynamicAlarmDelayH" + idx])).Value / 60;
            }
            return templateTemp;
        }

        /// <summary>
        /// 用户选择导入模板按钮时触发
        /// </summary>
        private void inputClick(object sender, EventArgs e)
        {
            // Only .ecfg files are offered, matching the export filter.
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "File(*.ecfg)|*.ecfg";
            USBParameters timeParameters = new USBParameters();
            if (open.ShowDialog() == DialogResult.OK)
            {
                // When decodeEcfg returns null, the form is left as it was, and a failure message
                // is shown and logged; otherwise assignmentFromTemplate copies the decoded
                // settings into the controls.
                timeParameters = decodeEcfg(open.FileName);
                if (timeParameters != null)
                {
                    assignmentFromTemplate(timeParameters);
                    Message.ShowInfo(T._("导入模板成功"));
                    logger.Info(Actions.CONFIGURE_DEVICE, T._("导入模板成功"));
                }
                else
                {
                    Message.ShowInfo(T._("导入模板失败"));
                    logger.Info(Actions.CONFIGURE_DEVICE, T._("导入模板失败"));
                }
            }
        }
    }
}
