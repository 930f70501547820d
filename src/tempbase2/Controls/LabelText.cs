/*
 * Shows a read-only caption above a value, as two labels docked to the top, with pass-through text
 * properties.
 */
using System.Windows.Forms;

namespace tempbase2.Controls
{
    /// <summary>
    /// 上面一行标题、下面一行数值的只读显示项
    /// </summary>
    public partial class LabelText : UserControl
    {
        public LabelText()
        {
            InitializeComponent();
        }

        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        public string Value
        {
            get { return lblValue.Text; }
            set { lblValue.Text = value; }
        }
    }
}
