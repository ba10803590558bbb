using System;
using System.Collections.Generic;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Utilities;

namespace REX.Bridges.Common.Bridge.Validation
{
    /// <summary>
    /// Validates one element: runs the validation functions added to it, and offers the
    /// comparisons the elements use in them. Each failed check adds one message and counts 1.
    /// </summary>
    public class BElementValidator2
    {
        private readonly BElement _Element;

        private readonly List<BElementValidationFunctionDelegate> _ValidationFunctions = new List<BElementValidationFunctionDelegate>();

        public BElementValidator2(BElement element)
        {
            if (element == null) BException.ThrowArgumentNullException(BException.ArgumentName.Element);
            _Element = element;
        }

        /// <summary>
        /// When set, every comparison fails, so that each message can be seen (a test switch).
        /// </summary>
        public static bool FailAllValidations { get; set; }

        public BElement Element
        {
            get { return _Element; }
        }

        public void AddValidationFunction(BElementValidationFunctionDelegate validationFunction)
        {
            if (validationFunction != null)
            {
                _ValidationFunctions.Add(validationFunction);
            }
        }

        /// <summary>
        /// Runs every validation function and returns the number of errors they found.
        /// </summary>
        public int Validate(BElementMessages messages)
        {
            int errors = 0;
            foreach (var validationFunction in _ValidationFunctions)
            {
                errors += validationFunction(_Element, messages);
            }
            return errors;
        }

        #region Texts

        public static string GetDisplayFormattedNameStringFor(IBParameter parameter)
        {
            return parameter == null ? string.Empty : parameter.Text;
        }

        public static string GetDisplayFormattedStringFor(double value, BType<IBUnit> unitType, BExtension extension)
        {
            if (extension == null || extension.UnitsBridge == null)
            {
                return value.ToString();
            }
            return extension.UnitsBridge.Format(value, unitType, true);
        }

        private static string GetComparisonText(BParameterComparisonType comparisonType)
        {
            switch (comparisonType)
            {
                case BParameterComparisonType.Equal: return Resources.Strings.Validation.SHOULD_BE_EQUAL_TO;
                case BParameterComparisonType.NotEqual: return Resources.Strings.Validation.SHOULD_BE_DIFFERENT_FROM;
                case BParameterComparisonType.LessThan: return Resources.Strings.Validation.SHOULD_BE_LESS_THAN;
                case BParameterComparisonType.LessThanOrEqual: return Resources.Strings.Validation.SHOULD_BE_LESS_THAN_OR_EQUAL;
                case BParameterComparisonType.GreaterThan: return Resources.Strings.Validation.SHOULD_BE_GREATER_THAN;
                default: return Resources.Strings.Validation.SHOULD_BE_GREATER_THAN_OR_EQAL;
            }
        }

        #endregion

        #region Comparisons

        /// <summary>
        /// Checks "parameter (comparisonType) value"; on failure adds a message to the element.
        /// </summary>
        /// <returns>1 when the check fails, else 0.</returns>
        public static int Compare(BElement element, IBParameter parameter, double value, BParameterComparisonType comparisonType,
            string parameterText, string valueText, string unitText, string details, BElementMessages messages)
        {
            if (valueText == null)
            {
                valueText = GetDisplayFormattedStringFor(value, parameter.UnitType, element.Extension);
            }
            return CompareCore(element, parameter, parameter.Value, value, comparisonType, parameterText, valueText, unitText, details, messages);
        }

        /// <summary>
        /// Checks "parameter (comparisonType) other parameter"; on failure adds a message to the element.
        /// </summary>
        /// <returns>1 when the check fails, else 0.</returns>
        public static int Compare(BElement element, IBParameter parameter, IBParameter valueParameter, BParameterComparisonType comparisonType,
            string parameterText, string valueText, string unitText, string details, BElementMessages messages)
        {
            if (valueText == null)
            {
                valueText = GetDisplayFormattedNameStringFor(valueParameter) + " (" + valueParameter.DisplayFormattedValue + ")";
            }
            return CompareCore(element, parameter, parameter.Value, valueParameter.Value, comparisonType, parameterText, valueText, unitText, details, messages);
        }

        /// <summary>
        /// Checks "value (comparisonType) other" for two computed values, reported on the parameter;
        /// the values are shown in the given unit unless texts are given.
        /// </summary>
        /// <returns>1 when the check fails, else 0.</returns>
        public static int Compare(BElement element, IBParameter parameter, double value, double other, BParameterComparisonType comparisonType,
            string valueText, string otherText, Type unitType, string unitText, string details, BElementMessages messages)
        {
            BType<IBUnit> unit = unitType == null ? parameter.UnitType : new BType<IBUnit>(unitType);
            if (valueText == null)
            {
                valueText = GetDisplayFormattedStringFor(value, unit, element.Extension);
            }
            if (otherText == null)
            {
                otherText = GetDisplayFormattedStringFor(other, unit, element.Extension);
            }
            return CompareCore(element, parameter, value, other, comparisonType, valueText, otherText, unitText, details, messages);
        }

        /// <summary>
        /// Checks minimum &lt;= value &lt;= maximum for the value of a parameter.
        /// </summary>
        /// <returns>1 when the check fails, else 0.</returns>
        public static int Between(BElement element, IBParameter parameter, double value, double minimum, double maximum,
            string parameterText, string minimumText, string maximumText, string details, BType<IBUnit> unitType, BElementMessages messages)
        {
            if (!FailAllValidations && Compare(value, minimum, unitType) >= 0 && Compare(value, maximum, unitType) <= 0)
            {
                return 0;
            }
            var extension = element.Extension;
            string message = string.Format("{0} {1} {2} - {3}",
                parameterText ?? GetDisplayFormattedNameStringFor(parameter),
                Resources.Strings.Validation.SHOULD_BE_BETWEEN,
                minimumText ?? GetDisplayFormattedStringFor(minimum, unitType, extension),
                maximumText ?? GetDisplayFormattedStringFor(maximum, unitType, extension));
            messages.Add(element, parameter, message, details);
            return 1;
        }

        private static int CompareCore(BElement element, IBParameter parameter, double parameterValue, double value, BParameterComparisonType comparisonType,
            string parameterText, string valueText, string unitText, string details, BElementMessages messages)
        {
            int comparison = Compare(parameterValue, value, parameter.UnitType);
            bool passed;
            switch (comparisonType)
            {
                case BParameterComparisonType.Equal: passed = comparison == 0; break;
                case BParameterComparisonType.NotEqual: passed = comparison != 0; break;
                case BParameterComparisonType.LessThan: passed = comparison < 0; break;
                case BParameterComparisonType.LessThanOrEqual: passed = comparison <= 0; break;
                case BParameterComparisonType.GreaterThan: passed = comparison > 0; break;
                default: passed = comparison >= 0; break;
            }
            if (passed && !FailAllValidations)
            {
                return 0;
            }

            string message = string.Format("{0} {1} {2}{3}",
                parameterText ?? GetDisplayFormattedNameStringFor(parameter),
                GetComparisonText(comparisonType),
                valueText,
                string.IsNullOrEmpty(unitText) ? string.Empty : " " + unitText);
            messages.Add(element, parameter, message, details);
            return 1;
        }

        /// <summary>
        /// Compares with the tolerance of the unit: angles with the angle precision, the rest with
        /// the length precision.
        /// </summary>
        private static int Compare(double value, double other, BType<IBUnit> unitType)
        {
            if (unitType != null && (Type)unitType == typeof(IBAngle))
            {
                return BComparer.CompareAngle(value, other);
            }
            return BComparer.CompareLength(value, other);
        }

        #endregion
    }
}
