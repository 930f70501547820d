/*
 * Turns the day, hour and minute spinners into one delay value counted in seconds.
 */
using System.Windows.Forms;

namespace tempbase2.Controls
{
    /// <summary>
    /// 报警延时（天:时:分），Value 为秒，不足一分钟的部分舍去
    /// </summary>
    public partial class AlarmDelayBoxDhm : UserControl
    {
        public AlarmDelayBoxDhm()
        {
            InitializeComponent();
        }

        public int Value
        {
            get { return (int)(nudDay.Value * 86400 + nudHour.Value * 3600 + nudMinute.Value * 60); }
            set
            {
                // Days are capped at the spinner maximum of 99 rather than throwing. 90061 sets 1
                // day, 1 hour and 1 minute, and drops the leftover 1 second.
                nudDay.Value = System.Math.Min(nudDay.Maximum, value / 86400);
                nudHour.Value = value % 86400 / 3600;
                nudMinute.Value = value % 3600 / 60;
            }
        }
    }
}
