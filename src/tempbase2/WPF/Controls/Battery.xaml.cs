/*
 * Two WPF user controls draw a battery bar whose width is an int value from 0 to 100 times a
 * per-unit width taken from recBattery in the constructor, and whose fill colour depends on the
 * value's range. Each control's UserControl_Loaded clamps the value, writes it back and redraws.
 * Battery also calls that method from a property-changed callback, but only once the control is
 * loaded. UCBattery registers no callback, so its bar is only redrawn when its own handler runs.
 */
using System.Windows;
using System.Windows.Controls;

namespace tempbase2.WPF.Controls
{
    /// <summary>
    /// 此自定义控件使用方式: xmlns:mc="clr-namespace:tempbase2.WPF.Controls"
    /// </summary>
    public partial class Battery : UserControl
    {
        /// <summary>
        /// Width per unit of value, e.g. a designed bar width of 50 gives 0.5.
        /// </summary>
        double baseNum = 0;
        /// <summary>
        /// 传入的值
        /// </summary>
        /// <remarks>
        /// <para>20以下为红色</para>
        /// <para>20-70为黄色</para>
        /// <para>70以上为绿色</para>
        /// </remarks>
        public int BatteryValue
        {
            // The getter is private, so outside code can set the value but must read it through
            // GetValue.
            private get { return (int)GetValue(MyBattery); }
            set { SetValue(MyBattery, value); }
        }
        /// <summary>
        /// 此控件的构造函数：
        /// <para>传入的值(设置的颜色）</para>        
        /// <para>20以下为红色</para>
        /// <para>20-70为黄色</para>
        /// <para>70以上为绿色</para>       
        /// </summary> 
        public Battery()
        {
            InitializeComponent();
            // Must come after InitializeComponent, which creates recBattery.
            baseNum = recBattery.Width / 100;
        }
        /// <summary>
        /// 电量
        /// </summary>
        public static readonly DependencyProperty MyBattery =
            DependencyProperty.Register(
            "BatteryValue", typeof(int), typeof(Battery),
            new FrameworkPropertyMetadata((int)100, OnBatteryValueChanged) { BindsTwoWayByDefault = true });
        private static void OnBatteryValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var battery = (Battery)d;
            // Before loading, nothing is drawn here; the Loaded handler draws the value later.
            if (battery.IsLoaded) battery.UserControl_Loaded(battery, null);
        }
        /// <summary>
        /// Runs on Loaded and again whenever the value changes after loading, resizing and recolouring the bar.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Clamping writes through the property, so the callback runs this method again with
            // the clamped value. With two-way binding, the clamped value also goes back to the
            // bound source. For example, 150 becomes 100.
            if (BatteryValue < 0) BatteryValue = 0;
            if (BatteryValue > 100) BatteryValue = 100;
            // With 45 and a baseNum of 0.5, the bar is 22.5 wide.
            recBattery.Width = BatteryValue * baseNum;
            // From 70 upward the fill is Green. The orange range excludes 20 and 70: 20 is
            // red, 70 green.
            if (BatteryValue >= 70)
                recBattery.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Green);
            if (BatteryValue > 20 && BatteryValue < 70)
                recBattery.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.DarkOrange);
            if (BatteryValue <= 20)
                recBattery.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
        }
    }

    public partial class UCBattery : UserControl
    {
        /// <summary>
        /// Width per unit of value, derived from recBattery the same way as in Battery.
        /// </summary>
        double baseNum = 0;
        /// <summary>
        /// 传入的值
        /// </summary>
        /// <remarks>
        /// <para>20以下为红色</para>
        /// <para>20-70为黄色</para>
        /// <para>70以上为绿色</para>
        /// </remarks>
        public int Battery
        {
            private get { return (int)GetValue(MyBattery); }
            set { SetValue(MyBattery, value); }
        }
        /// <summary>
        /// 此控件的构造函数：
        /// <para>传入的值(设置的颜色）</para>        
        /// <para>20以下为红色</para>
        /// <para>20-70为黄色</para>
        /// <para>70以上为绿色</para>       
        /// </summary> 
        public UCBattery()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates recBattery.
            baseNum = recBattery.Width / 100;
        }
        /// <summary>
        /// 电量
        /// </summary>
        public static readonly DependencyProperty MyBattery =
            DependencyProperty.Register(
            "Battery", typeof(int), typeof(UCBattery),
            new FrameworkPropertyMetadata((int)100) { BindsTwoWayByDefault = true });
        /// <summary>
        /// With no change callback, this is the only place the value is applied to the bar.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The write-back does not re-enter this method, but it still reaches a two-way bound
            // source.
            if (this.Battery < 0) this.Battery = 0;
            if (this.Battery > 100) this.Battery = 100;
            recBattery.Width = this.Battery * baseNum;
            // 21 to 69 gives DarkOrange and up to 20 gives red; from 70 upward the fill is left as
            // it was.
            if (this.Battery > 20 && this.Battery < 70)
                recBattery.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.DarkOrange);
            if (this.Battery <= 20)
                recBattery.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);   
        }
    }
    
}
