/*
 * A legend entry made of a thin colour bar and a text label, whose properties read and write the
 * bar's back colour and the label text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace tempbase2.Controls
{
    /// <summary>
    /// 曲线图例：颜色块加文字（记录仪序列号），由 SaveGraph 填写
    /// </summary>
    public partial class LableAndText : UserControl
    {
        public LableAndText()
        {
            InitializeComponent();
        }

        public Color CurveColour
        {
            get { return pnlColour.BackColor; }
            set { pnlColour.BackColor = value; }
        }

        public string CurveText
        {
            get { return lbText.Text; }
            set { lbText.Text = value; }
        }
    }
}
