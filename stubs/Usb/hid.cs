// Stand-in for the Windows HID transport of the USB loggers (hid, report, DeviceID): no HID driver here,
// so each hid talks to the one SimulatedLogger in memory, answering every 64-byte frame on its own thread.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace tempbase2.Devices.Usb
{
    /// <summary>
    /// 一台 USB 记录仪的标识
    /// </summary>
    public class DeviceID
    {
        public string Path;

        public DeviceID(string path)
        {
            Path = path;
        }
    }

    /// <summary>
    /// HID 输入/输出报告（不含报告 ID 的 64 字节）
    /// </summary>
    public class report : EventArgs
    {
        public byte reportID;
        public byte[] reportBuff;

        public report(byte id, byte[] data)
        {
            reportID = id;
            reportBuff = data;
        }
    }

    public class hid : IDisposable
    {
        public static bool deviceOpened;

        public event EventHandler DataReceived;

        private readonly BlockingCollection<byte[]> requests = new BlockingCollection<byte[]>();

        public hid(DeviceID device)
        {
            var thread = new Thread(answer) { IsBackground = true, Name = "simulated logger" };
            thread.Start();
        }

        /// <summary>
        /// 0 原来已连接，1 刚连接，2 没有设备
        /// </summary>
        public int CheckDevicePresent()
        {
            if (!SimulatedLogger.Attached)
            {
                deviceOpened = false;
                return 2;
            }
            if (deviceOpened)
            {
                return 0;
            }
            deviceOpened = true;
            return 1;
        }

        public int MonitorDevice()
        {
            return CheckDevicePresent();
        }

        public int GetDeviceCount()
        {
            return SimulatedLogger.Attached ? 1 : 0;
        }

        public bool Write(report r, string caption)
        {
            if (!SimulatedLogger.Attached)
            {
                return false;
            }
            var frame = new byte[64];
            Array.Copy(r.reportBuff, frame, Math.Min(64, r.reportBuff.Length));
            requests.Add(frame);
            return true;
        }

        private void answer()
        {
            foreach (var frame in requests.GetConsumingEnumerable())
            {
                byte[] reply = SimulatedLogger.Answer(frame);
                DataReceived?.Invoke(this, new report(0, reply));
            }
        }

        public void Dispose()
        {
            requests.CompleteAdding();
            deviceOpened = false;
        }
    }
}
