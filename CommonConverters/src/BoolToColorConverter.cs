using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace CommonConverters
{
    public class BoolToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or a non-bool value is treated as false. A new brush is made on each call.
            if (value is bool b && b)
                return new SolidColorBrush(Colors.LimeGreen);
            return new SolidColorBrush(Colors.Silver);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way converter; any two-way binding that writes back fails here.
            throw new NotSupportedException();
        }
    }
}
