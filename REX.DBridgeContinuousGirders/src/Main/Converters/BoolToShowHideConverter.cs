using System;
using System.Globalization;
using System.Windows.Data;
using REX.DBridgeContinuousGirders.Resources.Strings;

namespace REX.DBridgeContinuousGirders.Main
{
    /// <summary>
    /// Shows a bool setting as the words Show and Hide.
    /// </summary>
    public class BoolToShowHideConverter : IValueConverter
    {
        public static BoolToShowHideConverter Instance { get; } = new BoolToShowHideConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything other than a boxed true, null included, shows as Hide.
            return value is bool && (bool)value ? Texts.CurvedBridge_Options_Show : Texts.CurvedBridge_Options_Hide;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Compared with the current Show text, so only that exact string maps back to true.
            return value as string == Texts.CurvedBridge_Options_Show;
        }
    }
}
