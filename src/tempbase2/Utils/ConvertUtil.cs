/*
 * Formats a report timestamp with the shared IMECDateTimeFormat pattern and the format provider
 * from Default.
 */
using System;
using tempbase2.Consts;

namespace tempbase2.Utils
{
    /// <summary>
    /// 报告里的时间格式
    /// </summary>
    public static class ConvertUtil
    {
        /// <summary>
        /// 报告的生成时间，形如 05-Mar-24 14:02:09
        /// </summary>
        public static string FormatDatetimeForFendelioReport(DateTime time)
        {
            return time.ToString(Default.IMECDateTimeFormat, Default.FormatProvider);
        }
    }
}
