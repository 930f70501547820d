/*
 * A progress window for imports whose Progress call updates the bar and count text and pumps
 * pending window messages.
 */
using System.Windows.Forms;
using tempbase2.Consts;

namespace tempbase2.Forms.Misc
{
    /// <summary>
    /// 导入进度
    /// </summary>
    public partial class ImportProgress : Form
    {
        public ImportProgress()
        {
            InitializeComponent();
            Icon = Segment.Icon;
            Text = T._("正在导入");
        }

        public void Progress(int current, int total)
        {
            pbProgress.Maximum = total > 0 ? total : 1;
            pbProgress.Value = System.Math.Min(current, pbProgress.Maximum);
            lbProgress.Text = current + " / " + total;
            // DoEvents processes queued messages so the bar and label repaint while the caller
            // keeps the UI thread busy.
            Application.DoEvents();
        }
    }
}
