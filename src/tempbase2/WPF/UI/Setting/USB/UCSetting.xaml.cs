/*
 * Shows the device settings of a USB logger and writes the user's edits back to a parameter
 * object. The constructor reads the static GetParameters and fills the controls: some get a
 * DeviceInfo built from it as their DataContext, and the combo boxes and time pickers are assigned
 * directly. On Loaded, Layout packs the remaining visible settings into the grid. Event handlers
 * keep dependent controls consistent: start mode, interval versus cycle recording, alarm groups
 * and input filters. BtnSave_Click runs ValidateParameters, which copies the controls into
 * Parameters, and only on success SaveParameters, which raises EShowSetParameters. Templates go
 * out through SaveTemplate into an encrypted .ecfg file and come back through
 * AssignmentFromTemplate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using tempbase2.WPF.Controls;
using tempbase2.WPF.Data;
using static tempbase2.WPF.Data.ComBoxItemSource;
using tempbase2.Models;
using tempbase2.Utils;
using tempbase2.WPF.UI;
using NGettext;
using Catalog = NGettext.Catalog;
using DataProvider = tempbase2.WPF.Data.DataProvider;
using tempbase2.Consts;

namespace tempbase2.WPF.UI.Setting.USB
{
    /// <summary>
    /// UCSetting.xaml 的交互逻辑
    /// </summary>
    public partial class UCSetting : UserControl
    {
        /// <summary>
        /// Supplies the localized option texts (sDisable, sEnabled, sSingle, sBuild_In,
        /// sBuild_Out). Combo box texts and selected item names are compared against these strings,
        /// so a selection only matches when the list entries use the same texts.
        /// </summary>
        private LangsRes LangsRes = new LangsRes();
        /// <summary>
        /// Takes the object GetParameters refers to when the control is constructed, so edits made
        /// by ValidateParameters land on that same object. Later assigning a different object to
        /// GetParameters does not change this field.
        /// </summary>
        private USBParameters Parameters = GetParameters;
        /// <summary>
        /// Static, so every instance shares the DeviceInfo most recently built by LoadParameters.
        /// Layout and CmbTempUnit_SelectionChanged read it. It stays unset (or keeps an older
        /// value) if LoadParameters returns early.
        /// </summary>
        public static DeviceInfo DeviceInfo;
        /// <summary>
        /// Keeps the alarm grid's row definitions 7 and 8 after they are removed, so that
        /// GSP8ALayout can add them back when the external probe is chosen.
        /// </summary>
        private List<RowDefinition> HiddeRowDefinitions = new List<RowDefinition>();
        /// <summary>
        /// The two temperature unit entries. The combo box index follows this list order, and
        /// LoadParameters selects the entry equal to Public.Sensor1Unit; if none matches, IndexOf
        /// gives -1 and nothing is selected.
        /// </summary>
        private List<string> tempUnitList = new List<string>()
        {
            "°C",
            "°F"
        };
        /// <summary>
        /// Recording interval for cycle mode, in 10-second units, set by RecordCycle;
        /// ValidateParameters multiplies it by 10, so a value of 6 becomes a 60-second interval.
        /// </summary>
        private int provisionalInterval;
        /// <summary>
        /// Number of points recorded in cycle mode, set by RecordCycle together with
        /// provisionalInterval. ValidateParameters uses it as DeviceCapacityActual when rbtnCycle
        /// is checked.
        /// </summary>
        private int provisionalCapacity;
        /// <summary>
        /// True while the constructor and Layout run. In that phase ParameterIsEnabledChanged
        /// collapses disabled controls and CmbAlarmTone_SelectionChanged does nothing. Layout and
        /// SaveParameters set it to false, so later enable changes no longer alter visibility.
        /// </summary>
        private bool SetIsEnable = true;
        /// <summary>
        /// Set by the device name TextChanged and PreviewTextInput handlers when the name's UTF-8
        /// byte count passes the limit. TbDeviceName_KeyDown then swallows further keys.
        /// </summary>
        private bool IsDeviceNameMaxLen = false;

        /// <summary>
        /// Read-only box that shows the total recording span in interval mode (filled by
        /// UcInterval_DateTimeChanged). The constructor places it in grid row 5, column 7, and the
        /// radio handlers swap it with cmbCycle and its unit label.
        /// </summary>
        private TextBox CycBlock = new TextBox
        {
            Height = 25,
            Width = 150d,
            Margin = new Thickness(10, 0, 0, 0),
            IsEnabled = false,
            TextAlignment = TextAlignment.Left,
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalContentAlignment = VerticalAlignment.Center,
            Visibility = Visibility.Visible
        };
        /// <summary>
        /// Built fresh on each read, so LangsRes.sDisable is read at that moment. LoadParameters
        /// uses it as the interval-shortened options for model value 53256 instead of
        /// p.EnableDisableCollection.
        /// </summary>
        private List<string> ShortendedList
        {
            // The first entry is the disabled text and the rest are fixed labels, so for this
            // model the selected index 0 means disabled.
            get
            {
                return new List<string>
                {
                    LangsRes.sDisable,
                    "1M",
                    "2M",
                    "3M",
                    "4M",
                    "5M"
                };
            }
        }
        /// <summary>
        /// Must be set before the control is created: the Parameters field initializer and
        /// LoadParameters both read it in the constructor. A null value makes LoadParameters throw
        /// on its first member access.
        /// </summary>
        public static USBParameters GetParameters { get; set; }
        /// <summary>
        /// Raised by SaveParameters with the filled Parameters object and the constant 0, and only
        /// when at least one handler is attached.
        /// </summary>
        public event Action<USBParameters, int> EShowSetParameters;
        public UCSetting()
        {
            // Creates the named XAML elements; every later line in the constructor uses them.
            InitializeComponent();
            SetIsEnable = true;
            // CycBlock is created in code, so it has to be added to the grid and given a cell by
            // hand, at row 5, column 7.
            gridControl.Children.Add(CycBlock);
            Grid.SetRow(CycBlock, 5);
            Grid.SetColumn(CycBlock, 7);
            // Runs before the DateTimeChanged subscription, so any DateTimeChanged raised while
            // ucInterval is first filled is not seen by UcInterval_DateTimeChanged.
            LoadParameters(GetParameters);
            // From here on, each change of the interval picker recomputes the span shown in
            // CycBlock.
            ucInterval.DateTimeChanged += UcInterval_DateTimeChanged;
        }

        /// <summary>
        /// 加载控件
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs after loading. By then, controls that were disabled while SetIsEnable was true
            // may have been collapsed by ParameterIsEnabledChanged, so Layout packs only the
            // elements still visible.
            Layout();
            // For model value 53256, GSP8ALayout is called without an argument: it forces interval
            // mode and takes the humidity calibration state from the probe mode text, but leaves
            // the alarm rows alone.
            if (GetParameters.ModelValue == 53256)
            {
                GSP8ALayout();
            }
        }
        /// <summary>
        /// 布局
        /// </summary>
        private void Layout()
        {
            // Exceptions raised while packing the grid are discarded; the finally block still sets
            // up the password box.
            try
            {
                #region 参数布局
                // When true, the previous element was a calibration unit label, and the current
                // element reuses that label's column instead of moving on to the next one.
                bool isTempUnit = false;
                // Packing starts at grid row 6; elements above it, except row 2, keep their XAML
                // positions. After packing, this holds the last row that was used.
                int sourceRow = 6;
                // Starts at -1 so the first packed element lands in column 0.
                int rowIndex = -1;
                // Columns 0 to 7 are filled before wrapping, eight cells per row. An element that
                // would follow column 7 goes to column 0 of the next row.
                int maxColumns = 7;
                List<UIElement> uiListContainer = new List<UIElement>();
                foreach (UIElement ui in gridControl.Children)
                {
                    int row = Grid.GetRow(ui);
                    int column = Grid.GetColumn(ui);
                    // Row 2 holds the device name, password and related fields. When the device
                    // name box is collapsed, every element from column 2 on moves two columns left
                    // to take over the freed label and box cells.
                    if (row == 2)
                    {
                        if (column > 1)
                        {
                            if (tbDeviceName.Visibility == Visibility.Collapsed)
                            {
                                Grid.SetColumn(ui, column - 2);
                                if (ui is TextBlock)
                                {
                                    TextBlock tb = ui as TextBlock;
                                    string text = tb.Text;
                                    // A text label moved into column 0 gets a 5-unit left margin;
                                    // labels in other columns get 30 so each label sits apart from
                                    // the box before it.
                                    if (column - 2 == 0)
                                    {
                                        tb.Margin = new Thickness(5, 0, 0, 0);
                                    }
                                    else
                                    {
                                        tb.Margin = new Thickness(30, 0, 0, 0);
                                    }
                                }
                            }
                            // The password box takes the description box width when it sits in the
                            // last column, and otherwise a fixed 150.
                            if (Grid.GetColumn(tbPassWord) == 7)
                            {
                                tbPassWord.Width = tbTravelDesc.Width;
                            }
                            else
                            {
                                tbPassWord.Width = 150;
                            }
                        }
                    }
                    else if (row >= sourceRow)
                    {
                        if (ui.Visibility == Visibility.Visible)
                        {
                            uiListContainer.Add(ui);
                        }
                    }
                }
                foreach (UIElement ui in uiListContainer)
                {
                    // Example: a row filled up to column 7 makes the next element go to sourceRow
                    // + 1, column 0. An element that follows a unit label keeps the label's
                    // column.
                    if (!isTempUnit)
                    {
                        if (rowIndex >= maxColumns)
                        {
                            sourceRow++;
                            rowIndex = 0;
                        }
                        else
                            rowIndex++;
                    }
                    Grid.SetRow(ui, sourceRow);
                    Grid.SetColumn(ui, rowIndex);
                    // Every packed element is made enabled and visible regardless of the state it
                    // had before.
                    ui.IsEnabled = true;
                    ui.Visibility = Visibility.Visible;
                    if (ui is TextBlock)
                    {
                        TextBlock tb = ui as TextBlock;
                        string text = tb.Text;
                        // Labels packed into column 0 get the small margin; the rest get 30, the
                        // same rule as in row 2.
                        if (rowIndex == 0)
                            tb.Margin = new Thickness(5, 0, 0, 0);
                        else
                            tb.Margin = new Thickness(30, 0, 0, 0);
                    }
                    // Records whether this element is one of the two calibration unit labels,
                    // which changes how the next element is placed.
                    isTempUnit = ui == tbTempCailpUnit || ui == tbHumiCailpUnit;
                }

                int ucTempCailpRow = Grid.GetRow(ucTempCailp);
                int ucTempCailpClm = Grid.GetColumn(ucTempCailp);
                int ucHumiCailpRow = Grid.GetRow(ucHumiCailp);
                int ucHumiCailpClm = Grid.GetColumn(ucHumiCailp);

                // The unit labels are moved into the same cell as their calibration control. The
                // 165-unit left margin pushes each label to the right of its control, so the label
                // does not keep the slot it got while packing.
                Grid.SetRow(tbTempCailpUnit, ucTempCailpRow);
                Grid.SetColumn(tbTempCailpUnit, ucTempCailpClm);
                Grid.SetRow(tbHumiCailpUnit, ucHumiCailpRow);
                Grid.SetColumn(tbHumiCailpUnit, ucHumiCailpClm);
                tbTempCailpUnit.Margin = new Thickness(165, 0, 0, 0);
                tbHumiCailpUnit.Margin = new Thickness(165, 0, 0, 0);
                // Deletes every row definition after the last used row. Example: 10 definitions
                // with sourceRow 7 give rowCount 3, so two rows (8 and 9) are removed and rows 0
                // to 7 remain.
                int rowCount = gridControl.RowDefinitions.Count - sourceRow;
                if (rowCount > 1)
                {
                    gridControl.RowDefinitions.RemoveRange(sourceRow + 1, rowCount - 1);
                }

                // Elements in the last column (7 or beyond) take the description box width, so
                // that column lines up.
                foreach (var ui in gridControl.Children)
                {
                    int column = Grid.GetColumn(ui as UIElement);
                    if (column < maxColumns) continue;

                    if (ui is ComboBox)
                    {
                        ComboBox cb = ui as ComboBox;
                        cb.Width = tbTravelDesc.Width;
                        // The cycle unit label shares the combo box's cell, so its left margin is
                        // set to the combo box width plus 15 to place it just after the combo box.
                        if (cb == cmbCycle)
                        {
                            lbCycUnit.Margin = new Thickness(cb.Width + 15, 0, 0, 0);
                        }
                    }
                    else if (ui is TextBox)
                    {
                        TextBox tb = ui as TextBox;
                        tb.Width = tbTravelDesc.Width;
                    }
                }
                #endregion

                #region 报警参数布局
                // Without sensor 2 alarms, alarm rows 7 and 8 are removed and kept in
                // HiddeRowDefinitions. The Count > 8 check makes sure index 8 exists and stops the
                // rows from being removed a second time.
                if (!DeviceInfo.Sensor2AlarmAviable)
                {
                    if (gridAlarmControl.RowDefinitions.Count > 8)
                    {
                        HiddeRowDefinitions.AddRange(new List<RowDefinition>
                        {
                            gridAlarmControl.RowDefinitions[7],
                            gridAlarmControl.RowDefinitions[8]
                        });
                        gridAlarmControl.RowDefinitions.RemoveRange(7, 2);
                    }
                }
                #endregion
                // Ends the layout phase: disabling a control no longer collapses it, and the alarm
                // tone combo box starts updating its interval combo box.
                SetIsEnable = false;
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs even if packing threw. When the device name is hidden and its box is in
                // column 7, the password box is widened to the description box width.
                if (tbDeviceName.Visibility == Visibility.Collapsed)
                {
                    if (Grid.GetColumn(tbDeviceName) == 7)
                    {
                        tbPassWord.Width = tbTravelDesc.Width;
                    }
                }
                // Removes NUL characters from the stored password before it is shown.
                tbPassWord.Password = GetParameters.Password.Replace("\0", "");
                // The password box is editable only when the stored allow flag is nonzero and the
                // device reports the option as available.
                tbPassWord.IsEnabled = Convert.ToBoolean(GetParameters.PasswordAllowValue) && GetParameters.PasswordAllowAvailable;
            }
        }

        /// <summary>
        /// GSP-8A布局
        /// </summary>
        private void GSP8ALayout(bool? isBuildout = null)
        {
            try
            {
                // This layout always records by fixed interval: interval mode is checked and cycle
                // mode cannot be chosen.
                rbtnInterval.IsChecked = true;
                rbtnCycle.IsEnabled = false;

                // With no argument, the humidity calibration control is enabled only when the
                // probe mode combo box currently shows the external-probe text. An explicit
                // argument overrides that.
                ucHumiCailp.IsEnabled = isBuildout ?? cmbProbeMode.Text == LangsRes.sBuild_Out;
                // Only a call from the probe mode handler passes a value. Then every alarm grid
                // element in row 7 or below is shown for the external probe and collapsed
                // otherwise.
                if (isBuildout.HasValue)
                {
                    foreach (UIElement ui in gridAlarmControl.Children)
                    {
                        int Row = Grid.GetRow(ui);
                        if (Row >= 7)
                        {
                            ui.Visibility = isBuildout.Value ? Visibility.Visible : Visibility.Collapsed;
                        }
                    }

                    // Removing the row definitions as well as collapsing the elements lets the
                    // grid shrink. The removed rows are kept so they can be added back later.
                    if (!isBuildout.Value)
                    {
                        if (gridAlarmControl.RowDefinitions.Count > 8)
                        {
                            HiddeRowDefinitions.AddRange(new List<RowDefinition>
                            {
                                gridAlarmControl.RowDefinitions[7],
                                gridAlarmControl.RowDefinitions[8]
                            });
                            gridAlarmControl.RowDefinitions.RemoveRange(7, 2);
                        }
                    }
                    else
                    {
                        try
                        {
                            // Adds back every row definition kept in HiddeRowDefinitions; an
                            // exception while adding is ignored.
                            HiddeRowDefinitions.ForEach(s => gridAlarmControl.RowDefinitions.Add(s));
                        }
                        catch (Exception)
                        {
                        }
                    }

                }
                // The alarm tone interval can be edited only while the alarm tone is not set to
                // the disabled text.
                cmbAlarmToneInertval.IsEnabled = cmbAlarmTone.Text != LangsRes.sDisable;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 读取并显示设备参数
        /// </summary>
        /// <param name="p"></param>
        private void LoadParameters(USBParameters p)
        {
            // Chooses the option list for the interval-shortened combo box: the fixed short list
            // for model value 53256, and the device-supplied list otherwise.
            Func<USBParameters, List<string>> func = par =>
            {
                if (par.ModelValue == 53256)
                {
                    return ShortendedList;
                }
                else
                {
                    return par.EnableDisableCollection;
                }
            };
            // Gives the index of a description within its option list, or -1 when the description
            // is missing, which leaves the combo box with no selection.
            Func<List<string>, string, int> func1 = (lst, s) =>
            {
                return lst.IndexOf(s);
            };
            // A two-entry list for yes/no settings: index 0 is the disabled text and index 1 the
            // enabled text. Several combo boxes share it and select by the device's description
            // text.
            List<string> DisableOrBrcollection = new List<string>
            {
                LangsRes.sDisable,
                LangsRes.sEnabled
            };

            // When the device state text equals this localized state, a message is shown and
            // loading stops before DeviceInfo is rebuilt or any control is filled.
            if (p.DeviceStateDesc == T._("生产测试"))
            {
                Message.ShowInfo(p.DeviceStateDesc + " " + T._("无法设置参数"));
                return;
            }
            // One DeviceInfo is built from p and set as the DataContext of the basic fields, the
            // bound pickers and the calibration controls. It is also stored in the static field
            // that other handlers read.
            DeviceInfo = new DeviceInfo(p);
            tbSerialNumber.DataContext = DeviceInfo;
            btnBattery.DataContext = DeviceInfo;
            tbBatteryUnit.DataContext = DeviceInfo;

            tbTravelId.DataContext = DeviceInfo;
            tbTravelDesc.DataContext = DeviceInfo;
            tbDeviceName.DataContext = DeviceInfo;

            chkPassword.DataContext = DeviceInfo;
            chkCSV.DataContext = DeviceInfo;
            tbPassWord.DataContext = DeviceInfo;

            chkButtonStop.DataContext = DeviceInfo;
            chkSoftwareStop.DataContext = DeviceInfo;

            rbtnInterval.DataContext = DeviceInfo;
            ucInterval.DataContext = DeviceInfo;
            rbtnCycle.DataContext = DeviceInfo;
            unStartTime.DataContext = DeviceInfo;

            ucTempCailp.DataContext = DeviceInfo;
            ucHumiCailp.DataContext = DeviceInfo;
            tbTempCailpUnit.DataContext = DeviceInfo;
            tbHumiCailpUnit.DataContext = DeviceInfo;

            #region 调控直赋值
            // These controls take values directly rather than through bindings: the start delay,
            // the interval picker (converted from seconds) and the interval type radios.
            ucStartDelayTime.Value = p.DelayTimeValue;
            // 间隔和报警延时的控件取 DateTime，不能直接绑定 DeviceInfo 的秒数
            ucInterval.DateTimeValue = p.IntervalValue.SecondsToDateTime();
            // IntervalType 1 means fixed-interval recording; any other value checks the cycle
            // radio button.
            rbtnInterval.IsChecked = p.IntervalType == 1;
            rbtnCycle.IsChecked = p.IntervalType != 1;
            // The alarm delays are read from DeviceInfo and turned into a time of day;
            // Convert.ToInt32 rounds any fractional value to the nearest whole second.
            dtTempH3.DateTimeValue = Convert.ToInt32(DeviceInfo.HeightTemp3AlarmDelayTime).SecondsToDateTime();
            dtTempH2.DateTimeValue = Convert.ToInt32(DeviceInfo.HeightTemp2AlarmDelayTime).SecondsToDateTime();
            dtTempH1.DateTimeValue = Convert.ToInt32(DeviceInfo.HeightTemp1AlarmDelayTime).SecondsToDateTime();
            dtTempL1.DateTimeValue = Convert.ToInt32(DeviceInfo.LowerTemp1AlarmDelayTime).SecondsToDateTime();
            dtTempL2.DateTimeValue = Convert.ToInt32(DeviceInfo.LowerTemp2AlarmDelayTime).SecondsToDateTime();
            dtHumiH1.DateTimeValue = Convert.ToInt32(DeviceInfo.HeightHumi1AlarmDelayTime).SecondsToDateTime();
            dtHumiL1.DateTimeValue = Convert.ToInt32(DeviceInfo.LowerHumi1AlarmDelayTime).SecondsToDateTime();

            // Temperature calibration runs from -5 to +5 in steps of 0.1. Humidity calibration,
            // below, runs from -20 to +20 in steps of 1.
            ucTempCailp.CalibrationRangMaxValue = Convert.ToDouble(5);
            ucTempCailp.CalibrationRangMinValue = Convert.ToDouble(-5);
            ucTempCailp.CalibrationIncremnt = Convert.ToDouble(0.1);

            ucHumiCailp.CalibrationRangMaxValue = Convert.ToDouble(20);
            ucHumiCailp.CalibrationRangMinValue = Convert.ToDouble(-20);
            ucHumiCailp.CalibrationIncremnt = Convert.ToDouble(1);


            //时区
            cmbTimeZone.ItemsSource = DataProvider.GetComboBoxItemsSource(p.TimeZoneCollection);
            // Each combo box below gets its items from a device-supplied collection and selects
            // the entry matching the current description; an unmatched description leaves it
            // unselected.
            cmbTimeZone.SelectedIndex = func1(p.TimeZoneCollection, p.TimeZoneDesc);

            //启动模式
            cmbStartMode.ItemsSource = DataProvider.GetComboBoxItemsSource(p.StartModelCollection);
            cmbStartMode.SelectedIndex = func1(p.StartModelCollection, p.StartModelDesc);

            //记录周期
            cmbCycle.ItemsSource = DataProvider.GetComboBoxItemsSource(new List<string>
            {
                "6","15","30","60","90","120","150","180"
            });
            // Cycle mode starts at the first entry, and its combo box and unit label stay hidden
            // until rbtnCycle is checked.
            cmbCycle.SelectedIndex = 0;
            cmbCycle.Visibility = lbCycUnit.Visibility = Visibility.Collapsed;

            //语言
            cmbPdfLan.ItemsSource = DataProvider.GetComboBoxItemsSource(p.PdfLanguageCollection);
            cmbPdfLan.SelectedIndex = func1(p.PdfLanguageCollection, p.PdfLanguageDesc);
            // A false availability flag disables the combo box. During loading this may also
            // collapse it through ParameterIsEnabledChanged.
            cmbPdfLan.IsEnabled = p.PdfLanguageAvailable;
            //重复启动
            cmbRepeatedly.ItemsSource = DataProvider.GetComboBoxItemsSource(DisableOrBrcollection);
            cmbRepeatedly.SelectedIndex = func1(DisableOrBrcollection, p.RepeatedlyStartDesc);
            cmbRepeatedly.IsEnabled = p.RepeatedlyStartAvaiable;

            //温度记录数据格式
            cmbTemPdf.ItemsSource = DataProvider.GetComboBoxItemsSource(DisableOrBrcollection);
            cmbTemPdf.SelectedIndex = func1(DisableOrBrcollection, p.TemporaryPdfDesc);

            //允许暂停
            cmbPauseAllow.ItemsSource = DataProvider.GetComboBoxItemsSource(p.PauseAllowCollection);
            cmbPauseAllow.SelectedIndex = func1(p.PauseAllowCollection, p.PauseAllowDesc);
            cmbPauseAllow.IsEnabled = p.PauseAllowAvailable;
            //自动记录
            cmbAllowCycle.ItemsSource = DataProvider.GetComboBoxItemsSource(DisableOrBrcollection);
            cmbAllowCycle.SelectedIndex = func1(DisableOrBrcollection, p.AllowCycleDesc);
            cmbAllowCycle.IsEnabled = p.AllowCycleAvailable;

            //温度单位
            cmbTempUnit.ItemsSource = DataProvider.GetComboBoxItemsSource(tempUnitList);
            // The unit comes from Public.Sensor1Unit rather than from p, so it follows the
            // application's current unit setting.
            cmbTempUnit.SelectedIndex = func1(tempUnitList, Public.Sensor1Unit);


            cmbProbeMode.ItemsSource = DataProvider.GetComboBoxItemsSource(p.SensorTypeTempCollection);
            cmbProbeMode.SelectedIndex = func1(p.SensorTypeTempCollection, p.SensorTypeTempDesc);
            cmbProbeMode.IsEnabled = p.SensorSetAvailable;

            //按键音
            cmbKeyTone.ItemsSource = DataProvider.GetComboBoxItemsSource(p.EnableDisableCollection);
            cmbKeyTone.SelectedIndex = func1(p.EnableDisableCollection, p.KeyToneAllowDesc);
            cmbKeyTone.IsEnabled = p.KeyToneAllowAvailable;

            cmbAlarmTone.ItemsSource = DataProvider.GetComboBoxItemsSource(p.AlarmToneAllowCollection);
            cmbAlarmTone.SelectedIndex = func1(p.AlarmToneAllowCollection, p.AlarmToneAllowDesc);
            cmbAlarmTone.IsEnabled = p.AlarmToneAllowAvailable;

            

            cmbAlarmToneInertval.ItemsSource = DataProvider.GetComboBoxItemsSource(p.AlarmToneInervalCollection);
            cmbAlarmToneInertval.SelectedIndex = func1(p.AlarmToneInervalCollection, p.AlarmToneInervalDesc);
            cmbAlarmToneInertval.IsEnabled = p.AlarmToneInervalAvailable;


            cmbIllumination.ItemsSource = DataProvider.GetComboBoxItemsSource(DisableOrBrcollection);
            cmbIllumination.SelectedIndex = func1(DisableOrBrcollection, p.IlluminationDesc);
            cmbIllumination.IsEnabled = p.IlluminationAviable;

            cmbLight.ItemsSource = DataProvider.GetComboBoxItemsSource(p.EnableDisableCollection);
            cmbLight.SelectedIndex = func1(p.EnableDisableCollection, p.LightDesc);
            cmbLight.IsEnabled = p.LightAvailable;

            cmbDisplayTime.ItemsSource = DataProvider.GetComboBoxItemsSource(p.DisplayTimeCollection);
            cmbDisplayTime.SelectedIndex = func1(p.DisplayTimeCollection, p.DisplayTimeDesc);
            cmbDisplayTime.IsEnabled = p.DispalyTimeAvailable;

            // func(p) is called twice; for model value 53256 each call builds a new list, but
            // IndexOf compares by string content, so the selection still matches.
            cmbIntervalShortened.ItemsSource = DataProvider.GetComboBoxItemsSource(func(p));
            cmbIntervalShortened.SelectedIndex = func1(func(p), p.IntervalShortenedDesc);
            cmbIntervalShortened.IsEnabled = p.IntervalShortenedAvailable;


            // Every alarm grid element gets DeviceInfo as its DataContext, and every combo box
            // there gets the same alarm type options.
            foreach (UIElement ui in gridAlarmControl.Children)
            {
                if (ui is TextBlock)
                {
                    TextBlock tb = ui as TextBlock;
                    tb.DataContext = DeviceInfo;
                }

                if (ui is TextBox)
                {
                    TextBox tb = ui as TextBox;
                    tb.DataContext = DeviceInfo;
                }

                if (ui is CheckBox)
                {
                    CheckBox cb = ui as CheckBox;
                    cb.DataContext = DeviceInfo;
                }

                if (ui is TextBox)
                {
                    TextBox tb = ui as TextBox;
                    tb.DataContext = DeviceInfo;
                }

                if (ui is ComboBox)
                {
                    ComboBox cb = ui as ComboBox;
                    cb.DataContext = DeviceInfo;
                    cb.ItemsSource = DataProvider.GetComboBoxItemsSource(p.AlarmTypeDescCollection);
                }
                if (ui is UCHourDateTimePicker)
                {
                    UCHourDateTimePicker ucd = ui as UCHourDateTimePicker;
                    ucd.DataContext = DeviceInfo;
                }

            }

            // The alarm mode radio buttons bind to DeviceInfo as well. They sit outside the loop,
            // which only visits children of gridAlarmControl.
            rbtnNotAlarm.DataContext = DeviceInfo;
            rbtnSinglAlarm.DataContext = DeviceInfo;
            rbtnMultiAlarm.DataContext = DeviceInfo;
            #endregion
        }

        /// <summary>
        /// 参数验证
        /// </summary>
        /// <returns></returns>
        public bool ValidateParameters()
        {
            // ValidateParameters copies each setting into Parameters in order and returns false on
            // the first rejected value. Fields assigned before that point keep their new values.
            Parameters.DeviceName = tbDeviceName.Text.Trim();
            #region 参数验证
            // Receives the serial number as formatted by SetUSBSerialNum; dashes are stripped from
            // the input before the check.
            string Msg = "";
            string serialNum = tbSerialNumber.Text.Replace("-", "");
            if (!DataProvider.SetUSBSerialNum(serialNum, GetParameters.ModelValue, out Msg))
            {
                Message.ShowInfo(T._("序列号格式错误"));
                tbSerialNumber.Focus();
                return false;
            }

            if (Parameters.BatteryValue == 2)
            {
                Message.ShowInfo(T._("低电压"));
            }
            // The model and battery values are copied from GetParameters rather than read from the
            // controls.
            Parameters.SerialNum = Msg;
            Parameters.ModelValue = GetParameters.ModelValue;
            Parameters.BatteryValue = GetParameters.BatteryValue;
            Parameters.TravelNum = tbTravelId.Text;
            // A description longer than 100 characters is rejected without a message.
            if (tbTravelDesc.Text.Length > 100)
            {
                return false;
            }
            Parameters.TravelDesc = tbTravelDesc.Text.Trim();

            // Start mode index 2 is a timed start: the current UTC time is converted into the
            // chosen time zone, and the start time must be more than 60 seconds later. Example:
            // now 10:00:00, start 10:01:00 gives 60 seconds and is rejected; 10:01:01 is accepted.
            Parameters.SetStartMode(cmbStartMode.Text);
            if (cmbStartMode.SelectedIndex == 2)
            {
                DateTime dtSection = new DateTime();
                Parameters.UTCToLocalTime(Convert.ToInt32(Parameters.GetTimeZoneValueOrDSC(0, cmbTimeZone.Text)),
                    DateTime.Now.ToUniversalTime(), ref dtSection);
                var timespan = unStartTime.GetDateTime - dtSection;
                if (timespan.TotalSeconds <= 60)
                {
                    Message.ShowInfo(T._("启动时间必须晚于当前时间一分钟"));
                    return false;
                }
                Parameters.TimingStart = unStartTime.GetDateTime;
            }
            else if (cmbStartMode.SelectedIndex == 1)
            {
                // The delayed start is stored in 10-second units, so integer division turns 95
                // seconds into 9.
                int delay = ucStartDelayTime.Seconds / 10;
                Parameters.DelayTimeValue = delay;
            }
            else
            {
                Parameters.DelayTimeValue = 0;
            }

            // The interval in seconds comes from the picker in interval mode and from
            // provisionalInterval times 10 in cycle mode.
            long record = 0;
            if (rbtnInterval.IsChecked.Value)
            {
                record = ucInterval.Seconds;
            }
            if (rbtnCycle.IsChecked.Value)
            {
                record = provisionalInterval * 10;
            }
            // The check uses 10-second units: an interval under 10 seconds gives 0 and is rejected
            // (9 / 10 = 0). The value stored afterwards is still in seconds.
            var re = record / 10;
            if (re <= 0)
            {
                Message.ShowInfo(T._("记录间隔错误") + re.ToString() + " * 10s");
                return false;
            }
            Parameters.IntervalValue = Convert.ToInt32(record);

            // Interval mode records up to the device maximum; cycle mode records the point count
            // RecordCycle worked out for the chosen cycle.
            if (rbtnInterval.IsChecked.Value)
            {
                Parameters.DeviceCapacityActual = Parameters.DevicerCapacityMax;
            }
            else
            {
                Parameters.DeviceCapacityActual = provisionalCapacity;
            }
            if (chkButtonStop.IsChecked.Value)
            {
                Parameters.StopModeSetByButtonValue = 1;
            }
            else
            {
                Parameters.StopModeSetByButtonValue = 0;
            }
            if (chkSoftwareStop.IsChecked.Value)
            {
                Parameters.StopModeSetBySoftwareValue = 1;
            }
            else
            {
                Parameters.StopModeSetBySoftwareValue = 0;
            }

            Parameters.SetStopByButton(chkButtonStop.IsChecked.Value);
            Parameters.StopModeSetBySoftwareValue = 1;


            // The time zone hour and minute are parsed from the combo box text.
            if (cmbTimeZone.Text != null)
            {
                Parameters.TimeZoneHour = Parameters.timeZoneSectionHour(cmbTimeZone.Text);
                Parameters.TimeZoneMintue = Parameters.timeZoneSectionMin(cmbTimeZone.Text);
            }
            else Message.ShowInfo(T._("时区"));

            Parameters.SetSensorType(cmbProbeMode.Text);
            Parameters.SetPdfLanguage(cmbPdfLan.Text);
            Parameters.SetTemporaryPdf(cmbTemPdf.Text);
            // When the password is enabled it must be exactly 6 characters after trimming; a
            // disabled password is stored as an empty string.
            if (chkPassword.IsChecked.Value)
            {
                Parameters.PasswordAllowValue = 1;
                if (tbPassWord.Password.Trim().Length != 6)
                {
                    Message.ShowInfo(T._("密码长度至少 {0} 位", 6));
                    return false;
                }

                Parameters.Password = tbPassWord.Password.Trim();
            }
            else
            {
                Parameters.PasswordAllowValue = 0;
                Parameters.Password = string.Empty;
            }
            Parameters.SetTempUnit(cmbTempUnit.Text);
            // The calibration controls return doubles, which are narrowed to float for the
            // parameter fields.
            Parameters.RegulateTValue = (float)ucTempCailp.Value;
            Parameters.RegulateHValue = (float)ucHumiCailp.Value;


            // The pause setting is stored as the selected index, so it depends on the order of
            // PauseAllowCollection.
            Parameters.PauseAllowValue = cmbPauseAllow.SelectedIndex;
            Parameters.SetAllowCycle(cmbAllowCycle.Text);

            Parameters.SetRepeatedlyStart(cmbRepeatedly.Text);
            Parameters.SetKeyToneAllow(cmbKeyTone.Text);
            Parameters.SetAlarmToneAllow(cmbAlarmTone.Text);
            Parameters.SetAlarmToneInerval(cmbAlarmToneInertval.Text);
            Parameters.SetIllumination(cmbIllumination.Text);
            Parameters.SetLight(cmbLight.Text);
            Parameters.SetDisplayTime(cmbDisplayTime.Text);
            Parameters.SetIntervalShortened(cmbIntervalShortened.Text);
            // Alarm mode becomes 0 (none), 1 (single) or 2 (multiple), following whichever radio
            // button is checked.
            if (rbtnNotAlarm.IsChecked.Value) Parameters.AlarmModeTempValue = 0;
            if (rbtnSinglAlarm.IsChecked.Value) Parameters.AlarmModeTempValue = 1;
            if (rbtnMultiAlarm.IsChecked.Value) Parameters.AlarmModeTempValue = 2;
            #region 报警参数验证

            
            // A checked alarm needs both a value and a type. Its delay is stored in 10-second
            // units. An unchecked alarm gets the single type, the value returned by
            // Public.UnsedUpperSensor1 and a delay of 0. Non-numeric text makes Convert.ToSingle
            // throw; BtnSave_Click catches that and shows it.
            if (chkTempH1.IsChecked.Value)
            {
                if (tbVTempH1.Text == string.Empty || cmbATempH1.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"));
                    tbVTempH1.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 0, cmbATempH1.Text);
                Parameters.UpperLimitTempValue[0] = Convert.ToSingle(tbVTempH1.Text);
                Parameters.AlarmDelayUpperTempValue[0] = dtTempH1.Seconds / 10;
            }
            else
            {
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 0, LangsRes.sSingle);
                Parameters.UpperLimitTempValue[0] = Public.UnsedUpperSensor1(Parameters);
                Parameters.AlarmDelayUpperTempValue[0] = 0;
            }
            if (chkTempH2.IsChecked.Value)
            {
                if (tbVTempH2.Text == string.Empty || cmbATempH2.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"));
                    tbVTempH2.Focus();
                    return false;
                }
                // H2 must be at least 0.5 above H1. Example: H1 30.0 with H2 30.4 differ by 0.4
                // and are rejected. The H1 text is read even here; CheckBoxCheckChanged checks H1
                // whenever H2 is checked.
                if (Convert.ToSingle(tbVTempH2.Text) - Convert.ToSingle(tbVTempH1.Text) < 0.5)
                {
                    Message.ShowInfo(T._("报警值H2必须比H1高0.5度"));
                    tbVTempH2.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 1, cmbATempH2.Text);
                Parameters.UpperLimitTempValue[1] = Convert.ToSingle(tbVTempH2.Text);
                Parameters.AlarmDelayUpperTempValue[1] = dtTempH2.Seconds / 10;
            }
            else
            {
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 1, LangsRes.sSingle);
                Parameters.UpperLimitTempValue[1] = Public.UnsedUpperSensor1(Parameters);
                Parameters.AlarmDelayUpperTempValue[1] = 0;
            }
            if (chkTempH3.IsChecked.Value)
            {
                if (tbVTempH3.Text == string.Empty || cmbATempH3.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"));
                    tbVTempH3.Focus();
                    return false;
                }
                // H3 must likewise be at least 0.5 above H2, so the three upper limits rise in
                // order.
                if (Convert.ToSingle(tbVTempH3.Text) - Convert.ToSingle(tbVTempH2.Text) < 0.5)
                {
                    Message.ShowInfo(T._("报警值H3必须比H2高0.5度"));
                    tbVTempH3.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 2, cmbATempH3.Text);
                Parameters.UpperLimitTempValue[2] = Convert.ToSingle(tbVTempH3.Text);
                Parameters.AlarmDelayUpperTempValue[2] = dtTempH3.Seconds / 10;
            }
            else
            {
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperTempValue, 2, LangsRes.sSingle);
                Parameters.UpperLimitTempValue[2] = Public.UnsedUpperSensor1(Parameters);
                Parameters.AlarmDelayUpperTempValue[2] = 0;
            }

            // The lower limits follow the same pattern; unchecked ones get the value returned by
            // Public.UnsedLowerSensor1.
            if (chkTempL1.IsChecked.Value)
            {
                if (tbVTempL1.Text == string.Empty || cmbATempL1.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"));
                    tbVTempL1.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeLowerTempValue, 0, cmbATempL1.Text);
                Parameters.LowerLimitTempValue[0] = Convert.ToSingle(tbVTempL1.Text);
                Parameters.AlarmDelayLowerTempValue[0] = dtTempL1.Seconds / 10;
            }
            else
            {
                Parameters.SetAlarmType(Parameters.AlarmTypeLowerTempValue, 0, LangsRes.sSingle);
                Parameters.LowerLimitTempValue[0] = Public.UnsedLowerSensor1(Parameters);
                Parameters.AlarmDelayLowerTempValue[0] = 0;
            }
            if (chkTempL2.IsChecked.Value)
            {
                if (tbVTempL2.Text == string.Empty || cmbATempL2.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"));
                    tbVTempL2.Focus();
                    return false;
                }
                // Lower limits fall in order: L1 must be at least 0.5 above L2. Example: L1 2.0
                // with L2 1.5 passes exactly at 0.5.
                if (Convert.ToSingle(tbVTempL1.Text) - Convert.ToSingle(tbVTempL2.Text) < 0.5)
                {
                    Message.ShowInfo(T._("报警值L1必须比L2高0.5度"));
                    tbVTempL2.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeLowerTempValue, 1, cmbATempL2.Text);
                Parameters.LowerLimitTempValue[1] = Convert.ToSingle(tbVTempL2.Text);
                Parameters.AlarmDelayLowerTempValue[1] = dtTempL2.Seconds / 10;
            }
            else
            {
                Parameters.SetAlarmType(Parameters.AlarmTypeLowerTempValue, 1, LangsRes.sSingle);
                Parameters.LowerLimitTempValue[1] = Public.UnsedLowerSensor1(Parameters);
                Parameters.AlarmDelayLowerTempValue[1] = 0;
            }
            // The humidity alarms use the sensor 2 helpers for their unused values.
            if (chkHumiH1.IsChecked.Value)
            {
                if (tbVHumiH1.Text == string.Empty || cmbAHumiH1.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"));
                    tbVHumiH1.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperHumiValue, 0, cmbAHumiH1.Text);
                Parameters.UpperLimitHumiValue[0] = Convert.ToSingle(tbVHumiH1.Text);
                Parameters.AlarmDelayUpperHumiValue[0] = dtHumiH1.Seconds / 10;
            }
            else
            {
                Parameters.SetAlarmType(Parameters.AlarmTypeUpperHumiValue, 0, LangsRes.sSingle);
                Parameters.UpperLimitHumiValue[0] = Public.UnsedUpperSensor2(Parameters);
                Parameters.AlarmDelayUpperHumiValue[0] = 0;
            }
            if (chkHumiL1.IsChecked.Value)
            {
                if (tbVHumiL1.Text == string.Empty || cmbAHumiL1.Text == string.Empty)
                {
                    Message.ShowInfo(T._("报警值不可为空"));
                    tbVHumiL1.Focus();
                    return false;
                }
                Parameters.SetAlarmType(Parameters.AlarmTypeLowerHumiValue, 0, cmbAHumiL1.Text);
                Parameters.LowerLimitHumiValue[0] = Convert.ToSingle(tbVHumiL1.Text);
                Parameters.AlarmDelayLowerHumiValue[0] = dtHumiL1.Seconds / 10;
            }
            else
            {
                Parameters.SetAlarmType(Parameters.AlarmTypeLowerHumiValue, 0, LangsRes.sSingle);
                Parameters.LowerLimitHumiValue[0] = Public.UnsedLowerSensor2(Parameters);
                Parameters.AlarmDelayLowerHumiValue[0] = 0;
            }
            //报警验证
            if (rbtnSinglAlarm.IsChecked.Value)
            {
                // Single mode checks the temperature limits with one upper and one lower level.
                if (!Parameters.AlarmLegitimacyTemp(Parameters.UpperLimitTempValue, Parameters.LowerLimitTempValue,
                    1, 1))
                {
                    return false;
                }
            }
            else if (rbtnMultiAlarm.IsChecked.Value)
            {
                // Multiple mode counts the checked levels. It needs at least one upper and one
                // lower temperature alarm, then passes the counts to AlarmLegitimacyTemp.
                int countH = 0, countL = 0, CountHumiH = 0, CountHumiL = 0;
                if (chkTempH1.IsChecked.Value) countH++;
                if (chkTempH2.IsChecked.Value) countH++;
                if (chkTempH3.IsChecked.Value) countH++;
                if (chkTempL1.IsChecked.Value) countL++;
                if (chkTempL2.IsChecked.Value) countL++;

                if (chkHumiH1.IsChecked.Value) CountHumiH++;
                if (chkHumiL1.IsChecked.Value) CountHumiL++;

                if (countH < 1 || countL < 1)
                {
                    Message.ShowInfo(T._("报警值不可为空"));
                    return false;
                }

                if (!Parameters.AlarmLegitimacyTemp(Parameters.UpperLimitTempValue, Parameters.LowerLimitTempValue, countH, countL))
                {
                    return false;
                }
                // The humidity limits are checked only when the humidity upper alarm is enabled.
                if (chkHumiH1.IsChecked.Value)
                {
                    if (!Parameters.AlarmLegitimacyHumi(Parameters.UpperLimitHumiValue[0],
                    Parameters.LowerLimitHumiValue[0]))
                    {
                        return false;
                    }
                }

            }
            #endregion
            #endregion
            return true;
        }
        /// <summary>
        /// 从模板赋值
        /// </summary>
        /// <param name="usbTemplate"></param>
        private void AssignmentFromTemplate(USBParameters usbTemplate)
        {
            // Fills the controls from an imported template. Changing combo box text or checked
            // state can fire the same handlers as user input, such as the start mode, cycle and
            // alarm checkbox handlers.
            tbDeviceName.Text = usbTemplate.DeviceName;
            tbTravelId.Text = usbTemplate.TravelNum;
            tbTravelDesc.Text = usbTemplate.TravelDesc;

            cmbStartMode.Text = usbTemplate.StartModelDesc;
            // A start time is applied only when the template's start mode value is 2 (timed
            // start).
            if (usbTemplate.StartModelValue == 2)
            {
                unStartTime.SetDateTime = Convert.ToDateTime(usbTemplate.TimingStart);
            }
            ucStartDelayTime.Value = usbTemplate.DelayTimeValue;
            // Interval mode restores the interval picker from seconds; cycle mode selects the
            // cycle by its text, stored in IntervalDay.
            if (usbTemplate.IntervalType == 1)
            {
                rbtnInterval.IsChecked = true;
                ucInterval.SetDateTime = DataProvider.SecondsToDateTime(usbTemplate.IntervalValue);
            }
            else
            {
                rbtnCycle.IsChecked = true;
                cmbCycle.Text = usbTemplate.IntervalDay.ToString();
            }
            chkButtonStop.IsChecked = Convert.ToBoolean(usbTemplate.StopModeSetByButtonValue);
            chkSoftwareStop.IsChecked = Convert.ToBoolean(usbTemplate.StopModeSetBySoftwareValue);
            
            cmbTimeZone.Text = usbTemplate.TimeZoneDesc;
            // The probe mode, tones, lighting, display time and interval-shortened settings are
            // restored by index, so they assume the same list order as when the template was
            // saved.
            cmbProbeMode.SelectedIndex = usbTemplate.SensorTypeValue;
            cmbPdfLan.Text = usbTemplate.PdfLanguageDesc;
            cmbTemPdf.Text = usbTemplate.TemporaryPdfDesc;
            chkPassword.IsChecked = Convert.ToBoolean(usbTemplate.PasswordAllowValue);
            if (usbTemplate.PasswordAllowValue == 1)
            {
                tbPassWord.Password = usbTemplate.Password;
            }
            chkCSV.IsChecked = Convert.ToBoolean(usbTemplate.CsvAllowValue);
            // The unit comes from the application setting rather than the template.
            cmbTempUnit.Text = Public.Sensor1Unit;
            ucTempCailp.Value = usbTemplate.RegulateTValue;
            ucHumiCailp.Value = usbTemplate.RegulateHValue;
            cmbPauseAllow.Text = usbTemplate.PauseAllowDesc;
            cmbAllowCycle.Text = usbTemplate.AllowCycleDesc;
            cmbRepeatedly.Text = usbTemplate.RepeatedlyStartDesc;
            cmbKeyTone.SelectedIndex = usbTemplate.KeyToneAllowValue;
            cmbAlarmTone.SelectedIndex = usbTemplate.AlarmToneAllowValue;
            cmbAlarmToneInertval.SelectedIndex = usbTemplate.AlarmToneInervalValue;
            cmbIllumination.SelectedIndex = usbTemplate.IlluminationValue;
            cmbLight.SelectedIndex = usbTemplate.LightValue;

            cmbDisplayTime.SelectedIndex = usbTemplate.DisplayTimeValue;
            cmbIntervalShortened.SelectedIndex = usbTemplate.IntervalShortenedValue;
            // Alarm mode 0 checks only the none radio button. Mode 1 restores the first upper and
            // lower temperature levels and clears the others. Any other value restores all seven
            // alarm groups.
            if (usbTemplate.AlarmModeTempValue == 0)
            {
                rbtnNotAlarm.IsChecked = true;
            }
            else if (usbTemplate.AlarmModeTempValue == 1)
            {
                rbtnSinglAlarm.IsChecked = true;
                chkTempH3.IsChecked = false;
                chkTempH2.IsChecked = false;
                chkTempH1.IsChecked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[0]);
                chkTempL1.IsChecked = Convert.ToBoolean(usbTemplate.TempAlarmLowerSelectState[0]);
                chkTempL2.IsChecked = false;
                chkHumiH1.IsChecked = false;
                chkHumiL1.IsChecked = false;

                tbVTempH1.Text = usbTemplate.UpperLimitTempValue[0].ToString();
                tbVTempL1.Text = usbTemplate.LowerLimitTempValue[0].ToString();
                cmbATempH1.Text = usbTemplate.AlarmTypeUpperTempDesc[0];
                cmbATempL1.Text = usbTemplate.AlarmTypeLowerTempDesc[0];

                dtTempH1.SetDateTime = DataProvider.SecondsToDateTime(usbTemplate.AlarmDelayUpperTempValue[0] * 10);
                dtTempL1.SetDateTime = DataProvider.SecondsToDateTime(usbTemplate.AlarmDelayLowerTempValue[0] * 10);
            }
            else
            {
                rbtnMultiAlarm.IsChecked = true;
                chkTempH3.IsChecked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[2]);
                chkTempH2.IsChecked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[1]);
                chkTempH1.IsChecked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[0]);
                chkTempL1.IsChecked = Convert.ToBoolean(usbTemplate.TempAlarmLowerSelectState[0]);
                chkTempL2.IsChecked = Convert.ToBoolean(usbTemplate.TempAlarmLowerSelectState[1]);
                chkHumiH1.IsChecked = Convert.ToBoolean(usbTemplate.HumiAlarmUpperSelectState[0]);
                chkHumiL1.IsChecked = Convert.ToBoolean(usbTemplate.HumiAlarmLowerSelectState[0]);

                // A limit equal to either unused value from Public is shown as an empty box, so a
                // level that was never set does not show that value.
                if (usbTemplate.UpperLimitTempValue[2] == Public.UnsedUpperSensor1(usbTemplate) || usbTemplate.UpperLimitTempValue[2] == Public.UnsedLowerSensor1(usbTemplate)) tbVTempH3.Text = "";
                else
                    tbVTempH3.Text = usbTemplate.UpperLimitTempValue[2].ToString();
                if (usbTemplate.UpperLimitTempValue[1] == Public.UnsedUpperSensor1(usbTemplate) || usbTemplate.UpperLimitTempValue[1] == Public.UnsedLowerSensor1(usbTemplate)) tbVTempH2.Text = "";
                else
                    tbVTempH2.Text = usbTemplate.UpperLimitTempValue[1].ToString();
                if (usbTemplate.UpperLimitTempValue[0] == Public.UnsedUpperSensor1(usbTemplate) || usbTemplate.UpperLimitTempValue[0] == Public.UnsedLowerSensor1(usbTemplate)) tbVTempH1.Text = "";
                else
                    tbVTempH1.Text = usbTemplate.UpperLimitTempValue[0].ToString();
                if (usbTemplate.LowerLimitTempValue[0] == Public.UnsedUpperSensor1(usbTemplate) || usbTemplate.LowerLimitTempValue[0] == Public.UnsedLowerSensor1(usbTemplate)) tbVTempL1.Text = "";
                else
                    tbVTempL1.Text = usbTemplate.LowerLimitTempValue[0].ToString();
                if (usbTemplate.LowerLimitTempValue[1] == Public.UnsedUpperSensor1(usbTemplate) || usbTemplate.LowerLimitTempValue[1] == Public.UnsedLowerSensor1(usbTemplate)) tbVTempL2.Text = "";
                else
                    tbVTempL2.Text = usbTemplate.LowerLimitTempValue[1].ToString();
                if (usbTemplate.UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(usbTemplate) || usbTemplate.UpperLimitHumiValue[0] == Public.UnsedLowerSensor2(usbTemplate)) tbVHumiH1.Text = "";
                else
                    tbVHumiH1.Text = usbTemplate.UpperLimitHumiValue[0].ToString();
                if (usbTemplate.LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(usbTemplate) || usbTemplate.LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(usbTemplate)) tbVHumiL1.Text = "";
                else
                    tbVHumiL1.Text = usbTemplate.LowerLimitHumiValue[0].ToString();

                cmbATempH3.Text = usbTemplate.AlarmTypeUpperTempDesc[2];
                cmbATempH2.Text = usbTemplate.AlarmTypeUpperTempDesc[1];
                cmbATempH1.Text = usbTemplate.AlarmTypeUpperTempDesc[0];

                cmbATempL1.Text = usbTemplate.AlarmTypeLowerTempDesc[0];
                cmbATempL2.Text = usbTemplate.AlarmTypeLowerTempDesc[1];

                cmbAHumiH1.Text = usbTemplate.AlarmTypeUpperHumiDesc[0];
                cmbAHumiL1.Text = usbTemplate.AlarmTypeLowerHumiDesc[0];

                dtTempH3.SetDateTime = DataProvider.SecondsToDateTime(usbTemplate.AlarmDelayUpperTempValue[2]);
                dtTempH2.SetDateTime = DataProvider.SecondsToDateTime(usbTemplate.AlarmDelayUpperTempValue[1]);
                dtTempH1.SetDateTime = DataProvider.SecondsToDateTime(usbTemplate.AlarmDelayUpperTempValue[0]);
                dtTempL1.SetDateTime = DataProvider.SecondsToDateTime(usbTemplate.AlarmDelayLowerTempValue[0]);
                dtTempL2.SetDateTime = DataProvider.SecondsToDateTime(usbTemplate.AlarmDelayLowerTempValue[1]);
                dtHumiH1.SetDateTime = DataProvider.SecondsToDateTime(usbTemplate.AlarmDelayUpperHumiValue[0]);
                dtHumiL1.SetDateTime = DataProvider.SecondsToDateTime(usbTemplate.AlarmDelayLowerHumiValue[0]);
            }
        }
        /// <summary>
        /// 保存当前设置到参数模版
        /// </summary>
        public USBParameters SaveTemplate()
        {
            // Builds a new parameter object from the current control values, without validation,
            // for export as a template. The model value is copied so that an import can check it
            // against the connected device.
            USBParameters p = new USBParameters();
            p.Template = true;
            p.DeviceProtocolMode = 0;
            p.ModelValue = GetParameters.ModelValue;
            p.DeviceName = tbDeviceName.Text;
            p.TravelNum = tbTravelId.Text;
            p.TravelDesc = tbTravelDesc.Text;

            #region 滑动调控赋值
            p.SetStartMode(cmbStartMode.Text);
            // Unlike ValidateParameters, the template keeps the delay and, further down, the alarm
            // delays in whole seconds rather than 10-second units.
            p.DelayTimeValue = ucStartDelayTime.Seconds;
            p.TimingStart = unStartTime.GetDateTime;
            p.IntervalType = rbtnInterval.IsChecked.Value ? 1 : 0;
            p.IntervalValue = ucInterval.Seconds;
            // Convert.ToInt16 parses the cycle combo box text, one of the listed numbers such as
            // "30".
            p.IntervalDay = Convert.ToInt16(cmbCycle.Text);
            p.SetStopByButton(chkButtonStop.IsChecked.Value);
            p.StopModeSetBySoftwareValue = 1;
            p.TimeZoneHour = p.timeZoneSectionHour(cmbTimeZone.Text);
            p.TimeZoneMintue = p.timeZoneSectionMin(cmbTimeZone.Text);
            p.SensorTypeValue = cmbProbeMode.SelectedIndex;
            p.SetPdfLanguage(cmbPdfLan.Text);
            p.SetTemporaryPdf(cmbTemPdf.Text);
            // The checkbox states are stored as 0 or 1 through Convert.ToInt16 of the bool.
            p.PasswordAllowValue = Convert.ToInt16(chkPassword.IsChecked.Value);
            p.Password = tbPassWord.Password;
            p.CsvAllowValue = Convert.ToInt16(chkCSV.IsChecked.Value);
            p.SetTempUnit(cmbTempUnit.Text);
            p.RegulateTValue = (float)ucTempCailp.Value;
            p.RegulateHValue = (float)ucHumiCailp.Value;
            p.SetPauseAllow(cmbPauseAllow.Text);
            p.SetAllowCycle(cmbAllowCycle.Text);
            p.SetRepeatedlyStart(cmbRepeatedly.Text);
            p.KeyToneAllowValue = cmbKeyTone.SelectedIndex;
            p.AlarmToneAllowValue = cmbAlarmTone.SelectedIndex;
            p.AlarmToneInervalValue = cmbAlarmToneInertval.SelectedIndex;
            p.SetIllumination(cmbIllumination.Text);
            p.LightValue = cmbLight.SelectedIndex;
            p.DisplayTimeValue = cmbDisplayTime.SelectedIndex;
            p.IntervalShortenedValue = cmbIntervalShortened.SelectedIndex;
            // Alarm mode is 0 when none is checked, 1 for single, and 2 for anything else.
            p.AlarmModeTempValue = rbtnNotAlarm.IsChecked.Value ? 0 : rbtnSinglAlarm.IsChecked.Value ? 1 : 2;
            p.TempAlarmUpperSelectState[2] = chkTempH3.IsChecked.Value ? 1 : 0;
            p.TempAlarmUpperSelectState[1] = chkTempH2.IsChecked.Value ? 1 : 0;
            p.TempAlarmUpperSelectState[0] = chkTempH1.IsChecked.Value ? 1 : 0;
            p.TempAlarmLowerSelectState[0] = chkTempL1.IsChecked.Value ? 1 : 0;
            p.TempAlarmLowerSelectState[1] = chkTempL2.IsChecked.Value ? 1 : 0;
            p.HumiAlarmUpperSelectState[0] = chkHumiH1.IsChecked.Value ? 1 : 0;
            p.HumiAlarmLowerSelectState[0] = chkHumiL1.IsChecked.Value ? 1 : 0;
            // The limit texts go through Public's conversion helpers, which receive p as well.
            p.UpperLimitTempValue[2] = Public.UpperTempToSingle(tbVTempH3.Text, p);
            p.UpperLimitTempValue[1] = Public.UpperTempToSingle(tbVTempH2.Text, p);
            p.UpperLimitTempValue[0] = Public.UpperTempToSingle(tbVTempH1.Text, p);
            p.LowerLimitTempValue[0] = Public.LowerTempToSingle(tbVTempL1.Text, p);
            p.LowerLimitTempValue[1] = Public.LowerTempToSingle(tbVTempL2.Text, p);
            p.UpperLimitHumiValue[0] = Public.UpperHumiToSingle(tbVHumiH1.Text, p);
            p.LowerLimitHumiValue[0] = Public.LowerHumiToSingle(tbVHumiL1.Text, p);
            p.SetAlarmType(p.AlarmTypeUpperTempValue, 0, cmbATempH1.Text);
            p.SetAlarmType(p.AlarmTypeUpperTempValue, 1, cmbATempH2.Text);
            p.SetAlarmType(p.AlarmTypeUpperTempValue, 2, cmbATempH3.Text);
            p.SetAlarmType(p.AlarmTypeLowerTempValue, 0, cmbATempL1.Text);
            p.SetAlarmType(p.AlarmTypeLowerTempValue, 1, cmbATempL2.Text);
            p.SetAlarmType(p.AlarmTypeUpperHumiValue, 0, cmbAHumiH1.Text);
            p.SetAlarmType(p.AlarmTypeLowerHumiValue, 0, cmbAHumiL1.Text);
            p.AlarmDelayUpperTempValue[2] = dtTempH3.Seconds;
            p.AlarmDelayUpperTempValue[1] = dtTempH2.Seconds;
            p.AlarmDelayUpperTempValue[0] = dtTempH1.Seconds;
            p.AlarmDelayLowerTempValue[0] = dtTempL1.Seconds;
            p.AlarmDelayLowerTempValue[1] = dtTempL2.Seconds;
            p.AlarmDelayUpperHumiValue[0] = dtHumiH1.Seconds;
            p.AlarmDelayLowerHumiValue[0] = dtHumiL1.Seconds;
            #endregion

            return p;
        }
        /// <summary>
        /// 根据记录周期获取记录间隔和可以记录的点数
        /// </summary>
        /// <param name="days"></param>
        private void RecordCycle(string days)
        {
            var interval = DataProvider.GetIntervalByDays(days);
            // Sets the interval (in 10-second units) and point count for the chosen cycle. For
            // each entry, interval times (points - 1) equals the listed number times 86400
            // seconds. Example: index 1 ("15") on a 16000-point device gives 12, meaning 120 s,
            // and 10801 points: 120 × 10800 = 1,296,000 s.
            switch (cmbCycle.SelectedIndex)
            {
                // The 6 entry gives 60 s and 8641 points on every device: 60 × 8640 = 518,400 s.
                case 0:
                    provisionalInterval = 6;
                    provisionalCapacity = 8641;
                    break;
                case 1:
                    // Devices with a maximum of 16000 points use longer intervals and fewer points
                    // than the other branch. Both branches cover the same span.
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
                case 2:
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 18;
                        provisionalCapacity = 14401;

                    }
                    else
                    {
                        provisionalInterval = 12;
                        provisionalCapacity = 21601;
                    }
                    break;
                case 3:
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 36;
                        provisionalCapacity = 14401;

                    }
                    else
                    {
                        provisionalInterval = 18;
                        provisionalCapacity = 28801;
                    }
                    break;
                case 4:
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        // For "90" on a 16000-point device: 600 s × 12960 = 7,776,000 s.
                        provisionalInterval = 60;
                        provisionalCapacity = 12961;

                    }
                    else
                    {
                        provisionalInterval = 30;
                        provisionalCapacity = 25921;
                    }
                    break;
                case 5:
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 72;
                        provisionalCapacity = 14401;

                    }
                    else
                    {
                        provisionalInterval = 36;
                        provisionalCapacity = 28801;
                    }
                    break;
                case 6:
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        provisionalInterval = 90;
                        provisionalCapacity = 14401;

                    }
                    else
                    {
                        provisionalInterval = 48;
                        provisionalCapacity = 27001;
                    }
                    break;
                case 7:
                    if (Parameters.DevicerCapacityMax == 16000)
                    {
                        // For "180" on a 16000-point device: 1080 s × 14400 = 15,552,000 s.
                        provisionalInterval = 108;
                        provisionalCapacity = 14401;

                    }
                    else
                    {
                        provisionalInterval = 54;
                        provisionalCapacity = 28801;
                    }
                    break;

            }
            // Shows the computed interval in the picker, converted from 10-second units to
            // seconds.
            ucInterval.SetDateTime = DataProvider.SecondsToDateTime(provisionalInterval * 10);
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        /// <returns></returns>
        public bool SaveParameters()
        {
            // Turns off the control and the layout phase. Callers must run ValidateParameters
            // first, because the event passes Parameters as that method left it.
            SetIsEnable = false;
            IsEnabled = false;

            if (EShowSetParameters != null) EShowSetParameters(Parameters, 0);
            // The log entry records the model, serial number and both calibration values.
            var msg = string.Format(T._("{0} 配置参数，序列号={1}，CT={2}，CH={3}"), Parameters.ModelDesc, Parameters.SerialNum, Parameters.RegulateTValue, Parameters.RegulateHValue);
            logger.Info(Actions.CONFIGURE_DEVICE, msg);

            return true;
        }


        /// <summary>
        /// 滑动调控改变自动调控条数同步变化
        /// </summary>
        /// <param name="obj"></param>
        private void UcInterval_DateTimeChanged(DateTime obj)
        {
            try
            {
                // Only the hour, minute and second parts of the picked value are counted.
                long time = (long)(obj.Hour * 3600 + obj.Minute * 60 + obj.Second);
                // The total span is the interval times one less than the maximum point count.
                // Example: 60 s with 16000 points gives 60 × 15999 = 959,940 s, which is shown
                // through Public.TimeToString.
                long cap = Parameters.DevicerCapacityMax - 1;
                long record = time * cap;
                CycBlock.Text = Public.TimeToString(record, false);
            }
            catch (Exception)
            {

            }
        }

        #region 高级报警参数处理
        /// <summary>
        /// 报警方式选择响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RbtnAlarmChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                RadioButton rbtn = sender as RadioButton;
                if (rbtn == null) return;
                // Only the newly checked radio button acts. Rows 0 and 1 of the alarm grid are
                // never touched.
                if (rbtn.IsChecked.Value)
                {
                    // This local shadows the control's own IsEnabled property; it holds the state
                    // applied to each alarm grid element.
                    bool IsEnabled = true;
                    foreach (UIElement ui in gridAlarmControl.Children)
                    {
                        int row = Grid.GetRow(ui);
                        if (row < 2) continue;
                        // No alarm: all checkboxes are cleared, plain text boxes are emptied, and
                        // every element below row 1 is disabled.
                        if (rbtn == rbtnNotAlarm)
                        {
                            if (ui.GetType() == typeof(CheckBox))
                            {
                                ((CheckBox)ui).IsChecked = false;
                            }
                            if (ui.GetType() == typeof(TextBox))
                            {
                                ((TextBox)ui).Text = string.Empty;
                            }
                            ui.IsEnabled = false;
                        }
                        // Single alarm: only rows 4 and 5 stay enabled (plus 7 and 8 when sensor 2
                        // alarms are available), and the checkboxes in those rows are checked, the
                        // others cleared.
                        if (rbtn == rbtnSinglAlarm)
                        {
                            IsEnabled = row == 4 || row == 5;
                            if (Parameters.Sensor2AlarmAviable)
                            {
                                IsEnabled = IsEnabled || row == 7 || row == 8;
                            }
                            if (ui is CheckBox)
                            {
                                CheckBox cb = ui as CheckBox;
                                cb.IsChecked = IsEnabled;
                            }
                            ui.IsEnabled = IsEnabled;
                        }
                        // Multiple alarms: every checkbox is enabled. Other elements take the
                        // checked state of the last checkbox before them in child order, or true
                        // before the first checkbox.
                        if (rbtn == rbtnMultiAlarm)
                        {
                            ui.IsEnabled = true;
                            if (ui is CheckBox)
                            {
                                CheckBox cb = ui as CheckBox;
                                IsEnabled = cb.IsChecked.Value;
                            }
                            else
                                ui.IsEnabled = IsEnabled;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Message.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// 多组报警 勾选状态变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBoxCheckChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                CheckBox cbx = sender as CheckBox;
                if (cbx == null) return;
                // With no alarm mode selected, any checkbox change clears and disables the whole
                // alarm area again.
                if (rbtnNotAlarm.IsChecked.Value)
                {
                    foreach (UIElement ui in gridAlarmControl.Children)
                    {
                        if (Grid.GetRow(ui) < 2) continue;
                        if (ui is CheckBox)
                        {
                            ((CheckBox)ui).IsChecked = false;
                        }
                        if (ui.GetType() == typeof(TextBox))
                        {
                            ((TextBox)ui).Text = string.Empty;
                        }
                        ui.IsEnabled = false;
                    }
                    return;
                }
                bool IsEnabled = false;
                // Each non-checkbox element takes the checked state of the checkbox before it in
                // child order. The humidity checkboxes are enabled only when GetParameters reports
                // sensor 2 alarms as available.
                foreach (UIElement ui in gridAlarmControl.Children)
                {
                    if (Grid.GetRow(ui) < 2) continue;
                    if (ui is CheckBox)
                    {
                        CheckBox checkBox = ui as CheckBox;
                        if (checkBox == chkHumiH1 || checkBox == chkHumiL1) { chkHumiH1.IsEnabled = chkHumiL1.IsEnabled = GetParameters.Sensor2AlarmAviable; }
                        IsEnabled = checkBox.IsChecked.Value;
                    }
                    else
                        ui.IsEnabled = IsEnabled;
                }

                // The checkboxes form a chain. H3 needs H2, H1 and L1; H2 needs H1 and L1; L2
                // needs H1 and L1. Each IsChecked assignment can run this handler again, so one
                // click may update several groups.
                if (cbx == chkTempH3)
                {
                    tbVTempH3.IsEnabled = chkTempH3.IsChecked.Value;
                    cmbATempH3.IsEnabled = chkTempH3.IsChecked.Value;
                    dtTempH3.IsEnabled = chkTempH3.IsChecked.Value;

                    if (cbx.IsChecked.Value)
                    {
                        chkTempH1.IsChecked = chkTempH2.IsChecked = chkTempL1.IsChecked = true;
                    }
                }
                if (cbx == chkTempH2)
                {
                    tbVTempH2.IsEnabled = chkTempH2.IsChecked.Value;
                    cmbATempH2.IsEnabled = chkTempH2.IsChecked.Value;
                    dtTempH2.IsEnabled = chkTempH2.IsChecked.Value;

                    if (!cbx.IsChecked.Value)
                    {
                        chkTempH3.IsChecked = false;
                    }
                    if (cbx.IsChecked.Value)
                    {
                        chkTempL1.IsChecked = chkTempH1.IsChecked = true;
                    }
                }
                if (cbx == chkTempH1)
                {
                    tbVTempH1.IsEnabled = chkTempH1.IsChecked.Value;
                    cmbATempH1.IsEnabled = chkTempH1.IsChecked.Value;
                    dtTempH1.IsEnabled = chkTempH1.IsChecked.Value;

                    // Unchecking H1 also clears H2, H3, L1 and L2, so no higher or lower level
                    // stays set without the first pair.
                    if (!cbx.IsChecked.Value)
                    {
                        chkTempH3.IsChecked = chkTempH2.IsChecked = false;
                        chkTempL1.IsChecked = chkTempL2.IsChecked = false;
                    }
                    if (cbx.IsChecked.Value)
                    {
                        chkTempL1.IsChecked = true;
                    }
                }
                if (cbx == chkTempL2)
                {
                    tbVTempL2.IsEnabled = chkTempL2.IsChecked.Value;
                    cmbATempL2.IsEnabled = chkTempL2.IsChecked.Value;
                    dtTempL2.IsEnabled = chkTempL2.IsChecked.Value;
                    if (cbx.IsChecked.Value)
                    {
                        chkTempH1.IsChecked = chkTempL1.IsChecked = true;
                    }
                }
                if (cbx == chkTempL1)
                {
                    tbVTempL1.IsEnabled = chkTempL1.IsChecked.Value;
                    cmbATempL1.IsEnabled = chkTempL1.IsChecked.Value;
                    dtTempL1.IsEnabled = chkTempL1.IsChecked.Value;

                    // Unchecking L1 clears every other temperature level; checking it checks H1,
                    // so the first upper and lower pair always change together.
                    if (!cbx.IsChecked.Value)
                    {
                        chkTempH3.IsChecked = chkTempH2.IsChecked = chkTempH1.IsChecked = chkTempL2.IsChecked = false;
                    }
                    if (cbx.IsChecked.Value)
                    {
                        chkTempH1.IsChecked = true;
                    }
                }
                if (cbx == chkHumiH1)
                {
                    tbVHumiH1.IsEnabled = chkHumiH1.IsChecked.Value;
                    cmbAHumiH1.IsEnabled = chkHumiH1.IsChecked.Value;
                    dtHumiH1.IsEnabled = chkHumiH1.IsChecked.Value;

                    // The humidity upper and lower alarms always take the same checked state.
                    chkHumiL1.IsChecked = cbx.IsChecked.Value;

                }
                if (cbx == chkHumiL1)
                {
                    tbVHumiL1.IsEnabled = chkHumiL1.IsChecked.Value;
                    cmbAHumiL1.IsEnabled = chkHumiL1.IsChecked.Value;
                    dtHumiL1.IsEnabled = chkHumiL1.IsChecked.Value;

                    chkHumiH1.IsChecked = cbx.IsChecked.Value;
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion
        /// <summary>
        /// 点击周期单选框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RbtnCycle_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cycle mode shows the cycle combo box in place of CycBlock, locks the interval
                // picker, and recomputes the interval and point count for the current cycle.
                if (rbtnCycle.IsChecked.Value)
                {
                    CycBlock.Visibility = Visibility.Collapsed;
                    cmbCycle.Visibility = Visibility.Visible;
                    lbCycUnit.Visibility = Visibility.Visible;
                    cmbCycle.IsEnabled = true;
                    ucInterval.IsEnabled = false;
                    RecordCycle(cmbCycle.Text);
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 点击时间间隔单选框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RbtnInterval_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (rbtnInterval.IsChecked.Value)
                {
                    // The null check covers calls made before these fields are assigned.
                    if (cmbCycle != null && lbCycUnit != null)
                    {
                        CycBlock.Width = cmbCycle.Width;
                        CycBlock.Visibility = Visibility.Visible;
                        cmbCycle.Visibility = Visibility.Collapsed;
                        lbCycUnit.Visibility = Visibility.Collapsed;
                        ucInterval.IsEnabled = true;
                        cmbCycle.IsEnabled = false;
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 允许密码复选框响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The password box follows the checkbox; an indeterminate state leaves it as it
                // is.
                if (chkPassword.IsChecked.HasValue)
                {
                    tbPassWord.IsEnabled = chkPassword.IsChecked.Value;
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 启动模式变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbStartMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Start mode index 0 disables both start inputs; 1 enables the delay; 2 enables the
            // start time; any other index enables both.
            if (cmbStartMode.SelectedIndex == 0)
            {
                ucStartDelayTime.IsEnabled = false;
                unStartTime.IsEnabled = false;
            }
            else if (cmbStartMode.SelectedIndex == 1)
            {
                ucStartDelayTime.IsEnabled = true;
                unStartTime.IsEnabled = false;
            }
            else if (cmbStartMode.SelectedIndex == 2)
            {
                ucStartDelayTime.IsEnabled = false;
                unStartTime.IsEnabled = true;
            }
            else
            {
                ucStartDelayTime.IsEnabled = true;
                unStartTime.IsEnabled = true;
            }
        }
        /// <summary>
        /// 报警值文本框禁止输入汉字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                // Input ending in a character from the CJK ideograph range is blocked, and any
                // earlier copy of that same text already in the box is removed.
                if (System.Text.RegularExpressions.Regex.IsMatch(e.Text, "[\\u4e00-\\u9fbb]+$"))//是汉字
                {
                    if (tb.Text.Contains(e.Text))
                    {
                        tb.Text = tb.Text.Replace(e.Text, "");
                        tb.Select(tb.Text.Length, 0);
                    }
                    e.Handled = true;
                    return;
                }
            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 按键输入限制（只允许数字、负号和小数点）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace always passes. Key names ending in a digit (such as D5 or NumPad5)
                // pass without further checks.
                if (e.Key == Key.Back) return;
                TextBox tb = sender as TextBox;
                string key=e.Key.ToString();
                if (!System.Text.RegularExpressions.Regex.IsMatch(key, @"[0-9]+$"))
                {
                    // Only digits, minus and the decimal point keys, main or keypad, get through.
                    if (e.Key != Key.Subtract && e.Key != Key.OemMinus && e.Key != Key.Decimal && e.Key != Key.OemPeriod)
                    {
                        e.Handled = true;
                        return;
                    }
                    // A second decimal point is refused. In an empty box the point key first
                    // inserts "0.".
                    if (e.Key == Key.Decimal || e.Key == Key.OemPeriod)
                    {
                        string tmpTxt = tb.Text.Substring(0, tb.Text.Length - tb.SelectionLength);
                        if (tmpTxt.Contains("."))
                        {
                            e.Handled = true;
                            return;
                        }
                        if (tb.Text == "")
                        {
                            tb.Text = "0.";
                        }
                    }
                    if (e.Key == Key.Subtract || e.Key == Key.OemMinus)
                    {
                        string tmpTxt = tb.Text.Substring(0, tb.Text.Length - tb.SelectionLength);
                        if (tmpTxt.Contains("-"))
                        {
                            e.Handled = true;
                            return;
                        }
                        // A minus key is accepted only when the box is empty or fully
                        // selected, so it can only lead the number.
                        if (tmpTxt != "")
                        {
                            e.Handled = true;
                            return;
                        }

                    }
                }
                
            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 输入限制（负号只能在首位，小数限制1位）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                TextBox box = sender as TextBox;
                if (box != null)
                {
                    // Only the first change in the event is examined, and only when it added text.
                    var arr = new TextChange[e.Changes.Count];
                    e.Changes.CopyTo(arr, 0);

                    var offset = arr[0].Offset;


                    if (arr[0].AddedLength > 0)
                    {
                        // When the text holds a space or a minus that is not in front, the text
                        // just added is removed again. Example: typing "-" after "12" gives "12-",
                        // and the minus is dropped.
                        if (box.Text.IndexOfAny(new[] { ' ', '-' }) != -1)
                        {
                            if (box.Text.IndexOf('-') != 0)
                                box.Text = box.Text.Remove(offset, arr[0].AddedLength);
                        }

                        // A bare point becomes "0." and "-." becomes "-0.".
                        if (box.Text == ".")
                            box.Text = "0.";
                        if (box.Text == "-.")
                            box.Text = "-0.";

                        if (box.Text.Contains("."))
                        {
                            var index = box.Text.IndexOf(".");
                            // Keeps one digit after the point: "3.14" has its point at index 1 and
                            // length 4, so it is cut to "3.1". Setting Text raises this handler
                            // again, and the caret is then moved to the end.
                            if (box.Text.Length - index > 2)
                            {
                                box.Text = box.Text.Remove(index + 2);
                            }
                        }
                    }
                }

                box.Select(box.Text.Length, 0);

            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 禁止输入汉字并限制长度的文本框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbTravelDesc_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                if (tb != null)
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(e.Text, "[\\u4e00-\\u9fbb]+$"))//是汉字
                    {
                        TextBox temp = sender as TextBox;
                        if (temp.Text.Contains(e.Text))
                        {
                            temp.Text = temp.Text.Replace(e.Text, "");
                            temp.Select(temp.Text.Length, 0);
                        }
                        e.Handled = true;
                        return;
                    }

                    // The travel id accepts input only while it has fewer than 7 characters; other
                    // boxes using this handler stop at 99.
                    if (tb == tbTravelId)
                    {
                        if (!(tb.Text.Length < 7))
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    else
                    {
                        if (!(tb.Text.Length < 99))
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
            }
            catch (Exception)
            {
                e.Handled = true;
            }

        }
        /// <summary>
        /// 控件可用性变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParameterIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // Acts only during the layout phase, turning a control's enabled state into
                // visibility so that Layout can pack what remains.
                if (!SetIsEnable) return;
                if(sender is TextBox)
                {
                    TextBox tb = sender as TextBox;
                    if (tb.IsEnabled)
                    {
                        tb.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        // A disabled text box is collapsed together with the label one column to
                        // its left, found by DataProvider.GetTextBlock.
                        tb.Visibility = Visibility.Collapsed;
                        int clm = Grid.GetColumn(tb);
                        int row = Grid.GetRow(tb);
                        TextBlock tbk = tempbase2.WPF.Data.DataProvider.GetTextBlock(gridControl, clm - 1, row);
                        if (tbk != null)
                        {
                            tbk.Visibility = Visibility.Collapsed;
                        }
                    }
                }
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
                        int clm = Grid.GetColumn(cb);
                        int row = Grid.GetRow(cb);
                        TextBlock tbk = tempbase2.WPF.Data.DataProvider.GetTextBlock(gridControl, clm - 1, row);
                        if (tbk != null)
                        {
                            tbk.Visibility = Visibility.Collapsed;
                        }
                    }
                }
                if (sender is UCNumericUpDown)
                {
                    // For model value 53256 the calibration controls keep their visibility,
                    // because GSP8ALayout and the probe mode handler switch them on and off.
                    if (GetParameters.ModelValue != 53256)
                    {
                        UCNumericUpDown num = sender as UCNumericUpDown;
                        if (num.IsEnabled)
                        {
                            num.Visibility = Visibility.Visible;
                            tbTempCailpUnit.Visibility = Visibility.Visible;
                            tbHumiCailpUnit.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            num.Visibility = Visibility.Collapsed;
                            int clm = Grid.GetColumn(num);
                            int row = Grid.GetRow(num);
                            TextBlock tbk = tempbase2.WPF.Data.DataProvider.GetTextBlock(gridControl, clm - 1, row);
                            if (tbk != null)
                            {
                                tbk.Visibility = Visibility.Collapsed;
                                tbHumiCailpUnit.Visibility = Visibility.Collapsed;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Message.ShowError(ex.Message);
            }
        }
        #region 工具栏
        /// <summary>
        /// 保存参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saving runs only after validation succeeds. Exceptions from either step, such as
                // a bad number format, are shown as an error.
                if (ValidateParameters())
                {
                    SaveParameters();
                }
            }
            catch (Exception ex)
            {
                Message.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// 导出模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The template is built from the controls before the dialog opens. The file holds
                // the XML of the template passed through TextEncrypt.
                USBParameters p = SaveTemplate();
                ParameterTemplate sf = new ParameterTemplate();
                System.Windows.Forms.SaveFileDialog fileBrowser = new System.Windows.Forms.SaveFileDialog();
                fileBrowser.Filter = "File(*.ecfg)|*.ecfg";
                if (fileBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string text = sf.CreateXML(p);
                    string text2 = sf.TextEncrypt(text, "ecfg");
                    StreamWriter streamWriter = File.CreateText(fileBrowser.FileName);
                    streamWriter.Write(text2);
                    streamWriter.Flush();
                    streamWriter.Close();
                    Message.ShowInfo(T._("导出成功"));
                    logger.Info(Actions.CONFIGURE_DEVICE, "导出模板成功");
                }
            }
            catch (Exception)
            {
                Message.ShowInfo(T._("导出失败"));
                logger.Info(Actions.CONFIGURE_DEVICE, "导出模板失败");
            }
        }
        /// <summary>
        /// 导入模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnImport_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog OFD = new System.Windows.Forms.OpenFileDialog();
            OFD.Filter = "File(*.ecfg)|*.ecfg";
            USBParameters p = new USBParameters();
            if (OFD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // A file that cannot be decoded, or one whose model value differs from the
                // connected device, gets the same failure message and does not change the
                // controls.
                p = DataProvider.USBDecodeEcfg(OFD.FileName);
                if (p != null)
                {
                    if (p.ModelValue == GetParameters.ModelValue)
                    {
                        AssignmentFromTemplate(p);
                        Message.ShowInfo(T._("导入模板成功"));
                        logger.Info(Actions.CONFIGURE_DEVICE, "导入模板成功");
                    }
                    else
                    {
                        Message.ShowInfo(T._("导入模板失败"));
                        logger.Info(Actions.CONFIGURE_DEVICE, "导入模板失败");
                    }
                }
                else
                {
                    Message.ShowInfo(T._("导入模板失败"));
                    logger.Info(Actions.CONFIGURE_DEVICE, "导入模板失败");
                }
            }
        }
        #endregion
        /// <summary>
        /// 周期选择变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbCycle_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The argument is the new item's name, but RecordCycle picks its values by
            // cmbCycle.SelectedIndex.
            RecordCycle((e.AddedItems[0] as ComboxItem).Name);
        }
        /// <summary>
        /// 探头模式响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbProbeMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var item = cmbProbeMode.SelectedItem as ComboxItem;
            if (item != null)
            {
                // Only model value 53256 reacts. The built-in probe turns off sensor 2 alarms and
                // humidity calibration; the external probe turns them back on. GetParameters is
                // the object that CheckBoxCheckChanged reads.
                if (GetParameters.ModelValue == 53256)
                {
                    if (item.Name == LangsRes.sBuild_In)
                    {
                        GetParameters.Sensor2AlarmAviable = false;
                        chkHumiH1.IsChecked = false;
                        chkHumiL1.IsChecked = false;
                        chkHumiH1.IsEnabled = false;
                        chkHumiL1.IsEnabled = false;
                        ucHumiCailp.IsEnabled = false;
                        tbHumiCailp.IsEnabled = false;
                    }
                    else
                    {
                        GetParameters.Sensor2AlarmAviable = true;
                        chkHumiH1.IsEnabled = true;
                        chkHumiL1.IsEnabled = true;
                        ucHumiCailp.IsEnabled = true;
                        tbHumiCailp.IsEnabled = true;
                    }
                    // Passes true for the external probe, so the alarm rows for sensor 2 are shown
                    // and their row definitions restored; any other choice hides them.
                    GSP8ALayout(item.Name == LangsRes.sBuild_Out);
                }
            }
        }
        /// <summary>
        /// 报警值保留1位小数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlarmValueMouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                if (tb != null)
                {
                    if (tb.Text == "") { }
                    else
                    {
                        // Reformats the value with one decimal through DataProvider.ToStringEx.
                        // Text that is not a number throws, the error is ignored, and the text
                        // stays as it is.
                        tb.Text = DataProvider.ToStringEx(Convert.ToDouble(tb.Text), 1);
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 报警值保留1位小数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlarmValueLostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                if (tb != null)
                {
                    if (tb.Text == "") { }
                    else
                    {
                        // Same formatting as on mouse leave, so the value is also normalized when
                        // focus moves by keyboard.
                        tb.Text = DataProvider.ToStringEx(Convert.ToDouble(tb.Text), 1);
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 温度单位变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbTempUnit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Updates the unit on DeviceInfo, which is the DataContext of the unit labels, so
                // they follow the new selection.
                DeviceInfo.TempUnit = (e.AddedItems[0] as ComboxItem).Name;
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 间隙提示音可用性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbAlarmTone_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Ignored during the layout phase. Afterwards the alarm tone interval stays
                // enabled unless the tone is set to the disabled text.
                if (SetIsEnable) return;
                string sy = (e.AddedItems[0] as ComboxItem).Name;
                cmbAlarmToneInertval.IsEnabled = sy != LangsRes.sDisable;
            }
            catch (Exception)
            {

            }
        }


        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                // Keeps the button grid's first column as wide as the alarm grid's first column,
                // so the buttons line up with it.
                grdButton.ColumnDefinitions[0].Width = new GridLength(gridAlarmControl.ColumnDefinitions[0].ActualWidth);
            }
            catch (Exception)
            {

            }
        }

        private void TbDeviceName_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Counts the name's length in UTF-8 bytes, one character at a time: ASCII letters
                // count 1 and CJK ideographs count 3. Example: eight ideographs give 24 bytes,
                // which is over 23 and sets the flag.
                int length = 0;
                string str = tbDeviceName.Text;
                for (int i = 0; i < str.Length; i++)
                {
                    char c = str[i];
                    length += System.Text.Encoding.GetEncoding("utf-8").GetByteCount(c.ToString());
                }

                if (length > 23) IsDeviceNameMaxLen = true;
                else IsDeviceNameMaxLen = false;
            }
            catch (Exception)
            {

            }
        }

        private void TbDeviceName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Once the byte limit is flagged, every key press is swallowed.
                if (IsDeviceNameMaxLen)
                {
                    e.Handled = true;
                    return;
                }
            }
            catch (Exception)
            {

            }
        }

        private void TbDeviceName_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Counts the bytes of the current text and how many leading characters fit in 24
                // bytes. Example: nine ideographs give 27 bytes; the first eight reach 24, so the
                // text is cut to eight characters and the new input is refused.
                int length = 0;
                int clmu = 0;
                string str = tbDeviceName.Text;
                for (int i = 0; i < str.Length; i++)
                {
                    char c = str[i];
                    length += System.Text.Encoding.GetEncoding("utf-8").GetByteCount(c.ToString());
                    if (length <= 24)
                    {
                        clmu++;
                    }
                }

                if (length > 24)
                {
                    e.Handled = true;
                    IsDeviceNameMaxLen = true;
                    tbDeviceName.Text = tbDeviceName.Text.Remove(clmu);
                    tbDeviceName.Select(tbDeviceName.Text.Length, 0);
                    return;
                }
            }
            catch (Exception)
            {

            }
        }

        private void TbDeviceName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Spaces cannot be typed into the device name.
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }

        private void CmbTimeZone_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Converts the stored UTC start time into the newly chosen zone and shows it in the
            // start time picker, so the timed start follows the zone selection.
            DateTime dtSection = new DateTime();
            Parameters.UTCToLocalTime(Convert.ToInt32(Parameters.GetTimeZoneValueOrDSC(0, (e.AddedItems[0] as ComboxItem).Name)), Parameters.TimingStartUniversal, ref dtSection);
            unStartTime.SetDateTime = dtSection;
        }
    }
}
