/*
 * Pairs a caption with a numeric box whose range, step and decimal places are set through
 * write-only properties. ValueChanged is re-raised with this control as sender.
 */
using System;
using System.Windows.Forms;

namespace tempbase2.Controls
{
    /// <summary>
    /// 标题 + 数值框（校准值）
    /// </summary>
    public partial class labelUpDown : UserControl
    {
        public event EventHandler ValueChanged;

        public labelUpDown()
        {
            InitializeComponent();
            nudValue.ValueChanged += (s, e) => ValueChanged?.Invoke(this, e);
        }

        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        public decimal Value
        {
            get { return nudValue.Value; }
            // The value is clamped to the current range. For example, with a range of -10..10, 15
            // becomes 10. Set the range first, so the clamp uses the new bounds.
            set { nudValue.Value = Math.Max(nudValue.Minimum, Math.Min(nudValue.Maximum, value)); }
        }

        public decimal CalibrationRangMax
        {
            set { nudValue.Maximum = value; }
        }

        public decimal CalibrationRangMin
        {
            set { nudValue.Minimum = value; }
        }

        /// <summary>
        /// 步长，小数位随步长
        /// </summary>
        public decimal CalibrationIncrement
        {
            set
            {
                nudValue.Increment = value;
                // A step below 1 shows one decimal place, for example 0.5; a step of 1 or more
                // shows whole numbers.
                nudValue.DecimalPlaces = value < 1 ? 1 : 0;
            }
        }

        public void SelectAllText()
        {
            nudValue.Focus();
            // This selects the whole text in the edit box, so typing replaces the value.
            nudValue.Select(0, nudValue.Text.Length);
        }
    }
}
