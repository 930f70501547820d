/*
 * Connects the COM logger to the main window. Two nav buttons start a download or stop recording
 * on the CCOM singleton, and a toolstrip progress bar and label show its state. Every CCOM event
 * is passed to the UI thread with BeginInvoke. There, the events set or clear comParameters, which
 * both buttons need before they talk to the device. A finished download that holds rows goes to
 * storeDownload, and the monitor is started from the form's Load event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using tempbase2.Consts;
using tempbase2.Models;
using tempbase2.Monitor;

namespace tempbase2
{
    /// <summary>
    /// 主窗口的 COM 记录仪部分：监视线程的事件，下载和停止
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// 当前连接的 COM 记录仪的参数，未连接时为 null
        /// </summary>
        private COMParameters comParameters;
        private ToolStripProgressBar pbCom;
        private ToolStripLabel lblCom;

        partial void InitCom()
        {
            CCOM com = CCOM.GetInstance();
            AddNavButton(T._("COM下载"), (s, e) =>
            {
                if (comParameters == null) { Utils.Message.ShowWarning(T._("未连接COM设备")); return; }
                // The bar is reset before it is shown, so an earlier download's fill is not
                // displayed; later progress events set Maximum and Value.
                pbCom.Value = 0;
                pbCom.Visible = true;
                com.Download(comParameters);
            });
            AddNavButton(T._("COM停止"), (s, e) =>
            {
                if (comParameters == null) { Utils.Message.ShowWarning(T._("未连接COM设备")); return; }
                com.SetStop(comParameters);
            });
            pbCom = new ToolStripProgressBar { Visible = false };
            lblCom = new ToolStripLabel();
            tsMain.Items.Add(pbCom);
            tsMain.Items.Add(lblCom);

            // 事件都在监视线程上引发，且不判空：全部订阅，转到界面线程处理
            com.EParametersLoaded += (p, dsn) => BeginInvoke(new Action(() =>
            {
                comParameters = p;
                lblCom.Text = T._("COM设备已连接") + " " + dsn;
            }));
            com.EDeviceDisconnected += dsn => BeginInvoke(new Action(() =>
            {
                comParameters = null;
                pbCom.Visible = false;
                lblCom.Text = T._("COM设备已断开");
            }));
            com.EDownloadProgress += (current, total, msg) => BeginInvoke(new Action(() =>
            {
                // Maximum is at least 1, so a total of 0 still gives a valid bar. Value is capped
                // at Maximum because a ToolStripProgressBar throws when Value exceeds Maximum. For
                // example, current 5 and total 0 give Maximum 1 and Value 1.
                pbCom.Maximum = Math.Max(total, 1);
                pbCom.Value = Math.Min(current, pbCom.Maximum);
                lblCom.Text = T._("正在下载") + " " + current + "/" + total;
            }));
            com.ENotify += (isError, msg) => BeginInvoke(new Action(() =>
            {
                if (isError) Utils.Message.ShowError(msg);
                else Utils.Message.ShowInfo(msg);
            }));
            com.EDownloadComplete += p => BeginInvoke(new Action(() => OnComDownloadComplete(p)));
            // Run is called only after every handler above is attached, and at Load the form has
            // the window handle that BeginInvoke needs.
            Load += (s, e) => com.Run();
        }

        private void OnComDownloadComplete(COMParameters p)
        {
            pbCom.Visible = false;
            lblCom.Text = T._("下载完成") + " " + p.RecordDT.Rows.Count;
            // An empty download only updates the label; nothing is saved or opened.
            if (p.RecordDT.Rows.Count == 0) return;
            storeDownload(p, string.Format(T._("{0} 下载数据成功"), p.SerialNum));
        }
    }
}
