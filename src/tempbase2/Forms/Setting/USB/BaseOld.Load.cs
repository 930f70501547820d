/*
 * Populates a Windows Forms settings dialog from a Models.USBParameters object through its one
 * method, LoadParameters. It first reconciles the object with the quick-set template held in the
 * static Consts.Public.QuickSetParms. It then clears the parameter layout, keeps a clone in
 * Parameters, fills the drop-downs with their choice lists and selects default entries. Unless the
 * device-state description matches the localized production-test label, it then copies each value
 * into its control, enables or hides controls from the object's availability flags, and brings
 * either the classic or the dynamic alarm table to the front before setting loadFinish. Several
 * later assignments override earlier ones, so the order of the sections matters.
 */
using System;
using tempbase2.Consts;
using tempbase2.Utils;
using NGettext;

namespace tempbase2.Forms.Setting.USB
{
    public partial class BaseOld:System.Windows.Forms.Form
    {
        /// <summary>
        /// The argument can be swapped for the shared quick-set template below, so every later read
        /// of p may see that template instead of the object passed in.
        /// </summary>
        public void LoadParameters(Models.USBParameters p)
        {
            // Save is enabled straight from CanSet and is not touched again, so this also holds on
            // the production-test path.
            btnSave.Enabled = p.CanSet;
            SetCalibrationVisible(p);
            if (Consts.Public.IsQuickSetMode)
            {
                chkQuickSet.Checked = true;
                SetControlsEnable(false);
                // The first load in quick-set mode stores the incoming object itself as the
                // template for later loads, and the form then shows it unchanged.
                if (Consts.Public.QuickSetParms == null)
                {
                    Consts.Public.QuickSetParms = p;
                }
                else
                {
                    // A later device with the same ModelValue keeps the template's settings but
                    // writes its own serial, battery, state, firmware and product-code values into
                    // the shared template, which then replaces p. For example, loading a second
                    // logger of the same model shows the first one's settings with the second
                    // one's serial number.
                    if (p.ModelValue == Consts.Public.QuickSetParms.ModelValue)
                    {
                        Consts.Public.QuickSetParms.SerialNum = p.SerialNum;
                        Consts.Public.QuickSetParms.BatteryValue = p.BatteryValue;
                        Consts.Public.QuickSetParms.DeviceStateValue = p.DeviceStateValue;
                        Consts.Public.QuickSetParms.FirmwareVersionValue = p.FirmwareVersionValue;
                        Consts.Public.QuickSetParms.ProductCode = p.ProductCode;
                        p = Consts.Public.QuickSetParms;
                    }
                    else
                    {
                        // A different model leaves quick-set mode completely: the checkbox is
                        // cleared, the controls are re-enabled, and the static flag and template
                        // are reset before the warning. In this case p stays the new device's own
                        // object.
                        chkQuickSet.Checked = false;
                        SetControlsEnable(true);
                        Consts.Public.IsQuickSetMode = false;
                        Consts.Public.QuickSetParms = null;
                        Utils.Message.ShowWarning(T._("重要：设备类型发生变化，快速配置模式已退出"));
                    }
                }
            }
            ClearItems(tlpPar);
            // The working copy comes from Clone through an as-cast, so Parameters becomes null if
            // Clone returns any other type.
            Parameters = p.Clone() as Models.USBParameters;
            // loadMode is reset here at the start. loadFinish, by contrast, is set only at the
            // very end of the non-production-test branch.
            loadMode = 0;
            // This text is overwritten later in the device-name section on the normal path: it is
            // trimmed when the name can be set, and emptied otherwise.
            txtDeviceName.Text = p.DeviceName;
            // The lcbx drop-downs are filled with AddItem and no duplicate check, unlike the cbx
            // combo boxes further down, which test Items.Contains before each add.
            for (int i = 0; i < p.SensorTypeTempCollection.Count; i++)
            {
                lcbxProbeMode.AddItem(p.SensorTypeTempCollection[i]);
            }

            lcbxProbeMode.Text = p.SensorTypeTempDesc;
            lcbxProbeMode.Enabled = p.SensorSetAvailable;
            // These are fixed localized pairs. The allow label comes first for cycle and temporary
            // PDF, and the forbid label comes first for repeated start and illumination. The later
            // Text assignments choose by label, so this order only matters for index-based reads.
            lcbxAllowCycle.AddItem(T._("允许"));
            lcbxAllowCycle.AddItem(T._("禁止"));
            lcbxLanguage.Enabled = p.PdfLanguageAvailable;
            for (int i = 0; i < p.PdfLanguageCollection.Count; i++)
            {
                lcbxLanguage.AddItem(p.PdfLanguageCollection[i]);
            }
            lcbxRepeatedly.AddItem(T._("禁止"));
            lcbxRepeatedly.AddItem(T._("允许"));

            lcbxIllumination.AddItem(T._("禁止"));
            lcbxIllumination.AddItem(T._("允许"));
            for (int i = 0; i < p.TimeZoneCollection.Count; i++)
            {
                lcbxTimeZone.AddItem(p.TimeZoneCollection[i]);
            }
            lcbxTemporaryPdf.AddItem(T._("允许"));
            lcbxTemporaryPdf.AddItem(T._("禁止"));
            for (int i = 0; i < p.StartModelCollection.Count; i++)
            {
                lcbxStartMode.AddItem(p.StartModelCollection[i]);
            }

            // Index 0 is the button-stop label and index 1 the software-stop label, which is the
            // order the StopModeSetByButtonValue test further down relies on.
            lcbxStopMode.AddItem(T._("按键停止"));
            lcbxStopMode.AddItem(T._("软件停止"));
            // The software-stop checkbox is locked here and forced on. On the normal path its
            // Checked state is later overwritten from StopModeSetBySoftwareValue.
            chkStopBySoftware.Enabled = false;
            chkStopBySoftware.Checked = true;
            for (int i = 0; i < p.PauseAllowCollection.Count; i++)
            {
                lcbxPauseAllow.AddItem(p.PauseAllowCollection[i]);
            }
            // PauseAllowValue is used directly as an index, so it must lie within
            // PauseAllowCollection's range. On the normal path the selection is replaced
            // afterwards by PauseAllowDesc.
            if (p.PauseAllowAvailable)
            {
                lcbxPauseAllow.SelectedIndex = p.PauseAllowValue;
            }
            else
            {
                lcbxPauseAllow.SelectedIndex = 0;
            }
            lcbxTempUnit.AddItem("°C");
            lcbxTempUnit.AddItem("°F");
            // A value of 0 selects °C and 1 selects °F. Any other value is outside the two items
            // added just above.
            lcbxTempUnit.SelectedIndex = p.SensorTempUnitVAL;

            // The cycle list is rebuilt from eight fixed values on every load. Index 0 then
            // selects "6".
            cbxCycle.Items.Clear();
            int[] items = new int[] { 6, 15, 30, 60, 90, 120, 150, 180 };
            foreach (int item in items)
            {
                if (!cbxCycle.Items.Contains(item.ToString()))
                { cbxCycle.Items.Add(item.ToString()); }
            }
            cbxCycle.SelectedIndex = 0;

            // Only ModelValue 0xD008 with FirmwareVersionValue 0x0C disables the cycle radio
            // button; this method never sets it back to enabled.
            if (p.ModelValue == 0xD008 && (p.FirmwareVersionValue == 0x0C))
            {
                rbtnCycle.Enabled = false;
            }

            //直接把秒转换成DD HH:MM:SS
            calcIntervalToDays();

            #region 单一，双，三波段相关参数

            // Every classic alarm-type combo box gets the same AlarmTypeDescCollection. The
            // Contains check keeps repeated loads from duplicating entries. Setting SelectedIndex
            // to 0 needs the collection to be non-empty, because an empty ComboBox rejects index 0
            // with an exception.
            foreach (string item in p.AlarmTypeDescCollection)
            {
                if (!cbxTempAlarmH1.Items.Contains(item))
                    cbxTempAlarmH1.Items.Add(item);
            }
            cbxTempAlarmH1.SelectedIndex = 0;

            foreach (string item in p.AlarmTypeDescCollection)
            {
                if (!cbxTempAlarmH2.Items.Contains(item))
                    cbxTempAlarmH2.Items.Add(item);
            }
            cbxTempAlarmH2.SelectedIndex = 0;

            foreach (string item in p.AlarmTypeDescCollection)
            {
                if (!cbxTempAlarmH3.Items.Contains(item))
                    cbxTempAlarmH3.Items.Add(item);
            }
            cbxTempAlarmH3.SelectedIndex = 0;

            foreach (string item in p.AlarmTypeDescCollection)
            {
                if (!cbxTempAlarmL1.Items.Contains(item))
                    cbxTempAlarmL1.Items.Add(item);
            }
            cbxTempAlarmL1.SelectedIndex = 0;

            foreach (string item in p.AlarmTypeDescCollection)
            {
                if (!cbxTempAlarmL2.Items.Contains(item))
                    cbxTempAlarmL2.Items.Add(item);
            }
            cbxTempAlarmL2.SelectedIndex = 0;

            foreach (string item in p.AlarmTypeDescCollection)
            {
                if (!cbxHumiAlarmH1.Items.Contains(item))
                    cbxHumiAlarmH1.Items.Add(item);
            }
            cbxHumiAlarmH1.SelectedIndex = 0;

            foreach (string item in p.AlarmTypeDescCollection)
            {
                if (!cbxHumiAlarmL1.Items.Contains(item))
                    cbxHumiAlarmL1.Items.Add(item);
            }
            cbxHumiAlarmL1.SelectedIndex = 0;
            #endregion

            #region 动态报警 方向参数

            // A single pass over AlarmDirectionDescCollection fills all twelve dynamic direction
            // combo boxes, T1 to T6 and H1 to H6, skipping entries that are already present.
            foreach (string item in p.AlarmDirectionDescCollection)
            {
                if (!cbxDynamicAlarmDirectionT1.Items.Contains(item))
                    cbxDynamicAlarmDirectionT1.Items.Add(item);
                if (!cbxDynamicAlarmDirectionT2.Items.Contains(item))
                    cbxDynamicAlarmDirectionT2.Items.Add(item);
                if (!cbxDynamicAlarmDirectionT3.Items.Contains(item))
                    cbxDynamicAlarmDirectionT3.Items.Add(item);
                if (!cbxDynamicAlarmDirectionT4.Items.Contains(item))
                    cbxDynamicAlarmDirectionT4.Items.Add(item);
                if (!cbxDynamicAlarmDirectionT5.Items.Contains(item))
                    cbxDynamicAlarmDirectionT5.Items.Add(item);
                if (!cbxDynamicAlarmDirectionT6.Items.Contains(item))
                    cbxDynamicAlarmDirectionT6.Items.Add(item);
                if (!cbxDynamicAlarmDirectionH1.Items.Contains(item))
                    cbxDynamicAlarmDirectionH1.Items.Add(item);
                if (!cbxDynamicAlarmDirectionH2.Items.Contains(item))
                    cbxDynamicAlarmDirectionH2.Items.Add(item);
                if (!cbxDynamicAlarmDirectionH3.Items.Contains(item))
                    cbxDynamicAlarmDirectionH3.Items.Add(item);
                if (!cbxDynamicAlarmDirectionH4.Items.Contains(item))
                    cbxDynamicAlarmDirectionH4.Items.Add(item);
                if (!cbxDynamicAlarmDirectionH5.Items.Contains(item))
                    cbxDynamicAlarmDirectionH5.Items.Add(item);
                if (!cbxDynamicAlarmDirectionH6.Items.Contains(item))
                    cbxDynamicAlarmDirectionH6.Items.Add(item);
            }

            // Each box starts on the first direction. These are the selections in place when
            // LoadDynamicAlarmFromParameters runs near the end.
            cbxDynamicAlarmDirectionT1.SelectedIndex = 0;
            cbxDynamicAlarmDirectionT2.SelectedIndex = 0;
            cbxDynamicAlarmDirectionT3.SelectedIndex = 0;
            cbxDynamicAlarmDirectionT4.SelectedIndex = 0;
            cbxDynamicAlarmDirectionT5.SelectedIndex = 0;
            cbxDynamicAlarmDirectionT6.SelectedIndex = 0;
            cbxDynamicAlarmDirectionH1.SelectedIndex = 0;
            cbxDynamicAlarmDirectionH2.SelectedIndex = 0;
            cbxDynamicAlarmDirectionH3.SelectedIndex = 0;
            cbxDynamicAlarmDirectionH4.SelectedIndex = 0;
            cbxDynamicAlarmDirectionH5.SelectedIndex = 0;
            cbxDynamicAlarmDirectionH6.SelectedIndex = 0;
            #endregion

            #region 动态报警 类型参数

            // The dynamic type combo boxes reuse AlarmTypeDescCollection in the same way as the
            // classic alarm rows above.
            foreach (string item in p.AlarmTypeDescCollection)
            {
                if (!cbxDynamicAlarmTypeT1.Items.Contains(item))
                    cbxDynamicAlarmTypeT1.Items.Add(item);
                if (!cbxDynamicAlarmTypeT2.Items.Contains(item))
                    cbxDynamicAlarmTypeT2.Items.Add(item);
                if (!cbxDynamicAlarmTypeT3.Items.Contains(item))
                    cbxDynamicAlarmTypeT3.Items.Add(item);
                if (!cbxDynamicAlarmTypeT4.Items.Contains(item))
                    cbxDynamicAlarmTypeT4.Items.Add(item);
                if (!cbxDynamicAlarmTypeT5.Items.Contains(item))
                    cbxDynamicAlarmTypeT5.Items.Add(item);
                if (!cbxDynamicAlarmTypeT6.Items.Contains(item))
                    cbxDynamicAlarmTypeT6.Items.Add(item);
                if (!cbxDynamicAlarmTypeH1.Items.Contains(item))
                    cbxDynamicAlarmTypeH1.Items.Add(item);
                if (!cbxDynamicAlarmTypeH2.Items.Contains(item))
                    cbxDynamicAlarmTypeH2.Items.Add(item);
                if (!cbxDynamicAlarmTypeH3.Items.Contains(item))
                    cbxDynamicAlarmTypeH3.Items.Add(item);
                if (!cbxDynamicAlarmTypeH4.Items.Contains(item))
                    cbxDynamicAlarmTypeH4.Items.Add(item);
                if (!cbxDynamicAlarmTypeH5.Items.Contains(item))
                    cbxDynamicAlarmTypeH5.Items.Add(item);
                if (!cbxDynamicAlarmTypeH6.Items.Contains(item))
                    cbxDynamicAlarmTypeH6.Items.Add(item);
            }

            cbxDynamicAlarmTypeT1.SelectedIndex = 0;
            cbxDynamicAlarmTypeT2.SelectedIndex = 0;
            cbxDynamicAlarmTypeT3.SelectedIndex = 0;
            cbxDynamicAlarmTypeT4.SelectedIndex = 0;
            cbxDynamicAlarmTypeT5.SelectedIndex = 0;
            cbxDynamicAlarmTypeT6.SelectedIndex = 0;
            cbxDynamicAlarmTypeH1.SelectedIndex = 0;
            cbxDynamicAlarmTypeH2.SelectedIndex = 0;
            cbxDynamicAlarmTypeH3.SelectedIndex = 0;
            cbxDynamicAlarmTypeH4.SelectedIndex = 0;
            cbxDynamicAlarmTypeH5.SelectedIndex = 0;
            cbxDynamicAlarmTypeH6.SelectedIndex = 0;
            #endregion

            // For a device in the production-test state, only an info message is shown. Everything
            // below, including loadFinish, is skipped, so the controls keep only the lists and
            // defaults set above.
            if (p.DeviceStateDesc == T._("生产测试"))
            {
                Message.ShowInfo(p.DeviceStateDesc + " " + T._("无法设置参数"));
            }
            else
            {
                lboxSerialId.Enabled = false;
                // With start mode value 2, the device's own TimingStart is kept in UTC; otherwise
                // the current time in UTC is used.
                if (p.StartModelValue == 2)
                    initialTimingStart = p.TimingStart.ToUniversalTime();
                else
                    initialTimingStart = DateTime.Now.ToUniversalTime();
                // The picker always shows TimingStart as stored, whatever the start mode, while
                // initialTimingStart holds the UTC form.
                dtpTimingStart.Value = p.TimingStart;
                lboxSerialId.Value = p.SerialNum.ToString();
                // The serial box takes 12 characters by default. The second call raises this to 13
                // when IsS2 is true.
                lboxSerialId.SetMaxLen(12);

                if (p.IsS2())
                {
                    lboxSerialId.SetMaxLen(13);
                }

                // The hour maximum is assigned before Value, so the interval is applied under this
                // device's own limit.
                intervalHMS1.setMax_Hours = p.IntervalOptionMaxHour;
                intervalHMS1.Value = p.IntervalValue;
                // Start delay is locked when IsRC21FirmwareVersion35 is true. The displayed value
                // is DelayTimeValue divided by 6, so a stored 60 shows as 10.
                startDelay1.Enabled = !p.IsRC21FirmwareVersion35();
                startDelay1.Value = (p.DelayTimeValue / 6);
                lboxBatteryLifeTime.Value = p.BatteryLifeTimeDesc;
                txtTravelDesc.Text = p.TravelDesc;
                lboxTravelId.Value = p.TravelNum.ToString();
                lboxTravelId.SetMaxLen(7);
                // This repeats the probe-mode assignment made before the lists were filled, now
                // after the other drop-downs are populated.
                lcbxProbeMode.Text = p.SensorTypeTempDesc;
                lcbxTimeZone.Text = p.TimeZoneDesc;
                lcbxTemporaryPdf.Text = p.TemporaryPdfDesc;
                lcbxRepeatedly.Text = p.RepeatedlyStartDesc;
                lcbxRepeatedly.Enabled = p.RepeatedlyStartAvaiable;
                lcbxIllumination.Text = p.IlluminationDesc;
                lcbxIllumination.Enabled = p.IlluminationAviable;
                lcbxStartMode.Text = p.StartModelDesc;
                // A StopModeSetByButtonValue of 1 selects index 0 (button stop); any other value,
                // such as 0, selects index 1 (software stop).
                lcbxStopMode.SelectedIndex = (p.StopModeSetByButtonValue == 1) ? 0 : 1;
                lcbxPauseAllow.Text = p.PauseAllowDesc;
                lcbxPauseAllow.Enabled = p.PauseAllowAvailable;
                lcbxDisplayTime.Text = p.DisplayTimeDesc;
                ludRegulateSensor1.Value = (decimal)p.RegulateTValue;
                ludRegulateSensor2.Value = (decimal)p.RegulateHValue;
                lcbxAllowCycle.Text = p.AllowCycleDesc;
                lcbxAllowCycle.Enabled = p.AllowCycleAvailable;
                // Convert.ToBoolean treats any nonzero int as true. So a PasswordAllowValue of 2
                // checks the box, yet the test just below leaves the password text box disabled.
                chkPassword.Checked = Convert.ToBoolean(p.PasswordAllowValue);
                chkPassword.Enabled = p.PasswordAllowAvailable;
                txtPassword.Enabled = p.PasswordAllowAvailable;
                // The password box is masked with '*' and filled only when passwords are
                // available. When they are not, it stays disabled and keeps its current text.
                if (p.PasswordAllowAvailable)
                {
                    if (p.PasswordAllowValue == 1)
                        txtPassword.Enabled = true;
                    else
                        txtPassword.Enabled = false;
                    txtPassword.PasswordChar = '*';
                    txtPassword.Text = p.Password;
                }
                // CSV is checked from the device value only when available. Otherwise the checkbox
                // keeps its earlier state but is hidden and disabled.
                if (p.CsvAllowAvilable)
                {
                    chkCSV.Checked = Convert.ToBoolean(p.CsvAllowValue);
                }
                chkCSV.Visible = p.CsvAllowAvilable;
                chkCSV.Enabled = p.CsvAllowAvilable;
                
                lcbxLanguage.Text = p.PdfLanguageDesc;
                chkStopByButton.Checked = Convert.ToBoolean(p.StopModeSetByButtonValue);
                chkStopBySoftware.Checked = Convert.ToBoolean(p.StopModeSetBySoftwareValue);
                ludRegulateSensor2.Enabled = p.RegulateHAvailable;

                #region 设备名称
                // When the name cannot be set, the panel is disabled and the box emptied, which
                // undoes the earlier assignment from DeviceName.
                if (p.DeviceNameSetAvailable)  //设备名称可设
                {
                    pnlDeviceName.Enabled = true;
                    txtDeviceName.Text = p.DeviceName.Trim();
                }
                else
                {
                    pnlDeviceName.Enabled = false;
                    txtDeviceName.Text = string.Empty;
                }
                #endregion

                #region 停止保护
                // StopProtectionCollection is read through its Values, and each value is appended
                // as an item. A description is selected only when the option is available;
                // otherwise the box is disabled with whatever text it already shows.
                foreach (string item in p.StopProtectionCollection.Values)
                {
                    lcbxStopProtection.AddItem(item.ToString());
                }
                if (p.StopProtectionAviable)
                {
                    lcbxStopProtection.Enabled = true;
                    lcbxStopProtection.Text = p.StopProtectionDesc;
                }
                else
                {
                    lcbxStopProtection.Enabled = false;
                }
                #endregion

                #region Alarm
                // The single and multiple radios are hidden first. Then each code in
                // AlarmModeTempCollection reveals its button: 0 shows no-alarm, 1 shows single,
                // and 2 shows multiple; other codes are ignored. When both 1 and 2 are present,
                // the later one decides the columns. For example, [0,1,2] ends with multiple in
                // column 2 and single in column 3.
                rdbSinglAlarm.Visible = false;
                rdbMultipleAlarm.Visible = false;
                for (int i = 0; i < p.AlarmModeTempCollection.Count; i++)
                {
                    int v = p.AlarmModeTempCollection[i];
                    switch (v)
                    {
                        case 0: //不使用报警
                            rdbNoAlarm.Visible = true;
                            break;
                        case 1: //单段温度报警
                            rdbSinglAlarm.Visible = true;
                            tlpAlarm.SetCellPosition(rdbSinglAlarm, new System.Windows.Forms.TableLayoutPanelCellPosition(2, 0));
                            tlpAlarm.SetCellPosition(rdbMultipleAlarm, new System.Windows.Forms.TableLayoutPanelCellPosition(3, 0));
                            break;
                        case 2: //双段温度报警
                            rdbMultipleAlarm.Visible = true;
                            tlpAlarm.SetCellPosition(rdbSinglAlarm, new System.Windows.Forms.TableLayoutPanelCellPosition(3, 0));
                            tlpAlarm.SetCellPosition(rdbMultipleAlarm, new System.Windows.Forms.TableLayoutPanelCellPosition(2, 0));
                            break;
                    }
                }
                // Humidity row 1 is enabled only when the second sensor supports alarms. Model
                // 0xD008 with the internal-probe label is the exception: there both humidity rows
                // and the humidity regulation are disabled.
                if (p.Sensor2AlarmAviable)
                {
                    if (p.ModelValue == 0xD008 && p.SensorTypeTempDesc == T._("内置"))
                    {
                        DisableHumiAlarmL1();
                        DisableHumiAlarmH1();
                        ludRegulateSensor2.Enabled = false;

                    }
                    else
                    {
                        chkHumiAlarmH1.Enabled = true;
                        txtHumiAlarmValueH1.Enabled = true;
                        cbxHumiAlarmH1.Enabled = true;
                        adbHumiAlarmDelayH1.Enabled = true;
                    }
                }
                else
                {
                    chkHumiAlarmH1.Enabled = false;
                    txtHumiAlarmValueH1.Enabled = false;
                    cbxHumiAlarmH1.Enabled = false;
                    adbHumiAlarmDelayH1.Enabled = false;

                }




                //创建动态报警和普通报警的切换
                if (p.AlarmModeTempValue == 0)
                {
                    // Mode 0 checks the no-alarm radio. The dynamic branch further down unchecks
                    // it again when the device supports dynamic alarms.
                    rdbNoAlarm.Checked = true;
                }
                else if (!p.IsSupportDynamicAlarm() && (p.AlarmModeTempValue == 2 || p.AlarmModeTempValue == 1))
                {
                    // Device alarm delays are multiplied by 60 before display, so a stored delay
                    // of 5 sets the delay control to 300.
                    int minFactor = 60;
                    // The single radio is chosen whenever the device offers code 1, whether
                    // AlarmModeTempValue is 1 or 2. Multiple is chosen only when code 1 is absent.
                    if (p.AlarmModeTempCollection.Contains(1))
                    {
                        rdbSinglAlarm.Checked = true;
                    }
                    else
                    {
                        rdbMultipleAlarm.Checked = true;
                    }
                    // H1 is checked up front. The loop clears it when slot 0 holds the unused
                    // marker, so an empty UpperLimitTempValue array leaves it checked.
                    chkTempAlarmH1.Checked = true;
                    //温度上限1
                    for (int i = 0; i < p.UpperLimitTempValue.Length; i++)
                    {
                        // A slot counts as set when it differs from the per-device marker returned
                        // by UnsedUpperSensor1(p). Slots 0 to 2 map to rows H1 to H3, and higher
                        // indices are ignored. The description and delay arrays need an entry for
                        // every set slot.
                        if (p.UpperLimitTempValue[i] != Consts.Public.UnsedUpperSensor1(p))
                        {
                            switch (i)
                            {
                                case 0:
                                    chkTempAlarmH1.Checked = true;
                                    txtTempAlarmValueH1.Text = p.UpperLimitTempValue[i].ToString(Consts.Default.OneDecimalPoint);
                                    cbxTempAlarmH1.Text = p.AlarmTypeUpperTempDesc[i];
                                    adbTempAlarmDelayH1.Value = p.AlarmDelayUpperTempValue[i] * minFactor;
                                    break;
                                case 1:
                                    chkTempAlarmH2.Checked = true;
                                    txtTempAlarmValueH2.Text = p.UpperLimitTempValue[i].ToString(Consts.Default.OneDecimalPoint);
                                    cbxTempAlarmH2.Text = p.AlarmTypeUpperTempDesc[i];
                                    adbTempAlarmDelayH2.Value = p.AlarmDelayUpperTempValue[i] * minFactor;
                                    break;
                                case 2:
                                    chkTempAlarmH3.Checked = true;
                                    txtTempAlarmValueH3.Text = p.UpperLimitTempValue[i].ToString(Consts.Default.OneDecimalPoint);
                                    cbxTempAlarmH3.Text = p.AlarmTypeUpperTempDesc[i];
                                    adbTempAlarmDelayH3.Value = p.AlarmDelayUpperTempValue[i] * minFactor;
                                    break;
                            }
                        }
                        else
                        {
                            switch (i)
                            {
                                case 0:
                                    chkTempAlarmH1.Checked = false;
                                    break;
                                case 1:
                                    chkTempAlarmH2.Checked = false;
                                    break;
                                case 2:
                                    chkTempAlarmH3.Checked = false;
                                    break;
                            }
                        }
                    }
                    //温度下限1
                    for (int i = 0; i < p.LowerLimitTempValue.Length; i++)
                    {
                        // Lower limits work like the upper ones, with the UnsedLowerSensor1(p)
                        // marker and only slots 0 and 1, which map to rows L1 and L2.
                        if (p.LowerLimitTempValue[i] != Consts.Public.UnsedLowerSensor1(p))
                        {
                            switch (i)
                            {
                                case 0:
                                    chkTempAlarmL1.Checked = true;
                                    txtTempAlarmValueL1.Text = p.LowerLimitTempValue[i].ToString(Consts.Default.OneDecimalPoint);
                                    cbxTempAlarmL1.Text = p.AlarmTypeLowerTempDesc[i];
                                    adbTempAlarmDelayL1.Value = p.AlarmDelayLowerTempValue[i] * minFactor;
                                    break;
                                case 1:
                                    chkTempAlarmL2.Checked = true;
                                    txtTempAlarmValueL2.Text = p.LowerLimitTempValue[i].ToString(Consts.Default.OneDecimalPoint);
                                    cbxTempAlarmL2.Text = p.AlarmTypeLowerTempDesc[i];
                                    adbTempAlarmDelayL2.Value = p.AlarmDelayLowerTempValue[i] * minFactor;
                                    break;
                            }
                        }
                        else
                        {
                            switch (i)
                            {
                                case 0:
                                    chkTempAlarmL1.Checked = false;
                                    break;
                                case 1:
                                    chkTempAlarmL2.Checked = false;
                                    break;
                            }
                        }
                    }
                    //湿度上限1
                    if (p.UpperLimitHumiValue[0] != Consts.Public.UnsedUpperSensor2(p) && p.UpperLimitHumiValue[0] != Consts.Public.UnsedLowerSensor2(p) && p.Sensor2AlarmAviable)
                    {
                        if (p.ModelValue == 0xD008 && p.SensorTypeTempDesc == T._("内置"))
                        {
                            DisableHumiAlarmH1();
                        }
                        else
                        {
                            // Humidity upper row 1 is filled only when slot 0 differs from both
                            // second-sensor markers and sensor-2 alarms are available. Model
                            // 0xD008 with the internal-probe label disables the row instead.
                            chkHumiAlarmH1.Checked = true;
                            txtHumiAlarmValueH1.Text = p.UpperLimitHumiValue[0].ToString(Consts.Default.OneDecimalPoint);
                            cbxHumiAlarmH1.Text = p.AlarmTypeUpperHumiDesc[0];
                            adbHumiAlarmDelayH1.Value = p.AlarmDelayUpperHumiValue[0] * minFactor;

                        }
                    }
                    else
                    {
                        chkHumiAlarmH1.Checked = false;
                    }
                    //湿度下限1
                    if (p.LowerLimitHumiValue[0] != Consts.Public.UnsedUpperSensor2(p) && p.LowerLimitHumiValue[0] != Consts.Public.UnsedLowerSensor2(p) && p.Sensor2AlarmAviable)
                    {
                        if (p.ModelValue == 0xD008 && p.SensorTypeTempDesc == T._("内置"))
                        {
                            DisableHumiAlarmL1();

                        }
                        else
                        {
                            // Humidity lower row 1 uses the same two-marker test as the upper row,
                            // and its delay is scaled by the same factor of 60.
                            chkHumiAlarmL1.Checked = true;
                            txtHumiAlarmValueL1.Text = p.LowerLimitHumiValue[0].ToString(Consts.Default.OneDecimalPoint);
                            cbxHumiAlarmL1.Text = p.AlarmTypeLowerHumiDesc[0];
                            adbHumiAlarmDelayL1.Value = p.AlarmDelayLowerHumiValue[0] * minFactor;
                        }
                    }
                    else
                    {
                        chkHumiAlarmL1.Checked = false;
                    }
                }

                #endregion

                #region RC51H才有的参数
                // Each optional setting follows the same pattern: Enabled comes from its
                // availability flag, the items are appended, and Text is chosen only when the
                // setting is available.
                lcbxKeyTone.Enabled = p.KeyToneAllowAvailable;
                foreach (string item in p.EnableDisableCollection)
                {
                    lcbxKeyTone.AddItem(item);
                }
                if (p.KeyToneAllowAvailable)
                    lcbxKeyTone.Text = p.KeyToneAllowDesc;

                lcbxAlarmTone.Enabled = p.AlarmToneAllowAvailable;
                foreach (string item in p.AlarmToneAllowCollection)
                {
                    lcbxAlarmTone.AddItem(item);
                }
                if (p.AlarmToneAllowAvailable)
                    lcbxAlarmTone.Text = p.AlarmToneAllowDesc;

                // This reads the alarm-tone selection made just above, so it must stay after that
                // assignment. The non-short-circuit & evaluates both operands.
                lcbxAlarmToneInterval.Enabled = p.AlarmToneInervalAvailable & lcbxAlarmTone.SelectedIndex!=0;
                foreach (string item in p.AlarmToneInervalCollection)
                {
                    lcbxAlarmToneInterval.AddItem(item);
                }
                if (p.AlarmToneInervalAvailable)
                    lcbxAlarmToneInterval.Text = p.AlarmToneInervalDesc;

                // The shortened-interval list is fixed: the localized forbid label followed by 1M
                // to 5M.
                System.Collections.Generic.List<string> items1 = new System.Collections.Generic.List<string>()
                { T._("禁止"),"1M","2M","3M","4M","5M"};
                lcbxShortended.Enabled = p.IntervalShortenedAvailable ;
                foreach (string item in items1)
                {
                    lcbxShortended.AddItem(item);
                }
                if (p.IntervalShortenedAvailable)
                    lcbxShortended.Text = p.IntervalShortenedDesc;

                // Display time already got its Text before this list existed. It is assigned again
                // below once the items are present and the setting is available.
                lcbxDisplayTime.Enabled = p.DispalyTimeAvailable ;
                foreach (string item in p.DisplayTimeCollection)
                {
                    lcbxDisplayTime.AddItem(item);
                }
                if (p.DispalyTimeAvailable)
                    lcbxDisplayTime.Text = p.DisplayTimeDesc;

                lcbxLight.Enabled = p.LightAvailable ;
                foreach (string item in p.EnableDisableCollection)
                {
                    lcbxLight.AddItem(item);
                }

                if (p.LightAvailable)
                    lcbxLight.Text = p.LightDesc;

                
                if (p.ModelValue == 0xD008)
                {
                    // For model 0xD008 this overrides the earlier enable state of only the two
                    // humidity checkboxes. They are enabled only with the external-probe label and
                    // a nonzero alarm mode; the other humidity controls keep their earlier state.
                    chkHumiAlarmH1.Enabled = chkHumiAlarmL1.Enabled = p.SensorTypeTempDesc == T._("外置") && p.AlarmModeTempValue != 0;
                }


                #endregion

                if (p.IsSupportDynamicAlarm())
                {

                    // The classic radios are unchecked, which clears any no-alarm check made above
                    // for mode 0, before the dynamic table is shown on top.
                    rdbNoAlarm.Checked = false;
                    rdbSinglAlarm.Checked = false;
                    rdbMultipleAlarm.Checked = false;
                    
                    tlpDynamicAlarm.BringToFront();

                    rbtnDynamicNoAlarm.Checked = (p.AlarmModeTempValue == 0);
                    // Modes 1 and 2 both map to the single dynamic multi-alarm radio, and mode 0
                    // maps to dynamic no-alarm.
                    rbtnDynamicMultiAlarm.Checked = (p.AlarmModeTempValue==1||p.AlarmModeTempValue==2);

                    // For ModelValue 22, every control in rows 8 and beyond of the dynamic table
                    // is hidden.
                    if (p.ModelValue == 22)
                    {
                        foreach (System.Windows.Forms.Control item in tlpDynamicAlarm.Controls)
                        {
                            if (tlpDynamicAlarm.GetRow(item) > 7)
                            {
                                item.Hide();
                            }
                        }
                    }


                    // This runs last in the branch, after the direction and type combo boxes have
                    // been filled and row visibility has been set.
                    LoadDynamicAlarmFromParameters(p);
                }
                else
                {
                    // Without dynamic alarm support, the classic table is brought forward and both
                    // dynamic radios are cleared.
                    tlpAlarm.BringToFront();
                    rbtnDynamicNoAlarm.Checked = false;
                    rbtnDynamicMultiAlarm.Checked = false;
                }
                pnlLogo.Visible = p.PdfLogoAvailable;
                picLogo.Image = p.PdfLogoImage;
                // Only the normal path reaches this line. A production-test load leaves loadFinish
                // at whatever value it had before.
                loadFinish = true;
            }
        }
    }
}
