/*
 * Event handlers and helpers for the USB summary form: translated captions and fonts, button
 * clicks, a clock refresh, and firmware upgrade. Most buttons do nothing on their own; they invoke
 * ESetStop, QuickFormat, EDownloadShadowData or EUpdateFirmware with this.parameters, so that
 * field must be set before the user can click. The firmware path reads a .bin file and checks its
 * model value against the connected device family through CheckModelValue. It then transforms the
 * payload if the file is flagged as encrypted, verifies a CRC32 over it, and passes bytes to
 * EUpdateFirmware only when every check succeeds.
 */
using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using tempbase2.Models;
using tempbase2.Monitor;
using tempbase2.Utils;
using tempbase2.Consts;
using Message = tempbase2.Utils.Message;

namespace tempbase2.Forms.Summary.USB
{
  public partial class Base: Form
  {
    private void button1_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Sets each caption from Translator._ and then assigns fonts. The statistic captions get the
    /// sensor name appended, e.g. the maximum caption becomes the translated word + " (" +
    /// Sensor1Name + ")". The MKT caption is a fixed string, and lblAlarmValueCapton is cleared
    /// rather than translated.
    /// </summary>
    private void loadLang()
    {
      this.lblDeviceInformation.Text = Translator._("设备信息");
      this.ltxtSerialId.Caption = Translator._("序列号");
      this.ltxtInterval.Caption = Translator._("记录间隔");
      this.ltxtDeviceType.Caption = Translator._("设备型号");
      this.ltxtClock.Caption = Translator._("设备时间");
      this.ltxtStatus.Caption = Translator._("工作状态");
      this.ltxtTimeZone.Caption = Translator._("时区");
      this.lblTravelDesc.Text = Translator._("行程描述");
      this.ltxtStartDelay.Caption = Translator._("启动延时");
      this.ltxtStartMode.Caption = Translator._("启动模式");
      this.ltxtStopProtection.Caption = Translator._("停止保护");
      this.ltxtContinuousWork.Caption = Translator._("多重启动");
      this.ltxtIllumination.Caption = Translator._("光照");
      this.ltxtShortended.Caption = Translator._("温度单位");
      this.ltxtTravelId.Caption = Translator._("行程编码");
      this.ltxtTemporaryPdf.Caption = Translator._("临时 PDF");
      this.lblLoggingSummary.Text = Translator._("信息统计");
      this.ltxtDataSum.Caption = Translator._("数据点数");
      this.ltxtStartTime.Caption = Translator._("启动时间");
      this.lblLastPoint.Caption = Translator._("末条记录时间");
      this.ltxtFirstPoint.Caption = Translator._("首条记录时间");
      this.ltxtElapsedTime.Caption = Translator._("记录时长");
      this.ltxtStopModeSet.Caption = Translator._("停止模式(设置)");
      this.ltxtStopModeActual.Caption = Translator._("停止模式(实际)");
      this.ltxtMkt.Caption = "MKT";
      this.ltxtMaxTemp.Caption = Translator._("最大值") + " (" + Consts.Public.Sensor1Name + ")";
      this.ltxtMinTemp.Caption = Translator._("最小值") + " (" + Consts.Public.Sensor1Name + ")";
      this.ltxtAverageTemp.Caption = Translator._("平均值") + " (" + Consts.Public.Sensor1Name + ")";
      this.lblAlarmT.Caption = Translator._("首次报警") + " (" + Consts.Public.Sensor1Name + ")";
      this.ltxtMaxHumi.Caption = Translator._("最大值") + " (" + Consts.Public.Sensor2Name + ")";
      this.ltxtMinHumi.Caption = Translator._("最小值") + " (" + Consts.Public.Sensor2Name + ")";
      this.ltxtAverageHumi.Caption = Translator._("平均值") + " (" + Consts.Public.Sensor2Name + ")";
      this.lblAlarmH.Caption = Translator._("首次报警") + " (" + Consts.Public.Sensor2Name + ")";
      this.ltxtBatteryLifeTime.Caption = Translator._("预计可使用时间");
      this.lbAlarmZone.Text = Translator._("报警");
      this.lblAlarmDelay.Text = Translator._("报警延时");
      this.lblAlarmMode.Text = Translator._("报警类型");
      this.lblTotalTime.Text = Translator._("超限时长");
      this.lblMaxTime.Text = Translator._("Max Time");
      this.lblDynamicMaxTime.Text = Translator._("Max Time");
      this.lblNoOfViolation.Text = Translator._("超限次数");
      this.lblAlarmStatus.Text = Translator._("报警状态");
      this.lbH3.Text = Translator._("高于3:");
      this.lbH2.Text = Translator._("高于2:");
      this.lbH1.Text = Translator._("高于1:");
      this.lbL1.Text = Translator._("低于1:");
      this.lbL2.Text = Translator._("低于2:");
      this.lbSZT.Text = Translator._("理想区域");
      this.lbHH.Text = Translator._("高于1:");
      this.lbHL.Text = Translator._("低于1:");
      this.lbSZH.Text = Translator._("理想区域");
      this.btnStop.Text = Translator._("停止记录");
      this.ltxtCapacity.Caption = Translator._("容量");
      this.btnDownShadowData.Text = Translator._("影子数据");
      this.btnParameter.Text = Translator._("快速格式化");
      this.lbFormateTip.Text = Translator._("可快速将当前参数重新配置到记录仪中");
      this.lbAlarm.Text = Translator._("报警信息");
      this.btnFirmwareUpdate.Text = Translator._("固件升级");
      this.lblDynamicAlarmZone.Text = Translator._("报警");
      this.lblAlarmValueCapton.Text = "";
      this.lblDynamicAlarmDirection.Text = Translator._("报警方向");
      this.lblDynamicAlarmDelay.Text = Translator._("报警延时");
      this.lblDynamicAlarmMode.Text = Translator._("报警类型");
      this.lblDynamicAlarmTotalTime.Text = Translator._("超限时长");
      this.lblDynamicAlarmViolation.Text = Translator._("超限次数");
      this.lblDynamicAlarmStatus.Text = Translator._("报警状态");
      // Fonts are assigned after the texts: the section titles get EnFontTitle, and the other
      // controls get EnFont.
      this.lbFormateTip.Font = Default.EnFont;
      this.lblTravelDesc.Font = Default.EnFont;
      this.lbAlarm.Font = Default.EnFontTitle;
      this.lblDeviceInformation.Font = Default.EnFontTitle;
      this.btnStop.Font = Default.EnFont;
      this.btnParameter.Font = Default.EnFont;
      this.lblLoggingSummary.Font = Default.EnFontTitle;
      this.lbAlarmZone.Font = Default.EnFont;
      this.lbUnit.Font = Default.EnFont;
      this.lblAlarmDelay.Font = Default.EnFont;
      this.lblAlarmMode.Font = Default.EnFont;
      this.lblTotalTime.Font = Default.EnFont;
      this.lblNoOfViolation.Font = Default.EnFont;
      this.lblAlarmStatus.Font = Default.EnFont;
      this.lbH3.Font = Default.EnFont;
      this.lblLimtUpT3.Font = Default.EnFont;
      this.lblAlarmDelayUpT3.Font = Default.EnFont;
      this.lblAlarmModeUpT3.Font = Default.EnFont;
      this.lblTotalTimeUpT3.Font = Default.EnFont;
      this.lblAlarmEventUpT3.Font = Default.EnFont;
      this.lblAlarmStatusUpT3.Font = Default.EnFont;
      this.lbH2.Font = Default.EnFont;
      this.lblLimtUpT2.Font = Default.EnFont;
      this.lblAlarmDelayUpT2.Font = Default.EnFont;
      this.lblAlarmModeUpT2.Font = Default.EnFont;
      this.lblTotalTimeUpT2.Font = Default.EnFont;
      this.lblAlarmEventUpT2.Font = Default.EnFont;
      this.lblAlarmStatusUpT2.Font = Default.EnFont;
      this.lbH1.Font = Default.EnFont;
      this.lblLimtUpT1.Font = Default.EnFont;
      this.lblAlarmDelayUpT1.Font = Default.EnFont;
      this.lblAlarmModeUpT1.Font = Default.EnFont;
      this.lblTotalTimeUpT1.Font = Default.EnFont;
      this.lblAlarmEventUpT1.Font = Default.EnFont;
      this.lblAlarmStatusUpT1.Font = Default.EnFont;
      this.lbSZT.Font = Default.EnFont;
      this.lblSz.Font = Default.EnFont;
      this.lblSzStatusTemp.Font = Default.EnFont;
      this.ltxtBatteryLifeTime.Font = Default.EnFont;
      this.lbL1.Font = Default.EnFont;
      this.lblLimtDownT1.Font = Default.EnFont;
      this.lblAlarmDelayDownT1.Font = Default.EnFont;
      this.lblAlarmModeDownT1.Font = Default.EnFont;
      this.lblTotalDownT1.Font = Default.EnFont;
      this.lblAlarmEventDownT1.Font = Default.EnFont;
      this.lblAlarmStatusDownT1.Font = Default.EnFont;
      this.lbL2.Font = Default.EnFont;
      this.lblLimtDownT2.Font = Default.EnFont;
      this.lblAlarmDelayDownT2.Font = Default.EnFont;
      this.lblAlarmModeDownT2.Font = Default.EnFont;
      this.lblTotalDownT2.Font = Default.EnFont;
      this.lblAlarmEventDownT2.Font = Default.EnFont;
      this.lblAlarmStatusDownT2.Font = Default.EnFont;
      this.lbHH.Font = Default.EnFont;
      this.lblLimtUPHumi.Font = Default.EnFont;
      this.lblAlarmDelayUpH.Font = Default.EnFont;
      this.lblAlarmModeUpH.Font = Default.EnFont;
      this.lblTotalUpH.Font = Default.EnFont;
      this.lblAlarmEventUpH.Font = Default.EnFont;
      this.lblAlarmStatusUpH.Font = Default.EnFont;
      this.lbHL.Font = Default.EnFont;
      this.lblLimtDownHumi.Font = Default.EnFont;
      this.lblAlarmDelayDownH.Font = Default.EnFont;
      this.lblAlarmModeDownH.Font = Default.EnFont;
      this.lblTotalDownH.Font = Default.EnFont;
      this.lblAlarmEventDownH.Font = Default.EnFont;
      this.lblAlarmStatusDownH.Font = Default.EnFont;
      this.lbSZH.Font = Default.EnFont;
      this.lbSZHumi.Font = Default.EnFont;
      this.lbSZTotalTimeHumi.Font = Default.EnFont;
      this.lblSzStatusHumi.Font = Default.EnFont;
      this.lblSzTotalTimeTemp.Font = Default.EnFont;
      this.tlpnlAlarm.Font = Default.EnFont;
      this.tlpDynamicAlarm.Font = Default.EnFont;
      this.lblMaxTime.Font = Default.EnFont;
      this.lblDynamicMaxTime.Font = Default.EnFont;
    }

    private void ltxtProbeModeT_Load(object sender, EventArgs e)
    {
    }

    private void btnStop_Click(object sender, EventArgs e)
    {
      // The null-conditional call makes the button a no-op when no handler is attached.
      this.ESetStop?.Invoke(this.parameters);
    }

    private void Base_Load(object sender, EventArgs e)
    {
      // Without an ECanUpdateFirmware handler, the firmware button keeps the visibility set in the
      // designer.
      if (this.ECanUpdateFirmware != null)
        this.btnFirmwareUpdate.Visible = this.ECanUpdateFirmware();
      // Fills the clock field at load so it is not empty until the first timer tick.
      this.ltxtClock.Value = MainForm.DeviceTime.ToString(Default.DateTimeFormat);
    }

    private void btnParameter_Click(object sender, EventArgs e)
    {
      // Passes the fixed argument 1 along with the current parameters; nothing happens if no
      // handler is attached.
      this.QuickFormat?.Invoke(this.parameters, 1);
    }

    private void btnDownShadowData_Click(object sender, EventArgs e)
    {
      this.EDownloadShadowData?.Invoke(this.parameters);
    }

    private void timer1_Tick(object sender, EventArgs e)
    {
      try
      {
        // Any exception from these two lines is swallowed by the empty catch, so the timer keeps
        // running and the field keeps its last value. The displayed time is read from
        // MainForm.DeviceTime, not from the clock field advanced here.
        this.clock = this.clock.AddSeconds(1.0);
        this.ltxtClock.Value = MainForm.DeviceTime.ToString(Default.DateTimeFormat);
      }
      catch (Exception)
      {
      }
    }

    private void btnFirmwareUpdate_Click(object sender, EventArgs e)
    {
      // The upgrade is refused only when more than one device is connected; a count of 0 or 1
      // passes this check.
      if (tempbase2.Monitor.CUSB.CurrConnections > 1)
      {
        Message.ShowWarning(Translator._("软件一次只能连接一台记录仪"));
      }
      else
      {
        OpenFileDialog openFileDialog = new OpenFileDialog();
        openFileDialog.Filter = "Bin files (*.bin)|*.bin|All files (*.*)|*.*";
        openFileDialog.RestoreDirectory = true;
        // Cancelling the dialog returns without any message.
        DialogResult dialogResult = openFileDialog.ShowDialog();
        if (dialogResult == DialogResult.Cancel)
          return;
        Stream stream = openFileDialog.OpenFile();
        // 10485760 is 10 × 1024 × 1024 bytes; larger files are rejected before being read.
        if (stream.Length > 10485760L)
        {
          Message.ShowInfo(Translator._("升级文件大小不能超过 10M"));
        }
        else
        {
          // The whole file is read into memory. The layout used below is: bytes 0–1 model value,
          // byte 7 encryption flag, bytes 8–11 stored CRC32, and payload from offset 12.
          byte[] listdata = new byte[stream.Length];
          stream.Read(listdata, 0, (int) stream.Length);
          // The mask keeps the low 16 bits, so a negative short becomes its unsigned value, e.g.
          // -20479 & 0xFFFF = 45057.
          int modelValue = ParseUtil.ToInt16(listdata, 0) & ushort.MaxValue;
          if (!this.CheckModelValue(modelValue))
          {
            // Logs the device's model value next to the file's value before showing the mismatch
            // error.
            string str = string.Format("ModelValue : {0}:{1}", this.parameters.ModelValue, modelValue);
            logger.Info(Actions.FIRMWAREUPGRADE, str);
            Message.ShowError(Translator._("设备型号不一致，无法升级"));
          }
          else
          {
            // Offset 12 is where the payload starts; the header bytes before it are never
            // transformed and are not covered by the CRC.
            int index = 12;
            int num2 = listdata[7];
            // Only flag values 0 and 1 are accepted; 1 triggers the byte transform below.
            if (num2 != 0 && num2 != 1)
            {
              Message.ShowWarning(Translator._("固件程序加密方式不正确"));
            }
            else
            {
              bool flag = listdata[7] == 1;
              // numArray1 starts as a full copy so the header bytes carry over unchanged. When the
              // flag is 1, each payload byte is replaced by the result of
              // Misc.DecryptionEncryption with the constant 128; otherwise the copy equals the
              // file.
              byte[] numArray1 = new byte[listdata.Length];
              Array.Copy(listdata, numArray1, listdata.Length);
              if (flag)
              {
                byte num3 = 128;
                for (int index1 = index; index1 < listdata.Length; ++index1)
                  numArray1[index1] = tempbase2.Utils.Misc.DecryptionEncryption(listdata[index1], num3);
              }
              // The CRC32 covers the transformed copy from offset 12 to the end. When the flag is
              // 1, the stored checksum must therefore match the transformed payload, not the bytes
              // on disk.
              uint num4 = Force.Crc32.Crc32Algorithm.Compute(numArray1, index, numArray1.Length - index);
              // The stored checksum is little-endian. On a big-endian host the four bytes are
              // reversed before BitConverter reads them, so bytes 78 56 34 12 give 0x12345678 on
              // either kind of host.
              byte[] numArray2 = new byte[4]
              {
                listdata[8],
                listdata[9],
                listdata[10],
                listdata[11]
              };
              if (!BitConverter.IsLittleEndian)
                Array.Reverse(numArray2);
              uint num5 = BitConverter.ToUInt32(numArray2, 0);
              if (num4 != num5)
              {
                Message.ShowWarning(Translator._("固件程序校验码不正确"));
              }
              else
              {
                // The device's FirmwareEncryptMethod decides what is sent: 0 sends the transformed
                // copy, 1 sends the file bytes unchanged, and any other value sends nothing.
                // EUpdateFirmware is invoked without a null check.
                if (this.parameters.FirmwareEncryptMethod == 0)
                  this.EUpdateFirmware(this.parameters, numArray1);
                else if (this.parameters.FirmwareEncryptMethod == 1)
                  this.EUpdateFirmware(this.parameters, listdata);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Compares the model value from the firmware header with the connected device's family,
    /// testing S1, M1, S2, M2 and XS in that order. The first family that matches decides the
    /// result, and S2 and M2 each accept two values. A family not in this list returns false, which
    /// blocks the upgrade.
    /// </summary>
    private bool CheckModelValue(int deviceModel)
    {
      if (this.parameters.IsS1())
        return deviceModel == 267;
      if (this.parameters.IsM1())
        return deviceModel == 21;
      if (this.parameters.IsS2())
        return deviceModel == 45057 || deviceModel == 45313;
      if (this.parameters.IsM2())
        return deviceModel == 22 || deviceModel == 23;
      if (this.parameters.IsXS())
        return deviceModel == 8449;
      return false;
    }

    /// <summary>
    /// Disposes the designer components only when called with disposing true, then lets the Form
    /// base release its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }
  }
}
