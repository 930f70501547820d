/*
 * Runs one background loop that polls a USB logger every MONITOR_SLEEP_TIME ms, tracks connects
 * and disconnects, and carries out requests queued by the public methods. Download,
 * DownloadShadowData, SetParameters, SetStop and UpdateFirmware only store their arguments in
 * shared fields and set a can-flag. The loop picks each flag up on its next pass, in the fixed
 * order set parameters, download, stop, firmware update. It clears each flag before acting, so a
 * failed request is not retried. Results reach callers only through the events, whose bool
 * argument is true for an error.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using tempbase2.Devices.Usb;
using tempbase2.Models;

namespace tempbase2.Monitor
{
    /// <summary>
    /// USB 记录仪监视：连接后读取参数，并执行下载、停止、快速格式化、影子数据下载和固件升级
    /// </summary>
    public static partial class CUSB
    {
        /// <summary>
        /// 当前连接的记录仪数
        /// </summary>
        public static int CurrConnections;

        /// <summary>
        /// 设备卡住时暂停监视
        /// </summary>
        public static bool HoldOn;

        /// <summary>
        /// 最近一次写入设备的参数
        /// </summary>
        public static Parameters LastSetParameters;

        /// <summary>
        /// 监视线程的睡眠时间
        /// </summary>
        public const int MONITOR_SLEEP_TIME = 2000;

        // 等待设备应答的最长时间
        private const int REPLY_TIMEOUT = 10000;

        /// <summary>
        /// Shared command object created in Run; each step reads the device's answer from its Flag
        /// and Error and the loaded parameters from RcItem.
        /// </summary>
        private static UsbCommand cmd;
        private static Thread thread;
        /// <summary>
        /// Key of the connected logger, "USB:" plus its serial number, passed with the loaded and
        /// disconnected events; it is "" until the first successful connect.
        /// </summary>
        private static string currDsn = "";
        public static bool deviceConnected;

        /// <summary>
        /// Shared by all requests: a later call overwrites it even for a request still waiting for
        /// the loop.
        /// </summary>
        private static USBParameters parameters;
        private static bool canDownload;
        private static RecordType recordType;
        private static bool canSetParameters;
        /// <summary>
        /// 0 selects the parameter-setting messages; any other value selects the quick-format
        /// messages.
        /// </summary>
        private static int setParModel = 0;
        private static bool canSetStop;
        private static bool canUpdateFirmware;
        private static byte[] firmwareFile;

        //提示信息的状态标识
        private const bool SUCCESS = false;
        private const bool ERROR = true;

        //设备断开连接
        public static event Action<string> EDeviceDisconnected;
        //从设备获取到参数时
        public static event Action<USBParameters, string> EParametersLoaded;
        //下载或升级进度
        public static event Action<int, int, string> EDownloadProgress;
        //提示信息
        public static event Action<bool, string> ENotify;
        //下载完毕
        public static event Action<USBParameters> EDownloadComplete;

        /// <summary>
        /// Starts the monitor once; later calls return at once, so cmd and thread are never
        /// replaced.
        /// </summary>
        public static void Run()
        {
            if (thread != null)
            {
                return;
            }
            cmd = new UsbCommand(new DeviceID("usb"));
            thread = new Thread(doWork);
            // A background thread, so the endless loop does not keep the process alive after the
            // main form closes.
            thread.IsBackground = true;
            thread.Start();
        }

        private static void doWork()
        {
            while (true)
            {
                // An exception in any step is logged and the rest of that pass is skipped; the
                // loop then sleeps and starts over.
                try
                {
                    connect();
                    setParameters();
                    download();
                    setStop();
                    updateFirmware();
                }
                catch (Exception e)
                {
                    logger.Debug(Actions.SYSTEM_EVENT, e.ToString());
                }
                Thread.Sleep(MONITOR_SLEEP_TIME);
            }
        }

        private static void connect()
        {
            // While HoldOn is set, the connection is neither polled nor reported, but queued
            // requests still run.
            if (HoldOn)
            {
                return;
            }
            bool connected = cmd.GetConnection();
            // The device count is queried only while connected; otherwise it is reset to 0.
            CurrConnections = connected ? cmd.GetDeviceCount() : 0;
            //设备连接
            if (connected)
            {
                // Parameters are read only on the change to connected. If that read fails,
                // deviceConnected stays false and the next pass tries again.
                if (deviceConnected) return;
                if (!readParameters()) return;
                deviceConnected = true;
                currDsn = "USB:" + cmd.RcItem.SerialNum;
                EParametersLoaded?.Invoke(cmd.RcItem, currDsn);
            }
            else
            {
                //设备断开
                if (deviceConnected)
                {
                    deviceConnected = false;
                    // Raised once per disconnect, with the key of the logger that had been
                    // connected.
                    EDeviceDisconnected?.Invoke(currDsn);
                }
            }
        }

        /// <summary>
        /// 读取参数和 PDF logo
        /// </summary>
        private static bool readParameters()
        {
            cmd.GetParameter();
            // The expanded parameters are requested only after the basic ones succeed; either
            // failure returns false.
            if (!waitFlag())
            {
                return false;
            }
            cmd.GetExpandParameter();
            return waitFlag();
        }

        /// <summary>
        /// 等待命令完成；不兼容的型号或解析失败时 Flag 和 Error 都不置位，靠超时结束。
        /// 给出 progress 时，进度每有变化即报告（caption 为空时报告设备的消息）并重新计时
        /// </summary>
        private static bool waitFlag(Dictionary<string, int> progress = null, string caption = null)
        {
            // Starts at -1 so the first poll reports the initial count.
            int current = -1;
            DateTime deadline = DateTime.Now.AddMilliseconds(REPLY_TIMEOUT);
            // Polls every 50 ms. Without progress the wait ends after 10 s. With progress, each
            // change moves the deadline, so a transfer advancing every 3 s never times out while
            // it keeps moving. Returns Flag, so both an Error and a timeout give false.
            while (!cmd.Flag && !cmd.Error && DateTime.Now < deadline)
            {
                if (progress != null && current != progress["CurrentNumber"])
                {
                    current = progress["CurrentNumber"];
                    deadline = DateTime.Now.AddMilliseconds(REPLY_TIMEOUT);
                    // With no caption, the device's current message is shown; TotalNumber is read
                    // fresh for each report.
                    EDownloadProgress?.Invoke(current, progress["TotalNumber"], caption ?? cmd.Message);
                }
                Thread.Sleep(50);
            }
            return cmd.Flag;
        }

        private static void setParameters()
        {
            if (!canSetParameters)
            {
                return;
            }
            // Cleared before sending, so a failure is reported once and is not retried on the next
            // pass.
            canSetParameters = false;
            cmd.SetParameter(parameters);
            // 启动时间太近时什么也没发送
            if (cmd.setParResult == 2)
            {
                ENotify?.Invoke(ERROR, T._("启动时间必须晚于当前时间一分钟"));
                return;
            }
            if (waitFlag())
            {
                logger.Info(Actions.CONFIGURE_DEVICE, parameters.SerialNum);
                ENotify?.Invoke(SUCCESS, setParModel == 0 ? T._("参数设置成功") : T._("快速格式化成功"));
                // Waits 500 ms before re-reading the parameters; a failed re-read raises no event.
                Thread.Sleep(500);
                if (readParameters())
                {
                    EParametersLoaded?.Invoke(cmd.RcItem, currDsn);
                }
            }
            else
            {
                ENotify?.Invoke(ERROR, setParModel == 0 ? T._("参数设置失败") : T._("快速格式化失败"));
            }
        }

        private static void download()
        {
            try
            {
                if (!canDownload)
                {
                    return;
                }
                canDownload = false;
                // 先重新读取参数，记录数以设备当前的为准
                if (!readParameters())
                {
                    ENotify?.Invoke(ERROR, T._("读取数据失败"));
                    return;
                }
                // A shadow-data request keeps Unopened. Other downloads become Stopped when
                // DeviceStateValue is 9, and Opening otherwise.
                if (recordType != RecordType.Unopened)
                {
                    recordType = cmd.RcItem.DeviceStateValue == 9 ? RecordType.Stopped : RecordType.Opening;
                }
                cmd.GetRecord(cmd.RcItem, recordType);
                // If Error is already set right after GetRecord, it is reported as no records,
                // without waiting.
                if (cmd.Error)
                {
                    ENotify?.Invoke(ERROR, T._("没有记录"));
                    return;
                }
                // Waits with TransmissionProgress, so progress is reported and the timeout extends
                // while records keep arriving.
                if (!waitFlag(cmd.TransmissionProgress))
                {
                    ENotify?.Invoke(ERROR, T._("读取数据失败"));
                    return;
                }
                // Reports TotalNumber of TotalNumber, a finished bar, before raising
                // EDownloadComplete with the freshly read parameters.
                EDownloadProgress?.Invoke(cmd.TransmissionProgress["TotalNumber"], cmd.TransmissionProgress["TotalNumber"], cmd.Message);
                EDownloadComplete?.Invoke(cmd.RcItem);
            }
            catch (Exception)
            {
                // Also cleared here, so an exception does not leave the request queued.
                canDownload = false;
                ENotify?.Invoke(ERROR, T._("读取数据失败"));
            }
        }

        private static void setStop()
        {
            if (!canSetStop)
            {
                return;
            }
            canSetStop = false;
            // 发出停止命令才置 Flag，不能停止时只置 Error
            cmd.Flag = cmd.Error = false;
            cmd.StopDeviceWork(parameters);
            // Checked right after the call with no wait, so only a Flag set during StopDeviceWork
            // counts as sent.
            if (cmd.Flag)
            {
                Thread.Sleep(500);
                // Success is announced only when the re-read after the stop succeeds; otherwise
                // the failure message follows, just as when the command was not sent.
                if (readParameters())
                {
                    ENotify?.Invoke(SUCCESS, T._("设备停止成功"));
                    EParametersLoaded?.Invoke(cmd.RcItem, currDsn);
                    return;
                }
            }
            ENotify?.Invoke(ERROR, T._("设备停止失败"));
        }

        private static void updateFirmware()
        {
            if (!canUpdateFirmware)
            {
                return;
            }
            canUpdateFirmware = false;
            // Uses the image and parameters as UpdateFirmware last stored them.
            cmd.FirmwareUpdate(parameters, firmwareFile);
            // The caption replaces the device message in every progress event of the upgrade.
            if (waitFlag(cmd.FirmwareUpdateProgress, T._("固件升级")))
            {
                // Logs the serial number and the firmware size in bytes.
                logger.Info(Actions.FIRMWAREUPGRADE, parameters.SerialNum + " " + firmwareFile.Length);
                ENotify?.Invoke(SUCCESS, T._("固件升级成功"));
                Thread.Sleep(500);
                if (readParameters())
                {
                    EParametersLoaded?.Invoke(cmd.RcItem, currDsn);
                }
            }
            else
            {
                ENotify?.Invoke(ERROR, T._("固件升级失败"));
            }
        }

        /// <summary>
        /// 下载记录：已停止的设备连同后影子数据
        /// </summary>
        public static void Download(USBParameters p)
        {
            parameters = p;
            // Provisional: download replaces it with Stopped or Opening, based on the device state
            // it reads.
            recordType = RecordType.Opening;
            canDownload = true;
        }

        /// <summary>
        /// 下载启动前的影子数据
        /// </summary>
        public static void DownloadShadowData(USBParameters p)
        {
            parameters = p;
            // Unopened passes the state check in download unchanged, so shadow data is requested
            // whatever the device state.
            recordType = RecordType.Unopened;
            canDownload = true;
        }

        /// <summary>
        /// 写参数；mode 0 为参数设置，其他为快速格式化
        /// </summary>
        public static void SetParameters(USBParameters p, int mode)
        {
            parameters = p;
            canSetParameters = true;
            setParModel = mode;
        }

        public static void SetStop(USBParameters p)
        {
            parameters = p;
            canSetStop = true;
        }

        public static void UpdateFirmware(USBParameters p, byte[] file)
        {
            parameters = p;
            firmwareFile = file;
            canUpdateFirmware = true;
        }
    }
}
