/*
 * Turns the hour, minute and second spinners into one delay value counted in seconds.
 */
using System.Windows.Forms;

namespace tempbase2.Controls
{
    /// <summary>
    /// 报警延时（时:分:秒），Value 为秒
    /// </summary>
    public partial class AlarmDelayBoxHms : UserControl
    {
        public AlarmDelayBoxHms()
        {
            InitializeComponent();
        }

        public int Value
        {
            get { return (int)(nudHour.Value * 3600 + nudMinute.Value * 60 + nudSecond.Value); }
            set
            {
                // Hours are capped at the spinner maximum of 99 rather than throwing. 3725 sets 1
                // hour, 2 minutes and 5 seconds.
                nudHour.Value = System.Math.Min(nudHour.Maximum, value / 3600);
                nudMinute.Value = value % 3600 / 60;
                nudSecond.Value = value % 60;
            }
        }
    }
}
