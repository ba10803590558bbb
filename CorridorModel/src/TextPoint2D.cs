/*
 * Holds a 3D point from Point3D together with a pair of numbers kept both as text, "first second"
 * with invariant-culture formatting, and as the doubles _first and _second, for XML where the pair
 * is the element's text content. Every setter and setText keeps the text and the doubles in step,
 * and the angle properties treat the pair as a 2D vector. Equality, hashing and arithmetic combine
 * the inherited coordinates with the pair.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace CorridorModel
{
    [Serializable]
    public class TextPoint2D : Point3D
    {
        /// <summary>
        /// Text form of the pair; the Text setter fills _first and _second from it, and setText,
        /// First and Second rebuild it.
        /// </summary>
        protected string _text;

        protected double _first, _second;

        public TextPoint2D()
        {
            _first = 0;
            _second = 0;
            _text = "0 0";
        }

        public TextPoint2D(TextPoint2D source)
            :base(source)
        {
            _first = source._first;
            _second = source._second;
            _text = source._text;
        }

        /// <summary>
        /// The text takes point[1] before point[0], so First comes from point[1] and Second from
        /// point[0]. The values' own ToString is used, not the invariant culture that the Text
        /// parser expects.
        /// </summary>
        public TextPoint2D(dynamic xyz, dynamic point)
        {
            var cst = point[1].ToString() + " " + point[0].ToString();
            this.Text = cst;
            this.X = xyz[0];
            this.Y = xyz[1];
            this.Z = xyz[2];            
        }


        [XmlText()]
        public string Text
        {
            get { return _text; }
            set
            {
                // Parsing runs only on a changed value. Text with no space leaves _first and
                // _second as they were, and a part that fails TryParse sets that number to 0.
                if (_text != value)
                {
                    _text = value;
                    if (_text != null && _text.Contains(' '))
                    {
                        string[] a = _text.Split(' ');
                        if (a.Length > 1)
                        {
                            double.TryParse(a[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _first);
                            double.TryParse(a[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _second);
                        }
                    }
                }
            }
        }

        public void setText(double x, double y)
        {
            // Writes _text directly, so the Text setter's parsing is skipped.
            _text = x.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + y.ToString(System.Globalization.CultureInfo.InvariantCulture);
            _first = x;
            _second = y;
        }

        [XmlIgnore()]
        public double First
        {
            get { return _first; }
            set
            {
                // The text is rebuilt from both numbers, e.g. First = 2.5 with Second 1 gives "2.5
                // 1".
                if (_first != value)
                {
                    _first = value;
                    _text = _first.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + _second.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        [XmlIgnore()]
        public double Second
        {
            get { return _second; }
            set
            {
                if (_second != value)
                {
                    _second = value;
                    _text = _first.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + _second.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        [XmlIgnore()]
        public double TextLength
        {
            get { return Math.Sqrt(this.TextLengthSquared); }
        }

        [XmlIgnore()]
        public double TextLengthSquared
        {
            get { return _first * _first + _second * _second; }
        }

        [XmlIgnore()]
        public double TextAngle
        {
            get
            {
                // Asin gives a value in [-Pi/2, Pi/2], so a negative First is mirrored below. For
                // (-1, 1): Asin(1/√2) = Pi/4, and Pi/4 is subtracted from Pi to give 3Pi/4. For
                // (-1, 0) the result is Pi.
                double angle;
                if (_second != 0)
                {
                    if (_first == 0)
                        angle = Math.Sign(_second) * Pi / 2;
                    else
                        angle = Math.Asin(_second / this.TextLength);
                }
                else
                    angle = 0;
                if (_first < 0)
                    return Pi - angle;
                return angle;
            }
        }

        [XmlIgnore()]
        public double SinTextAngle
        {
            get
            {
                // Returning early on a zero Second also avoids 0/0 when both numbers are zero.
                if (_second == 0)
                    return 0;
                return _second / this.TextLength;
            }
        }

        [XmlIgnore()]
        public double TanTextAngle
        {
            get
            {
                if (_second == 0)
                    return 0;
                // Positive infinity is returned for a zero First whatever the sign of Second.
                if (_first == 0)
                    return double.PositiveInfinity;
                return _second / _first;
            }
        }

        public void Transform(GeometryTransformations transformations, bool dz)
        {
            // Both numbers are scaled by ScaleFactor, and Dz is added to Second only when dz is
            // true. The point is then handed to transformations.Transform.
            this.setText(_first * transformations.ScaleFactor, _second * transformations.ScaleFactor + (dz ? transformations.Dz : 0));
            transformations.Transform(this);
        }

        public static new bool ValuesEqual(TextPoint2D p1, TextPoint2D p2)
        {
            // The texts are compared as strings, so "1 2" and "1.0 2" count as different even
            // though they parse to the same numbers.
            return p1.Text == p2.Text && Point3D.ValuesEqual(p1, p2);
        }

        public static bool operator ==(TextPoint2D p1, TextPoint2D p2)
        {
            if (object.ReferenceEquals(p1, p2))
                return true;

            if (object.ReferenceEquals(p1, null) || object.ReferenceEquals(p2,null))
                return false;

            return ValuesEqual(p1,p2);
        }

        public static bool operator !=(TextPoint2D p1, TextPoint2D p2)
        {
            if (object.ReferenceEquals(p1, p2))
                return false;

            if (object.ReferenceEquals(p1, null) || object.ReferenceEquals(p2, null))
                return true;
  

            return !ValuesEqual(p1,p2);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as TextPoint2D);
        }

        public new bool Equals(TextPoint2D p2d)
        {
            if (object.ReferenceEquals(p2d, null)) return false;
                       
            return ValuesEqual(this, p2d);
        }

        /// <summary>
        /// Only the inherited hash is used, so points that differ only in their text share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static TextPoint2D operator +(TextPoint2D p1, TextPoint2D p2)
        {
            // A null operand fails the is test. Null plus a point returns that same instance, not
            // a copy, and two nulls give null.
            if (p1 is TextPoint2D)
            {
                if (p2 is TextPoint2D)
                    return new TextPoint2D()
                    {
                        X = p1.X + p2.X,
                        Y = p1.Y + p2.Y,
                        Z = p1.Z + p2.Z,
                        First = p1._first + p2._first,
                        Second = p1._second + p2._second
                    };
                return p1;
            }
            if (p2 is TextPoint2D)
                return p2;
            return null;
        }

        public static TextPoint2D operator -(TextPoint2D p1, TextPoint2D p2)
        {
            if (p1 is TextPoint2D)
            {
                // In the initializer, First is set before Second, and each setter rebuilds the
                // text. A result of 0 leaves the default "0 0" text in place.
                if (p2 is TextPoint2D)
                    return new TextPoint2D()
                    {
                        X = p1.X - p2.X,
                        Y = p1.Y - p2.Y,
                        Z = p1.Z - p2.Z,
                        First = p1._first - p2._first,
                        Second = p1._second - p2._second
                    };
                return p1;
            }
            // Null minus a point gives a new negated point, while a point minus null returns the
            // left operand itself.
            if (p2 is TextPoint2D)
                return new TextPoint2D()
                {
                    X = -p2.X,
                    Y = -p2.Y,
                    Z = -p2.Z,
                    First = -p2._first,
                    Second = -p2._second
                };
            return null;
        }
    }
}
