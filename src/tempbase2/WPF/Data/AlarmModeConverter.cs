/*
 * Two value converters compare a bound List<int> of alarm control numbers with the number in the
 * converter parameter. One returns a Visibility and the other a bool that also depends on the
 * device's current alarm mode. Any exception yields Collapsed or false, and neither converts back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;

namespace tempbase2.WPF.Data
{
    public class AlarmModeVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // A value that is not a List<int> throws here and falls to the catch, giving
                // Collapsed.
                List<int> lstAlarmControl = (List<int>)value;
                // A string parameter such as "2" becomes 2; a null parameter becomes 0.
                int alarmControlNum = System.Convert.ToInt32(parameter);

                if (lstAlarmControl == null || alarmControlNum < 0)
                {
                    return System.Windows.Visibility.Collapsed;
                }

                // For a list {0, 2}, parameter 2 gives Visible and parameter 1 gives Collapsed.
                if (lstAlarmControl.Exists(s => s == alarmControlNum))
                {
                    return System.Windows.Visibility.Visible;
                }
                else
                {
                    return System.Windows.Visibility.Collapsed;
                }
            }
            catch (Exception)
            {
                return System.Windows.Visibility.Collapsed;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way bindings are supported.
            throw new NotImplementedException();
        }
    }

    public class AlarmModeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // A null list is not checked here; Exists then throws, and the catch returns
                // false.
                List<int> lstAlarmControl = (List<int>)value;
                int alarmControlNum = System.Convert.ToInt32(parameter);

                int alarmMode = UI.Setting.USB.UCSetting.DeviceInfo.AlarmMode;

                if (lstAlarmControl.Exists(s => s == alarmControlNum))
                {
                    // With the number listed, 0 needs mode 0, 1 needs mode 1, and any other number
                    // needs mode 1 or 2. For example, parameter 3 with mode 2 gives true.
                    if (alarmControlNum == 0)
                    {
                        return alarmMode == 0;
                    }

                    if (alarmControlNum == 1)
                    {
                        return alarmMode == 1;
                    }

                    return alarmMode == 1 || alarmMode == 2;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
