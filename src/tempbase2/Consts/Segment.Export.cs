/*
 * Supplies the product name, assembly version and website address used in report headers and
 * footers. The name and version are read once, when the class initialises.
 */
using System.Windows.Forms;

namespace tempbase2.Consts
{
    /// <summary>
    /// 报告页眉页脚里的软件名称、版本和网址
    /// </summary>
    public static partial class Segment
    {
        public static string Name = Application.ProductName;
        public static string Version = typeof(Segment).Assembly.GetName().Version.ToString();

        /// <summary>
        /// 报告页脚的网址；空时报告用它自己的默认网址
        /// </summary>
        public static string WebsiteUrl = "";
    }
}
