/*
 * Event handlers and helpers for a USB device settings form, covering the dynamic alarm zones, the
 * PDF logo, the CSV/password pair, the display-time warning, a silent firmware upgrade and
 * quick-set mode. The dynamic alarm zones T1..T6 and H1..H6 form two chains: a zone can be ticked
 * only after the zone before it, and each zone's value, direction, type and delay controls are
 * usable only while its checkbox is ticked. The handlers share state through the form's Parameters
 * object, the static Public settings and the loadFinish flag. That flag keeps some handlers quiet
 * while the form is still being filled. The firmware routine picks an embedded image from device
 * flags, may decrypt a copy of it, and passes either the copy or the original to EUpdateFirmware.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using tempbase2.Consts;
using tempbase2.Devices.Usb;
using tempbase2.Models;
using tempbase2.Utils;
using Message = tempbase2.Utils.Message;

namespace tempbase2.Forms.Setting.USB
{
    public partial class BaseOld : Form
    {
        #region DynamicAlarm
        private void tlpDynamicAlarm_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// This handler runs on both check and uncheck of the radio button, but only the newly
        /// checked case acts. It clears all twelve zone checkboxes and disables every control in
        /// the table except the two mode radios, so no zone row can be edited until multi-alarm
        /// mode is chosen again.
        /// </summary>
        private void rbtnDynamicNoAlarm_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.rbtnDynamicNoAlarm.Checked)
            {
                return;
            }
            else
            {
                this.chkDynamicAlarmT1.Checked = false;
                this.chkDynamicAlarmT2.Checked = false;
                this.chkDynamicAlarmT3.Checked = false;
                this.chkDynamicAlarmT4.Checked = false;
                this.chkDynamicAlarmT5.Checked = false;
                this.chkDynamicAlarmT6.Checked = false;
                this.chkDynamicAlarmH1.Checked = false;
                this.chkDynamicAlarmH2.Checked = false;
                this.chkDynamicAlarmH3.Checked = false;
                this.chkDynamicAlarmH4.Checked = false;
                this.chkDynamicAlarmH5.Checked = false;
                this.chkDynamicAlarmH6.Checked = false;
                foreach (Control c in this.tlpDynamicAlarm.Controls)
                {
                    // The two radios are skipped by their Name strings, so renaming either one in
                    // the designer would leave it disabled here.
                    if (c.Name == "rbtnDynamicMultiAlarm" || c.Name == "rbtnDynamicNoAlarm") { continue; }
                    c.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Restores each zone checkbox from Parameters.DynamicAlarmCheckT/H, where array index 0..5
        /// maps to zone 1..6. It then enables the whole table and finally replays the chain rules
        /// so that enabled states and ticks agree with the restored values.
        /// </summary>
        private void rbtnDynamicMultiAlarm_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.rbtnDynamicMultiAlarm.Checked)
            {
                return;
            }
            else
            {
                this.chkDynamicAlarmT1.Checked = Parameters.DynamicAlarmCheckT[0];
                this.chkDynamicAlarmT2.Checked = Parameters.DynamicAlarmCheckT[1];
                this.chkDynamicAlarmT3.Checked = Parameters.DynamicAlarmCheckT[2];
                this.chkDynamicAlarmT4.Checked = Parameters.DynamicAlarmCheckT[3];
                this.chkDynamicAlarmT5.Checked = Parameters.DynamicAlarmCheckT[4];
                this.chkDynamicAlarmT6.Checked = Parameters.DynamicAlarmCheckT[5];
                this.chkDynamicAlarmH1.Checked = Parameters.DynamicAlarmCheckH[0];
                this.chkDynamicAlarmH2.Checked = Parameters.DynamicAlarmCheckH[1];
                this.chkDynamicAlarmH3.Checked = Parameters.DynamicAlarmCheckH[2];
                this.chkDynamicAlarmH4.Checked = Parameters.DynamicAlarmCheckH[3];
                this.chkDynamicAlarmH5.Checked = Parameters.DynamicAlarmCheckH[4];
                this.chkDynamicAlarmH6.Checked = Parameters.DynamicAlarmCheckH[5];
                // Enabling everything first is needed because the reset calls below only switch
                // off what must be off.
                foreach (Control d in this.tlpDynamicAlarm.Controls)
                {
                    d.Enabled = true;
                }
                // The calls run in zone order and each reads the checkbox at call time, so a gap
                // collapses the chain. Example: with T1 on, T2 off and T3 on, call 2 passes false
                // and unchecks T3..T6, so call 3 then sees T3 as false.
                resetDynamicAlarmCheckStatusT(1, this.chkDynamicAlarmT1.Checked);
                resetDynamicAlarmCheckStatusT(2, this.chkDynamicAlarmT2.Checked);
                resetDynamicAlarmCheckStatusT(3, this.chkDynamicAlarmT3.Checked);
                resetDynamicAlarmCheckStatusT(4, this.chkDynamicAlarmT4.Checked);
                resetDynamicAlarmCheckStatusT(5, this.chkDynamicAlarmT5.Checked);
                resetDynamicAlarmCheckStatusT(6, this.chkDynamicAlarmT6.Checked);
                resetDynamicAlarmCheckStatusH(1, this.chkDynamicAlarmH1.Checked);
                resetDynamicAlarmCheckStatusH(2, this.chkDynamicAlarmH2.Checked);
                resetDynamicAlarmCheckStatusH(3, this.chkDynamicAlarmH3.Checked);
                resetDynamicAlarmCheckStatusH(4, this.chkDynamicAlarmH4.Checked);
                resetDynamicAlarmCheckStatusH(5, this.chkDynamicAlarmH5.Checked);
                resetDynamicAlarmCheckStatusH(6, this.chkDynamicAlarmH6.Checked);
            }
        }

        /// <summary>
        /// Applies the chain rule after zone index changes to checkStatus. If the zone is now
        /// ticked, only the next zone's checkbox and fields are enabled and the loop stops. If it
        /// is unticked, every later zone is unticked and disabled. The second pass then sets each
        /// zone's four field controls enabled exactly when its checkbox is ticked. All 24 named
        /// controls must exist in tlpDynamicAlarm: the string indexer returns null for an unknown
        /// name, and the next member access would throw.
        /// </summary>
        private void resetDynamicAlarmCheckStatusT(int index, bool checkStatus)
        {
            // When index is 6 this loop does not run, because no zone follows the last one.
            for (int i = index + 1; i <= 6; i++)
            {
                String iStr = i.ToString();
                CheckBox chk = this.tlpDynamicAlarm.Controls["chkDynamicAlarmT" + iStr] as CheckBox;
                if (checkStatus)
                {
                    chk.Enabled = true;
                    this.tlpDynamicAlarm.Controls["txtDynamicAlarmValueT" + iStr].Enabled = true;
                    this.tlpDynamicAlarm.Controls["cbxDynamicAlarmDirectionT" + iStr].Enabled = true;
                    this.tlpDynamicAlarm.Controls["cbxDynamicAlarmTypeT" + iStr].Enabled = true;
                    this.tlpDynamicAlarm.Controls["adbDynamicAlarmDelayT" + iStr].Enabled = true;
                    // Zones beyond the next one keep whatever state they had.
                    break;
                }
                else
                {
                    chk.Enabled = false;
                    chk.Checked = false;
                    this.tlpDynamicAlarm.Controls["txtDynamicAlarmValueT" + iStr].Enabled = false;
                    this.tlpDynamicAlarm.Controls["cbxDynamicAlarmDirectionT" + iStr].Enabled = false;
                    this.tlpDynamicAlarm.Controls["cbxDynamicAlarmTypeT" + iStr].Enabled = false;
                    this.tlpDynamicAlarm.Controls["adbDynamicAlarmDelayT" + iStr].Enabled = false;
                }
            }
            // The first pass may enable the next zone's fields even though its box is still
            // unticked, and this pass turns them back off. Example: ticking T2 enables T3's
            // checkbox and fields, then this pass disables T3's fields, so only its checkbox stays
            // usable.
            for (int i = 1; i <= 6; i++)
            {
                String iStr = i.ToString();
                CheckBox chk = this.tlpDynamicAlarm.Controls["chkDynamicAlarmT" + iStr] as CheckBox;
                if (chk.Checked)
                {
                    this.tlpDynamicAlarm.Controls["txtDynamicAlarmValueT" + iStr].Enabled = true;
                    this.tlpDynamicAlarm.Controls["cbxDynamicAlarmDirectionT" + iStr].Enabled = true;
                    this.tlpDynamicAlarm.Controls["cbxDynamicAlarmTypeT" + iStr].Enabled = true;
                    this.tlpDynamicAlarm.Controls["adbDynamicAlarmDelayT" + iStr].Enabled = true;
                }
                else
                {
                    this.tlpDynamicAlarm.Controls["txtDynamicAlarmValueT" + iStr].Enabled = false;
                    this.tlpDynamicAlarm.Controls["cbxDynamicAlarmDirectionT" + iStr].Enabled = false;
                    this.tlpDynamicAlarm.Controls["cbxDynamicAlarmTypeT" + iStr].Enabled = false;
                    this.tlpDynamicAlarm.Controls["adbDynamicAlarmDelayT" + iStr].Enabled = false;
                }
            }
        }

        /// <summary>
        /// Applies the same chain rule as the T version to the humidity zones H1..H6.
        /// </summary>
        private void resetDynamicAlarmCheckStatusH(int index, bool checkStatus)
        {
            for (int i = index + 1; i <= 6; i++)
            {
                String iStr = i.ToString();
                CheckBox chk = this.tlpDynamicAlarm.Controls["chkDynamicAlarmH" + iStr] as CheckBox;
                if (checkStatus)
                {
                    chk.Enabled = true;
                    this.tlpDynamicAlarm.Controls["txtDynamicAlarmValueH" + iStr].Enabled = true;
                    this.tlpDynamicAlarm.Controls["cbxDynamicAlarmDirectionH" + iStr].Enabled = true;
                    this.tlpDynamicAlarm.Controls["cbxDynamicAlarmTypeH" + iStr].Enabled = true;
                    this.tlpDynamicAlarm.Controls["adbDynamicAlarmDelayH" + iStr].Enabled = true;
                    break;
                }
                else
                {
                    chk.Enabled = false;
                    chk.Checked = false;
                    this.tlpDynamicAlarm.Controls["txtDynamicAlarmValueH" + iStr].Enabled = false;
                    this.tlpDynamicAlarm.Controls["cbxDynamicAlarmDirectionH" + iStr].Enabled = false;
                    this.tlpDynamicAlarm.Controls["cbxDynamicAlarmTypeH" + iStr].Enabled = false;
                    this.tlpDynamicAlarm.Controls["adbDynamicAlarmDelayH" + iStr].Enabled = false;
                }
            }
            for (int i = 1; i <= 6; i++)
            {
                String iStr = i.ToString();
                CheckBox chk = this.tlpDynamicAlarm.Controls["chkDynamicAlarmH" + iStr] as CheckBox;
                if (chk.Checked)
                {
                    this.tlpDynamicAlarm.Controls["txtDynamicAlarmValueH" + iStr].Enabled = true;
                    this.tlpDynamicAlarm.Controls["cbxDynamicAlarmDirectionH" + iStr].Enabled = true;
                    this.tlpDynamicAlarm.Controls["cbxDynamicAlarmTypeH" + iStr].Enabled = true;
                    this.tlpDynamicAlarm.Controls["adbDynamicAlarmDelayH" + iStr].Enabled = true;
                }
                else
                {
                    this.tlpDynamicAlarm.Controls["txtDynamicAlarmValueH" + iStr].Enabled = false;
                    this.tlpDynamicAlarm.Controls["cbxDynamicAlarmDirectionH" + iStr].Enabled = false;
                    this.tlpDynamicAlarm.Controls["cbxDynamicAlarmTypeH" + iStr].Enabled = false;
                    this.tlpDynamicAlarm.Controls["adbDynamicAlarmDelayH" + iStr].Enabled = false;
                }
            }
            // Ends with H1's checkbox enabled whatever the input, so the first humidity zone can
            // always be ticked.
            this.chkDynamicAlarmH1.Enabled = true;
        }

        /// <summary>
        /// One handler can serve several checkboxes, because the zone number comes from the
        /// sender's Tag through Convert.ToInt32. A null Tag converts to 0, and a non-numeric Tag
        /// throws.
        /// </summary>
        private void chkDynamicAlarmT1_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cur_chk = sender as CheckBox;
            resetDynamicAlarmCheckStatusT(Convert.ToInt32(cur_chk.Tag), cur_chk.Checked);
        }

        private void lblAlarmZoneCaption_MouseHover(object sender, EventArgs e)
        {
            // The tooltip shows the order of zones within each chain.
            this.toolTip1.SetToolTip(sender as Control, "T1>T2>T3>T4>T5>T6\r\nH1>H2>H3>H4>H5>H6");
        }

        private void chkDynamicAlarmH1_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cur_chk = sender as CheckBox;
            resetDynamicAlarmCheckStatusH(Convert.ToInt32(cur_chk.Tag), cur_chk.Checked);
        }

        #endregion
        #region PDF Logo

        /// <summary>
        /// Reads the chosen JPG into Parameters.PdfLogoBytes and loads it as an Image. It then
        /// checks the bytes with DataFactory.VerifyPdfLogoBytes and with a size limit. Only after
        /// every check passes does it show the preview and set PdfLogoFlag. On the rejection paths
        /// PdfLogoBytes still holds the bytes just read while PdfLogoFlag stays false, so the flag,
        /// not the array, marks an accepted logo.
        /// </summary>
        private void btnImportLogo_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog o = new OpenFileDialog())
                {
                    o.Filter = "JPG Files (*.jpg)|*.jpg";
                    o.RestoreDirectory = true;
                    if (o.ShowDialog() == DialogResult.OK)
                    {
                        // FileShare.ReadWrite lets the file open even while another process has it
                        // open for writing.
                        FileStream imageFileStream = new FileStream(o.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        // Clearing the previous logo state first means a failure partway through
                        // never leaves PdfLogoFlag true from an earlier import.
                        Parameters.PdfLogoBytes = null;
                        Parameters.PdfLogoFlag = false;
                        if (imageFileStream != null)
                        {
                            int FileSize = (int)imageFileStream.Length;
                            Parameters.PdfLogoBytes = new byte[FileSize];
                            int l = imageFileStream.Read(Parameters.PdfLogoBytes, 0, FileSize);

                            imageFileStream.Flush();
                            imageFileStream.Dispose();
                            imageFileStream.Close();
                        }

                        if (Parameters.PdfLogoBytes == null)
                        {
                            Message.ShowError(Translator._("图片导入失败"));
                            return;
                        }

                        // Image.FromFile throws on data it can't decode, and the catch below turns
                        // that into the import error. The file stays locked while the image is
                        // alive, which includes while it is shown in picLogo.
                        Image img = Image.FromFile(o.FileName);
                        if (img == null)
                        {
                            Message.ShowError(Translator._("图片导入失败"));
                            return;
                        }

                        //简单验一下图片
                        if (!DataFactory.VerifyPdfLogoBytes(Parameters.PdfLogoBytes, 0))
                        {
                            Message.ShowError(Translator._("图片导入失败"));
                            return;
                        }

                        // 16384 is 16 × 1024, which matches the "16K" in the message. An oversized
                        // file is rejected even though it has already been decoded.
                        if (Parameters.PdfLogoBytes.Length > 16384)
                        {
                            Message.ShowError(string.Format(Translator._("图片大小不能超过{0}"), string.Format("{0}K", 16)));
                            img.Dispose();
                            return;
                        }

                        picLogo.Image = img;
                        Parameters.PdfLogoFlag = true;
                    }
                }
            }
            catch (Exception)
            {
                Parameters.PdfLogoFlag = false;
                Message.ShowError(Translator._("图片导入失败"));
            }
        }

        /// <summary>
        /// Leaves PdfLogoFlag true with PdfLogoBytes null and clears the preview. A failed import
        /// instead leaves the flag false.
        /// </summary>
        private void btnDeleteLogo_Click(object sender, EventArgs e)
        {
            try
            {
                Parameters.PdfLogoFlag = true;
                Parameters.PdfLogoBytes = null;
                picLogo.Image = null;
            }
            catch (Exception)
            {

            }
        }

        #endregion

        /// <summary>
        /// Together with chkPassword_CheckedChanged, this keeps CSV from being on while password is
        /// off. Each handler changes the other box only in the direction that the other handler
        /// ignores, so they can't loop. Ticking CSV ticks password, and the password handler does
        /// nothing for a tick.
        /// </summary>
        private void chkCSV_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCSV.Checked)
            {
                chkPassword.Checked = true;
            }
        }

        private void chkPassword_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking password forces CSV off, which then does not re-tick password because the
            // CSV handler acts only on a tick.
            if (!chkPassword.Checked)
            {
                chkCSV.Checked = false;
            }
        }

        #region INTERNAL METHODS

        private void refreshStartTimeText(String zoneStr)
        {

        }

        /// <summary>
        /// ShowInfo is true only while focus is inside the regulate-sensor control. It is set on
        /// Enter and cleared on Leave.
        /// </summary>
        private void ludRegulateSensor_Enter(object sender, EventArgs e)
        {
            ShowInfo = true;
        }

        private void ludRegulateSensor_Leave(object sender, EventArgs e)
        {
            ShowInfo = false;
        }

        private void ludRegulateSensor_ValueChanged(object sender, EventArgs e)
        {
        }
        #endregion

        private void lcbxDisplayTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The guard keeps the warning from appearing when the form sets the selection
                // during loading.
                if (!loadFinish) return;
                // The comparison is against the translated text, so it matches only when the list
                // items use the same translation of the "always on" entry.
                if (lcbxDisplayTime.Text == Translator._("常亮"))
                {
                    Message.ShowWarning(Translator._("屏幕常亮将会缩减使用寿命"));
                }
            }
            catch (Exception)
            {

            }
        }
        //老固件升级
        private bool SeilentFirmwareUpdate()
        {
            // Chooses the firmware image from the first true flag, in the order IsS2v14, IsM2v16,
            // IsS1v47v48, IsM1v50Tov56, IsM2BatteryRepair. It returns false when no flag matches,
            // when the image is null (which is logged), or on any exception. Otherwise it hands
            // the image to EUpdateFirmware according to FirmwareEncryptMethod and returns true. A
            // FirmwareEncryptMethod other than 0 or 1 sends nothing but still returns true.
            try
            {
                byte[] elmezaFirmware = null;
                if (Parameters.IsS2v14)
                {
                    elmezaFirmware = Properties.Resources.elmezaS2V17;
                }
                else if (Parameters.IsM2v16)
                {
                    elmezaFirmware = Properties.Resources.elmezaM2V19;
                }
                else if (Parameters.IsS1v47v48)
                {
                    elmezaFirmware = Properties.Resources.elmezaS1V50;
                }
                else if (Parameters.IsM1v50Tov56)
                {
                    elmezaFirmware = Properties.Resources.elmezaM1V58;
                }
                else if (Parameters.IsM2BatteryRepair)
                {
                    // For battery repair the image is built per device from its serial number, so
                    // it can be null. The null check below handles that.
                    elmezaFirmware = M2BatteryRepair.GetFirmwareUpgradeBytes(Parameters.SerialNum);
                }
                else
                {
                    return false;
                }

                if (elmezaFirmware == null)
                {
                    logger.Info(Actions.FIRMWAREUPGRADE, Translator._("固件程序缺失"));
                    return false;
                }
                // The first 12 bytes are a header that is copied unchanged. Only bytes from offset
                // 12 on go through DecryptionEncryption.
                int baseFlag = 12;
                // Byte 7 of the image is the encryption flag. An image shorter than 8 bytes throws
                // here, and the catch returns false.
                bool isEncrypt = elmezaFirmware[7] == 0x01;
                byte[] tmpFirmware = new byte[elmezaFirmware.Length];
                // Because the whole image is copied, an unencrypted image leaves tmpFirmware
                // identical to elmezaFirmware, and both branches below then send the same bytes.
                Array.Copy(elmezaFirmware, tmpFirmware, elmezaFirmware.Length);//备份固件副本

                if (isEncrypt)
                {
                    byte tmpSec = 0x80;
                    for (int i = baseFlag; i < elmezaFirmware.Length; i++)
                    {
                        tmpFirmware[i] = tempbase2.Utils.Misc.DecryptionEncryption(elmezaFirmware[i], tmpSec);
                    }
                }
                // Method 0 sends the decrypted copy and method 1 sends the untouched original
                // image.
                if (Parameters.FirmwareEncryptMethod == 0)
                {
                    EUpdateFirmware(Parameters, tmpFirmware);
                }
                else if (Parameters.FirmwareEncryptMethod == 1)
                {
                    EUpdateFirmware(Parameters, elmezaFirmware);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Toggles the parameter, alarm and dynamic alarm tables and the two buttons together as
        /// one unit.
        /// </summary>
        private void SetControlsEnable(bool enabled)
        {
            tlpPar.Enabled = enabled;
            tlpAlarm.Enabled = enabled;
            tlpDynamicAlarm.Enabled = enabled;
            btnExport.Enabled = enabled;
            button1.Enabled = enabled;
        }

        /// <summary>
        /// Turning quick-set on first validates the current Parameters without the warning prompt.
        /// If they pass, a Clone is stored in Public.QuickSetParms. If they fail, the box is
        /// unticked and the snapshot cleared. Turning it off clears the snapshot.
        /// </summary>
        private void ChkQuickSet_CheckedChanged(object sender, EventArgs e)
        {
            // During loading, setting the checkbox must not change Public state or lock the form.
            if (!loadFinish) return;

            Public.IsQuickSetMode = chkQuickSet.Checked;
            if (Public.IsQuickSetMode)
            {
                if (ValidateParameters(isShowWarningQuestion: false))//先判断快速启动相关参数是不是OK
                {
                    Public.QuickSetParms = Parameters.Clone() as USBParameters;
                }
                else
                {
                    chkQuickSet.Checked = false;
                    Public.QuickSetParms = null;
                }
            }
            else
            {
                Public.QuickSetParms = null;
            }
            // Editing is disabled while quick-set mode is on, so the form's parameter controls
            // can't be changed after the snapshot is taken. This line reads Public.IsQuickSetMode
            // again instead of using a local result.
            SetControlsEnable(!Public.IsQuickSetMode);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
