/*
 * Drives a serial-port data logger from an endless background loop. Every two seconds the loop
 * checks the device connection, then carries out any pending set-parameters, download and stop
 * requests, in that order. The public request methods only store the parameters and raise a flag;
 * the worker thread clears the flag, does the work and reports back through the events. All device
 * access goes through the single COMCommand created in the private constructor, and GetInstance
 * hands out one shared instance. Subscribers should attach before Run, because most of the events
 * are raised without a null check.
 */
using System;
using System.Threading;

using LanroVel.Devices.COM;
using LanroVel.Models;

namespace LanroVel.Monitor
{
    public sealed class CCOM
    {
        #region membership
        private static CCOM instance;

        /// <summary>
        /// The pause between passes of the worker loop, in milliseconds.
        /// </summary>
        public const int MONITOR_SLEEP_TIME = 2000;
        private COMCommand cmd;
        /// <summary>
        /// Marks whether the device is currently connected, so connect raises the connect and
        /// disconnect events only once per change.
        /// </summary>
        public bool deviceConnected;
        private bool cancelDownload;

        /// <summary>
        /// Each request flag is set by a public method and cleared by the worker before it acts, so
        /// each request runs once even if it fails.
        /// </summary>
        private bool canSetParameters;
        /// <summary>
        /// Holds the parameters from the most recent public call. A later call overwrites a request
        /// that the worker has not yet picked up.
        /// </summary>
        private COMParameters parameters;

        private bool canSetStop;

        private bool canDownload;

        /// <summary>
        /// The bool passed to ENotify means "is an error", so SUCCESS is false and ERROR is true.
        /// </summary>
        private const bool SUCCESS = false;
        private const bool ERROR = true;

        public event Action<string> EDeviceDisconnected;
        public event Action<COMParameters, string> EParametersLoaded;
        public event Action<int, int, string> EDownloadProgress;
        public event Action<bool, string> ENotify;
        public event Action<COMParameters> EDownloadComplete;

        private string currDsn = "";

        // Set parameter mode   0: Normal setting  other: Quick format
        private int setParModel = 0;

        #endregion

        #region class implementation
        private CCOM()
        {
            COMParameters p = new COMParameters();
            cmd = new COMCommand(p);
        }

        /// <summary>
        /// Creates the single instance lazily on the first call.
        /// </summary>
        public static CCOM GetInstance()
        {
            if (instance == null)
            {
                instance = new CCOM();
            }

            return instance;
        }

        public void Run()
        {
            // Runs as a background thread, so the endless loop does not keep the process alive
            // after the foreground threads end.
            Thread td = new Thread(doWork);
            td.IsBackground = true;
            td.Start();
        }

        /// <summary>
        /// The steps run in a fixed order on every pass. A request made during a long download
        /// therefore waits until that download ends, plus the two-second sleep.
        /// </summary>
        private void doWork()
        {
            while (true)
            {
                //connect
                connect();

                //set parameters
                setParameters();

                //download
                download();

                //set stop
                setStop();

                Thread.Sleep(MONITOR_SLEEP_TIME);
            }
        }

        private void connect()
        {
            // Because && short-circuits, the device counts as present only if both hardware
            // searches and the handshake succeed, and the remaining checks are skipped once one
            // fails.
            bool detected = cmd.SearchHardware(false) && cmd.SearchHardware(true) && cmd.ShakeHands();
            if (detected)
            {
                if (deviceConnected)
                {
                    return;
                }
                else if (!cmd.Connection())
                {
                    // If opening the connection fails, deviceConnected stays false and the next
                    // pass tries again.
                    return;
                }
                else
                {
                    deviceConnected = true;
                    currDsn = getDsn(cmd);
                    EParametersLoaded(cmd.ComItem, currDsn);
                }
            }
            else if (deviceConnected)
            {
                deviceConnected = false;
                // Reports the DSN saved at connect time.
                EDeviceDisconnected(currDsn);
            }
        }

        private String getDsn(COMCommand cmd)
        {
            try
            {
                // For example, port COM3 with serial A1 gives "COM:COM3:A1". Any exception while
                // reading these values, such as a null ComItem, falls back to "COM".
                return "COM:" + cmd.ComName + ":" + cmd.ComItem.SerialNum;
            }
            catch { return "COM"; }
        }

        private void setParameters()
        {
            if (!canSetParameters) { return; }

            // The flag is cleared before any step runs, so a failed request is not retried on the
            // next pass.
            canSetParameters = false;

            bool set = false;

            // The clock, the travel description, the serial number and the parameters are written
            // in that order, with a one-second pause after each. The first failure reports an
            // error and skips the remaining steps.
            set = cmd.SetDeviceTime();

            if (!set)
            {
                ENotify(ERROR, T.@_("设置时钟失败"));
                return;
            }

            Thread.Sleep(1000);

            set = cmd.SetTravelDSC(parameters.TravelDesc);

            if (!set)
            {
                ENotify(ERROR, T.@_("设置用户信息失败"));
                return;
            }

            Thread.Sleep(1000);

            // The serial number is written only when a non-empty one was supplied; the pause that
            // follows still runs.
            if (parameters.SerialNum != "")
            {
                set = cmd.SetSerialNumber(parameters.SerialNum);
                if (!set)
                {
                    ENotify(ERROR, T.@_("序列号格式错误"));
                    return;
                }
            }

            Thread.Sleep(1000);

            set = cmd.SetParameterCommand(parameters);

            if (set)
            {
                if (setParModel == 0)
                {
                    ENotify(SUCCESS, T.@_("参数设置成功"));
                }
                else
                {
                    ENotify(SUCCESS, T.@_("快速格式化成功"));
                }
            }
            else
            {
                if (setParModel == 0)
                {
                    ENotify(ERROR, cmd.Message);
                    ENotify(ERROR, T.@_("参数设置失败"));
                }
                else
                {
                    ENotify(ERROR, T.@_("快速格式化失败"));
                }
            }

            // After a successful set, the connection is reopened so ComItem holds the device's new
            // values, and listeners receive them through EParametersLoaded.
            if (set)
            {
                cmd.Connection();
                EParametersLoaded(cmd.ComItem, currDsn);
            }
        }

        private void download()
        {
            try
            {
                // Reset on every pass, before the request check, so only a cancel issued while the
                // polling loop below is running takes effect.
                cancelDownload = false;

                if (!canDownload) { return; }

                canDownload = false;
                cmd.Connection();
                cmd.getRecords();
                Thread.Sleep(100);

                // When the device holds no records, completion is reported at once and no progress
                // event is raised.
                if (cmd.DataRecordsTotal == 0)
                {
                    EDownloadComplete(cmd.ComItem);
                    return;
                }

                int step;
                int total;

                // Polls every 200 ms and reports CurrentNumber out of DataRecordsTotal; for
                // example, 50 of 200 is 25%. The loop runs until COMCommand sets its finish flag,
                // and a cancel is only passed on to COMCommand, so the loop still waits for that
                // flag.
                while (true)
                {
                    step = cmd.CurrentNumber;
                    total = cmd.DataRecordsTotal;

                    if (EDownloadProgress != null)
                    {
                        EDownloadProgress(step, total, cmd.Message);
                    }

                    if (cmd.DownLoadFinishFlag)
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

                if (!cmd.DownLoadSuccessFlag)
                {
                    ENotify(ERROR, T.@_("读取数据失败"));
                }

                Thread.Sleep(500);

                // Completion is raised even when the read failed, after the error notice has been
                // sent.
                EDownloadComplete(cmd.ComItem);
            }
            catch (Exception)
            {
                // Any exception reports a read failure, and EDownloadComplete is not raised.
                canDownload = false;
                ENotify(ERROR, T.@_("读取数据失败"));
            }

        }

        private void setStop()
        {
            if (!canSetStop) { return; }

            canSetStop = false;

            bool set = cmd.stopLogger();
            if (set)
            {
                ENotify(SUCCESS, T.@_("设备停止成功"));
                // After a successful stop, the connection is reopened and the refreshed ComItem is
                // sent to listeners.
                cmd.Connection();
                EParametersLoaded(cmd.ComItem, currDsn);
            }
            else
            {
                ENotify(ERROR, T.@_("设备停止失败"));
            }
        }

        //start immediately, called by user
        public void Download(COMParameters p)
        {
            // Only stores the request; the worker thread picks it up on its next pass.
            parameters = p;
            canDownload = true;
        }

        public void DownloadCancel()
        {
            cancelDownload = true;
        }

        //called by user,start immediately
        public void SetParameters(COMParameters p, int mode)
        {
            parameters = p;
            canSetParameters = true;
            // A mode of 0 selects the normal-setting messages, and any other value selects the
            // quick-format messages.
            setParModel = mode;
        }

        public void SetStop(COMParameters p)
        {
            parameters = p;
            canSetStop = true;
        }
        #endregion
    }
}
