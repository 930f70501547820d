// Stand-in for System.IO.Ports.SerialPort as COMCommand uses it: Mono's SerialPort cannot open a
// pseudo-terminal and never raises DataReceived. This class shadows it in namespace
// tempbase2.Devices.COM. Only the port ComLogger.Port exists; it is wired to the simulated logger
// (stubs/COM/ComLogger.cs): each Write is one frame, and the logger's answer arrives afterwards on
// a pool thread in chunks, each raising DataReceived as a port does.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace tempbase2.Devices.COM
{
    public class SerialPort : IDisposable
    {
        private const int Chunk = 64;

        private readonly List<byte> inBuffer = new List<byte>();
        private readonly object delivering = new object();
        // 事件参数没有公开的构造函数
        private static readonly SerialDataReceivedEventArgs charsReceived = (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
            BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialData.Chars }, null);

        public SerialPort()
        {
            PortName = "COM1";
        }

        public SerialPort(string portName)
        {
            PortName = portName;
        }

        public event SerialDataReceivedEventHandler DataReceived;

        public string PortName { get; set; }
        /// <summary>
        /// BaudRate, DataBits and StopBits start at zero here (StopBits.None), unlike the library,
        /// whose defaults are 9600, 8 and StopBits.One.
        /// </summary>
        public int BaudRate { get; set; }
        public StopBits StopBits { get; set; }
        public int DataBits { get; set; }
        public Parity Parity { get; set; }
        public bool DtrEnable { get; set; }
        public int ReceivedBytesThreshold { get; set; } = 1;
        public bool IsOpen { get; private set; }

        public int BytesToRead
        {
            get
            {
                CheckOpen();
                lock (inBuffer) return inBuffer.Count;
            }
        }

        public void Open()
        {
            if (IsOpen) throw new InvalidOperationException("The port is already open.");
            if (PortName != ComLogger.Port) throw new IOException("The port '" + PortName + "' does not exist.");
            IsOpen = true;
        }

        public void Close()
        {
            IsOpen = false;
            DiscardInBuffer();
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Clears even when the port is closed, while the library's DiscardInBuffer throws
        /// InvalidOperationException then.
        /// </summary>
        public void DiscardInBuffer()
        {
            lock (inBuffer) inBuffer.Clear();
        }

        public void DiscardOutBuffer()
        {
            CheckOpen();
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            CheckOpen();
            byte[] frame = new byte[count];
            Array.Copy(buffer, offset, frame, 0, count);
            byte[] answer = ComLogger.Current.Answer(frame);
            if (answer != null) ThreadPool.QueueUserWorkItem(_ => Deliver(answer));
        }

        /// <summary>
        /// Returns 0 at once when nothing is buffered, unlike the library's Read, which blocks
        /// until a byte arrives or ReadTimeout passes.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            CheckOpen();
            lock (inBuffer)
            {
                int n = Math.Min(count, inBuffer.Count);
                inBuffer.CopyTo(0, buffer, offset, n);
                inBuffer.RemoveRange(0, n);
                return n;
            }
        }

        private void Deliver(byte[] answer)
        {
            lock (delivering)
            {
                Thread.Sleep(5);
                for (int i = 0; i < answer.Length && IsOpen; i += Chunk)
                {
                    int available;
                    lock (inBuffer)
                    {
                        inBuffer.AddRange(new ArraySegment<byte>(answer, i, Math.Min(Chunk, answer.Length - i)));
                        available = inBuffer.Count;
                    }
                    if (available >= ReceivedBytesThreshold) DataReceived?.Invoke(this, charsReceived);
                    Thread.Sleep(1);
                }
            }
        }

        private void CheckOpen()
        {
            if (!IsOpen) throw new InvalidOperationException("The port is closed.");
        }
    }
}
