/*
 * Pairs a caption with a text box and exposes its text, font and length limit, re-raising its key
 * presses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace tempbase2.Controls
{
    /// <summary>
    /// 标题 + 文本框
    /// </summary>
    public partial class LabelTextBox : UserControl
    {
        /// <summary>
        /// 文本框的按键，设 Handled 可拦下
        /// </summary>
        public event EventHandler<KeyPressEventArgs> InputKeyPress;

        public LabelTextBox()
        {
            InitializeComponent();
            // The same KeyPressEventArgs object is passed on, so a subscriber that sets Handled
            // stops the key reaching the text box.
            txtValue.KeyPress += (s, e) => InputKeyPress?.Invoke(this, e);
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

        public Font ValueFont
        {
            // This is write-only and changes only the value box, not the caption.
            set { txtValue.Font = value; }
        }

        public void SetMaxLen(int len)
        {
            txtValue.MaxLength = len;
        }
    }
}
