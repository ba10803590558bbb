using System;

namespace CorridorModel
{
    /// <summary>
    /// A chain of translations and uniform scalings applied to the model's points. Each step acts
    /// after the steps already added; the factors (scale, shifts) are kept beside the matrix for
    /// the values that are not points (stations, lengths, radii, elevations).
    /// </summary>
    public class GeometryTransformations
    {
        /// <summary>
        /// Affine matrix, rows of (x, y, z, offset): p' = M * (p, 1).
        /// </summary>
        private readonly double[,] _matrix = { { 1, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 } };

        private double _scale = 1;
        private double _phi;
        private double _theta;
        private double _dx;
        private double _dy;
        private double _dz;

        /// <summary>Rotation about the Z axis (degrees).</summary>
        public double Phi
        {
            get { return _phi; }
        }

        /// <summary>Rotation about the horizontal axis (degrees).</summary>
        public double Theta
        {
            get { return _theta; }
        }

        public double ScaleFactor
        {
            get { return _scale; }
        }

        public double Dx
        {
            get { return _dx; }
        }

        public double Dy
        {
            get { return _dy; }
        }

        public double Dz
        {
            get { return _dz; }
        }

        public void Translation(Point3D point)
        {
            if (point != null)
                Translation(point.X, point.Y, point.Z);
        }

        public void Translation(double x = 0, double y = 0, double z = 0)
        {
            if (x != 0 || y != 0 || z != 0)
            {
                _dx += x;
                _dy += y;
                _dz += z;
                _matrix[0, 3] += x;
                _matrix[1, 3] += y;
                _matrix[2, 3] += z;
            }
        }

        /// <summary>
        /// Uniform scale about the origin, applied after the steps already added (so earlier
        /// shifts are scaled as well).
        /// </summary>
        public void Scale(double s = 1)
        {
            if (s != 1)
            {
                _scale *= s;
                for (int r = 0; r < 3; r++)
                    for (int c = 0; c < 4; c++)
                        _matrix[r, c] *= s;
            }
        }

        public void Transform(Point3D point)
        {
            double x = point.X;
            double y = point.Y;
            double z = point.Z;
            point.X = _matrix[0, 0] * x + _matrix[0, 1] * y + _matrix[0, 2] * z + _matrix[0, 3];
            point.Y = _matrix[1, 0] * x + _matrix[1, 1] * y + _matrix[1, 2] * z + _matrix[1, 3];
            point.Z = _matrix[2, 0] * x + _matrix[2, 1] * y + _matrix[2, 2] * z + _matrix[2, 3];
        }
    }
}
