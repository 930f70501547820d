/*
 * Supports report export. It fixes where the curve picture is stored and can draw one.
 * drawCurveAndSave renders every given record with a fresh SaveGraph at 997 by 394 pixels and
 * writes the image to CurveImagePath. Curve.SaveBtmp writes the same file, so whichever ran last
 * decides what the report reads.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using tempbase2.Controls;
using tempbase2.Models;
using tempbase2.Utils;

namespace tempbase2.Consts
{
    /// <summary>
    /// 导出报告用：品牌网址，以及把曲线图存成报告读取的 tmp.bmp
    /// </summary>
    public static partial class Public
    {
        /// <summary>
        /// 报告页脚里各品牌产品的网址；空时不显示网址
        /// </summary>
        public static string JalnoDorWebsiteURL = "";
        public static string FendelioWebsiteURL = "";

        /// <summary>
        /// 导出报告读取的曲线图：程序目录下的 tmp.bmp
        /// </summary>
        public static string CurveImagePath
        {
            get { return Path.Combine(Application.StartupPath, "tmp.bmp"); }
        }

        /// <summary>
        /// 画出各设备的曲线，存到程序目录下的 tmp.bmp
        /// </summary>
        public static bool drawCurveAndSave(List<Parameters> listPar)
        {
            List<LableAndText> legends = new List<LableAndText>();
            // Ten blank legend controls are created only because SaveGraph takes a legend list.
            // They are not added to any form here.
            for (int i = 0; i < 10; i++)
            {
                legends.Add(new LableAndText());
            }
            // One true per record makes every curve visible. listPar[0].SensorNumberValue selects
            // the show type, so the list must hold at least one record.
            SaveGraph graph = new SaveGraph(listPar, listPar.Select(p => true).ToList(), legends,
                (int)listPar[0].SensorNumberValue, 997, 394);
            return graph.SaveBtmp(CurveImagePath);
        }
    }
}
