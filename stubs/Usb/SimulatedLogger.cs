// Stand-in for the USB temperature logger itself (behind hid): its configuration and logo memory, its clock,
// its records (one per interval from the start time), stop, format and firmware upload, kept in memory.
// TEMPBASE2_USB_MODEL sets its model (default 21); 0 means no logger attached.
using System;
using System.Text;

namespace tempbase2.Devices.Usb
{
    public static class SimulatedLogger
    {
        public const int STATE_UNSTARTED = 0;
        public const int STATE_RECORDING = 7;
        public const int STATE_STOPPED = 9;

        public static bool Attached;
        public static int Model;
        public static int Firmware = 60;
        public static int Protocol = 36;
        public static int State;
        public static int StopMode;
        public static DateTime StartTime;
        public static DateTime StopTime;

        // 设备时钟与电脑时钟之差
        private static TimeSpan clockOffset = TimeSpan.Zero;
        private static int frozenCount;
        private static readonly byte[] config = new byte[0x400];
        private static readonly byte[] logo = new byte[0x4400];
        private static byte[] firmware = new byte[0];
        private static uint firmwareCrc;
        private static readonly object sync = new object();

        static SimulatedLogger()
        {
            int model;
            Model = int.TryParse(Environment.GetEnvironmentVariable("TEMPBASE2_USB_MODEL"), out model) ? model : 21;
            Attached = Model != 0;
            var profile = new tempbase2.Models.USBParameters { ProtocolVersion = Protocol, ModelValue = Model };
            config[0] = (byte)(Model >> 8);
            config[1] = (byte)Model;
            // 序列号：S2 为 13 位，其他型号 12 位
            string serial = profile.IsS2() ? "M1A0000123456" : "M1A000012345";
            Encoding.ASCII.GetBytes(serial, 0, serial.Length, config, 2);
            Encoding.ASCII.GetBytes("T0001", 0, 5, config, 16);
            config[32] = 0x08;                 // 立即启动，按键可停止
            config[33] = 0x10;                 // 摄氏度，单级报警
            config[34] = 0x0C;                 // 上限[0]、下限[0]
            SetUInt(0x030 + 18, 32000, 4);      // 容量
            SetUInt(0x030 + 28, 6, 2);          // 间隔 60 秒
            // 上限[2]、[1]、下限[1] 不用：填本型号的“未用”值（如 400.0 / -400.0）
            SetUInt(0x030 + 32, (int)(profile.UnsedUpperSensor1 * 10), 2);
            SetUInt(0x030 + 34, (int)(profile.UnsedUpperSensor1 * 10), 2);
            SetUInt(0x030 + 36, 270, 2);        // 上限 27.0
            SetUInt(0x030 + 38, 180, 2);        // 下限 18.0
            SetUInt(0x030 + 40, SignMagnitude((int)(profile.UnsedLowerSensor1 * 10)), 2);
            Encoding.ASCII.GetBytes("Simulated logger", 0, 16, config, 0x098);
            Encoding.ASCII.GetBytes("SIM-21", 0, 6, config, 0x0FD);
            // 只能记录的型号出厂未启动，写入设置后才按设置开始记录
            State = profile.DeviceWorkMode == (int)tempbase2.Consts.DeviceWorkType.LOGGER_MODE ? STATE_UNSTARTED : STATE_RECORDING;
            DateTime now = Now;
            StartTime = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0).AddHours(-2);
            if (State == STATE_RECORDING && profile.shadowAvailable)
            {
                // 有影子数据的型号：记录两小时后停止，已过三小时，停止后每小时记一条影子数据
                StartTime = StartTime.AddHours(-3);
                frozenCount = (int)(2 * 3600 / Interval) + 1;
                State = STATE_STOPPED;
                StopMode = 4;
                StopTime = TimeAt(frozenCount - 1);
            }
        }

        /// <summary>设备时钟</summary>
        public static DateTime Now
        {
            get { return DateTime.Now + clockOffset; }
        }

        public static int Interval
        {
            get { return Math.Max(1, GetUInt(0x030 + 28, 2)) * 10; }
        }

        /// <summary>已记录的条数：从启动时间起每个间隔一条，停止后不再增加</summary>
        public static int RecordCount
        {
            get
            {
                if (State == STATE_STOPPED || State == STATE_UNSTARTED)
                {
                    return frozenCount;
                }
                double seconds = (Now - StartTime).TotalSeconds;
                int count = seconds < 0 ? 0 : (int)(seconds / Interval) + 1;
                int capacity = GetUInt(0x030 + 18, 4);
                if (count >= capacity && (config[30] & 0x80) == 0)
                {
                    State = STATE_STOPPED;
                    StopMode = 1;
                    StopTime = TimeAt(capacity - 1);
                    return frozenCount = capacity;
                }
                return Math.Min(count, capacity);
            }
        }

        /// <summary>影子数据：停止后设备仍每小时记一条，直到存满</summary>
        public static int ShadowCount
        {
            get
            {
                if (State != STATE_STOPPED)
                {
                    return 0;
                }
                int hours = (int)((Now - StopTime).TotalSeconds / 3600);
                return Math.Max(0, Math.Min(hours, GetUInt(0x030 + 18, 4) - frozenCount));
            }
        }

        /// <summary>第 i 条记录的温度（0.1 °C）</summary>
        public static int TenthsAt(int i)
        {
            return (int)Math.Round(220 + 60 * Math.Sin(i * 2 * Math.PI / 90));
        }

        public static DateTime TimeAt(int i)
        {
            return StartTime.AddSeconds((double)i * Interval);
        }

        public static void Stop(int stopMode)
        {
            frozenCount = RecordCount;
            State = STATE_STOPPED;
            StopMode = stopMode;
            StopTime = Now;
        }

        /// <summary>回答一帧命令，返回 64 字节应答</summary>
        public static byte[] Answer(byte[] req)
        {
            lock (sync)
            {
                byte[] rep = new byte[64];
                Array.Copy(req, rep, 11);
                int func = req[4], area = req[5];
                int addr = req[7] * 256 + req[8];
                int count = req[9] * 256 + req[10];
                int len = 11;
                if (func == 0x03 || func == 0x05)
                {
                    byte[] memory = func == 0x05 ? Status() : area == 1 ? logo : ConfigView();
                    count = Math.Min(count, 52);
                    Array.Copy(memory, addr, rep, 11, count);
                    len += count;
                }
                else if (func == 0x04)
                {
                    Write(area == 1 ? logo : config, area, addr, req, count);
                }
                else if (func == 0x01)
                {
                    len += Records(req[9] * 65536 + req[7] * 256 + req[8], req[10], area == 1, rep);
                }
                else if (func == 0xC0 && area == 0x03 && State == STATE_RECORDING)
                {
                    Stop(4);
                }
                else if (func == 0xC0 && (area == 0x02 || area == 0x06))
                {
                    Format();
                }
                else if (func == 0x11)
                {
                    rep[11] = Firmware_(area, req);
                    len++;
                }
                rep[2] = (byte)((len + 1) >> 8);
                rep[3] = (byte)(len + 1);
                int sum = 0;
                for (int i = 0; i < len; i++)
                {
                    sum += rep[i];
                }
                rep[len] = (byte)sum;
                return rep;
            }
        }

        // 写配置：固件版本、工作状态、记录数和设备时钟由设备自己管理
        private static void Write(byte[] memory, int area, int addr, byte[] req, int count)
        {
            count = Math.Min(count, 64 - 12);
            for (int i = 0; i < count; i++)
            {
                int a = addr + i;
                bool own = area == 0 && (a == 31 || a == 37 || (a >= 0x030 + 22 && a <= 0x030 + 27)
                    || a == 0x030 + 42 || a == 0x030 + 43 || (a >= 0x060 + 40 && a <= 0x060 + 46)
                    || a == 0x090 + 5 || a == 0x090 + 6);
                if (!own && a < memory.Length)
                {
                    memory[a] = req[11 + i];
                }
            }
            if (area == 0 && addr == 0 && count >= 47)
            {
                // 配置时间即电脑按时区换算后的时间，设备以它为时钟
                try
                {
                    var set = new DateTime(2000 + req[11 + 40], req[11 + 41], req[11 + 43], req[11 + 44], req[11 + 45], req[11 + 46]);
                    clockOffset = set - DateTime.Now;
                }
                catch (ArgumentOutOfRangeException)
                {
                }
            }
        }

        // 格式化：清除记录，按启动方式重新开始
        private static void Format()
        {
            DateTime now = Now;
            int delay = GetUInt(0x030 + 16, 2);
            if ((config[32] & 0x07) == 2)
            {
                StartTime = ReadTime(config, 0x030, true);
            }
            else
            {
                StartTime = now.AddSeconds(new tempbase2.Models.Parameters { ModelValue = Model, FirmwareVersionValue = Firmware }.IsRC11plusAndRC21Fixed() ? delay * 60 : delay * 10);
            }
            StartTime = StartTime.AddTicks(-(StartTime.Ticks % TimeSpan.TicksPerSecond));
            State = STATE_RECORDING;
            StopMode = 0;
            frozenCount = 0;
        }

        private static int Records(int start, int count, bool frontShadow, byte[] rep)
        {
            int total = frontShadow ? 0 : RecordCount, shadow = ShadowCount;
            for (int k = 0; k < Math.Min(count, 6); k++)
            {
                int i = start + k, at = 11 + k * 8;
                if (i >= total + shadow)
                {
                    for (int j = 0; j < 8; j++) rep[at + j] = 0xFF;
                    continue;
                }
                // 主区在已记录条数之后接后影子，前影区（area 1）从 0 起是同一批每小时的影子记录
                int n = i < total ? i : frozenCount + (i - total);
                int t = TenthsAt(n), at10 = Math.Abs(t);
                DateTime time = i < total ? TimeAt(i) : StopTime.AddHours(i - total + 1);
                rep[at] = (byte)(t < 0 ? 0x08 : 0);
                rep[at + 1] = (byte)(time.Second << 2 | ((at10 >> 11) & 1) << 1);
                rep[at + 2] = (byte)((time.Year - 2000) & 0x7F | (time.Month & 1) << 7);
                rep[at + 3] = (byte)((time.Month >> 1) & 7 | time.Day << 3);
                rep[at + 4] = (byte)(time.Hour & 0x1F | (at10 & 7) << 5);
                rep[at + 5] = (byte)(at10 >> 3);
                rep[at + 6] = (byte)(time.Minute & 0x3F);
                rep[at + 7] = 0;
            }
            return 48;
        }

        // 固件升级：1 开始（长度、CRC），2 数据块，3 结束（校验 CRC32 与型号）
        private static byte Firmware_(int sub, byte[] req)
        {
            if (sub == 1)
            {
                firmware = new byte[GetUInt(req, 11, 4)];
                firmwareCrc = (uint)GetUInt(req, 15, 4);
            }
            else if (sub == 2)
            {
                int index = GetUInt(req, 11, 2), size = GetUInt(req, 13, 2);
                if (index * 48 + size <= firmware.Length)
                {
                    Array.Copy(req, 15, firmware, index * 48, size);
                }
            }
            else if (sub == 3)
            {
                bool ok = firmware.Length > 12 && GetUInt(firmware, 0, 2) == Model
                    && Force.Crc32.Crc32Algorithm.Compute(firmware, 12, firmware.Length - 12) == firmwareCrc;
                Console.Error.WriteLine("simulated logger: firmware image of {0} bytes {1}", firmware.Length, ok ? "accepted" : "rejected");
                return (byte)(ok ? 0 : 1);
            }
            return 0;
        }

        private static byte[] ConfigView()
        {
            byte[] view = (byte[])config.Clone();
            view[31] = (byte)(Firmware / 10 << 4 | Firmware % 10);
            view[37] = (byte)State;
            view[38] = (byte)(view[38] & 0xF8 | StopMode);
            SetUInt(view, 0x030 + 22, RecordCount, 4);
            int shadow = ShadowCount;
            SetUInt(view, 0x030 + 26, shadow & 0xFFFF, 2);           // 后影子数低 16 位
            SetUInt(view, 0x030 + 42, shadow >> 16, 2);              // 高 16 位（协议 36 起）
            PutTime(view, 0x060 + 40, Now, true);
            view[0x090 + 5] = (byte)Protocol;
            view[0x090 + 6] = 0;
            return view;
        }

        // 状态区：启动/停止时间、统计值与报警，由记录算出
        private static byte[] Status()
        {
            byte[] s = new byte[0x400];
            for (int i = 0x020; i < 0x080; i++) s[i] = 0xFF;       // 无标记、无首次报警
            PutTime(s, 8, StartTime, true);
            if (State == STATE_STOPPED)
            {
                PutTime(s, 18, StopTime, true);
            }
            SetUInt(s, 0x080 + 36, ShadowCount, 4);                  // 前影子数
            int n = RecordCount, interval = Interval;
            if (n == 0)
            {
                return s;
            }
            int max = 0, min = 0;
            double sum = 0, arrhenius = 0;
            for (int i = 0; i < n; i++)
            {
                int t = TenthsAt(i);
                if (t > TenthsAt(max)) max = i;
                if (t < TenthsAt(min)) min = i;
                sum += t;
                arrhenius += Math.Exp(-10000 / (t / 10.0 + 273.15));
            }
            SetUInt(s, 0x080, (n - 1) * interval, 4);
            SetUInt(s, 0x080 + 16, SignMagnitude(TenthsAt(max)), 2);
            PutTime(s, 0x080 + 18, TimeAt(max), false);
            SetUInt(s, 0x080 + 24, SignMagnitude(TenthsAt(min)), 2);
            PutTime(s, 0x080 + 26, TimeAt(min), false);
            SetUInt(s, 0x080 + 32, SignMagnitude((int)Math.Round(sum / n)), 2);
            double mkt = 10000 / -Math.Log(arrhenius / n) - 273.15;
            SetUInt(s, 0x080 + 34, SignMagnitude((int)Math.Round(mkt * 10)), 2);

            // 上限 [2],[1],[0] 与下限 [0],[1]：状态、超限时长、超限次数
            int[] limitAt = { 0x030 + 32, 0x030 + 34, 0x030 + 36, 0x030 + 38, 0x030 + 40 };
            int[] statusAt = { 0x0B0 + 32, 0x0E0, 0x0E0 + 16, 0x110, 0x110 + 16 };
            int outside = 0, firstAlarm = -1;
            bool[] anyOut = new bool[n];
            for (int k = 0; k < 5; k++)
            {
                if ((config[34] >> k & 1) == 0)
                {
                    continue;
                }
                int raw = GetUInt(limitAt[k], 2);
                int limit = (raw & 0x8000) != 0 ? -(raw & 0x7FFF) : raw;
                int total = 0, events = 0;
                bool was = false;
                for (int i = 0; i < n; i++)
                {
                    bool bad = k < 3 ? TenthsAt(i) > limit : TenthsAt(i) < limit;
                    if (bad && !was) events++;
                    if (bad) total += interval;
                    if (bad && (firstAlarm < 0 || i < firstAlarm)) firstAlarm = i;
                    anyOut[i] |= bad;
                    was = bad;
                }
                s[statusAt[k]] = (byte)(events > 0 ? 1 : 0);
                SetUInt(s, statusAt[k] + 9, total, 4);
                SetUInt(s, statusAt[k] + 13, events, 2);
            }
            foreach (bool b in anyOut) if (b) outside++;
            SetUInt(s, 0x0E0 + 41, Math.Max(0, (n - 1 - outside) * interval), 4);
            if (firstAlarm >= 0)
            {
                byte[] rec = new byte[64];
                Records(firstAlarm, 1, false, rec);
                Array.Copy(rec, 11, s, 0x070, 8);
            }
            return s;
        }

        private static int SignMagnitude(int tenths)
        {
            return tenths >= 0 ? tenths : -tenths + 0x8000;
        }

        private static DateTime ReadTime(byte[] b, int at, bool dayOfWeek)
        {
            int d = dayOfWeek ? 1 : 0;
            return new DateTime(2000 + b[at], b[at + 1], b[at + 2 + d], b[at + 3 + d], b[at + 4 + d], b[at + 5 + d]);
        }

        private static void PutTime(byte[] b, int at, DateTime t, bool dayOfWeek)
        {
            b[at++] = (byte)(t.Year % 100);
            b[at++] = (byte)t.Month;
            if (dayOfWeek) b[at++] = (byte)t.DayOfWeek;
            b[at++] = (byte)t.Day;
            b[at++] = (byte)t.Hour;
            b[at++] = (byte)t.Minute;
            b[at] = (byte)t.Second;
        }

        private static int GetUInt(int at, int size)
        {
            return GetUInt(config, at, size);
        }

        private static int GetUInt(byte[] b, int at, int size)
        {
            int v = 0;
            for (int i = 0; i < size; i++) v = v << 8 | b[at + i];
            return v;
        }

        private static void SetUInt(int at, int value, int size)
        {
            SetUInt(config, at, value, size);
        }

        private static void SetUInt(byte[] b, int at, int value, int size)
        {
            for (int i = size - 1; i >= 0; i--, value >>= 8) b[at + i] = (byte)value;
        }
    }
}
