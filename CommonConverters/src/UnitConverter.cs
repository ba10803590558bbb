using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;

namespace CommonConverters
{
    public static class UnitConverter
    {
        /// <summary>
        /// These lists are separate from the factor tables, so adding or removing a unit does not
        /// change them.
        /// </summary>
        private static List<string> _metric = new List<string> { "mm", "cm", "dm", "m", "km" };
        private static List<string> _imperial = new List<string> { "in", "ft", "yd", "mi", "'", "\"" };
        /// <summary>
        /// Conversion factors for units of measurements. 
        /// The values represent the unit length in meters (distances: in, ft, yd, mi; arcs: ', ").
        /// For angles, the values represent the angle corresponding to half a full turn measured in a given unit.
        /// </summary>
        private static Dictionary<string, double> _length = new Dictionary<string, double>();
        private static Dictionary<string, double> _angle = new Dictionary<string, double>();

        static UnitConverter()
        {
            // length units
            _length.Add("mm", 0.001);
            _length.Add("cm", 0.01);
            _length.Add("dm", 0.1);
            _length.Add("m", 1);
            _length.Add("km", 1000);
            // imperial length units
            _length.Add("in", 0.0254);
            _length.Add("ft", 0.3048);
            _length.Add("yd", 0.9144);
            _length.Add("mi", 1609.344);
            _length.Add("'", 0.3048);
            _length.Add("\"", 0.0254);
            // angle units
            _angle.Add("rad", Math.PI);
            _angle.Add("grad", 200);
            _angle.Add("deg", 180);
            _angle.Add("min", 180 * 60);
            _angle.Add("sec", 180 * 3600);
            _angle.Add("\u00B0", 180); // ° degree sign
        }

        /// <summary>
        /// The live list is returned, so callers can change it for everyone.
        /// </summary>
        public static List<string> MetricUnits => _metric;
        public static List<string> ImperialUnits => _imperial;
        public static IEnumerable<string> LengthUnits => _length.Keys;
        public static IEnumerable<string> AngleUnits => _angle.Keys;

        /// <summary>
        /// Known angle of half a full turn measured in the unit.
        /// </summary>
        /// <param name="unit">Original unit</param>
        /// <returns>Half of the full rotation angle in the unit or 1 if the unit is unknown</returns>
        public static double AngleUnitFactor(string unit)
        {
            // A null unit makes ContainsKey throw ArgumentNullException, so callers must pass a
            // name; an unknown name gives 1 instead of an error.
            if (_angle.ContainsKey(unit))
                return _angle[unit];
            return 1;
        }

        /// <param name="unit">Original unit.</param>
        /// <param name="targetUnit">Target unit.</param>
        /// <returns>
        /// If there is a conversion factor between the units, then the result is returned.
        /// If there is no known conversion factor, then the result is 1;
        /// </returns>
        public static double AngleScaleFactor(string unit, string targetUnit)
        {
            // Equal names, including two nulls, give 1 without any lookup. Otherwise this is the
            // ratio of half-turn values, e.g. "rad" to "deg" gives PI / 180, about 0.01745.
            if (unit != targetUnit)
                return AngleUnitFactor(unit) / AngleUnitFactor(targetUnit);
            return 1;
        }

        /// <summary>
        /// Known conversion factor between the unit and SI unit, the meter.
        /// </summary>
        /// <param name="unit">Original unit</param>
        /// <returns>Conversion factor in SI units or 1 if the unit is unknown</returns>
        public static double LengthUnitFactor(string unit)
        {
            // A null unit makes ContainsKey throw here as well; an unknown name counts as 1 metre.
            if (_length.ContainsKey(unit))
                return _length[unit];
            return 1;
        }

        /// <param name="unit">Original unit.</param>
        /// <param name="targetUnit">Target unit.</param>
        /// <returns>
        /// If there is a conversion factor between the units, then the result is returned.
        /// If there is no known conversion factor, then the result is 1;
        /// </returns>
        public static double LengthScaleFactor(string unit, string targetUnit)
        {
            // The target's metre length is divided by the source's, e.g. "m" to "km" gives 1000 /
            // 1 = 1000. One unknown side counts as 1 m, so "km" to an unknown name gives 1 / 1000.
            if (unit != targetUnit)
                return LengthUnitFactor(targetUnit) / LengthUnitFactor(unit);
            return 1;
        }

        public static UnitType ValueType(string unit)
        {
            if (unit != null)
            {
                // Lengths are checked first, so a name added to both tables is reported as Length.
                if (_length.ContainsKey(unit))
                    return UnitType.Length;
                if (_angle.ContainsKey(unit))
                    return UnitType.Angle;
            }
            return UnitType.Unknown;
        }

        public static UnitType ValueType(string unit, string targetUnit)
        {
            // Both names must sit in the same table; a length paired with an angle, or any unknown
            // name, gives Unknown.
            if (unit != null && targetUnit != null)
            {
                if (_length.ContainsKey(unit) && _length.ContainsKey(targetUnit))
                    return UnitType.Length;
                else if (_angle.ContainsKey(unit) && _angle.ContainsKey(targetUnit))
                    return UnitType.Angle;
            }
            else
            {
                // When only one name is given, that name alone decides the type.
                if (unit != null)
                    return ValueType(unit);
                else if (targetUnit != null)
                    return ValueType(targetUnit);
            }
            return UnitType.Unknown;
        }

        /// <summary>
        /// The type is inferred only when the caller passes Unknown, and the inferred value is
        /// written back through ref. A type that is already set is used as given, even if the names
        /// do not match it.
        /// </summary>
        public static double ScaleFactor(ref UnitType type, string unit, string targetUnit)
        {
            if (unit != targetUnit)
            {
                if (type == UnitType.Unknown)
                    type = ValueType(unit, targetUnit);
                // A missing target defaults to "ft" for lengths and "rad" for angles, whether the
                // type was inferred or given by the caller.
                if (targetUnit == null)
                {
                    switch(type)
                    {
                        case UnitType.Length:
                            targetUnit = "ft";
                            break;
                        case UnitType.Angle:
                            targetUnit = "rad";
                            break;
                    }
                }
                // Types without a factor table fall through and give 1.
                switch(type)
                {
                    case UnitType.Length:
                        return LengthScaleFactor(unit, targetUnit);
                    case UnitType.Angle:
                        return AngleScaleFactor(unit, targetUnit);
                }
            }
            return 1;
        }

        /// <param name="name">Name of unit.</param>
        /// <param name="unitLengthInMeters">Unit length of the unit measured in meters.</param>
        public static void AddLengthUnit(string name, double unitLengthInMeters)
        {
            // Adding a name that already exists changes nothing; the earlier factor stays. A null
            // name throws.
            if (!_length.ContainsKey(name))
                _length.Add(name, unitLengthInMeters);
        }

        /// <param name="name">Name of unit.</param>
        /// <param name="halfFullAngleInUnit">Half of the full rotation angle measured in the given unit.</param>
        public static void AddAngleUnit(string name, double halfFullAngleInUnit)
        {
            // A name that already exists keeps its old value; this never overwrites.
            if (!_angle.ContainsKey(name))
                _angle.Add(name, halfFullAngleInUnit);
        }

        /// <summary>
        /// Removing a built-in unit affects every caller, since the tables are static and shared.
        /// </summary>
        public static void RemoveLengthUnit(string name)
        {
            if (_length.ContainsKey(name))
                _length.Remove(name);
        }

        public static void RemoveAngleUnit(string name)
        {
            if (_angle.ContainsKey(name))
                _angle.Remove(name);
        }
    }
}
