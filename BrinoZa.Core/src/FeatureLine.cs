/*
 * Describes a 3D line along the road as three Akima splines giving X, Y and Z against station, all
 * built over one shared station list. The raw lists are kept by reference. The read-only
 * properties wrap them, and GetIntersectionWithLineOnXY samples them into a spline of signed
 * offsets whose root BentSection finds with FindRootAt. Scale and Transform rewrite the lists in
 * place and rebuild the splines. Tangent and normal come from a central difference over the small
 * static step Dm.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Media.Media3D;
using MathNet.Numerics.Interpolation;

namespace BrinoZa.Core
{
    public class FeatureLine
    {
        /// <summary>
        /// One spline per coordinate over the same measures; each must be rebuilt whenever the
        /// lists below change.
        /// </summary>
        private CubicSpline _xValues;
        private CubicSpline _yValues;
        private CubicSpline _zValues;
        /// <summary>
        /// The caller's lists themselves, not copies, so Scale and Transform write into them.
        /// </summary>
        private IList<double> _xValuesRef;
        private IList<double> _yValuesRef;
        private IList<double> _zValuesRef;
        private IList<double> _measureRef;

        public FeatureLine(IList<double> measures, IList<double> xValues, IList<double> yValues, IList<double> zValues)
        {
            _xValues = CubicSpline.InterpolateAkima(measures, xValues);
            _yValues = CubicSpline.InterpolateAkima(measures, yValues);
            _zValues = CubicSpline.InterpolateAkima(measures, zValues);
            _xValuesRef = xValues;
            _yValuesRef = yValues;
            _zValuesRef = zValues;
            _measureRef = measures;
        }

        /// <summary>
        /// Each call wraps the live list, so later Scale or Transform changes show through without
        /// copying.
        /// </summary>
        public ReadOnlyCollection<double> Stations { get { return new ReadOnlyCollection<double>(_measureRef); } }
        public ReadOnlyCollection<double> X { get { return new ReadOnlyCollection<double>(_xValuesRef); } }
        public ReadOnlyCollection<double> Y { get { return new ReadOnlyCollection<double>(_yValuesRef); } }
        public ReadOnlyCollection<double> Z { get { return new ReadOnlyCollection<double>(_zValuesRef); } }

        public XYZ Interpolate(double measure)
        {
            return new XYZ() { X = _xValues.Interpolate(measure), Y = _yValues.Interpolate(measure), Z = _zValues.Interpolate(measure) };
        }
        public double InterpolateX(double measure)
        {
            return _xValues.Interpolate(measure);
        }
        public double InterpolateY(double measure)
        {
            return _yValues.Interpolate(measure);
        }
        public double InterpolateZ(double measure)
        {
            return _zValues.Interpolate(measure);
        }
        public XYZ NormalXYAt(double station)
        {
            // The XY tangent turned a quarter turn counterclockwise, e.g. tangent (1,0) gives
            // normal (0,1).
            var tangent = TangentXYAt(station);
            return new XYZ(-tangent.Y, tangent.X, 0);
        }

        public XYZ TangentXYAt(double station)
        {
            // Central difference over ±Dm; Z is dropped before normalizing so the result is a
            // horizontal direction.
            var prev = Interpolate(station - _dm);
            var point = Interpolate(station + _dm) - prev;
            point.Z = 0;
            return point.Normalize();
        }

        public static double Dm
        {
            get { return _dm; }
            // Zero would give two equal points and a zero-length tangent, so it is replaced by
            // 0.00001 instead of the default.
            set {   if (value != 0)
                     _dm = value;
                    else
                     _dm = 0.00001;
                }
        } 

        private static double _dm = 0.000000001;

        public CubicSpline GetIntersectionWithLineOnXY(XYZ pointOnLine, XYZ lineNormal)
        {
            // Implicit line Ax+By+C=0 through pointOnLine running along lineNormal, so each value
            // is the signed offset from that line times lineNormal's length. E.g. point (0,0) and
            // direction (0,1) give A=1, B=0, C=0, so the value is just x, with its root where the
            // feature line crosses x=0.
            double A = lineNormal.Y;
            double B = -lineNormal.X;
            double C = -(A * pointOnLine.X + B * pointOnLine.Y);
            List<double> values = new List<double>();
            var count = _yValuesRef.Count;
            double val;
            for (int i = 0; i < count; i++)
            {
                val = A * _xValuesRef[i] + B * _yValuesRef[i] + C;
                values.Add(val);
            }
            // Sampled only at the stored points, so this is a new Akima fit, not an exact
            // combination of the X and Y splines.
            return CubicSpline.InterpolateAkima(_measureRef, values);
        }

        public void Scale(double scale)
        {
            // Measures are scaled with the coordinates so stations stay in the same units as the
            // geometry.
            for (int i = 0; i < _measureRef.Count; i++)
            {
                _measureRef[i] *= scale;
                _xValuesRef[i] *= scale;
                _yValuesRef[i] *= scale;
                _zValuesRef[i] *= scale;
            }
            // Rebuilt from the updated lists; without this Interpolate would still return the old
            // geometry.
            _xValues = CubicSpline.InterpolateAkima(_measureRef, _xValuesRef);
            _yValues = CubicSpline.InterpolateAkima(_measureRef, _yValuesRef);
            _zValues = CubicSpline.InterpolateAkima(_measureRef, _zValuesRef);
        }

        public void Transform(Matrix3D matrix, double scale)
        {
            for (int i = 0; i < _measureRef.Count; i++)
            {
                // Measures take the plain scale factor, not the matrix.
                _measureRef[i] *= scale;
                var point = new XYZ(_xValuesRef[i], _yValuesRef[i], _zValuesRef[i]);
                // The splines are rebuilt after the loop from the transformed coordinates.
                XYZ.Transform(point, matrix);
                _xValuesRef[i] = point.X;
                _yValuesRef[i] = point.Y;
                _zValuesRef[i] = point.Z;
            }
            _xValues = CubicSpline.InterpolateAkima(_measureRef, _xValuesRef);
            _yValues = CubicSpline.InterpolateAkima(_measureRef, _yValuesRef);
            _zValues = CubicSpline.InterpolateAkima(_measureRef, _zValuesRef);
        }
    }
}
