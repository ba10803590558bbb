using System;
using System.Globalization;
using System.Windows.Data;

namespace REX.DBridgeContinuousGirders.Main
{
    /// <summary>
    /// true gives full opacity, false the shared Opaque value.
    /// </summary>
    public class BoolToOpacityConverter : IValueConverter
    {
        /// <summary>
        /// This is static, so a change affects every instance and all conversions made afterwards.
        /// </summary>
        public static double Opaque { get; set; } = 0.5;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null and non-bool values give Opaque.
            return value is bool && (bool)value ? 1.0 : Opaque;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only 1.0 or more maps back to true; any lower opacity reads as false.
            return value is double && (double)value >= 1.0;
        }
    }
}
