/*
 * Polls a COM-port data logger from one background thread and carries out requests queued by other
 * code. CCOM is a singleton; Run starts a loop that every 2 seconds checks the connection, then
 * runs, in this order, a pending parameter write, a pending download and a pending stop. Download,
 * SetParameters and SetStop only store parameters and raise a flag, and the worker clears each
 * flag before acting, so every request runs at most once. Results go back through the events,
 * which fire on the worker thread; all but EDownloadProgress are invoked without a null check, so
 * handlers must be attached before Run.
 */
using System;
using System.Threading;
using tempbase2.Devices.COM;
using tempbase2.Models;

namespace tempbase2.Monitor
{
    internal class Const
    {
        public static object SyncObject;
        public const bool DEVICE_DISCONNECTED = false;

    }

    /// <summary>
    /// 监视设备状态并设置参数
    /// </summary>
    public sealed class CCOM
    {
        /// <summary>
        /// Set on each connect and kept after a disconnect, so EDeviceDisconnected reports the
        /// device that was just lost.
        /// </summary>
        private string currDsn = "";

        /// <summary>
        /// 0 selects the parameter-setting messages in setParameters; any other value selects the
        /// quick-format messages.
        /// </summary>
        private int setParModel = 0;

        /// <summary>
        /// 监视线程的睡眠时间
        /// </summary>
        public const int MONITOR_SLEEP_TIME = 2000;

        private COMCommand cmd;
        public bool deviceConnected;

        private bool cancelDownload;
        private bool canSetParameters;
        private COMParameters parameters;
        private bool canSetStop;
        private bool canDownload;

        //设置时钟时的状态标识
        private const bool SUCCESS = false;
        /// <summary>
        /// ENotify's first argument is therefore true for a failure and false for a success.
        /// </summary>
        private const bool ERROR = true;

        //设备断开连接
        public event Action<string> EDeviceDisconnected;
        //从设备获取到参数时
        public event Action<COMParameters, string> EParametersLoaded;
        //下载进度
        public event Action<int, int, string> EDownloadProgress;
        //提示信息
        public event Action<bool, string> ENotify;
        //下载完毕
        public event Action<COMParameters> EDownloadComplete;

        private static CCOM instance;

        /// <summary>
        /// Private, so the single instance comes from GetInstance; the COMCommand starts with a
        /// fresh COMParameters.
        /// </summary>
        private CCOM()
        {
            COMParameters p = new COMParameters();
            cmd = new COMCommand(p);
        }

        public static CCOM GetInstance()
        {
            if (instance == null)
            {
                instance = new CCOM();
            }
            return instance;
        }

        /// <summary>
        /// Each call starts another loop on the same cmd, so call it once.
        /// </summary>
        public void Run()
        {
            Thread thread = new Thread(doWork);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// An exception skips the remaining steps of that pass, and the flag of the step that threw
        /// is already cleared, so that request is not retried; the loop then sleeps and polls
        /// again.
        /// </summary>
        private void doWork()
        {
            while (true)
            {
                try
                {
                    connect();
                    setParameters();
                    download();
                    setStop();
                }
                catch (Exception ex)
                {
                    logger.Debug(Actions.SYSTEM_EVENT, ex.ToString());
                }
                Thread.Sleep(MONITOR_SLEEP_TIME);
            }
        }

        private void connect()
        {
            // Short-circuits: the second search and the handshake run only if the previous call
            // returned true.
            bool connected =
                cmd.SearchHardware(false) &&
                cmd.SearchHardware(true) &&
                cmd.ShakeHands();
            //设备连接
            if (connected)
            {
                // Only the change from disconnected to connected is acted on; while connected,
                // each pass returns here. If Connection fails, deviceConnected stays false and the
                // next pass tries again.
                if (deviceConnected) return;
                if (!cmd.Connection()) return;
                deviceConnected = true;
                currDsn = getDsn(cmd);
                EParametersLoaded(cmd.ComItem, currDsn);
            }
            else
            {
                //设备断开
                if (deviceConnected)
                {
                    deviceConnected = false;
                    EDeviceDisconnected(currDsn);
                }
            }
        }

        private string getDsn(COMCommand cmd)
        {
            try
            {
                // Gives COM:<port name>:<serial number>; any exception, such as a null ComItem,
                // yields just COM.
                return "COM:" + cmd.ComName + ":" + cmd.ComItem.SerialNum;
            }
            catch
            {
                return "COM";
            }
        }

        /// <summary>
        /// Writes clock, user text, serial number and parameters in that order with 1-second
        /// pauses, stopping at the first failure with an error notice. After a successful parameter
        /// write it reconnects and raises EParametersLoaded so listeners see what the device now
        /// holds.
        /// </summary>
        private void setParameters()
        {
            if (!canSetParameters)
            {
                return;
            }
            canSetParameters = false;
            bool result = false;
            //同步设备时钟
            result = cmd.SetDeviceTime();
            if (!result)
            {
                ENotify(ERROR, T._("设置时钟失败"));
                return;
            }
            else
            {
                Thread.Sleep(1000);
                result = cmd.SetTravelDSC(parameters.TravelDesc);
                if (!result)
                {
                    ENotify(ERROR, T._("设置用户信息失败"));
                    return;
                }
                else
                {
                    Thread.Sleep(1000);
                    // An empty serial number skips the serial write.
                    if (parameters.SerialNum != "")
                    {
                        result = cmd.SetSerialNumber(parameters.SerialNum);
                        if (!result)
                        {
                            ENotify(ERROR, T._("序列号格式错误"));
                            return;
                        }
                    }
                    Thread.Sleep(1000);
                    result = cmd.SetParameterCommand(parameters);
                    if (result)
                    {
                        if (setParModel == 0)
                        {
                            ENotify(SUCCESS, T._("参数设置成功"));
                        }
                        else
                        {
                            ENotify(SUCCESS, T._("快速格式化成功"));
                        }
                    }
                    else
                    {
                        if (setParModel == 0)
                        {
                            ENotify(ERROR, cmd.Message);
                            ENotify(ERROR, T._("参数设置失败"));
                        }
                        else
                        {
                            ENotify(ERROR, T._("快速格式化失败"));
                        }
                    }
                    if (result)
                    {
                        cmd.Connection();
                        EParametersLoaded(cmd.ComItem, currDsn);
                    }
                }

            }
        }

        private void download()
        {
            try
            {
                // Reset on every pass, so a cancel requested while no download runs is discarded;
                // only a request made during the polling loop below reaches cmd.
                cancelDownload = false;
                if (!canDownload)
                {
                    return;
                }
                canDownload = false;
                cmd.Connection();
                cmd.getRecords();
                Thread.Sleep(100);
                // With no records the download counts as complete at once and the polling loop is
                // skipped.
                if (cmd.DataRecordsTotal == 0)
                {
                    EDownloadComplete(cmd.ComItem);
                    return;
                }
                int current = 0;
                int total = 0;
                // Polls every 200 ms; a cancel only sets cmd.CancelDownload, and the loop still
                // waits for DownLoadFinishFlag before leaving.
                while (true)
                {
                    current = cmd.CurrentNumber;
                    total = cmd.DataRecordsTotal;
                    if (EDownloadProgress != null)
                    {
                        EDownloadProgress(current, total, cmd.Message);
                    }
                    if (cmd.DownLoadFinishFlag == true)
                    {
                        break;
                    }
                    if (cancelDownload)
                    {
                        cancelDownload = false;
                        cmd.CancelDownload = true;
                    }
                    Thread.Sleep(200);
                }
                // A failed download still raises EDownloadComplete after the error notice; only an
                // exception skips it.
                if (!cmd.DownLoadSuccessFlag)
                {
                    ENotify(ERROR, T._("读取数据失败"));
                }
                Thread.Sleep(500);
                EDownloadComplete(cmd.ComItem);
            }
            catch (Exception)
            {
                canDownload = false;
                ENotify(ERROR, T._("读取数据失败"));
            }
        }

        private void setStop()
        {
            if (!canSetStop)
            {
                return;
            }
            canSetStop = false;
            bool result = cmd.stopLogger();
            if (result)
            {
                ENotify(SUCCESS, T._("设备停止成功"));
                cmd.Connection();
                EParametersLoaded(cmd.ComItem, currDsn);
            }
            else
            {
                ENotify(ERROR, T._("设备停止失败"));
            }
        }

        /// <summary>
        /// Only queues the request; the worker picks it up on its next pass, up to about 2 seconds
        /// later.
        /// </summary>
        public void Download(COMParameters p)
        {
            parameters = p;
            canDownload = true;
        }

        public void DownloadCancel()
        {
            cancelDownload = true;
        }

        /// <summary>
        /// mode is stored in setParModel and only changes which messages are sent.
        /// </summary>
        public void SetParameters(COMParameters p,int mode)
        {
            parameters = p;
            canSetParameters = true;
            setParModel = mode;
        }

        public void SetStop(COMParameters p)
        {
            parameters = p;
            canSetStop = true;
        }
    }
}
