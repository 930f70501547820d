/*
 * Validates the alarm threshold inputs on this USB settings form and writes the accepted values
 * into Parameters, for both the fixed-limit alarm panel and the six-row dynamic alarm panel.
 * CheckFixedAlarm reads each temperature and humidity limit row in turn and stores its type, value
 * and delay. An unchecked row gets a filler value from Public instead. It then runs the
 * cross-checks in Parameters that match the single or multiple alarm radio button.
 * CheckDynamicAlarm and CheckDynamicAlarm_Disorder find the T1..T6 and H1..H6 controls in
 * tlpDynamicAlarm by name, pass each row through a preprocessor, and then check format and range.
 * The first also needs strictly falling values with a valid direction pattern from
 * checkAlarmDirection, while the second needs distinct values and every upper limit above every
 * lower limit. Every method stops at the first failure after showing a message and usually
 * focusing the offending box, so Parameters can be left partly updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tempbase2.Utils;
using tempbase2.Consts;
using tempbase2.Models;
using System.Windows.Forms;
using tempbase2.Controls;
using Message = tempbase2.Utils.Message;

namespace tempbase2.Forms.Setting.USB
{
    public partial class BaseOld : Form
    {
        /// <summary>
        /// 检验温湿度设定的报警阈值是否合格
        /// </summary>
        /// <returns></returns>
        private bool CheckFixedAlarm()
        {
            // T1,T2,H1必须提供配对
            var selectedTextBoxes = tlpAlarm.Controls.OfType<TextBox>().Where(s => s.Enabled).ToList();
            // Looks only at enabled text boxes in tlpAlarm and picks out those whose text is
            // empty.
            var emptyTextBoxes = selectedTextBoxes.Where(s => s.Text == string.Empty).ToList();
            // Exactly two enabled boxes with one of them blank means the user filled only one of a
            // pair. For example, with T1 = 30 and T2 blank, the blank box gets focus and
            // validation stops. Any other mix of counts passes on to the per-row checks.
            if (selectedTextBoxes.Count == 2 && emptyTextBoxes.Count == 1)
            {
                Message.ShowError(T._("请设置另一个报警阈值"));
                emptyTextBoxes[0].Focus();
                return false;
            }

            #region 温度报警值判断

            // 温度上限1
            if (chkTempAlarmH1.Checked)
            {
                // A checked row needs both a threshold value and an alarm type chosen in its combo
                // box; either one blank rejects the row.
                if (this.txtTempAlarmValueH1.Text == string.Empty || cbxTempAlarmH1.Text == string.Empty)
                {
                    Message.ShowError(T._("报警值不可为空"));
                    this.txtTempAlarmValueH1.Focus();
                    return false;
                }

                // Slot index 0 of the upper temperature group is the H1 row; H2 and H3 use indexes
                // 1 and 2 below. The type is set from the combo box text before the numeric value
                // is parsed.
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 0, cbxTempAlarmH1.Text);
                // Parsing uses Convert.ToSingle, which follows the current culture's number
                // format.
                Parameters.UpperLimitTempValue[0] = Convert.ToSingle(this.txtTempAlarmValueH1.Text);
                // The delay box value is divided by 60 before it is stored in the delay slot with
                // the same index as the threshold.
                Parameters.AlarmDelayUpperTempValue[0] = adbTempAlarmDelayH1.Value / 60;
            }
            else
            {
                // Unchecked rows still get a value, so all three upper temperature slots always
                // hold something when the legitimacy checks run later.
                Parameters.UpperLimitTempValue[0] = Public.UnsedUpperSensor1(Parameters);
            }
            // 温度上限2
            if (chkTempAlarmH2.Checked)
            {
                if (this.txtTempAlarmValueH2.Text == string.Empty || cbxTempAlarmH2.Text == string.Empty)
                {
                    Message.ShowError(T._("报警值不可为空"));
                    this.txtTempAlarmValueH2.Focus();
                    return false;
                }

                // H2 must be at least 0.5 above H1. For example, H1 = 30 and H2 = 30.4 is
                // rejected, while 30.5 passes. The comparison is made only when H1 is checked.
                if (this.chkTempAlarmH1.Checked && Convert.ToSingle(this.txtTempAlarmValueH2.Text) - Convert.ToSingle(this.txtTempAlarmValueH1.Text) < 0.5f)
                {
                    Message.ShowError(T._("报警值H2必须比H1高0.5度"));
                    this.txtTempAlarmValueH2.Focus();
                    return false;
                }

                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 1, cbxTempAlarmH2.Text);
                Parameters.UpperLimitTempValue[1] = Convert.ToSingle(this.txtTempAlarmValueH2.Text);
                Parameters.AlarmDelayUpperTempValue[1] = adbTempAlarmDelayH2.Value / 60;
            }
            else
            {
                Parameters.UpperLimitTempValue[1] = Public.UnsedUpperSensor1(Parameters);
            }
            // 温度上限3
            if (chkTempAlarmH3.Checked)
            {
                if (this.txtTempAlarmValueH3.Text == string.Empty || cbxTempAlarmH3.Text == string.Empty)
                {
                    Message.ShowError(T._("报警值不可为空"));
                    this.txtTempAlarmValueH3.Focus();
                    return false;
                }

                // H3 must be at least 0.5 above the value in the H2 box. For example, H2 = 31 with
                // H3 = 31.4 fails (difference 0.4), while 31.5 passes.
                if (Convert.ToSingle(this.txtTempAlarmValueH3.Text) - Convert.ToSingle(this.txtTempAlarmValueH2.Text) < 0.5f)
                {
                    Message.ShowError(T._("报警值H3必须比H2高0.5度"));
                    this.txtTempAlarmValueH3.Focus();
                    return false;
                }

                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 2, cbxTempAlarmH3.Text);
                Parameters.UpperLimitTempValue[2] = Convert.ToSingle(this.txtTempAlarmValueH3.Text);
                Parameters.AlarmDelayUpperTempValue[2] = adbTempAlarmDelayH3.Value / 60;
            }
            else
            {
                Parameters.UpperLimitTempValue[2] = Public.UnsedUpperSensor1(Parameters);
            }
            // 温度下限1
            if (chkTempAlarmL1.Checked)
            {
                if (this.txtTempAlarmValueL1.Text == string.Empty || cbxTempAlarmL1.Text == string.Empty)
                {
                    Message.ShowError(T._("报警值不可为空"));
                    this.txtTempAlarmValueL1.Focus();
                    return false;
                }

                // Lower temperature slot 0 is the L1 row and slot 1 is the L2 row.
                Parameters.SetAlarmType(Parameters.AlarmTypeLowerTempValue, 0, cbxTempAlarmL1.Text);
                Parameters.LowerLimitTempValue[0] = Convert.ToSingle(this.txtTempAlarmValueL1.Text);
                Parameters.AlarmDelayLowerTempValue[0] = adbTempAlarmDelayL1.Value / 60;
            }
            else
            {
                // An unchecked lower row is filled from Public.UnsedLowerSensor1, just as
                // unchecked upper rows use the upper filler.
                Parameters.LowerLimitTempValue[0] = Public.UnsedLowerSensor1(Parameters);
            }
            // 温度下限2
            if (chkTempAlarmL2.Checked)
            {
                if (this.txtTempAlarmValueL2.Text == string.Empty || cbxTempAlarmL2.Text == string.Empty)
                {
                    Message.ShowError(T._("报警值不可为空"));
                    this.txtTempAlarmValueL2.Focus();
                    return false;
                }

                // For lower limits the order is reversed, so L1 must sit at least 0.5 above L2.
                // For example, L1 = 5 with L2 = 4.6 fails, while L2 = 4.5 passes. The check
                // applies only when L1 is also checked.
                if (this.chkTempAlarmL1.Checked && Convert.ToSingle(this.txtTempAlarmValueL1.Text) - Convert.ToSingle(this.txtTempAlarmValueL2.Text) < 0.5f)
                {
                    Message.ShowError(T._("报警值L1必须比L2高0.5度"));
                    this.txtTempAlarmValueL2.Focus();
                    return false;
                }

                Parameters.SetAlarmType(Parameters.AlarmTypeLowerTempValue, 1, cbxTempAlarmL2.Text);
                Parameters.LowerLimitTempValue[1] = Convert.ToSingle(this.txtTempAlarmValueL2.Text);
                Parameters.AlarmDelayLowerTempValue[1] = adbTempAlarmDelayL2.Value / 60;
            }
            else
            {
                Parameters.LowerLimitTempValue[1] = Public.UnsedLowerSensor1(Parameters);
            }

            #endregion

            #region 湿度报警值判断

            // 湿度上限1
            if (chkHumiAlarmH1.Checked)
            {
                if (this.txtHumiAlarmValueH1.Text == string.Empty || cbxHumiAlarmH1.Text == string.Empty)
                {
                    Message.ShowError(T._("报警值不可为空"));
                    this.txtHumiAlarmValueH1.Focus();
                    return false;
                }

                // Humidity has a single upper slot and a single lower slot, both at index 0.
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperHumiValue, 0, cbxHumiAlarmH1.Text);
                Parameters.UpperLimitHumiValue[0] = Convert.ToSingle(this.txtHumiAlarmValueH1.Text);
                Parameters.AlarmDelayUpperHumiValue[0] = adbHumiAlarmDelayH1.Value / 60;
            }
            else
            {
                // An unchecked upper humidity row takes its filler from the same Public helper
                // used for upper temperature.
                Parameters.UpperLimitHumiValue[0] = Public.UnsedUpperSensor1(Parameters);
            }
            // 湿度下限1
            if (chkHumiAlarmL1.Checked)
            {
                if (this.txtHumiAlarmValueL1.Text == string.Empty || cbxHumiAlarmL1.Text == string.Empty)
                {
                    Message.ShowError(T._("报警值不可为空"));
                    this.txtHumiAlarmValueL1.Focus();
                    return false;
                }

                Parameters.SetAlarmType(Parameters.AlarmTypeLowerHumiValue, 0, cbxHumiAlarmL1.Text);
                Parameters.LowerLimitHumiValue[0] = Convert.ToSingle(this.txtHumiAlarmValueL1.Text);
                Parameters.AlarmDelayLowerHumiValue[0] = adbHumiAlarmDelayL1.Value / 60;
            }
            else
            {
                // An unchecked lower humidity row takes its filler from Public.UnsedLowerSensor2.
                Parameters.LowerLimitHumiValue[0] = Public.UnsedLowerSensor2(Parameters);
            }

            #endregion

            // The cross-checks run only after every slot has been written. If neither alarm mode
            // radio is checked, the method returns true without any cross-check.
            if (this.rdbSinglAlarm.Checked)
            {
                // Single alarm mode checks the temperature arrays with counts fixed at one upper
                // and one lower.
                if (!Parameters.AlarmLegitimacyTemp(Parameters.UpperLimitTempValue, Parameters.LowerLimitTempValue, 1, 1))
                {
                    return false;
                }
            }
            else if (this.rdbMultipleAlarm.Checked)
            {
                // Counts how many rows are checked in each group, so the legitimacy check knows
                // how many slots the user actually set.
                int upperAlarmTempCount = 0, lowerAlarmTempCount = 0, UpperAlarmHumiCount = 0, lowerAlarmHumiCount = 0;
                if (this.chkTempAlarmH1.Checked) upperAlarmTempCount++;
                if (this.chkTempAlarmH2.Checked) upperAlarmTempCount++;
                if (this.chkTempAlarmH3.Checked) upperAlarmTempCount++;
                if (this.chkTempAlarmL1.Checked) lowerAlarmTempCount++;
                if (this.chkTempAlarmL2.Checked) lowerAlarmTempCount++;
                if (this.chkHumiAlarmH1.Checked) UpperAlarmHumiCount++;
                if (this.chkHumiAlarmL1.Checked) lowerAlarmHumiCount++;

                // Multiple alarm mode needs at least one upper and one lower temperature row. For
                // example, only H1 and H2 checked gives a lower count of 0 and is rejected.
                if (upperAlarmTempCount < 1 || lowerAlarmTempCount < 1)
                {
                    Message.ShowError(T._("报警值不可为空"));
                    return false;
                }

                // Passes the real counts, such as 2 upper and 1 lower, together with the full
                // arrays, which also hold filler values for unchecked slots.
                if (!Parameters.AlarmLegitimacyTemp(Parameters.UpperLimitTempValue, Parameters.LowerLimitTempValue, upperAlarmTempCount, lowerAlarmTempCount))
                {
                    return false;
                }

                // The humidity pair is checked only when the upper humidity row is checked. If the
                // lower row is unchecked, the lower value compared here is its filler.
                if (this.chkHumiAlarmH1.Checked)
                {
                    if (!Parameters.AlarmLegitimacyHumi(Parameters.UpperLimitHumiValue[0], Parameters.LowerLimitHumiValue[0]))
                    {
                        return false;
                    }
                }
            }

            // Reaching this point means every checked row passed and its values are already stored
            // in Parameters.
            return true;
        }

        /// <summary>
        /// 检验动态算法的报警阈值合理性
        /// </summary>
        /// <returns></returns>
        private bool CheckDynamicAlarm()
        {
            // 动态算法采用单独报警的情况下，T1必选
            if (rbtnDynamicMultiAlarm.Checked && 1 == 1 && !chkDynamicAlarmT1.Checked)
            {
                // In dynamic multiple alarm mode the T1 row must be checked; otherwise validation
                // stops before any row is read.
                Message.ShowError(T._("请至少选择一组温度报警"));
                return false;
            }

            #region 温度报警值预处理

            // Rows are numbered 1 to 6, and each row's checkbox, value box, direction and type
            // combo boxes and delay box are looked up by name prefix plus that number. The first
            // row the preprocessor rejects ends validation.
            for (int i = 1; i <= 6; i++)
            {
                string iIndex = i.ToString();
                bool alarmCondition = DynamicAlarmTempPreProcessor(
                    i,
                    (this.tlpDynamicAlarm.Controls["chkDynamicAlarmT" + iIndex] as CheckBox).Checked,
                    (this.tlpDynamicAlarm.Controls["txtDynamicAlarmValueT" + iIndex] as TextBox).Text,
                    (this.tlpDynamicAlarm.Controls["cbxDynamicAlarmDirectionT" + iIndex] as ComboBox).Text,
                    (this.tlpDynamicAlarm.Controls["cbxDynamicAlarmTypeT" + iIndex] as ComboBox).Text,
                    (this.tlpDynamicAlarm.Controls["adbDynamicAlarmDelayT" + iIndex] as AlarmDelayBoxDhm).Value);
                if (!alarmCondition)
                {
                    return false;
                }
            }

            #endregion

            #region 温度报警值合理性检验

            // These lists collect values and directions for checked rows only, in row order, so a
            // list position can differ from the row number when some rows are unchecked.
            List<double> DynamicAlarmTempValueList = new List<double>();
            List<int> AlarmDirectionList = new List<int>();
            for (int i = 1; i <= 6; i++)
            {
                string iIndex = i.ToString();
                if ((this.tlpDynamicAlarm.Controls["chkDynamicAlarmT" + iIndex] as CheckBox).Checked)
                {
                    double tempValue = 0d;
                    var txtDynamicAlarmValueT = (this.tlpDynamicAlarm.Controls["txtDynamicAlarmValueT" + iIndex] as TextBox);// T报警设定值
                    // 报警阈值是否为数字
                    try
                    {
                        tempValue = Convert.ToDouble(txtDynamicAlarmValueT.Text);
                    }
                    catch (Exception)
                    {
                        Message.ShowError(T._("输入的温度值格式不正确"));
                        txtDynamicAlarmValueT.Focus();
                        txtDynamicAlarmValueT.SelectAll();
                        return false;
                    }
                    // 报警阈值是否为在[最低报警阈值，最高报警阈值]的范围内
                    if (tempValue > Parameters.AlarmRangeMaxTemp)
                    {
                        // The message is the localized prefix, a space, the limit from Parameters,
                        // and the sensor 1 unit string with no space before it.
                        Message.ShowInfo(T._("温度值不能超过") + " " + Parameters.AlarmRangeMaxTemp.ToString() + Public.Sensor1Unit);
                        txtDynamicAlarmValueT.Focus();
                        txtDynamicAlarmValueT.SelectAll();
                        return false;
                    }

                    if (tempValue < Parameters.AlarmRangeMinTemp)
                    {
                        // The lower bound is checked after the upper one, so each value must fall
                        // inside [AlarmRangeMinTemp, AlarmRangeMaxTemp], both ends included.
                        Message.ShowInfo(T._("温度值不能低于") + " " + Parameters.AlarmRangeMinTemp.ToString() + Public.Sensor1Unit);
                        txtDynamicAlarmValueT.Focus();
                        txtDynamicAlarmValueT.SelectAll();
                        return false;
                    }
                    // OK
                    DynamicAlarmTempValueList.Add(tempValue);

                    // 获取报警方向,0:上限,1:下限
                    int alarmDirection = (this.tlpDynamicAlarm.Controls["cbxDynamicAlarmDirectionT" + iIndex] as ComboBox).SelectedIndex;
                    AlarmDirectionList.Add(alarmDirection);
                }
            }

            // 先验证报警方向
            if (DynamicAlarmTempValueList.Count > 0)
            {
                // The direction pattern is checked first, so a bad direction is reported before
                // any value order problem. The list is non-empty here because the Count guard
                // ensures it.
                if (!checkAlarmDirection(AlarmDirectionList, "T"))
                {
                    return false;
                }

                // Values must fall strictly from one checked row to the next. For example, 30, 25,
                // 20 passes, while 30, 25, 25 fails at the third entry because 25 <= 25.
                double standardValue = DynamicAlarmTempValueList[0];
                for (int i = 1; i < DynamicAlarmTempValueList.Count; i++)
                {
                    if (standardValue <= DynamicAlarmTempValueList[i])
                    {
                        // The text box to focus is found by adding one to the list position.
                        string iIndex = (i + 1).ToString();
                        TextBox txtDynamicAlarmValueT = (this.tlpDynamicAlarm.Controls["txtDynamicAlarmValueT" + iIndex] as TextBox);
                        txtDynamicAlarmValueT.Focus();
                        txtDynamicAlarmValueT.SelectAll();
                        Message.ShowError(T._("输入的温度值不正确：T1>T2>T3>T4>T5>T6"));
                        return false;
                    }
                    standardValue = DynamicAlarmTempValueList[i];
                }
            }

            #endregion

            // 温湿度传感器模式下，第2温度点（湿度温度点）禁用情况下，湿度报警点自动清空
            if (!Parameters.Sensor2AlarmAviable)
            {
                // When Sensor2AlarmAviable is false, all six humidity dynamic slots are reset to
                // unchecked, filler value, direction 0, type 0 and delay 0. The method then
                // returns true without reading any humidity controls.
                for (int i = 0; i < 6; i++)
                {
                    Parameters.DynamicAlarmCheckH[i] = false;
                    Parameters.DynamicAlarmLimitValueH[i] = Public.UnsedLowerSensor2(Parameters);
                    Parameters.DynamicAlarmDirectionH[i] = 0;
                    Parameters.DynamicAlarmTypeH[i] = 0;
                    Parameters.DynamicAlarmDelayH[i] = 0;
                }
                return true;
            }

            #region 湿度报警值预处理

            // Humidity rows go through the same per-row preprocessing as temperature rows, using
            // the H-prefixed control names.
            for (int i = 1; i <= 6; i++)
            {
                string iIndex = i.ToString();
                bool alarmCondition = DynamicAlarmHumiPreProcessor(
                    i,
                    (this.tlpDynamicAlarm.Controls["chkDynamicAlarmH" + iIndex] as CheckBox).Checked,
                    (this.tlpDynamicAlarm.Controls["txtDynamicAlarmValueH" + iIndex] as TextBox).Text,
                    (this.tlpDynamicAlarm.Controls["cbxDynamicAlarmDirectionH" + iIndex] as ComboBox).Text,
                    (this.tlpDynamicAlarm.Controls["cbxDynamicAlarmTypeH" + iIndex] as ComboBox).Text,
                    (this.tlpDynamicAlarm.Controls["adbDynamicAlarmDelayH" + iIndex] as AlarmDelayBoxDhm).Value);
                if (!alarmCondition)
                {
                    return false;
                }
            }

            #endregion

            #region 湿度报警值合理性检验

            List<double> DynamicAlarmHumiValueList = new List<double>();
            // The direction list from the temperature pass is cleared and reused, so it holds
            // humidity directions only.
            AlarmDirectionList.Clear();
            for (int i = 1; i <= 6; i++)
            {
                string iIndex = i.ToString();
                if ((this.tlpDynamicAlarm.Controls["chkDynamicAlarmH" + iIndex] as CheckBox).Checked)
                {
                    double tempValue = 0d;
                    var txtDynamicAlarmValueH = (this.tlpDynamicAlarm.Controls["txtDynamicAlarmValueH" + iIndex] as TextBox);// H报警设定值
                    // 报警阈值是否为数字
                    try
                    {
                        // The same parse handling as for temperature applies, with a humidity
                        // message.
                        tempValue = Convert.ToDouble(txtDynamicAlarmValueH.Text);
                    }
                    catch (Exception)
                    {
                        Message.ShowError(T._("输入的湿度值格式不正确"));
                        txtDynamicAlarmValueH.Focus();
                        txtDynamicAlarmValueH.SelectAll();
                        return false;
                    }
                    // 报警阈值是否为在[最低报警阈值，最高报警阈值]的范围内
                    if (tempValue > Parameters.AlarmRangeMaxHumi)
                    {
                        // The humidity range comes from AlarmRangeMinHumi and AlarmRangeMaxHumi
                        // and is shown with the sensor 2 unit.
                        Message.ShowInfo(T._("湿度值不能超过") + " " + Parameters.AlarmRangeMaxHumi.ToString() + Public.Sensor2Unit);
                        txtDynamicAlarmValueH.Focus();
                        txtDynamicAlarmValueH.SelectAll();
                        return false;
                    }

                    if (tempValue < Parameters.AlarmRangeMinHumi)
                    {
                        Message.ShowInfo(T._("湿度值不能低于") + " " + Parameters.AlarmRangeMinHumi.ToString() + Public.Sensor2Unit);
                        txtDynamicAlarmValueH.Focus();
                        txtDynamicAlarmValueH.SelectAll();
                        return false;
                    }
                    // OK
                    DynamicAlarmHumiValueList.Add(tempValue);

                    // 获取报警方向,0:上限,1:下限
                    int alarmDirection = (this.tlpDynamicAlarm.Controls["cbxDynamicAlarmDirectionH" + iIndex] as ComboBox).SelectedIndex;
                    AlarmDirectionList.Add(alarmDirection);
                }
            }

            // 先验证报警方向
            if (DynamicAlarmHumiValueList.Count > 0)
            {
                // The humidity directions go through the same pattern rules, with "H" as the
                // message prefix.
                if (!checkAlarmDirection(AlarmDirectionList, "H"))
                {
                    return false;
                }

                // The humidity values must also fall strictly; for example, 80, 70, 60 passes and
                // 80, 85 fails at the second entry.
                double standardValue = DynamicAlarmHumiValueList[0];
                for (int i = 1; i < DynamicAlarmHumiValueList.Count; i++)
                {
                    if (standardValue <= DynamicAlarmHumiValueList[i])
                    {
                        string iIndex = (i + 1).ToString();
                        TextBox txtDynamicAlarmValueH = (this.tlpDynamicAlarm.Controls["txtDynamicAlarmValueH" + iIndex] as TextBox);
                        txtDynamicAlarmValueH.Focus();
                        txtDynamicAlarmValueH.SelectAll();
                        Message.ShowError(T._("输入的湿度值不正确：H1>H2>H3>H4>H5>H6"));
                        return false;
                    }
                    standardValue = DynamicAlarmHumiValueList[i];
                }
            }

            #endregion

            // True here means the temperature rows and, when sensor 2 alarms are enabled, the
            // humidity rows all passed.
            return true;
        }

        /// <summary>
        /// 检验动态算法的报警阈值合理性(不用递增，但内部不能有重复数值)
        /// </summary>
        /// <returns></returns>
        private bool CheckDynamicAlarm_Disorder()
        {
            // 动态算法采用单独报警的情况下，T1必选
            if (rbtnDynamicMultiAlarm.Checked && 1 == 1 && !chkDynamicAlarmT1.Checked)
            {
                // The same multiple-mode rule as in CheckDynamicAlarm applies: T1 must be checked.
                Message.ShowError(T._("请至少选择一组温度报警"));
                return false;
            }

            #region 温度报警值预处理

            // Per-row preprocessing is the same as in the ordered variant. Only the checks after
            // it differ.
            for (int i = 1; i <= 6; i++)
            {
                string iIndex = i.ToString();
                bool alarmCondition = DynamicAlarmTempPreProcessor(
                    i,
                    (this.tlpDynamicAlarm.Controls["chkDynamicAlarmT" + iIndex] as CheckBox).Checked,
                    (this.tlpDynamicAlarm.Controls["txtDynamicAlarmValueT" + iIndex] as TextBox).Text,
                    (this.tlpDynamicAlarm.Controls["cbxDynamicAlarmDirectionT" + iIndex] as ComboBox).Text,
                    (this.tlpDynamicAlarm.Controls["cbxDynamicAlarmTypeT" + iIndex] as ComboBox).Text,
                    (this.tlpDynamicAlarm.Controls["adbDynamicAlarmDelayT" + iIndex] as AlarmDelayBoxDhm).Value);
                if (!alarmCondition)
                {
                    return false;
                }
            }

            #endregion

            #region 温度报警值合理性检验

            List<double> DynamicAlarmTempValueList = new List<double>();
            List<int> AlarmDirectionList = new List<int>();
            // Keyed by text box so the row that breaks the upper/lower rule can be focused later.
            // Each box is added at most once because each row number is visited once.
            Dictionary<TextBox, double> DynamicAlarmTempTextboxList_upper = new Dictionary<TextBox, double>();
            Dictionary<TextBox, double> DynamicAlarmTempTextboxList_lower = new Dictionary<TextBox, double>();

            for (int i = 1; i <= 6; i++)
            {
                string iIndex = i.ToString();
                if ((this.tlpDynamicAlarm.Controls["chkDynamicAlarmT" + iIndex] as CheckBox).Checked)
                {
                    double tempValue = 0d;
                    var txtDynamicAlarmValueT = (this.tlpDynamicAlarm.Controls["txtDynamicAlarmValueT" + iIndex] as TextBox);// T报警设定值
                    // 报警阈值是否为数字
                    try
                    {
                        tempValue = Convert.ToDouble(txtDynamicAlarmValueT.Text);
                    }
                    catch (Exception)
                    {
                        Message.ShowError(T._("输入的温度值格式不正确"));
                        txtDynamicAlarmValueT.Focus();
                        txtDynamicAlarmValueT.SelectAll();
                        return false;
                    }
                    // 报警阈值是否为在[最低报警阈值，最高报警阈值]的范围内
                    if (tempValue > Parameters.AlarmRangeMaxTemp)
                    {
                        Message.ShowInfo(T._("温度值不能超过") + " " + Parameters.AlarmRangeMaxTemp.ToString() + Public.Sensor1Unit);
                        txtDynamicAlarmValueT.Focus();
                        txtDynamicAlarmValueT.SelectAll();
                        return false;
                    }

                    if (tempValue < Parameters.AlarmRangeMinTemp)
                    {
                        Message.ShowInfo(T._("温度值不能低于") + " " + Parameters.AlarmRangeMinTemp.ToString() + Public.Sensor1Unit);
                        txtDynamicAlarmValueT.Focus();
                        txtDynamicAlarmValueT.SelectAll();
                        return false;
                    }

                    // 报警阈值如果相同则返回
                    if (DynamicAlarmTempValueList.Contains(tempValue))
                    {
                        // Duplicates are found by exact double equality on the parsed values. For
                        // example, "30" and "30.0" both parse to 30 and are rejected, while 30 and
                        // 30.01 pass.
                        Message.ShowInfo(T._("输入的温度值不正确") + ": " + tempValue.ToString());
                        txtDynamicAlarmValueT.Focus();
                        txtDynamicAlarmValueT.SelectAll();
                        return false;
                    }
                    // OK
                    int alarmDirection = (this.tlpDynamicAlarm.Controls["cbxDynamicAlarmDirectionT" + iIndex] as ComboBox).SelectedIndex;
                    // Unlike the ordered variant, the row order of values does not matter here;
                    // only distinctness and the upper/lower split are checked.
                    DynamicAlarmTempValueList.Add(tempValue);
                    AlarmDirectionList.Add(alarmDirection);

                    // 记录上下限设定值(方便后续的上下限检查)
                    if (alarmDirection == 0)
                    {
                        // Direction index 0 goes to the upper set. Any other index, including -1
                        // when nothing is selected, goes to the lower set.
                        DynamicAlarmTempTextboxList_upper.Add(txtDynamicAlarmValueT, tempValue);
                    }
                    else
                    {
                        DynamicAlarmTempTextboxList_lower.Add(txtDynamicAlarmValueT, tempValue);
                    }
                }
            }

            // 下限值必须小于上限值
            if ((DynamicAlarmTempTextboxList_upper.Count > 0) && (DynamicAlarmTempTextboxList_lower.Count > 0))
            {
                // The check is needed only when both sets are non-empty. For example, uppers 35
                // and 40 with lowers 10 and 36 give minUpper 35 <= maxLower 36, so the box holding
                // 35 is focused.
                var minUpper = DynamicAlarmTempTextboxList_upper.Min(s => s.Value);
                var maxLower = DynamicAlarmTempTextboxList_lower.Max(s => s.Value);
                if (minUpper <= maxLower)
                {
                    // The text box is the first upper entry whose value equals the minimum.
                    // Because minUpper was taken from this dictionary, a match exists and the null
                    // guard does not block the error.
                    var illegalTextbox = DynamicAlarmTempTextboxList_upper.Where(q => q.Value == minUpper).Select(q => q.Key).FirstOrDefault();
                    if (illegalTextbox != null)
                    {
                        Message.ShowInfo(T._("上限值必须高于下限值"));
                        illegalTextbox.Focus();
                        illegalTextbox.SelectAll();
                        return false;
                    }
                }
            }

            #endregion

            // 温湿度传感器模式下，第2温度点（湿度温度点）禁用情况下，湿度报警点自动清空
            if (!Parameters.Sensor2AlarmAviable)
            {
                // This is the same humidity reset as in CheckDynamicAlarm, done when sensor 2
                // alarms are unavailable.
                for (int i = 0; i < 6; i++)
                {
                    Parameters.DynamicAlarmCheckH[i] = false;
                    Parameters.DynamicAlarmLimitValueH[i] = Public.UnsedLowerSensor2(Parameters);
                    Parameters.DynamicAlarmDirectionH[i] = 0;
                    Parameters.DynamicAlarmTypeH[i] = 0;
                    Parameters.DynamicAlarmDelayH[i] = 0;
                }
                return true;
            }

            #region 湿度报警值预处理

            // Humidity rows are preprocessed here before their values are collected.
            for (int i = 1; i <= 6; i++)
            {
                string iIndex = i.ToString();
                bool alarmCondition = DynamicAlarmHumiPreProcessor(
                    i,
                    (this.tlpDynamicAlarm.Controls["chkDynamicAlarmH" + iIndex] as CheckBox).Checked,
                    (this.tlpDynamicAlarm.Controls["txtDynamicAlarmValueH" + iIndex] as TextBox).Text,
                    (this.tlpDynamicAlarm.Controls["cbxDynamicAlarmDirectionH" + iIndex] as ComboBox).Text,
                    (this.tlpDynamicAlarm.Controls["cbxDynamicAlarmTypeH" + iIndex] as ComboBox).Text,
                    (this.tlpDynamicAlarm.Controls["adbDynamicAlarmDelayH" + iIndex] as AlarmDelayBoxDhm).Value);
                if (!alarmCondition)
                {
                    return false;
                }
            }

            #endregion

            #region 湿度报警值合理性检验

            List<double> DynamicAlarmHumiValueList = new List<double>();
            // The temperature direction list is reused for humidity after being cleared. The
            // humidity checks do not read it again, since this variant does not call
            // checkAlarmDirection.
            AlarmDirectionList.Clear();
            Dictionary<TextBox, double> DynamicAlarmHumiTextboxList_upper = new Dictionary<TextBox, double>();
            Dictionary<TextBox, double> DynamicAlarmHumiTextboxList_lower = new Dictionary<TextBox, double>();
            for (int i = 1; i <= 6; i++)
            {
                string iIndex = i.ToString();
                if ((this.tlpDynamicAlarm.Controls["chkDynamicAlarmH" + iIndex] as CheckBox).Checked)
                {
                    double tempValue = 0d;
                    var txtDynamicAlarmValueH = (this.tlpDynamicAlarm.Controls["txtDynamicAlarmValueH" + iIndex] as TextBox);// H报警设定值
                    // 报警阈值是否为数字
                    try
                    {
                        // A parse failure is reported with the humidity format message and the box
                        // is selected.
                        tempValue = Convert.ToDouble(txtDynamicAlarmValueH.Text);
                    }
                    catch (Exception)
                    {
                        Message.ShowError(T._("输入的湿度值格式不正确"));
                        txtDynamicAlarmValueH.Focus();
                        txtDynamicAlarmValueH.SelectAll();
                        return false;
                    }
                    // 报警阈值是否为在[最低报警阈值，最高报警阈值]的范围内
                    if (tempValue > Parameters.AlarmRangeMaxHumi)
                    {
                        Message.ShowInfo(T._("湿度值不能超过") + " " + Parameters.AlarmRangeMaxHumi.ToString() + Public.Sensor2Unit);
                        txtDynamicAlarmValueH.Focus();
                        txtDynamicAlarmValueH.SelectAll();
                        return false;
                    }

                    if (tempValue < Parameters.AlarmRangeMinHumi)
                    {
                        Message.ShowInfo(T._("湿度值不能低于") + " " + Parameters.AlarmRangeMinHumi.ToString() + Public.Sensor2Unit);
                        txtDynamicAlarmValueH.Focus();
                        txtDynamicAlarmValueH.SelectAll();
                        return false;
                    }
                    // 报警阈值如果相同则返回
                    if (DynamicAlarmHumiValueList.Contains(tempValue))
                    {
                        // The humidity duplicate rule is the same as for temperature: exact
                        // equality of the parsed doubles.
                        Message.ShowInfo(T._("输入的湿度值不正确") + ": " + tempValue.ToString());
                        txtDynamicAlarmValueH.Focus();
                        txtDynamicAlarmValueH.SelectAll();
                        return false;
                    }
                    // OK
                    DynamicAlarmHumiValueList.Add(tempValue);

                    // 获取报警方向,0:上限,1:下限
                    int alarmDirection = (this.tlpDynamicAlarm.Controls["cbxDynamicAlarmDirectionH" + iIndex] as ComboBox).SelectedIndex;
                    AlarmDirectionList.Add(alarmDirection);

                    // 记录上下限设定值(方便后续的上下限检查)
                    if (alarmDirection == 0)
                    {
                        // Humidity uses the same split: index 0 is upper, anything else is lower.
                        DynamicAlarmHumiTextboxList_upper.Add(txtDynamicAlarmValueH, tempValue);
                    }
                    else
                    {
                        DynamicAlarmHumiTextboxList_lower.Add(txtDynamicAlarmValueH, tempValue);
                    }
                }
            }

            // 下限值必须小于上限值
            if ((DynamicAlarmHumiTextboxList_upper.Count > 0) && (DynamicAlarmHumiTextboxList_lower.Count > 0))
            {
                // For example, uppers 70 and 90 with lower 75 give minUpper 70 <= maxLower 75, so
                // the box holding 70 is focused.
                var minUpper = DynamicAlarmHumiTextboxList_upper.Min(s => s.Value);
                var maxLower = DynamicAlarmHumiTextboxList_lower.Max(s => s.Value);
                if (minUpper <= maxLower)
                {
                    var illegalTextbox = DynamicAlarmHumiTextboxList_upper.Where(q => q.Value == minUpper).Select(q => q.Key).FirstOrDefault();
                    if (illegalTextbox != null)
                    {
                        Message.ShowInfo(T._("上限值必须高于下限值"));
                        illegalTextbox.Focus();
                        illegalTextbox.SelectAll();
                        return false;
                    }
                }
            }

            #endregion

            // True means no duplicates and every upper limit is above every lower limit, for
            // temperature and for humidity.
            return true;
        }

        /// <summary>
        /// 检验报警方向组合是否合理
        /// </summary>
        /// <param name="alarmDirectionList"></param>
        /// <returns></returns>
        private bool checkAlarmDirection(List<int> alarmDirectionList, string TorH)
        {
            // Counts how many times the direction changes between neighbouring entries in the
            // list.
            int times = 0;

            // Reads element 0 without checking, so the list must hold at least one entry. Both
            // callers ensure this with a Count guard.
            int standValue = alarmDirectionList[0];
            for (int i = 0; i < alarmDirectionList.Count; i++)
            {
                // On the first pass element 0 is compared with itself, so no change is counted.
                if (!(standValue == alarmDirectionList[i]))
                {
                    times += 1;
                }
                // A second change is rejected at once. For example, [0, 1, 0] changes at positions
                // 1 and 2, so the message names position 3.
                if (times >= 2)
                {
                    Message.ShowError(T._("报警方向不正确：") + TorH + (i + 1).ToString());
                    return false;
                }
                // Moving the reference to the current entry makes each comparison between
                // neighbours rather than against the first entry.
                standValue = alarmDirectionList[i];

                // 限制： 下-->上，有误
                if (i > 0 && alarmDirectionList[0] == 1 && alarmDirectionList[i] == 0)
                {
                    Message.ShowError(T._("报警方向不正确：") + TorH + (i + 1).ToString());
                    return false;
                }
            }

            // True means at most one change, and only from upper to lower.
            return true;
        }

    }

}
