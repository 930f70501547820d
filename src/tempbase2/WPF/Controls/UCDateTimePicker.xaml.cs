/*
 * Shows a date-time as six number boxes for year, month, day, hour, minute and second, with the
 * year, month and day columns ordered by the default date format. Clicking a box or using the up
 * and down buttons highlights one box in SkyBlue, and that colour is the only record of which
 * field the buttons change. Holding a button keeps stepping through a WinForms timer, and the
 * boxes filter keys, typed text and length as the user types. GetDateTime reads the boxes back
 * into a DateTime, and SetDateTime writes one in. The constructor sets the format before filling
 * the boxes because YearLength decides how the year is trimmed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace tempbase2.WPF.Controls
{
    /// <summary>
    /// UCDateTimePicker.xaml 的交互逻辑
    /// </summary>
    public partial class UCDateTimePicker : UserControl
    {
        /// <summary>
        /// Drives auto-repeat while an arrow button is held: it ticks every 50 ms and runs from
        /// mouse down to mouse up.
        /// </summary>
        private System.Windows.Forms.Timer Timer;
        private const int MONTH_MIN = 1;
        private const int MONTH_MAX = 12;
        private const int DAY_MIN = 1;
        /// <summary>
        /// Not a constant: TimeValueFormat overwrites it with the length of the month being checked
        /// before it clamps the day.
        /// </summary>
        private static int DAY_MAX = 30;
        private const int HOUR_MIN = 0;
        private const int HOUR_MAX = 23;
        private const int MINUTE_MIN = 0;
        private const int MINUTE_MAX = 59;
        private const int SECOND_MIN = 0;
        private const int SECOND_MAX = 59;
        /// <summary>
        /// The button pressed last, set on mouse down, so Timer_Tick knows which direction to step.
        /// </summary>
        private System.Windows.Controls.Button button = null;
        /// <summary>
        /// Counts the ticks since the button was pressed. It is reset to 0 on mouse up.
        /// </summary>
        int count = 0;
        /// <summary>
        /// Either 4 or 2. Year text is cut with Remove(0, 4 - YearLength), so 2024 is shown as "24"
        /// when this is 2.
        /// </summary>
        int YearLength = 4;
        /// <summary>
        /// The text of the last accepted keystroke from TextBoxPreviewTextInput. Numtextboxchanged
        /// puts it back in place of a box that grew too long.
        /// </summary>
        string addNewValue = "";
        /// <summary>
        /// The element that had keyboard focus when the mouse entered an arrow button. The click
        /// handlers re-highlight it, because MouseLeave may have cleared the highlight.
        /// </summary>
        IInputElement Element = null;

        public UCDateTimePicker()
        {
            InitializeComponent();

            // This must run before InitParameters, because it sets YearLength, which the first
            // year text depends on.
            this.ResetDateTimeFormat(tempbase2.Consts.Default.DateType);

            this.InitParameters();

            this.SetBackgroundInit();

            // Leaving the control clears every highlight. Until a box is highlighted again, the
            // arrow buttons step nothing unless Element is a box.
            this.MouseLeave += (s1, e1) =>
            {
                this.SetBackgroundInit();
            };
            Timer = new System.Windows.Forms.Timer();
            Timer.Interval = 50;
            Timer.Tick += new EventHandler(Timer_Tick);
            button_up.MouseEnter += ButtonMouseEnter;
            button_down.MouseEnter += ButtonMouseEnter;
        }

        /// <summary>
        /// 根据用户选择日期格式重置界面
        /// </summary>
        /// <param name="dateFormat">用户选择日期格式</param>
        void ResetDateTimeFormat(string dateFormat)
        {
            try
            {
                string separator = "-";
                int yearColumn = 0, dayColumn = 4;
                // The separator is the first character that is not a letter. If there is none,
                // FirstOrDefault gives '\0', and the method returns and keeps the layout from the
                // XAML.
                separator = dateFormat.FirstOrDefault(s => !Regex.IsMatch(s.ToString(), "[a-zA-Z]")).ToString();
                if (separator == "\0") return;
                // After splitting, the separator is reinserted at positions 1 and 3. This makes
                // each list index equal the grid column it should go in, so "dd/MM/yyyy" puts the
                // day at 0 and the year at 4. The month takes the column that is left over.
                List<string> formatList = dateFormat.Split(separator.ToArray()).ToList();
                formatList.Insert(1, separator);
                formatList.Insert(3, separator);

                // The year box is sized and YearLength is set from whether the format has four or
                // two year letters.
                if (formatList.Contains("yyyy"))
                {
                    YearLength = 4;
                    tbYear.Width = 32;
                    yearColumn = formatList.IndexOf("yyyy");
                }
                else
                {
                    YearLength = 2;
                    tbYear.Width = 17;
                    yearColumn = formatList.IndexOf("yy");
                }

                dayColumn = formatList.IndexOf("dd");

                Grid.SetColumn(tbYear, yearColumn);
                Grid.SetColumn(tbDay, dayColumn);
                // The three date parts use columns 0, 2 and 4, which add up to 6, so the month
                // gets what is left. For example, "MM/dd/yy" gives year 4 and day 2, so the month
                // goes to 0.
                Grid.SetColumn(tbMonth, 6 - yearColumn - dayColumn);
                
                tbFormat2.Text = tbFormat1.Text = separator;
            }
            catch (Exception)
            {
                // On any exception the year goes to column 0, the day to column 4 and the
                // separator to "-". The month column and YearLength keep whatever values they had.
                Grid.SetColumn(tbYear, 0);
                Grid.SetColumn(tbDay, 4);
                tbFormat2.Text = tbFormat1.Text = "-";
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            count++;
            // At 50 ms a tick, stepping starts after about half a second of holding. After that,
            // each tick steps once.
            if (count >= 10)
            {
                if (button == null) return;
                if (button == button_up)
                {
                    button_up_Click(null, null);
                }
                else
                {
                    button_down_Click(null, null);
                }
            }
        }

        /// <summary>
        /// 设置各文本框的背景为初始状态
        /// </summary>
        private void SetBackgroundInit()
        {
            try
            {
                // Only TextBox children of the grid are reset, so every field loses its SkyBlue
                // highlight.
                foreach (var child in this.grid.Children)
                {
                    if (child is System.Windows.Controls.TextBox)
                    {
                        System.Windows.Controls.TextBox tb = child as System.Windows.Controls.TextBox;
                        tb.Background = Brushes.White;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 鼠标划上按钮
        /// </summary>
        private void ButtonMouseEnter(object sender, MouseEventArgs e)
        {
            Element = Keyboard.FocusedElement;
        }
        #region 获取&设置时间

        /// <summary>
        /// 获取当前控件选择的时间
        /// </summary>
        public DateTime GetDateTime
        {
            get
            {
                // Convert.ToInt32 throws on empty or non-numeric text. The DateTime constructor
                // throws on a combination that does not exist, such as month 2, day 30. Neither
                // case is caught here.
                return new DateTime(
                    this.GetYearValue(this.tbYear.Text),
                    Convert.ToInt32(this.tbMonth.Text),
                    Convert.ToInt32(this.tbDay.Text),
                    Convert.ToInt32(this.tbHour.Text),
                    Convert.ToInt32(this.tbMinute.Text),
                    Convert.ToInt32(this.tbSecond.Text));
            }
        }

        /// <summary>
        /// 修改当前控件选择的时间
        /// </summary>
        public DateTime SetDateTime
        {
            set
            {
                // Unlike the arrow buttons, these values are not padded, so 5 past the hour is
                // shown as "5" and not "05".
                this.tbYear.Text = value.Year.ToString().Remove(0, 4 - this.YearLength);
                this.tbMonth.Text = value.Month.ToString();
                this.tbDay.Text = value.Day.ToString();
                this.tbHour.Text = value.Hour.ToString();
                this.tbMinute.Text = value.Minute.ToString();
                this.tbSecond.Text = value.Second.ToString();
                SetBackgroundInit();
            }
        }
        #endregion
        #region 控件事件
        /// <summary>
        /// TextBox获取焦点事件
        /// </summary>
        private void TextboxSelectionChanged(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.TextBox box = sender as System.Windows.Controls.TextBox;
            if (box != null)
            {
                // The box is chosen by its Name, and exactly one of the six ends up SkyBlue. A
                // sender that is not one of these named TextBoxes changes nothing.
                switch (box.Name)
                {
                    case "tbYear":
                        box.Background = Brushes.SkyBlue;
                        this.tbMonth.Background = Brushes.White;
                        this.tbDay.Background = Brushes.White;
                        this.tbHour.Background = Brushes.White;
                        this.tbMinute.Background = Brushes.White;
                        this.tbSecond.Background = Brushes.White;
                        break;
                    case "tbMonth":
                        box.Background = Brushes.SkyBlue;
                        this.tbYear.Background = Brushes.White;
                        this.tbDay.Background = Brushes.White;
                        this.tbHour.Background = Brushes.White;
                        this.tbMinute.Background = Brushes.White;
                        this.tbSecond.Background = Brushes.White;
                        break;
                    case "tbDay":
                        box.Background = Brushes.SkyBlue;
                        this.tbYear.Background = Brushes.White;
                        this.tbMonth.Background = Brushes.White;
                        this.tbHour.Background = Brushes.White;
                        this.tbMinute.Background = Brushes.White;
                        this.tbSecond.Background = Brushes.White;
                        break;
                    case "tbHour":
                        box.Background = Brushes.SkyBlue;
                        this.tbYear.Background = Brushes.White;
                        this.tbMonth.Background = Brushes.White;
                        this.tbDay.Background = Brushes.White;
                        this.tbMinute.Background = Brushes.White;
                        this.tbSecond.Background = Brushes.White;
                        break;
                    case "tbMinute":
                        box.Background = Brushes.SkyBlue;
                        this.tbYear.Background = Brushes.White;
                        this.tbMonth.Background = Brushes.White;
                        this.tbDay.Background = Brushes.White;
                        this.tbHour.Background = Brushes.White;
                        this.tbSecond.Background = Brushes.White;
                        break;
                    case "tbSecond":
                        box.Background = Brushes.SkyBlue;
                        this.tbYear.Background = Brushes.White;
                        this.tbMonth.Background = Brushes.White;
                        this.tbDay.Background = Brushes.White;
                        this.tbHour.Background = Brushes.White;
                        this.tbMinute.Background = Brushes.White;
                        break;
                }
            }
        }
        #endregion
        private void button_up_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Element goes through the highlight logic first, so the box that had focus when
                // the mouse reached the button is the one that steps.
                this.TextboxSelectionChanged(Element, null);
                if (this.tbYear.Background == Brushes.SkyBlue)
                {
                    int temp = this.GetYearValue(this.tbYear.Text);
                    temp++;
                    // The year has no upper wrap here. In two-digit mode the text "24" becomes
                    // 2024, so incrementing gives 2025 before the first digits are cut. Any
                    // exception, such as an empty box, is swallowed, and the click does nothing.
                    this.tbYear.Text = temp.ToString().Remove(0, 4 - this.YearLength);
                }
                else if (this.tbMonth.Background == Brushes.SkyBlue)
                {
                    int temp = int.Parse(this.tbMonth.Text);
                    temp++;
                    if (temp > MONTH_MAX)
                    {
                        temp = 1;
                    }
                    // Stepped values are zero-padded to two digits, so 12 wraps to "01".
                    this.tbMonth.Text = temp.ToString().PadLeft(2, '0');
                }
                else if (this.tbDay.Background == Brushes.SkyBlue)
                {
                    int temp = int.Parse(this.tbDay.Text);
                    // The day limit uses the current year, not the year in the box, so February's
                    // limit follows the current year.
                    int temDD = DateTime.DaysInMonth(DateTime.Now.Year, Convert.ToInt32(this.tbMonth.Text));
                    temp++;
                    if (temp > temDD)
                    {
                        temp = 1;
                    }
                    // For example, with month "04", "30" steps up to "01", because April has 30
                    // days.
                    this.tbDay.Text = temp.ToString().PadLeft(2, '0');
                }
                else if (this.tbHour.Background == Brushes.SkyBlue)
                {
                    int temp = int.Parse(this.tbHour.Text);
                    temp++;
                    if (temp > HOUR_MAX)
                    {
                        temp = 0;
                    }
                    this.tbHour.Text = temp.ToString().PadLeft(2, '0');
                }
                else if (this.tbMinute.Background == Brushes.SkyBlue)
                {
                    int temp = int.Parse(this.tbMinute.Text);
                    temp++;
                    if (temp > MINUTE_MAX)
                    {
                        temp = 0;
                    }
                    this.tbMinute.Text = temp.ToString().PadLeft(2, '0');
                }
                else if (this.tbSecond.Background == Brushes.SkyBlue)
                {
                    int temp = int.Parse(this.tbSecond.Text);
                    temp++;
                    if (temp > SECOND_MAX)
                    {
                        temp = 0;
                    }
                    this.tbSecond.Text = temp.ToString().PadLeft(2, '0');
                }
            }
            catch (Exception)
            {
            }
        }

        private void button_down_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.TextboxSelectionChanged(Element, null);
                if (this.tbYear.Background == Brushes.SkyBlue)
                {
                    int temp = this.GetYearValue(this.tbYear.Text);
                    temp--;
                    // Stepping down never goes below the current year. In two-digit mode the text
                    // "30" becomes 2030 before the comparison.
                    if (temp < DateTime.Now.Year)
                    {
                        temp = DateTime.Now.Year;
                    }
                    // In two-digit mode the year is cut back to its last two digits after the
                    // clamp.
                    this.tbYear.Text = temp.ToString().Remove(0, 4 - this.YearLength);
                }
                else if (this.tbMonth.Background == Brushes.SkyBlue)
                {
                    int temp = int.Parse(this.tbMonth.Text);
                    temp--;
                    // Month wraps from 1 to 12. The minimum is written as a literal here and does
                    // not use MONTH_MIN.
                    if (temp < 1)
                    {
                        temp = MONTH_MAX;
                    }
                    this.tbMonth.Text = temp.ToString().PadLeft(2, '0');
                }
                else if (this.tbDay.Background == Brushes.SkyBlue)
                {
                    int temp = int.Parse(this.tbDay.Text);
                    int temDD = DateTime.DaysInMonth(DateTime.Now.Year, Convert.ToInt32(this.tbMonth.Text));
                    temp--;
                    if (temp < 1)
                    {
                        // Stepping below 1 wraps to the last day of the month, again counted in
                        // the current year.
                        temp = temDD;
                    }
                    this.tbDay.Text = temp.ToString().PadLeft(2, '0');
                }
                else if (this.tbHour.Background == Brushes.SkyBlue)
                {
                    int temp = int.Parse(this.tbHour.Text);
                    temp--;
                    if (temp < 0)
                    {
                        temp = HOUR_MAX;
                    }
                    this.tbHour.Text = temp.ToString().PadLeft(2, '0');
                }
                else if (this.tbMinute.Background == Brushes.SkyBlue)
                {
                    int temp = int.Parse(this.tbMinute.Text);
                    temp--;
                    if (temp < 0)
                    {
                        temp = MINUTE_MAX;
                    }
                    this.tbMinute.Text = temp.ToString().PadLeft(2, '0');
                }
                else if (this.tbSecond.Background == Brushes.SkyBlue)
                {
                    int temp = int.Parse(this.tbSecond.Text);
                    temp--;
                    if (temp < 0)
                    {
                        temp = SECOND_MAX;
                    }
                    this.tbSecond.Text = temp.ToString().PadLeft(2, '0');
                }
            }
            catch (Exception)
            {
            }
        }

        private void InitParameters()
        {
            // All six boxes start at the current local time. Only the year is trimmed, and none
            // are padded.
            this.tbYear.Text = DateTime.Now.Year.ToString().Remove(0, 4 - this.YearLength);
            this.tbMonth.Text = DateTime.Now.Month.ToString();
            this.tbDay.Text = DateTime.Now.Day.ToString();
            this.tbHour.Text = DateTime.Now.Hour.ToString();
            this.tbMinute.Text = DateTime.Now.Minute.ToString();
            this.tbSecond.Text = DateTime.Now.Second.ToString();
        }

        private void Numtextboxchanged(object sender, TextChangedEventArgs e)
        {
            System.Windows.Controls.TextBox box = sender as System.Windows.Controls.TextBox;
            if (box != null)
            {
                TextChange[] change = new TextChange[e.Changes.Count];
                e.Changes.CopyTo(change, 0);
                // Only the first change in the event is looked at. Deletions, with an AddedLength
                // of 0, skip all checks.
                int offset = change[0].Offset;
                if (change[0].AddedLength > 0)
                {
                    int num;
                    // Inserted text is taken out again if the whole box text then holds a space or
                    // does not parse as an int. The caret goes back to where the insert began.
                    if (((box.Text.IndexOf(' ') != -1) || !int.TryParse(box.Text, out num)))
                    {
                        box.Text = box.Text.Remove(offset, change[0].AddedLength);
                        box.Select(offset, 0);
                    }
                    else
                    {
                        // The limit is 4 for the year box even when YearLength is 2.
                        int length = box.Name == "tbYear" ? 4 : 2;

                        if (box.Text.Length > length)
                        {
                            // A box that is too long is replaced by the last typed text. For
                            // example, typing "3" into "12" gives "123", and the box becomes "3".
                            // Setting Text raises this handler again, and the short text then
                            // passes.
                            box.Text = this.addNewValue;
                            return;
                        }
                    }
                    box.Select(box.Text.Length, 0);
                }
            }
        }

        private bool IsNumber(string str)
        {
            // The pattern is anchored only at the end, so any string that ends in a digit matches.
            // For example, "a1" gives true.
            return Regex.IsMatch(str, "[0-9]+$");

        }
        private void Button_up_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Preview events are used so the button is recorded and the timer starts when the
            // mouse goes down.
            button = sender as System.Windows.Controls.Button;
            this.Timer.Start();
        }
        private void Button_up_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.Timer.Stop();
            // Resetting the count means the next hold waits the full half second again before
            // repeating.
            count = 0;
        }
        private void Button_down_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            button = sender as System.Windows.Controls.Button;
            this.Timer.Start();
        }
        private void Button_down_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.Timer.Stop();
            count = 0;
        }

        private void TimeValueFormat(object sender, RoutedEventArgs e)
        {
            try
            {
                int temp = 0;
                System.Windows.Controls.TextBox box = sender as System.Windows.Controls.TextBox;
                // The year box is padded to YearLength. Every other box is padded to two digits,
                // so "7" becomes "07".
                int length = box.Name == "tbYear" ? this.YearLength : 2;

                if (box.Text == "")
                {
                    box.Text = "0";
                }
                if (box.Text.Length < length)
                {
                    box.Text = box.Text.PadLeft(length, '0');
                }

                if (int.TryParse(box.Text, out temp))
                {
                    if (box == tbYear)
                    {
                        temp = this.GetYearValue(box.Text);
                        if (temp > DateTime.MaxValue.Year)
                        {
                            // The maximum is written as four digits, "9999", even in two-digit
                            // mode.
                            box.Text = DateTime.MaxValue.Year.ToString();
                        }
                        // A year before the current year is raised to the current year, trimmed to
                        // YearLength.
                        if (temp < DateTime.Now.Year)
                        {
                            box.Text = DateTime.Now.Year.ToString().Remove(0, 4 - this.YearLength);
                        }
                    }
                    else if (box == tbMonth)
                    {
                        if (temp > MONTH_MAX)
                        {
                            box.Text = MONTH_MAX.ToString();
                        }
                        if (temp < 1)
                        {
                            box.Text = 1.ToString().PadLeft(2, '0');
                        }
                    }
                    else if (box == tbDay)
                    {
                        // The year text is used as it stands, so in two-digit mode "24" is checked
                        // as year 24. If DaysInMonth throws, for example on "00", the catch leaves
                        // the day as it was padded. For example, with month "02" in 2023, a day of
                        // "31" becomes "28".
                        DAY_MAX = DateTime.DaysInMonth(Convert.ToInt32(this.tbYear.Text), GetMonthValue(this.tbMonth.Text));
                        if (temp > DAY_MAX)
                        {
                            box.Text = DAY_MAX.ToString();
                        }
                        if (temp < 1)
                        {
                            box.Text = 1.ToString().PadLeft(2, '0');
                        }
                    }
                    else if (box == tbHour)
                    {
                        if (temp > HOUR_MAX)
                        {
                            box.Text = HOUR_MAX.ToString();
                        }
                        if (temp < 0)
                        {
                            // Negative values cannot reach here, because int.TryParse of padded
                            // digit-only text gives 0 or more. This branch only runs if a sign got
                            // through the input filters.
                            box.Text = 0.ToString().PadLeft(2, '0');
                        }
                    }
                    else if (box == tbMinute)
                    {
                        if (temp > MINUTE_MAX)
                        {
                            box.Text = MINUTE_MAX.ToString();
                        }
                        if (temp < 0)
                        {
                            box.Text = 0.ToString().PadLeft(2, '0');
                        }
                    }
                    else if (box == tbSecond)
                    {
                        if (temp > SECOND_MAX)
                        {
                            box.Text = SECOND_MAX.ToString();
                        }
                        if (temp < 0)
                        {
                            box.Text = 0.ToString().PadLeft(2, '0');
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private int GetMonthValue(string monthStr)
        {
            try
            {
                int month = 1;
                // The month is clamped to 1..12, so "13" gives 12 and "0" gives 1. Non-numeric
                // text gives the current month.
                if (int.TryParse(monthStr, out month))
                {
                    if (month > MONTH_MAX)
                    {
                        return MONTH_MAX;
                    }
                    else if (month < 1)
                    {
                        return 1;
                    }
                    else
                    {
                        return month;
                    }
                }
                else
                {
                    return DateTime.Now.Month;
                }
            }
            catch (Exception)
            {
                return DateTime.Now.Month;
            }
        }

        /// <summary>
        /// Returns the full year for the year text, adding the current century to a two-digit year.
        /// </summary>
        private int GetYearValue(string yearStr)
        {
            int year = Convert.ToInt32(yearStr);
            if (this.YearLength == 2 && year < 100)
            {
                // For example, in a year from 2000 to 2099, "24" becomes 2000 + 24 = 2024.
                // Convert.ToInt32 throws on empty text, and callers catch it.
                year += DateTime.Now.Year / 100 * 100;
            }
            return year;
        }

        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace always passes, so digits can be deleted.
                if (e.Key == Key.Back) return;
                // Key names such as D5 and NumPad5 end in a digit and pass. So do F1 to F12. Keys
                // such as Tab, Delete and the arrows are blocked.
                if (!System.Text.RegularExpressions.Regex.IsMatch(e.Key.ToString(), "[0-9]+$"))
                {
                    e.Handled = true;
                }
            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }

        private void TextBoxPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Text that ends in a CJK unified ideograph, for example from an input method, is
                // removed from the box if it is already there, and the input is blocked.
                if (System.Text.RegularExpressions.Regex.IsMatch(e.Text, @"[\u4e00-\u9fbb]+$"))
                {
                    System.Windows.Controls.TextBox tb = sender as System.Windows.Controls.TextBox;
                    if (tb.Text.Contains(e.Text))
                    {
                        tb.Text = tb.Text.Replace(e.Text, "");
                        tb.Select(tb.Text.Length, 0);
                    }
                    e.Handled = true;
                }
                else
                {
                    // All other text is accepted here and saved for Numtextboxchanged, which uses
                    // it if the box goes over its length.
                    this.addNewValue = e.Text;
                }
            }
            catch (Exception)
            {
                // Any exception blocks the input.
                e.Handled = true;
            }
        }
    }
}
