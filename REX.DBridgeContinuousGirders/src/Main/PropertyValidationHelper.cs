using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using REX.DBridgeContinuousGirders.Resources.Strings;

namespace REX.DBridgeContinuousGirders.Main
{
    /// <summary>
    /// The checks behind the view models' IDataErrorInfo: each returns null when the value is
    /// valid, else the error text.
    /// </summary>
    public static class PropertyValidationHelper
    {
        public static double DoubleNonZero => PropertyValidation.DoubleNonZero;

        /// <summary>
        /// parameters: unit type, minimum, maximum, display scale, display unit, name.
        /// </summary>
        public static string ValidateRange(double value, object[] parameters)
        {
            return ValidateRange(value, Convert.ToInt32(parameters[0]), Convert.ToDouble(parameters[1]), Convert.ToDouble(parameters[2]),
                Convert.ToDouble(parameters[3]), parameters[4] as string, parameters[5] as string);
        }

        /// <summary>
        /// The value and its limits are in the same unit; the message shows them multiplied by
        /// scale, in the display unit. A limit may be infinite (no limit on that side).
        /// </summary>
        public static string ValidateRange(double value, int unitType, double min, double max, double scale, string unit, string name)
        {
            if (double.IsNaN(value))
                return Texts.CurvedBridge_ValueNotANumber;

            var precision = PropertyValidation.DoublePrecision;
            if (value >= min - precision && value <= max + precision)
                return null;

            string limits;
            if (double.IsInfinity(max))
                limits = Texts.CurvedBridge_ValueOutOfRangeMin + " " + Format(min * scale, unit);
            else if (double.IsInfinity(min))
                limits = Texts.CurvedBridge_ValueOutOfRangeMax + " " + Format(max * scale, unit);
            else
                limits = Texts.CurvedBridge_ValueOutOfRangeMinMax + " " + Format(min * scale, unit) + " - " + Format(max * scale, unit);

            return (string.IsNullOrEmpty(name) ? "" : name + ": ") + limits;
        }

        public static string ValidateInt<T>(T value, T min, T max, string name) where T : IConvertible
        {
            return ValidateRange(value.ToDouble(CultureInfo.InvariantCulture), 0, min.ToDouble(CultureInfo.InvariantCulture), max.ToDouble(CultureInfo.InvariantCulture), 1.0, string.Empty, name);
        }

        /// <summary>
        /// parameters[0]: the units that may be chosen.
        /// </summary>
        public static string ValidateUnit(string unit, object[] parameters)
        {
            var units = parameters != null && parameters.Length > 0 ? parameters[0] as IEnumerable<string> : null;
            if (string.IsNullOrEmpty(unit) || (units != null && !units.Contains(unit)))
                return Texts.CurvedBridge_WrongUnit;
            return null;
        }

        public static string ValidateName(string name, object[] parameters)
        {
            return string.IsNullOrWhiteSpace(name) ? Texts.CurvedBridge_WrongName_Empty : null;
        }

        public static string ValidateSymbol(string symbol, object[] parameters)
        {
            return string.IsNullOrWhiteSpace(symbol) ? Texts.CurvedBridge_WrongSymbol : null;
        }

        /// <summary>
        /// A number (or text that reads as one); with range parameters it must also lie in the range.
        /// </summary>
        public static string ValidateValue(object value, object[] parameters)
        {
            double number;
            if (value == null || !double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return Texts.CurvedBridge_ValueNotANumber;
            return parameters != null && parameters.Length >= 6 ? ValidateRange(number, parameters) : null;
        }

        private static string Format(double value, string unit)
        {
            return value.ToString("0.###", CultureInfo.CurrentCulture) + (string.IsNullOrEmpty(unit) ? "" : " " + unit);
        }
    }
}
