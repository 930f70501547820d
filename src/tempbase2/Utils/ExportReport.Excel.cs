/*
 * Writes an Excel report to path: the multi-device builder handles several devices, and a COM or
 * USB single-device builder handles one.
 */
using System.Collections.Generic;
using System.IO;
using tempbase2.Models;

namespace tempbase2.Utils
{
    partial class ExportReport
    {
        /// <summary>
        /// 导出 Excel：多台设备用多设备报表，单台按参数类型选 USB 或 COM 报表；取消时返回 false
        /// </summary>
        public bool ExportExcel(List<Parameters> list, string path, string time, string picPath)
        {
            if (list.Count > 1)
            {
                return ExportExcelMultiple(list, path, picPath);
            }
            // With one entry, the type decides: COMParameters use the COM builder, and every other
            // entry is cast to USBParameters. An empty list fails on list[0].
            MemoryStream ms = list[0] is COMParameters
                ? ExportExcelSingleCom((COMParameters)list[0], time, picPath)
                : ExportExcelSingleUsb((USBParameters)list[0], time, picPath);
            // A null stream means the export was abandoned, and nothing is written.
            if (ms == null)
            {
                return false;
            }
            File.WriteAllBytes(path, ms.ToArray());
            return true;
        }
    }
}
