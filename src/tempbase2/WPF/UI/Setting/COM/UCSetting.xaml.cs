/*
 * Edits a device's COMParameters in a WPF user control. The static GetParameters object must be
 * set before the control is constructed. LoadParameters then wraps it in a DeviceInfo for binding
 * and fills each combo box from its collections and current descriptions. On load, a one-second
 * timer advances the shown device clock, and Layout repacks the visible option controls into an
 * eight-column grid, guarded by the SetIsEnable flag that ParameterIsEnabledChanged also reads.
 * Save runs ValidateParameters, which copies the edited values back into Parameters, then
 * SaveParameters raises EShowSetParameters; export and import move the same settings through
 * encrypted .ecfg template files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using tempbase2.WPF.Data;
using System.IO;
using tempbase2.Consts;
using System.Text.RegularExpressions;
using System.Windows.Threading;
using tempbase2.Utils;
using tempbase2.Models;
using tempbase2.Forms.Setting.COM;

namespace tempbase2.WPF.UI.Setting.COM
{
    /// <summary>
    /// UCSetting.xaml 的交互逻辑
    /// </summary>
    public partial class UCSetting : UserControl
    {

        /// <summary>
        /// Field initializers run before this body, so Parameters already holds whatever
        /// GetParameters referenced at construction. When GetParameters is null, nothing is loaded
        /// and the interval change handler is never attached.
        /// </summary>
        public UCSetting()
        {
            InitializeComponent();
            // Set before LoadParameters so that, while combos are disabled there,
            // ParameterIsEnabledChanged still acts and collapses them with their labels.
            SetIsEnable = true;//设置布局EnabledChanged
            if (UCSetting.GetParameters != null)
            {
                this.LoadParameters(GetParameters);
                ucInterval.DateTimeChanged += UcInterval_DateTimeChanged;
            }
        }

        /// <summary>
        /// Shows the total recording span: the interval in seconds times one less than the device
        /// capacity. For an interval of 00:10:30 and a DevicerCapacityMax of 1001, (0·3600 + 10·60
        /// + 30) × 1000 = 630000 seconds, which Public.TimeToString formats into tbCycle.
        /// </summary>
        private void UcInterval_DateTimeChanged(DateTime obj)
        {
            int hour = Convert.ToInt32(obj.Hour);
            int minute = Convert.ToInt32(obj.Minute);
            int second = Convert.ToInt32(obj.Second);
            long val = (hour * 3600 + minute * 60 + second) * (UCSetting.GetParameters.DevicerCapacityMax - 1);
            tbCycle.Text = Public.TimeToString(val, false);
        }

        /// <summary>
        /// Builds a fresh list on every access; the first entry is the localized disable text,
        /// followed by the fixed labels 1M to 5M.
        /// </summary>
        private List<string> ShortendedList
        {
            get
            {
                List<string> lstShortended = new List<string>() { LangsRes.sDisable, "1M", "2M", "3M", "4M", "5M" };
                return lstShortended;
            }
        }

        /// <summary>
        /// Shared by every instance and read throughout the class, including the ModelValue checks
        /// in the layout and probe handlers; it must be assigned before the control is constructed.
        /// </summary>
        public static tempbase2.Models.COMParameters GetParameters;
        /// <summary>
        /// Raised by SaveParameters with the edited Parameters and 0 as its arguments.
        /// </summary>
        public event Action<tempbase2.Models.COMParameters, int> EShowSetParameters;

        //多语言资源实例
        LangsRes LangsRes = new LangsRes();
        /// <summary>
        /// Captures the static reference at construction time; reassigning GetParameters later does
        /// not change this field.
        /// </summary>
        tempbase2.Models.COMParameters Parameters = GetParameters;

        /// <summary>
        /// Binding source for the clock, serial number, description, interval, probe image,
        /// calibration and limit controls; created in LoadParameters.
        /// </summary>
        DeviceInfo DeviceInfo;

        /// <summary>
        /// A WinForms timer raises Tick on the thread that started it, so the tick handler can
        /// update the bound DeviceInfo directly.
        /// </summary>
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();//设置设备时间，定时器
        /// <summary>
        /// Value column width; the reduced layout in LoadParameters lowers it to 150, and Layout
        /// uses it as the column-1 width when the language is zh.
        /// </summary>
        int secondColWidth = 160;
        public static int ModelValue = 0;
        /// <summary>
        /// True from construction until Layout reaches its packing step or SaveParameters runs;
        /// while true, ParameterIsEnabledChanged hides disabled combos.
        /// </summary>
        bool SetIsEnable = true;

        /// <summary>
        /// cmbTempUnit's selected index is looked up in this list against Public.Sensor1Unit, so
        /// the order here is the order shown.
        /// </summary>
        List<string> tempUnitList = new List<string>() { "°C", "°F" };



        /// <summary>
        /// Binds the display controls to a new DeviceInfo, then fills each combo box from a
        /// collection on p and selects the entry matching p's current description. Availability
        /// flags on p set IsEnabled, which, with SetIsEnable still true, collapses unavailable
        /// combos before Layout packs the rest.
        /// </summary>
        private void LoadParameters(tempbase2.Models.COMParameters p)
        {

            // List.IndexOf returns -1 when the description is missing, and a SelectedIndex of -1
            // leaves the combo with no selection.
            Func<List<string>, string, int> getIndexf = (lst, s) =>
            {
                return lst.IndexOf(s);
            };
            DeviceInfo = new DeviceInfo(p);


            List<string> list_EnableDisable = new List<string>() { LangsRes.sDisable, LangsRes.sEnabled };


            tbDeviceTime.DataContext = DeviceInfo;
            tbSerialNumber.DataContext = DeviceInfo;
            tbTravelDesc.DataContext = DeviceInfo;
            ucInterval.DataContext = DeviceInfo;
            // The interval is held in seconds and converted to a DateTime for the time picker;
            // ucInterval.Seconds converts it back when saving.
            ucInterval.DateTimeValue = p.IntervalValue.SecondsToDateTime();
            probModeImage.DataContext = DeviceInfo;
            ucTempCailp.DataContext = DeviceInfo;
            ucHumiCailp.DataContext = DeviceInfo;
            tbTempUpper.DataContext = DeviceInfo;
            tbTempLower.DataContext = DeviceInfo;
            tbHumiUpper.DataContext = DeviceInfo;
            tbHumiLower.DataContext = DeviceInfo;
            tbTempCailpUnit.DataContext = DeviceInfo;
            tbHumiCailpUnit.DataContext = DeviceInfo;
            tbAlarmUpper1Unit.DataContext = DeviceInfo;
            tbAlarmLower1Unit.DataContext = DeviceInfo;
            tbAlarmUpper2Unit.DataContext = DeviceInfo;
            tbAlarmLower2Unit.DataContext = DeviceInfo;



            // The delay combo lists the keys of the shared delayTimeHours dictionary; the selected
            // key is turned back into its value in ValidateParameters and SaveTemplate.
            cmbStartDelayTime.ItemsSource = DataProvider.GetComboBoxItemsSource((Forms.Setting.COM.Base.delayTimeHours.Keys.Select(s => s).ToList()));
            cmbStartDelayTime.SelectedIndex = getIndexf(Forms.Setting.COM.Base.delayTimeHours.Keys.Select(s => s).ToList(), p.DelayTimeDSC);
            cmbButtonStop.ItemsSource = DataProvider.GetComboBoxItemsSource(p.EnableDisableCollection);
            cmbButtonStop.SelectedIndex = getIndexf(p.EnableDisableCollection, p.ButtonStopAllowDesc);
            cmbStorageMode.ItemsSource = DataProvider.GetComboBoxItemsSource(p.StroageModelCollection);
            cmbStorageMode.SelectedIndex = getIndexf(p.StroageModelCollection, p.StroageModelDesc);
            cmbStorageMode.IsEnabled = p.StroageModelAvailable;
            cmbTempUnit.ItemsSource = DataProvider.GetComboBoxItemsSource(tempUnitList);
            cmbTempUnit.SelectedIndex = getIndexf(tempUnitList, Public.Sensor1Unit);
            cmbProbeMode.ItemsSource = DataProvider.GetComboBoxItemsSource(p.SensorTypeTempCollection);
            cmbProbeMode.SelectedIndex = getIndexf(p.SensorTypeTempCollection, p.SensorTypeTempDesc);
            cmbProbeMode.IsEnabled = p.SensorSetAvailable;
            cmbKeyTone.ItemsSource = DataProvider.GetComboBoxItemsSource(p.EnableDisableCollection);
            cmbKeyTone.SelectedIndex = getIndexf(p.EnableDisableCollection, p.KeyToneAllowDesc);
            cmbKeyTone.IsEnabled = p.KeyToneAllowAvailable;
            cmbAlarmTone.ItemsSource = DataProvider.GetComboBoxItemsSource(p.AlarmToneAllowCollection);
            cmbAlarmTone.SelectedIndex = getIndexf(p.AlarmToneAllowCollection, p.AlarmToneAllowDesc);
            cmbAlarmTone.IsEnabled = p.AlarmToneAllowAvailable;
            cmbAlarmToneInertval.ItemsSource = DataProvider.GetComboBoxItemsSource(p.AlarmToneInervalCollection);
            cmbAlarmToneInertval.SelectedIndex = getIndexf(p.AlarmToneInervalCollection, p.AlarmToneInervalDesc);
            // The alarm interval is usable only when it is available and the alarm tone is neither
            // on its first entry (index 0) nor unselected (-1); CmbAlarmTone_SelectionChanged
            // keeps this rule up to date.
            cmbAlarmToneInertval.IsEnabled = p.AlarmToneInervalAvailable && cmbAlarmTone.SelectedIndex > 0;
            cmbDisplayTime.ItemsSource = DataProvider.GetComboBoxItemsSource(p.DisplayTimeCollection);
            cmbDisplayTime.SelectedIndex = getIndexf(p.DisplayTimeCollection, p.DisplayTimeDesc);
            cmbDisplayTime.IsEnabled = p.DispalyTimeAvailable;
            cmbIntervalShortened.ItemsSource = DataProvider.GetComboBoxItemsSource(p.EnableDisableCollection);
            cmbIntervalShortened.SelectedIndex = getIndexf(p.EnableDisableCollection, p.IntervalShortenedDesc);
            cmbIntervalShortened.IsEnabled = p.IntervalShortenedAvailable;

            //删除多余功能布局
            if (!(p.SensorSetAvailable) && (p.SensorTypeTempCollection.Count == 0))
            {
                //不显示传感器type,湿度处理单温湿度
                Grid.SetColumn(tbCailp1, 0);
                // When the device offers no sensor type choice, the calibration, key tone and
                // alarm tone controls are moved to fixed columns, the alarm tone pair to row 5,
                // and the probe mode controls are collapsed.
                Grid.SetColumn(ucTempCailp, 1);
                Grid.SetColumn(tbTempCailpUnit, 1);

                Grid.SetColumn(tbCailp2, 2);
                Grid.SetColumn(ucHumiCailp, 3);
                Grid.SetColumn(tbHumiCailpUnit, 3);

                Grid.SetColumn(lbKeyTone, 4);
                Grid.SetColumn(cmbKeyTone, 5);

                Grid.SetColumn(lbAlarmToneAllow, 6);
                Grid.SetColumn(cmbAlarmTone, 7);

                Grid.SetRow(lbAlarmToneAllow, 5);
                Grid.SetRow(cmbAlarmTone, 5);

                Grid.SetColumn(lbAlarmToneInerval, 0);
                Grid.SetColumn(cmbAlarmToneInertval, 1);



                // Narrower value column for this reduced layout; the widths and first alarm unit
                // margin below derive from it, for example a margin of 150 + 15 = 165.
                secondColWidth = 150;
                cmbProbeMode.Visibility = Visibility.Collapsed;
                lbProbeMode.Visibility = Visibility.Collapsed;
                // Row 7 is collapsed to zero height in this layout.
                gridControl.RowDefinitions[7].Height = new GridLength(0);
                cmbStorageMode.Width = tbTempUpper.Width = tbDeviceTime.Width = cmbStartDelayTime.Width = secondColWidth;
                tbCailp1.Margin = new Thickness(5, 0, 0, 0);
                lbAlarmToneInerval.Margin = new Thickness(5, 0, 0, 0);
                lbAlarmToneAllow.Margin = new Thickness(30, 0, 0, 0);
                tbAlarmUpper1Unit.Margin = new Thickness(secondColWidth + 15, 0, 0, 0);
                // Humidity limit and calibration controls stay enabled only for model values 41 to
                // 44; every other model gets them disabled here.
                if (UCSetting.GetParameters.ModelValue == 41 || UCSetting.GetParameters.ModelValue == 42 || UCSetting.GetParameters.ModelValue == 43 || UCSetting.GetParameters.ModelValue == 44)
                {
                    tbHumiUpper.IsEnabled = true;
                    tbHumiLower.IsEnabled = true;
                    ucHumiCailp.IsEnabled = true;
                }
                else
                {
                    tbHumiUpper.IsEnabled = false;
                    tbHumiLower.IsEnabled = false;
                    ucHumiCailp.IsEnabled = false;
                }
            }
            // The second sensor's limit labels are built from Public.Sensor2Name;
            // CmbProbeMode_SelectionChanged rebuilds them when the probe changes.
            tbUpper2.Text = T._("上限") + "(" + Public.Sensor2Name + ")";
            tbLower2.Text = T._("下限") + "(" + Public.Sensor2Name + ")";
        }



        /// <summary>
        /// Starts the clock and runs Layout, then calls the probe handler with a null sender so
        /// that probe-dependent enabling, labels and image are applied without resetting the
        /// calibration values.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            timer.Interval = 1000;
            // Each tick adds one second to the bound device time, so the shown clock keeps moving
            // between reads from the device.
            timer.Tick += new EventHandler((object s1, EventArgs e1) => DeviceInfo.DeviceTime = DeviceInfo.DeviceTime.AddSeconds(1));
            timer.Start();
            Layout();
            // Layout inside this handler returns at once because SetIsEnable is already false, but
            // its finally block still runs.
            CmbProbeMode_SelectionChanged(null, null);
        }

        /// <summary>
        /// Repacks the visible option controls of rows 3 to 6 left to right into columns 0 to 7,
        /// wrapping to the next row. It then removes the empty rows before the alarm section and
        /// sets widths and margins. The packing runs only while SetIsEnable is true; later calls
        /// skip to the finally block.
        /// </summary>
        private void Layout()
        {
            try
            {
                if (!SetIsEnable) return;

                // Saved because the packing loop sets every packed control's IsEnabled to true; it
                // is restored after the loop.
                bool isRH = ucHumiCailp.IsEnabled;
                bool isProMode = false;
                // row and col start one step before the first cell, so the first packed control
                // lands at row 3, column 0. The value width is secondColWidth for zh and 215
                // otherwise; the title width is 80 or 165.
                int row = 3, col = -1, colCount = 7, temp = 11, secTitle = T.CurrLang == "zh" ? secondColWidth : 215;
                double singleTitle = T.CurrLang == "zh" ? 80 : 165;
                // The probe image is shown only when the probe combo is visible and
                // CmbProbeMode_SelectionChanged has chosen an image file.
                var isImage = cmbProbeMode.Visibility == Visibility.Visible && DeviceInfo.ProbModeIamgeFile != null;
                List<UIElement> lstv = new List<UIElement>();



                // With an image, the probe label and combo are pinned to row 5, columns 0 and 1,
                // and the image to row 6, column 0; the packing loop skips these three and steers
                // around them.
                if (isImage)
                {
                    Grid.SetRow(lbProbeMode, 5);
                    Grid.SetColumn(lbProbeMode, 0);

                    Grid.SetRow(cmbProbeMode, 5);
                    Grid.SetColumn(cmbProbeMode, 1);


                    Grid.SetRow(probModeImage, 6);
                    Grid.SetColumn(probModeImage, 0);
                }

                //隐藏图标
                if (DeviceInfo.ProbModeIamgeFile == null)
                {
                    // Without a probe image, the image is collapsed and, if the grid still has its
                    // 11 rows, row 7 is given a fixed 45-unit height.
                    if (gridControl.RowDefinitions.Count == 11)
                        gridControl.RowDefinitions[7].Height = new GridLength(45);
                    probModeImage.Visibility = Visibility.Collapsed;
                    temp = gridControl.RowDefinitions.Count;
                }


                //布局计算
                foreach (UIElement c in gridControl.Children)
                {
                    var r = Grid.GetRow(c);
                    var cl = Grid.GetColumn(c);

                    {
                        //获取此区域控件，重新布局
                        if (r > 2 && r < 7)
                        {
                            if (c.Visibility == Visibility.Visible)
                            {
                                if (isImage && (c == lbProbeMode || c == cmbProbeMode || c == probModeImage))
                                {
                                }
                                else
                                {
                                    lstv.Add(c);
                                }
                            }
                        }

                        if (cl == 0 && r >= 3 && r <= 6)
                        {
                            if (c is TextBlock)
                            {
                                TextBlock tb = c as TextBlock;
                                tb.Margin = new Thickness(5, 0, 0, 0);
                            }
                        }
                    }
                }


                // Cleared before the loop so that the IsEnabled changes made below are ignored by
                // ParameterIsEnabledChanged and later calls to Layout do not repack.
                SetIsEnable = false;

                //仅绘制有效控件
                foreach (UIElement c in lstv)
                {
                    // After a calibration unit text block, the next control takes the same cell
                    // instead of advancing, since each unit is later moved onto its calibration
                    // control's cell. Otherwise the position advances: col runs 0 to 7, and after
                    // column 7 or beyond, the next control goes to column 0 of the next row.
                    if (!isProMode)
                    {
                        if (col >= colCount)
                        {
                            row++;
                            col = 0;
                        }
                        else col++;
                    }

                    // Steers around the pinned probe block: a control that would land at row 6,
                    // column 0 or 1, or at row 5, column 2 or later, moves two columns right. For
                    // example, row 6, column 0 becomes column 2; a shifted column past 7 wraps on
                    // the next step.
                    if (isImage && ((row == 5 && col >= 2) || (row == 6 && col < 2)))
                    { col += 2; }

                    Grid.SetRow(c, row);
                    Grid.SetColumn(c, col);
                    c.IsEnabled = true;
                    c.Visibility = Visibility.Visible;

                    if (c is TextBlock)
                    {
                        TextBlock tb = c as TextBlock;
                        string title = tb.Text;

                        // Titles in the first column sit 5 units from the edge; titles elsewhere
                        // get 30 units of space after the previous control.
                        if (col == 0)
                            tb.Margin = new Thickness(5, 0, 0, 0);
                        else tb.Margin = new Thickness(30, 0, 0, 0);

                    }

                    // Decides the step for the next control: true only right after tbTempCailpUnit
                    // or tbHumiCailpUnit has been placed.
                    isProMode = c == tbTempCailpUnit | c == tbHumiCailpUnit;
                }

                // With an image, the pinned image fills row 6, so the packed area is treated as
                // ending at row 7.
                if (isImage)
                {
                    row = 7;
                }

                // Rows between the last packed row and the alarm header are removed, and the
                // header and its limit row move up. For example, with the last packed row 4 and
                // lbAlarmSet on row 8, rows 5 to 7 are removed, the header goes to row 5 and the
                // limit controls to row 6.
                int almRow = Grid.GetRow(lbAlarmSet);
                if (almRow - row > 1)
                {
                    gridControl.RowDefinitions.RemoveRange(row + 1, almRow - row - 1);
                    Grid.SetRow(lbAlarmSet, row + 1);
                    almRow = Grid.GetRow(lbAlarmSet);
                    Grid.SetRow(tbUpper1, almRow + 1);
                    Grid.SetRow(tbTempUpper, almRow + 1);
                    Grid.SetRow(tbAlarmUpper1Unit, almRow + 1);
                    Grid.SetRow(tbLower1, almRow + 1);
                    Grid.SetRow(tbTempLower, almRow + 1);
                    Grid.SetRow(tbAlarmLower1Unit, almRow + 1);
                    Grid.SetRow(tbUpper2, almRow + 1);
                    Grid.SetRow(tbHumiUpper, almRow + 1);
                    Grid.SetRow(tbAlarmUpper2Unit, almRow + 1);
                    Grid.SetRow(tbLower2, almRow + 1);
                    Grid.SetRow(tbHumiLower, almRow + 1);
                    Grid.SetRow(tbAlarmLower2Unit, almRow + 1);
                }

                // The unit text blocks share their calibration control's cell and are pushed right
                // by a 165 margin so they sit after the control.
                int trow = Grid.GetRow(ucTempCailp);
                int tcol = Grid.GetColumn(ucTempCailp);

                int hrow = Grid.GetRow(ucHumiCailp);
                int hcol = Grid.GetColumn(ucHumiCailp);
                Grid.SetRow(tbTempCailpUnit, trow);
                Grid.SetColumn(tbTempCailpUnit, tcol);
                Grid.SetRow(tbHumiCailpUnit, hrow);
                Grid.SetColumn(tbHumiCailpUnit, hcol);
                tbTempCailpUnit.Margin = new Thickness(165, 0, 0, 0);
                tbHumiCailpUnit.Margin = new Thickness(165, 0, 0, 0);

                // Every combo box and text box in column 1 gets the language-dependent value
                // width.
                foreach (UIElement c in gridControl.Children)
                {
                    int r = Grid.GetRow(c);
                    int cl = Grid.GetColumn(c);
                    if (cl == 1)
                    {
                        if (c is ComboBox)
                        {
                            ComboBox cb = c as ComboBox;
                            cb.Width = secTitle;
                        }
                        if (c is TextBox)
                        {
                            TextBox tb = c as TextBox;
                            tb.Width = secTitle;
                        }
                    }
                }

                // Restores the humidity calibration state saved before packing.
                ucHumiCailp.IsEnabled = isRH;
                // Places the image so that its right edge falls at the title width plus the probe
                // combo's left margin and width, measured from the left of its column-0 cell.
                double left = singleTitle + cmbProbeMode.Margin.Left + cmbProbeMode.Width - probModeImage.Width;
                // The first alarm unit sits 15 units past the upper-limit box, whose width may
                // have changed above.
                tbAlarmUpper1Unit.Margin = new Thickness(tbTempUpper.Width + 15, 0, 0, 0);
                probModeImage.Margin = new Thickness(left, 0, 0, 0);
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // This block runs even when the packing was skipped. The alarm interval is
                // therefore hidden whenever it is unavailable, and its enabled state is recomputed
                // from the alarm tone on every call.
                if (!UCSetting.GetParameters.AlarmToneInervalAvailable)
                {
                    lbAlarmToneInerval.Visibility = Visibility.Collapsed;
                    cmbAlarmToneInertval.Visibility = Visibility.Collapsed;
                }
                CmbAlarmTone_SelectionChanged(null, null);
            }
        }


        /// <summary>
        /// Disables the whole control and hands Parameters to EShowSetParameters subscribers, then
        /// logs the model, serial number and both calibration values. It returns true whether or
        /// not anyone subscribed.
        /// </summary>
        public bool SaveParameters()
        {
            // Also stops ParameterIsEnabledChanged from hiding controls once the control is
            // disabled.
            SetIsEnable = false;
            this.IsEnabled = false;
            if (EShowSetParameters != null)
                EShowSetParameters(Parameters, 0);
            string msg = string.Format(T._("{0} 配置参数，序列号={1}，CT={2}，CH={3}"), Parameters.ModelDesc, Parameters.SerialNum, Parameters.RegulateTValue, Parameters.RegulateHValue);
            logger.Info(Actions.CONFIGURE_DEVICE, msg);
            return true;
        }

        /// <summary>
        /// Checks the alarm limits and reads the edited controls back into Parameters. It returns
        /// false at the first failed check, showing a message and focusing the field for every
        /// check except the description length. The serial number and description, assigned before
        /// the checks, stay changed on failure. Non-numeric limit text makes Convert.ToSingle
        /// throw, which BtnSave_Click catches.
        /// </summary>
        public bool ValidateParameters()
        {
            string sError = "";
            // A rejected serial number does not stop validation; only a valid edit is saved.
            if (DataProvider.SetCOMSerialNum(tbSerialNumber.Text, ModelValue, out sError))
            {
                Parameters.SerialNum = sError;
            }
            // A description over 100 characters fails without a message;
            // TbTravelDesc_PreviewTextInput stops typing at 99.
            if (this.tbTravelDesc.Text.Length > 100)
            {
                return false;
            }
            Parameters.TravelDesc = tbTravelDesc.Text.Trim();
            if (tbTempUpper.Text == string.Empty)
            {
                // Empty temperature limits are refused with a message and focus on the empty box.
                tempbase2.Utils.Message.ShowInfo(T._("报警值不可为空"));
                tbTempUpper.Focus();
                return false;
            }
            else if (tbTempLower.Text == string.Empty)
            {
                tempbase2.Utils.Message.ShowInfo(T._("报警值不可为空"));
                tbTempLower.Focus();
                return false;
            }
            // Upper and lower must differ by at least 0.5: 8.2 and 8.0 differ by 0.2 and are
            // rejected, while 8.5 and 8.0 pass.
            if ((Convert.ToSingle(tbTempUpper.Text) - Convert.ToSingle(tbTempLower.Text)) < 0.5)
            {
                tempbase2.Utils.Message.ShowInfo(LangsRes.sTempUpper + T._("必须高于") + LangsRes.sTempLower);
                tbTempUpper.Focus();
                return false;
            }

            // Temperature bounds are exclusive: an upper limit equal to AlarmRangeMaxTemp fails,
            // and the message quotes max − 1. The lower limit likewise must exceed
            // AlarmRangeMinTemp, and the message quotes min + 1.
            if (Convert.ToSingle(tbTempUpper.Text) >= Parameters.AlarmRangeMaxTemp)
            {
                tempbase2.Utils.Message.ShowInfo(T._("温度上限值不能超过") + (Parameters.AlarmRangeMaxTemp - 1).ToString() + Public.Sensor1Unit);
                tbTempUpper.Focus();
                return false;
            }
            else if (Convert.ToSingle(tbTempLower.Text) <= Parameters.AlarmRangeMinTemp)
            {
                tempbase2.Utils.Message.ShowInfo(T._("温度下限值不能低于") + (Parameters.AlarmRangeMinTemp + 1).ToString() + Public.Sensor1Unit);
                tbTempLower.Focus();
                return false;
            }

            // The second sensor's limits are checked and stored only when its alarm is available;
            // otherwise its stored limits and calibration are left as they were.
            if (Parameters.Sensor2AlarmAviable)
            {
                if (tbHumiUpper.Text == string.Empty)
                {
                    tempbase2.Utils.Message.ShowInfo(T._("报警值不可为空"));
                    tbHumiUpper.Focus();
                    return false;
                }
                else if (tbHumiLower.Text == string.Empty)
                {
                    tempbase2.Utils.Message.ShowInfo(T._("报警值不可为空"));
                    tbHumiLower.Focus();
                    return false;
                }
                if ((Convert.ToSingle(tbHumiUpper.Text) - Convert.ToSingle(tbHumiLower.Text)) < 0.5)
                {
                    tempbase2.Utils.Message.ShowInfo(LangsRes.sHumiUpper + T._("必须高于") + LangsRes.sHumiLower);
                    tbHumiUpper.Focus();
                    return false;
                }

                // Unlike the temperature bounds, the humidity bounds are inclusive: a value equal
                // to AlarmRangeMaxHumi or AlarmRangeMinHumi passes.
                if (Convert.ToSingle(tbHumiUpper.Text) > Parameters.AlarmRangeMaxHumi)
                {
                    tempbase2.Utils.Message.ShowInfo(T._("湿度上限值不能超过") + Parameters.AlarmRangeMaxHumi.ToString() + Public.Sensor2Unit);
                    tbHumiUpper.Focus();
                    return false;
                }
                else if (Convert.ToSingle(tbHumiLower.Text) < Parameters.AlarmRangeMinHumi)
                {
                    tempbase2.Utils.Message.ShowInfo(T._("湿度下限值不能低于") + Parameters.AlarmRangeMinHumi.ToString() + Public.Sensor2Unit);
                    tbHumiLower.Focus();
                    return false;
                }
                
                // The typed values pass through TempValueFToC with the second sensor's unit value
                // before storing, the same way the temperature limits are stored below.
                Parameters.UpperLimitHumiValue[0] = Public.TempValueFToC(Convert.ToSingle(tbHumiUpper.Text), Parameters.Sensor2HumiUnitVAL);
                Parameters.LowerLimitHumiValue[0] = Public.TempValueFToC(Convert.ToSingle(tbHumiLower.Text), Parameters.Sensor2HumiUnitVAL);
                Parameters.SetRegulateHValue(Convert.ToSingle(ucHumiCailp.Value));
            }
            

            // The combo selections are applied through Set methods that take their displayed text.
            Parameters.SetTempUnit(cmbTempUnit.Text);
            Parameters.IntervalValue = ucInterval.Seconds;

            // A delay text that is not a key of delayTimeHours leaves value at 0, so the delay is
            // stored as 0.
            Forms.Setting.COM.Base.delayTimeHours.TryGetValue(cmbStartDelayTime.Text, out int value);
            Parameters.DelayTimeValue = value;

            Parameters.SetButtonStopAllow(cmbButtonStop.Text);
            Parameters.SetKeyToneAllow(cmbKeyTone.Text);
            Parameters.SetAlarmToneAllow(cmbAlarmTone.Text);
            Parameters.SetAlarmToneInerval(cmbAlarmToneInertval.Text);
            Parameters.SetStorageModel(cmbStorageMode.Text);
            Parameters.SetSensorType(cmbProbeMode.Text);

            Parameters.SetDisplayTime(cmbDisplayTime.Text);
            Parameters.SetIntervalShortened(cmbIntervalShortened.Text);
            // Temperature limits are stored after conversion by TempValueFToC with the sensor's
            // temperature unit value.
            Parameters.UpperLimitTempValue[0] = Public.TempValueFToC(Convert.ToSingle(tbTempUpper.Text), Parameters.SensorTempUnitVAL);
            Parameters.LowerLimitTempValue[0] = Public.TempValueFToC(Convert.ToSingle(tbTempLower.Text), Parameters.SensorTempUnitVAL);
            Parameters.SetRegulateTValue(Convert.ToSingle(ucTempCailp.Value));
            
            return true;
        }

        /// <summary>
        /// Fills a COMParameters from the current controls for export, with protocol mode 0,
        /// interval type 1 and the connected device's model value. Limits are stored as typed,
        /// without conversion. An empty limit box is stored as the matching Unsed value from Public
        /// so that AssignmentFromTemplate can show it as empty. It always returns true.
        /// </summary>
        private bool SaveTemplate(ref tempbase2.Models.COMParameters comTemplate)
        {
            comTemplate.DeviceProtocolMode = 0;
            comTemplate.IntervalType = 1;
            comTemplate.ModelValue = UCSetting.GetParameters.ModelValue;
            comTemplate.IntervalValue = ucInterval.Seconds;
            comTemplate.TravelDesc = tbTravelDesc.Text;

            Forms.Setting.COM.Base.delayTimeHours.TryGetValue(cmbStartDelayTime.Text, out int value);
            comTemplate.DelayTimeValue = value;

            comTemplate.SetKeyToneAllow(cmbKeyTone.Text);
            comTemplate.SetStorageModel(cmbStorageMode.Text);
            comTemplate.SetSensorType(cmbProbeMode.Text);
            // The probe is stored both by its text and by its index; import restores it from the
            // index.
            comTemplate.SensorTypeValue = cmbProbeMode.SelectedIndex;
            comTemplate.SetAlarmToneAllow(cmbAlarmTone.Text);
            comTemplate.SetAlarmToneInerval(cmbAlarmToneInertval.Text);
            comTemplate.SetDisplayTime(cmbDisplayTime.Text);
            comTemplate.SetButtonStopAllow(cmbButtonStop.Text);
            comTemplate.SetTempUnit(cmbTempUnit.Text);

            comTemplate.SetIntervalShortened(cmbIntervalShortened.Text);
            comTemplate.RegulateTValue = Convert.ToSingle(ucTempCailp.Value);
            comTemplate.RegulateHValue = Convert.ToSingle(ucHumiCailp.Value);

            if (tbTempUpper.Text == string.Empty)
                comTemplate.UpperLimitTempValue[0] = Public.UnsedUpperSensor1(comTemplate);
            else
                comTemplate.UpperLimitTempValue[0] = Convert.ToSingle(tbTempUpper.Text);

            if (tbTempLower.Text == string.Empty)
                comTemplate.LowerLimitTempValue[0] = Public.UnsedLowerSensor1(comTemplate);
            else
                comTemplate.LowerLimitTempValue[0] = Convert.ToSingle(tbTempLower.Text);

            if (tbHumiUpper.Text == string.Empty)
                comTemplate.UpperLimitHumiValue[0] = Public.UnsedUpperSensor2(comTemplate);
            else
                comTemplate.UpperLimitHumiValue[0] = Convert.ToSingle(tbHumiUpper.Text);

            if (tbHumiLower.Text == string.Empty)
                comTemplate.LowerLimitHumiValue[0] = Public.UnsedLowerSensor2(comTemplate);
            else
                comTemplate.LowerLimitHumiValue[0] = Convert.ToSingle(tbHumiLower.Text);

            return true;
        }

        /// <summary>
        /// Copies a template's values into the controls for the user to review; nothing reaches
        /// Parameters until Save validates them. Any exception makes it return false, leaving the
        /// controls set so far changed.
        /// </summary>
        private bool AssignmentFromTemplate(tempbase2.Models.COMParameters comTemplate)
        {
            try
            {
                tbTravelDesc.Text = comTemplate.TravelDesc;

                ucInterval.SetDateTime = comTemplate.IntervalValue.SecondsToDateTime();

                cmbKeyTone.Text = comTemplate.KeyToneAllowDesc;
                cmbStorageMode.Text = comTemplate.StroageModelDesc;
                cmbProbeMode.SelectedIndex = comTemplate.SensorTypeValue;
                cmbStartDelayTime.Text = comTemplate.DelayTimeDSC;
                cmbAlarmTone.Text = comTemplate.AlarmToneAllowDesc;
                cmbAlarmToneInertval.Text = comTemplate.AlarmToneInervalDesc;
                cmbDisplayTime.Text = comTemplate.DisplayTimeDesc;
                cmbButtonStop.Text = comTemplate.ButtonStopAllowDesc;


                // The temperature unit is not taken from the template; the combo is set to the
                // current Public.Sensor1Unit.
                cmbTempUnit.Text = Public.Sensor1Unit;



                cmbIntervalShortened.Text = comTemplate.IntervalShortenedDesc;




                // A limit equal to either the upper or the lower unused value for its sensor is
                // shown as an empty box, mirroring how SaveTemplate stores empty boxes.
                if ((comTemplate.UpperLimitTempValue[0] == Public.UnsedUpperSensor1(comTemplate)) || (comTemplate.UpperLimitTempValue[0] == Public.UnsedLowerSensor1(comTemplate)))
                {
                    tbTempUpper.Text = "";
                }
                else
                {
                    tbTempUpper.Text = comTemplate.UpperLimitTempValue[0].ToString(Default.OneDecimalPoint);
                }

                if ((comTemplate.LowerLimitTempValue[0] == Public.UnsedUpperSensor1(comTemplate)) || (comTemplate.LowerLimitTempValue[0] == Public.UnsedLowerSensor1(comTemplate)))
                {
                    tbTempLower.Text = "";
                }
                else
                {
                    tbTempLower.Text = comTemplate.LowerLimitTempValue[0].ToString(Default.OneDecimalPoint);
                }
                ucTempCailp.Value = comTemplate.RegulateTValue;

                if ((comTemplate.UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(comTemplate)) || (comTemplate.UpperLimitHumiValue[0] == Public.UnsedLowerSensor2(comTemplate)))
                {
                    tbHumiUpper.Text = "";
                }
                else
                {
                    tbHumiUpper.Text = comTemplate.UpperLimitHumiValue[0].ToString(Default.OneDecimalPoint);
                }

                if ((comTemplate.LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(comTemplate)) || (comTemplate.LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(comTemplate)))
                {
                    tbHumiLower.Text = "";
                }
                else
                {
                    tbHumiLower.Text = comTemplate.LowerLimitHumiValue[0].ToString(Default.OneDecimalPoint);
                }
                ucHumiCailp.Value = comTemplate.RegulateHValue;


                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Validation failures return false with their own messages; exceptions, such as
        /// non-numeric text in a limit box, are shown as an error instead.
        /// </summary>
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.ValidateParameters())
                {
                    this.SaveParameters();
                }
            }
            catch (Exception ex)
            {
                tempbase2.Utils.Message.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Builds a template from the controls before asking for a file. It then writes the XML
        /// from ParameterTemplate.CreateXML, passed through TextEncrypt with "ecfg", as the whole
        /// file content. Cancelling the dialog writes nothing.
        /// </summary>
        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            var cfg = new tempbase2.Utils.ParameterTemplate();
            tempbase2.Models.COMParameters comTemplate = new tempbase2.Models.COMParameters();
            this.SaveTemplate(ref comTemplate);
            var fbd = new System.Windows.Forms.SaveFileDialog();
            fbd.Filter = "File(*.ecfg)|*.ecfg";
            if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string paraStr = cfg.CreateXML(comTemplate);
                string encStr = cfg.TextEncrypt(paraStr, "ecfg");
                // File.CreateText overwrites any existing file of that name.
                StreamWriter sw = File.CreateText(fbd.FileName);
                sw.Write(encStr);
                sw.Flush();
                sw.Close();
                tempbase2.Utils.Message.ShowInfo(T._("导出成功"));
                logger.Info(Actions.CONFIGURE_DEVICE, "导出模板成功");
            }
        }

        /// <summary>
        /// Decodes the chosen .ecfg file and applies it only when its model value matches the
        /// connected device's. A null decode result, a different model, or a failure while applying
        /// all show the same failure message and log entry.
        /// </summary>
        private void BtnImport_Click(object sender, RoutedEventArgs e)
        {

            var fbd = new System.Windows.Forms.OpenFileDialog();
            fbd.Filter = "File(*.ecfg)|*.ecfg";
            tempbase2.Models.COMParameters comTemplate = new tempbase2.Models.COMParameters();
            if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                comTemplate = DataProvider.COMDecodeEcfg(fbd.FileName);
                if (comTemplate != null)
                {
                    if (comTemplate.ModelValue == UCSetting.GetParameters.ModelValue)
                    {
                        if (this.AssignmentFromTemplate(comTemplate))
                        {
                            tempbase2.Utils.Message.ShowInfo(T._("导入模板成功"));
                            logger.Info(Actions.CONFIGURE_DEVICE, "导入模板成功");
                        }
                        else
                        {
                            tempbase2.Utils.Message.ShowInfo(T._("导入模板失败"));
                            logger.Info(Actions.CONFIGURE_DEVICE, "导入模板失败");
                        }
                    }
                    else
                    {
                        tempbase2.Utils.Message.ShowInfo(T._("导入模板失败"));
                        logger.Info(Actions.CONFIGURE_DEVICE, "导入模板失败");
                    }
                }
                else
                {
                    tempbase2.Utils.Message.ShowInfo(T._("导入模板失败"));
                    logger.Info(Actions.CONFIGURE_DEVICE, "导入模板失败");
                }
            }
        }




        /// <summary>
        /// With a ComboxItem selected, its Name becomes the unit of both Parameters and the bound
        /// DeviceInfo; otherwise only Parameters is updated, from the combo text.
        /// </summary>
        private void CmbTempUnit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var item = cmbTempUnit.SelectedItem as tempbase2.WPF.Data.ComBoxItemSource.ComboxItem;
            if (item == null) Parameters.SetTempUnit(cmbTempUnit.Text);
            else
            {
                Parameters.SetTempUnit(item.Name);
                DeviceInfo.TempUnit = item.Name;
                DeviceInfo.HumiUnit = Public.Sensor2Unit;
            }
        }

        /// <summary>
        /// Index 0 is the first entry of the alarm tone collection and -1 means no selection; in
        /// either case, or when the interval is unavailable, the interval combo is disabled.
        /// </summary>
        private void CmbAlarmTone_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            cmbAlarmToneInertval.IsEnabled = cmbAlarmTone.SelectedIndex > 0 && UCSetting.GetParameters.AlarmToneInervalAvailable;
        }

        /// <summary>
        /// Applies the selected probe type. It picks the probe image, plus the humidity controls'
        /// enabled state and calibration range, by model value. It stores the type in Parameters,
        /// copies the resulting sensor names and units into Public and relabels the calibration and
        /// limit titles. It then calls Layout, which after its first run only refreshes the alarm
        /// interval state.
        /// </summary>
        private void CmbProbeMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                int imgSpaceWidth = 0;
                var item = cmbProbeMode.SelectedItem as tempbase2.WPF.Data.ComBoxItemSource.ComboxItem;
                if (item == null) return;
                // For model values 61 to 63, three named probe options each set an image file and
                // enable the second-sensor controls; any other option clears the image and leaves
                // the enabled state as it was.
                if (UCSetting.GetParameters.ModelValue == 62 || UCSetting.GetParameters.ModelValue == 61 || UCSetting.GetParameters.ModelValue == 63)
                {
                    // The T+H option: image sensor1.jpg, an image 12 units narrower outside zh,
                    // and second-sensor calibration from -20 to 20 in steps of 1.
                    if (item.Name == T._("温度+湿度(双传感器T+H)"))
                    {
                        imgSpaceWidth = 12;
                        DeviceInfo.ProbModeIamgeFile = Environment.CurrentDirectory + @"\images\icons\sensor1.jpg";
                        ucHumiCailp.IsEnabled = true;
                        tbHumiUpper.IsEnabled = true;
                        tbHumiLower.IsEnabled = true;
                        ucHumiCailp.CalibrationRangMaxValue = 20;
                        ucHumiCailp.CalibrationRangMinValue = -20;
                        ucHumiCailp.CalibrationIncremnt = 1;
                    }
                    else if (item.Name == T._("双温度(双传感器T+T)"))
                    {
                        // The T+T option uses the same image at full width but a finer
                        // calibration, from -5 to 5 in steps of 0.1.
                        imgSpaceWidth = 0;
                        DeviceInfo.ProbModeIamgeFile = Environment.CurrentDirectory + @"\images\icons\sensor1.jpg";
                        ucHumiCailp.IsEnabled = true;
                        tbHumiUpper.IsEnabled = true;
                        tbHumiLower.IsEnabled = true;
                        ucHumiCailp.CalibrationRangMaxValue = 5;
                        ucHumiCailp.CalibrationRangMinValue = -5;
                        ucHumiCailp.CalibrationIncremnt = 0.1;
                    }
                    else if (item.Name == T._("温度+湿度(单传感器H)"))
                    {
                        // The single-sensor H option uses sensor2.jpg with the same ±20, step-1
                        // range and narrower image as T+H.
                        imgSpaceWidth = 12;
                        DeviceInfo.ProbModeIamgeFile = Environment.CurrentDirectory + @"\images\icons\sensor2.jpg";
                        ucHumiCailp.IsEnabled = true;
                        tbHumiUpper.IsEnabled = true;
                        tbHumiLower.IsEnabled = true;
                        ucHumiCailp.CalibrationRangMaxValue = 20;
                        ucHumiCailp.CalibrationRangMinValue = -20;
                        ucHumiCailp.CalibrationIncremnt = 1;
                    }
                    else
                    {
                        DeviceInfo.ProbModeIamgeFile = null;
                    }
                }
                else
                {
                    // For every other model no image is shown; model values 41 to 44 enable the
                    // second-sensor controls with a ±20, step-1 calibration, and all other models
                    // disable them.
                    DeviceInfo.ProbModeIamgeFile = null;
                    if (UCSetting.GetParameters.ModelValue == 41 || UCSetting.GetParameters.ModelValue == 42
                        || UCSetting.GetParameters.ModelValue == 43 || UCSetting.GetParameters.ModelValue == 44)
                    {
                        tbHumiUpper.IsEnabled = true;
                        tbHumiLower.IsEnabled = true;
                        ucHumiCailp.IsEnabled = true;
                        ucHumiCailp.CalibrationRangMaxValue = 20;
                        ucHumiCailp.CalibrationRangMinValue = -20;
                        ucHumiCailp.CalibrationIncremnt = 1;
                    }
                    else
                    {
                        tbHumiUpper.IsEnabled = false;
                        tbHumiLower.IsEnabled = false;
                        ucHumiCailp.IsEnabled = false;
                    }

                    // Model 80 overrides that choice by option: the option matching this
                    // translated label disables the second-sensor controls, and any other option
                    // enables them with a ±20, step-1 range.
                    if (UCSetting.GetParameters.ModelValue == 80)
                    {
                        if (item.Name == T._("内置温度"))
                        {
                            tbHumiUpper.IsEnabled = false;
                            tbHumiLower.IsEnabled = false;
                            ucHumiCailp.IsEnabled = false;
                        }
                        else
                        {
                            tbHumiUpper.IsEnabled = true;
                            tbHumiLower.IsEnabled = true;
                            ucHumiCailp.IsEnabled = true;
                            ucHumiCailp.CalibrationRangMaxValue = 20;
                            ucHumiCailp.CalibrationRangMinValue = -20;
                            ucHumiCailp.CalibrationIncremnt = 1;

                        }
                    }
                }



                // Parameters derives the sensor names and units from the type, so Public is
                // updated only after SetSensorType.
                Parameters.SetSensorType(item.Name);
                Public.Sensor1Name = Parameters.Sensor1TempName;
                Public.Sensor2Name = Parameters.Sensor2HumiName;
                Public.Sensor1Unit = Parameters.Sensor1TempUnitDesc;
                Public.Sensor2Unit = Parameters.Sensor2HumiUnitDesc;
                tbCailp1.Text = T._("校正") + "(" + Public.Sensor1Name + ")";
                tbUpper1.Text = T._("上限") + "(" + Public.Sensor1Name + ")";
                tbLower1.Text = T._("下限") + "(" + Public.Sensor1Name + ")";
                tbCailp2.Text = T._("校正") + "(" + Public.Sensor2Name + ")";
                tbUpper2.Text = T._("上限") + "(" + Public.Sensor2Name + ")";
                tbLower2.Text = T._("下限") + "(" + Public.Sensor2Name + ")";

                DeviceInfo.TempUnit = Public.Sensor1Unit;
                DeviceInfo.HumiUnit = Public.Sensor2Unit;
                // Only a real user selection resets both calibration values to 0; the call from
                // UserControl_Loaded passes a null sender and keeps the loaded values.
                if (sender != null)
                    ucTempCailp.Value = ucHumiCailp.Value = 0;
                // The conditional binds after the subtraction: zh gives 245, and other languages
                // give 400 − imgSpaceWidth, for example 388 for the T+H option.
                probModeImage.Width = T.CurrLang == "zh" ? 245 : 400 - imgSpaceWidth;
                Layout();
            }
            catch (Exception ex)
            {
                tempbase2.Utils.Message.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Stops input once the description holds 99 characters. Input whose last character lies in
        /// U+4E00 to U+9FBB is rejected; if the box already contains that same text, every
        /// occurrence is removed and the caret moves to the end.
        /// </summary>
        private void TbTravelDesc_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                if (tb != null)
                {
                    if (tb.Text.Length >= 99)
                    {
                        e.Handled = true;

                        return;
                    }
                    else if (Regex.IsMatch(e.Text, @"[\u4e00-\u9fbb]+$"))
                    {
                        if (tb.Text.Contains(e.Text))
                        {
                            tb.Text = tb.Text.Replace(e.Text, "");
                            tb.Select(tb.Text.Length, 0); //光标移动位置
                        }

                        e.Handled = true;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Reformats a non-empty value with ToStringEx(1) when the mouse leaves. Empty text is left
        /// alone, and text that does not parse as a double stays unchanged because the exception is
        /// swallowed.
        /// </summary>
        private void AlarmValueMouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                if (tb != null)
                {
                    if (tb.Text == "")
                    {
                    }
                    else
                    {
                        tb.Text = Convert.ToDouble(tb.Text).ToStringEx(1);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Same reformatting as AlarmValueMouseLeave, run when the box loses focus.
        /// </summary>
        private void AlarmValueLostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                if (tb != null)
                {
                    if (tb.Text == "")
                    {
                    }
                    else
                    {
                        tb.Text = Convert.ToDouble(tb.Text).ToStringEx(1);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Rejects input ending in a character from U+4E00 to U+9FBB and removes any occurrence of
        /// it already in the box, as TbTravelDesc_PreviewTextInput does, but without the length
        /// limit.
        /// </summary>
        private void TbTempUpper_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                if (Regex.IsMatch(e.Text, @"[\u4e00-\u9fbb]+$"))
                {
                    if (tb.Text.Contains(e.Text))
                    {
                        tb.Text = tb.Text.Replace(e.Text, "");
                        tb.Select(tb.Text.Length, 0); //光标移动位置
                    }

                    e.Handled = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Allows only digits, one leading minus and one decimal point. Both the main and keypad
        /// minus and point keys are accepted. An empty box becomes "0." so a number comes
        /// before the point.
        /// </summary>
        private void TbTempUpper_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace always passes through.
                if (e.Key == Key.Back)
                    return;
                TextBox tb = sender as TextBox;
                // Names of digit keys end in a digit, such as D5 or NumPad5, so the pattern lets
                // them through; other keys go on to the minus and point checks.
                string keyValue = e.Key.ToString();
                if (!Regex.IsMatch(keyValue, @"[0-9]+$"))
                {
                    if ((e.Key != Key.Subtract) && (e.Key != Key.OemMinus) && (e.Key != Key.Decimal) && (e.Key != Key.OemPeriod))
                    {
                        e.Handled = true;
                        return;
                    }
                    if (e.Key == Key.Decimal || e.Key == Key.OemPeriod)
                    {
                        // sl is the first Length − SelectionLength characters of the text, not the
                        // selection itself. With "-1.5" fully selected, it is empty, so a point is
                        // accepted because it replaces the text.
                        string sl = tb.Text.Substring(0, tb.Text.Length - tb.SelectionLength);
                        if (sl.Contains("."))
                        {
                            e.Handled = true;
                            return;
                        }
                        if (tb.Text == "")
                        {
                            tb.Text = "0.";
                        }
                    }
                    // A minus is accepted only when sl is empty, as for an empty box or a fully
                    // selected one; "12" with nothing selected rejects it.
                    if (e.Key == Key.Subtract || e.Key == Key.OemMinus)
                    {
                        string sl = tb.Text.Substring(0, tb.Text.Length - tb.SelectionLength);
                        if (sl.Contains("-"))
                        {
                            e.Handled = true;
                            return;
                        }
                        else if (sl != "")
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Cleans up each insertion. A minus anywhere but the first position, or any space, causes
        /// the inserted text to be removed; a lone "." or "-." gets a leading 0; and only one digit
        /// is kept after the point. The caret then moves to the end.
        /// </summary>
        private void TbTempUpper_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                if (tb != null)
                {
                    TextChange[] chg = new TextChange[e.Changes.Count];
                    e.Changes.CopyTo(chg, 0);
                    int offset = chg[0].Offset;
                    if (chg[0].AddedLength > 0)
                    {
                        //需求为只能在开头输入-，不能中途输入-。
                        if (tb.Text.IndexOfAny(new char[] { ' ', '-' }) != -1)
                        {
                            // Example: typing "-" after "12" gives "12-", where the minus is at
                            // index 2, so the one inserted character at offset 2 is removed,
                            // leaving "12".
                            if (tb.Text.IndexOf('-') != 0) tb.Text = tb.Text.Remove(offset, chg[0].AddedLength);
                        }

                        //输入“.”在结果中补齐
                        if (tb.Text == ".")
                            tb.Text = "0.";
                        if (tb.Text == "-.")
                            tb.Text = "-0.";
                        //控制小数点后保留一个数字
                        if (tb.Text.Contains("."))
                        {
                            // Example: "3.14" has its point at index 1 and length 4; 4 − 1 = 3 >
                            // 2, so Remove(3) leaves "3.1".
                            int index = tb.Text.IndexOf(".");
                            if (tb.Text.Length - index > 2)
                            {
                                tb.Text = tb.Text.Remove(index + 2);
                            }
                        }
                    }
                }
                tb.Select(tb.Text.Length, 0);
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Acts only while SetIsEnable is true, before Layout packs the grid. A disabled combo is
        /// collapsed together with the TextBlock that DataProvider.GetTextBlock finds one column to
        /// its left in the same row, so Layout skips both. An enabled combo is shown.
        /// </summary>
        private void ParameterIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!SetIsEnable) return;
            if (sender is ComboBox)
            {
                ComboBox cb = sender as ComboBox;
                if (cb.IsEnabled)
                {
                    cb.Visibility = Visibility.Visible;
                }
                else
                {
                    cb.Visibility = Visibility.Collapsed;
                    int col = Grid.GetColumn(cb);
                    int row = Grid.GetRow(cb);
                    TextBlock tbName = DataProvider.GetTextBlock(gridControl, col - 1, row);
                    if (tbName != null)
                    {
                        tbName.Visibility = Visibility.Collapsed;
                    }
                }
                // The probe image follows the probe combo's visibility.
                if (cb == cmbProbeMode)
                {
                    probModeImage.Visibility = cb.Visibility;
                }
                // The alarm interval pair follows the alarm tone combo, but stays collapsed
                // whenever the interval is unavailable.
                if (cb == cmbAlarmTone)
                {
                    if (!UCSetting.GetParameters.AlarmToneInervalAvailable)
                    {
                        cmbAlarmToneInertval.Visibility = Visibility.Collapsed;
                        lbAlarmToneInerval.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        cmbAlarmToneInertval.Visibility = cb.Visibility;
                        lbAlarmToneInerval.Visibility = cb.Visibility;
                    }
                }

            }
            else if (sender is tempbase2.WPF.Controls.UCNumericUpDown)
            {
            }
        }

        /// <summary>
        /// Keeps the button grid's first column as wide as the first two columns of the control
        /// grid combined, so the buttons line up with the title and value columns.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                gridButton.ColumnDefinitions[0].Width = new GridLength(gridControl.ColumnDefinitions[0].ActualWidth + gridControl.ColumnDefinitions[1].ActualWidth);
            }
            catch (Exception ex)
            {
            }
        }
    }
}
