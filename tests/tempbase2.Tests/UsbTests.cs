/*
 * Exercises CUSB's USB path against SimulatedLogger: reading parameters, downloading records and
 * stopping the logger. The helpers turn CUSB's static events into blocking calls: subscribe, send
 * the request, wait for the first event, then unsubscribe. Each device test starts with a fresh
 * parameter read. A last test parses elapsed-time text without any device.
 */
using System;
using System.Linq;
using System.Threading;
using tempbase2.Consts;
using tempbase2.Devices.Usb;
using tempbase2.Models;
using tempbase2.Monitor;
using Xunit;

namespace tempbase2.Tests
{
    public class UsbTests
    {
        static UsbTests()
        {
            // Sets up the logger before the first test in this class runs.
            TestLogger.Init();
        }

        // 等 CUSB 的下一次事件
        internal static T next<T>(Action<Action<T>> subscribe, Action<Action<T>> unsubscribe, Action request)
        {
            // The handler is subscribed before request runs, so an event raised straight away is
            // not missed. The handler stores the value and releases the wait.
            T result = default(T);
            var done = new ManualResetEventSlim();
            Action<T> handler = v => { result = v; done.Set(); };
            subscribe(handler);
            try
            {
                request?.Invoke();
                Assert.True(done.Wait(30000), "no answer from the logger");
                return result;
            }
            finally
            {
                // Unsubscribing in finally stops a timed-out handler from catching an event meant
                // for a later call.
                unsubscribe(handler);
            }
        }

        internal static USBParameters loaded(Action request)
        {
            // The wrapper is kept in a variable so that unsubscribe removes the same delegate
            // instance that was added; a new lambda would not match. The wrapper drops the event's
            // second argument.
            Action<USBParameters, string> wrapper = null;
            // The default request clears CUSB.deviceConnected and calls CUSB.Run, which the tests
            // expect to raise EParametersLoaded.
            return next<USBParameters>(h => CUSB.EParametersLoaded += wrapper = (p, dsn) => h(p),
                h => CUSB.EParametersLoaded -= wrapper, request ?? (() => { CUSB.deviceConnected = false; CUSB.Run(); }));
        }

        [Fact]
        public void ParametersReadMatchTheLogger()
        {
            USBParameters p = loaded(null);

            Assert.Equal(SimulatedLogger.Model, p.ModelValue);
            Assert.Equal("M1A000012345", p.SerialNum);
            Assert.Equal(SimulatedLogger.Interval, p.IntervalValue);
            Assert.Equal(27f, p.UpperLimitTempValue[0]);
            Assert.Equal(18f, p.LowerLimitTempValue[0]);
            Assert.Equal(SimulatedLogger.State, p.DeviceStateValue);
            Assert.Equal(SimulatedLogger.StartTime, p.LoggerStartTimeValue);
            // The record count may be one short of the simulator's count. The device time may be
            // up to 5 s behind or 1 s ahead of the simulator's clock.
            Assert.InRange(p.RecordsNumberActual, SimulatedLogger.RecordCount - 1, SimulatedLogger.RecordCount);
            Assert.InRange((SimulatedLogger.Now - p.DeviceTime).TotalSeconds, -1, 5);
        }

        [Fact]
        public void DownloadReturnsTheRecordsAndTheirStatistics()
        {
            USBParameters first = loaded(null);
            // The download uses the parameters just loaded. Completion arrives as
            // EDownloadComplete, carrying the filled parameter set.
            USBParameters p = next<USBParameters>(h => CUSB.EDownloadComplete += h, h => CUSB.EDownloadComplete -= h,
                () => CUSB.Download(first));

            int n = p.RecordDT.Rows.Count;
            Assert.True(n > 100);
            Assert.Equal(p.RequestRecordeNumber, n);
            // Every 17th row is compared: rows 0, 17, 34 and so on. Readings come in tenths, so
            // 215 tenths must appear as 21.5.
            for (int i = 0; i < n; i += 17)
            {
                Assert.Equal(SimulatedLogger.TimeAt(i), (DateTime)p.RecordDT.Rows[i]["Time"]);
                Assert.Equal(SimulatedLogger.TenthsAt(i) / 10f, (float)p.RecordDT.Rows[i]["Value1"]);
            }
            var values = Enumerable.Range(0, n).Select(i => SimulatedLogger.TenthsAt(i) / 10f).ToList();
            Assert.Equal(values.Max(), p.MaxTemValue);
            Assert.Equal(values.Min(), p.MinTemValue);
            Assert.Equal(SimulatedLogger.TimeAt(n - 1), p.LastRecordTimeValue);
        }

        [Fact]
        public void StopLeavesTheLoggerStopped()
        {
            USBParameters p = loaded(null);
            Assert.Equal(SimulatedLogger.STATE_RECORDING, p.DeviceStateValue);

            USBParameters stopped = loaded(() => CUSB.SetStop(p));

            Assert.Equal(SimulatedLogger.STATE_STOPPED, stopped.DeviceStateValue);
            // The times are compared as text, so fractions of a second are ignored.
            Assert.Equal(SimulatedLogger.StopTime.ToString(), stopped.StopTime.ToString());

            // 已停止的记录仪不能再停
            Action<bool, string> wrapper = null;
            // ENotify's two arguments are joined into one string so that next can carry them. A
            // bool prints as "True".
            string refused = next<string>(h => CUSB.ENotify += wrapper = (isError, msg) => h(isError + " " + msg),
                h => CUSB.ENotify -= wrapper, () => CUSB.SetStop(stopped));
            Assert.Equal(true + " " + T._("设备停止失败"), refused);
        }

        [Fact]
        public void ElapsedTimeTextIsParsedBack()
        {
            var p = new USBParameters { ModelValue = (int)ModelNo.C21 };
            // Worked number: with the alarm status set, the 95405 in the elapsed text minus the
            // 400 in TotalTimeUpTempValue[0] gives the expected 95005.
            p.ElapsedTimeDesc = Public.TimeToString(95405, false);
            p.AlarmStatusUpTempValue[0] = 1;
            p.TotalTimeUpTempValue[0] = 400;
            int temp, humi;

            DataFactory.ReasonableTimeValueParse(p, out temp, out humi);

            Assert.Equal(95005, temp);
        }
    }
}
