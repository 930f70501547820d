/*
 * Edits a double within a calibration range, by default -5 to 5 in steps of 0.1, through a text
 * box with add and reduce buttons. Value mirrors the box: its setter always rewrites the text, and
 * the text is parsed back into Value and clamped to the range when the mouse leaves the box or it
 * loses focus. Key, text-input and text-change handlers limit typing to digits, one decimal point
 * and a leading minus. Holding a button starts a WinForms timer that calls BtnAdd_Click or
 * BtnReduce_Click repeatedly after about half a second. UserControl_Loaded must run first, since
 * it seeds Value from CalibrationValue and creates the timer the press handlers start.
 */
using tempbase2.WPF.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;

namespace tempbase2.WPF.Controls
{
    /// <summary>
    /// UCNumericUpDown.xaml 的交互逻辑
    /// </summary>
    public partial class UCNumericUpDown : UserControl
    {


        /// <summary>
        /// Button last pressed; Timer_Tick steps up when it is btnAdd and down otherwise. Releasing
        /// stops the timer but leaves this field set.
        /// </summary>
        private System.Windows.Controls.Button button = null;

        public UCNumericUpDown()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Ticks every 50 ms while a button is held; count is the number of ticks since the press
        /// and goes back to 0 on release.
        /// </summary>
        System.Windows.Forms.Timer Timer;
        int count = 0;
        public double CalibrationValue
        {
            private get { return (double)GetValue(MyCalibrationValue); }
            set { SetValue(MyCalibrationValue, value); }
        }

        public static readonly DependencyProperty MyCalibrationValue =
            DependencyProperty.Register("CalibrationValue", typeof(double), typeof(UCNumericUpDown), new FrameworkPropertyMetadata(0D) { BindsTwoWayByDefault = true });
        /// <summary>
        /// 标定值上限
        /// </summary>
        public double CalibrationRangMaxValue = 5;
        /// <summary>
        /// 标定值下限
        /// </summary>
        public double CalibrationRangMinValue = -5;
        /// <summary>
        /// 值
        /// </summary>
        private double _value = 0;
        /// <summary>
        /// The setter rewrites the text box even when the value is unchanged, so assigning Value
        /// also replaces whatever the user typed with the formatted number.
        /// </summary>
        public double Value
        {
            get { return _value; }
            set
            {
                tbValue.Text = DataProvider.ToStringEx(value, 1);
                if (_value != value)
                    _value = value;
            }
        }
        public double CalibrationIncremnt = 0.1;

        /// <summary>
        /// 加载控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Value = CalibrationValue;
            // The timer is created here rather than in the constructor, so the press handlers rely
            // on Loaded having run before the first press.
            Timer = new System.Windows.Forms.Timer();
            Timer.Interval = 50;
            Timer.Tick += Timer_Tick;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            count++;
            // Ten ticks of 50 ms give about half a second before repeating starts; count keeps
            // rising after that, so every later tick takes one step until release.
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

        private void BtnReduce_Click(object sender, RoutedEventArgs e)
        {

            // Steps only while above the minimum, then clamps: -4.95 minus 0.1 is -5.05, which is
            // set back to -5; at -5 the click does nothing.
            if (this.Value > CalibrationRangMinValue)
            {
                this.Value -= CalibrationIncremnt;
                if (this.Value < CalibrationRangMinValue) this.Value = CalibrationRangMinValue;
                this.tbValue.Text = DataProvider.ToStringEx(Value, 1);
            }
        }

        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
            // Mirror of BtnReduce_Click: 4.95 plus 0.1 is 5.05, which is clamped to 5; at 5 the
            // click does nothing.
            if ((this.Value < CalibrationRangMaxValue))
            {
                this.Value += CalibrationIncremnt;
                if (this.Value > CalibrationRangMaxValue) this.Value = CalibrationRangMaxValue;
                this.tbValue.Text = DataProvider.ToStringEx(Value, 1);
            }
        }

        private void TbValue_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                TextBox senderText = sender as TextBox;
                if (senderText != null)
                {
                    // Only the first change is inspected; its Offset and AddedLength locate the
                    // inserted characters.
                    System.Windows.Controls.TextChange[] arr = new System.Windows.Controls.TextChange[e.Changes.Count];
                    e.Changes.CopyTo(arr, 0);
                    int offset = arr[0].Offset;
                    if (arr[0].AddedLength > 0)
                    {
                        // After an insertion, a space or minus anywhere in the text makes the
                        // inserted characters come out again, unless the text starts with '-':
                        // typing '-' after '12' gives '12-', whose minus is at index 2, so the
                        // text returns to '12'.
                        if (senderText.Text.IndexOfAny(new char[] { ' ', '-' }) != -1)
                        {
                            if (senderText.Text.IndexOf('-') != 0)
                                senderText.Text = senderText.Text.Remove(offset, arr[0].AddedLength);
                        }
                        // A bare decimal point gets a leading zero: '.' becomes '0.' and '-.'
                        // becomes '-0.'.
                        if (senderText.Text == ".")
                            senderText.Text = "0.";
                        if (senderText.Text == "-.")
                            senderText.Text = "-0.";



                    }
                }
                // Runs after every change, deletions included, so the caret is moved to the end of
                // the text.
                senderText.Select(senderText.Text.Length, 0);
            }
            catch (Exception)
            {
                // On any failure Value becomes 0, and its setter replaces the box content.
                Value = 0;
            }




        }
        private void TbValue_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Input whose last character is a CJK ideograph in U+4E00 to U+9FBB is rejected,
                // and if that same text already sits in the box it is stripped out.
                if (System.Text.RegularExpressions.Regex.IsMatch(e.Text, "[\\u4e00-\\u9fbb]+$"))
                {
                    TextBox senderText = sender as TextBox;
                    if (senderText.Text.Contains(e.Text))
                    {
                        senderText.Text = senderText.Text.Replace(e.Text, "");
                        senderText.Select(senderText.Text.Length, 0);
                    }
                    e.Handled = true;
                }
            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 判断按下的是否为数字键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbValue_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Back) return; // 退格
                TextBox senderText = sender as TextBox;
                // Digit keys pass because their Key names (D0 to D9, NumPad0 to NumPad9) end in a
                // digit; every other key except minus and the decimal point keys is blocked.
                if (e.Key != Key.Subtract && e.Key != Key.OemMinus && e.Key != Key.Decimal && e.Key != Key.OemPeriod)
                {
                    if (!System.Text.RegularExpressions.Regex.IsMatch(e.Key.ToString(), "[0-9]+$"))
                    {
                        e.Handled = true;
                        return;
                    }

                }
                else
                {
                    // Allows one decimal point at most: the key is blocked once the text already
                    // contains '.'.
                    if (e.Key == Key.Decimal || e.Key == Key.OemPeriod)
                    {
                        if (senderText.Text.Contains("."))
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    else
                    {
                        // A minus key passes only when the whole text is selected, which an empty
                        // box also satisfies (0 of 0), so a minus can start or replace the number
                        // but cannot be inserted into it.
                        if (senderText.SelectionLength != senderText.Text.Length)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
            }
            catch (Exception)
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// 增加值按下鼠标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdd_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Preview events reach this handler before the button handles the press itself; the
            // sender fixes the repeat direction.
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
            // Stopping the timer and zeroing count makes the next hold wait the full ten ticks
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

        private void TbValue_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Text that is not a number counts as zero; otherwise the typed number is clamped to the calibration
            // range before it becomes Value.
            double parsed;
            if (!double.TryParse(tbValue.Text, out parsed)) Value = 0;
            else
            {
                if (System.Convert.ToDouble(tbValue.Text) > CalibrationRangMaxValue)
                {
                    tbValue.Text = CalibrationRangMaxValue.ToString();
                }
                if (System.Convert.ToDouble(tbValue.Text) < CalibrationRangMinValue)
                {
                    tbValue.Text = CalibrationRangMinValue.ToString();
                }
                Value = System.Convert.ToDouble(tbValue.Text);
            }
        }

        private void TbValue_LostFocus(object sender, RoutedEventArgs e)
        {

            // Same parse-and-clamp as TbValue_MouseLeave, run when the box loses focus: '-' alone
            // does not parse and gives 0, while '-8' with a minimum of -5 becomes '-5'.
            double parsed;
            if (!double.TryParse(tbValue.Text, out parsed)) Value = 0;
            else {
                if (System.Convert.ToDouble(tbValue.Text) > CalibrationRangMaxValue)
                {
                    tbValue.Text = CalibrationRangMaxValue.ToString();
                }
                if (System.Convert.ToDouble(tbValue.Text) < CalibrationRangMinValue)
                {
                    tbValue.Text = CalibrationRangMinValue.ToString();
                }
                Value = System.Convert.ToDouble(tbValue.Text);
            }
        }
    }
}
