/*
 * Builds a time of day from three combo boxes: hours 0 to MaxHour, minutes 0 to 59 and seconds in
 * steps of 10. When a selection changes, ComBoxSelectionChanged combines the picks with today's
 * date, writes the result to the two-way DateTimeValue dependency property and raises
 * DateTimeChanged. The hour list is rebuilt each time it opens, so a MaxHour set after
 * construction takes effect, and the index selected before opening is restored if the list closes
 * with nothing selected. Intermediate results go to a static property that all instances share.
 */
using tempbase2.Consts;
using static tempbase2.WPF.Data.ComBoxItemSource;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace tempbase2.WPF.Controls
{
    /// <summary>
    /// UCHourDateTimePicker.xaml 的交互逻辑
    /// </summary>
    public partial class UCHourDateTimePicker : UserControl
    {


        private int lastSelectedIndex = 0;

        public event Action<DateTime> DateTimeChanged;

        public UCHourDateTimePicker()
        {
            InitializeComponent();
            // MaxHour is inclusive, so the default 23 gives 24 items, 0 to 23; a MaxHour applied
            // after the constructor only appears once CmbHour_DropDownOpened rebuilds the list.
            for (int i = 0; i <= MaxHour; i++)
            {
                comboxItemsHours.Add(new ComboxItem() { ID = i, Name = i.ToString() });
            }

            for (int i = 0; i < 60; i++)
            {
                comboxItemsMinutes.Add(new ComboxItem() { ID = i, Name = i.ToString() });
            }

            // Six items: 0, 10, 20, 30, 40 and 50.
            for (int i = 0; i <= 50; i += 10)
            {
                comboxItemsSeconds.Add(new ComboxItem() { ID = i, Name = i.ToString() });
            }
            this.cmbHour.ItemsSource = comboxItemsHours;
            this.cmbMinute.ItemsSource = comboxItemsMinutes;
            this.cmbSecond.ItemsSource = comboxItemsSeconds;
            this.cmbHour.DropDownOpened += new EventHandler(CmbHour_DropDownOpened);
            this.cmbHour.DropDownClosed += new EventHandler(CmbHour_DropDownClosed);
        }
        private void CmbHour_DropDownClosed(object sender, EventArgs e)
        {
            // A replaced ItemsSource can leave the box with no selection (index -1); the index
            // saved on opening is then put back.
            if (cmbHour.SelectedIndex < 0)
            {
                cmbHour.SelectedIndex = lastSelectedIndex;
            }
        }

        private void CmbHour_DropDownOpened(object sender, EventArgs e)
        {
            lastSelectedIndex = cmbHour.SelectedIndex;
            // A new list object rather than a cleared one, so the combo box receives a different
            // ItemsSource built from the current MaxHour.
            comboxItemsHours = new List<ComboxItem>();
            for (int i = 0; i <= MaxHour; i++)
            {
                comboxItemsHours.Add(new ComboxItem() { ID = i, Name = i.ToString() });
            }
            this.cmbHour.ItemsSource = comboxItemsHours;

            // Convert.ToInt32 turns a null SelectedValue into 0, so an unselected box counts as 0
            // here.
            int hour = Convert.ToInt32(this.cmbHour.SelectedValue);
            int minute = Convert.ToInt32(this.cmbMinute.SelectedValue);
            int second = Convert.ToInt32(this.cmbSecond.SelectedValue);
            DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, second);
        }

        public int Seconds
        {
            get
            {
                // Recomposes the time, overwriting the shared DateTime as a side effect, then
                // counts seconds since midnight: 01:02:30 gives 3600 + 120 + 30 = 3750.
                int hour = Convert.ToInt32(this.cmbHour.SelectedValue);
                int minute = Convert.ToInt32(this.cmbMinute.SelectedValue);
                int second = Convert.ToInt32(this.cmbSecond.SelectedValue);
                DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, second);
                return DateTime.Hour * 3600 + DateTime.Minute * 60 + DateTime.Second;
            }
        }

        /// <summary>
        /// Static, so every instance reads and writes the same value and the last writer wins.
        /// </summary>
        private static DateTime DateTime { get; set; }

        public DateTime DateTimeValue
        {
            private get { return (DateTime)GetValue(MyDateTimeValue); }
            set { SetValue(MyDateTimeValue, value); }
        }

        public DateTime SetDateTime
        {
            set
            {
                // Works by text rather than by index and writes unpadded numbers; a second such as
                // 15 has no item among the 10-second steps.
                cmbHour.Text = value.Hour.ToString();
                cmbMinute.Text = value.Minute.ToString();
                cmbSecond.Text = value.Second.ToString();
            }
        }


        public static readonly DependencyProperty MyDateTimeValue =
            DependencyProperty.Register("DateTimeValue", typeof(DateTime), typeof(UCHourDateTimePicker), new FrameworkPropertyMetadata(Default.ZeroDateTime2) { BindsTwoWayByDefault = true });

        public int MaxHour
        {
            private get { return (int)GetValue(MyHourValue); }
            set { SetValue(MyHourValue, value); }
        }

        public static readonly DependencyProperty MyHourValue =
            DependencyProperty.Register("MaxHour", typeof(int), typeof(UCHourDateTimePicker), new FrameworkPropertyMetadata(23) { BindsTwoWayByDefault = true });

        List<ComboxItem> comboxItemsHours = new List<ComboxItem>();

        List<ComboxItem> comboxItemsMinutes = new List<ComboxItem>();

        List<ComboxItem> comboxItemsSeconds = new List<ComboxItem>();

        /// <summary>
        /// 加载控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                cmbHour.SelectedValue = DateTimeValue.Hour.ToString();
                cmbMinute.SelectedValue = DateTimeValue.Minute.ToString();
                cmbSecond.SelectedValue = DateTimeValue.Second.ToString();
            }
            catch (Exception)
            {
            }
        }




        private void ComBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // A box with no selection falls back to that part of the current DateTimeValue.
                int hour = Convert.ToInt32(this.cmbHour.SelectedValue ?? DateTimeValue.Hour);
                int minute = Convert.ToInt32(this.cmbMinute.SelectedValue ?? DateTimeValue.Minute);
                int second = Convert.ToInt32(this.cmbSecond.SelectedValue ?? DateTimeValue.Second);
                // An hour above 23, possible when MaxHour is raised, makes the DateTime
                // constructor throw; the catch then shows the message, and neither DateTimeValue
                // nor DateTimeChanged is touched.
                DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, second);
                DateTimeValue = DateTime;
                DateTimeChanged?.Invoke(DateTime);
            }
            catch (Exception ex)
            {
                tempbase2.Utils.Message.ShowError(ex.Message);
            }
        }
    }
}
