/*
 * Edits a delay as hours plus minutes and exposes it as total minutes, raising ValueChanged with
 * that total.
 */
using System;
using System.Windows.Forms;

namespace tempbase2.Controls
{
    /// <summary>
    /// 启动延时（时:分），Value 为分钟
    /// </summary>
    public partial class StartDelay : UserControl
    {
        public event Action<int> ValueChanged;

        public StartDelay()
        {
            InitializeComponent();
            // Either box raises the event, so setting Value can raise it twice, first with a
            // partly updated total.
            nudHour.ValueChanged += (s, e) => ValueChanged?.Invoke(Value);
            nudMinute.ValueChanged += (s, e) => ValueChanged?.Invoke(Value);
        }

        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        public int Value
        {
            // Worked example: 2 hours and 5 minutes gives 2*60+5 = 125.
            get { return (int)(nudHour.Value * 60 + nudMinute.Value); }
            set
            {
                // Example: 125 splits into 2 hours and 5 minutes; hours are capped at the box
                // maximum (999).
                nudHour.Value = Math.Min(nudHour.Maximum, value / 60);
                nudMinute.Value = value % 60;
            }
        }

        public int ValueWidth
        {
            set
            {
                // Example: a width of 120 with unit labels of 10 and 14 gives each box 48.
                nudHour.Width = (value - lblHour.Width - lblMinute.Width) / 2;
                nudMinute.Width = nudHour.Width;
            }
        }
    }
}
