using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace CommonConverters
{
    /// <summary>
    /// Converter for conversion bool value into Visibility enum
    /// </summary>
    public class BoolToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Overridden Instance to use as StaticResource in WPF without creating extra instance
        /// </summary>
        public static readonly BoolToVisibilityConverter Instance = new BoolToVisibilityConverter();

        /// <summary>
        /// If value == true return Visibility.Visible otherwise return Visibility.Collapsed
        /// </summary>
        /// <param name="value">Object value "true" to convert into Visibility enum</param>
        /// <param name="targetType">Target type for conversion</param>
        /// <param name="parameter">Additional convert parameter</param>
        /// <param name="culture">Current culture information</param>
        /// <returns>Visibility enum value</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Starts visible so that null or any type other than bool or string shows the element.
            object output = Visibility.Visible;
            if (value is bool)
                output = (bool)value ? Visibility.Visible : Visibility.Collapsed;
            else if (value is string)
            {
                bool convertedValue;
                // A string is parsed case-insensitively as "true" or "false"; any other text
                // counts as false and collapses the element.
                if (bool.TryParse((string)value, out convertedValue))
                    output = convertedValue ? Visibility.Visible : Visibility.Collapsed;
                else
                    output = Visibility.Collapsed;
            }
            return output;
        }

        /// <summary>
        /// Convert Visibility enum to bool value
        /// </summary>
        /// <param name="value">Visibility enum value for convert</param>
        /// <param name="targetType">Target type - should be boolean</param>
        /// <param name="parameter">Additional convert parameter</param>
        /// <param name="culture">Current culture information</param>
        /// <returns>If value == Visibility.Visible return true otherwise false</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Starts true so that any input that is not a Visibility maps back to true.
            object output = true;
            // Both Hidden and Collapsed convert back to false.
            if (value is Visibility)
                output = (Visibility)value == Visibility.Visible;

            return output;
        }
    }
}
