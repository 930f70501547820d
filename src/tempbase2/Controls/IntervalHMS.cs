/*
 * Lets the user pick a time interval from three drop-down lists for hours, minutes and seconds,
 * and exposes it in seconds through Value. init or SetMax_Value refill the lists. The Value getter
 * turns the selected indexes into seconds, and the setter splits seconds back into indexes. A
 * selection change in any list runs the same steps: zero minutes and seconds at hour 24, keep the
 * all-zero pick out, then raise SelectedChanged. Resizing keeps the width at least 177 and the
 * height at most 20, and splits the free width across the three lists.
 */
using System;
using System.Windows.Forms;

namespace tempbase2.Controls
{
    public partial class IntervalHMS : UserControl
    {
        int seconds; // value
        /// <summary>
        /// Largest hour offered; the default 24 fills the hour list with 25 entries, 0 through 24.
        /// </summary>
        int MAX_HOURS = 24; // HH:MM:SS
        int MIN_SECONDS = 10;
        /// <summary>
        /// Upper bound applied by the Value setter; init sets it to MAX_HOURS * 3600, while
        /// SetMax_Value sets it to the full sum of its arguments.
        /// </summary>
        int MAX_SECONDS;

        /// <summary>
        /// Raised after every selection change in any of the three lists, including changes made by
        /// code, with the combo box as sender.
        /// </summary>
        public event EventHandler SelectedChanged;
        public int setMax_Hours
        {
            set
            {
                MAX_HOURS = value;
                init();
            }
        }
        /// <summary>
        /// Example: (1, 30, 45) gives MAX_SECONDS 3600 + 1800 + 45 = 5445, hours 0 to 1, minutes 0
        /// to 30, and seconds 0, 10, 20, 30, 40. A total below 10, such as (0, 0, 5), is raised to
        /// 10, so the seconds list becomes 0 and 10.
        /// </summary>
        public void SetMax_Value(int maxHours, int maxMinutes, int maxSeconds, int stepSeconds = 10)
        {
            this.MAX_HOURS = maxHours;
            this.MAX_SECONDS = (maxHours * 3600) + (maxMinutes * 60) + maxSeconds;

            if (this.MAX_SECONDS < this.MIN_SECONDS)
            {
                this.MAX_SECONDS = this.MIN_SECONDS;
                maxSeconds = this.MIN_SECONDS;
            }

            cbxHour.Items.Clear();
            cbxMinute.Items.Clear();
            cbxSecond.Items.Clear();

            //init combox values
            for (int i = 0; i <= maxHours; i++)
            {
                cbxHour.Items.Add(i.ToString());
            }

            for (int i = 0; i <= maxMinutes; i++)
            {
                cbxMinute.Items.Add(i.ToString());
            }

            for (int i = 0; i <= maxSeconds; i = i + stepSeconds)
            {
                cbxSecond.Items.Add(i.ToString());
            }

        }
        public IntervalHMS()
        {
            InitializeComponent();
            this.MAX_SECONDS = (this.MAX_HOURS * 3600);
            init();
        }
        public void modifyHour(int newHour)
        {
            this.MAX_HOURS = newHour;
            init();
        }
        /// <summary>
        /// Rebuilds the fixed lists: hours 0..MAX_HOURS, minutes 0..59 and six second entries
        /// 0..50. Clearing the items also drops any current selection.
        /// </summary>
        private void init()
        {
            this.MAX_SECONDS = (this.MAX_HOURS * 3600);
            cbxHour.Items.Clear();
            cbxMinute.Items.Clear();
            cbxSecond.Items.Clear();

            //init combox values
            for (int i = 0; i <= this.MAX_HOURS; i++)
            {
                cbxHour.Items.Add(i.ToString());
            }

            for (int i = 0; i <= 59; i++)
            {
                cbxMinute.Items.Add(i.ToString());
            }

            for (int i = 0; i <= 50; i = i + 10)
            {
                cbxSecond.Items.Add(i.ToString());
            }
        }

        public int Value
        {
            get
            {
                // Hour and minute items start at 0 in steps of 1, so an index equals its value.
                // Example: indexes 1, 2 and 3 give 3600 + 120 + 30 = 3750.
                int hh = cbxHour.SelectedIndex;
                int mm = cbxMinute.SelectedIndex;
                int ss = cbxSecond.SelectedIndex * 10;
                seconds = ((hh * 60 * 60) + (mm * 60) + ss);
                return seconds;
            }
            set
            {
                // The value is clamped to MIN_SECONDS..MAX_SECONDS, and anything at or below 10 s
                // shows as 0:0:10 (0:0:0 when the seconds list holds one item).
                seconds = value;
                if (seconds > this.MAX_SECONDS)
                {
                    seconds = this.MAX_SECONDS;
                }
                else if (seconds < 10)
                {
                    seconds = this.MIN_SECONDS;
                }
                if (seconds <= 10)
                {
                    cbxHour.SelectedIndex = 0;
                    cbxMinute.SelectedIndex = 0;
                    cbxSecond.SelectedIndex = Math.Min(1, cbxSecond.Items.Count - 1);
                }
                else
                {
                    // Trace for 3725: Hours 1 with 125 left over, Minutes 2 with 5 left over,
                    // Seconds 5 / 10 = 0, so the lists show 1:2:0.
                    int iTemp = seconds;
                    int Hours = iTemp / 60 / 60;
                    cbxHour.SelectedIndex = Hours;
                    iTemp = iTemp - (Hours * 60 * 60);
                    int Minutes = iTemp / 60;
                    // Keeps the index inside shorter minute lists: after SetMax_Value(0, 30, 50),
                    // a value of 2400 gives 40 minutes, which becomes index 30.
                    if (Minutes > cbxMinute.Items.Count - 1)
                    {
                        Minutes = cbxMinute.Items.Count - 1;
                    }
                    cbxMinute.SelectedIndex = Minutes;
                    iTemp = iTemp - (Minutes * 60);
                    int Seconds = iTemp / 10;
                    if (Seconds < 0)
                    {
                        Seconds = 0;
                    }
                    // The remainder can run past the list, for example 600 s left over after the
                    // minutes clamp, giving 60, which drops to the last seconds entry.
                    if (Seconds > cbxSecond.Items.Count - 1)
                    {
                        Seconds = cbxSecond.Items.Count - 1;
                    }
                    cbxSecond.SelectedIndex = Seconds;
                }
            }
        }

        /// <summary>
        /// When hour 24 is picked, minutes and seconds are forced to 0. Setting those indexes runs
        /// their own handlers, so SelectedChanged can fire more than once for a single user change.
        /// </summary>
        private void cbxHour_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.cbxHour.Text)
            && Convert.ToInt16(this.cbxHour.Text) == 24)
            {
                this.cbxMinute.SelectedIndex = 0;
                this.cbxSecond.SelectedIndex = 0;
            }

            checkIntervalRange();
            if (SelectedChanged != null)
            {
                SelectedChanged(sender, e);
            }
        }

        private void cbxMinute_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.cbxHour.Text)
                && Convert.ToInt16(this.cbxHour.Text) == 24)
            {
                this.cbxMinute.SelectedIndex = 0;
                this.cbxSecond.SelectedIndex = 0;
            }

            checkIntervalRange();
            if (SelectedChanged != null)
            {
                SelectedChanged(sender, e);
            }
        }

        private void cbxSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.cbxHour.Text)
                && Convert.ToInt16(this.cbxHour.Text) == 24)
            {
                this.cbxMinute.SelectedIndex = 0;
                this.cbxSecond.SelectedIndex = 0;
            }

            checkIntervalRange();
            if (SelectedChanged != null)
            {
                SelectedChanged(sender, e);
            }
        }

        /// <summary>
        /// Replaces the all-zero pick with 0:0:10, or leaves it when the seconds list holds one item.
        /// </summary>
        private void checkIntervalRange()
        {
            // An empty list has index -1, so a pick with nothing selected does not match and is
            // left unchanged.
            if (this.cbxHour.SelectedIndex == 0 && this.cbxMinute.SelectedIndex == 0 && this.cbxSecond.SelectedIndex == 0)
            {
                this.cbxSecond.SelectedIndex = Math.Min(1, this.cbxSecond.Items.Count - 1);
            }
        }
        private void SetSize()
        {
            try
            {
                //Common Width, Height
                if (this.Width < 177)
                    this.Width = 177;
                // Setting Width or Height here raises SizeChanged again and re-enters SetSize; the
                // second pass finds both bounds already met.
                if (this.Height > 20)
                    this.Height = 20;
                //Common Label Margin
                int lblTop = Convert.ToInt32(Math.Ceiling((float)((cbxHour.Height + cbxHour.Location.Y - lblHour.Height) / 2f)));
                lblSecond.Margin = new Padding(lblSecond.Margin.Left, lblTop, lblSecond.Margin.Right, lblSecond.Margin.Bottom);
                lblHour.Margin = new Padding(lblHour.Margin.Left, lblTop, lblHour.Margin.Right, lblHour.Margin.Bottom);
                lblMinute.Margin = new Padding(lblMinute.Margin.Left, lblTop, lblMinute.Margin.Right, lblMinute.Margin.Bottom);
                //Common Value Width
                int valW = flpBase.Width - lblSecond.Width - 3 - 3 - lblHour.Width - 3 - 3 - lblMinute.Width - 3 - 3 - 18;
                cbxHour.Width = cbxMinute.Width = cbxSecond.Width = valW / 3;
            }
            catch (Exception)
            {
                // Any exception during resizing leaves the current layout as it is.
                return;
            }
        }

        private void IntervalHMS_SizeChanged(object sender, EventArgs e)
        {
            SetSize();
        }
    }
}
