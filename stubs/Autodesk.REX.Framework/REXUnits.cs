// Stand-in for the extension framework (Autodesk.REX.Framework): the units engine of an extension. Values are
// kept in base units (metre, radian, ratio); each category has a display unit with a rounding step, and each
// host product an interface unit (the BIM host works in feet, the others in base units).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.REX.Framework
{
    public partial class REXUnits
    {
        internal const string CategoryLength = "Length";
        internal const string CategoryAngle = "Angle";
        internal const string CategoryPercent = "Percent";
        internal const string CategoryNone = "None";
        internal const string CategoryText = "Text";

        // factor of a unit to the base unit of its kind
        static readonly Dictionary<string, double> Factors = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase)
        {
            { "m", 1.0 }, { "cm", 0.01 }, { "mm", 0.001 }, { "dm", 0.1 }, { "km", 1000.0 },
            { "ft", 0.3048 }, { "'", 0.3048 }, { "in", 0.0254 }, { "\"", 0.0254 }, { "yd", 0.9144 }, { "mi", 1609.344 },
            { "rad", 1.0 }, { "deg", Math.PI / 180.0 }, { "°", Math.PI / 180.0 }, { "grad", Math.PI / 200.0 }, { "g", Math.PI / 200.0 },
            { "%", 0.01 }, { "", 1.0 }
        };

        /// <summary>A category's display settings: unit, rounding step and unit system.</summary>
        internal class Category
        {
            public string Unit;
            public double Precision;
            public REXUnitsSystemType System;
        }

        readonly Dictionary<string, Category> _Categories = new Dictionary<string, Category>
        {
            { CategoryLength, new Category { Unit = "m", Precision = 0.001, System = REXUnitsSystemType.Metric } },
            { CategoryAngle, new Category { Unit = "°", Precision = 0.01, System = REXUnitsSystemType.Metric } },
            { CategoryPercent, new Category { Unit = "%", Precision = 0.01, System = REXUnitsSystemType.Metric } },
            { CategoryNone, new Category { Unit = "", Precision = 0.01, System = REXUnitsSystemType.Metric } },
            { CategoryText, new Category { Unit = "", Precision = 1.0, System = REXUnitsSystemType.Metric } },
        };

        public REXUnits()
        {
            UnitsBase = new REXUnitsBase(this);
        }

        /// <summary>Precision and unit-name conversions.</summary>
        public REXUnitsBase UnitsBase { get; private set; }

        /// <summary>The display settings of a category (created when first asked for).</summary>
        internal Category GetCategory(string category)
        {
            Category c;
            if (!_Categories.TryGetValue(category ?? CategoryNone, out c))
                _Categories[category] = c = new Category { Unit = "", Precision = 0.01, System = REXUnitsSystemType.Metric };
            return c;
        }

        /// <summary>Sets the display unit, rounding step and unit system of a category.</summary>
        public void SetDisplayUnit(string category, string unit, double precision)
        {
            Category c = GetCategory(category);
            c.Unit = unit;
            c.Precision = precision;
            c.System = unit == "ft" || unit == "in" || unit == "yd" || unit == "mi" ? REXUnitsSystemType.IMPERIAL : REXUnitsSystemType.Metric;
        }

        public static string GetUnitName(EUnitType type)
        {
            switch (type)
            {
                case EUnitType.SCT_UDEFT_LENGTH:
                case EUnitType.REXDFMUT_LengthClassic:
                case EUnitType.REXDFMUT_NewLengthClassic:
                case EUnitType.REXDFMUT_STATION:
                    return CategoryLength;
                case EUnitType.SCT_UDEFT_ANGLE:
                case EUnitType.REXDFMUT_AngleFirstType:
                case EUnitType.REXDFMUT_AngleSecondType:
                    return CategoryAngle;
                case EUnitType.UDT_PERCENT:
                case EUnitType.REXDFMUT_Percentage:
                    return CategoryPercent;
                case EUnitType.SCT_UDEFT_STRING:
                    return CategoryText;
                default:
                    return CategoryNone;
            }
        }

        /// <summary>Factor of a unit to its base unit; an unknown unit throws.</summary>
        internal static double Factor(string unit)
        {
            double f;
            if (!Factors.TryGetValue((unit ?? "").Trim(), out f))
                throw new ArgumentException("Unknown unit: " + unit);
            return f;
        }

        static double Factor(string unit, double power)
        {
            return Math.Pow(Factor(unit), power);
        }

        /// <summary>The unit a host product works in for a category.</summary>
        internal string InterfaceUnit(string category, REXInterfaceType product)
        {
            if (category == CategoryLength)
                return product == REXInterfaceType.Revit ? "ft" : "m";
            if (category == CategoryAngle)
                return "rad";
            return "";
        }

        internal string DisplayUnit(string category)
        {
            return GetCategory(category).Unit;
        }

        // display -> base
        public double Base(double value, string category, double power)
        {
            return value * Factor(DisplayUnit(category), power);
        }

        // interface -> base
        public double Base(double value, string category, double power, REXInterfaceType product)
        {
            return value * Factor(InterfaceUnit(category, product), power);
        }

        public double Base(double value, EUnitType type)
        {
            return Base(value, GetUnitName(type), 1.0);
        }

        public double Base(double value, EUnitType type, REXInterfaceType product)
        {
            return Base(value, GetUnitName(type), 1.0, product);
        }

        // base -> display
        public double Display(double value, string category)
        {
            return value / Factor(DisplayUnit(category), 1.0);
        }

        public double Display(double value, EUnitType type)
        {
            return Display(value, GetUnitName(type));
        }

        // base -> interface
        public double Interface(double value, string category, REXInterfaceType product)
        {
            return value / Factor(InterfaceUnit(category, product), 1.0);
        }

        public double Interface(double value, EUnitType type, REXInterfaceType product)
        {
            return Interface(value, GetUnitName(type), product);
        }

        // display -> interface
        public double D2I(double value, string category, REXInterfaceType product)
        {
            return Interface(Base(value, category, 1.0), category, product);
        }

        public double Calculate(double value, double power, EUnitType type, string fromUnit, string toUnit)
        {
            return value * Factor(fromUnit, power) / Factor(toUnit, power);
        }

        public double CalculateFromBase(double value, double power, string unit)
        {
            return value / Factor(unit, power);
        }

        public double CalculateToBase(double value, double power, string unit)
        {
            return value * Factor(unit, power);
        }

        /// <summary>The display unit's symbol, with its power (m2) when the power is not 1.</summary>
        public string DisplayName(string category, double power, bool symbol)
        {
            string unit = DisplayUnit(category);
            return power == 1.0 || unit.Length == 0 ? unit : unit + power.ToString(CultureInfo.InvariantCulture);
        }

        public REXUnitsSystemType DisplayUnitSystem(string category)
        {
            return GetCategory(category).System;
        }

        /// <summary>A base value written in display units, rounded to the category's step.</summary>
        public string DisplayTextFromBase(double value, string category, double power, bool forceUnits)
        {
            double display = value / Factor(DisplayUnit(category), power);
            string text = REXConversion.Format(display, GetCategory(category).Precision, 0);
            string unit = DisplayName(category, power, true);
            return forceUnits && unit.Length > 0 ? text + " " + unit : text;
        }

        /// <summary>A display value rounded to the category's step, followed by its unit.</summary>
        public string FormatDisplayValue(EUnitType type, double value)
        {
            string category = GetUnitName(type);
            string text = REXConversion.Format(value, GetCategory(category).Precision, 0);
            string unit = DisplayUnit(category);
            return unit.Length > 0 ? text + " " + unit : text;
        }
    }
}
