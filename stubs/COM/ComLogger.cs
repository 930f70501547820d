// Stand-in for the COM data logger itself (the device behind a CH340 USB-serial port), which the
// simulated SerialPort (stubs/COM/SerialPort.cs) talks to. It keeps the logger's state and answers
// each frame COMCommand sends from it: handshake, configuration read, clock, description, serial,
// parameter write, stop, record count and record packets. Records are computed from the start time
// and interval. Its model comes from the environment variable TEMPBASE2_COM_MODEL: 40 (one channel,
// temperature; the default), 41 (two channels, temperature and humidity) or 50 (one channel).
using System;
using System.Text;

namespace tempbase2.Devices.COM
{
    public class ComLogger
    {
        /// <summary>
        /// 模拟设备所在的串口（libCH341PT.so 也只对它回答是 CH340）
        /// </summary>
        public const string Port = "COM3";

        /// <summary>
        /// 当前接在 Port 上的模拟设备
        /// </summary>
        public static ComLogger Current = new ComLogger(
            int.TryParse(Environment.GetEnvironmentVariable("TEMPBASE2_COM_MODEL"), out int m) ? m : 40);

        private const int Capacity = 16000;

        private readonly object sync = new object();
        private readonly int model;
        private byte address = 1;
        private int interval = 60;
        private short upperT = 300, lowerT = -100, upperH = 800, lowerH = 200, regulateH;
        private byte regulateT, buttonStop = 1, delay, keyTone = 1, alarmTone = 1, unit;
        private int state = 1;
        private DateTime startTime, stopTime, lastConnect;
        private TimeSpan clockOffset;
        private readonly byte[] desc = new byte[100];
        private readonly byte[] serial = new byte[10];

        public ComLogger(int model)
        {
            this.model = model;
            lastConnect = DateTime.Now;
            startTime = lastConnect.AddSeconds(-250 * interval);
            Encoding.ASCII.GetBytes("C" + model + "0012345").CopyTo(serial, 0);
            Encoding.GetEncoding(936).GetBytes("冷链运输").CopyTo(desc, 0);
        }

        private int RecordLength { get { return model == 40 || model == 50 ? 2 : 4; } }

        private int PacketRecords { get { return model == 50 ? 500 : 100; } }

        private DateTime Now { get { return DateTime.Now + clockOffset; } }

        /// <summary>
        /// 已记录条数：从启动时间按记录间隔算到现在（停止后算到停止时间）
        /// </summary>
        private int Count()
        {
            if (state == 3 && Now >= startTime.AddHours(delay))
            {
                startTime = startTime.AddHours(delay);
                state = 1;
            }
            if (state == 0 || state == 3) return 0;
            DateTime end = state == 2 ? stopTime : Now;
            if (end < startTime) return 0;
            return (int)Math.Min(Capacity, (end - startTime).TotalSeconds / interval + 1);
        }

        /// <summary>
        /// 第 i 条记录的两路值（0.1 单位）
        /// </summary>
        private short Value(int i, int channel)
        {
            double t = (startTime.AddSeconds((long)i * interval) - DateTime.Today).TotalHours;
            return channel == 0
                ? (short)Math.Round(200 + 50 * Math.Sin(t / 3))
                : (short)Math.Round(550 + 150 * Math.Cos(t / 4));
        }

        /// <summary>
        /// 处理主机发来的一帧，返回应答（校验错或地址不符时不应答，返回 null）
        /// </summary>
        public byte[] Answer(byte[] f)
        {
            lock (sync)
            {
                if (f.Length < 5 || Sum(f, f.Length - 1) != f[f.Length - 1]) return null;
                if (f[0] == 0xCC)
                {
                    switch (f[2])
                    {
                        case 0x0A: return Ack(0xA5);
                        case 0x06: return Configuration();
                    }
                    return null;
                }
                if (f[0] != 0x33 || f[1] != address) return null;
                switch (f[2])
                {
                    case 0x07:
                        DateTime pc = new DateTime(f[4] * 256 + f[5], f[6], f[7], f[8], f[9], f[10]);
                        clockOffset = pc - DateTime.Now;
                        lastConnect = pc;
                        return Ack(0xA3);
                    case 0x09:
                        Array.Copy(f, 4, desc, 0, 100);
                        return Ack(0xAB);
                    case 0x0B:
                        Array.Copy(f, 4, serial, 0, 10);
                        return Ack(0xA7);
                    case 0x05:
                        SetParameters(f);
                        return Ack(0xA0);
                    case 0x08:
                        Count();
                        if (state != 2) stopTime = state == 1 ? Now : DateTime.MinValue;
                        state = 2;
                        return Ack(0xAA);
                    case 0x01:
                        byte[] r = new byte[11];
                        int n = Count();
                        r[0] = 0x55; r[1] = (byte)(n >> 8); r[2] = (byte)n;
                        r[10] = Sum(r, 10);
                        return r;
                    case 0x02:
                        return Packet(f[3]);
                }
                return null;
            }
        }

        private void SetParameters(byte[] f)
        {
            interval = f[4] * 3600 + f[5] * 60 + f[6];
            upperT = (short)(f[7] << 8 | f[8]);
            lowerT = (short)(f[9] << 8 | f[10]);
            address = f[11];
            buttonStop = f[12];
            delay = f[13];
            keyTone = f[14];
            alarmTone = f[15];
            unit = f[16];
            regulateT = f[17];
            if (RecordLength == 4)
            {
                upperH = (short)(f[18] << 8 | f[19]);
                lowerH = (short)(f[20] << 8 | f[21]);
                regulateH = (short)(f[22] << 8 | f[23]);
            }
            startTime = Now;
            state = delay > 0 ? 3 : 1;
        }

        private byte[] Configuration()
        {
            byte[] b = new byte[160];
            int n = Count();
            DateTime now = Now;
            b[0] = 0x55; b[1] = address; b[3] = (byte)model; b[4] = 1;
            b[5] = (byte)(interval / 3600); b[6] = (byte)(interval % 3600 / 60); b[7] = (byte)(interval % 60);
            Put16(b, 8, upperT); Put16(b, 10, lowerT);
            PutTime(b, 12, lastConnect);
            b[19] = (byte)state;
            if (state != 0) PutTime(b, 20, startTime);
            b[27] = buttonStop;
            Put16(b, 29, (short)n);
            PutTime(b, 31, now);
            desc.CopyTo(b, 38);
            serial.CopyTo(b, 138);
            b[148] = delay; b[149] = keyTone; b[150] = alarmTone; b[151] = unit; b[152] = regulateT;
            if (RecordLength == 4)
            {
                Put16(b, 153, upperH); Put16(b, 155, lowerH); Put16(b, 157, regulateH);
            }
            b[159] = Sum(b, 159);
            return b;
        }

        private byte[] Packet(int id)
        {
            int first = id * PacketRecords;
            int k = Math.Min(PacketRecords, Count() - first);
            if (k <= 0) return null;
            byte[] p = new byte[k * RecordLength + 2];
            p[0] = 0x55;
            for (int i = 0; i < k; i++)
            {
                Put16(p, 1 + i * RecordLength, Value(first + i, 0));
                if (RecordLength == 4) Put16(p, 3 + i * RecordLength, Value(first + i, 1));
            }
            p[p.Length - 1] = Sum(p, p.Length - 1);
            return p;
        }

        private static byte[] Ack(byte code)
        {
            return new byte[] { 0x55, code, (byte)(0x55 + code) };
        }

        private static void Put16(byte[] b, int i, short v)
        {
            b[i] = (byte)(v >> 8);
            b[i + 1] = (byte)v;
        }

        private static void PutTime(byte[] b, int i, DateTime t)
        {
            b[i] = (byte)(t.Year >> 8); b[i + 1] = (byte)t.Year;
            b[i + 2] = (byte)t.Month; b[i + 3] = (byte)t.Day;
            b[i + 4] = (byte)t.Hour; b[i + 5] = (byte)t.Minute; b[i + 6] = (byte)t.Second;
        }

        private static byte Sum(byte[] b, int n)
        {
            int s = 0;
            for (int i = 0; i < n; i++) s += b[i];
            return (byte)s;
        }
    }
}
