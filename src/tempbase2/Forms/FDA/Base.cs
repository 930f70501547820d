/*
 * A base form for pages placed inside another control: not top-level, borderless, and filling its
 * container.
 */
using System.Windows.Forms;

namespace tempbase2.Forms.FDA
{
    /// <summary>
    /// FDA 配置里的页面：嵌入 Config 的标签页，不是顶层窗口，铺满标签页
    /// </summary>
    public class Base : Form
    {
        public Base()
        {
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            Dock = DockStyle.Fill;
        }
    }
}
