using tempbase2.Models;

namespace tempbase2.Monitor
{
    /// <summary>
    /// USB 记录仪监视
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
    }
}
