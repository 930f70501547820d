/*
 * Gives the same hour, minute and second interval picker with a caption label above the lists.
 * Caption sets that text, and ValueWidth sizes the three lists on request instead of on every
 * resize. init or SetMax_Value fill the lists, and Value converts between seconds and the selected
 * indexes. A selection change in any list zeroes minutes and seconds at hour 24, keeps the
 * all-zero pick out, and raises SelectedChanged.
 */
using System;
using System.Windows.Forms;

namespace tempbase2.Controls
{
    public partial class LabelIntervalHMS : UserControl
    {
        int seconds; // value
        int MAX_HOURS = 24; // HH:MM:SS
        int MIN_SECONDS = 10;
        /// <summary>
        /// Upper bound for the Value setter; init sets it to MAX_HOURS * 3600, while SetMax_Value
        /// sets it to hours, minutes and seconds summed.
        /// </summary>
        int MAX_SECONDS;
        public string Caption
        {
            get
            {
                return Label.Text;
            }
            set
            {
                Label.Text = value;
            }
        }

        public event EventHandler SelectedChanged;
        /// <summary>
        /// Write-only; refills the lists through init, which clears every selection.
        /// </summary>
        public int setMax_Hours
        {
            set
            {
                MAX_HOURS = value;
                init();
            }
        }

        /// <summary>
        /// Only applied when the width is less than the control width minus the seconds label.
        /// Example with the designer's 18-pixel labels and 3-pixel right margins: 120 - 18 - 18 - 9
        /// = 75, so each list gets 25. It also resets the control's Padding to 0.
        /// </summary>
        public int ValueWidth
        {
            set
            {
                if (value < Width - lblSecond.Width)
                {
                    Padding = new Padding(0);
                    int minVal = value - lblHour.Width - lblMinute.Width;
                    minVal -= cbxHour.Margin.Left + cbxHour.Margin.Right;
                    minVal -= cbxMinute.Margin.Left + cbxMinute.Margin.Right;
                    minVal -= cbxSecond.Margin.Left + cbxSecond.Margin.Right;
                    int valW = minVal / 3;
                    cbxHour.Width = valW;
                    cbxMinute.Width = valW;
                    cbxSecond.Width = valW;
                }
            }
        }

        /// <summary>
        /// Example: (2, 59, 50) gives MAX_SECONDS 7200 + 3540 + 50 = 10790, with hours 0 to 2,
        /// minutes 0 to 59 and seconds 0 to 50 in steps of stepSeconds. A sum under 10 is raised to
        /// 10, and the seconds list is then built up to 10.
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
        public LabelIntervalHMS()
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
        /// Hours run 0..MAX_HOURS, minutes 0..59, and seconds 0..50 in six steps of 10; the default
        /// MAX_SECONDS is 86400.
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
                int hh = cbxHour.SelectedIndex;
                int mm = cbxMinute.SelectedIndex;
                // The seconds index counts tens: indexes 0, 5 and 4 give 0 + 300 + 40 = 340.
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
                    // Trace for 7265: Hours 2 with 65 left over, Minutes 1 with 5 left over,
                    // Seconds 0, so the lists show 2:1:0 and the remainder below 10 s is dropped.
                    int iTemp = seconds;
                    int Hours = iTemp / 60 / 60;
                    cbxHour.SelectedIndex = Hours;
                    iTemp = iTemp - (Hours * 60 * 60);
                    int Minutes = iTemp / 60;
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
                    // Extra remainder from a clamped minute list is folded into the last seconds
                    // entry.
                    if (Seconds > cbxSecond.Items.Count - 1)
                    {
                        Seconds = cbxSecond.Items.Count - 1;
                    }
                    cbxSecond.SelectedIndex = Seconds;
                }
            }
        }

        /// <summary>
        /// Hour 24 forces minutes and seconds to index 0. Those assignments run the other handlers
        /// too, so listeners can see several SelectedChanged calls.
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
                && Convert.ToInt16(this.cbxHour.Text) == 24
                )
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
            // Indexes of -1 from an empty list do not match, so that case passes through
            // unchanged.
            if (this.cbxHour.SelectedIndex == 0 && this.cbxMinute.SelectedIndex == 0 && this.cbxSecond.SelectedIndex == 0)
            {
                this.cbxSecond.SelectedIndex = Math.Min(1, this.cbxSecond.Items.Count - 1);
            }
        }
    }
}
