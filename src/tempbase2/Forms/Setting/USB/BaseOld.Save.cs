/*
 * Moves settings between the shared USBParameters object `Parameters` and the controls of the USB
 * settings form. LoadDynamicAlarmFromParameters fills six temperature and six humidity alarm
 * levels as a chain, where a level's checkbox is enabled only when the level above it is checked.
 * It then calls SensorTypeChanged, which shows or hides the lower alarm rows and the second
 * calibration box. LoadLang and Base_Load set captions, fonts and layout when the form loads.
 * ValidateParameters copies control values into `Parameters` and stops at the first rejected
 * value; SaveParameters checks for exactly one connected logger, may run a silent firmware update,
 * and then hands `Parameters` to EShowSetParameters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using tempbase2;
using tempbase2.Models;
using tempbase2.Consts;
using tempbase2.Utils;
using tempbase2.Monitor;
using Message = tempbase2.Utils.Message;

namespace tempbase2.Forms.Setting.USB
{
    public partial class BaseOld : Form
    {
        ///////////////////////old DynamicAlarm///////////////////////////////
        private void LoadDynamicAlarmFromParameters(USBParameters p)
        {
            // Each stored delay is multiplied by 60 before it goes into a delay box, so a stored 5
            // is shown as 300.
            int MulFix = 60;
            //温度
            chkDynamicAlarmT1.Checked = p.DynamicAlarmCheckT[0];
            chkDynamicAlarmT2.Checked = p.DynamicAlarmCheckT[1];
            chkDynamicAlarmT3.Checked = p.DynamicAlarmCheckT[2];
            chkDynamicAlarmT4.Checked = p.DynamicAlarmCheckT[3];
            chkDynamicAlarmT5.Checked = p.DynamicAlarmCheckT[4];
            chkDynamicAlarmT6.Checked = p.DynamicAlarmCheckT[5];

            //不允许单独禁用按钮
            chkDynamicAlarmT1.Enabled = false;
            // All six checkboxes start disabled. The blocks below enable only the checkbox that
            // follows a checked level, so a user can switch on level n+1 only when level n is on.
            chkDynamicAlarmT2.Enabled = false;
            chkDynamicAlarmT3.Enabled = false;
            chkDynamicAlarmT4.Enabled = false;
            chkDynamicAlarmT5.Enabled = false;
            chkDynamicAlarmT6.Enabled = false;

            //以下条件语句是按照弹出面板的顺序进行排列，只能在上一级设备弹出的情况下，下一级才会弹出，禁止跨界点着色要赋值，如果没有赋值也没有相对应级别的按钮，就会造成赋值混乱
            if (chkDynamicAlarmT1.Checked)
            {
                // Threshold, direction, type and delay are filled only for checked levels.
                // Unchecked levels keep whatever their controls already hold. SelectedIndex throws
                // if the stored index is outside the combo's item range.
                txtDynamicAlarmValueT1.Text = p.DynamicAlarmLimitValueT[0].ToString(Default.OneDecimalPoint);
                cbxDynamicAlarmDirectionT1.SelectedIndex = p.DynamicAlarmDirectionT[0];
                cbxDynamicAlarmTypeT1.SelectedIndex = p.DynamicAlarmTypeT[0];
                adbDynamicAlarmDelayT1.Value = p.DynamicAlarmDelayT[0] * MulFix;
                // Example: p has T1 off, T2 off and T3 on. T3's values still load, because each
                // block tests Checked and not Enabled. T4 is enabled, but the T2 and T3 checkboxes
                // stay disabled.
                chkDynamicAlarmT2.Enabled = true;
            }

            if (chkDynamicAlarmT2.Checked)
            {
                txtDynamicAlarmValueT2.Text = p.DynamicAlarmLimitValueT[1].ToString(Default.OneDecimalPoint);
                cbxDynamicAlarmDirectionT2.SelectedIndex = p.DynamicAlarmDirectionT[1];
                cbxDynamicAlarmTypeT2.SelectedIndex = p.DynamicAlarmTypeT[1];
                adbDynamicAlarmDelayT2.Value = p.DynamicAlarmDelayT[1] * MulFix;
                chkDynamicAlarmT3.Enabled = true;
            }

            if (chkDynamicAlarmT3.Checked)
            {
                txtDynamicAlarmValueT3.Text = p.DynamicAlarmLimitValueT[2].ToString(Default.OneDecimalPoint);
                cbxDynamicAlarmDirectionT3.SelectedIndex = p.DynamicAlarmDirectionT[2];
                cbxDynamicAlarmTypeT3.SelectedIndex = p.DynamicAlarmTypeT[2];
                adbDynamicAlarmDelayT3.Value = p.DynamicAlarmDelayT[2] * MulFix;
                chkDynamicAlarmT4.Enabled = true;
            }

            if (chkDynamicAlarmT4.Checked)
            {
                txtDynamicAlarmValueT4.Text = p.DynamicAlarmLimitValueT[3].ToString(Default.OneDecimalPoint);
                cbxDynamicAlarmDirectionT4.SelectedIndex = p.DynamicAlarmDirectionT[3];
                cbxDynamicAlarmTypeT4.SelectedIndex = p.DynamicAlarmTypeT[3];
                adbDynamicAlarmDelayT4.Value = p.DynamicAlarmDelayT[3] * MulFix;
                chkDynamicAlarmT5.Enabled = true;
            }
            if (chkDynamicAlarmT5.Checked)
            {
                txtDynamicAlarmValueT5.Text = p.DynamicAlarmLimitValueT[4].ToString(Default.OneDecimalPoint);
                cbxDynamicAlarmDirectionT5.SelectedIndex = p.DynamicAlarmDirectionT[4];
                cbxDynamicAlarmTypeT5.SelectedIndex = p.DynamicAlarmTypeT[4];
                adbDynamicAlarmDelayT5.Value = p.DynamicAlarmDelayT[4] * MulFix;
                chkDynamicAlarmT6.Enabled = true;
            }

            if (chkDynamicAlarmT6.Checked)
            {
                txtDynamicAlarmValueT6.Text = p.DynamicAlarmLimitValueT[5].ToString(Default.OneDecimalPoint);
                cbxDynamicAlarmDirectionT6.SelectedIndex = p.DynamicAlarmDirectionT[5];
                cbxDynamicAlarmTypeT6.SelectedIndex = p.DynamicAlarmTypeT[5];
                // T6 is the last level, so it has no following checkbox to enable.
                adbDynamicAlarmDelayT6.Value = p.DynamicAlarmDelayT[5] * MulFix;
            }

            //湿度
            chkDynamicAlarmH1.Checked = p.DynamicAlarmCheckH[0];
            // Humidity repeats the temperature chain, reading the H arrays and the H controls.
            chkDynamicAlarmH2.Checked = p.DynamicAlarmCheckH[1];
            chkDynamicAlarmH3.Checked = p.DynamicAlarmCheckH[2];
            chkDynamicAlarmH4.Checked = p.DynamicAlarmCheckH[3];
            chkDynamicAlarmH5.Checked = p.DynamicAlarmCheckH[4];
            chkDynamicAlarmH6.Checked = p.DynamicAlarmCheckH[5];

            //不允许单独禁用按钮
            chkDynamicAlarmH1.Enabled = false;
            chkDynamicAlarmH2.Enabled = false;
            chkDynamicAlarmH3.Enabled = false;
            chkDynamicAlarmH4.Enabled = false;
            chkDynamicAlarmH5.Enabled = false;
            chkDynamicAlarmH6.Enabled = false;
            //以下条件语句是按照弹出面板的顺序进行排列，只能在上一级设备弹出的情况下，下一级才会弹出，禁止跨界点着色要赋值，如果没有赋值也没有相对应级别的按钮，就会造成赋值混乱
            if (chkDynamicAlarmH1.Checked)
            {
                txtDynamicAlarmValueH1.Text = p.DynamicAlarmLimitValueH[0].ToString(Default.OneDecimalPoint);
                cbxDynamicAlarmDirectionH1.SelectedIndex = p.DynamicAlarmDirectionH[0];
                cbxDynamicAlarmTypeH1.SelectedIndex = p.DynamicAlarmTypeH[0];
                adbDynamicAlarmDelayH1.Value = p.DynamicAlarmDelayH[0] * MulFix;
                chkDynamicAlarmH2.Enabled = true;
            }

            if (chkDynamicAlarmH2.Checked)
            {
                txtDynamicAlarmValueH2.Text = p.DynamicAlarmLimitValueH[1].ToString(Default.OneDecimalPoint);
                cbxDynamicAlarmDirectionH2.SelectedIndex = p.DynamicAlarmDirectionH[1];
                cbxDynamicAlarmTypeH2.SelectedIndex = p.DynamicAlarmTypeH[1];
                adbDynamicAlarmDelayH2.Value = p.DynamicAlarmDelayH[1] * MulFix;
                chkDynamicAlarmH3.Enabled = true;
            }

            if (chkDynamicAlarmH3.Checked)
            {
                txtDynamicAlarmValueH3.Text = p.DynamicAlarmLimitValueH[2].ToString(Default.OneDecimalPoint);
                cbxDynamicAlarmDirectionH3.SelectedIndex = p.DynamicAlarmDirectionH[2];
                cbxDynamicAlarmTypeH3.SelectedIndex = p.DynamicAlarmTypeH[2];
                adbDynamicAlarmDelayH3.Value = p.DynamicAlarmDelayH[2] * MulFix;
                chkDynamicAlarmH4.Enabled = true;
            }

            if (chkDynamicAlarmH4.Checked)
            {
                txtDynamicAlarmValueH4.Text = p.DynamicAlarmLimitValueH[3].ToString(Default.OneDecimalPoint);
                cbxDynamicAlarmDirectionH4.SelectedIndex = p.DynamicAlarmDirectionH[3];
                cbxDynamicAlarmTypeH4.SelectedIndex = p.DynamicAlarmTypeH[3];
                adbDynamicAlarmDelayH4.Value = p.DynamicAlarmDelayH[3] * MulFix;
                chkDynamicAlarmH5.Enabled = true;
            }
            if (chkDynamicAlarmH5.Checked)
            {
                txtDynamicAlarmValueH5.Text = p.DynamicAlarmLimitValueH[4].ToString(Default.OneDecimalPoint);
                cbxDynamicAlarmDirectionH5.SelectedIndex = p.DynamicAlarmDirectionH[4];
                cbxDynamicAlarmTypeH5.SelectedIndex = p.DynamicAlarmTypeH[4];
                adbDynamicAlarmDelayH5.Value = p.DynamicAlarmDelayH[4] * MulFix;
                chkDynamicAlarmH6.Enabled = true;
            }
            if (chkDynamicAlarmH6.Checked)
            {
                txtDynamicAlarmValueH6.Text = p.DynamicAlarmLimitValueH[5].ToString(Default.OneDecimalPoint);
                cbxDynamicAlarmDirectionH6.SelectedIndex = p.DynamicAlarmDirectionH[5];
                cbxDynamicAlarmTypeH6.SelectedIndex = p.DynamicAlarmTypeH[5];
                adbDynamicAlarmDelayH6.Value = p.DynamicAlarmDelayH[5] * MulFix;
            }

            ////////////////////////////////////////////////////////////////////////////

            if (rbtnDynamicNoAlarm.Checked)
            {
                // With no dynamic alarm selected, both first-level checkboxes stay disabled,
                // because nothing in the chains above enables T1 or H1. The user then cannot start
                // either chain.
                chkDynamicAlarmT1.Enabled = false;
            }
            else
            {
                // Any other mode unlocks the first temperature and humidity levels. The rest of
                // each chain follows from the checked states loaded above.
                chkDynamicAlarmT1.Enabled = true;
                chkDynamicAlarmH1.Enabled = true;
            }

            // This runs last, so row visibility reflects the current probe mode after the values
            // have been loaded.
            SensorTypeChanged();
        }

        private void SensorTypeChanged()
        {
            // On devices without dynamic alarms, neither row visibility nor the second calibration
            // box is changed here.
            if (!Parameters.IsSupportDynamicAlarm())
            {
                return;
            }
            // The combo text is pushed into Parameters first, so the two methods below read
            // Sensor2AlarmAviable after the sensor type has been set.
            Parameters.SetSensorType(lcbxProbeMode.Text);
            ResetHumiAlarmAvailable();
            ResetHumiCalibrationAvailable();
        }

        private void ResetHumiAlarmAvailable()
        {
            foreach (Control ctrl in tlpDynamicAlarm.Controls)
            {
                // Only controls placed in table rows 8 and later follow Sensor2AlarmAviable.
                // Controls in rows 0 to 7 are left as they are.
                if (tlpDynamicAlarm.GetRow(ctrl) > 7)
                {
                    ctrl.Visible = Parameters.Sensor2AlarmAviable;
                }
            }
        }

        private void ResetHumiCalibrationAvailable()
        {
            // The second calibration box follows the same flag as the lower alarm rows.
            ludRegulateSensor2.Enabled = Parameters.Sensor2AlarmAviable;
        }
        //////////////////////////////////old DynamicAlarm///////////////////////////

        private void LoadLang()
        {
            // Any exception is swallowed, so a failure partway through leaves the remaining
            // captions and fonts at their designer values.
            try
            {
                //界面字符串替换
                dtpTimingStart.Format = DateTimePickerFormat.Custom;
                // The timed-start picker shows dates and times in Default.DateTimeFormat.
                dtpTimingStart.CustomFormat = Default.DateTimeFormat;

                //左列
                lbDeviceName.Text = T._("设备名称");
                // Each caption passes its source string through T._ before it is shown.
                label3.Text = T._("设备信息");
                lboxSerialId.Caption = T._("序列号");
                rbtnInterval.Text = T._("记录间隔");
                intervalHMS1.Caption = T._("记录间隔");
                rbtnCycle.Text = T._("记录周期");
                lboxCycle.Caption = T._("记录周期");
                startDelay1.Caption = T._("启动延时");
                // The start-time label text is built from the time-zone description held in
                // Parameters.
                refreshStartTimeText(Parameters.TimeZoneDesc);
                lblStartTime.Text = T._("定时启动时间");
                chkPassword.Text = T._("设置密码");
                chkCSV.Text = T._("CSV 加密");
                lboxTravelId.Caption = T._("行程编码");
                lblTravelDesc.Text = T._("行程描述");
                lcbxStartMode.Caption = T._("启动模式");
                lcbxPauseAllow.Caption = T._("允许暂停");
                label5.Text = T._("停止模式");
                lcbxStopMode.Caption = T._("停止模式");
                chkStopByButton.Text = T._("按键停止");
                chkStopBySoftware.Text = T._("软件停止");
                lcbxProbeMode.Caption = T._("传感器类型");
                lcbxTempUnit.Caption = T._("温度单位");
                lcbxLanguage.Caption = T._("PDF 语言");
                // The text between "(" and ")": "(UTC+08:00) Beijing" yields "UTC+08:00".
                lcbxTimeZone.Caption = T._("时区") + " (" + T._("电脑时区:") + Public.LocalTimeZoneName() + ")";

                //行程设置
                ludRegulateSensor1.Caption = T._("校正") + " (" + Public.Sensor1Name + ")";
                lcbxAllowCycle.Caption = T._("循环存储");
                lcbxRepeatedly.Caption = T._("多重启动");
                lcbxIllumination.Caption = T._("光传感器");
                lcbxTemporaryPdf.Caption = T._("临时 PDF");
                ludRegulateSensor2.Caption = T._("校正") + " (" + Public.Sensor2Name + ")";

                //报警项
                rdbNoAlarm.Text = T._("无报警");
                rdbSinglAlarm.Text = T._("单一报警");
                rdbMultipleAlarm.Text = T._("多重报警");
                label9.Text = T._("报警");
                lbAlarmValue.Text = T._("报警阈值");
                label7.Text = T._("报警类型");
                label6.Text = T._("报警延时");
                // Fixed-alarm captions join the level label and the sensor name. The five
                // temperature levels use Sensor1Name and the two humidity levels use Sensor2Name.
                chkTempAlarmH3.Text = T._("高于3:") + "(" + Public.Sensor1Name + ")";
                chkTempAlarmH2.Text = T._("高于2:") + "(" + Public.Sensor1Name + ")";
                chkTempAlarmH1.Text = T._("高于1:") + "(" + Public.Sensor1Name + ")";
                chkTempAlarmL1.Text = T._("低于1:") + "(" + Public.Sensor1Name + ")";
                chkTempAlarmL2.Text = T._("低于2:") + "(" + Public.Sensor1Name + ")";
                chkHumiAlarmH1.Text = T._("高于1:") + "(" + Public.Sensor2Name + ")";
                chkHumiAlarmL1.Text = T._("低于1:") + "(" + Public.Sensor2Name + ")";

                //功能按键
                btnSave.Text = T._("保存参数") + " (" + T._("同步时间") + ")";
                btnExport.Text = T._("导出模板");
                button1.Text = T._("插入模板");

                //设备选项
                lcbxKeyTone.Caption = T._("按键提示音");
                lcbxAlarmToneInterval.Caption = T._("声音报警间隔");
                lcbxShortended.Caption = T._("超限间隔缩短");
                lcbxDisplayTime.Caption = T._("屏幕显示时间");
                lcbxAlarmTone.Caption = T._("声音报警");
                lcbxLight.Caption = T._("背光灯");
                lboxBatteryLifeTime.Caption = T._("预计可使用时间");

                //动态报警
                rbtnDynamicNoAlarm.Text = T._("无报警");
                rbtnDynamicMultiAlarm.Text = T._("多重报警");
                lcbxStopProtection.Caption = T._("停止保护");
                lblAlarmZoneCaption.Text = T._("报警");
                lblDynamicAlarmValue.Text = T._("报警阈值");
                lblDynamicAlarmDirection.Text = T._("报警方向");
                lblDynamicAlarmType.Text = T._("报警类型");
                lblDynamicAlarmDelay.Text = T._("报警延时");

                //Logo图片界面
                btnImportLogo.Text = T._("导入");
                btnDeleteLogo.Text = T._("删除");

                //连续配置界面
                chkQuickSet.Text = T._("连续配置");

                //界面字体替换
                lcbxStopProtection.Font = Default.EnFont;
                lboxBatteryLifeTime.Font = Default.EnFont;
                lbDeviceName.Font = Default.EnFont;
                lcbxKeyTone.Font = Default.EnFont;
                lcbxAlarmToneInterval.Font = Default.EnFont;
                lcbxShortended.Font = Default.EnFont;
                lcbxDisplayTime.Font = Default.EnFont;
                lcbxAlarmTone.Font = Default.EnFont;
                lcbxLight.Font = Default.EnFont;

                // label3 gets the title font while the other controls get the plain EnFont.
                label3.Font = Default.EnFontTitle;
                rbtnInterval.Font = Default.EnFont;
                intervalHMS1.Font = Default.EnFont;
                rbtnCycle.Font = Default.EnFont;
                label2.Font = Default.EnFont;
                lbCycel.Font = Default.EnFont;
                // lboxCycle sets ValueFont rather than Font, so only its value part is changed
                // here.
                lboxCycle.ValueFont = Default.EnFont;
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
                btnImportLogo.Font = Default.EnFont;
                btnDeleteLogo.Font = Default.EnFont;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 是否隐藏剩余电量
        /// </summary>
        private void HideBatteryLifeTime()
        {
            try
            {
                // Hiding the box alone would leave an empty row. The SetRow calls below move the
                // following controls up into rows 5 to 7 of tlpPar.
                lboxBatteryLifeTime.Visible = false;
                //移动电量下面的行距
                tlpPar.SetRow(lcbxRepeatedly, 5);
                tlpPar.SetRow(ludRegulateSensor2, 6);
                tlpPar.SetRow(lcbxIllumination, 7);
            }
            catch (Exception)
            {

            }
        }

        private void Base_Load(object sender, EventArgs e)
        {
            try
            {
                // Captions and fonts are applied before the layout code below measures and sizes
                // controls.
                LoadLang();

                //界面初始化
                spcPar.SplitterDistance = 245;
                // The second panel keeps a 60-pixel strip at the bottom for the save button area.
                // Its position is recomputed from the current height, so a 700-pixel container
                // puts the splitter at 640.
                sptcBase.SplitterDistance = sptcBase.Height - 60;  //保存按钮黑色区域高60
                int Panel2Height = spcPar.Panel2.Height;

                spcPar.Panel2.Padding = new Padding(0, 0, 0, 0);

                picLogo.SizeMode = PictureBoxSizeMode.Zoom;

                //设置连续配置居中
                int MarginTop = (btnSave.Height + btnSave.Location.Y - chkQuickSet.Height) / 2 + 2;//2为上边框厚度
                // MarginTop centres the quick-set checkbox against the save button, plus 2 for the
                // border. Example: button height 40 at Y 10 with a 20-pixel checkbox gives
                // (40+10-20)/2+2 = 17.
                chkQuickSet.Margin = new Padding(chkQuickSet.Margin.Left, MarginTop, chkQuickSet.Margin.Right, chkQuickSet.Margin.Bottom);

                // The interval and start-delay editors copy the time-zone box's value width so the
                // value columns line up.
                intervalHMS1.ValueWidth = lcbxTimeZone.ValueWidth;
                startDelay1.ValueWidth = lcbxTimeZone.ValueWidth;

                btnSave.Focus();
            }
            catch (Exception)
            {
            }
        }

        private void IntervalHMS1_Leave(object sender, EventArgs e)
        {
            // A zero interval becomes 10 when focus leaves. Values from 1 to 9 are kept here, but
            // ValidateParameters later rejects them because the interval divided by 10 gives 0.
            if (intervalHMS1.Value == 0)
                intervalHMS1.Value = 10;
        }

        /// <summary>
        /// 执行写参数操作 
        /// </summary>
        /// <returns></returns>
        public bool SaveParameters()
        {
            // Writing requires exactly one connected logger. Two or more, or none, show a warning
            // and return false without touching the form.
            if (CUSB.CurrConnections > 1)
            {
                Message.ShowWarning(T._("软件一次只能连接一台记录仪"));
                return false;
            }
            else if (CUSB.CurrConnections < 1)
            {
                Message.ShowWarning(T._("未连接设备"));
                return false;
            }

            // The form is disabled before any device work, because a silent-upgrade progress bar
            // would clash with writing parameters.
            Enabled = false;  //如果静默升级会进度条会和写参数冲突

            //是否启用静默升级
            bool devFail = false;
            // HoldOn is copied from the parameters into CUSB. When it is set, CUSB keeps these
            // parameters and SeilentFirmwareUpdate runs; a true result counts as a device failure
            // and ends the save.
            CUSB.HoldOn = Parameters.HoldOn;
            if (CUSB.HoldOn)
            {
                CUSB.LastSetParameters = Parameters;
                devFail = SeilentFirmwareUpdate();
            }
            else
            {
                // Without HoldOn, any parameters kept from an earlier save are cleared.
                CUSB.LastSetParameters = null;
            }
            if (devFail)
                return false;

            //连续配置
            if (Public.IsQuickSetMode)
            {
                // Quick-set mode stores the object returned by Clone in Public.QuickSetParms
                // instead of the live Parameters reference.
                Public.QuickSetParms = Parameters.Clone() as USBParameters;
            }
            ////UI setting parms
            EShowSetParameters.Invoke(Parameters, 0);

            // SaveParameters does not call ValidateParameters itself. It publishes Parameters as
            // they stand, then logs the model, serial number and both calibration offsets.
            string msg = string.Format(T._("{0} 配置参数，序列号={1}，CT={2}，CH={3}"), Parameters.ModelDesc, Parameters.SerialNum, Parameters.RegulateTValue, Parameters.RegulateHValue);
            logger.Info(Actions.CONFIGURE_DEVICE, msg);
            return true;
        }

        /// <summary>
        /// 执行基本的参数校验操作，不包括设置UserSetting
        /// </summary>
        /// <returns></returns>
        public bool ValidateParameters(bool isShowWarningQuestion = true)
        {
            //序列号
            string sid = lboxSerialId.Value.Replace("-", "");
            // Dashes are removed first, so "1234-5678" is checked as "12345678". Each check below
            // writes into Parameters as it goes, so fields set before a failing check keep their
            // new values.
            if (!Parameters.SetSerialNum(sid))
            {
                Message.ShowError(T._("序列号格式错误"));
                return false;
            }

            //设备名称
            Parameters.DeviceName = txtDeviceName.Text;

            // Low battery is logged but never blocks the save. A value of 2.9 is logged, while 3.1
            // is not.
            if (!(Parameters.BatteryValue > 3))
            {
                logger.Info(Actions.CONFIGURE_DEVICE, T._("低电压") + string.Format(" {0}", Parameters.BatteryValue));
            }
            //行程编码
            //硬件要求输入的字符串是正整数 例如"1"、"0020"、"32654"
            Parameters.TravelNum = lboxTravelId.Value;

            //行程描述
            if (txtTravelDesc.Text.Length > 100)  //TravelDescAvailable
            {
                // More than 100 characters returns false with no message. The length is measured
                // before trimming, so trailing spaces count toward the limit.
                return false;
            }
            Parameters.TravelDesc = txtTravelDesc.Text.Trim();
            Parameters.SetTempUnit(lcbxTempUnit.Text);
            //////////////////////timeZone///////////////////////////////////
            if (lcbxTimeZone.Text != null)
            {
                // Hour and minute offsets are parsed from the combo text. If the text is null, an
                // error is shown but validation continues.
                Parameters.TimeZoneHour = Parameters.timeZoneSectionHour(lcbxTimeZone.Text);
                Parameters.TimeZoneMintue = Parameters.timeZoneSectionMin(lcbxTimeZone.Text);
            }
            else
                Message.ShowError(T._("时区"));
            ////////////////////timeZone///////////////////////////////////////////
            Parameters.SetAllowCycle(lcbxAllowCycle.Text);
            Parameters.SetStartMode(lcbxStartMode.Text);

            if (chkStopByButton.Checked)
            {
                // Each stop mode checkbox maps to 1 when checked and 0 when not.
                Parameters.StopModeSetByButtonValue = 1;
            }
            else
            {
                Parameters.StopModeSetByButtonValue = 0;
            }

            if (chkStopBySoftware.Checked)
            {
                Parameters.StopModeSetBySoftwareValue = 1;
            }
            else
            {
                Parameters.StopModeSetBySoftwareValue = 0;
            }

            Parameters.SetRepeatedlyStart(lcbxRepeatedly.Text);
            Parameters.SetIllumination(lcbxIllumination.Text);
            Parameters.SetStopByButton(chkStopByButton.Checked);
            Parameters.StopModeSetBySoftwareValue = 1;
            Parameters.SetStopMode(lcbxStopMode.Text);
            // The pause setting is stored as the combo's selected index.
            Parameters.PauseAllowValue = lcbxPauseAllow.SelectedIndex;

            //密码
            if (chkPassword.Checked)
            {
                Parameters.PasswordAllowValue = 1;
                // The trimmed password must be exactly 6 characters: "12345 " trims to 5 and is
                // rejected, and so is "1234567". When the box is unchecked, the stored Password is
                // left unchanged.
                if (txtPassword.Text.Trim().Length != 6)
                {
                    Message.ShowError(T._("密码长度至少 {0} 位", 6));
                    return false;
                }
                Parameters.Password = txtPassword.Text.Trim();
            }
            else
            {
                Parameters.PasswordAllowValue = 0;
            }

            //临时PDF
            Parameters.SetTemporaryPdf(lcbxTemporaryPdf.Text);

            //CSV加密
            Parameters.CsvEncrypt = chkCSV.Checked ? 1 : 0;
            // One checkbox drives both CSV fields, setting each to 1 or 0 together.
            Parameters.CsvAllowValue = chkCSV.Checked ? 1 : 0;

            Parameters.SetSensorType(lcbxProbeMode.Text);

            //pdf language
            Parameters.SetPdfLanguage(lcbxLanguage.Text);

            //定时启动时间
            if (lcbxStartMode.SelectedIndex == 2)
            {
                // checkTime starts as the default DateTime. UTCToLocalTime fills it by reference
                // from the current UTC time and the chosen time zone, giving the device-zone "now"
                // that the picker is compared to.
                DateTime checkTime = new DateTime();
                //用当前计算机时间判断UTC时间是否大于当前电脑的本地时间
                Parameters.UTCToLocalTime(Convert.ToInt32(Parameters.GetTimeZoneValueOrDSC(0, lcbxTimeZone.Text)), DateTime.Now.ToUniversalTime(), ref checkTime);
                TimeSpan span = dtpTimingStart.Value - checkTime;
                // The start time must be more than 60 seconds after that moment. A difference of
                // exactly 60 seconds is rejected.
                if (span.TotalSeconds <= 60)
                {
                    Message.ShowError(T._("启动时间必须晚于当前时间一分钟"));
                    return false;
                }
                Parameters.TimingStart = dtpTimingStart.Value;

                // A timed start never carries a start delay.
                Parameters.DelayTimeValue = 0;
            }
            else if (lcbxStartMode.SelectedIndex == 1)   //启动延时
            {
                // The value is kept multiplied by 6, as ParseParameter reads it, and checked so.
                // DataFactory divides it back for RC11plus/RC21: 5 becomes 30, and 5 again on the device.
                int delayTime = startDelay1.Value * 6;
                // The limit check runs only when IsCheckDelayTime allows it, and it compares the
                // scaled value against DelayTimeMaxValue.
                if (Parameters.IsCheckDelayTime())
                {
                    if (delayTime > Parameters.DelayTimeMaxValue)
                    {
                        Message.ShowError(String.Format(T._("启动延时时间应小于 {0} 小时"), Parameters.DelayTimeMaxValueDSC));
                        return false;
                    }
                }
                Parameters.DelayTimeValue = delayTime;
            }
            else
            {
                // Any other start mode clears the delay.
                Parameters.DelayTimeValue = 0;
            }

            Parameters.SetStartMode(lcbxStartMode.Text);
            // The display-time block further down sets this value again, so that later call
            // decides what is stored.
            Parameters.SetDisplayTime(lcbxDisplayTime.Text);

            long stampInterval = 0;


            stampInterval = intervalHMS1.Value;

 
            // Integer division by 10, so 25 gives 2 and 9 gives 0. Zero or a negative result is
            // rejected and the message shows the computed value; otherwise the full interval, not
            // the quotient, is stored.
            long frequency = stampInterval / 10;

            if (frequency <= 0)
            {
                Message.ShowError(T._("记录间隔错误") + frequency + " * 10s");
                return false;
            }
            else
            {
                Parameters.IntervalValue = Convert.ToInt32(stampInterval);
            }

            if (rbtnInterval.Checked)
            {
                // Interval mode uses the device's maximum capacity. Cycle mode uses the
                // provisionalCapacity field instead.
                Parameters.DeviceCapacityActual = Parameters.DevicerCapacityMax;
            }
            else
            {
                Parameters.DeviceCapacityActual = provisionalCapacity;
            }

            // Both calibration editors are cast to float before being stored.
            Parameters.RegulateTValue = (float)ludRegulateSensor1.Value;
            Parameters.RegulateHValue = (float)ludRegulateSensor2.Value;

            Parameters.SetStopProtection(lcbxStopProtection.Text);

            // Only the admin build asks for confirmation of non-zero offsets. If the user
            // declines, the temperature box is selected when its offset is non-zero, otherwise the
            // humidity box, and validation stops.
            if (Segment.IsAdminSoft)
            {
                if (Parameters.RegulateTValue != 0 || Parameters.RegulateHValue != 0)
                {
                    if (Message.ShowWarningQuestion(T._("传感器偏移带来的风险由您自行承担，并且该设备将不再保修！是否继续？")) == DialogResult.No)
                    {
                        if (Parameters.RegulateTValue != 0)
                        {
                            ludRegulateSensor1.SelectAllText();
                        }
                        else
                        {
                            ludRegulateSensor2.SelectAllText();
                        }
                        return false;
                    }
                }
            }

            //报警
            if (Parameters.IsSupportDynamicAlarm())
            {
                // Dynamic-alarm devices map to mode 0 or 2. Other devices map to 0, 1 or 2. If no
                // radio button is checked, AlarmModeTempValue keeps its previous value.
                if (rbtnDynamicNoAlarm.Checked) Parameters.AlarmModeTempValue = 0;
                if (rbtnDynamicMultiAlarm.Checked) Parameters.AlarmModeTempValue = 2;
            }
            else
            {
                if (rdbNoAlarm.Checked) Parameters.AlarmModeTempValue = 0;
                if (rdbSinglAlarm.Checked) Parameters.AlarmModeTempValue = 1;
                if (rdbMultipleAlarm.Checked) Parameters.AlarmModeTempValue = 2;
            }
            //背光灯
            if (Parameters.LightAvailable)
                Parameters.SetLight(lcbxLight.Text);

            //按键提示音
            if (Parameters.KeyToneAllowAvailable)
                Parameters.SetKeyToneAllow(lcbxKeyTone.Text);

            //声音报警
            if (Parameters.AlarmToneAllowAvailable)
            {
                // The alarm tone and its interval are written only when the device reports that
                // alarm tones are available.
                Parameters.SetAlarmToneAllow(lcbxAlarmTone.Text);
                Parameters.SetAlarmToneInerval(lcbxAlarmToneInterval.Text);
            }

            //超限间隔缩短
            if (Parameters.DispalyTimeAvailable)
            {
                Parameters.SetDisplayTime(lcbxDisplayTime.Text);
            }
            else
            {
                // Devices without a display-time option are always given "15S".
                Parameters.SetDisplayTime("15S");
            }
            if (Parameters.IntervalShortenedAvailable)
                Parameters.SetIntervalShortened(lcbxShortended.Text);


            // for rc-11 and rc51
            if (Parameters.IsSupportDynamicAlarm())
            {
                // Alarm rows are checked by CheckDynamicAlarm_Disorder or CheckFixedAlarm,
                // matching the alarm mode chosen above. A false result from either ends
                // validation.
                if (!CheckDynamicAlarm_Disorder())
                {
                    return false;
                }
            }
            else
            {
                if (!CheckFixedAlarm())
                {
                    return false;
                }
            }

            if (isShowWarningQuestion)
            {
                // The final prompt warns that saving clears recorded data. Answering No returns
                // false; passing false for isShowWarningQuestion skips the prompt.
                if (Message.ShowWarningQuestion(T._("保存参数将清空已记录数据，是否继续？")) == DialogResult.No)
                {
                    return false;
                }
            }
            // Reaching here means every check passed and Parameters holds all of the form's
            // values.
            return true;
        }
    }
}
