using System;
using REX.DBridgeContinuousGirders.Resources.Strings;

namespace REX.DBridgeContinuousGirders.Main
{
    /// <summary>
    /// Represents property validation helper.
    /// </summary>
    public static class PropertyValidation
    {
        /// <summary>
        /// Double precision value.
        /// </summary>
        private static double _doublePrecision = 0.000001d;

        /// <summary>
        /// Double non-zero value.
        /// </summary>
        private static double _doubleNonZero = 1e-100d;

        #region IDataErrorInfo Members.
        
        /// <summary>
        /// Validates given property.
        /// </summary>
        /// <param name="name">Property name.</param>
        /// <param name="value">Property value.</param>
        /// <param name="parameters">Property parameters.</param>
        /// <returns>Property validation error.</returns>
        public static string Validate(string name, object value, object[] parameters = null)
        {
            switch (name)
            {
                case "Name": return PropertyValidationHelper.ValidateName(value as string, parameters);
                case "Symbol": return PropertyValidationHelper.ValidateSymbol(value as string, parameters);
                case "Value": return PropertyValidationHelper.ValidateValue(value, parameters);
                case "Station":
                case "SkewAngle":
                case "Azimuth":
                    // These names require a boxed double; any other value type throws on the cast.
                    return PropertyValidationHelper.ValidateRange((double)value, parameters);
                case "AngleUnit":
                case "LengthUnit":
                case "DistanceUnit":
                    return PropertyValidationHelper.ValidateUnit(value as string, parameters);
                // An unknown property name yields an error text, not null, so a mistyped name
                // shows up as a validation error.
                default: return Texts.CurvedBridge_WrongProperty;
            }
        }
        #endregion.

        /// <summary>
        /// Gets double precision.
        /// </summary>
        public static double DoublePrecision => _doublePrecision;

        /// <summary>
        /// Gets double non-zero.
        /// </summary>
        public static double DoubleNonZero => _doubleNonZero;
    }
}
