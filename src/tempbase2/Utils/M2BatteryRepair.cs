/*
 * Answers whether an M2 serial number is in a private set of serials that need battery-repair
 * firmware; a null serial gives false.
 */
using System.Collections.Generic;

namespace tempbase2.Utils
{
    /// <summary>
    /// 需要电池修复固件的 M2 序列号
    /// </summary>
    public static class M2BatteryRepair
    {
        private static readonly HashSet<string> serials = new HashSet<string>();

        public static bool Contains(string serial)
        {
            return serial != null && serials.Contains(serial);
        }

        /// <summary>
        /// 该序列号的电池修复固件；首个提交里没有固件映像，返回 null
        /// </summary>
        public static byte[] GetFirmwareUpgradeBytes(string serial)
        {
            return null;
        }
    }
}
