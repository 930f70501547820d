/*
 * Connects CUSB's monitor events to the main window. A loaded device becomes usbParameters and
 * gets a new summary page; the download and device info buttons require usbParameters. A
 * disconnect clears usbParameters and disposes the page. Download progress drives a toolstrip bar,
 * and any notification hides that bar. A completed download is stored through storeDownload and
 * opened in the data view. Every handler runs through BeginInvoke, and the monitor starts from the
 * Shown event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using tempbase2.Models;
using tempbase2.Monitor;
using Message = tempbase2.Utils.Message;

namespace tempbase2
{
    /// <summary>
    /// 主窗口的 USB 部分：连接的记录仪显示摘要页，下载的数据存库后在数据视图打开
    /// </summary>
    public partial class MainForm
    {
        private Forms.Summary.USB.Base usbSummary;
        private USBParameters usbParameters;
        private ToolStripProgressBar usbProgress;

        partial void InitUsb()
        {
            AddNavButton(T._("下载"), (s, e) => downloadUsb());
            AddNavButton(T._("设备信息"), (s, e) => showUsbSummaryAgain());
            usbProgress = new ToolStripProgressBar { Visible = false };
            tsMain.Items.Add(usbProgress);

            CUSB.EParametersLoaded += (p, dsn) => BeginInvoke(new Action(() => showUsbSummary(p)));
            CUSB.EDeviceDisconnected += dsn => BeginInvoke(new Action(clearUsbSummary));
            CUSB.EDownloadProgress += (current, total, msg) => BeginInvoke(new Action(() => showUsbProgress(current, total)));
            CUSB.ENotify += (isError, msg) => BeginInvoke(new Action(() =>
            {
                usbProgress.Visible = false;
                if (isError) Message.ShowError(msg); else Message.ShowInfo(msg);
            }));
            CUSB.EDownloadComplete += p => BeginInvoke(new Action(() => saveUsbData(p)));
            Shown += (s, e) => CUSB.Run();
        }

        private void showUsbSummary(USBParameters p)
        {
            usbParameters = p;
            // Stores the device clock minus the PC clock; the value is positive when the device is
            // ahead.
            deviceClockOffset = p.DeviceTime - DateTime.Now;

            usbSummary = new Forms.Summary.USB.Base();
            usbSummary.ESetStop += CUSB.SetStop;
            usbSummary.QuickFormat += CUSB.SetParameters;
            usbSummary.EDownloadShadowData += CUSB.DownloadShadowData;
            usbSummary.EUpdateFirmware += CUSB.UpdateFirmware;
            // This check runs each time the page asks, against the current usbParameters, so it
            // returns false after a disconnect.
            usbSummary.ECanUpdateFirmware += () => usbParameters != null && usbParameters.CanUpdateFirmware();
            ShowPage(usbSummary);
            usbSummary.LoadParameters(p);
        }

        private void clearUsbSummary()
        {
            usbParameters = null;
            if (usbSummary != null && !usbSummary.IsDisposed)
            {
                // Only a page that exists and is not yet disposed is disposed; the field is
                // cleared in every case.
                usbSummary.Dispose();
            }
            usbSummary = null;
        }

        /// <summary>
        /// 查询或数据视图替换了摘要页后，再显示连接的记录仪的摘要：监视线程像连接时一样重新读取参数
        /// </summary>
        private void showUsbSummaryAgain()
        {
            if (usbParameters == null)
            {
                Message.ShowWarning(T._("未连接设备"));
                return;
            }
            // No page is shown here; the new summary arrives later through EParametersLoaded and
            // showUsbSummary.
            CUSB.deviceConnected = false;
        }

        private void downloadUsb()
        {
            if (usbParameters == null)
            {
                Message.ShowWarning(T._("未连接设备"));
                return;
            }
            CUSB.Download(usbParameters);
        }

        private void showUsbProgress(int current, int total)
        {
            // The bar hides once current reaches total: 40 of 40 hides it, while 39 of 40 shows
            // it. Maximum and Value are clamped in the same way as on the COM bar.
            usbProgress.Visible = current < total;
            usbProgress.Maximum = Math.Max(total, 1);
            usbProgress.Value = Math.Min(current, usbProgress.Maximum);
        }

        /// <summary>
        /// 下载完成：存库、记日志，在数据视图中打开
        /// </summary>
        private void saveUsbData(USBParameters p)
        {
            usbProgress.Visible = false;
            // The log text is the serial number followed by the number of downloaded rows.
            storeDownload(p, p.SerialNum + " " + p.RecordDT.Rows.Count);
        }
    }
}
