using System.Windows.Forms;

namespace tempbase2.Controls
{
    /// <summary>
    /// 标题 + 序列号框
    /// </summary>
    public partial class LabelTextBoxSerial : UserControl
    {
        public LabelTextBoxSerial()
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
            get { return txtValue.Text; }
            set { txtValue.Text = value; }
        }

        public void SetMaxLen(int len)
        {
            txtValue.MaxLength = len;
        }

        public void SetFocus()
        {
            txtValue.Focus();
            txtValue.SelectAll();
        }
    }
}
