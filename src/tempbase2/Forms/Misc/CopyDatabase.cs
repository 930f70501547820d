/*
 * Copies one file to another with a percentage bar, on a BackgroundWorker so the form stays
 * responsive. The copy starts when the form is first shown. DoWork copies in 64 KB chunks and
 * reports progress after each chunk. On completion the form closes and CopyFileCompleted receives
 * true if the copy threw an exception.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace tempbase2.Forms.Misc
{
    /// <summary>
    /// 带进度的数据库文件复制（备份、还原）；复制完关闭并报告是否出错
    /// </summary>
    public partial class CopyDatabase : Form
    {
        private string srcFileName;
        private string dstFileName;

        public event Action<bool> CopyFileCompleted;

        public CopyDatabase(string src, string dst, string caption)
        {
            InitializeComponent();
            srcFileName = src;
            dstFileName = dst;
            Text = caption;
            lblCaption.Text = caption;
        }

        private void CopyDatabase_Shown(object sender, EventArgs e)
        {
            bWorker.RunWorkerAsync();
        }

        private void bWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            byte[] buffer = new byte[64 * 1024];
            // The shared read mode lets the source open while another handle holds it for writing.
            // FileMode.Create overwrites any existing destination.
            using (FileStream src = new FileStream(srcFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (FileStream dst = new FileStream(dstFileName, FileMode.Create, FileAccess.Write))
            {
                // Flooring at 1 keeps the percentage division from dividing by zero.
                long total = Math.Max(src.Length, 1);
                int count;
                while ((count = src.Read(buffer, 0, buffer.Length)) > 0)
                {
                    dst.Write(buffer, 0, count);
                    // For a 204800-byte source, the first chunk gives 65536 * 100 / 204800 = 32.
                    // The long arithmetic avoids overflow on large files.
                    bWorker.ReportProgress((int)(dst.Length * 100 / total));
                }
            }
        }

        private void bWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pbCopy.Value = Math.Min(e.ProgressPercentage, 100);
        }

        private void bWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Close();
            // An exception thrown in DoWork arrives here as e.Error instead of escaping, so true
            // means the copy failed.
            CopyFileCompleted?.Invoke(e.Error != null);
        }
    }
}
