/*
 * Declares native entry points: CH341PT.DLL functions that register a device plug-and-unplug
 * callback and check whether a serial port name belongs to that chip, plus User32's PostMessage
 * for posting window messages.
 */
using System;
using System.Runtime.InteropServices;

namespace tempbase2.Devices.COM
{
    /// <summary>
    /// CH341PT.DLL 的设备插拔通知回调
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void CH341PT_NOTIFY_ROUTINE(int iDevIndexAndEvent);

    /// <summary>
    /// Keep the delegate passed to CH341PtSetDevNotify referenced while it is registered, because
    /// native code holds only a function pointer and the garbage collector may reclaim the
    /// delegate.
    /// </summary>
    class CH340
    {
        /// <summary>
        /// CH340専用のDll
        /// </summary>
        [DllImport("CH341PT.DLL")]
        public static extern bool CH341PtSetDevNotify(string iDeviceID, CH341PT_NOTIFY_ROUTINE dt);
        /// <summary>
        /// CH340が使用しているかどうかの判定
        /// </summary>
        [DllImport("CH341PT.DLL")]
        public static extern bool CH341PtNameIsCH341(string iPortName);
        /// <summary>
        /// ウィンドウへのメッセージ送信
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
    }
}
