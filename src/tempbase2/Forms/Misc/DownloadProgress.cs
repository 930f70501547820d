/*
 * A progress box for exports. The caller pushes exported and total row counts through Progress.
 * The cancel button raises EExportCancel first and then closes the box, so the listener learns of
 * the cancel before the form goes away.
 */
using System;
using System.Windows.Forms;

namespace tempbase2.Forms.Misc
{
    /// <summary>
    /// 导出进度框：进度条和取消按钮，取消时触发 EExportCancel
    /// </summary>
    public partial class DownloadProgress : Form
    {
        public event Action EExportCancel;

        /// <summary>
        /// exportType：1 为 PDF，其他为 Excel
        /// </summary>
        public DownloadProgress(int exportType)
        {
            InitializeComponent();
            this.Text = exportType == 1 ? T._("导出 PDF 文件") : T._("导出 Excel 文件");
            this.btnCancel.Text = T._("取消");
        }

        /// <summary>
        /// 当前进度：value 为已导出的行数，total 为总行数
        /// </summary>
        public void Progress(int value, int total, string text)
        {
            // A total of 0 still gives a maximum of 1. The value is then clamped into 0..maximum;
            // for example, 120 of 100 shows as 100.
            pbProgress.Maximum = Math.Max(total, 1);
            pbProgress.Value = Math.Max(0, Math.Min(value, pbProgress.Maximum));
            // An empty text falls back to "value / total", for example "35 / 100".
            lbInfo.Text = string.IsNullOrEmpty(text) ? value + " / " + total : text;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            EExportCancel?.Invoke();
            this.Close();
        }
    }
}
