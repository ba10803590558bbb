/*
 * Formats numbers with units for a WPF multi-binding and parses edited text back into a number and
 * a unit name. Three static tables keyed by unit type and unit name hold the sub unit to split
 * into, the decimal places and the fraction denominator; the static constructor fills them with
 * defaults and every instance shares them. Convert sends a value to exponent notation, a split
 * form such as 5 ' 6 ", a mixed fraction or a decimal with trailing zeros dropped. ConvertBack
 * normalizes the text with CorrectInput, splits it on the main separator and adds each sub part
 * scaled through UnitConverter2. The unit type read during Convert is kept on the instance and
 * reused by ConvertBack.
 */
namespace CommonConverters
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Convert expects either [unit name, number, optional int type] or a single number; with one
    /// or two values only values[0] is read. ConvertBack answers in the same order: slot 0 is the
    /// unit name, slot 1 the number.
    /// </summary>
    public class FormatTypedConverter : IMultiValueConverter
    {
        /// <summary>
        /// Magnitudes above this print in exponent notation; it is static, so one setting applies
        /// to every converter.
        /// </summary>
        private static double _max = 1e20;
        /// <summary>
        /// Maps (unit type, unit) to the smaller unit that the fractional part is shown in, e.g.
        /// (Length, ') to ".
        /// </summary>
        private static readonly SafeDictionary<Tuple<int, string>, string> _unitsToSplit;
        /// <summary>
        /// Digits after the decimal point per unit; units without an entry use 2.
        /// </summary>
        private static readonly SafeDictionary<Tuple<int, string>, uint> _unitDecimalPrecision;
        /// <summary>
        /// Fraction denominators per unit; only values above 1 are ever stored, so an entry means
        /// fraction output.
        /// </summary>
        private static readonly SafeDictionary<Tuple<int, string>, uint> _unitDenominator;
        /// <summary>
        /// Characters CorrectNumberString rewrites: those also in _decimalSeparators become the
        /// culture's decimal separator, and the rest are deleted.
        /// </summary>
        private static List<string> _allSeparators;
        /// <summary>
        /// Subset of _allSeparators that is read as a decimal point.
        /// </summary>
        private static List<string> _decimalSeparators;
        /// <summary>
        /// Exposed through GroupSeparators; CorrectNumberString drops '_' because it is in
        /// _allSeparators but not in _decimalSeparators.
        /// </summary>
        private static List<string> _groupSeparators;
        /// <summary>
        /// Token separator in both directions: output joins number, unit and sub parts with it, and
        /// parsing splits on it, so changing it changes both.
        /// </summary>
        private static string _mainSeparator = " ";
        /// <summary>
        /// Placed between numerator and denominator in output; ProcessFraction splits input on it.
        /// </summary>
        private static string _fractionMark = "/";
        /// <summary>
        /// Printed for values between -1 and 0 and swapped for the culture's negative sign when
        /// input is normalized.
        /// </summary>
        private static string _minusMark = "-";
        /// <summary>
        /// Unit type last read from values[2]; Convert writes it by ref, and the scale lookups in
        /// ConvertBack can change it. Starts at 0.
        /// </summary>
        private int _type = 0;

        /// <summary>
        /// The tables and lists must exist before the AddDefault calls run, because those calls add
        /// through the static helpers. This happens once, before the type is first used.
        /// </summary>
        static FormatTypedConverter()
        {
            _unitsToSplit = new SafeDictionary<Tuple<int, string>, string>();
            _unitDenominator = new SafeDictionary<Tuple<int, string>, uint>();
            _unitDecimalPrecision = new SafeDictionary<Tuple<int, string>, uint>();

            _allSeparators = new List<string>();
            _decimalSeparators = new List<string>();
            _groupSeparators = new List<string>();
            AddDefaultSeparators();
            AddDefaultSplits();
            AddDefaultPrecisions();
            AddDefaultDenominators();
        }

        public FormatTypedConverter()
            : base()
        {
        }

        /// <summary>
        /// Same field that Convert updates; setting it before ConvertBack chooses the type that the
        /// scale lookups start from.
        /// </summary>
        public int Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Checked in ConvertStatic and again in ConvertDecimal.
        /// </summary>
        public static double Max
        {
            get { return _max; }
            set { _max = value; }
        }

        /// <summary>
        /// Each getter wraps the live list in a new ReadOnlyCollection, so callers see later
        /// additions but cannot add items themselves.
        /// </summary>
        public static ReadOnlyCollection<string> AllSeparators
        {
            get { return new ReadOnlyCollection<string>(_allSeparators); }
        }

        public static ReadOnlyCollection<string> GroupSeparators
        {
            get { return new ReadOnlyCollection<string>(_groupSeparators); }
        }

        public static ReadOnlyCollection<string> DecimalSeparators
        {
            get { return new ReadOnlyCollection<string>(_decimalSeparators); }
        }

        /// <summary>
        /// Unit keys that ConvertSplit breaks into a whole part and a sub unit part.
        /// </summary>
        public static IEnumerable<Tuple<int, string>> UnitsToSplit
        {
            get
            {
                return _unitsToSplit.Keys;
            }
        }

        /// <summary>
        /// Sub unit names from the split table, e.g. " for the Length unit '.
        /// </summary>
        public static IEnumerable<string> SubUnits
        {
            get
            {
                return _unitsToSplit.Values;
            }
        }

        /// <summary>
        /// Keys with a denominator above 1, which ConvertSimple prints as fractions.
        /// </summary>
        public static IEnumerable<Tuple<int, string>> FractionUnits
        {
            get
            {
                return _unitDenominator.Keys;
            }
        }

        /// <summary>
        /// Keys with an explicit precision; every other unit uses 2 digits.
        /// </summary>
        public static IEnumerable<Tuple<int, string>> PrecisionUnits
        {
            get
            {
                return _unitDecimalPrecision.Keys;
            }
        }

        /// <summary>
        /// Returns the unit's own name when no split is registered.
        /// </summary>
        public static string GetSplitSubUnit(Tuple<int, string> unit)
        {
            if (_unitsToSplit.ContainsKey(unit))
            {
                return _unitsToSplit[unit];
            }

            return unit.Item2;
        }

        /// <summary>
        /// 1 means no fraction form; ConvertSimple and IsTooSmall both read this value.
        /// </summary>
        public static uint GetDenominator(Tuple<int, string> unit)
        {
            if (_unitDenominator.ContainsKey(unit))
            {
                return _unitDenominator[unit];
            }

            return 1;
        }

        /// <summary>
        /// The 2-digit fallback also sets IsTooSmall's cutoff to 0.01 for units that have no
        /// denominator.
        /// </summary>
        public static uint GetDigitsAfterDot(Tuple<int, string> unit)
        {
            if (_unitDecimalPrecision.ContainsKey(unit))
            {
                return _unitDecimalPrecision[unit];
            }

            return 2;
        }

        /// <summary>
        /// Convenience overloads that wrap type and unit into the tuple key that every table uses.
        /// </summary>
        public static string GetSplitSubUnit(int type, string unit)
        {
            return GetSplitSubUnit(new Tuple<int, string>(type, unit));
        }

        public static uint GetDenominator(int type, string unit)
        {
            return GetDenominator(new Tuple<int, string>(type, unit));
        }

        public static uint GetDigitsAfterDot(int type, string unit)
        {
            return GetDigitsAfterDot(new Tuple<int, string>(type, unit));
        }

        /// <summary>
        /// The first registration wins and an existing entry is left alone, unlike SetDenominator.
        /// A denominator of 0 or 1 removes the entry instead, so GetDenominator returns either 1 or
        /// a value above 1.
        /// </summary>
        public static void AddDenominator(Tuple<int, string> unit, uint denominator)
        {
            if (denominator > 1)
            {
                if (!_unitDenominator.ContainsKey(unit))
                {
                    _unitDenominator.Add(unit, denominator);
                }
            }
            else
            {
                RemoveDenominator(unit);
            }
        }

        /// <summary>
        /// Overwrites any existing entry; 0 or 1 removes it, which keeps the same invariant as
        /// AddDenominator.
        /// </summary>
        public static void SetDenominator(Tuple<int, string> unit, uint denominator)
        {
            if (denominator > 1)
            {
                _unitDenominator[unit] = denominator;
            }
            else
            {
                RemoveDenominator(unit);
            }
        }

        /// <summary>
        /// The presence check makes removing an absent unit a no-op.
        /// </summary>
        public static void RemoveDenominator(Tuple<int, string> unit)
        {
            if (_unitDenominator.ContainsKey(unit))
            {
                _unitDenominator.Remove(unit);
            }
        }

        /// <summary>
        /// Afterwards every unit gets denominator 1 and decimal output.
        /// </summary>
        public static void ClearDenominator()
        {
            _unitDenominator.Clear();
        }

        /// <summary>
        /// A blank sub unit, or one equal to the unit, removes the entry instead of adding it, so
        /// the table holds only real splits. An existing entry is kept.
        /// </summary>
        public static void AddUnitToSplit(Tuple<int, string> unit, string subUnit)
        {
            if (string.IsNullOrWhiteSpace(subUnit) || unit.Item2 == subUnit)
            {
                RemoveUnitToSplit(unit);
                return;
            }

            if (!_unitsToSplit.ContainsKey(unit))
            {
                _unitsToSplit.Add(unit, subUnit);
            }
        }

        /// <summary>
        /// Same guard as AddUnitToSplit, but an existing sub unit is replaced.
        /// </summary>
        public static void SetUnitToSplit(Tuple<int, string> unit, string subUnit)
        {
            if (string.IsNullOrWhiteSpace(subUnit) || unit.Item2 == subUnit)
            {
                RemoveUnitToSplit(unit);
                return;
            }

            _unitsToSplit[unit] = subUnit;
        }

        public static void RemoveUnitToSplit(Tuple<int, string> unit)
        {
            if (_unitsToSplit.ContainsKey(unit))
            {
                _unitsToSplit.Remove(unit);
            }
        }

        public static void ClearUnitsToSplit()
        {
            _unitsToSplit.Clear();
        }

        /// <summary>
        /// Any digit count is accepted, including 0; an existing entry is kept.
        /// </summary>
        public static void AddUnitDecimalPrecision(Tuple<int, string> unit, uint digits)
        {
            if (!_unitDecimalPrecision.ContainsKey(unit))
            {
                _unitDecimalPrecision.Add(unit, digits);
            }
        }

        /// <summary>
        /// Overwrites. There is no removal on 0, because 0 digits is a valid precision (mm uses
        /// it).
        /// </summary>
        public static void SetUnitDecimalPrecision(Tuple<int, string> unit, uint digits)
        {
            _unitDecimalPrecision[unit] = digits;
        }

        public static void RemoveUnitDecimalPrecision(Tuple<int, string> unit)
        {
            if (_unitDecimalPrecision.ContainsKey(unit))
            {
                _unitDecimalPrecision.Remove(unit);
            }
        }

        /// <summary>
        /// Afterwards every unit, including NoUnit, falls back to 2 digits.
        /// </summary>
        public static void ClearUnitDecimalPrecision()
        {
            _unitDecimalPrecision.Clear();
        }

        /// <summary>
        /// Passes the instance field by ref so that a type found in values[2] is remembered for
        /// later ConvertBack calls on this converter.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return ConvertStatic(values, targetType, parameter, culture, ref _type);
        }

        /// <summary>
        /// Starts from the type last stored by Convert or set through Type.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return ConvertBackStatic(value, targetTypes, parameter, culture, ref _type);
        }

        /// <summary>
        /// Returns the formatted string, or "error" if anything throws, e.g. ToString on a null
        /// number.
        /// </summary>
        public static object ConvertStatic(object[] values, Type targetType, object parameter, CultureInfo culture, ref int type)
        {
            try
            {
                // Any parameter that does not parse as a bool, including null, means the unit is
                // shown.
                var showUnitLabel = true;
                if (!bool.TryParse(parameter as string, out showUnitLabel))
                {
                    showUnitLabel = true;
                }

                double doubleValue = double.NaN;
                // Default key for one- or two-value calls; its precision entry gives such unitless
                // numbers 15 digits.
                var unit = new Tuple<int, string>((int)UnitType.NoUnit, string.Empty);
                // With three or more values, a values[2] that is not an int leaves the previous
                // type in place.
                if (values.Length > 2)
                {
                    if (values[2] is int)
                    {
                        type = (int)values[2];
                    }

                    unit = new Tuple<int, string>(type, values[0] as string);
                    // A number that is not a double, e.g. an int or numeric text, goes through
                    // ToString and TryParse with the current culture; unparseable text becomes
                    // NaN. A non-string values[0] gives a null unit name.
                    if (values[1] is double)
                    {
                        doubleValue = (double)values[1];
                    }
                    else if (!double.TryParse(values[1].ToString(), out doubleValue))
                    {
                        doubleValue = double.NaN;
                    }
                }
                else if (values.Length != 0)
                {
                    if (values[0] is double)
                    {
                        doubleValue = (double)values[0];
                    }
                    else if (!double.TryParse(values[0].ToString(), out doubleValue))
                    {
                        doubleValue = double.NaN;
                    }
                }

                // NaN and zero skip all rounding: format "0" prints zero as 0 and NaN as the
                // culture's NaN symbol, so 0 with unit m gives "0 m".
                if (double.IsNaN(doubleValue) || doubleValue == 0)
                {
                    if (showUnitLabel)
                    {
                        return string.Format(culture, "{0,0:0}{1}{2}", doubleValue, _mainSeparator, unit.Item2);
                    }

                    return string.Format(culture, "{0,0:0}", doubleValue);
                }

                // Example: unit (Length, m) has 3 digits and denominator 1, so 0.0004 is below
                // both 10^-3 and 1/1 and prints as "4.00E-4 m".
                var absDoubleValue = Math.Abs(doubleValue);
                if (absDoubleValue > Max || IsTooSmall(absDoubleValue, unit))
                {
                    if (showUnitLabel)
                    {
                        return string.Format(culture, "{0,0:0.00###E+0}{1}{2}", doubleValue, _mainSeparator, unit.Item2);
                    }

                    return string.Format(culture, "{0,0:0.00###E+0}", doubleValue);
                }

                // Split output always spells out unit names, so it is used only when labels are
                // shown; otherwise a split unit falls through to ConvertSimple.
                if (_unitsToSplit.ContainsKey(unit) && showUnitLabel)
                {
                    return ConvertSplit(doubleValue, unit, culture);
                }

                return ConvertSimple(ref doubleValue, unit, culture, showUnitLabel);
            }
            catch
            {
                return "error";
            }
        }

        /// <summary>
        /// On any exception the slots become "error" and NaN.
        /// </summary>
        public static object[] ConvertBackStatic(object value, Type[] targetTypes, object parameter, CultureInfo culture, ref int type)
        {
            object[] result = new object[2];
            try
            {
                // A null value throws here and ends in the catch.
                string strValue = value.ToString();
                List<string> usedUnits = null;
                // Normalizes spacing and number characters and reports which known unit names
                // occur in the text.
                CorrectInput(ref strValue, ref usedUnits, culture);
                if (strValue != null)
                {
                    // Empty tokens are dropped, so repeated separators do not create blank parts.
                    string[] values = strValue.Split(new string[] { _mainSeparator }, StringSplitOptions.RemoveEmptyEntries);
                    if (values.Length > 0)
                    {
                        double doubleValue;
                        bool invalide = false;
                        // The leading token may be a plain number or a fraction such as 3/4. If
                        // neither parses it is marked invalid, but later parts are still read.
                        if (!double.TryParse(values[0], NumberStyles.Any, culture, out doubleValue) && !ProcessFraction(out doubleValue, values[0], culture))
                        {
                            invalide = true;
                        }

                        // The sign is taken from the leading number and applied to every later
                        // part, so "-5 ' 6 \"" adds -6 inches and "-0 ' 6 \"" gives -0.5 ft.
                        double sign = doubleValue > 0 || (doubleValue == 0 && !values[0].StartsWith(_minusMark)) ? 1 : -1;
                        // Three or more tokens with a non-empty third: either number, unit,
                        // number, unit or number, fraction, unit.
                        if (values.Length > 2 && !string.IsNullOrWhiteSpace(values[2]))
                        {
                            if (usedUnits.Contains(values[1]))
                            {
                                // [double][separator][subunit][separator][unit]
                                ConvertBackSplitted(ref doubleValue, values, sign, culture, usedUnits, ref type, 2);
                                // The first unit written is the one the whole number is expressed
                                // in, e.g. 5 ' 6 " returns ' with 5 plus 6 scaled into '.
                                result[0] = values[1];
                            }
                            else
                            {
                                // values[1] is not a known unit, so values[2] is the unit and
                                // values[1] is expected to be a fraction: 5 1/2 " gives 5.5 with
                                // unit ".
                                result[0] = values[2];

                                // [double][separator][unit][separator][fraction][separator][subunit]
                                if (ProcessFraction(out var part, values[1], culture))
                                {
                                    doubleValue += part * sign;
                                    // A readable fraction makes the total valid even if the
                                    // leading token did not parse; that token then counts as 0.
                                    invalide = false;
                                }

                                // only when [subunit]!=[unit]   [double][separator][unit][separator][subunit][separator][subsubunit]
                                if (values.Length > 3 && !string.IsNullOrWhiteSpace(values[3]) && UnitConverter2.AllUnits.Contains(values[2]))
                                {
                                    ConvertBackSplitted(ref doubleValue, values, sign, culture, usedUnits, ref type, 3);
                                }
                            }
                        }
                        else if (values.Length > 1 && !string.IsNullOrWhiteSpace(values[1]))
                        {
                            // [double][separator][fraction][separator][subunit]
                            if (ProcessFraction(out var part, values[1], culture))
                            {
                                // With two tokens, a fraction is added to the number and the unit
                                // slot is left empty, so 5 1/2 gives 5.5; anything else is the
                                // unit, so 5 m gives m.
                                doubleValue += part * sign;
                                result[0] = string.Empty;
                            }
                            else
                            {
                                result[0] = values[1];
                            }
                        }
                        else
                        {
                            // A lone number: a binding whose first target is double gets the
                            // number in both slots; otherwise the unit slot is empty.
                            if (targetTypes[0] == typeof(double))
                            {
                                result[0] = invalide ? double.NaN : doubleValue;
                            }
                            else
                            {
                                result[0] = string.Empty;
                            }
                        }

                        // NaN marks a leading number that did not parse and that no fraction
                        // replaced.
                        result[1] = invalide ? double.NaN : doubleValue;
                    }
                    else
                    {
                        // No tokens, e.g. empty text or text made only of separators.
                        result[1] = double.NaN;
                        result[0] = string.Empty;
                    }
                }
                else
                {
                    result[1] = double.NaN;
                    result[0] = string.Empty;
                }
            }
            catch
            {
                result[1] = double.NaN;
                result[0] = "error";
            }

            return result;
        }

        /// <summary>
        /// Splits off the integer part and converts the remainder into the sub unit, recursing
        /// while the sub unit has a split of its own. For 5.5 ' the units are 5 and the remainder
        /// 0.5 is multiplied by UnitConverter2.ScaleFactor from ' to " before the recursive call
        /// formats it.
        /// </summary>
        private static string ConvertSplit(double value, Tuple<int, string> unit, CultureInfo culture)
        {
            // The int cast truncates toward zero, so -5.5 gives -5 and the remainder is taken as
            // an absolute value; -0.5 gives 0, which is why Minus adds the sign.
            var units = (int)value;
            double subUnits = Math.Abs(value - units);
            // A remainder that is too small, or too close to a whole unit, is not split: 5.9999 '
            // has 1 - 0.9999 below 0.001 and goes whole to ConvertSimple, which prints 6 '.
            if (!IsTooSmall(subUnits, unit) && !IsTooSmall(1 - subUnits, unit))
            {
                var subUnit = new Tuple<int, string>(unit.Item1, GetSplitSubUnit(unit));
                subUnits *= UnitConverter2.ScaleFactor(subUnit, unit);

                // In the recursive call unit is the sub unit; once it has no split entry the
                // remainder is printed as a plain value, which ends the recursion.
                if (_unitsToSplit.ContainsKey(unit))
                {
                    var subUnitsString = ConvertSplit(subUnits, subUnit, culture);
                    // The sub part is always positive, and Minus adds a sign only for values
                    // between -1 and 0, so -0.5 ' starts with -0, the form ConvertBack reads back
                    // as negative.
                    return string.Format(culture, "{0}{1}{2}{3}{4}{5}", Minus(value), units, _mainSeparator, unit.Item2, _mainSeparator, subUnitsString);
                }

                return ConvertSimple(ref value, unit, culture, true);
            }
            else
            {
                return ConvertSimple(ref value, unit, culture, true);
            }
        }

        /// <summary>
        /// Units whose denominator is above 1 print as mixed fractions, all others as decimals.
        /// </summary>
        private static string ConvertSimple(ref double value, Tuple<int, string> unit, CultureInfo culture, bool showUnit)
        {
            if (GetDenominator(unit) > 1)
            {
                return ConvertWithDenominator(ref value, unit, culture, showUnit);
            }

            return ConvertDecimal(ref value, unit, culture, showUnit);
        }

        /// <summary>
        /// Rounds to the unit's digits and then drops trailing zeros: 2.5 m with 3 digits formats
        /// as 2.500, the scan walks back past two zeros, digits becomes 1 and the result is "2.5
        /// m"; 3 m gives "3 m".
        /// </summary>
        private static string ConvertDecimal(ref double value, Tuple<int, string> unit, CultureInfo culture, bool showUnit)
        {
            var absValue = Math.Abs(value);
            // Repeats ConvertStatic's range test because ConvertSplit also sends scaled sub values
            // here.
            if (absValue > Max || IsTooSmall(absValue, unit))
            {
                if (showUnit)
                {
                    return string.Format(culture, "{0,0:0.00###E+0}{1}{2}", value, _mainSeparator, unit.Item2);
                }

                return string.Format(culture, "{0,0:0.00###E+0}", value);
            }

            var digits = (int)GetDigitsAfterDot(unit);
            // Rounding first makes the trailing-zero scan look at the digits that will actually
            // print; AwayFromZero rounds a midpoint up in magnitude rather than to even.
            var roundedValue = Math.Round(value, digits, MidpointRounding.AwayFromZero);
            var test = string.Format(culture, "{0,0:F" + digits + "}", roundedValue);
            // The scan looks for the culture's decimal separator. When none is found, pointIndex
            // is -1 and the else branch caps the output at one decimal place.
            var pointIndex = test.IndexOf(culture.NumberFormat.NumberDecimalSeparator, StringComparison.Ordinal);
            if (pointIndex > 0)
            {
                // Capping digits at the characters after the separator keeps test[pointIndex + i]
                // inside the string.
                digits = Math.Min(test.Length - pointIndex - 1, digits);
                for (int i = digits; i > 0; i--)
                {
                    if (test[pointIndex + i] != '0')
                    {
                        break;
                    }

                    // Each trailing zero lowers digits by one; the first nonzero digit stops the
                    // scan.
                    digits = i - 1;
                }
            }
            else
            {
                digits = Math.Min(digits, 1);
            }

            // The caller's variable receives the rounding that is displayed.
            value = Math.Round(value, digits, MidpointRounding.AwayFromZero);
            if (showUnit)
            {
                return string.Format(culture, "{0,0:F" + digits + "}{1}{2}", value, _mainSeparator, unit.Item2);
            }

            return string.Format(culture, "{0,0:F" + digits + "}", value);
        }

        /// <summary>
        /// Rounds the remainder to the nearest 1/denominator: 5.3 " with 8 gives (uint)(0.3 * 8 +
        /// 0.5) = 2, which reduces to 1/4 and prints as 5 1/4 ".
        /// </summary>
        private static string ConvertWithDenominator(ref double value, Tuple<int, string> unit, CultureInfo culture, bool showUnit)
        {
            var units = (int)value;
            double part = Math.Abs(value - units);

            uint denominator = GetDenominator(unit);
            uint numerator = (uint)(part * denominator + 0.5);
            // A remainder that rounds to a whole unit carries into units: 5.97 gives numerator 8,
            // so units becomes 6 and numerator 0; -5.97 carries to -6.
            if (numerator >= denominator)
            {
                units += (int)(value >= 0 ? 1 : -1) * (int)(numerator / denominator);
                numerator = numerator % denominator;
                // After a positive carry, value is set to the amount displayed (6 in the example),
                // and the caller sees it through ref.
                if (units > value)
                {
                    value = Math.Sign(value) * (units + (double)numerator / denominator);
                }
            }

            if (showUnit)
            {
                // Minus supplies the sign when units is 0, so -0.3 with denominator 8 prints as
                // -1/4 plus the unit.
                if (numerator > 0)
                {
                    ReduceFraction(ref numerator, ref denominator);
                    if (units != 0)
                    {
                        return string.Format(culture, "{0}{1,0:0}{2}{3}{4}{5}{6}{7}", Minus(value), units, _mainSeparator, numerator, _fractionMark, denominator, _mainSeparator, unit.Item2);
                    }

                    return string.Format(culture, "{0}{1}{2}{3}{4}{5}", Minus(value), numerator, _fractionMark, denominator, _mainSeparator, unit.Item2);
                }

                // No fractional part remains, so only whole units print, e.g. 6 ".
                return string.Format(culture, "{0,0:0}{1}{2}", units, _mainSeparator, unit.Item2);
            }

            if (numerator > 0)
            {
                ReduceFraction(ref numerator, ref denominator);
                if (units != 0)
                {
                    return string.Format(culture, "{0}{1,0:0}{2}{3}{4}{5}", Minus(value), units, _mainSeparator, numerator, _fractionMark, denominator);
                }

                return string.Format(culture, "{0}{1}{2}{3}", Minus(value), numerator, _fractionMark, denominator);
            }

            return string.Format(culture, "{0,0:0}", units);
        }

        /// <summary>
        /// Adds one nested part into current: the number at splitIndex, plus any deeper parts,
        /// divided by the scale between its unit and the outer unit, times sign. For 10 ° 30 ' 36 "
        /// the top level passes index 2; here 36 " is scaled into ' and added to 30, and that total
        /// is then scaled into °.
        /// </summary>
        private static void ConvertBackSplitted(ref double current, string[] values, double sign, CultureInfo culture, IList<string> usedUnits, ref int type, int splitIndex = 2)
        {
            // parts is the tail beginning at the sub-number, so parts[1] is its unit and the token
            // just before splitIndex is the outer unit that the sub-part is scaled into.
            string[] parts = new string[values.Length - splitIndex];
            Array.Copy(values, splitIndex, parts, 0, values.Length - splitIndex);
            // Without a unit after the number nothing is added, because no scale can be looked up.
            if (parts.Length > 1 && !string.IsNullOrWhiteSpace(parts[1]))
            {
                double scale = 1;
                double part;
                string unit = values[splitIndex - 1];

                // A fraction part, such as the 1/2 in 5 ' 1/2 ", is used as it is and scaled by
                // the unit that follows it.
                if (!ProcessFraction(out part, parts[0], culture))
                {
                    // If neither parse succeeds, part is 0 and scale stays 1, so nothing is added.
                    if (double.TryParse(parts[0], NumberStyles.Any, culture, out part))
                    {
                        // [double][separator][subunit][separator][unit]
                        // [double][separator][unit][separator][fraction][separator][subunit]
                        if (parts.Length > 2 && !string.IsNullOrWhiteSpace(parts[2]))
                        {
                            // [double][separator][subunit][separator][unit]
                            if (usedUnits.Contains(parts[1]))
                            {
                                // CheckType and ScaleFactorSet take type by ref, so they can
                                // change the type used by the rest of the parse and stored on the
                                // converter.
                                UnitConverter2.CheckType(parts[1], ref type);
                                scale = UnitConverter2.ScaleFactorSet(ref type, parts[1], unit);
                                // The recursive call adds the deeper parts into part, in
                                // parts[1]'s unit, before part is scaled into the outer unit.
                                ConvertBackSplitted(ref part, parts, sign, culture, usedUnits, ref type, 2);
                            }

                            // [double][separator][unit][separator][fraction][separator][subunit]
                            else
                            {
                                // The scale comes from parts[2], the unit after the fraction, so
                                // the number and the fraction are both in that unit before
                                // scaling.
                                scale = UnitConverter2.ScaleFactorSet(ref type, parts[2], unit);
                                if (ProcessFraction(out var sum, parts[1], culture))
                                {
                                    part += sum;
                                }

                                // only when [subunit]!=[unit]   [double][separator][unit][separator][subunit][separator][subsubunit]
                                if (parts.Length > 3 && !string.IsNullOrWhiteSpace(parts[3]) && _unitsToSplit.ContainsKey(new Tuple<int, string>(type, parts[2])))
                                {
                                    // This deeper recursion needs a split entry for parts[2] under
                                    // the current type, whereas the top level only checks
                                    // UnitConverter2.AllUnits.
                                    UnitConverter2.CheckType(parts[2], ref type);
                                    ConvertBackSplitted(ref part, parts, sign, culture, usedUnits, ref type, 3);
                                }
                            }
                        }
                        else
                        {
                            // [double][separator][subunit]
                            scale = UnitConverter2.ScaleFactorSet(ref type, parts[1], unit);
                        }
                    }
                }
                else
                {
                    // fraction only
                    // [double][separator][fraction][separator][subunit]
                    // [double][separator][unit/fraction][separator][subunit]
                    scale = UnitConverter2.ScaleFactorSet(ref type, parts[1], unit);
                }

                // Dividing by scale expresses part, given in parts[1]'s unit, in the outer unit
                // before it is added.
                current += part / scale * sign;
            }
        }

        /// <summary>
        /// Reads a/b from the first and last pieces split on the fraction mark, so 3/4 gives 0.75.
        /// Text without the mark, or pieces that do not parse in the culture, give false and 0, so
        /// lbf/ft3 is not read as a fraction. A zero denominator gives infinity, because this is
        /// double division.
        /// </summary>
        private static bool ProcessFraction(out double result, string value, CultureInfo culture)
        {
            if (value.Contains(_fractionMark))
            {
                // [double][separator][fraction][separator][subunit]
                var fractionParts = value.Split(new string[] { _fractionMark }, StringSplitOptions.None);
                if (double.TryParse(fractionParts.First(), NumberStyles.Any, culture, out var num) && double.TryParse(fractionParts.Last(), NumberStyles.Any, culture, out var den))
                {
                    result = num / den;
                    return true;
                }

                result = 0;
                return false;
            }

            result = 0;
            return false;
        }

        /// <summary>
        /// Only values strictly between -1 and 0 need an explicit sign: their integer part
        /// truncates to 0 and prints without one, while -1 and below carry the sign in the integer.
        /// </summary>
        public static string Minus(double value)
        {
            if (value < 0 && value > -1)
            {
                return _minusMark;
            }

            return string.Empty;
        }

        /// <summary>
        /// Needs a numerator above 0, since the first test divides by it; the callers in this class
        /// check that. 2/8 takes the quick path to 1/4. Otherwise divisors from numerator/2 + 1
        /// down to 2 are tried, so 6/8 finds 2 and becomes 3/4, and after each hit d restarts from
        /// the new numerator.
        /// </summary>
        public static void ReduceFraction(ref uint numerator, ref uint denominator)
        {
            if (denominator % numerator == 0)
            {
                denominator = denominator / numerator;
                numerator = 1;
            }

            for (var d = (numerator / 2) + 1; d > 1; d--)
            {
                if (numerator % d + denominator % d == 0)
                {
                    numerator = numerator / d;
                    denominator = denominator / d;
                    d = numerator / 2;
                }
            }
        }

        /// <summary>
        /// Either rebuilds the text around the unit names it finds or, when there are none,
        /// normalizes each number token. If units are found but SeparateUnits changes nothing, the
        /// text is left as it is.
        /// </summary>
        public static void CorrectInput(ref string input, ref List<string> usedUnits, CultureInfo culture)
        {
            string inputCopy = input;
            // Matching is by substring, so a short name inside a longer one, such as ip inside
            // kip, is also listed when AllUnits holds both.
            usedUnits = UnitConverter2.AllUnits.Where(item => inputCopy.Contains(item)).ToList();

            if (SeparateUnits(ref input, usedUnits))
            {
                var inputList = input.Split(new string[] { _mainSeparator }, StringSplitOptions.RemoveEmptyEntries);
                input = string.Empty;
                int i = 0;
                // Stops one short of the end because a unit token looks ahead at the next one or
                // two tokens; the last token is appended after the loop.
                for (; i < inputList.Length - 1; i++)
                {
                    CorrectNumberString(ref inputList[i], culture);
                    if (IsNumerical(out var _, inputList[i], culture))
                    {
                        // Numbers get a trailing separator and unit tokens do not, so an exponent
                        // digit that follows can join the unit.
                        input += inputList[i] + _mainSeparator;
                    }
                    else if (!string.IsNullOrWhiteSpace(inputList[i]))
                    {
                        input += inputList[i];
                        // A bare 2 or 3 right after a unit is taken as an exponent and glued to
                        // it, so 5 m 2 becomes 5 m2. Any other number, or a 2 or 3 followed by a
                        // unit or a fraction, stays a separate part, so 5 ' 6 " keeps its parts
                        // apart.
                        if (IsNumerical(out var nextValue, inputList[i + 1], culture) && (nextValue != 2 && nextValue != 3 || i + 2 < inputList.Length && (usedUnits.Contains(inputList[i + 2]) || ProcessFraction(out var _, inputList[i + 2], culture))))
                        {
                            input += _mainSeparator + inputList[++i] + _mainSeparator;
                        }
                    }
                }

                // If the look-ahead used up the last token, i is already past it, and it must not
                // be added twice: 5 m 6 yields 5 m 6 with a trailing separator that ConvertBack's
                // split drops.
                if (i == inputList.Length - 1)
                {
                    input += inputList[inputList.Length - 1];
                }
            }
            else if (usedUnits.Count == 0)
            {
                // Without units, repeated separators collapse and each number is normalized, e.g.
                // 1,5 becomes 1.5 in a culture that uses a decimal point.
                var parts = input.Split(new string[] { _mainSeparator }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length > 1)
                {
                    input = string.Empty;
                    for (int i = 0; i < parts.Length; i++)
                    {
                        CorrectNumberString(ref parts[i], culture);
                        input += parts[i] + _mainSeparator;
                    }

                    // Removes the separator appended after the last part.
                    input = input.Remove(input.Length - _mainSeparator.Length, _mainSeparator.Length);
                }
                else
                {
                    CorrectNumberString(ref input, culture);
                }
            }
        }

        /// <summary>
        /// Puts separators around unit names written against numbers, e.g. 5'6" becomes 5 ' 6 ".
        /// This runs only when the text has fewer separators than the threshold: the unit count,
        /// plus one when there are several. 5 ' 6 " has 3 separators against a threshold of 3 and
        /// is left alone.
        /// </summary>
        protected static bool SeparateUnits(ref string input, List<string> usedUnits)
        {
            var containedSeparators = usedUnits.Count;
            if (containedSeparators > 1)
            {
                containedSeparators = containedSeparators + 1;
                // Longer names go first so that once kip is wrapped in separators its token equals
                // a unit name, and an ip inside it is skipped. The sorted copy is local; the
                // caller's list keeps its order.
                usedUnits = usedUnits.OrderByDescending(item => item.Length).ToList();
            }

            bool corrected = false;
            if (input.Split(new string[] { _mainSeparator }, StringSplitOptions.RemoveEmptyEntries).Length - 1 < containedSeparators)
            {
                foreach (var unitToSplit in usedUnits)
                {
                    if (input.Contains(unitToSplit))
                    {
                        // Tokens that already equal a unit name stay whole; in the others every
                        // occurrence of the unit is surrounded by separators, which can create
                        // empty tokens that later splits drop.
                        input = string.Join(_mainSeparator, input.Split(new string[] { _mainSeparator }, StringSplitOptions.None).Select(token => usedUnits.Contains(token) ? token : token.Replace(unitToSplit, _mainSeparator + unitToSplit + _mainSeparator)));
                        corrected = true;
                    }
                }
            }

            return corrected;
        }

        /// <summary>
        /// Trims and collapses runs of separators; the loop is needed because one Replace pass
        /// turns four separators into two.
        /// </summary>
        protected static void RemoveSeparators(ref string input)
        {
            input = input.Trim();
            var searchPattern = _mainSeparator + _mainSeparator;
            while (input.Contains(searchPattern))
            {
                input = input.Replace(searchPattern, _mainSeparator);
            }
        }

        /// <summary>
        /// Maps both . and , to the culture's decimal separator and deletes ; : and _, so in a
        /// culture that uses a comma 1.5 becomes 1,5 and 1_000 becomes 1000. CorrectInput applies
        /// this to unit tokens as well.
        /// </summary>
        protected static void CorrectNumberString(ref string strVal, CultureInfo culture)
        {
            foreach (var sep in _allSeparators)
            {
                if (strVal.Contains(sep))
                {
                    if (_decimalSeparators.Contains(sep))
                    {
                        strVal = strVal.Replace(sep, culture.NumberFormat.NumberDecimalSeparator);
                    }
                    else
                    {
                        strVal = strVal.Replace(sep, string.Empty);
                    }
                }
            }

            // Skipped when the culture's negative sign already equals the minus mark.
            if (_minusMark != culture.NumberFormat.NegativeSign)
            {
                strVal = strVal.Replace(_minusMark, culture.NumberFormat.NegativeSign);
            }
        }

        /// <summary>
        /// Works on a copy, so the caller's text is unchanged; it parses with the current culture
        /// and then tries a fraction.
        /// </summary>
        public static bool IsNumerical(out double result, string text, CultureInfo culture)
        {
            CorrectNumberString(ref text, culture);
            return double.TryParse(text, out result) || ProcessFraction(out result, text, culture);
        }

        /// <summary>
        /// A value is too small only when it is below both the decimal step and the fraction step:
        /// for " (2 digits, denominator 8) that means below 0.01, and for m (3 digits, no
        /// denominator) below 0.001.
        /// </summary>
        public static bool IsTooSmall(double absoluteValue, Tuple<int, string> unit)
        {
            return absoluteValue < Math.Pow(10, -GetDigitsAfterDot(unit)) && absoluteValue < 1.0 / GetDenominator(unit);
        }

        /// <summary>
        /// Adds without clearing, so a second call lists each separator again.
        /// </summary>
        public static void AddDefaultSeparators()
        {
            _allSeparators.Add(".");
            _allSeparators.Add(",");
            _allSeparators.Add(";");
            _allSeparators.Add(":");
            _allSeparators.Add("_");
            _decimalSeparators.Add(".");
            _decimalSeparators.Add(",");
            _groupSeparators.Add("_");
        }

        /// <summary>
        /// Angles chain ° into ' and ' into ", so ConvertSplit can split an angle twice; lengths
        /// split ' into " and areas '2 into "2.
        /// </summary>
        public static void AddDefaultSplits()
        {
            AddUnitToSplit(UnitType.Angle, "°", "'");
            AddUnitToSplit(UnitType.Angle, "'", "\"");
            AddUnitToSplit(UnitType.Length, "'", "\"");
            AddUnitToSplit(UnitType.Area, "'2", "\"2");
        }

        /// <summary>
        /// Because Add keeps existing entries, running the defaults again does not undo changed
        /// precisions. The NoUnit entries cover unitless calls whether the unit name is empty or
        /// null.
        /// </summary>
        public static void AddDefaultPrecisions()
        {
            AddUnitDecimalPrecision(UnitType.Angle, "rad", 6);
            AddUnitDecimalPrecision(UnitType.Angle, "grad", 6);
            AddUnitDecimalPrecision(UnitType.Angle, "deg", 5);
            AddUnitDecimalPrecision(UnitType.Angle, "°", 5);
            AddUnitDecimalPrecision(UnitType.Angle, "'", 3);
            AddUnitDecimalPrecision(UnitType.Angle, "\"", 2);

            AddUnitDecimalPrecision(UnitType.Length, "km", 6);
            AddUnitDecimalPrecision(UnitType.Length, "m", 3);
            AddUnitDecimalPrecision(UnitType.Length, "dm", 2);
            AddUnitDecimalPrecision(UnitType.Length, "cm", 1);
            AddUnitDecimalPrecision(UnitType.Length, "mm", 0);
            AddUnitDecimalPrecision(UnitType.Length, "mi", 7);
            AddUnitDecimalPrecision(UnitType.Length, "yd", 3);
            AddUnitDecimalPrecision(UnitType.Length, "ft", 3);
            AddUnitDecimalPrecision(UnitType.Length, "in", 2);
            AddUnitDecimalPrecision(UnitType.Area, "m2", 3);
            AddUnitDecimalPrecision(UnitType.Area, "dm2", 2);
            AddUnitDecimalPrecision(UnitType.Area, "cm2", 1);
            AddUnitDecimalPrecision(UnitType.Area, "mm2", 0);
            AddUnitDecimalPrecision(UnitType.Area, "yd2", 3);
            AddUnitDecimalPrecision(UnitType.Area, "ft2", 3);
            AddUnitDecimalPrecision(UnitType.Area, "in2", 2);

            AddUnitDecimalPrecision(UnitType.Force, "lbf", 3);
            AddUnitDecimalPrecision(UnitType.Force, "lb", 3);
            AddUnitDecimalPrecision(UnitType.Force, "ip", 3);
            AddUnitDecimalPrecision(UnitType.Force, "kip", 6);
            AddUnitDecimalPrecision(UnitType.Force, "N", 2);
            AddUnitDecimalPrecision(UnitType.Force, "kN", 5);
            AddUnitDecimalPrecision(UnitType.ForceDensity, "pcf", 6);
            AddUnitDecimalPrecision(UnitType.ForceDensity, "pci", 6);
            AddUnitDecimalPrecision(UnitType.ForceDensity, "kcf", 3);
            AddUnitDecimalPrecision(UnitType.ForceDensity, "kci", 3);
            AddUnitDecimalPrecision(UnitType.ForceDensity, "lbf/ft3", 3);
            AddUnitDecimalPrecision(UnitType.ForceDensity, "lb/in3", 3);
            AddUnitDecimalPrecision(UnitType.ForceDensity, "ip/ft3", 3);
            AddUnitDecimalPrecision(UnitType.ForceDensity, "ip/in3", 3);
            AddUnitDecimalPrecision(UnitType.ForceDensity, "kip/in3", 6);
            AddUnitDecimalPrecision(UnitType.ForceDensity, "kip/ft3", 6);
            AddUnitDecimalPrecision(UnitType.ForceDensity, "N/m3", 2);
            AddUnitDecimalPrecision(UnitType.ForceDensity, "kN/m3", 5);
            AddUnitDecimalPrecision(UnitType.Pressure, "psf", 3);
            AddUnitDecimalPrecision(UnitType.Pressure, "psi", 3);
            AddUnitDecimalPrecision(UnitType.Pressure, "ksf", 6);
            AddUnitDecimalPrecision(UnitType.Pressure, "ksi", 6);
            AddUnitDecimalPrecision(UnitType.Pressure, "lbf/ft2", 3);
            AddUnitDecimalPrecision(UnitType.Pressure, "lbf/in2", 3);
            AddUnitDecimalPrecision(UnitType.Pressure, "lb/ft2", 3);
            AddUnitDecimalPrecision(UnitType.Pressure, "lb/in2", 3);
            AddUnitDecimalPrecision(UnitType.Pressure, "Pa", 2);
            AddUnitDecimalPrecision(UnitType.Pressure, "kPa", 2);
            AddUnitDecimalPrecision(UnitType.Pressure, "MPa", 5);
            AddUnitDecimalPrecision(UnitType.Pressure, "GPa", 5);
            AddUnitDecimalPrecision(UnitType.Torque, "lb-ft", 3);
            AddUnitDecimalPrecision(UnitType.Torque, "lb-in", 3);
            AddUnitDecimalPrecision(UnitType.Torque, "lbf-ft", 3);
            AddUnitDecimalPrecision(UnitType.Torque, "lbf-in", 3);
            AddUnitDecimalPrecision(UnitType.Torque, "ip-ft", 3);
            AddUnitDecimalPrecision(UnitType.Torque, "ip-in", 3);
            AddUnitDecimalPrecision(UnitType.Torque, "kip-ft", 6);
            AddUnitDecimalPrecision(UnitType.Torque, "kip-in", 6);
            AddUnitDecimalPrecision(UnitType.Torque, "N-m", 2);
            AddUnitDecimalPrecision(UnitType.Torque, "kN-m", 5);

            AddUnitDecimalPrecision(UnitType.Unknown, string.Empty, 0);
            AddUnitDecimalPrecision(UnitType.NoUnit, string.Empty, 15);
            AddUnitDecimalPrecision(UnitType.NoUnit, null, 15);
        }

        /// <summary>
        /// A denominator of 8 makes these units print remainders in eighths and sets their fraction
        /// step in IsTooSmall to 1/8.
        /// </summary>
        public static void AddDefaultDenominators()
        {
            AddDenominator(UnitType.Length, "'", 8);
            AddDenominator(UnitType.Length, "\"", 8);
            AddDenominator(UnitType.Area, "'2", 8);
            AddDenominator(UnitType.Area, "\"2", 8);
            AddDenominator(UnitType.Angle, "°", 8);
            AddDenominator(UnitType.Angle, "'", 8);
            AddDenominator(UnitType.Angle, "\"", 8);
        }

        /// <summary>
        /// Overload chain: the UnitType versions cast to int, the int versions build the tuple key,
        /// and the tuple versions apply the rules.
        /// </summary>
        public static void AddUnitToSplit(int type, string unit, string subUnit)
        {
            AddUnitToSplit(new Tuple<int, string>(type, unit), subUnit);
        }

        public static void AddUnitDecimalPrecision(int type, string unit, uint precision)
        {
            AddUnitDecimalPrecision(new Tuple<int, string>(type, unit), precision);
        }

        public static void AddDenominator(int type, string unit, uint denominator)
        {
            AddDenominator(new Tuple<int, string>(type, unit), denominator);
        }

        public static void AddUnitToSplit(UnitType type, string unit, string subUnit)
        {
            AddUnitToSplit((int)type, unit, subUnit);
        }

        public static void AddUnitDecimalPrecision(UnitType type, string unit, uint precision)
        {
            AddUnitDecimalPrecision((int)type, unit, precision);
        }

        public static void AddDenominator(UnitType type, string unit, uint denominator)
        {
            AddDenominator((int)type, unit, denominator);
        }

        public static void SetUnitToSplit(int type, string unit, string subUnit)
        {
            SetUnitToSplit(new Tuple<int, string>(type, unit), subUnit);
        }

        public static void SetUnitDecimalPrecision(int type, string unit, uint precision)
        {
            SetUnitDecimalPrecision(new Tuple<int, string>(type, unit), precision);
        }

        public static void SetDenominator(int type, string unit, uint denominator)
        {
            SetDenominator(new Tuple<int, string>(type, unit), denominator);
        }

        public static void SetUnitToSplit(UnitType type, string unit, string subUnit)
        {
            SetUnitToSplit((int)type, unit, subUnit);
        }

        public static void SetUnitDecimalPrecision(UnitType type, string unit, uint precision)
        {
            SetUnitDecimalPrecision((int)type, unit, precision);
        }

        public static void SetDenominator(UnitType type, string unit, uint denominator)
        {
            SetDenominator((int)type, unit, denominator);
        }

        /// <summary>
        /// True when the unit has any entry: a split, a denominator above 1 or a precision.
        /// </summary>
        public static bool Contains(int type, string unit)
        {
            return Contains(new Tuple<int, string>(type, unit));
        }

        public static bool Contains(Tuple<int, string> typeUnit)
        {
            return UnitsToSplit.Contains(typeUnit) || FractionUnits.Contains(typeUnit) || PrecisionUnits.Contains(typeUnit);
        }
    }
}
