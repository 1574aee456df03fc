using System;
using System.Globalization;
using System.Windows.Data;

namespace 我的记事本
{
    /// <summary>
    /// Binds a radio button to 顿号: the button whose ConverterParameter equals the value is checked,
    /// and checking a button sets the value to its parameter.
    /// </summary>
    public class Cls顿号转换 : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToString() == parameter.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (bool)value ? int.Parse(parameter.ToString()) : Binding.DoNothing;
        }
    }
}
