/*
 * Keeps three numbers and their space-separated text form in step, so XmlSerializer can read and
 * write a point as element text. Setting Text parses the numbers out of it. Setting any one
 * number, or calling setText, rebuilds the text from all three using the invariant culture, so the
 * decimal separator is always a dot. The text and first two numbers are fields inherited from
 * TextPoint2D.
 */
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

namespace CorridorModel
{
    public class TextPoint3D : TextPoint2D
    {
        private double _third;

        [XmlText]
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                if (_text != value)
                {
                    _text = value;
                    // Text with no space, or with fewer than three parts, is stored but leaves the
                    // numbers unchanged, so "5 6" keeps the old values.
                    if (_text != null && _text.Contains(' '))
                    {
                        var parts = _text.Split(' ');
                        if (parts.Length > 2)
                        {
                            // Parts beyond the third are ignored. A part that fails to parse sets
                            // its field to 0, since TryParse writes 0 on failure, so "1 x 3"
                            // yields 1, 0, 3.
                            double.TryParse(parts[0], NumberStyles.Float
                                , CultureInfo.InvariantCulture, out _first);

                            double.TryParse(parts[1], NumberStyles.Float
                                , CultureInfo.InvariantCulture, out _second);

                            double.TryParse(parts[2], NumberStyles.Float
                                , CultureInfo.InvariantCulture, out _third);
                        }
                    }
                }
            }
        }

        [XmlIgnore]
        public double First
        {
            get
            {
                return _first;
            }
            set
            {
                // An equal value changes nothing. Otherwise the text is rebuilt from all three
                // fields, so with 2 and 3 stored, setting First to 1.5 gives "1.5 2 3".
                if (_first != value)
                {
                    _first = value;
                    _text = _first.ToString(CultureInfo.InvariantCulture)
                        + " " + _second.ToString(CultureInfo.InvariantCulture)
                        + " " + _third.ToString(CultureInfo.InvariantCulture);
                }
            }
        }

        [XmlIgnore]
        public double Second
        {
            get
            {
                return _second;
            }
            set
            {
                if (_second != value)
                {
                    _second = value;
                    _text = _first.ToString(CultureInfo.InvariantCulture)
                        + " " + _second.ToString(CultureInfo.InvariantCulture)
                        + " " + _third.ToString(CultureInfo.InvariantCulture);
                }
            }
        }

        [XmlIgnore]
        public double Third
        {
            get
            {
                return _third;
            }
            set
            {
                if (_third != value)
                {
                    _third = value;
                    _text = _first.ToString(CultureInfo.InvariantCulture)
                        + " " + _second.ToString(CultureInfo.InvariantCulture)
                        + " " + _third.ToString(CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Overwrites the text and all three numbers together, with no equality check.
        /// </summary>
        public void setText(double x, double y, double z)
        {
            _text = x.ToString(CultureInfo.InvariantCulture)
                + " " + y.ToString(CultureInfo.InvariantCulture)
                + " " + z.ToString(CultureInfo.InvariantCulture);

            _first = x;
            _second = y;
            _third = z;
        }
    }
}
