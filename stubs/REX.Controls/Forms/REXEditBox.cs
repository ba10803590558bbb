// Stand-in for the framework's WinForms control library (REX.Controls): an edit box for a value in units. It
// writes a value rounded to its step with its separator and unit symbol, reads such a text back (with or
// without the unit), keeps the last valid text, and checks range and user validation.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using REX.Controls.Common;

namespace REX.Controls.Forms
{
    public partial class REXEditBox : TextBox, IUnitObject3
    {
        UserValidation _UserValidation;

        public EControlType DataType { get; set; }

        /// <summary>Allowed range; with RangeMin equal to RangeMax no range applies.</summary>
        public double RangeMin { get; set; }
        public double RangeMax { get; set; }

        /// <summary>Step the value is rounded to when written (0: no rounding, six decimals at most).</summary>
        public double RoundingIncrement { get; set; }
        public EFractialRound RoundingFractional { get; set; }

        /// <summary>Decimal separator of the text.</summary>
        public string Separator { get; set; } = ".";

        /// <summary>Unit symbol written after the value ("" for none).</summary>
        public string UnitSymbol { get; set; } = "";

        /// <summary>Number of values a complex entry takes (0: no limit).</summary>
        public int MinTokens { get; set; }
        public int MaxTokens { get; set; }
        public bool Complex { get; set; }
        public bool ComplexSpaceSeparator { get; set; }
        public bool ComplexUnitOnEnd { get; set; }

        /// <summary>Tolerance of the range check.</summary>
        public double Epsilon { get; set; }

        /// <summary>Characters the text must not hold.</summary>
        public string InvalidCharacters { get; set; } = "";

        public EOnDisable OnDisableAction { get; set; }
        public bool OriginalTextOnEnter { get; set; }

        /// <summary>Whether a valid text is kept as CorrectValue.</summary>
        public bool RememberCorrect { get; set; } = true;

        public Color ColorBackgroundDisabled { get; set; } = Color.LightGray;

        /// <summary>The last text that passed validation.</summary>
        public string CorrectValue { get; set; } = "";

        /// <summary>The value rounded to the step, written with the separator and the unit symbol.</summary>
        public virtual string ValueFormat(double value)
        {
            if (DataType == EControlType.Integer)
                value = Math.Round(value);
            string text;
            if (RoundingIncrement > 0)
            {
                double steps = value / RoundingIncrement;
                switch (RoundingFractional)
                {
                    case EFractialRound.Floor: steps = Math.Floor(steps); break;
                    case EFractialRound.Ceiling: steps = Math.Ceiling(steps); break;
                    default: steps = Math.Round(steps); break;
                }
                value = steps * RoundingIncrement;
                text = value.ToString("F" + Decimals(RoundingIncrement), CultureInfo.InvariantCulture);
            }
            else
            {
                text = Math.Round(value, 6).ToString("0.######", CultureInfo.InvariantCulture);
            }
            if (!string.IsNullOrEmpty(Separator) && Separator != ".")
                text = text.Replace(".", Separator);
            return string.IsNullOrEmpty(UnitSymbol) ? text : text + " " + UnitSymbol;
        }

        /// <summary>A text written again in this box's format; a text that is no number stays as it is.</summary>
        public virtual string ValueFormat(string text)
        {
            double value = ValueParse(text);
            return double.IsNaN(value) ? text : ValueFormat(value);
        }

        /// <summary>The number of a text (its unit symbol and spaces dropped); NaN when it holds none.</summary>
        public virtual double ValueParse(string text)
        {
            if (text == null)
                return double.NaN;
            string t = text.Trim();
            if (!string.IsNullOrEmpty(UnitSymbol) && t.EndsWith(UnitSymbol, StringComparison.Ordinal))
                t = t.Substring(0, t.Length - UnitSymbol.Length).Trim();
            else
                t = t.TrimEnd('m', 'f', 't', 'i', 'n', '°', '%', '\'', '"', ' ', 'c', 'd', 'r', 'a', 'g');
            if (!string.IsNullOrEmpty(Separator) && Separator != ".")
                t = t.Replace(Separator, ".");
            double value;
            return double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : double.NaN;
        }

        /// <summary>Whether the text holds a number in range that the user validation accepts; a valid text is remembered.</summary>
        public virtual bool ValidateControl(string text)
        {
            bool valid = ValidateValue(text);
            if (valid && RememberCorrect)
                CorrectValue = text;
            return valid;
        }

        /// <summary>Whether the text is a valid value (nothing is remembered).</summary>
        public virtual bool ValidateValue(string text)
        {
            if (DataType == EControlType.Text)
                return text != null && (string.IsNullOrEmpty(InvalidCharacters) || text.IndexOfAny(InvalidCharacters.ToCharArray()) < 0);
            double value = ValueParse(text);
            if (double.IsNaN(value))
                return false;
            if (RangeMin != RangeMax && (value < RangeMin - Epsilon || value > RangeMax + Epsilon))
                return false;
            return _UserValidation == null || _UserValidation(value, this);
        }

        /// <summary>Writes the text in this box's format.</summary>
        public virtual void SetValue(string text)
        {
            Text = ValueFormat(text);
        }

        public virtual void SetText(string text)
        {
            Text = text;
        }

        /// <summary>Goes back to the last valid text (empty when there was none).</summary>
        public virtual void Reset()
        {
            Text = CorrectValue ?? "";
        }

        public virtual double GetValue()
        {
            return ValueParse(Text);
        }

        public virtual void SetUserValidation(UserValidation userValidation)
        {
            _UserValidation = userValidation;
        }

        internal static int Decimals(double step)
        {
            int d = 0;
            while (d < 10 && Math.Abs(step * Math.Pow(10, d) - Math.Round(step * Math.Pow(10, d))) > 1e-9)
                d++;
            return d;
        }
    }
}
