/*
 * Edits a time of day as two-digit hour and minute text boxes with add and reduce buttons. The box
 * with a SkyBlue background is the one the buttons change. Selecting text in a box paints it blue
 * and the other white, while leaving the control or setting Value paints them white; after that
 * the buttons act on minutes and mark that box blue. Hours wrap between 0 and 23 and minutes
 * between 0 and 59 without carrying into the hour. Typing is held to digits, clamped to each
 * field's range and to two characters, and holding a button repeats its step. Seconds reads the
 * boxes back as seconds since midnight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Text.RegularExpressions;

namespace tempbase2.WPF.Controls
{
    /// <summary>
    /// UCTimeNumericUpDown.xaml 的交互逻辑
    /// </summary>
    public partial class UCTimeNumericUpDown : UserControl
    {



        /// <summary>
        /// Button last pressed, used by Timer_Tick to choose between stepping up and down.
        /// </summary>
        private System.Windows.Controls.Button button = null;

        public UCTimeNumericUpDown()
        {
            InitializeComponent();
            // Both boxes start at '00' and white, so with nothing selected the first button press
            // acts on minutes.
            tbHour.Text = "00";
            tbMinute.Text = "00";
            SetBackgroundInit();
            // The timer is created in the constructor, so the press handlers can start it as soon
            // as the control exists.
            Timer = new System.Windows.Forms.Timer();
            Timer.Interval = 50;
            Timer.Tick += Timer_Tick;
            // Leaving the control clears the highlight, so the next button press goes back to
            // minutes.
            MouseLeave += (s1, e1) => SetBackgroundInit();
        }
        System.Windows.Forms.Timer Timer;
        int count = 0;

        /// <summary>
        /// 值
        /// </summary>
        public int Seconds
        {
            get
            {
                // Hours times 3600 plus minutes times 60: '02' and '30' give 7200 + 1800 = 9000.
                // Convert.ToInt32 throws on empty text; TbLostFocus and TbMouseLeave put '00' back
                // into an emptied box.
                return Convert.ToInt32(this.tbHour.Text) * 3600 + Convert.ToInt32(this.tbMinute.Text) * 60;
            }
        }
        /// <summary>
        /// Last text typed into either box, or the minute text at load; TbTextChanged falls back to
        /// it when an entry grows past two characters.
        /// </summary>
        string addNewValue = "";
        public int Value
        {
            set
            {
                // Splits the value at 360 per hour and 6 per minute: 750 gives 750 / 360 = 2
                // hours, shown as '02', and (750 % 360) / 6 = 30 / 6 = 5 minutes, shown as '05'.
                this.tbHour.Text = Convert.ToString(value / 360).PadLeft(2, '0');
                this.tbMinute.Text = Convert.ToString((value % 360) / 6).PadLeft(2, '0');
                // Both boxes turn white, so the buttons go back to acting on minutes.
                SolidColorBrush brush = Brushes.White;
                this.tbMinute.Background = this.tbHour.Background = brush;
            }
        }

        /// <summary>
        /// 加载控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            addNewValue = this.tbMinute.Text;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            count++;
            if (count >= 10)
            {
                if (button == null) return;
                if (button == btnAdd)
                {
                    BtnAdd_Click(null, null);
                }
                else
                {
                    BtnReduce_Click(null, null);
                }

            }
        }

        /// <summary>
        /// 设置日志时间控件的背景色
        /// </summary>
        private void SetBackgroundInit()
        {
            try
            {
                // Paints every TextBox among the grid's children white; any exception is ignored.
                foreach (UIElement item in grid.Children)
                {
                    if (item is TextBox)
                    {
                        TextBox text = item as TextBox;
                        text.Background = System.Windows.Media.Brushes.White;
                    }
                }
            }
            catch (Exception)
            {
            }

        }
        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {

            // Reference comparison with the Brushes.SkyBlue object that TbSelectionChanged and the
            // buttons assign; a blue background set any other way would not count as the hour
            // being active.
            if (tbHour.Background == System.Windows.Media.Brushes.SkyBlue)
            {
                // int.Parse throws on an empty box, and this method does not catch it.
                int hour = int.Parse(this.tbHour.Text);

                hour++;
                // 23 wraps to 0; minutes are left unchanged.
                if (hour > 23)
                {
                    hour = 0;
                }
                this.tbHour.Text = hour.ToString().PadLeft(2, '0');
            }
            else
            {
                // Any state other than an active hour box steps the minute box and marks it
                // active, so minutes are the default target.
                this.tbMinute.Background = System.Windows.Media.Brushes.SkyBlue;
                int minute = int.Parse(this.tbMinute.Text);
                minute++;
                // 59 wraps to 0 without changing the hour.
                if (minute > 59)
                {
                    minute = 0;
                }
                this.tbMinute.Text = minute.ToString().PadLeft(2, '0');
            }

        }

        private void BtnReduce_Click(object sender, RoutedEventArgs e)
        {
            if (tbHour.Background == System.Windows.Media.Brushes.SkyBlue)
            {
                int hour = int.Parse(this.tbHour.Text);
                hour--;
                // 0 wraps to 23.
                if (hour < 0)
                {
                    hour = 23;
                }
                this.tbHour.Text = hour.ToString().PadLeft(2, '0');
            }
            else
            {
                this.tbMinute.Background = System.Windows.Media.Brushes.SkyBlue;
                int minute = int.Parse(this.tbMinute.Text);
                minute--;
                // 0 wraps to 59 without changing the hour.
                if (minute < 0)
                {
                    minute = 59;
                }
                this.tbMinute.Text = minute.ToString().PadLeft(2, '0');

            }
        }

        private void TbKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Back) return; // 退格
                // Backspace passes, as do keys whose name ends in a digit, such as D0 to D9 and
                // NumPad0 to NumPad9; minus and decimal point keys are blocked.
                if (!System.Text.RegularExpressions.Regex.IsMatch(e.Key.ToString(), "[0-9]+$"))
                {
                    e.Handled = true;
                    return;
                }

            }
            catch (System.Exception)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 文本输入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Input whose last character is a CJK ideograph in U+4E00 to U+9FBB is rejected,
                // and it is stripped from the box if already there.
                if (System.Text.RegularExpressions.Regex.IsMatch(e.Text, "[\\u4e00-\\u9fbb]+$"))
                {
                    TextBox senderText = sender as TextBox;
                    if (senderText.Text.Contains(e.Text))
                    {
                        senderText.Text = senderText.Text.Replace(e.Text, "");
                        senderText.Select(senderText.Text.Length, 0);
                    }
                    e.Handled = true;
                    return;
                }
                // Remembers the text just typed, so TbTextChanged can restart the box from it.
                addNewValue = e.Text;
            }
            catch (System.Exception)
            {
                e.Handled = true;
            }
        }
        private void TbTextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            TextBox senderText = sender as TextBox;
            if (senderText != null)
            {
                System.Windows.Controls.TextChange[] arr = new System.Windows.Controls.TextChange[e.Changes.Count];
                e.Changes.CopyTo(arr, 0);
                // Only the first change is checked; its Offset and AddedLength mark the inserted
                // characters.
                int offset = arr[0].Offset;
                if (arr[0].AddedLength > 0)
                {
                    int testText = 0;
                    // An insertion that leaves a space or text that does not parse as an integer
                    // is removed again, and the caret returns to the insertion point.
                    if (senderText.Text.IndexOf(' ') != -1 || !int.TryParse(senderText.Text, out testText))
                    {
                        senderText.Text = senderText.Text.Remove(offset, arr[0].AddedLength);
                        senderText.Select(offset, 0);
                    }
                    else
                    {
                        // A third character replaces the whole entry with the newly typed text:
                        // typing '5' after '12' gives '125', which becomes '5'. Assigning Text
                        // raises this handler again for the new text.
                        if (senderText.Text.Length > 2)
                        {
                            senderText.Text = addNewValue;
                            return;
                        }
                        int value = Convert.ToInt32(senderText.Text);
                        // Hours above 23 become '23' and minutes above 59 become '59', and values
                        // below 0 become '0'. The clamped text is not zero-padded: typing '7'
                        // after '9' in the minute box gives '97', then '59'.
                        if (senderText == tbHour)
                        {
                            if (value > 23) senderText.Text = "23";
                            if (value < 0) senderText.Text = "0";
                        }
                        if (senderText == tbMinute)
                        {
                            if (value > 59) senderText.Text = "59";
                            if (value < 0) senderText.Text = "0";
                        }
                    }
                    senderText.Select(senderText.Text.Length, 0);
                }
            }
        }

        private void TbSelectionChanged(object sender, RoutedEventArgs e)
        {
            TextBox senderText = sender as TextBox;
            if (senderText != null)
            {
                // Matches on element names, so the boxes must keep the names tbHour and tbMinute
                // for the highlight to move.
                switch (senderText.Name)
                {
                    case "tbHour":
                        senderText.Background = System.Windows.Media.Brushes.SkyBlue;
                        this.tbMinute.Background = System.Windows.Media.Brushes.White;
                        break;
                    case "tbMinute":
                        senderText.Background = System.Windows.Media.Brushes.SkyBlue;
                        this.tbHour.Background = System.Windows.Media.Brushes.White;
                        break;

                }
            }
        }




        /// <summary>
        /// 增加值按下鼠标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdd_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            button = sender as System.Windows.Controls.Button;
            Timer.Start();

        }

        /// <summary>
        /// 增加值放开鼠标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdd_PreviewMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Stopping the timer and resetting count makes the next hold wait the full ten ticks
            // again.
            Timer.Stop();
            count = 0;
        }
        /// <summary>
        /// 减少值按下鼠标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnReduce_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            button = sender as System.Windows.Controls.Button;
            Timer.Start();
        }
        /// <summary>
        /// 减少值放开鼠标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnReduce_PreviewMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Timer.Stop();
            count = 0;
        }

        private void TbLostFocus(object sender, RoutedEventArgs e)
        {
            TextBox senderText = sender as TextBox;
            if (senderText != null)
            {
                // An emptied box gets '00' back when it loses focus, so Seconds and the button
                // steps can parse it.
                if (senderText.Text == "") senderText.Text = "00";
            }
        }
        private void TbMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            TextBox senderText = sender as TextBox;
            if (senderText != null)
            {
                // Same refill when the mouse leaves the box.
                if (senderText.Text == "") senderText.Text = "00";
            }
        }
    }
}
