using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using tempbase2.Consts;
using tempbase2.Utils;
using tempbase2.Models;
using NLog;
using Message = tempbase2.Utils.Message;


namespace tempbase2.Forms.Setting.USB
{
    /// <summary>
    /// USB设备参数配置界面，支持模板导入导出
    /// </summary>
    public partial class Base : Form
    {
        /// <summary>
        /// 暂时存放数据
        /// </summary>
        private void recordCycle()
        {
            //每个周期的总时间，单位：小时
            int intervalvalue = GetIntervalByDays(cbxCycle.Text);
            // intervalHMS1 first gets the cycle length from GetIntervalByDays scaled by 60. The
            // assignment after the switch then sets it again from provisionalInterval.
            intervalHMS1.Value = intervalvalue * 60;
            // Each case pairs a sampling step with a capacity, chosen by the cycle index and
            // Parameters.DevicerCapacityMax. Where the code tests for 16000 or 32000, any other
            // capacity takes the last branch; the week case tests only for 16000. An index outside
            // 0 to 7, such as -1 with nothing selected, matches no case and leaves both fields
            // holding their earlier values.
            switch (cbxCycle.SelectedIndex)
            {
                case 0://日
                    provisionalInterval = 6;
                    // The capacity goes into a field alongside the step; within this method only
                    // the step feeds a control.
                    provisionalCapacity = 8641; 
                    break;
                case 1://周
                    // For a week, a 16000 device samples at half the rate of larger devices: step
                    // 12 against 6, so the control ends at 120 instead of 60.
                    if (Parameters.DevicerCapacityMax == 16000) //16K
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
                // For a month, a 16000 device gets step 18, so the control becomes 180. A 32000
                // device gets 12, giving 120, and any other capacity gets 6, giving 60.
                case 2://月
                    if (Parameters.DevicerCapacityMax == 16000) //16K
                    {
                        provisionalInterval = 18;
                        provisionalCapacity = 14401; 
                    }
                    else if (Parameters.DevicerCapacityMax == 32000) //32K
                    {
                        provisionalInterval = 12;
                        provisionalCapacity = 21601; 
                    }
                    else             //64K
                    {
                        provisionalInterval = 6;
                        provisionalCapacity = 43201; 
                    }
                    break;
                case 3://三个月
                    if (Parameters.DevicerCapacityMax == 16000) //16K
                    {
                        provisionalInterval = 36;
                        provisionalCapacity = 14401; 
                    }
                    else if (Parameters.DevicerCapacityMax == 32000) //32K
                    {
                        provisionalInterval = 18;
                        provisionalCapacity = 28801; 
                    }
                    else             //64K
                    {
                        provisionalInterval = 6;
                        provisionalCapacity = 86401; 
                    }
                    break;
                // For four months, the control ends at 600 on a 16000 device, 300 on a 32000
                // device and 120 otherwise.
                case 4://四个月
                    if (Parameters.DevicerCapacityMax == 16000) //16K
                    {
                        provisionalInterval = 60;
                        provisionalCapacity = 12961; 
                    }
                    else if (Parameters.DevicerCapacityMax == 32000) //32K
                    {
                        provisionalInterval = 30;
                        provisionalCapacity = 25921; 
                    }
                    else             //64K
                    {
                        provisionalInterval = 12;
                        provisionalCapacity = 64801; 
                    }
                    break;
                case 5://半年
                    if (Parameters.DevicerCapacityMax == 16000) //16K
                    {
                        provisionalInterval = 72;
                        provisionalCapacity = 14401; 
                    }
                    else if (Parameters.DevicerCapacityMax == 32000) //32K
                    {
                        provisionalInterval = 36;
                        provisionalCapacity = 28801; 
                    }
                    else             //64K
                    {
                        provisionalInterval = 12;
                        provisionalCapacity = 86401; 
                    }
                    break;
                case 6://九个月
                    if (Parameters.DevicerCapacityMax == 16000) //16K
                    {
                        provisionalInterval = 90;
                        provisionalCapacity = 14401; 
                    }
                    else if (Parameters.DevicerCapacityMax == 32000) //32K
                    {
                        provisionalInterval = 48;
                        provisionalCapacity = 27001; 
                    }
                    else             //64K
                    {
                        provisionalInterval = 18;
                        provisionalCapacity = 72001; 
                    }
                    break;
                // For a year, the control ends at 1080 on a 16000 device, 540 on a 32000 device
                // and 180 otherwise.
                case 7://年
                    if (Parameters.DevicerCapacityMax == 16000) //16K
                    {
                        provisionalInterval = 108;
                        provisionalCapacity = 14401; 
                    }
                    else if (Parameters.DevicerCapacityMax == 32000) //32K
                    {
                        provisionalInterval = 54;
                        provisionalCapacity = 28801; 
                    }
                    else             //64K
                    {
                        provisionalInterval = 18;
                        provisionalCapacity = 86401; 
                    }
                    break;
            }
            intervalHMS1.Value = provisionalInterval * 10; // 设备端采集间隔单位是 10min
        }

        #region clickHandler

        /// <summary>
        /// Single-alarm mode offers one upper and one lower temperature limit. H1 and L1 are
        /// checked and left editable, while H2, H3 and L2 are cleared and locked. The humidity pair
        /// is cleared, and whether it stays editable depends on Parameters.Sensor2AlarmAviable and
        /// the model and sensor check below.
        /// </summary>
        private void singlAlarmCheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires when the radio button is cleared as well as when it is set, so
            // this guard makes the handler act only when single mode becomes the selected mode.
            if (rdbSinglAlarm.Checked)
            {
                tlpAlarm.Enabled = true;
                // Only the check boxes are set here; the matching text, combo and delay controls
                // are not touched by this handler.
                chkTempAlarmL1.Checked = true;
                chkTempAlarmL1.Enabled = true;
                chkTempAlarmL2.Checked = false;
                chkTempAlarmL2.Enabled = false;
                chkTempAlarmH1.Checked = true;
                chkTempAlarmH1.Enabled = true;
                chkTempAlarmH3.Checked = false;
                chkTempAlarmH3.Enabled = false;
                chkTempAlarmH2.Checked = false;
                chkTempAlarmH2.Enabled = false;
                if (Parameters.Sensor2AlarmAviable)
                {
                    //  探头类型为内置时，无特殊探头功能
                    if (Parameters.ModelValue == 53256 && Parameters.SensorTypeTempDesc== T._("内置"))
                    {
                        // Both conditions above must hold for the humidity limits to go through
                        // DisableHumiAlarmL1 and DisableHumiAlarmH1. Any other model value or
                        // sensor description leaves both humidity boxes editable but cleared.
                        DisableHumiAlarmL1();//  初值
                        DisableHumiAlarmH1();
                    }
                    else
                    {
                        // In single mode both humidity boxes start cleared, whereas multiple mode
                        // starts with H1 checked.
                        chkHumiAlarmH1.Checked = false;
                        chkHumiAlarmH1.Enabled = true;
                        chkHumiAlarmL1.Checked = false;
                        chkHumiAlarmL1.Enabled = true; 
                    }
                }
                else
                {
                    // Without a second sensor alarm, both humidity boxes are cleared and locked
                    // whatever the model.
                    chkHumiAlarmH1.Checked = false;
                    chkHumiAlarmH1.Enabled = false;
                    chkHumiAlarmL1.Checked = false;
                    chkHumiAlarmL1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Multiple-alarm mode unlocks every temperature and humidity row: check box, value text,
        /// type combo and delay. It then resets each temperature box to cleared through a
        /// set-then-clear pair.
        /// </summary>
        private void multipleAlarmCheckedChanged(object sender, EventArgs e)
        {
            // The same guard as the single-alarm handler, so clearing this radio button does
            // nothing here.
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

                //触发以下函数初始化
                chkTempAlarmL1.Checked = true;
                // Setting Checked to the value it already holds raises no CheckedChanged. Together
                // with the line above, each box is set to true and then to false: whichever state
                // it started in, at least one change event fires and the box ends cleared.
                // Dropping the first assignment of a pair would skip the event for boxes that
                // start cleared.
                chkTempAlarmL1.Checked = false;
                chkTempAlarmL2.Checked = true;
                chkTempAlarmL2.Checked = false;
                chkTempAlarmH3.Checked = true;
                chkTempAlarmH3.Checked = false;
                chkTempAlarmH2.Checked = true;
                chkTempAlarmH2.Checked = false;
                chkTempAlarmH1.Checked = true;
                chkTempAlarmH1.Checked = false;


                if (Parameters.Sensor2AlarmAviable)
                {
                    //  探头类型为内置时，无特殊探头功能
                    if (Parameters.ModelValue == 53256 && Parameters.SensorTypeTempDesc == T._("内置"))
                    {
                        // The same model and sensor test as in single mode decides whether the
                        // humidity limits are disabled.
                        DisableHumiAlarmL1();
                        DisableHumiAlarmH1();
                    }
                    else
                    {
                        // H1 is left checked while L1 goes through the set-then-clear pair.
                        // Multiple mode therefore starts with the humidity upper limit as the only
                        // selected limit.
                        chkHumiAlarmH1.Checked = true;
                        chkHumiAlarmH1.Enabled = true;
                        chkHumiAlarmL1.Checked = true;//触发以下函数初始化
                        chkHumiAlarmL1.Checked = false;
                        chkHumiAlarmL1.Enabled = true; 
                    }
                }
                else
                {
                    // Without a second sensor alarm, L1 still gets the pair so a change event is
                    // raised before the box is locked. H1 is simply cleared and locked.
                    chkHumiAlarmH1.Checked = false;
                    chkHumiAlarmH1.Enabled = false;
                    chkHumiAlarmL1.Checked = true;//触发以下函数初始化
                    chkHumiAlarmL1.Checked = false;
                    chkHumiAlarmL1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The start mode decides which time picker is usable: the timing picker for the "定时启动"
        /// text, the delay picker for "按键启动", and neither for "立即启动". The comparison uses
        /// lcbxStartMode.SelectedText against the T._ results. Any other text leaves the four
        /// controls as they were.
        /// </summary>
        private void lcbxStartMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lcbxStartMode.SelectedText == T._("定时启动"))
            {
                lblStartTime.Enabled = true;
                lblStartDelay.Enabled = false;
                dtpTimingStart.Enabled = true;
                dtpStartDelay.Enabled = false;
            }
            else if (lcbxStartMode.SelectedText == T._("立即启动"))
            {
                lblStartTime.Enabled = false;
                lblStartDelay.Enabled = false;
                dtpTimingStart.Enabled = false;
                dtpStartDelay.Enabled = false;
            }
            else if (lcbxStartMode.SelectedText == T._("按键启动"))
            {
                lblStartTime.Enabled = false;
                lblStartDelay.Enabled = true;
                dtpTimingStart.Enabled = false;
                dtpStartDelay.Enabled = true;
            }

        }

        private void lcbxTempUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loadFinish)
            {
                // The label becomes Public.Sensor1Name and the selected unit text joined by one
                // space. The loadFinish guard stops this from running until loadFinish is true.
                lbAlarmValue.Text = Public.Sensor1Name + " " + lcbxTempUnit.SelectedText;
            }
        }

        /// <summary>
        /// No-alarm mode locks every limit row and clears all seven check boxes. Unlike the
        /// single-alarm handler, it leaves tlpAlarm as it was.
        /// </summary>
        private void noAlarmCheckedChanged(object sender, EventArgs e)
        {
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

                // The controls are disabled before the boxes are cleared. Clearing raises
                // CheckedChanged only for boxes that were checked.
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
        /// 导出模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportClick(object sender, EventArgs e)
        {
            // The model is built before the dialog opens. A control whose text cannot be
            // converted, such as a non-numeric cycle in saveTemplate, therefore fails the export
            // before any file is chosen.
            try
            {
                USBParameters model1 = saveTemplate();
                ParameterTemplate instance1 = new ParameterTemplate();
                SaveFileDialog dialog = new SaveFileDialog();
                // The same .ecfg filter is used by inputClick, so exported files are the ones
                // offered for import.
                dialog.Filter = "File(*.ecfg)|*.ecfg";
                // Cancelling the dialog writes nothing, shows no message and logs nothing.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    //生成XML字符串并加密，创建指定文件，写入字符串，关闭文件  
                    string text1 = instance1.CreateXML(model1);
                    string text2 = instance1.TextEncrypt(text1, "ecfg");
                    // File.CreateText creates or overwrites the file and writes UTF-8, the
                    // encoding decodeEcfg reads with.
                    StreamWriter writer1 = File.CreateText(dialog.FileName);
                    writer1.Write(text2);
                    writer1.Flush();
                    writer1.Close();
                    Message.ShowInfo(T._("导出成功"));
                    logger.Info(Actions.CONFIGURE_DEVICE, "导出模板成功");
                }


            }
            catch (Exception)
            {
                // Any exception ends here: from building the model, from CreateXML or TextEncrypt,
                // or from writing the file. It is logged at Info level like the success case, with
                // no exception detail.
                Message.ShowInfo(T._("导出失败"));
                logger.Info(Actions.CONFIGURE_DEVICE, "导出模板失败");
            }
        }

        /// <summary>
        /// 保存模板
        /// </summary>
        public USBParameters saveTemplate()
        {
            // Copies the form's current settings into a new USBParameters with Template set.
            // Conversions that throw propagate to the caller; for exportClick, that means a failed
            // export.
            USBParameters model = new USBParameters();
            model.Template = true;

            // The protocol mode is the constant 0 for every template and does not come from any
            // control.
            model.DeviceProtocolMode = 0;

            //Device
            model.DeviceName = txtDeviceName.Text;

            //采集周期  Section
            model.IntervalType = rbtnInterval.Checked ? 1 : 0;
            // IntervalType above is 1 only when rbtnInterval is checked. The interval value is
            // taken from intervalHMS1 unchanged, including any value recordCycle wrote.
            model.IntervalValue = this.intervalHMS1.Value;
            // Convert.ToInt16 throws FormatException for non-numeric cycle text and
            // OverflowException above 32767; text "7" gives 7.
            model.IntervalDay = Convert.ToInt16(cbxCycle.Text);
            model.SetStartMode(lcbxStartMode.Text);
            // The start delay is stored as the number returned by Public.GetSeconsByDateTimeHMS
            // for the picker's value, cast to int, rather than as a DateTime.
            model.DelayTimeValue = (int)Public.GetSeconsByDateTimeHMS(dtpStartDelay.Value);
            model.TimingStart = dtpTimingStart.Value;

            //其他配置  Section
            model.PasswordAllowValue = Convert.ToInt16(chkPassword.Checked);
            // PasswordAllowValue above and CsvAllowValue below are 1 for a checked box and 0
            // otherwise, since Convert.ToInt16 maps true and false that way.
            model.Password = txtPassword.Text;
            model.CsvAllowValue = Convert.ToInt16(chkCSV.Checked);
            // These setters receive the displayed combo text rather than an index, so
            // USBParameters must recognise the exact item texts.
            model.SetPauseAllow(lcbxPauseAllow.Text);
            model.SetRepeatedlyStart(lcbxRepeatedly.Text);
            model.SetIllumination(lcbxIllumination.Text);
            model.SetTemporaryPdf(lcbxTemporaryPdf.Text);
            model.RegulateTValue = (float)ludRegulateSensor1.Value;
            model.RegulateHValue = (float)ludRegulateSensor2.Value;
            // Hour and minute both come from the same time zone text, split by the model's two
            // section helpers.
            model.TimeZoneHour = model.timeZoneSectionHour(lcbxTimeZone.Text);
            model.TimeZoneMintue = model.timeZoneSectionMin(lcbxTimeZone.Text);
            model.SetTempUnit(lcbxTempUnit.Text);
            model.SetPdfLanguage(lcbxLanguage.Text);
            model.SetAllowCycle(lcbxAllowCycle.Text);
            model.SetStopByButton(chkStopByButton.Checked);
            // Software stop is fixed at 1 in every template; only button stop comes from a
            // control.
            model.StopModeSetBySoftwareValue = 1;

            model.TravelNum = this.lboxTravelId.Value;
            model.TravelDesc = txtTravelDesc.Text;
            // The probe type is the combo's SelectedIndex, so it depends on the order of its items
            // and is -1 when nothing is selected.
            model.SensorTypeValue = this.lcbxProbeMode.SelectedIndex;
            //报警配置 Section

            if (rdbNoAlarm.Checked)
            {
                // The alarm mode is 0 for none, 1 for single and 2 otherwise, so multiple mode is
                // the fallback when neither of the first two radio buttons is checked.
                model.AlarmModeTempValue = 0;
            }
            else if (rdbSinglAlarm.Checked)
            {
                model.AlarmModeTempValue = 1;
            }
            else
            {
                model.AlarmModeTempValue = 2;
            }
            // Index 0 holds H1 and L1, index 1 holds H2 and L2, and index 2 holds H3. Each flag is
            // 1 for a checked box and 0 otherwise.
            model.TempAlarmUpperSelectState[2] = chkTempAlarmH3.Checked ? 1 : 0;
            model.TempAlarmUpperSelectState[1] = chkTempAlarmH2.Checked ? 1 : 0;
            model.TempAlarmUpperSelectState[0] = chkTempAlarmH1.Checked ? 1 : 0;
            model.TempAlarmLowerSelectState[0] = chkTempAlarmL1.Checked ? 1 : 0;
            model.TempAlarmLowerSelectState[1] = chkTempAlarmL2.Checked ? 1 : 0;
            model.HumiAlarmUpperSelectState[0] = chkHumiAlarmH1.Checked ? 1 : 0;
            model.HumiAlarmLowerSelectState[0] = chkHumiAlarmL1.Checked ? 1 : 0;
            // Each limit is converted by a Public helper that is also given the model, after
            // SetTempUnit has already stored the unit on it. Moving these lines above that call
            // would change the model state the helpers receive.
            model.UpperLimitTempValue[2] = Public.UpperTempTxtToSingle(txtTempAlarmValueH3, model);
            model.UpperLimitTempValue[1] = Public.UpperTempTxtToSingle(txtTempAlarmValueH2, model);
            model.UpperLimitTempValue[0] = Public.UpperTempTxtToSingle(txtTempAlarmValueH1, model);
            model.LowerLimitTempValue[0] = Public.LowerTempTxtToSingle(txtTempAlarmValueL1, model);
            model.LowerLimitTempValue[1] = Public.LowerTempTxtToSingle(txtTempAlarmValueL2, model);
            model.UpperLimitHumiValue[0] = Public.UpperHumiTxtToSingle(txtHumiAlarmValueH1, model);
            model.LowerLimitHumiValue[0] = Public.LowerHumiTxtToSingle(txtHumiAlarmValueL1, model);
            // SetAlarmType receives the target array and an index in the same 0 to 2 layout as the
            // limits, together with the combo's displayed text.
            model.SetAlarmType(model.AlarmTypeUpperTempValue, 0, cbxTempAlarmH1.Text);
            model.SetAlarmType(model.AlarmTypeUpperTempValue, 1, cbxTempAlarmH2.Text);
            model.SetAlarmType(model.AlarmTypeUpperTempValue, 2, cbxTempAlarmH3.Text);
            model.SetAlarmType(model.AlarmTypeLowerTempValue, 0, cbxTempAlarmL1.Text);
            model.SetAlarmType(model.AlarmTypeLowerTempValue, 1, cbxTempAlarmL2.Text);
            model.SetAlarmType(model.AlarmTypeUpperHumiValue, 0, cbxHumiAlarmH1.Text);
            model.SetAlarmType(model.AlarmTypeLowerHumiValue, 0, cbxHumiAlarmL1.Text);
            // Each delay control's value is divided by 10 before storing, so 30 becomes 3.
            // newRcCfg stores the delays it reads without scaling them back.
            model.AlarmDelayUpperTempValue[2] = adbTempAlarmDelayH3.Value / 10;
            model.AlarmDelayUpperTempValue[1] = adbTempAlarmDelayH2.Value / 10;
            model.AlarmDelayUpperTempValue[0] = adbTempAlarmDelayH1.Value / 10;
            model.AlarmDelayLowerTempValue[0] = adbTempAlarmDelayL1.Value / 10;
            model.AlarmDelayLowerTempValue[1] = adbTempAlarmDelayL2.Value / 10;

            model.AlarmDelayUpperHumiValue[0] = adbHumiAlarmDelayH1.Value / 10;
            model.AlarmDelayLowerHumiValue[0] = adbHumiAlarmDelayL1.Value / 10;

            return model;
        }

        #endregion

        #region 导入模板

        /// <summary>
        /// 导入模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inputClick(object sender, EventArgs e)
        {
            // Opens a dialog limited to .ecfg files and, when a file is chosen, decodes it and
            // applies it to the form. Cancelling does nothing.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "File(*.ecfg)|*.ecfg";
            USBParameters Rc = new USBParameters();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // decodeEcfg returns null when reading, decrypting or parsing fails.
                Rc = decodeEcfg(dialog.FileName);
                if (Rc != null)
                {
                    // The form is filled by assignmentFromTemplate only for a non-null model,
                    // before the success message is shown.
                    assignmentFromTemplate(Rc);
                    Message.ShowInfo(T._("导入模板成功"));
                    logger.Info(Actions.CONFIGURE_DEVICE, "导入模板成功");
                }
                else
                {
                    // Import failures are logged at Info level, with no detail about which step
                    // failed.
                    Message.ShowInfo(T._("导入模板失败"));
                    logger.Info(Actions.CONFIGURE_DEVICE, "导入模板失败");
                }
            }
        }

        /// <summary>
        /// 读取ecfg模板文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public USBParameters decodeEcfg(string path)
        {
            // Null is what callers receive if any step below throws.
            USBParameters Rc = new USBParameters();
            // The file is read as UTF-8 and passed through TextDecrypt with the same "ecfg"
            // argument exportClick gives TextEncrypt, then parsed by newRcCfg. A missing or
            // unreadable file and a decryption exception both end in the catch. A null from
            // newRcCfg passes straight out through the return.
            ParameterTemplate instance2 = new ParameterTemplate();
            //以防读取错误
            try
            {
                //按导出时的 UTF-8 编码读取
                StreamReader reader1 = new StreamReader(path, Encoding.UTF8);
                //读取从当前位置到流尾的所有字符串
                string text1 = reader1.ReadToEnd();
                // TextDecrypt takes a char array, so the whole text is converted before
                // decryption.
                char[] array1 = text1.ToCharArray();
                //得到解码密文
                string text2 = instance2.TextDecrypt(array1, "ecfg");
                reader1.Close();
                Rc = newRcCfg(text2);
                return Rc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 装载ecfg模板内容
        /// </summary>
        /// <param name="xmlStr"></param>
        private USBParameters newRcCfg(string xmlStr)
        {
            // Fields absent from the XML keep the model's defaults. Text that is not a template's XML,
            // or a conversion that throws, returns null.
            USBParameters Rc = new USBParameters();
            // Parses the decrypted text as XML and copies the inner text of each known element
            // into the matching USBParameters property, converting each one with Convert.
            try
            {
                Rc.Template = true;

                XmlDocument text1 = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the text are not
                // fetched while loading.
                text1.XmlResolver = null;
                // LoadXml throws XmlException for text that is not well-formed, for example when
                // decryption yields something other than XML; the catch turns that into null.
                text1.LoadXml(xmlStr);
                XmlNode text2 = text1.SelectSingleNode("Parameter");
                // Each query uses //, which matches an element of that name at any depth and
                // returns the first one in document order. A document with two IntervalType
                // elements uses the first.
                XmlNode text3 = text1.SelectSingleNode("//IntervalType ");
                if (text3 != null)
                {
                    // Convert.ToInt32 throws on empty or non-numeric text such as "" or "1.5", and
                    // on values beyond int range. One such element makes the whole method return
                    // null.
                    Rc.IntervalType = Convert.ToInt32(text3.InnerText);
                }
                XmlNode text4 = text1.SelectSingleNode("//IntervalValue ");
                if (text4 != null)
                {
                    Rc.IntervalValue = Convert.ToInt32(text4.InnerText);
                }
                XmlNode text5 = text1.SelectSingleNode("//IntervalDay");
                if (text5 != null)
                {
                    Rc.IntervalDay = Convert.ToInt32(text5.InnerText);
                }

                XmlNode text6 = text1.SelectSingleNode("//StartMode");
                if (text6 != null)
                {
                    // Element names do not always match property names: StartMode fills
                    // StartModelValue, ProbeType fills SensorTypeValue, TempUnit fills
                    // SensorTempUnitVAL and TravelID fills TravelNum.
                    Rc.StartModelValue = Convert.ToInt32(text6.InnerText);
                }
                XmlNode text7 = text1.SelectSingleNode("//DelayTime");
                if (text7 != null)
                {
                    Rc.DelayTimeValue = Convert.ToInt32(text7.InnerText);
                }
                XmlNode text8 = text1.SelectSingleNode("//TimingStart");
                if (text8 != null)
                {
                    // Convert.ToDateTime parses with the current culture, so a date written in
                    // another culture's format can throw and null the whole import.
                    Rc.TimingStart = Convert.ToDateTime(text8.InnerText);
                }
                XmlNode text9 = text1.SelectSingleNode("//PasswordAllow");
                if (text9 != null)
                {
                    Rc.PasswordAllowValue = Convert.ToInt32(text9.InnerText);
                }
                // //Password matches only an element named exactly Password, not PasswordAllow,
                // because XPath name tests compare whole names.
                XmlNode text10 = text1.SelectSingleNode("//Password");
                if (text10 != null)
                {
                    // The password is copied as text without conversion, so an empty element gives
                    // an empty password rather than an error.
                    Rc.Password = text10.InnerText;
                }
                XmlNode text11 = text1.SelectSingleNode("//CsvAllowValue");
                if (text11 != null)
                {
                    Rc.CsvAllowValue = Convert.ToInt32(text11.InnerText);
                }
                XmlNode text12 = text1.SelectSingleNode("//PauseAllow");
                if (text12 != null)
                {
                    Rc.PauseAllowValue = Convert.ToInt32(text12.InnerText);
                }
                XmlNode text13 = text1.SelectSingleNode("//RepeatedlyStart");
                if (text13 != null)
                {
                    Rc.RepeatedlyStartValue = Convert.ToInt32(text13.InnerText);
                }
                XmlNode text14 = text1.SelectSingleNode("//TemporaryPDF");
                if (text14 != null)
                {
                    Rc.TemporaryPdfValue = Convert.ToInt32(text14.InnerText);
                }
                XmlNode text18 = text1.SelectSingleNode("//RegulateT");
                if (text18 != null)
                {
                    // Convert.ToSingle also parses with the current culture, so the accepted
                    // decimal separator depends on the machine doing the import.
                    Rc.RegulateTValue = Convert.ToSingle(text18.InnerText);
                }
                XmlNode text19 = text1.SelectSingleNode("//RegulateH");
                if (text19 != null)
                {
                    Rc.RegulateHValue = Convert.ToSingle(text19.InnerText);
                }
                XmlNode text20 = text1.SelectSingleNode("//TimeZoneHour");
                if (text20 != null)
                {
                    Rc.TimeZoneHour = Convert.ToInt32(text20.InnerText);
                }
                XmlNode text21 = text1.SelectSingleNode("//TimeZoneMintue");
                if (text21 != null)
                {
                    Rc.TimeZoneMintue = Convert.ToInt32(text21.InnerText);
                }
                XmlNode text22 = text1.SelectSingleNode("//PdfLanguage");
                if (text22 != null)
                {
                    Rc.PdfLanguageValue = Convert.ToInt32(text22.InnerText);
                }
                XmlNode text23 = text1.SelectSingleNode("//AllowCycle");
                if (text23 != null)
                {
                    Rc.AllowCycleValue = Convert.ToInt32(text23.InnerText);
                }
                XmlNode text24 = text1.SelectSingleNode("//StopByButton");
                if (text24 != null)
                {
                    Rc.StopModeSetByButtonValue = Convert.ToInt32(text24.InnerText);
                }
                XmlNode text25 = text1.SelectSingleNode("//StopBySoftware");
                if (text25 != null)
                {
                    Rc.StopModeSetBySoftwareValue = Convert.ToInt32(text25.InnerText);
                }
                XmlNode text26 = text1.SelectSingleNode("//AlarmMode");
                if (text26 != null)
                {
                    Rc.AlarmModeTempValue = Convert.ToInt32(text26.InnerText);
                }
                // The numeric suffix is the index plus one: TempAlarmUpperSelectState3 fills index
                // 2 and the suffix 1 fills index 0, the same layout saveTemplate uses for H3 down
                // to H1.
                XmlNode text27 = text1.SelectSingleNode("//TempAlarmUpperSelectState3");
                if (text27 != null)
                {
                    Rc.TempAlarmUpperSelectState[2] = Convert.ToInt32(text27.InnerText);
                }
                XmlNode text28 = text1.SelectSingleNode("//TempAlarmUpperSelectState2");
                if (text28 != null)
                {
                    Rc.TempAlarmUpperSelectState[1] = Convert.ToInt32(text28.InnerText);
                }
                XmlNode text29 = text1.SelectSingleNode("//TempAlarmUpperSelectState1");
                if (text29 != null)
                {
                    Rc.TempAlarmUpperSelectState[0] = Convert.ToInt32(text29.InnerText);
                }
                XmlNode text30 = text1.SelectSingleNode("//TempAlarmLowerSelectState1");
                if (text30 != null)
                {
                    Rc.TempAlarmLowerSelectState[0] = Convert.ToInt32(text30.InnerText);
                }
                XmlNode text31 = text1.SelectSingleNode("//TempAlarmLowerSelectState2");
                if (text31 != null)
                {
                    Rc.TempAlarmLowerSelectState[1] = Convert.ToInt32(text31.InnerText);
                }
                // The humidity elements carry no number and fill index 0 only.
                XmlNode text32 = text1.SelectSingleNode("//HumiAlarmUpperSelectState");
                if (text32 != null)
                {
                    Rc.HumiAlarmUpperSelectState[0] = Convert.ToInt32(text32.InnerText);
                }
                XmlNode text33 = text1.SelectSingleNode("//HumiAlarmLowerSelectState");
                if (text33 != null)
                {
                    Rc.HumiAlarmLowerSelectState[0] = Convert.ToInt32(text33.InnerText);
                }
                XmlNode text34 = text1.SelectSingleNode("//UpperLimitTemp3");
                if (text34 != null)
                {
                    Rc.UpperLimitTempValue[2] = Convert.ToSingle(text34.InnerText);
                }
                XmlNode text35 = text1.SelectSingleNode("//UpperLimitTemp2");
                if (text35 != null)
                {
                    Rc.UpperLimitTempValue[1] = Convert.ToSingle(text35.InnerText);
                }
                XmlNode text36 = text1.SelectSingleNode("//UpperLimitTemp1");
                if (text36 != null)
                {
                    Rc.UpperLimitTempValue[0] = Convert.ToSingle(text36.InnerText);
                }
                XmlNode text37 = text1.SelectSingleNode("//LowerLimitTemp1");
                if (text37 != null)
                {
                    Rc.LowerLimitTempValue[0] = Convert.ToSingle(text37.InnerText);
                }
                XmlNode text38 = text1.SelectSingleNode("//LowerLimitTemp2");
                if (text38 != null)
                {
                    Rc.LowerLimitTempValue[1] = Convert.ToSingle(text38.InnerText);
                }
                XmlNode text39 = text1.SelectSingleNode("//UpperLimitHumi");
                if (text39 != null)
                {
                    Rc.UpperLimitHumiValue[0] = Convert.ToSingle(text39.InnerText);
                }
                XmlNode text40 = text1.SelectSingleNode("//LowerLimitHumi");
                if (text40 != null)
                {
                    Rc.LowerLimitHumiValue[0] = Convert.ToSingle(text40.InnerText);
                }
                XmlNode text41 = text1.SelectSingleNode("//AlarmTypeUpperTemp3");
                if (text41 != null)
                {
                    Rc.AlarmTypeUpperTempValue[2] = Convert.ToInt32(text41.InnerText);
                }
                XmlNode text42 = text1.SelectSingleNode("//AlarmTypeUpperTemp2");
                if (text42 != null)
                {
                    Rc.AlarmTypeUpperTempValue[1] = Convert.ToInt32(text42.InnerText);
                }
                XmlNode text43 = text1.SelectSingleNode("//AlarmTypeUpperTemp1");
                if (text43 != null)
                {
                    Rc.AlarmTypeUpperTempValue[0] = Convert.ToInt32(text43.InnerText);
                }
                XmlNode text44 = text1.SelectSingleNode("//AlarmTypeLowerTemp1");
                if (text44 != null)
                {
                    Rc.AlarmTypeLowerTempValue[0] = Convert.ToInt32(text44.InnerText);
                }
                XmlNode text45 = text1.SelectSingleNode("//AlarmTypeLowerTemp2");
                if (text45 != null)
                {
                    Rc.AlarmTypeLowerTempValue[1] = Convert.ToInt32(text45.InnerText);
                }
                XmlNode text46 = text1.SelectSingleNode("//AlarmTypeUpperHumi");
                if (text46 != null)
                {
                    Rc.AlarmTypeUpperHumiValue[0] = Convert.ToInt32(text46.InnerText);
                }
                XmlNode text47 = text1.SelectSingleNode("//AlarmTypeLowerHumi");
                if (text47 != null)
                {
                    Rc.AlarmTypeLowerHumiValue[0] = Convert.ToInt32(text47.InnerText);
                }
                // Delays are stored exactly as read; nothing here multiplies them by 10.
                XmlNode text48 = text1.SelectSingleNode("//AlarmDelayUpperTemp3");
                if (text48 != null)
                {
                    Rc.AlarmDelayUpperTempValue[2] = Convert.ToInt32(text48.InnerText);
                }
                XmlNode text49 = text1.SelectSingleNode("//AlarmDelayUpperTemp2");
                if (text49 != null)
                {
                    Rc.AlarmDelayUpperTempValue[1] = Convert.ToInt32(text49.InnerText);
                }
                XmlNode text50 = text1.SelectSingleNode("//AlarmDelayUpperTemp1");
                if (text50 != null)
                {
                    Rc.AlarmDelayUpperTempValue[0] = Convert.ToInt32(text50.InnerText);
                }
                XmlNode text51 = text1.SelectSingleNode("//AlarmDelayLowerTemp1");
                if (text51 != null)
                {
                    Rc.AlarmDelayLowerTempValue[0] = Convert.ToInt32(text51.InnerText);
                }
                XmlNode text52 = text1.SelectSingleNode("//AlarmDelayLowerTemp2");
                if (text52 != null)
                {
                    Rc.AlarmDelayLowerTempValue[1] = Convert.ToInt32(text52.InnerText);
                }
                XmlNode text53 = text1.SelectSingleNode("//AlarmDelayUpperHumi");
                if (text53 != null)
                {
                    Rc.AlarmDelayUpperHumiValue[0] = Convert.ToInt32(text53.InnerText);
                }
                XmlNode text54 = text1.SelectSingleNode("//AlarmDelayLowerHumi");
                if (text54 != null)
                {
                    Rc.AlarmDelayLowerHumiValue[0] = Convert.ToInt32(text54.InnerText);
                }
                XmlNode text55 = text1.SelectSingleNode("//ProbeType");
                if (text55 != null)
                {
                    // SensorTypeValue is the property saveTemplate fills from
                    // lcbxProbeMode.SelectedIndex.
                    Rc.SensorTypeValue = Convert.ToInt32(text55.InnerText);
                }
                XmlNode text56 = text1.SelectSingleNode("//TempUnit");
                if (text56 != null)
                {
                    Rc.SensorTempUnitVAL = Convert.ToInt32(text56.InnerText);
                }
                XmlNode text57 = text1.SelectSingleNode("//Illumination");
                if (text57 != null)
                {
                    Rc.IlluminationValue = Convert.ToInt32(text57.InnerText);
                }
                XmlNode text58 = text1.SelectSingleNode("//TravelID");
                if (text58 != null)
                {
                    // TravelNum is assigned the element's text here.
                    Rc.TravelNum = text58.InnerText;
                }
                XmlNode text59 = text1.SelectSingleNode("//TravelDesc");
                if (text59 != null)
                {
                    Rc.TravelDesc = text59.InnerText;
                }
                XmlNode text60 = text1.SelectSingleNode("//DeviceName");
                if (text60 != null)
                {
                    Rc.DeviceName = text60.InnerText;
                }
                // The model is returned only when every element present converted successfully;
                // one bad value discards the whole model.
                return Rc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion


    }
}
