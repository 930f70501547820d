/*
 * Integration tests that drive COMCommand and the CCOM monitor against the ComLogger set up for a
 * given model number. Connect installs that ComLogger and opens a connection, and the tests then
 * check the parameters read, the downloaded RecordDT, cancellation, and parameter set or stop
 * requests. For set and stop, the shared monitor raises events, which go into one static queue;
 * Next<T> pulls them in arrival order, dropping any of another type.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using System.Threading;
using tempbase2.Devices.COM;
using tempbase2.Models;
using tempbase2.Monitor;
using Xunit;

namespace tempbase2.Tests
{
    public class ComTests
    {
        /// <summary>
        /// Runs TestLogger.Init before any test. The monitor is lazy, so CCOM is built only on a
        /// test's first read of monitor.Value, after Init has run.
        /// </summary>
        static ComTests()
        {
            TestLogger.Init();
        }

        /// <summary>
        /// One queue is shared by every test in the class, so events left over from one test can be
        /// read by a later one.
        /// </summary>
        private static readonly BlockingCollection<object> events = new BlockingCollection<object>();

        // The monitor is a singleton: run it once, with every event subscribed.
        private static readonly Lazy<CCOM> monitor = new Lazy<CCOM>(() =>
        {
            // Only parameter-loaded and notify events are queued; the other handlers are empty, so
            // those events are discarded.
            CCOM c = CCOM.GetInstance();
            c.EParametersLoaded += (p, dsn) => events.Add(p);
            c.ENotify += (error, msg) => events.Add(msg);
            c.EDeviceDisconnected += dsn => { };
            c.EDownloadProgress += (current, total, msg) => { };
            c.EDownloadComplete += p => { };
            c.Run();
            return c;
        });

        private static T Next<T>()
        {
            // Each TryTake waits up to 30 seconds, and items of another type are dropped for good.
            // Callers must therefore ask for events in the order they arrive, or the one they want
            // may already be gone.
            while (events.TryTake(out object e, TimeSpan.FromSeconds(30)))
            {
                if (e is T) return (T)e;
            }
            throw new TimeoutException(typeof(T).Name);
        }

        private static COMCommand Connect(int model)
        {
            // The logger must be set before the COMCommand is built, because Connection reads from
            // whichever ComLogger is current.
            ComLogger.Current = new ComLogger(model);
            COMCommand cmd = new COMCommand(new COMParameters());
            // On failure, cmd.Message is shown as the assertion message.
            Assert.True(cmd.Connection(), cmd.Message);
            return cmd;
        }

        [Fact]
        public void ConnectionReadsTheLoggersParameters()
        {
            COMCommand cmd = Connect(41);
            COMParameters p = cmd.ComItem;

            // These expected values are the ones the model-41 ComLogger supplies.
            Assert.Equal("COM3", cmd.ComName);
            Assert.Equal(41, p.ModelValue);
            Assert.Equal(60, p.IntervalValue);
            Assert.Equal(Consts.Public.TimeToString(60, false), p.IntervalDesc);
            Assert.Equal(30f, p.UpperLimitTempValue[0]);
            Assert.Equal(-10f, p.LowerLimitTempValue[0]);
            Assert.Equal(80f, p.UpperLimitHumiValue[0]);
            Assert.Equal("C410012345", p.SerialNum);
            Assert.Equal("冷链运输", p.TravelDesc);
            Assert.Equal(1, p.DeviceStateValue);
            // The ranges allow for the record count and start time shifting by one minute between
            // setup and the assertions.
            Assert.InRange(p.RecordsNumberActual, 250, 252);
            Assert.InRange((DateTime.Now - p.LoggerStartTimeValue).TotalMinutes, 249, 251);
        }

        [Theory]
        [InlineData(40)]
        [InlineData(41)]
        public void DownloadReturnsTheRecords(int model)
        {
            COMCommand cmd = Connect(model);
            COMParameters p = cmd.ComItem;
            cmd.getRecords();
            // Polls every 100 ms, up to 100 times, so a download gets about 10 seconds to finish
            // before the asserts run.
            for (int i = 0; i < 100 && !cmd.DownLoadFinishFlag; i++) Thread.Sleep(100);

            Assert.True(cmd.DownLoadSuccessFlag, cmd.Message);
            DataTable dt = p.RecordDT;
            Assert.Equal(cmd.DataRecordsTotal, dt.Rows.Count);
            Assert.InRange(dt.Rows.Count, p.RecordsNumberActual, p.RecordsNumberActual + 1);
            // With one record per minute, row 200 is stamped exactly 200 minutes after the logger
            // start.
            Assert.Equal(p.LoggerStartTimeValue.AddMinutes(200), (DateTime)dt.Rows[200]["Time"]);
            Assert.InRange((float)dt.Rows[200]["Value1"], 15f, 25f);
            Assert.Equal(dt.Rows.Cast<DataRow>().Max(r => (float)r["Value1"]), p.MaxTemValue);
            // DataTable.Select needs date literals wrapped in # and written month-first, which is
            // why MaxTemTime is formatted as MM/dd/yyyy.
            Assert.Equal(p.MaxTemValue, (float)dt.Select("Time = #" + p.MaxTemTime.ToString("MM/dd/yyyy HH:mm:ss") + "#")[0]["Value1"]);
            // 数据视图按它选曲线：0 画温度和湿度，单通道型号只画温度
            Assert.Equal(model == 41 ? 0 : 1, p.SensorNumberValue);
            if (model == 41) Assert.InRange((float)dt.Rows[200]["Value2"], 40f, 70f);
            else Assert.Equal(DBNull.Value, dt.Rows[200]["Value2"]);
        }

        [Fact]
        public void CancelledDownloadIsNotReportedAsSuccess()
        {
            COMCommand cmd = Connect(41);
            cmd.getRecords();
            // The cancel flag is set straight after the download starts, so the download should
            // finish without success.
            cmd.CancelDownload = true;
            for (int i = 0; i < 100 && !cmd.DownLoadFinishFlag; i++) Thread.Sleep(100);

            Assert.True(cmd.DownLoadFinishFlag);
            Assert.False(cmd.DownLoadSuccessFlag);
        }

        [Fact]
        public void SetParametersIsReadBack()
        {
            COMParameters p = Connect(40).ComItem;
            p.IntervalValue = 120;
            p.UpperLimitTempValue[0] = 35.5f;
            p.LowerLimitTempValue[0] = -20f;
            p.TravelDesc = "药品运输";
            p.SerialNum = "A123456789";

            // Reading monitor.Value starts the singleton on first use; the second argument is
            // passed to SetParameters as 0.
            monitor.Value.SetParameters(p, 0);

            // The success message is expected before the reloaded parameters; reversing these two
            // calls would drop the message while waiting for the parameters.
            Assert.Equal("参数设置成功", Next<string>());
            COMParameters back = Next<COMParameters>();
            Assert.Equal(120, back.IntervalValue);
            Assert.Equal(35.5f, back.UpperLimitTempValue[0]);
            Assert.Equal(-20f, back.LowerLimitTempValue[0]);
            Assert.Equal("药品运输", back.TravelDesc);
            Assert.Equal("A123456789", back.SerialNum);
            Assert.Equal(1, back.DeviceStateValue);
        }

        [Fact]
        public void SetStopStopsTheLogger()
        {
            COMParameters p = Connect(40).ComItem;

            monitor.Value.SetStop(p);

            Assert.Equal("设备停止成功", Next<string>());
            // After a stop, the reloaded parameters report device state 2, where a running logger
            // reports 1.
            Assert.Equal(2, Next<COMParameters>().DeviceStateValue);
        }
    }
}
