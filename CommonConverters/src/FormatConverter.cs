/*
 * Formats a unit symbol and a number into one display string and parses such strings back into a
 * unit and a number, for WPF multi-bindings where values[0] is the unit and values[1] is the
 * value. Convert picks one of three outputs: exponential notation, a plain decimal with a per-unit
 * digit limit, or a whole-plus-fraction form for units that have a denominator. Units listed in
 * the split set are written as a whole count of the unit followed by the remainder in a sub unit,
 * and ConvertBack reverses this. All settings and unit tables are static, so changes made through
 * the static members apply to every instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Windows.Data;

// This converter provides units formatting to original unit of measurement..
// For example: is unit of metre for value of one metre and half it will be 1.5m, not the 150cm. 

namespace CommonConverters
{
    /// <summary>
    /// Converter for multi values include formatting their by some value in meters, feet etc
    /// </summary>
    public class FormatConverter : IMultiValueConverter
    {
        #region Fields

        /// <summary>
        /// Lower bound of the plain-number range; ConvertSplit also uses it as the tolerance for
        /// treating a remainder as zero or as a whole unit.
        /// </summary>
        static double _min;
        /// <summary>
        /// Upper bound of the plain-number range; absolute values above it are written in
        /// exponential notation.
        /// </summary>
        static double _max;
        /// <summary>
        /// Global switch for the unit/sub unit split in both Convert and ConvertBack.
        /// </summary>
        static bool _split;
        /// <summary>
        /// Maps a unit symbol to the sub unit its remainder is written in; the keys are the units
        /// that get split.
        /// </summary>
        static Dictionary<string, string> _unitsToSplit;
        /// <summary>
        /// Maximum digits after the decimal point per unit symbol; unknown units get 2 from
        /// DigitsAfterDot.
        /// </summary>
        static Dictionary<string, int> _unitDecimalPrecision;
        /// <summary>
        /// Fraction denominators per unit; a value of 8 shows remainders in eighths, reduced, such
        /// as 1/2 or 3/8.
        /// </summary>
        static Dictionary<string, int> _unitDenominator;

        #endregion

        #region Constructors

        /// <summary>
        /// Runs once before first use and fills the shared tables that every instance reads.
        /// </summary>
        static FormatConverter()
        {
            _min = 0;
            _max = 1e20;
            _split = true;
            _unitDenominator = new Dictionary<string, int>();
            _unitsToSplit = new Dictionary<string, string>();
            _unitDecimalPrecision = new Dictionary<string, int>();

            // The only unit split by default is the single quote, with the double quote as its sub
            // unit.
            _unitsToSplit.Add("'", "\"");

            _unitDecimalPrecision.Add("°", 1);
            _unitDecimalPrecision.Add("'", 3);
            _unitDecimalPrecision.Add("\"", 2);
            _unitDecimalPrecision.Add("km", 6);
            _unitDecimalPrecision.Add("m", 3);
            _unitDecimalPrecision.Add("dm", 2);
            _unitDecimalPrecision.Add("cm", 1);
            _unitDecimalPrecision.Add("mm", 0);
            _unitDecimalPrecision.Add("mi", 7);
            _unitDecimalPrecision.Add("yd", 3);
            _unitDecimalPrecision.Add("ft", 3);
            _unitDecimalPrecision.Add("in", 2);
            _unitDecimalPrecision.Add("", 0);

            // Only these two units get fraction output by default; every other unit falls back to
            // denominator 1 and decimal output.
            _unitDenominator.Add("'", 8);
            _unitDenominator.Add("\"", 8);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets mininal value without exponential format
        /// </summary>
        public static double Min
        {
            get { return _min; }
            set { _min = value; }
        }

        /// <summary>
        /// Gets or sets maximum value without exponential format
        /// </summary>
        public static double Max
        {
            get { return _max; }
            set { _max = value; }
        }

        /// <summary>
        /// Gets converter denominator for some unit symbol
        /// </summary>
        /// <param name="unit">Unit symbol</param>
        /// <returns>Converter denomitator value</returns>
        public static int Denominator(string unit)
        {
            // A result of 1 means no fraction form; callers test Denominator(unit) > 1.
            if (_unitDenominator.ContainsKey(unit))
                return _unitDenominator[unit];
            return 1;
        }

        /// <summary>
        /// Add a denominator for some unit symbol
        /// </summary>
        /// <param name="unit">Unit symbol</param>
        /// <param name="denominator">Denominator value</param>
        public static void AddDenominator(string unit, int denominator)
        {
            // Values below 1 are stored as 1, so passing 0 or a negative number turns fraction
            // output off for that unit instead of storing an invalid denominator.
            if (!_unitDenominator.ContainsKey(unit))
                _unitDenominator.Add(unit, Math.Max(denominator, 1));
            else _unitDenominator[unit] = Math.Max(denominator, 1);
        }

        /// <summary>
        /// Gets or sets convert flag to split by subunit
        /// </summary>
        public static bool Split
        {
            get { return _split; }
            set { _split = value; }
        }

        /// <summary>
        /// Gets set of units which can be separated by sub unit
        /// </summary>
        public static IEnumerable<string> UnitsToSplit { get { return _unitsToSplit.Keys; } }

        /// <summary>
        /// Gets set of units which are sub units
        /// </summary>
        public static IEnumerable<string> SubUnits { get { return _unitsToSplit.Values; } }

        /// <summary>
        /// Gets count of digits in fractional part for some unit symbol
        /// </summary>
        /// <param name="unit">Unit symbol</param>
        /// <returns>Digits count in fractional part of numeric value</returns>
        public static int DigitsAfterDot(string unit)
        {
            // Unknown units fall back to two decimal digits.
            if (_unitDecimalPrecision.ContainsKey(unit))
                return _unitDecimalPrecision[unit];
            return 2;
        }

        /// <summary>
        /// Gets sub unit symbol for unit symbol, if search was unsuccessfull returns first param
        /// </summary>
        /// <param name="unit">Unit symbol</param>
        /// <returns>Sub unit symbol string</returns>
        public static string GetSplitSubUnit(string unit)
        {
            // Returning the unit itself when it has no sub unit lets the nested ConvertSplit call
            // run with a unit that is not a split key.
            if (_unitsToSplit.ContainsKey(unit))
                return _unitsToSplit[unit];
            return unit;
        }

        /// <summary>
        /// Add symbols to split
        /// </summary>
        /// <param name="unit">Unit symbol</param>
        /// <param name="subUnit">Sub unit symbol</param>
        public static void AddUnitToSplit(string unit, string subUnit)
        {
            if (_unitsToSplit.ContainsKey(unit))
                _unitsToSplit[unit] = subUnit;
            else _unitsToSplit.Add(unit, subUnit);
        }

        /// <summary>
        /// Remove symbol from split set
        /// </summary>
        /// <param name="unit">Symbol to remove</param>
        public static void RemoveUnitToSplit(string unit)
        {
            if (_unitsToSplit.ContainsKey(unit))
                _unitsToSplit.Remove(unit);
        }

        /// <summary>
        /// Clear split set
        /// </summary>
        public static void ClearUnitsToSplit()
        {
            // Once the set is empty, Convert and ConvertBack never take the split path, whatever
            // Split is set to.
            _unitsToSplit.Clear();
        }

        /// <summary>
        /// Add unit symbol decimal precision
        /// </summary>
        /// <param name="unit">Unit symbol</param>
        /// <param name="digits">Precision to associate</param>
        public static void AddUnitDecimalPrecision(string unit, int digits)
        {
            if (_unitDecimalPrecision.ContainsKey(unit))
                _unitDecimalPrecision[unit] = digits;
            else _unitDecimalPrecision.Add(unit, digits);
        }

        /// <summary>
        /// Remove unit symbol from decimal precision set
        /// </summary>
        /// <param name="unit">Unit symbol to remove</param>
        public static void RemoveUnitDecimalPrecision(string unit)
        {
            if (_unitDecimalPrecision.ContainsKey(unit))
                _unitDecimalPrecision.Remove(unit);
        }

        /// <summary>
        /// Clear decimal precision set
        /// </summary>
        public static void ClearUnitDecimalPrecision()
        {
            _unitDecimalPrecision.Clear();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Convert multi value expression 
        /// </summary>
        /// <param name="values">Value1 - unit symbol, Value2 - numeric value</param>
        /// <param name="targetType">Target type</param>
        /// <param name="parameter">Additional parameter</param>
        /// <param name="culture">Current culture information</param>
        /// <returns>Converted result string</returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Any exception, such as fewer than two values or a null number, ends in the string
            // "error" and is not passed on to the binding.
            try
            {
                double value;
                // Non-double values go through ToString and are parsed with the current thread
                // culture, not the binding culture; an unparsable value gives the NaN text.
                if (values[1] is double)
                    value = (double)values[1];
                else if (!double.TryParse(values[1].ToString(), out value))
                    return double.NaN.ToString();

                // Zero is returned early as "0 unit", so it never reaches exponential or fraction
                // formatting.
                if (value == 0)
                    return string.Format(culture, "{0,0:0} {1}", value, values[0]);
                double absValue = Math.Abs(value);
                // With the defaults, Min 0 and Max 1e20, only values above 1e20 take this path;
                // for example, 2e21 with unit "m" gives "2.00E+21 m".
                if (absValue > Max || absValue < Min)
                    return string.Format(culture, "{0,0:0.00###E+0} {1}", value, values[0]);

                string unit = values[0] as string;
                // The split path gets fraction output only when the unit itself has a denominator
                // above 1.
                if (Split && _unitsToSplit.ContainsKey(unit))
                    return ConvertSplit(value, unit, UnitType.Unknown, culture, Denominator(unit) > 1);
                else return ConvertSimple(value, unit, culture);
            }
            catch { return "error"; }
        }

        /// <summary>
        /// Convert back multi value expression 
        /// </summary>
        /// <param name="value">Result string to convert back</param>
        /// <param name="targetTypes">Target types</param>
        /// <param name="parameter">Additional parameter</param>
        /// <param name="culture">Current culture information</param>
        /// <returns>value1 - unit symbol, value2 - number</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Slot 0 gets the unit string and slot 1 the number, which is NaN when parsing fails.
            object[] output = new object[2];
            try
            {
                string val = value.ToString();
                // Normalizes spacing so that splitting on single spaces below yields number, unit
                // and sub-value tokens.
                CorrectInput(ref val);
                if (val != null)
                {
                    string[] parts = val.Split(' ');
                    if (parts.Length > 0)
                    {
                        double res;
                        bool error = false;

                        string tempVal;
                        // Rewrites the other decimal separator into the culture's, so "1,5" and
                        // "1.5" both parse under a culture that uses a dot.
                        if ("," != culture.NumberFormat.NumberDecimalSeparator)
                            tempVal = parts[0].Replace(",", culture.NumberFormat.NumberDecimalSeparator);
                        else if ("." != culture.NumberFormat.NumberDecimalSeparator)
                            tempVal = parts[0].Replace(".", culture.NumberFormat.NumberDecimalSeparator);
                        else tempVal = parts[0];

                        // If the first token is not a plain number it may be a fraction such as
                        // "3/4"; error is cleared later only by the fraction-with-unit branch.
                        if (!double.TryParse(tempVal, NumberStyles.Any, culture, out res) && !ProcessFraction(out res, parts[0], culture))
                            error = true;

                        // Sign applied to every later part; a leading negative sign on zero counts
                        // too, so "-0 1/2" gives -1 as the sign and -0.5 in total, which matches
                        // the "-0" that ConvertSplit writes for small negative values.
                        double change = res > 0 || (res == 0 && !parts[0].StartsWith(culture.NumberFormat.NegativeSign)) ? 1 : -1;

                        // Three or more tokens mean either a split form such as "5 ' 3 \"" or a
                        // fraction with a unit such as "3 1/2 \"".
                        if (parts.Length > 2 && !string.IsNullOrWhiteSpace(parts[2]))
                        {
                            // Here the second token is a split unit; its remainder is added by
                            // ConvertBackSplitted and the result is reported in that main unit.
                            if (Split && _unitsToSplit.ContainsKey(parts[1]))
                            {
                                ConvertBackSplitted(ref res, parts, change, UnitType.Unknown, culture);
                                output[0] = parts[1];
                            }
                            else
                            {
                                // Covers "3 1/2 \"": the unit at parts[2] has a denominator, so
                                // "1/2" is added as 0.5 to give 3.5.
                                if (Denominator(parts[2]) > 1)
                                {
                                    if (ProcessFraction(out double fract, parts[1], culture))
                                    {
                                        res += fract * change;
                                        output[0] = parts[2];
                                        error = false;
                                    }
                                }
                                else
                                {
                                    ConvertBackSplitted(ref res, parts, change, UnitType.Unknown, culture);
                                    output[0] = parts[1];
                                }
                            }
                        }
                        else if (parts.Length > 1 && !string.IsNullOrWhiteSpace(parts[1]))
                        {
                            // Two tokens are either number plus fraction with no unit, such as "1
                            // 1/4" giving 1.25, or number plus unit, such as "1.5 m".
                            if (ProcessFraction(out double fract, parts[1], culture))
                            {
                                res += fract * change;
                                output[0] = string.Empty;
                            }
                            else
                                output[0] = parts[1];
                        }
                        else
                            output[0] = string.Empty;

                        // NaN replaces the number whenever neither the first token nor any later
                        // fraction gave a value.
                        output[1] = error ? double.NaN : res;
                    }
                    else
                    {
                        output[1] = double.NaN;
                        output[0] = string.Empty;
                    }
                }
                else
                {
                    output[1] = double.NaN;
                    output[0] = string.Empty;
                }
            }
            catch
            {
                // The "error" unit tells the caller that parsing threw, as distinct from input
                // that only failed to parse.
                output[1] = double.NaN;
                output[0] = "error";
            }

            return output;
        }

        /// <summary>
        /// Writes the whole part in unit, then recurses to write the remainder in the sub unit
        /// until it reaches a unit that is not split; type carries the unit type already found so
        /// that nested calls do not look it up again.
        /// </summary>
        string ConvertSplit(double value, string unit, UnitType type, CultureInfo culture, bool makeFraction)
        {
            // The cast truncates toward zero, so for -5.25 intValue is -5 and decValue is 0.25;
            // the sign stays on the whole part.
            double intValue = (int)value;
            double decValue = Math.Abs(value - intValue);
            // Only a remainder farther than Min from both 0 and 1 is written in the sub unit;
            // otherwise the value is rounded to the nearest whole unit at the end.
            if (decValue > Min && 1 - decValue > Min)
            {
                string subUnit = GetSplitSubUnit(unit);
                if (type == UnitType.Unknown)
                    type = UnitConverter.ValueType(unit);
                decValue *= UnitConverter.ScaleFactor(ref type, subUnit, unit);
                // For a negative value whose whole part is 0, "0" would lose the sign, so the sign
                // is written before it, as in "-0 ' ...".
                if (_unitsToSplit.ContainsKey(unit))
                    return string.Format(culture, "{0}{1} {2} {3}", value < 0 && intValue == 0 ? culture.NumberFormat.NegativeSign : "", intValue, unit,
                        ConvertSplit(decValue, subUnit, type, culture, makeFraction));
                else
                {
                    // When the scaled remainder reaches one or more sub units, its whole part
                    // moves into the integer so that only a fraction of less than one is left for
                    // ConvertSimple.
                    if (decValue >= 1)
                    {
                        int subInt = (int)decValue;
                        intValue += subInt;
                        decValue -= subInt;
                    }
                    return ConvertSimple(value, (int)intValue, decValue, unit, culture, makeFraction);
                }
            }
            // Shown when the remainder counts as zero or as a whole unit, for example 4.0 with
            // unit "'" gives "4 '".
            return string.Format(culture, "{0,0:0} {1}", (int)Math.Round(value), unit);
        }

        /// <summary>
        /// Non-split path: splits value into whole and fraction and always allows fraction output.
        /// </summary>
        string ConvertSimple(double value, string unit, CultureInfo culture)
        {
            double intvalue = (int)value;
            double decvalue = Math.Abs(value - intvalue);
            return ConvertSimple(value, (int)intvalue, decvalue, unit, culture, true);
        }

        /// <summary>
        /// Chooses between the fraction form and decimal form; value is passed on only for decimal
        /// output and to recover the sign when integer is 0.
        /// </summary>
        string ConvertSimple(double value, int integer, double fraction, string unit, CultureInfo culture, bool makeFraction)
        {
            // A negative value with a zero whole part passes a negative fraction so that
            // ConvertWithDenominator can still print the sign.
            if (makeFraction && Denominator(unit) > 1)
                return ConvertWithDenominator(integer, value < 0 && integer == 0 ? -fraction : fraction, unit, culture);
            else return ConvertDecimal(value, unit, culture);
        }

        /// <summary>
        /// Applies the range check again because ConvertSplit calls reach this method without
        /// passing through Convert.
        /// </summary>
        string ConvertDecimal(double value, object unit, CultureInfo culture)
        {
            double absValue = Math.Abs(value);
            if (absValue > Max || absValue < Min)
                return string.Format(culture, "{0,0:0.00###E+0} {1}", value, unit);

            // The invariant string always uses '.', so the digits after the dot can be counted
            // whatever the culture.
            string strValue = value.ToString(CultureInfo.InvariantCulture);
            int digits = DigitsAfterDot(unit as string);
            int dot = strValue.IndexOf('.');
            if (dot > 0)
            {
                // Caps digits at the unit limit and at the digits present, then lowers it while
                // the last kept digits are zero, keeping one zero: 1.2004 with unit "m" gives
                // min(4,3)=3, positions 3 and 2 are '0', position 1 is '2', so digits becomes 2
                // and the output is "1.20 m".
                digits = Math.Min(strValue.Length - dot - 1, digits);
                for (int i = digits; i > 0; i--)
                {
                    if (strValue[dot + i] != '0')
                        break;
                    digits = i;
                }
            }
            else digits = Math.Min(digits, 1);
            // For a whole number such as 2 with unit "m", no dot is found and digits is capped at
            // 1, giving "2.0 m"; for "mm", which allows 0 digits, it gives "2 mm".
            return string.Format(culture, "{0,0:F" + digits + "} {1}", value, unit);
        }

        /// <summary>
        /// Rounds fraction to the nearest multiple of 1/denominator and writes it in
        /// whole-plus-fraction form.
        /// </summary>
        string ConvertWithDenominator(int integer, double fraction, object unit, CultureInfo culture)
        {
            int denominator = Denominator(unit as string);
            // Adding 0.5 before the cast rounds to the nearest step: with denominator 8, fraction
            // 0.5 gives 4 and fraction 0.97 gives (int)8.26 = 8.
            int numerator = (int)(Math.Abs(fraction) * denominator + 0.5);
            // A fraction that rounds up to the full denominator carries into the whole part, so 3
            // plus 0.97 in eighths is written as "4 \"".
            if (numerator == denominator)
            {
                integer += integer >= 0 && fraction >= 0 ? 1 : -1;
                numerator = 0;
            }
            // Reduction happens only for a non-zero numerator, which ReduceFraction needs because
            // it takes the modulo by the numerator.
            if (numerator > 0)
            {
                ReduceFraction(ref numerator, ref denominator);
                if (integer != 0)
                    return string.Format(culture, "{0,0:0} {1}/{2} {3}", integer, numerator, denominator, unit);
                else return string.Format(culture, "{0}{1}/{2} {3}", fraction < 0 ? culture.NumberFormat.NegativeSign : "", numerator, denominator, unit);
            }
            else return string.Format(culture, "{0,0:0} {1}", integer, unit);
        }

        /// <summary>
        /// Adds the remainder tokens after values[1] to current in the unit values[1], divided by
        /// the scale factor between the remainder unit and values[1] and multiplied by sign; a
        /// nested split unit recurses with the tokens shifted by two.
        /// </summary>
        void ConvertBackSplitted(ref double current, string[] values, double sign, UnitType type, CultureInfo culture)
        {
            // remains holds the tokens after the main number and unit, such as ["3", "\""] for "5
            // ' 3 \"".
            string[] remains = new string[values.Length - 2];
            System.Array.Copy(values, 2, remains, 0, values.Length - 2);

            // Without a non-blank unit token after the remainder number, nothing is added and
            // current keeps the whole part only.
            if (remains.Length > 1 && !string.IsNullOrWhiteSpace(remains[1]))
            {
                double prev;
                double div = 1;
                string str = values[1];
                // A remainder that is a fraction, such as "1/2", is used directly and scaled by
                // its unit at remains[1].
                if (!ProcessFraction(out prev, remains[0], culture))
                {
                    if (double.TryParse(remains[0], NumberStyles.Any, culture, out prev))
                    {
                        if (remains.Length > 2 && !string.IsNullOrWhiteSpace(remains[2]))
                        {
                            // The remainder unit is itself split, so its own remainder is added to
                            // prev first, then the total is converted to the outer unit.
                            if (Split && _unitsToSplit.ContainsKey(remains[1]))
                            {
                                if (type == UnitType.Unknown)
                                    type = UnitConverter.ValueType(remains[1], str);
                                div = UnitConverter.ScaleFactor(ref type, remains[1], str);
                                ConvertBackSplitted(ref prev, remains, sign, type, culture);
                            }
                            else
                            {
                                // Form such as "5 ' 3 1/2 \"": the unit is at remains[2] and the
                                // fraction "1/2" is added to the 3.
                                div = UnitConverter.ScaleFactor(ref type, remains[2], str);
                                if (ProcessFraction(out double fract, remains[1], culture))
                                    prev += fract;
                            }
                        }
                        else
                            div = UnitConverter.ScaleFactor(ref type, remains[1], str);
                    }
                }
                else
                    div = UnitConverter.ScaleFactor(ref type, remains[1], str);
                // All the sub unit parts are summed in prev before a single scale and sign are
                // applied.
                current = current + (prev / div) * sign;
            }
        }

        /// <summary>
        /// Any token with a slash counts as a fraction, and true is returned even when its parts do
        /// not parse, which yields 0.
        /// </summary>
        bool ProcessFraction(out double result, string value, CultureInfo culture)
        {
            if (value.Contains("/"))
            {
                // Only the first and last parts are used, so "1/2/4" gives 0.25; a zero
                // denominator gives infinity.
                string[] buf = value.Split('/');
                double numerator;
                double denominator;
                if (double.TryParse(buf.First(), NumberStyles.Any, culture, out numerator) &&
                    double.TryParse(buf.Last(), NumberStyles.Any, culture, out denominator))
                    result = numerator / denominator;
                else result = 0;
                return true;
            }
            result = 0;
            return false;
        }

        /// <summary>
        /// Revert fraction to mimmal form (remove common divider)
        /// </summary>
        /// <param name="numerator">Fraction numerator</param>
        /// <param name="denominator">Fraction denominator</param>
        public void ReduceFraction(ref int numerator, ref int denominator)
        {
            // Shortcut for numerators that divide the denominator: 4/8 becomes 1/2 at once.
            if (denominator % numerator == 0) { denominator /= numerator; numerator = 1; }
            // Tries divisors from just above half the numerator down to 2; for 6/8, 4 and 3 fail
            // and 2 divides both, giving 3/4.
            for (int divider = numerator / 2 + 1; divider > 1; divider--)
            {
                if ((numerator % divider) + (denominator % divider) == 0)
                {
                    numerator /= divider;
                    denominator /= divider;
                    // After a division the search starts again below the new numerator; the loop
                    // decrement lowers it by one more before the next test.
                    divider = numerator / 2;
                }
            }
        }

        /// <summary>
        /// Correct input unit symbols
        /// </summary>
        /// <param name="input">Input string value to correct</param>
        public void CorrectInput(ref string input)
        {
            // Puts spaces around every angle unit symbol so that it becomes its own token when
            // ConvertBack splits on spaces.
            List<string> symbols = new List<string>();
            symbols.AddRange(UnitConverter.AngleUnits);
            foreach (string str in symbols)
                input = input.Replace(str, " " + str + " ");
            input = input.Trim();

            while (input.Contains("  "))
                input = input.Replace("  ", " ");

            // Removes a space only when neither neighbour is a digit, joining split unit letters,
            // so "1 k m" becomes "1 km"; after a removal the next character moves to index i and
            // is not tested again.
            for (int i = 1; i < input.Length - 1; i++)
            {
                if (input[i] == ' ' && !char.IsNumber(input, i-1) && !char.IsNumber(input, i+1))
                    input = input.Remove(i, 1);
            }
        }

        #endregion
    }
}
