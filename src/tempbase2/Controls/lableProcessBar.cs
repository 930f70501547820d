/*
 * Pairs a caption label with a progress bar. Value clamps its input into the bar's range first, so
 * a bar running from 0 to 100 given 130 stores 100.
 */
using System.Windows.Forms;

namespace tempbase2.Controls
{
    /// <summary>
    /// 标题 + 进度条（电量）
    /// </summary>
    public partial class lableProcessBar : UserControl
    {
        public lableProcessBar()
        {
            InitializeComponent();
        }

        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        public int Value
        {
            get { return pbValue.Value; }
            set { pbValue.Value = System.Math.Max(pbValue.Minimum, System.Math.Min(pbValue.Maximum, value)); }
        }
    }
}
