using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace CommonConverters
{
    /// <summary>
    /// Converter for bool value negation into Visibility enum
    /// </summary>
    public class BoolNegationToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Overridden Instance to use as StaticResource in WPF without creating extra instance
        /// </summary>
        public static readonly BoolNegationToVisibilityConverter Instance = new BoolNegationToVisibilityConverter();

        /// <summary>
        /// If value == true return Visibility.Collapsed otherwise return Visibility.Visible
        /// </summary>
        /// <param name="value">Object value "true" to convert into Visibility enum</param>
        /// <param name="targetType">Target type for conversion</param>
        /// <param name="parameter">Additional convert parameter</param>
        /// <param name="culture">Current culture information</param>
        /// <returns>Visibility enum value</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Starts collapsed so that null or any type other than bool or string hides the
            // element.
            object output = Visibility.Collapsed;
            if (value is bool)
                output = (bool)value ? Visibility.Collapsed : Visibility.Visible;
            else if (value is string)
            {
                bool convertedValue;
                // A string is parsed case-insensitively as "true" or "false"; any other text
                // counts as false and leaves the element visible.
                if (bool.TryParse((string)value, out convertedValue))
                    output = convertedValue ? Visibility.Collapsed : Visibility.Visible;
                else
                    output = Visibility.Visible;
            }
            return output;
        }

        /// <summary>
        /// Convert back Visibility enum to bool value
        /// </summary>
        /// <param name="value">Visibility enum value for conversion</param>
        /// <param name="targetType">Target bool type</param>
        /// <param name="parameter">Additional convert parameter</param>
        /// <param name="culture">Current culture information</param>
        /// <returns>If value == Visibility.Collapsed return true otherwise false</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Starts true so that any input that is not a Visibility maps back to true.
            object output = true;
            // Hidden is not Collapsed here, so Hidden converts back to false.
            if (value is Visibility)
                output = (Visibility)value == Visibility.Collapsed;
            return output;
        }
    }
}
